/*
 * Builds a complete CFeCanc document with its own XML declaration, naming the sale to cancel by
 * its key in the chCanc attribute. The ide block takes the CNPJ and signAC, then fixed emit, dest
 * and total elements close the document, so no other fragment is needed.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_Cancelar_Sat {

        private String myCNPJ = String.Empty;
        private String mychave = String.Empty;
        private String myCPF = String.Empty;
        private String mySigAcSat = String.Empty;

        public String SigAcSat {
            get { return this.mySigAcSat; }
            set { this.mySigAcSat = value; }
        }
        public String Chave {
            get { return this.mychave; }
            set { this.mychave = value; }
        }
        public String CNPJ {
            get { return this.myCNPJ; }
            set { this.myCNPJ = value; }
        }
        public String CPF {
            get { return this.myCPF; }
            set { this.myCPF = value; }
        }

        public override String ToString() {
            String xml = "";

            xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            xml += "<CFeCanc>";
            // The key is placed in the attribute exactly as set, with no check.
            xml += "<infCFe chCanc=\"" + this.mychave + "\">";
            xml += "<ide>";
            // A valid CNPJ goes in ide; a valid consumer CPF goes in dest below.
            if (this.myCNPJ != "") {
                if (Documentos.Eh_CNPJ_Valido(this.myCNPJ)) {
                    xml += String.Format("<CNPJ>{0}</CNPJ>", this.myCNPJ);
                }
            }
            // signAC is written even when empty. Only the CNPJ element above is conditional.
            xml += String.Format("<signAC>{0}</signAC>", this.mySigAcSat);
            // The register number is fixed at 001, the same value clsXML_Inicio writes for a sale.
            xml += String.Format("<numeroCaixa>001</numeroCaixa>");
            xml += "</ide>";
            // emit and total are always sent empty in a cancellation; dest holds the consumer CPF when there is one.
            xml += "<emit/>";
            // When the CPF is empty or fails validation, dest is still written, as an empty
            // <dest></dest>.
            xml += "<dest>" + (this.myCPF != "" && Documentos.Eh_CPF_Valido(this.myCPF) ? String.Format("<CPF>{0}</CPF>", this.myCPF) : "") + "</dest>";
            xml += "<total/>";
            xml += "</infCFe>";
            xml += "</CFeCanc>";

            return xml;
        }
    }

}
