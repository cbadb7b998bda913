/*
 * Holds one IPI summary line keyed by CFOP and CST_IPI with three amounts, all write-only, and
 * writes them as a six-field pipe-delimited record. The two code setters change their input on the
 * way in, so the stored text can differ from what was assigned.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E510
    {
        #region Atributos

        private String mvarREG;
        private String mvarCFOP;
        private String mvarCST_IPI;
        private Decimal mvarVL_CONT_IPI;
        private Decimal mvarVL_BC_IPI;
        private Decimal mvarVL_IPI;

        #endregion

        #region Métodos

        public Registro_E510()
        {
            this.mvarREG = "E510";
        }

        #endregion

        #region Propriedades Públicas

        public String CFOP
        {
            set
            {
                // Stores what Texto.Pegar_Numeros returns for the assigned value, not the value
                // itself.
                this.mvarCFOP = Texto.Pegar_Numeros(value);
            }
        }

        public String CST_IPI
        {
            set
            {
                // Trims surrounding whitespace, so " 50 " is stored as "50". Assigning null throws
                // a NullReferenceException here.
                this.mvarCST_IPI = value.Trim();
            }
        }

        public Decimal VL_CONT_IPI
        {
            set
            {
                this.mvarVL_CONT_IPI = value;
            }
        }

        public Decimal VL_BC_IPI
        {
            set
            {
                this.mvarVL_BC_IPI = value;
            }
        }

        public Decimal VL_IPI
        {
            set
            {
                this.mvarVL_IPI = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // The three amounts default to 0 when never set, so they are still passed through
            // Numeros.Formatar_Numero with 2 and pt-BR and are never written as empty slots.
            return "|" + this.mvarREG + "|" +
                   this.mvarCFOP + "|" +
                   this.mvarCST_IPI + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_CONT_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_BC_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_IPI, 2, false, "pt-BR") + "|";
        }
    }
}
