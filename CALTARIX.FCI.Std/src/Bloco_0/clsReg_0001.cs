/*
 * Builds the record "0001" line from the type and a fixed text made of accented and special
 * characters. The list constructor can replace both values from a read line, which then needs at
 * least two fields.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.FCI.Std.Bloco_0
{
    public class clsReg_0001
    {
        private String myTIPO_REGISTRO = "0001";

        private String myTEXTO_PADRAO_UTF8 = "Texto em caracteres UTF-8: (dígrafo BR)'ção',(dígrafo espanhol-enhe)'ñ',(trema)'Ü',(ordinais)'ªº',(ligamento s+z alemão)'ß'.";

        public clsReg_0001() { }

        public clsReg_0001(List<String> sCampos)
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

        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Output is the type, "|" and the text, with no trailing separator.
            return registro.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myTEXTO_PADRAO_UTF8).ToString();
        }
    }
}
