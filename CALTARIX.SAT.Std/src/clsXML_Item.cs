/*
 * Serializes one product line into a <prod> element. Callers set the Prod properties, and ToString
 * writes cProd, the optional cEAN, xProd, NCM, CFOP, uCom, qCom, vUnCom and indRegra in that
 * order, then adds the positive adjustments and the optional observation group. The Imposto
 * property holds the item's clsXML_Impostos, whose own ToString builds the tax part; ToString here
 * writes only <prod>.
 */
namespace CALTARIX.SAT.Std {
    using CALTARIX.Funcoes;

    public class clsXML_Item {
        private string myProdcProd = string.Empty;
        private string myProdcEAN = string.Empty;
        private string myProdxProd = string.Empty;
        private string myProdNCM = string.Empty;
        private string myProdCFOP = string.Empty;
        private string myProduCom = string.Empty;
        private string myProdvUnCom = string.Empty;
        private int myProdnItem;
        private decimal myProdUnitario;
        private decimal myProdqCom;
        private decimal myProdvProd;
        private decimal myProdvDesc;
        private decimal myProdvOutro;
        private decimal myProdvItem;
        private decimal myProdvRatDesc;
        private decimal myProdvRatAcr;
        private string myProdindRegra = string.Empty;
        private clsXML_Impostos myImposto;
        private string myProdxCampoDet = string.Empty;
        private string myProdxTextoDet = string.Empty;

        #region propriedades

        public clsXML_Impostos Imposto { get => myImposto; set => myImposto = value; }

        public string ProdxTextoDet { get => myProdxTextoDet; set => myProdxTextoDet = value; }
        public string ProdxCampoDet { get => myProdxCampoDet; set => myProdxCampoDet = value; }
        public decimal ProdvRatAcr { get => myProdvRatAcr; set => myProdvRatAcr = value; }
        public decimal ProdvRatDesc { get => myProdvRatDesc; set => myProdvRatDesc = value; }
        public decimal ProdvItem { get => myProdvItem; set => myProdvItem = value; }
        public decimal ProdvOutro { get => myProdvOutro; set => myProdvOutro = value; }
        public decimal ProdvDesc { get => myProdvDesc; set => myProdvDesc = value; }
        public string ProdindRegra { get => myProdindRegra; set => myProdindRegra = value; }
        public decimal ProdvProd { get => myProdvProd; set => myProdvProd = value; }
        public string ProdvUnCom { get => myProdvUnCom; set => myProdvUnCom = value; }
        public decimal ProdqCom { get => myProdqCom; set => myProdqCom = value; }
        public string ProduCom { get => myProduCom; set => myProduCom = value; }
        public string ProdCFOP { get => myProdCFOP; set => myProdCFOP = value; }
        public string ProdNCM { get => myProdNCM; set => myProdNCM = value; }
        public string ProdcEAN { get => myProdcEAN; set => myProdcEAN = value; }
        public int ProdnItem { get => myProdnItem; set => myProdnItem = value; }
        public decimal ProdUnitario { get => myProdUnitario; set => myProdUnitario = value; }
        public string ProdxProd { get => myProdxProd; set => myProdxProd = value; }
        public string ProdcProd { get => myProdcProd; set => myProdcProd = value; }

        #endregion

        public override string ToString() {
            string xml_item_det;
            xml_item_det = "<prod>";
            xml_item_det += string.Format("<cProd>{0}</cProd>", myProdcProd);
            // cEAN is optional and dropped when empty.
            if (myProdcEAN != "") {
                xml_item_det += string.Format("<cEAN>{0}</cEAN>", myProdcEAN);
            }
            // Only the description is passed through SecurityElement.Escape, which turns <, >, &,
            // double quotes and apostrophes into entities; e.g. A & B becomes A &amp; B.
            xml_item_det += string.Format("<xProd>{0}</xProd>", System.Security.SecurityElement.Escape(myProdxProd));
            xml_item_det += string.Format("<NCM>{0}</NCM>", myProdNCM);
            // Dots are stripped from the CFOP, e.g. 5.102 becomes 5102.
            xml_item_det += string.Format("<CFOP>{0}</CFOP>", myProdCFOP.Replace(".", ""));
            xml_item_det += string.Format("<uCom>{0}</uCom>", myProduCom);
            // qCom is formatted with 4 as the second argument, whereas the money fields pass 2.
            xml_item_det += string.Format("<qCom>{0}</qCom>", Numeros.Formatar_Numero_SQL(myProdqCom, 4));
            // vUnCom takes its value from ProdvItem.
            xml_item_det += string.Format("<vUnCom>{0}</vUnCom>", Numeros.Formatar_Numero_SQL(myProdvItem, 2));
            // indRegra is always written as the constant A.
            xml_item_det += "<indRegra>A</indRegra>";
            // Each adjustment amount from here on is written only when strictly above zero; zero
            // or negative amounts leave their tag out.
            if (myProdvDesc > 0) {
                xml_item_det += string.Format("<vDesc>{0}</vDesc>", Numeros.Formatar_Numero_SQL(myProdvDesc, 2));
            }
            if (myProdvOutro > 0) {
                xml_item_det += string.Format("<vOutro>{0}</vOutro>", Numeros.Formatar_Numero_SQL(myProdvOutro, 2));
            }
            if (myProdvRatDesc > 0) {
                xml_item_det += string.Format("<vDesc>{0}</vDesc>", Numeros.Formatar_Numero_SQL(myProdvRatDesc, 2));
            }
            if (myProdvRatAcr > 0) {
                xml_item_det += string.Format("<vRatAcr>{0}</vRatAcr>", Numeros.Formatar_Numero_SQL(myProdvRatAcr, 2));
            }
            //obsFiscoDet
            if (myProdxCampoDet != "") {
                // The observation group is keyed on xCampoDet alone, and xTextoDet is written
                // beside it even when empty.
                xml_item_det += "<obsFiscoDet>";
                xml_item_det += string.Format("<xCampoDet>{0}</xCampoDet>", myProdxCampoDet);
                xml_item_det += string.Format("<xTextoDet>{0}</xTextoDet>", myProdxTextoDet);
                xml_item_det += "</obsFiscoDet>";
            }

            xml_item_det += "</prod>";

            return xml_item_det;
        }
    }
}
