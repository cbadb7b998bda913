/*
 * Holds one C850 child line, the kind a C800 keeps in its Registros_C850 list. ToString writes
 * REG, CST_ICMS, CFOP, ALIQ_ICMS, VL_OPR, VL_BC_ICMS, VL_ICMS and COD_OBS between pipes and passes
 * the whole line through Remover_Acentos. Text setters trim, so null throws, and an unset string
 * prints as an empty position.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C850
    {
        private string myREG;
        private string myCST_ICMS;
        private string myCFOP;
        private decimal myALIQ_ICMS;
        private decimal myVL_OPR;
        private decimal myVL_BC_ICMS;
        private decimal myVL_ICMS;
        private string myCOD_OBS;

        public Registro_C850()
        {
            myREG = "C850";
        }

        public string CST_ICMS
        {
            set
            {
                this.myCST_ICMS = value.Trim();
            }
        }

        public string CFOP
        {
            set
            {
                // CFOP is stored as whatever Pegar_Numeros returns for the input, with no length
                // check.
                this.myCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public decimal ALIQ_ICMS
        {
            set
            {
                this.myALIQ_ICMS = value;
            }
        }

        public decimal VL_OPR
        {
            set
            {
                this.myVL_OPR = value;
            }
        }

        public decimal VL_BC_ICMS
        {
            set
            {
                this.myVL_BC_ICMS = value;
            }
        }

        public decimal VL_ICMS
        {
            set
            {
                this.myVL_ICMS = value;
            }
        }

        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // After trimming, only an empty code or one of exactly 6 characters is kept, so
                // "1234567" throws.
                if (value.Length != 0
                    & value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }
                this.myCOD_OBS = value;
            }
        }

        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + myREG + "|" + this.myCST_ICMS + "|" + this.myCFOP + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myALIQ_ICMS, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_OPR, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_BC_ICMS, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_ICMS, 2, false, "pt-BR") + "|" + this.myCOD_OBS + "|");
        }
    }
}
