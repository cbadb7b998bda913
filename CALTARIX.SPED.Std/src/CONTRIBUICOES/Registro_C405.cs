/*
 * Collects the fields of one C405 line and ToString writes them pipe-delimited in a fixed order:
 * code, date, the three short counters, then the two decimal totals. Unlike most records here, the
 * totals are written with decimal.ToString rather than Formatar_Numero.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C405 - Redução Z
    /// </summary>
    public class Registro_C405
    {
        private string mvarREG;
        private string mvarDT_DOC;
        private short mvarCRO;
        private short mvarCRZ;
        private short mvarNUM_COO_FIN;
        private decimal mvarGT_FIN;
        private decimal mvarVL_BRT;
        public Registro_C405()
        {
            mvarREG = "C405";
        }
        public System.DateTime DT_DOC
        {
            set
            {
                // The date is stored already formatted as two-digit day, two-digit month and
                // four-digit year, with no separators.
                mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        public short CRO
        {
            set
            {
                mvarCRO = value;
            }
        }
        public short CRZ
        {
            set
            {
                mvarCRZ = value;
            }
        }
        public short NUM_COO_FIN
        {
            set
            {
                mvarNUM_COO_FIN = value;
            }
        }
        public decimal GT_FIN
        {
            set
            {
                mvarGT_FIN = value;
            }
        }
        public decimal VL_BRT
        {
            set
            {
                mvarVL_BRT = value;
            }
        }
        public override string ToString()
        {
            // decimal.ToString() with no format uses the current thread culture, so the separator
            // in GT_FIN and VL_BRT depends on the machine; unset shorts print as 0.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarDT_DOC + "|" +
                   this.mvarCRO.ToString() + "|" +
                   this.mvarCRZ.ToString() + "|" +
                   this.mvarNUM_COO_FIN.ToString() + "|" +
                   this.mvarGT_FIN.ToString() + "|" +
                   this.mvarVL_BRT.ToString() + "|");
        }
    }
}
