/*
 * Builds one <MP> payment element. cMP and vMP are written on every call, with the amount passed
 * through Numeros.Formatar_Numero_SQL.
 */
namespace CALTARIX.SAT.Std {
    using CALTARIX.Funcoes;

    public class clsXML_Pagamento {
        private string myMPcMP = string.Empty;
        private decimal myMPvMP;
        private string myMPcAdmC = string.Empty;
        private decimal myMPvTroco;

        #region propriedades

        public decimal MPvTroco { get => myMPvTroco; set => myMPvTroco = value; }
        public string cAdmC { get => myMPcAdmC; set => myMPcAdmC = value; }
        public decimal MPvMP { get => myMPvMP; set => myMPvMP = value; }
        public string MPcMP { get => myMPcMP; set => myMPcMP = value; }

        #endregion

        public override string ToString() {
            string xml_mp_infcfe_mp = "<MP>";
            xml_mp_infcfe_mp += string.Format("<cMP>{0}</cMP>", myMPcMP);
            xml_mp_infcfe_mp += string.Format("<vMP>{0}</vMP>", Numeros.Formatar_Numero_SQL(myMPvMP, 2));
            // cAdmc is added only when cAdmC is non-empty; note the tag ends in a lowercase c,
            // unlike the property name.
            if (myMPcAdmC != "") {
                xml_mp_infcfe_mp += string.Format("<cAdmc>{0}</cAdmc>", myMPcAdmC);
            }
            xml_mp_infcfe_mp += "</MP>";
            return xml_mp_infcfe_mp;
        }
    }
}
