/*
 * Holds one C188 line, a process number and its indicator, and renders it as a pipe-delimited text
 * line through ToString.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C188
    {
        private string mvarREG;
        private string mvarNUM_PROC;
        private Util.eIND_PROC mvarIND_PROC;

        public Registro_C188()
        {
            mvarREG = "C188";
        }

        public string NUM_PROC
        {
            set {
                string v = value.Trim();
                // A trimmed length above 20 throws and stores nothing.
                if (v.Length > 20) throw new Exception("Tamanho máximo 20 caracteres");
                mvarNUM_PROC = v;
            }
        }

        public Util.eIND_PROC IND_PROC
        {
            set => mvarIND_PROC = value;
        }

        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            s = s + mvarNUM_PROC + "|";
            // The indicator is written as its numeric enum value, which is 0 when the field was
            // never set.
            s = s + Convert.ToInt16(mvarIND_PROC).ToString("0") + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
