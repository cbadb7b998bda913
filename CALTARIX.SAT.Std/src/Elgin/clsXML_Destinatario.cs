/*
 * Writes a dest element holding CNPJ and xNome exactly as set, with no validation or cleanup.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std.Elgin {

    class clsXML_Destinatario {

        private String myCNPJ = String.Empty;
        private String myxNome = String.Empty;

        public String Nome {
            get { return this.myxNome; }
            set { this.myxNome = value; }
        }
        public String CNPJ {
            get { return this.myCNPJ; }
            set { this.myCNPJ = value; }
        }

        /// <summary>
        /// Both elements are always written. An empty CNPJ gives &lt;CNPJ&gt;&lt;/CNPJ&gt;.
        /// </summary>
        public override String ToString() {
            String xml = "";

            xml = "<dest>";
            xml += String.Format("<CNPJ>{0}</CNPJ>", this.myCNPJ);
            xml += String.Format("<xNome>{0}</xNome>", this.myxNome);
            xml += "</dest>";

            return xml;
        }
    }

}
