/*
 * Represents the record of type 0001, a fixed line pairing the type code with a sample text of
 * accented and special characters, written as type|text.
 */
namespace CALTARIX.FCI.Std.Bloco_0
{
    #region Imports
    using System.Collections.Generic;
    using System.Text;
    #endregion

    public class clsReg_0001
    {
        #region Campos

        private string myTIPO_REGISTRO = "0001";
        /// <summary>
        /// Default sample text written unchanged by ToString; the list constructor replaces it with
        /// the second field of a loaded line.
        /// </summary>
        private string myTEXTO_PADRAO_UTF8 = "Texto em caracteres UTF-8: (dígrafo BR)'ção',(dígrafo espanhol-enhe)'ñ',(trema)'Ü',(ordinais)'ªº',(ligamento s+z alemão)'ß'.";

        #endregion Campos

        #region Construtor

        public clsReg_0001()
        { }

        /// <summary>
        /// Takes the type and text from indices 0 and 1; a list with fewer than two items throws
        /// ArgumentOutOfRangeException.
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

        #endregion Construtor

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();
            return objBuilder.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myTEXTO_PADRAO_UTF8).ToString();
        }

        #endregion Métodos
    }
}
