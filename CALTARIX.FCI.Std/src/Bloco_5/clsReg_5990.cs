/*
 * Holds the record "5990" that closes block 5. clsFCI sets its line count, which ToString writes
 * as "5990|" plus the count, for example "5990|4" for two goods records.
 */
using System;

namespace CALTARIX.FCI.Std.Bloco_5
{
    /// <summary>
    /// Informa o encerramento do Bloco 5
    /// </summary>
    public class clsReg_5990
    {
        private String myTIPO_REGISTRO = "5990";
        private int myQUANTIDADE_LINHAS = 0;

        public int QUANTIDADE_LINHAS
        {
            get { return myQUANTIDADE_LINHAS; }
            internal set { myQUANTIDADE_LINHAS = value; }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            return registro.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS.ToString()).ToString();
        }
    }
}
