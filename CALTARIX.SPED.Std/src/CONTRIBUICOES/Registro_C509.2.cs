/*
 * Writes a C509 line carrying a process number, trimmed and capped at 20 characters, and its
 * IND_PROC enum as a number, then removes accents through Texto.Remover_Acentos.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C509
    {
        private string mvarREG;
        private string mvarNUM_PROC;
        private eIND_PROC mvarIND_PROC;

        public Registro_C509()
        {
            mvarREG = "C509";
        }

        public string NUM_PROC
        {
            set
            {
                value = value.Trim();
                if (value.Length > 20) throw new Exception("Tamanho máximo 20 caracteres");
                mvarNUM_PROC = value;
            }
        }

        public eIND_PROC IND_PROC
        {
            set
            {
                mvarIND_PROC = value;
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarNUM_PROC + "|";
            // Formatted with "0", so the enum prints with no padding, and an unset IND_PROC prints
            // as 0.
            line += Convert.ToInt16(mvarIND_PROC).ToString("0") + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
