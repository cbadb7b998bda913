/*
 * Produces an <InfAdProd> element from InfAdProd, or an empty string when the text is empty, so
 * callers can append the result without checking it first.
 */
namespace CALTARIX.SAT.Std {
    public class clsXML_InfAdicionais_Produto {

        #region propriedades

        private string myInfAdProd = string.Empty;
        public string InfAdProd { get => myInfAdProd; set => myInfAdProd = value; }

        #endregion

        public override string ToString() {
            string xml_inf_adicionais_prod = "";
            if (myInfAdProd != "") {
                xml_inf_adicionais_prod += string.Format("<InfAdProd>{0}</InfAdProd>", myInfAdProd);
            }
            return xml_inf_adicionais_prod;
        }
    }
}
