/*
 * Renders the line that closes block 9 as its type code and a count joined by a pipe; the count
 * has a public setter but no getter, so once set it shows only in the rendered text.
 */
using System.Text;

namespace CALTARIX.FCI.Bloco_9
{
    /// <summary>
    /// Block 9 closer; its count is set by the writer, not computed here.
    /// </summary>
    internal class clsReg_9990
    {

        #region Fields
        private string myTIPO_REGISTRO = "9990";
        private int myQUANTIDADE_LINHAS_BLOCO9 = 0;
        #endregion Fields

        #region Constructors
        #endregion Constructors

        #region Properties

        public int QUANTIDADE_LINHAS_BLOCO9
        {
            set { myQUANTIDADE_LINHAS_BLOCO9 = value; }
        }

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            // If the count is never set, the line reads "9990|0".
            return Linha.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS_BLOCO9.ToString()).ToString();
        }

        #endregion Public Methods
    }
}
