/*
 * Opens a sale document: the XML declaration, the CFe root, infCFe with its versaoDadosEnt
 * attribute, and the ide and emit blocks. It leaves infCFe and CFe open, so fragments from the
 * other classes are appended after it and clsXML_Fim closes the document last. Every value is set
 * through a property and written as-is by ToString.
 */
using System;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_Inicio {

        private String myCNPJEmpresa = String.Empty;
        private String myNomeEmpresa = String.Empty;
        private String mySigAcSat = String.Empty;
        private String myCNPJSoftHouse = String.Empty;
        private String myIEEmpresa = String.Empty;
        private String myVersao_XML = String.Empty;

        public String CNPJEmpresa {
            get { return this.myCNPJEmpresa; }
            set { this.myCNPJEmpresa = value; }
        }
        public String NomeEmpresa {
            get { return this.myNomeEmpresa; }
            set { this.myNomeEmpresa = value; }
        }
        public String SigAcSat {
            get { return this.mySigAcSat; }
            set { this.mySigAcSat = value; }
        }
        public String CNPJSoftHouse {
            get { return this.myCNPJSoftHouse; }
            set { this.myCNPJSoftHouse = value; }
        }
        public String IEEmpresa {
            get { return this.myIEEmpresa; }
            set { this.myIEEmpresa = value; }
        }
        public String Versao_XML {
            get { return this.myVersao_XML; }
            set { this.myVersao_XML = value; }
        }

        public override String ToString() {

            String xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

            xml += "<CFe>";

            // Only the test trims. A blank or whitespace-only version uses the default below,
            // while any other value is written exactly as set, including surrounding spaces.
            if (this.myVersao_XML.Trim() != "") {
                xml += "<infCFe versaoDadosEnt=\"" + this.myVersao_XML + "\">";
            }
            else {
                xml += "<infCFe versaoDadosEnt=\"0.07\">";
            }

            xml += "<ide>";
            // ide takes CNPJSoftHouse, while emit below takes CNPJEmpresa, so the two CNPJ
            // properties are not interchangeable.
            xml += String.Format("<CNPJ>{0}</CNPJ>", this.myCNPJSoftHouse);
            xml += String.Format("<signAC>{0}</signAC>", this.mySigAcSat);
            xml += "<numeroCaixa>001</numeroCaixa>";
            xml += "</ide>";

            xml += "<emit>";
            xml += String.Format("<CNPJ>{0}</CNPJ>", this.myCNPJEmpresa);
            xml += String.Format("<IE>{0}</IE>", this.myIEEmpresa);
            // indRatISSQN is always written as S, whatever the properties hold.
            xml += String.Format("<indRatISSQN>S</indRatISSQN>");
            xml += "</emit>";

            return xml;
        }
    }
}
