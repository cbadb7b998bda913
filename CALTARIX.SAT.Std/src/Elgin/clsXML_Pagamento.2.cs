/*
 * Holds one payment entry and writes it as a pgto element wrapping a single MP element through
 * ToString. The code and amount are always written, while the card administrator code is optional.
 */
namespace CALTARIX.SAT.Std.Elgin
{
    public class clsXML_Pagamento
    {
        private string myMPcMP = string.Empty;
        private double myMPvMP = 0;
        private string myMPcAdmC = string.Empty;
        private double myMPvTroco = 0;

        public double MPvTroco
        {
            get => myMPvTroco;
            set => myMPvTroco = value;
        }
        public override string ToString()
        {
            string xmldata = "<pgto>";

            xmldata += "<MP>";

            xmldata += string.Format("<cMP>{0}</cMP>", myMPcMP);

            // The amount always appears, even when zero, formatted through the helper with 2 as
            // its second argument.
            xmldata += string.Format("<vMP>{0}</vMP>", Funcoes.Numeros.Formatar_Numero_SQL(myMPvMP, 2));

            // cAdmc is omitted only for an exact empty string; a null value would still produce an
            // empty element.
            if (myMPcAdmC != "")
            {
                xmldata += string.Format("<cAdmc>{0}</cAdmc>", myMPcAdmC);
            }
            xmldata += "</MP>";
            xmldata += "</pgto>";
            return xmldata;
        }
        public string cAdmC
        {
            get => myMPcAdmC;
            set => myMPcAdmC = value;
        }
        public double MPvMP
        {
            get => myMPvMP;
            set
            {
                myMPvMP = value;
            }
        }

        public string MPcMP
        {
            get => myMPcMP;
            set
            {
                myMPcMP = value;
            }
        }
    }
}
