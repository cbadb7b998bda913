/*
 * Represents the closing record of block 0, which holds a line count and prints as the record type
 * and that count joined by a pipe.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.FCI.Bloco_0
{
    public class clsReg_0990
    {

        #region Fields
        private string myTIPO_REGISTRO = "0990";
        private int myQUANTIDADE_LINHAS = 0; // tamanho fixo
        #endregion Fields

        #region Constructors

        public clsReg_0990()
        {
        }

        public clsReg_0990(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                // Convert.ToInt16 accepts only -32768 to 32767, so a larger count in the field
                // throws OverflowException even though the field is an int.
                myQUANTIDADE_LINHAS = Convert.ToInt16(sCampos[1]);
            }
            catch
            {
                throw;
            }
        }

        #endregion Constructors

        #region Properties

        public int QUANTIDADE_LINHAS
        {
            // Only code in the same assembly can set the count, and clsFCI assigns it just before
            // writing the record.
            internal set { myQUANTIDADE_LINHAS = value; }
            get { return myQUANTIDADE_LINHAS; }
        }

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            return Linha.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS.ToString()).ToString();
        }

        #endregion Public Methods
    }
}
