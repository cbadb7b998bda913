/*
 * Opens block 1 and writes "|1001|" followed by the movement indicator.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 1001 - Abertura do Bloco 1
    /// </summary>
    public class Registro_1001
    {
        private string mvarREG;
        public Registro_1001()
        {
            mvarREG = "1001";
        }

        /// <summary>
        /// Fixed to Bloco_sem_dados_informados and has no setter, so every instance writes that
        /// member's numeric value.
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return sRET;
        }
    }
}
