/*
 * Opens block B with a fixed indicator, so the line always reports the block as having no data. No
 * child registers are held.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_B001
    {
        private string mvarREG = "B001";

        public Registro_B001()
        {
            this.mvarREG = "B001";
        }

        public Util.eIND_MOV IND_DAD
        {
            get
            {
                return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public override string ToString()
        {
            // Writes the fixed indicator as an unpadded number.
            return "|" + mvarREG + "|" +
                        Convert.ToInt16(this.IND_DAD).ToString("0") + "|";
        }
    }
}
