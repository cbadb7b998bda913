/*
 * Produces the line that opens block 9 from a fixed type code alone; there is no other state and
 * no constructor that takes fields, so every instance renders the same text.
 */
using System.Text;

namespace CALTARIX.FCI.Bloco_9
{
    /// <summary>
    /// Block 9 opener: a line holding only the record type.
    /// </summary>
    public class clsReg_9001
    {

        #region Fields
        private string myTIPO_REGISTRO = "9001";
        #endregion Fields

        #region Constructors
        #endregion Constructors

        #region Properties
        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            // A single placeholder means no pipe follows, so the line reads exactly "9001".
            return Linha.AppendFormat("{0}", myTIPO_REGISTRO).ToString();
        }

        #endregion Public Methods
    }
}
