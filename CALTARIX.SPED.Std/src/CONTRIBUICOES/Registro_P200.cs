/*
 * Holds the values of one pipe-delimited line tagged P200 and renders them in a fixed order: a
 * month-year reference, four amounts and a six-character code. Every property is write-only, so
 * the values can only be read back through ToString.
 */
using System;
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P200
    {
        private string mvarREG;
        private string mvarPER_REF;
        private decimal mvarVL_TOT_CONT_APU;
        private decimal mvarVL_TOT_AJ_REDUC;
        private decimal mvarVL_TOT_AJ_ACRES;
        private decimal mvarVL_TOT_CONT_DEV;
        private string mvarCOD_REC;

        public Registro_P200()
        {
            mvarREG = "P200";
        }

        /// <summary>
        /// Only the month and year are kept. A value in month 7 yields 07 followed by the
        /// four-digit year, and the day is discarded.
        /// </summary>
        public DateTime PER_REF
        {
            set { mvarPER_REF = value.ToString("MMyyyy"); }
        }
        public decimal VL_TOT_CONT_APU
        {
            set { mvarVL_TOT_CONT_APU = value; }
        }
        public decimal VL_TOT_AJ_REDUC
        {
            set { mvarVL_TOT_AJ_REDUC = value; }
        }
        public decimal VL_TOT_AJ_ACRES
        {
            set { mvarVL_TOT_AJ_ACRES = value; }
        }
        public decimal VL_TOT_CONT_DEV
        {
            set { mvarVL_TOT_CONT_DEV = value; }
        }
        public string COD_REC
        {
            // The code is trimmed before its length is checked, so padding around six characters
            // is accepted. Any other length throws and leaves the previous value in place.
            set
            {
                value = value.Trim();

                if (value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }

                mvarCOD_REC = value;
            }
        }

        /// <summary>
        /// All four amounts are formatted with two decimal places; amounts never set appear as
        /// formatted zero.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(mvarPER_REF)
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_CONT_APU, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_REDUC, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_ACRES, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_CONT_DEV, 2, false))
                .Append("|")
                .Append(mvarCOD_REC)
                .Append("|")
                .ToString();
        }
    }
}
