/*
 * Models register 0600 with a change date, a code and a name, written as a pipe-delimited line.
 * The date is formatted when it is set. The two strings are trimmed and length-checked.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0600
    {
        private string mvarREG;
        private string mvarDT_ALT;
        private string mvarCOD_CCUS;
        private string mvarCCUS;

        public Registro_0600()
        {
            mvarREG = "0600";
        }

        public DateTime DT_ALT
        {
            set
            {
                // Write-only; the DateTime is turned into "ddMMyyyy", eight characters with no
                // separators, and only that text is kept.
                mvarDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public string COD_CCUS
        {
            get
            {
                return mvarCOD_CCUS;
            }
            set
            {
                value = value.Trim();
                // Trimmed, then limited to 255 characters.
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                mvarCOD_CCUS = value;
            }
        }

        public string CCUS
        {
            get
            {
                return mvarCCUS;
            }
            set
            {
                value = value.Trim();
                // This field's limit is 60 characters after trimming.
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                mvarCCUS = value;
            }
        }

        public override string ToString()
        {
            // Writes "|0600|" then DT_ALT, COD_CCUS and CCUS, each closed by "|"; unset fields
            // become empty segments.
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarDT_ALT + "|";
            sRET += mvarCOD_CCUS + "|";
            sRET += mvarCCUS + "|";
            return sRET;
        }
    }
}
