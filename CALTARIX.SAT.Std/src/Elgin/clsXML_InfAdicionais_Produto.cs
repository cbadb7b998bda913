/*
 * Produces one InfAdProd element for an item's extra text.
 */
using System;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_InfAdicionais_Produto {

        public String InfAdProd {
            get { return this.myInfAdProd; }
            set { this.myInfAdProd = value; }
        }

        private String myInfAdProd = String.Empty;

        public override String ToString() {
            String xml = "";
            // Empty text yields an empty string, so a caller can append the result
            // unconditionally.
            if (this.myInfAdProd != "") {
                xml += String.Format("<InfAdProd>{0}</InfAdProd>", this.myInfAdProd);
            }
            return xml;
        }
    }

}
