/*
 * Represents the closing record of type 5990, which carries the line count of the goods block and
 * is written as type|count.
 */
namespace CALTARIX.FCI.Std.Bloco_5
{
    #region Imports
    using System.Text;
    #endregion

    public class clsReg_5990
    {
        #region Campos

        private string myTIPO_REGISTRO = "5990";
        private int myQUANTIDADE_LINHAS = 0;

        #endregion

        #region Propriedades

        public int QUANTIDADE_LINHAS
        {
            get { return myQUANTIDADE_LINHAS; }
            // Filled by clsFCI as the number of 5020 records plus 2, covering the 5001 and 5990
            // lines; three goods records give 5.
            internal set
            {
                myQUANTIDADE_LINHAS = value;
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
