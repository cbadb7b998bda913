/*
 * Holds the values of one C190 line, set through write-only properties, and ToString joins them in
 * a fixed order between pipes. The constructor fixes REG to C190. Text setters trim their input,
 * so a null argument throws NullReferenceException, and COD_OBS also checks its length. Each
 * amount goes to Numeros.Formatar_Numero with 2 and "pt-BR", and the finished line goes through
 * Texto.Remover_Acentos before it is returned.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C190
    {
        private string mvarREG;
        private string mvarCST_ICMS;
        private string mvarCFOP;
        private decimal mvarALIQ_ICMS;
        private decimal mvarVL_OPR;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_BC_ICMS_ST;
        private decimal mvarVL_ICMS_ST;
        private decimal mvarVL_RED_BC;
        private decimal mvarVL_IPI;
        private string mvarCOD_OBS;

        public Registro_C190()
        {
            this.mvarREG = "C190";
        }

        public string CST_ICMS
        {
            set
            {
                // Trimmed but not length-checked, so " 00 " is stored as "00".
                this.mvarCST_ICMS = value.Trim();
            }
        }

        public string CFOP
        {
            set
            {
                this.mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public decimal ALIQ_ICMS
        {
            set
            {
                this.mvarALIQ_ICMS = value;
            }
        }

        public decimal VL_OPR
        {
            set
            {
                this.mvarVL_OPR = value;
            }
        }

        public decimal VL_BC_ICMS
        {
            set
            {
                this.mvarVL_BC_ICMS = value;
            }
        }

        public decimal VL_ICMS
        {
            set
            {
                this.mvarVL_ICMS = value;
            }
        }

        public decimal VL_BC_ICMS_ST
        {
            set
            {
                this.mvarVL_BC_ICMS_ST = value;
            }
        }

        public decimal VL_ICMS_ST
        {
            set
            {
                this.mvarVL_ICMS_ST = value;
            }
        }

        public decimal VL_RED_BC
        {
            set
            {
                this.mvarVL_RED_BC = value;
            }
        }

        public decimal VL_IPI
        {
            set
            {
                this.mvarVL_IPI = value;
            }
        }

        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // The non-short-circuit & evaluates both tests. After trimming, an empty code or
                // one of exactly 6 characters is kept and anything else throws: "ABC12" (5
                // characters) throws, and a value of only spaces trims to empty and is stored.
                if (value.Length != 0
                    & value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }
                this.mvarCOD_OBS = value;
            }
        }

        public override string ToString()
        {
            // The order here is the line layout: REG, CST_ICMS, CFOP, ALIQ_ICMS, VL_OPR,
            // VL_BC_ICMS, VL_ICMS, VL_BC_ICMS_ST, VL_ICMS_ST, VL_RED_BC, VL_IPI, COD_OBS, with a
            // leading pipe and a pipe after each. An unset string field is null and concatenates
            // as empty, and an unset amount is zero, so the line always keeps its 12 positions.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG + "|" + mvarCST_ICMS
                + "|" + mvarCFOP
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OPR, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_RED_BC, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR")
                + "|" + mvarCOD_OBS + "|");
        }
    }
}
