/*
 * Represents the closing record of type 0990, which carries the number of lines in the first block
 * and is written as type|count.
 */
namespace CALTARIX.FCI.Std.Bloco_0
{
    #region Imports
    using System.Collections.Generic;
    using System.Text;
    #endregion

    public class clsReg_0990
    {
        #region Campos

        private string myTIPO_REGISTRO = "0990";
        private int myQUANTIDADE_LINHAS = 0;

        #endregion

        #region Propriedades

        public int QUANTIDADE_LINHAS
        {
            get { return myQUANTIDADE_LINHAS; }
            // Set by clsFCI just before writing, as the lines already written plus this one; with
            // records 0000, 0001 and 0010 written first, the value is 3 + 1 = 4.
            internal set
            {
                myQUANTIDADE_LINHAS = value;
            }
        }

        #endregion

        #region Construtor

        public clsReg_0990()
        { }

        public clsReg_0990(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                // Convert.ToInt16 limits a loaded count to the 16-bit range, so a count above
                // 32767 throws OverflowException and non-numeric text throws FormatException.
                myQUANTIDADE_LINHAS = System.Convert.ToInt16(sCampos[1]);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            return objBuilder.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS.ToString()).ToString();
        }

        #endregion
    }
}
