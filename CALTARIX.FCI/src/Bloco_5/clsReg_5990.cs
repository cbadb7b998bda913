/*
 * Renders the line that closes block 5 as its type code and a line count joined by a pipe; the
 * count stays zero until it is set from within the assembly.
 */
using System.Text;

namespace CALTARIX.FCI.Bloco_5
{
    /// <summary>
    /// Block 5 closer; the writer sets its count to the sheets plus two.
    /// </summary>
    public class clsReg_5990
    {
        #region Fields
        private string myTIPO_REGISTRO = "5990";
        private int myQUANTIDADE_LINHAS = 0; // tamanho fixo
        #endregion Fields

        #region Constructors
        #endregion Constructors

        #region Properties
        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public int QUANTIDADE_LINHAS
        {
            // The setter is internal, so code outside this assembly can read the count but cannot
            // change it.
            internal set { myQUANTIDADE_LINHAS = value; }
            get { return myQUANTIDADE_LINHAS; }
        }

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            // For a count of 7 the output is "5990|7".
            return Linha.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS.ToString()).ToString();
        }

        #endregion Public Methods
    }
}
