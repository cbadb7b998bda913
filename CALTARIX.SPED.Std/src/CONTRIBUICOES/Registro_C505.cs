/*
 * Holds the fields of one C505 COFINS complement line with readable and writable properties, and
 * ToString writes them pipe-delimited as CST, item value, credit-base nature, base, rate, COFINS
 * value, account code. The base, rate and value properties are named VL_BC_PIS, ALIQ_PIS and
 * VL_PIS, yet they read and write the COFINS fields, so a caller sets the COFINS base through
 * VL_BC_PIS.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C505 - Complemento da Operação - COFINS
    /// </summary>
    public class Registro_C505
    {
        private string mvarREG;
        private string mvarCST_COFINS;
        private decimal mvarVL_ITEM;
        private Util.eNAT_BC_CRED mvarNAT_BC_CRED;
        private decimal mvarVL_BC_COFINS;
        private decimal mvarALIQ_COFINS;
        private decimal mvarVL_COFINS;
        private string mvarCOD_CTA;
        public Registro_C505()
        {
            mvarREG = "C505";
        }

        /// <summary>
        /// (03) Código de SITUAÇÃO TRIBUTÁRIA (CST) relativo à COFINS 
        /// </summary>
        public string CST_COFINS
        {
            get
            {
                return mvarCST_COFINS;
            }
            set
            {
                value = value.Trim();
                // Only length is checked after trimming, with no CST table check; an empty string
                // is accepted.
                if (value.Length > 2)
                {
                    throw new System.Exception("Tamanho máximo 2 caracteres");
                }
                mvarCST_COFINS = value;
            }
        }
        /// <summary>
        /// (04) Valor total do item (mercadoria ou serviço)
        /// </summary>
        public decimal VL_ITEM
        {
            get
            {
                return mvarVL_ITEM;
            }
            set
            {
                mvarVL_ITEM = value;
            }
        }
        /// <summary>
        /// (06) Base de cálculo da COFINS
        /// </summary>
        public decimal VL_BC_PIS
        {
            // Returns mvarVL_BC_COFINS, the value ToString writes as the fifth field.
            get
            {
                return mvarVL_BC_COFINS;
            }
            set
            {
                mvarVL_BC_COFINS = value;
            }
        }
        /// <summary>
        /// (07) Alíquota da COFINS (em percentual)
        /// </summary>
        public decimal ALIQ_PIS
        {
            get
            {
                return mvarALIQ_COFINS;
            }
            // Stores the COFINS rate, which ToString formats with 4 rather than 2.
            set
            {
                mvarALIQ_COFINS = value;
            }
        }
        /// <summary>
        /// (12) Valor da COFINS
        /// </summary>
        public decimal VL_PIS
        {
            get
            {
                return mvarVL_COFINS;
            }
            // Stores the COFINS amount written as the seventh field.
            set
            {
                mvarVL_COFINS = value;
            }
        }
        /// <summary>
        /// (13) Código da conta analítica contábil debitada/creditada
        /// </summary>
        public string COD_CTA
        {
            get
            {
                return mvarCOD_CTA;
            }
            set
            {
                value = value.Trim();
                // Trimmed before the 255-character check; null throws NullReferenceException at
                // Trim.
                if (value.Length > 255)
                {
                    throw new System.Exception("Tamanho máximo 255 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }
        /// <summary>
        /// (05) Tabela 4.3.7 - Natureza da Base de Cálculo dos Créditos
        /// </summary>        
        public Util.eNAT_BC_CRED NAT_BC_CRED
        {
            get
            {
                return mvarNAT_BC_CRED;
            }
            set
            {
                mvarNAT_BC_CRED = value;
            }
        }

        public override string ToString()
        {
            // NAT_BC_CRED is padded with "00", so an underlying 7 renders as 07; unlike C501,
            // every amount here comes from the COFINS fields.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCST_COFINS + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ITEM, 2, false, "pt-BR") + "|" +
                   System.Convert.ToInt16(this.mvarNAT_BC_CRED).ToString("00") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_COFINS, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_COFINS, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                   this.mvarCOD_CTA + "|");
        }
    }
}
