/*
 * Builds one C485 COFINS consolidation line, mirroring the PIS layout of C481: write-only setters
 * check and store each field, and ToString joins them with pipes in the order CST, item value,
 * base, rate, quantity base, quantity rate, COFINS value, item code, account code. The CST setter
 * is named CST_CST_COFINS.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C485 - Operações de COFINS - Consolidação
    /// </summary>
    public class Registro_C485
    {
        private string mvarREG;
        private string mvarCST_COFINS;
        private decimal mvarVL_ITEM;
        private decimal mvarVL_BC_COFINS;
        private decimal mvarALIQ_COFINS;
        private decimal mvarQUANT_BC_COFINS;
        private decimal mvarALIQ_COFINS_QUANT;
        private decimal mvarVL_COFINS;
        private string mvarCOD_ITEM;
        private string mvarCOD_CTA;
        public Registro_C485()
        {
            mvarREG = "C485";
        }
        /// <summary>
        /// This is the only way to set mvarCST_COFINS, which ToString writes as the second field.
        /// </summary>
        public string CST_CST_COFINS
        {
            set
            {
                // Validation sees the untrimmed value; an invalid code throws before anything is
                // stored.
                if (!Util.Is_CST_PIS_COFINS_Valida(value))
                {
                    throw new System.Exception("CST COFINS Inválida");
                }
                mvarCST_COFINS = value.Trim();
            }
        }
        public decimal VL_ITEM
        {
            set
            {
                mvarVL_ITEM = value;
            }
        }
        public decimal VL_BC_COFINS
        {
            set
            {
                mvarVL_BC_COFINS = value;
            }
        }
        public decimal ALIQ_COFINS
        {
            set
            {
                mvarALIQ_COFINS = value;
            }
        }
        public decimal QUANT_BC_COFINS
        {
            set
            {
                mvarQUANT_BC_COFINS = value;
            }
        }
        public decimal ALIQ_COFINS_QUANT
        {
            set
            {
                mvarALIQ_COFINS_QUANT = value;
            }
        }
        public decimal VL_COFINS
        {
            set
            {
                mvarVL_COFINS = value;
            }
        }
        public string COD_ITEM
        {
            set
            {
                value = value.Trim();
                // Trimmed before the 60-character check; null throws NullReferenceException at
                // Trim.
                if (value.Length > 60)
                {
                    throw new System.Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_ITEM = value;
            }
        }
        public string COD_CTA
        {
            set
            {
                value = value.Trim();
                // Here the account code is limited to 60 characters after trimming, whereas C481
                // allows 255.
                if (value.Length > 60)
                {
                    throw new System.Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }

        public override string ToString()
        {
            // Passes 2 for the money values, 4 for both rates and 3 for the quantity base to
            // Formatar_Numero with "pt-BR", then runs the whole line through Remover_Acentos.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCST_COFINS + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ITEM, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_COFINS, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_COFINS, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarQUANT_BC_COFINS, 3, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_COFINS_QUANT, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                   this.mvarCOD_ITEM + "|" +
                   this.mvarCOD_CTA + "|");
        }
    }
}
