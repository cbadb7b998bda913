/*
 * Represents the opening record of type 5001, which has no data and is written as its type code
 * alone.
 */
namespace CALTARIX.FCI.Std.Bloco_5
{
    #region Imports
    using System.Text;
    #endregion

    public class clsReg_5001
    {
        #region Campos

        private string myTIPO_REGISTRO = "5001";

        #endregion

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();
            return objBuilder.AppendFormat("{0}", this.myTIPO_REGISTRO).ToString();
        }

        #endregion
    }
}
