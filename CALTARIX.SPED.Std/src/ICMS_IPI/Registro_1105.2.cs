/*
 * Declares a record whose constructor fixes REG at 1105. Its private fields reuse Registro_1100's
 * field names, add COD_MOD and SERIE, and hold CHC_EMB as a double rather than a string.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1105
    {
        private string mvarREG;
        private string mvarCOD_MOD;
        private string mvarSERIE;
        private double mvarNRO_DE;
        private string mvarDT_DE;
        private Util.eNAT_EXP mvarNAT_EXP;
        private double mvarNRO_RE;
        private string mvarDT_RE;
        private double mvarCHC_EMB;
        private string mvarDT_CHC;
        private string mvarDT_AVB;
        private Util.eTP_CHC mvarTP_CHC;
        private string mvarPAIS;

        public Registro_1105()
        {
            mvarREG = "1105";
        }

        public override string ToString()
        {
            string a = "|";
            return a;
        }
    }
}
