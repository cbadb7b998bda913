/*
 * Holds one C590 child line, the kind a C500 keeps in its Registros_C590 list. ToString writes
 * REG, CST_ICMS, CFOP, ALIQ_ICMS, VL_OPR, VL_BC_ICMS, VL_ICMS, VL_BC_ICMS_ST, VL_ICMS_ST,
 * VL_RED_BC and COD_OBS between pipes. Like C190 without VL_IPI, it uses write-only setters that
 * trim text, so null throws. COD_OBS must be empty or exactly 6 characters. Amounts go through
 * Formatar_Numero and the whole line through Remover_Acentos.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C590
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
        private string mvarCOD_OBS;

        public Registro_C590()
        {
            mvarREG = "C590";
        }

        public string CST_ICMS
        {
            set
            {
                // Trimmed but not length-checked, so " 00 " is stored as "00".
                mvarCST_ICMS = value.Trim();
            }
        }

        public string CFOP
        {
            set
            {
                mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public decimal ALIQ_ICMS
        {
            set
            {
                mvarALIQ_ICMS = value;
            }
        }

        public decimal VL_OPR
        {
            set
            {
                mvarVL_OPR = value;
            }
        }

        public decimal VL_BC_ICMS
        {
            set
            {
                mvarVL_BC_ICMS = value;
            }
        }

        public decimal VL_ICMS
        {
            set
            {
                mvarVL_ICMS = value;
            }
        }

        public decimal VL_BC_ICMS_ST
        {
            set
            {
                mvarVL_BC_ICMS_ST = value;
            }
        }

        public decimal VL_ICMS_ST
        {
            set
            {
                mvarVL_ICMS_ST = value;
            }
        }

        public decimal VL_RED_BC
        {
            set
            {
                mvarVL_RED_BC = value;
            }
        }

        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // The non-short-circuit & tests both lengths. Only 0 or 6 characters pass after
                // trimming, so "12345" throws and a string of spaces trims to empty and is stored.
                if (value.Length != 0
                    & value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }
                mvarCOD_OBS = value;
            }
        }

        public override string ToString()
        {
            // An unset string is null and concatenates as empty, and an unset amount is zero, so
            // the line always has its 11 positions in this order.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + this.mvarREG + "|" + this.mvarCST_ICMS
                + "|" + this.mvarCFOP
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_OPR, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS_ST, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS_ST, 2, false, "pt-BR")
                + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_RED_BC, 2, false, "pt-BR")
                + "|" + this.mvarCOD_OBS + "|");
        }

    }
}
