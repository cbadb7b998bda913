/*
 * Writes |B001|IND_DAD|, where IND_DAD is fixed at Bloco_sem_dados_informados and printed as its
 * numeric value through Convert.ToInt16, so this line always reports no data.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_B001
    {
        private string mvarREG;

        public Registro_B001()
        {
            mvarREG = "B001";
        }

        public Util.eIND_MOV IND_DAD {
            get { return Util.eIND_MOV.Bloco_sem_dados_informados; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += System.Convert.ToInt16(IND_DAD).ToString("0") + "|";
            return a;
        }
    }
}
