/*
 * Emits the closing tags for infCFe and CFe left open by clsXML_Inicio.
 */
using System;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_Fim {

        public override String ToString() {
            String xml = "";

            xml = "</infCFe>";
            xml += "</CFe>";

            return xml;
        }
    }
}
