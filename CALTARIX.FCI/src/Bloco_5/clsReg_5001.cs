/*
 * Produces the single-field line that opens block 5 from a fixed type code alone; it has no other
 * state and no constructor that takes fields, so every instance renders the same text.
 */
using System.Text;

namespace CALTARIX.FCI.Bloco_5
{
    /// <summary>
    /// Block 5 opener: a line holding only the record type.
    /// </summary>
    public class clsReg_5001
    {

        #region Fields
        private string myTIPO_REGISTRO = "5001";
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

            // With one placeholder no pipe separator is written, so the line is exactly "5001"
            // with nothing after it.
            return Linha.AppendFormat("{0}", myTIPO_REGISTRO).ToString();
        }

        #endregion Public Methods
    }


}
