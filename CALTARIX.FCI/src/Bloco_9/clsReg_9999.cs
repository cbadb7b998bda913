/*
 * Renders the file's final line as its type code and a count joined by a pipe; the value is
 * write-only and defaults to zero, so ToString gives a meaningful line only after the count is
 * assigned.
 */
using System.Text;

namespace CALTARIX.FCI.Bloco_9
{
    /// <summary>
    /// Last line of the file, carrying the line count of the whole file including itself.
    /// </summary>
    internal class clsReg_9999
    {

        #region Fields
        private string myTIPO_REGISTRO = "9999";
        private int myQUANTIDADE_LINHAS_ARQUIVO = 0;
        #endregion Fields

        #region Constructors
        #endregion Constructors

        #region Properties

        public int QUANTIDADE_LINHAS_ARQUIVO
        {
            set { myQUANTIDADE_LINHAS_ARQUIVO = value; }
        }

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            // For a count of 25 the output is "9999|25".
            return Linha.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS_ARQUIVO.ToString()).ToString();
        }

        #endregion Public Methods
    }
}
