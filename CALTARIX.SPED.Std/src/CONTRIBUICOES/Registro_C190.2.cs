/*
 * Holds the fields of one C190 line and renders them as a pipe-delimited text line. The
 * constructor fixes the model code at 55, and callers fill the remaining fields through write-only
 * setters before calling ToString.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C190
    {
        private string mvarREG;
        private string mvarCOD_MOD;
        /// <summary>
        /// Dates are stored already formatted as text, so ToString only appends them.
        /// </summary>
        private string mvarDT_REF_INI;
        private string mvarDT_REF_FIN;
        private string mvarCOD_ITEM;
        private string mvarCOD_NCM;
        private string mvarEX_IPI;
        private double mvarVL_TOT_ITEM;

        public Registro_C190()
        {
            mvarREG = "C190";
            mvarCOD_MOD = "55";
        }

        public DateTime DT_REF_INI
        {
            // Formats the date as day, two-digit month and four-digit year with no separators,
            // giving eight digits.
            set => mvarDT_REF_INI = value.ToString("ddMMyyyy");
        }

        public DateTime DT_REF_FIN
        {
            set => mvarDT_REF_FIN = value.ToString("ddMMyyyy");
        }

        public string COD_ITEM
        {
            set {
                string v = value.Trim();
                if (v.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarCOD_ITEM = v;
            }
        }

        public string COD_NCM
        {
            set {
                string v = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                // A result that is not exactly eight characters is dropped without an error, so
                // the field keeps its previous value or is written empty.
                if (v.Length != 8) return;
                mvarCOD_NCM = v;
            }
        }

        public string EX_IPI
        {
            set {
                string v = value.Trim();
                if (v.Length > 3) throw new Exception("Tamanho máximo 3 caracteres");
                mvarEX_IPI = v;
            }
        }

        public double VL_TOT_ITEM
        {
            set => mvarVL_TOT_ITEM = value;
        }

        /// <summary>
        /// Writes eight fields after a leading pipe. Unset text fields come out empty, and the line
        /// goes through Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            s = s + mvarCOD_MOD + "|";
            s = s + mvarDT_REF_INI + "|";
            s = s + mvarDT_REF_FIN + "|";
            s = s + mvarCOD_ITEM + "|";
            s = s + mvarCOD_NCM + "|";
            s = s + mvarEX_IPI + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_ITEM, 2, false, "pt-BR") + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
