/*
 * Builds one three-field line of block 9 that names another record type and a count, both passed
 * in at construction; nothing here validates or counts anything, so the caller supplies both
 * values and the instance never changes afterwards.
 */
using CALTARIX.Exceptions;
using CALTARIX.FCI.Bloco_9;
using System.Text;

namespace CALTARIX.FCI.Bloco_9
{
    /// <summary>
    /// One total line per record type: the type code and how many lines of it the file holds.
    /// </summary>
    internal class clsReg_9900
    {

        #region Fields
        private string myTIPO_REGISTRO = "9900";
        private string myTIPO_REGISTRO_SER_TOTALIZADO = string.Empty; // tamanho fixo
        private int myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = 0; // tamanho fixo
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Both values are stored as given, so a null or empty code yields an empty middle field,
        /// for example "9900||3", and any int is accepted as the count.
        /// </summary>
        public clsReg_9900(string sTIPO_REGISTRO_SER_TOTALIZADO, int iQUANTIDADE_LINHAS_REGISTRO)
        {
            myTIPO_REGISTRO_SER_TOTALIZADO = sTIPO_REGISTRO_SER_TOTALIZADO;
            myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = iQUANTIDADE_LINHAS_REGISTRO;
        }

        #endregion Constructors

        #region Properties
        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            // For code "0001" and count 1 the line is "9900|0001|1".
            return Linha.AppendFormat("{0}|{1}|{2}", myTIPO_REGISTRO, myTIPO_REGISTRO_SER_TOTALIZADO, myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR.ToString()).ToString();
        }

        #endregion Public Methods

    }


}
