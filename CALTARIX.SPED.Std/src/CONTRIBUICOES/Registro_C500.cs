namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// C500 - Conta do fornecimento fatura  
    /// </summary>
    public class Registro_C500
    {
        /// <summary>
        /// Dates are kept as formatted text and amounts as decimals. Unset strings and dates print
        /// as empty fields; unset decimals and NUM_DOC print from zero.
        /// </summary>
        private string mvarREG;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        private string mvarSUB;
        private int mvarNUM_DOC;
        private string mvarDT_DOC;
        private string mvarDT_ENT;
        private decimal mvarVL_DOC;
        private decimal mvarVL_ICMS;
        private string mvarCOD_INF;
        private decimal mvarVL_PIS;
        private decimal mvarVL_COFINS;
        private string mvarCHV_DOCe;

        public Registro_C500()
        {
            mvarREG = "C500";
        }
        /// <summary>
        /// (02) Código do participante (campo 02 do Registro 0150)
        /// </summary>
        public string COD_PART
        {
            set
            {
                // Trim precedes the 60-character check. A null value throws on Trim, and a
                // rejected value leaves the previous one stored.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new System.Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_PART = value;
            }
        }
        /// <summary>
        /// (03) Tabela 4.1.1 - Códigos de documentos fiscais - NOTA 04 (CONVÊNIO 115) - DOCUMENTO 21 N. F. DE SERVIÇO FUNCION DE COMUNIC.
        /// </summary>
        public string COD_MOD
        {
            set
            {
                value = value.Trim();
                // Trimmed, then capped at 2 characters. The value is not checked against any list
                // of model codes here.
                if (value.Length > 2)
                {
                    throw new System.Exception("Tamanho máximo 2 caracteres");
                }
                mvarCOD_MOD = value;
            }
        }
        /// <summary>
        /// (04) Código da situação do documento fiscal, conforme a Tabela 4.1.3
        /// </summary>
        public Util.eCOD_SIT COD_SIT
        {
            set
            {
                mvarCOD_SIT = value;
            }
        }
        /// <summary>
        /// (05) Série da conta de energia elétrica ou código de série
        /// </summary>
        public string SER
        {
            set
            {
                value = value.Trim();
                // SER allows 4 characters and SUB allows 3, both measured after trimming.
                if (value.Length > 4)
                {
                    throw new System.Exception("Tamanho máximo 4 caracteres");
                }
                mvarSER = value;
            }
        }
        /// <summary>
        /// (06) Numeração seqüencial da via original dos documentos para um mesmo Estabelecimento, a fim de representar a 
        /// sucessão cronológica. Numeração seqüencial continuada dos documentos de arrecadação referente as vias 
        /// originais da “conta de fornecimento de energia elétrica (formulário contínuo)” para controle de sucessão cronológica.
        /// </summary>
        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3)
                {
                    throw new System.Exception("Tamanho máximo 3 caracteres");
                }
                mvarSUB = value;
            }
        }
        /// <summary>
        /// (07) Número da conta de energia ou número da Fatura
        /// </summary>
        public int NUM_DOC
        {
            set
            {
                // Printed with plain int ToString, so there are no leading zeros: 42 prints "42".
                mvarNUM_DOC = value;
            }
        }
        /// <summary>
        /// (08) Data da emissão da Fatura
        /// </summary>
        public System.DateTime DT_DOC
        {
            set
            {
                // Two-digit day, two-digit month and four-digit year, with no separators. DT_ENT
                // below uses the same format.
                mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        /// <summary>
        /// (09) Data de entrada no estabelecimento do adquirente
        /// </summary>
        public System.DateTime DT_ENT
        {
            set
            {
                mvarDT_ENT = value.ToString("ddMMyyyy");
            }
        }
        /// <summary>
        /// (10) Valor Total da Nota fiscal ou Fatura
        /// </summary>
        public decimal VL_DOC
        {
            set
            {
                mvarVL_DOC = value;
            }
        }
        /// <summary>
        /// (11) Valor total do ICMS
        /// </summary>
        public decimal VL_ICMS
        {
            set
            {
                mvarVL_ICMS = value;
            }
        }
        /// <summary>
        /// (12) Codigo da informação complementar do documento fiscal (campo 02 do Registro 0450) 
        /// </summary>
        public string COD_INF
        {
            set
            {
                value = value.Trim();
                // Limit of 6 characters, measured after trimming.
                if (value.Length > 6)
                {
                    throw new System.Exception("Tamanho máximo 6 caracteres");
                }
                mvarCOD_INF = value;
            }
        }
        /// <summary>
        /// (30) Valor Total do PIS
        /// </summary>
        public decimal VL_PIS
        {
            set
            {
                mvarVL_PIS = value;
            }
        }
        /// <summary>
        /// (31) Valor Total da COFINS
        /// </summary>
        public decimal VL_COFINS
        {
            set
            {
                mvarVL_COFINS = value;
            }
        }
        public string CHV_DOCe
        {
            set
            {
                value = value.Trim();
                // Only an upper bound of 44 after trimming is enforced. Shorter keys and an empty
                // value are accepted.
                if (value.Length > 44)
                {
                    throw new System.Exception("Tamanho máximo 44 caracteres");
                }
                mvarCHV_DOCe = value;
            }
        }
        /// <summary>
        /// COD_SIT prints with format "00", so an enum value of 2 becomes "02". Amounts use 2 as
        /// Formatar_Numero's second argument and pt-BR culture. Field order follows the numbered
        /// fields and must not change.
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos(
                   "|" + mvarREG + "|" +
                   this.mvarCOD_PART + "|" +
                   this.mvarCOD_MOD + "|" +
                   System.Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|" +
                   this.mvarSER + "|" +
                   this.mvarSUB + "|" +
                   this.mvarNUM_DOC.ToString() + "|" +
                   this.mvarDT_DOC + "|" +
                   this.mvarDT_ENT + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DOC, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                   this.mvarCOD_INF + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                   CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                   this.mvarCHV_DOCe + "|");
        }
    }
}
