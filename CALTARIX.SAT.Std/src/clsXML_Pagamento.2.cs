/*
 * Models one payment entry and serializes it to an MP XML fragment: the properties are set first,
 * then ToString builds the markup from the stored fields.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std
{
    public class clsXML_Pagamento
    {

        private string myMPcMP = string.Empty;
        private double myMPvMP = 0;
        private string myMPcAdmC = string.Empty;
        private double myMPvTroco = 0;

        public double MPvTroco
        {
            get { return myMPvTroco; }
            set { myMPvTroco = value; }
        }
        public string cAdmC
        {
            get { return myMPcAdmC; }
            set { myMPcAdmC = value; }
        }
        public double MPvMP
        {
            get { return myMPvMP; }
            set { myMPvMP = value; }
        }
        public string MPcMP
        {
            get { return myMPcMP; }
            set { myMPcMP = value; }
        }

        public override string ToString()
        {
            // The elements are appended in a fixed order: cMP, then vMP, then the optional cAdmc.
            string res = "<MP>";

            res += string.Format("<cMP>{0}</cMP>", this.myMPcMP);

            // The amount goes through the Formatar_Numero_SQL extension with argument 2 instead of
            // the default double-to-string conversion.
            res += string.Format("<vMP>{0}</vMP>", this.myMPvMP.Formatar_Numero_SQL(2));

            // cAdmc is written only when a code was set, while cMP and vMP are written even when
            // empty or zero.
            if (myMPcAdmC != "")
            {
                res += string.Format("<cAdmc>{0}</cAdmc>", this.myMPcAdmC);
            }

            res += "</MP>";

            return res;

        }
    }
}
