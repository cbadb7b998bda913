/*
 * Renders a fixed G001 line. IND_MOV always returns Bloco_sem_dados_informados, and nothing can
 * set it, so every instance prints the same line.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_G001
    {
        private String mvarREG;

        public Registro_G001()
        {
            mvarREG = "G001";
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            // The constant enum member's Int16 value is printed with format "0", with no padding.
            saida += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return saida;
        }
    }
}
