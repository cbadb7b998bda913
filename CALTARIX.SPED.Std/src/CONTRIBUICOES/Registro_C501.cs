/*
 * Holds the fields of one C501 PIS complement line; unlike the consolidation records, each
 * property has a getter, so callers can read values back. ToString writes the fields in a fixed
 * order that differs from the declaration order: CST, item value, credit-base nature, base, rate,
 * PIS value, account code. Unset strings become empty fields.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C501 - Complemento da Operação - PIS/PASEP
    /// </summary>
    public class Registro_C501
    {
        private string mvarREG;
        private string mvarCST_PIS;
        private decimal mvarVL_ITEM;
        private Util.eNAT_BC_CRED mvarNAT_BC_CRED;
        private decimal mvarVL_BC_PIS;
        private decimal mvarALIQ_PIS;
        private decimal mvarVL_PIS;
        private string mvarCOD_CTA;
        public Registro_C501()
        {
            mvarREG = "C501";
        }

        /// <summary>
        /// (03) Código de SITUAÇÃO TRIBUTÁRIA (CST) relativo ao PIS/PASEP 
        /// </summary>
        public string CST_PIS
        {
            get
            {
                return mvarCST_PIS;
            }
            set
            {
                // The CST is only trimmed and checked for length, with no call to
                // Is_CST_PIS_COFINS_Valida; an empty string is accepted.
                value = value.Trim();
                if (value.Length > 2)
                {
                    throw new System.Exception("Tamanho máximo 2 caracteres");
                }
                // The getter returns the trimmed value stored here.
                mvarCST_PIS = value;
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
        /// (06) Base de cálculo do PIS/PASEP
        /// </summary>
        public decimal VL_BC_PIS
        {
            get
            {
                return mvarVL_BC_PIS;
            }
            set
            {
                mvarVL_BC_PIS = value;
            }
        }
        /// <summary>
        /// (07) Alíquota do PIS/PASEP (em percentual)
        /// </summary>
        public decimal ALIQ_PIS
        {
            get
            {
                return mvarALIQ_PIS;
            }
            set
            {
                mvarALIQ_PIS = value;
            }
        }
        /// <summary>
        /// (12) Valor do PIS/PASEP
        /// </summary>
        public decimal VL_PIS
        {
            get
            {
                return mvarVL_PIS;
            }
            set
            {
                mvarVL_PIS = value;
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
            // Declared last, but ToString writes it as the third field, right after VL_ITEM.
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
            // NAT_BC_CRED is padded to two digits with "00", so an underlying value of 1 renders
            // as 01; money values use 2 and the rate 4 in Formatar_Numero, and the line ends in
            // Remover_Acentos.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCST_PIS + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ITEM, 2, false, "pt-BR") + "|" +
                   System.Convert.ToInt16(this.mvarNAT_BC_CRED).ToString("00") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_PIS, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_PIS, 4, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                   this.mvarCOD_CTA + "|");
        }
    }
}
