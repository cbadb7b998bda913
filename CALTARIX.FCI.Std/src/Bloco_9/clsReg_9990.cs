using System;

namespace CALTARIX.FCI.Std.Bloco_9
{
    /// <summary>
    /// Indica o encerramento do bloco 9 e informa a quantidade de linhas no próprio bloco
    /// </summary>
    class clsReg_9990
    {
        private String myTIPO_REGISTRO = "9990";
        private int myQUANTIDADE_LINHAS_BLOCO9 = 0;
        /// <summary>
        /// Write-only: clsFCI sets it before writing. It counts 9001, the 9900 lines and this line,
        /// but not 9999.
        /// </summary>
        public int QUANTIDADE_LINHAS_BLOCO9
        {
            set { myQUANTIDADE_LINHAS_BLOCO9 = value; }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            return registro.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS_BLOCO9.ToString()).ToString();
        }
    }
}
