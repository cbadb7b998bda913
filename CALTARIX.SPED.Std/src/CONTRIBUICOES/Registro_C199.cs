/*
 * Holds the fields of one C199 import-complement line in private fields filled only through
 * write-only setters, and ToString renders them in a fixed order as a pipe-delimited line:
 * register code, document type, document number, PIS amount, COFINS amount and drawback act
 * number. No setter is ever required, so unset strings become empty fields and unset numbers are
 * formatted from their default zero.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C199 - Complemento - Operações de Importação
    /// </summary>
    public class Registro_C199
    {
        private string mvarREG;
        private Util.eCOD_DOC_IMP mvarCOD_DOC_IMP;
        private string mvarNUM_DOC_IMP;
        private decimal mvarVL_PIS_IMP;
        private decimal mvarVL_COFINS_IMP;
        private string mvarNUM_ACD_RAW;

        public Registro_C199()
        {
            // The register code is fixed at construction and opens every rendered line.
            mvarREG = "C199";
        }

        /// <summary>
        /// (8) Tabela 4.3.15 - Documentos Fiscais
        /// </summary>
        public Util.eCOD_DOC_IMP COD_DOC_IMP
        {
            set
            {
                mvarCOD_DOC_IMP = value;
            }
        }
        /// <summary>
        /// (9) Número do documento de Arrecadação
        /// </summary>
        public string NUM_DOC_IMP
        {
            set
            {
                // Trimming happens before the length check, so surrounding spaces don't count
                // toward the 15-character limit; a null value throws NullReferenceException here.
                value = value.Trim();
                if (value.Length > 15)
                {
                    throw new System.Exception("Tamanho máximo 15 caracteres");
                }
                mvarNUM_DOC_IMP = value;
            }
        }
        /// <summary>
        /// (10) Valor do PIS/PASEP
        /// </summary>
        public decimal VL_PIS_IMP
        {
            set
            {
                mvarVL_PIS_IMP = value;
            }
        }
        /// <summary>
        /// (11) Valor da COFINS
        /// </summary>
        public decimal VL_COFINS_IMP
        {
            set
            {
                mvarVL_COFINS_IMP = value;
            }
        }
        /// <summary>
        /// (12) Número do Ato Concessório do regime Drawback
        /// </summary>
        public string NUM_ACD_RAW
        {
            set
            {
                // Same trim-then-check rule as NUM_DOC_IMP, with a 20-character limit.
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new System.Exception("Tamanho máximo 20 caracteres");
                }
                mvarNUM_ACD_RAW = value;
            }
        }
        public override string ToString()
        {
            // The enum is converted to its underlying integer and written unpadded with format
            // "0"; both amounts go through Formatar_Numero with 2 and "pt-BR"; the finished line
            // then passes through Remover_Acentos.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   System.Convert.ToInt16(this.mvarCOD_DOC_IMP).ToString("0") + "|" +
                   this.mvarNUM_DOC_IMP + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS_IMP, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS_IMP, 2, false, "pt-BR") + "|" +
                   this.mvarNUM_ACD_RAW + "|");
        }
    }
}
