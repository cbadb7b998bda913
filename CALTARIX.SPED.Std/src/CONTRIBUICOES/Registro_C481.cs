/*
 * Builds one C481 PIS consolidation line: setters check and store each field, and ToString joins
 * them with pipes in the order CST, item value, base, rate, quantity base, quantity rate, PIS
 * value, item code, account code. Every field is write-only, so a value can't be read back once
 * set.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C481 - Operações de PIS/PASEP - Consolidação
    /// </summary>
    public class Registro_C481
    {
        private string mvarREG;
        private string mvarCST_PIS;
        private decimal mvarVL_ITEM;
        private decimal mvarVL_BC_PIS;
        private decimal mvarALIQ_PIS;
        private decimal mvarQUANT_BC_PIS;
        private decimal mvarALIQ_PIS_QUANT;
        private decimal mvarVL_PIS;
        private string mvarCOD_ITEM;
        private string mvarCOD_CTA;

        public Registro_C481()
        {
            mvarREG = "C481";
        }
        public string CST_PIS
        {
            set
            {
                // Util.Is_CST_PIS_COFINS_Valida gets the value as passed, untrimmed; an invalid
                // code throws and leaves any previously stored CST unchanged.
                if (!Util.Is_CST_PIS_COFINS_Valida(value))
                {
                    throw new System.Exception("CST PIS Inválida");
                }
                // Only the stored copy is trimmed.
                mvarCST_PIS = value.Trim();
            }
        }
        public decimal VL_ITEM
        {
            set
            {
                mvarVL_ITEM = value;
            }
        }
        public decimal VL_BC_PIS
        {
            set
            {
                mvarVL_BC_PIS = value;
            }
        }
        public decimal ALIQ_PIS
        {
            set
            {
                mvarALIQ_PIS = value;
            }
        }
        public decimal QUANT_BC_PIS
        {
            set
            {
                mvarQUANT_BC_PIS = value;
            }
        }
        public decimal ALIQ_PIS_QUANT
        {
            set
            {
                mvarALIQ_PIS_QUANT = value;
            }
        }
        public decimal VL_PIS
        {
            set
            {
                mvarVL_PIS = value;
            }
        }
        public string COD_ITEM
        {
            set
            {
                // Trimmed before the 60-character check; null throws NullReferenceException at
                // Trim.
                value = value.Trim();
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
                // The account code allows up to 255 characters after trimming.
                if (value.Length > 255)
                {
                    throw new System.Exception("Tamanho máximo de 255 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }

        public override string ToString()
        {
            // Formatar_Numero receives 2 for the money values, 4 for both rates and 3 for the
            // quantity base, always with "pt-BR"; the assembled line then goes through
            // Remover_Acentos.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCST_PIS + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ITEM, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_PIS, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_PIS, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarQUANT_BC_PIS, 3, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_PIS_QUANT, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                   this.mvarCOD_ITEM + "|" +
                   this.mvarCOD_CTA + "|");
        }
    }
}
