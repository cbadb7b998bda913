/*
 * Builds the dest fragment of a sale document from buyer identification and an optional delivery
 * address. ToString first picks a CNPJ or CPF branch, each passing through a validity check in
 * Documentos. It then appends an entrega block if a street is set, and closes dest once. With no
 * usable identification and no street, it returns a fixed dest naming CONSUMIDOR. The Nome setter
 * cleans the text when it is assigned, so properties can be set in any order before ToString.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_Cabecalho {

        /// <summary>
        /// Every field starts empty, and ToString treats an empty string as not supplied.
        /// </summary>
        private String myCNPJ = String.Empty;
        private String myxNome = String.Empty;
        private String myCPF = String.Empty;
        private String myEntregaxLgr = String.Empty;
        private String myEntreganro = String.Empty;
        private String myEntregaxCpl = String.Empty;
        private String myEntregaBairro = String.Empty;
        private String myEntregaxMun = String.Empty;
        private String myEntregaUF = String.Empty;
        private String myRegime_tributario = "";

        public String Regime_tributario {
            get { return this.myRegime_tributario; }
            set { this.myRegime_tributario = value; }
        }

        public String EntregaUF {
            get { return this.myEntregaUF; }
            set { this.myEntregaUF = value; }
        }
        public String EntregaxMun {
            get { return this.myEntregaxMun; }
            set { this.myEntregaxMun = value; }
        }
        public String EntregaBairro {
            get { return this.myEntregaBairro; }
            set { this.myEntregaBairro = value; }
        }
        public String EntregaxCpl {
            get { return this.myEntregaxCpl; }
            set { this.myEntregaxCpl = value; }
        }
        public String Entreganro {
            get { return this.myEntreganro; }
            set { this.myEntreganro = value; }
        }
        public String EntregaxLgr {
            get { return this.myEntregaxLgr; }
            set { this.myEntregaxLgr = value; }
        }
        public String CPF {
            get { return this.myCPF; }
            set { this.myCPF = value; }
        }
        public String Nome {
            get { return this.myxNome; }
            // The value passes through Remover_Acentos and then Remover_Caracter_Especial, so the
            // getter returns the cleaned text rather than what was assigned.
            set { this.myxNome = Texto.Remover_Caracter_Especial(Texto.Remover_Acentos(value)); }
        }
        public String CNPJ {
            get { return this.myCNPJ; }
            set { this.myCNPJ = value; }
        }

        public override String ToString() {
            String xml = "";

            // A non-empty CNPJ that fails validation falls through to the CPF check. In this
            // branch xNome is written even when empty, giving <xNome></xNome>.
            if (this.myCNPJ != "" && Documentos.Eh_CNPJ_Valido(this.myCNPJ)) {
                xml += "<dest>";
                xml += String.Format("<CNPJ>{0}</CNPJ>", this.myCNPJ);
                xml += String.Format("<xNome>{0}</xNome>", this.myxNome);
            }

            // A valid CNPJ takes precedence and the CPF is then not written. With a valid CPF but
            // no name, the buyer name falls back to CONSUMIDOR.
            else if (this.myCPF != "" && Documentos.Eh_CPF_Valido(this.myCPF)) {
                xml += "<dest>";
                xml += String.Format("<CPF>{0}</CPF>", this.myCPF);
                if (this.myxNome != "") {
                    xml += String.Format("<xNome>{0}</xNome>", this.myxNome);
                }
                else {
                    xml += "<xNome>CONSUMIDOR</xNome>";
                }
            }

            // The street alone decides whether entrega is written. The other address fields follow
            // even when empty, as empty elements.
            if (this.myEntregaxLgr != "") {
                // Without a buyer branch, dest is opened here so entrega still nests inside it.
                // For example, a street "Rua A" with no CNPJ or CPF gives
                // <dest><entrega>...</entrega></dest> with no xNome.
                if (xml == "") xml = "<dest>";
                xml += "<entrega>";
                xml += String.Format("<xLgr>{0}</xLgr>", this.myEntregaxLgr);
                xml += String.Format("<nro>{0}</nro>", this.myEntreganro);
                xml += String.Format("<xCpl>{0}</xCpl>", this.myEntregaxCpl);
                xml += String.Format("<xBairro>{0}</xBairro>", this.myEntregaBairro);
                xml += String.Format("<xMun>{0}</xMun>", this.myEntregaxMun);
                xml += String.Format("<UF>{0}</UF>", this.myEntregaUF);
                xml += "</entrega>";
            }

            // A non-empty result means exactly one of the paths above opened dest, so it is closed
            // once here.
            if (xml != "") {
                xml += "</dest>";
            }
            else {
                xml = "<dest><xNome>CONSUMIDOR</xNome></dest>";
            }

            return xml;
        }
    }

}
