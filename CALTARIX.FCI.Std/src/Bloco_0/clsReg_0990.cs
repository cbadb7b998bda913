/*
 * Holds the record "0990" that closes block 0 with its line count; clsFCI sets the count through
 * the internal setter just before writing.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.FCI.Std.Bloco_0
{
    /// <summary>
    /// Informa o encerramento do Bloco 0
    /// </summary>
    public class clsReg_0990
    {
        private String myTIPO_REGISTRO = "0990";
        
        private int myQUANTIDADE_LINHAS = 0;
        public int QUANTIDADE_LINHAS
        {
            get { return myQUANTIDADE_LINHAS; }
            internal set { myQUANTIDADE_LINHAS = value; }
        }
        
        public clsReg_0990() { }

        public clsReg_0990(List<String> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                // Convert.ToInt16 throws OverflowException for counts above 32767 and
                // FormatException for non-numeric text; both are rethrown unchanged.
                myQUANTIDADE_LINHAS = Convert.ToInt16(sCampos[1]);
            }
            catch
            {
                throw;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Writes "0990|" followed by the count, as in "0990|4".
            return registro.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS.ToString()).ToString();
        }
    }
}
