/*
 * Holds a code and text for register 0450 and writes them as a pipe-delimited line. Both setters
 * trim their input. Only the code has a length rule.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0450 - Tabela de Informação Complementar do Dado Anterior.
    /// </summary>
    public class Registro_0450
    {
        private string mvarREG;
        private string mvarCOD_INF;
        private string mvarTXT;

        public Registro_0450()
        {
            mvarREG = "0450";
        }

        public string COD_INF
        {
            get
            {
                return mvarCOD_INF;
            }
            set
            {
                // Trimmed before the 10-character check; a longer code throws and the field keeps
                // its old value.
                value = value.Trim();
                if (value.Length > 10)
                {
                    throw new Exception("Tamanho máximo de 10 caracteres");
                }
                mvarCOD_INF = value;
            }
        }

        public string TXT
        {
            get
            {
                return mvarTXT;
            }
            set
            {
                // Trimmed only; the text has no length limit here.
                value = value.Trim();
                mvarTXT = value;
            }
        }

        public override string ToString()
        {
            // Unset fields are null and print as empty segments, e.g. "|0450|||" for a fresh
            // object.
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarCOD_INF + "|";
            sRET += mvarTXT + "|";
            return sRET;
        }
    }
}
