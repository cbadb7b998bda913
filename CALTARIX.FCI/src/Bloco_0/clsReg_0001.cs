/*
 * Represents the block 0 record that carries a fixed sample text, written as the record type and
 * that text joined by a pipe. Loading from a field list replaces both values by position.
 */
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.FCI.Bloco_0
{
    public class clsReg_0001
    {

        #region Fields
        private string myTIPO_REGISTRO = "0001";
        /// <summary>
        /// This default is what gets written when the record is not loaded, since no property lets
        /// callers replace it.
        /// </summary>
        private string myTEXTO_PADRAO_UTF8 = "Texto em caracteres UTF-8: (dígrafo BR)'ção',(dígrafo espanhol-enhe)'ñ',(trema)'Ü',(ordinais)'ªº',(ligamento s+z alemão)'ß'.";
        #endregion Fields

        #region Constructors

        public clsReg_0001()
        {
        }

        /// <summary>
        /// Index 1 must exist or the list indexer throws, and any extra fields are ignored.
        /// </summary>
        public clsReg_0001(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myTEXTO_PADRAO_UTF8 = sCampos[1];
            }
            catch
            {
                throw;
            }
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

            return Linha.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myTEXTO_PADRAO_UTF8).ToString();
        }

        #endregion Public Methods

    }
}
