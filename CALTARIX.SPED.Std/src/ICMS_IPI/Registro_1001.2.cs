/*
 * Writes |1001|IND_MOV|, where IND_MOV is fixed at Bloco_com_dados_informados and printed as its
 * numeric value. It also owns one Registro_1010 created in the constructor. ToString does not
 * include that child's line, so the caller must write it separately.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_1001
    {
        private string mvarREG;
        private Registro_1010 mvarRegistro_1010;

        public Registro_1001()
        {
            mvarREG = "1001";
            mvarRegistro_1010 = new Registro_1010();
        }

        public Util.eIND_MOV IND_MOV {
            get { return Util.eIND_MOV.Bloco_com_dados_informados; }
        }

        public Registro_1010 Registro_1010 {
            get { return mvarRegistro_1010; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += System.Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return a;
        }
    }
}
