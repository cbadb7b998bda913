/*
 * Produces the infAdic block, cleaning the text in the setter as clsXML_Cabecalho does for names.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std.Elgin {

    public class clsXML_Inf_Adicionais_CFe {

        public String InfCpl {
            get { return this.myInfCpl; }
            set { this.myInfCpl = Texto.Remover_Caracter_Especial(Texto.Remover_Acentos(value)); }
        }

        private String myInfCpl = String.Empty;

        public override String ToString() {
            String xml = "";

            // infAdic is always emitted. Empty text falls back to the fixed thank-you message
            // below instead of omitting the block.
            if (this.myInfCpl != "") {
                xml += "<infAdic>";
                xml += String.Format("<infCpl>{0}</infCpl>", this.myInfCpl);
                xml += "</infAdic>";
            }
            else {
                xml += "<infAdic>";
                xml += "<infCpl>OBRIGADO PELA PREFERENCIA - VOLTE SEMPRE !!!</infCpl>";
                xml += "</infAdic>";
            }

            return xml;
        }
    }

}
