/*
 * Collects the values of one pipe-delimited line tagged P100 and renders them in a fixed field
 * order. Dates and amounts are write-only. Dates become ddMMyyyy text when assigned, while
 * decimals are kept raw and formatted only in ToString: two decimal places for each amount except
 * ALIQ_CONT, which gets four. The three string fields are trimmed and, where limited,
 * length-checked when set, so bad text throws before it is stored.
 */
using System;
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P100
    {
        private string mvarREG;
        private string mvarDT_INI;
        private string mvarDT_FIN;
        private decimal mvarVL_REC_TOT_EST;
        private string mvarCOD_ATIV_ECON;
        private decimal mvarVL_REC_ATIV_ESTAB;

        private decimal mvarVL_EXC;
        private decimal mvarVL_BC_CONT;
        private decimal mvarALIQ_CONT;
        private decimal mvarVL_CONT_APU;
        private string mvarCOD_CTA;
        private string mvarINFO_COMPL;

        public Registro_P100()
        {
            mvarREG = "P100";
        }

        /// <summary>
        /// Formatting happens at assignment, so only the day, month and year survive. A value on
        /// day 5 of month 3 is stored as 0503 followed by the four-digit year.
        /// </summary>
        public DateTime DT_INI
        {
            set { mvarDT_INI = value.ToString("ddMMyyyy"); }
        }
        public DateTime DT_FIN
        {
            set { mvarDT_FIN = value.ToString("ddMMyyyy"); }
        }
        public decimal VL_REC_TOT_EST
        {
            set { mvarVL_REC_TOT_EST = value; }
        }
        public string COD_ATIV_ECON
        {
            get { return mvarCOD_ATIV_ECON; }
            // Trimming comes before the check, so " 12345678 " is stored as 12345678, while seven
            // or nine characters throw. A null value fails at Trim with a NullReferenceException.
            set
            {
                value = value.Trim();

                if (value.Length != 8)
                {
                    throw new Exception("Tamanho fixo de 8 caracteres");
                }

                mvarCOD_ATIV_ECON = value;
            }
        }
        public decimal VL_REC_ATIV_ESTAB
        {
            set { mvarVL_REC_ATIV_ESTAB = value; }
        }

        public decimal VL_EXC
        {
            set { mvarVL_EXC = value; }
        }
        public decimal VL_BC_CONT
        {
            set { mvarVL_BC_CONT = value; }
        }
        public decimal ALIQ_CONT
        {
            set { mvarALIQ_CONT = value; }
        }
        public decimal VL_CONT_APU
        {
            set { mvarVL_CONT_APU = value; }
        }
        public string COD_CTA
        {
            get { return mvarCOD_CTA; }
            // After trimming, anything up to 60 characters is accepted, including the empty
            // string; 61 characters throw.
            set
            {
                value = value.Trim();

                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }

                mvarCOD_CTA = value;
            }
        }
        public string INFO_COMPL
        {
            get { return mvarINFO_COMPL; }
            // This field has no length limit; the setter only trims.
            set { mvarINFO_COMPL = value.Trim(); }
        }

        /// <summary>
        /// Unset strings render empty and unset decimals render as Formatar_Numero's output for
        /// zero, so the line keeps the same count of pipe separators.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(mvarDT_INI)
                .Append("|")
                .Append(mvarDT_FIN)
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_TOT_EST, 2, false))
                .Append("|")
                .Append(mvarCOD_ATIV_ECON)
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_ATIV_ESTAB, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_EXC, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_CONT, 2, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_CONT, 4, false))
                .Append("|")
                .Append(CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_CONT_APU, 2, false))
                .Append("|")
                .Append(mvarCOD_CTA)
                .Append("|")
                .Append(mvarINFO_COMPL)
                .Append("|")
                .ToString();
        }
    }
}
