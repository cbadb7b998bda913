/*
 * Represents the closing record of type 9990, written as type|count with the number of lines in
 * the final block.
 */
namespace CALTARIX.FCI.Std.Bloco_9
{
    #region Imports
    using System.Text;
    #endregion

    internal class clsReg_9990
    {
        #region Campos

        private string myTIPO_REGISTRO = "9990";
        private int myQUANTIDADE_LINHAS_BLOCO9 = 0;

        #endregion

        #region Propriedades

        /// <summary>
        /// Write-only: clsFCI sets it to 5, counting the 9001 line, three 9900 lines and this line;
        /// if it is never set, 0 is written.
        /// </summary>
        public int QUANTIDADE_LINHAS_BLOCO9
        {
            set
            {
                myQUANTIDADE_LINHAS_BLOCO9 = value;
            }
        }

        #endregion

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            return objBuilder.AppendFormat("{0}|{1}",
                    myTIPO_REGISTRO,
                    myQUANTIDADE_LINHAS_BLOCO9.ToString()).ToString();
        }

        #endregion
    }
}
