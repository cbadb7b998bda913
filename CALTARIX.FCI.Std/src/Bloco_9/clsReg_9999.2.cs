/*
 * Represents the last record of the file, type 9999, written as type|count with the total number
 * of lines in the file.
 */
namespace CALTARIX.FCI.Std.Bloco_9
{
    #region Imports
    using System.Text;
    #endregion

    internal class clsReg_9999
    {
        #region Campos

        private string myTIPO_REGISTRO = "9999";
        private int myQUANTIDADE_LINHAS_ARQUIVO = 0;

        #endregion

        #region Propriedades

        /// <summary>
        /// Write-only: clsFCI assigns the running line count plus one so the total includes this
        /// final line, and 0 is written if it is never set.
        /// </summary>
        public int QUANTIDADE_LINHAS_ARQUIVO
        {
            set
            {
                myQUANTIDADE_LINHAS_ARQUIVO = value;
            }
        }

        #endregion

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            return objBuilder.AppendFormat("{0}|{1}",
                this.myTIPO_REGISTRO,
                this.myQUANTIDADE_LINHAS_ARQUIVO.ToString()).ToString();
        }

        #endregion
    }
}
