/*
 * Builds the <infAdic> element on every call. A non-empty InfCpl is written inside <infCpl>, and
 * an empty one is replaced by a fixed thank-you message, so the element is never omitted.
 */
namespace CALTARIX.SAT.Std {
    public class clsXML_Inf_Adicionais_CFe {
        private string myInfCpl = string.Empty;
        public string InfCpl { get => myInfCpl; set => myInfCpl = value; }

        public override string ToString() {
            string xml_inf_adicionais = "";
            if (myInfCpl != "") {
                xml_inf_adicionais += "<infAdic>";
                xml_inf_adicionais += string.Format("<infCpl>{0}</infCpl>", myInfCpl);
                xml_inf_adicionais += "</infAdic>";
            }
            else {
                xml_inf_adicionais += "<infAdic>";
                xml_inf_adicionais += "<infCpl>OBRIGADO PELA PREFERENCIA - VOLTE SEMPRE !!!</infCpl>";
                xml_inf_adicionais += "</infAdic>";
            }
            return xml_inf_adicionais;
        }
    }
}
