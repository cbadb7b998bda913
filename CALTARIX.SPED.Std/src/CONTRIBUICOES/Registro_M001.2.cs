/*
 * Opens block M with a line carrying IND_MOV, which is hard-wired to Bloco_sem_dados_informados,
 * so this record always reports block M as having no data.
 */
using System;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_M001
    {
        private string mvarREG;

        public Registro_M001()
        {
            mvarREG = "M001";
        }

        public eIND_MOV IND_MOV
        {
            get
            {
                return eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return line;
        }
    }
}
