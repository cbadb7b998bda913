/*
 * Holds one payment and renders it as a pgto element wrapping a single MP entry, so each instance
 * produces its own pgto block. ToString reads the backing fields for cMP, vMP and cAdmC. MPvTroco
 * keeps its value but is not written out.
 */
namespace CALTARIX.SAT.Std.Elgin
{
    public class clsXML_Pagamento
    {
        private decimal myMPvMP;
        public decimal MPvTroco { get; set; }
        public string cAdmC
        {
            get { return myMPcAdmC; }
            set { myMPcAdmC = value; }
        }
        
        public decimal MPvMP
        {
            get { return myMPvMP; }
            set { myMPvMP = value; }
        }

        private string myMPcMP = string.Empty;
        public string MPcMP
        {
            get { return myMPcMP; }
            set { myMPcMP = value; }
        }

        private string myMPcAdmC = string.Empty;

        public override string ToString()
        {
            string mystr = "<pgto><MP>";
            mystr += string.Format("<cMP>{0}</cMP>", myMPcMP);
            mystr += string.Format("<vMP>{0}</vMP>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myMPvMP, 2));
            // cAdmC is written only when it is not empty, under the element name cAdmc with a
            // lowercase c.
            if (myMPcAdmC != "")
            {
                mystr += string.Format("<cAdmc>{0}</cAdmc>", myMPcAdmC);
            }
            mystr += "</MP>";
            mystr += "</pgto>";
            return mystr;
        }
    }
}
