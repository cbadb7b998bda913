using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro analitico DOCE
    /// </summary>
    public class Registro_C500
    {
        #region Variaveis locais
        private string mvarREG;
        /// <summary>
        /// Enums stored here are written as their numeric value in ToString, so the enum member
        /// order defines the output codes.
        /// </summary>
        private Util.eIND_OPER mvarIND_OPER;
        private Util.eIND_EMIT mvarIND_EMIT;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        private string mvarSUB;
        private string mvarCOD_CONS;
        private int mvarNUM_DOC;
        private string mvarDT_DOC;
        private string mvarDT_E_S;
        private double mvarVL_DOC;
        private double mvarVL_DESC;
        private double mvarVL_FORN;
        private double mvarVL_SERV_NT;
        private double mvarVL_TERC;
        private double mvarVL_DA;
        private double mvarVL_BC_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_BC_ICMS_ST;
        private double mvarVL_ICMS_ST;
        private string mvarCOD_INF;
        private double mvarVL_PIS;
        private double mvarVL_COFINS;
        private string mvarTP_LIGACAO;
        private string mvarCOD_GRUPO_TENSAO;
        /// <summary>
        /// Child C590 records are held here but not written by this ToString; the caller must emit
        /// them after this line.
        /// </summary>
        private List<Registro_C590> mvarRegistros_C590;


        /// <summary>
        /// Newer trailing fields default to empty or zero so that an unset value still writes an
        /// empty field and keeps the column count.
        /// </summary>
        public string CHV_DOCe { get; set; } = string.Empty;
        public eFIN_DOCe FIN_DOCe { get; set; } = eFIN_DOCe.Nao_Preenchido;
        public string CHV_DOCe_REF { get; set; } = string.Empty;
        public eIND_DEST IND_DEST { get; set; } = eIND_DEST.Nao_Preenchido;
        public string COD_MUN_DEST { get; set; } = string.Empty;
        public string COD_CTA { get; set; } = string.Empty;
        public string COD_MOD_DOC_REF { get; set; } = string.Empty;
        public string HASH_DOC_REF { get; set; } = string.Empty;
        public string SER_DOC_REF { get; set; } = string.Empty;
        public string NUM_DOC_REF { get; set; } = string.Empty;
        public string MES_DOC_REF { get; set; } = string.Empty;
        public double ENER_INJET { get; set; } = 0;
        public double OUTRAS_DED { get; set; } = 0;

        /// <summary>
        /// Finalidade da emissão do Documento
        /// </summary>
        public enum eFIN_DOCe
        {
            /// <summary>
            /// Não definido
            /// </summary>
            Nao_Preenchido,
            /// <summary>
            /// Normal
            /// </summary>
            Normal,
            /// <summary>
            /// Substituição
            /// </summary>
            Substituicao,
            /// <summary>
            /// Normal com ajuste
            /// </summary>
            Normal_com_ajuste
        }


        /// <summary>
        /// Nao_Preenchido is 0 and marks "not filled"; ToString writes it as an empty field, so its
        /// numeric value never reaches the file. Nao_Contribuinte is 9, and its number is written
        /// directly.
        /// </summary>
        public enum eIND_DEST
        {
            /// <summary>
            /// Não definido
            /// </summary>
            Nao_Preenchido,
            /// <summary>
            /// Contribuinte do ICMS
            /// </summary>
            Contribuinte_do_ICMS,
            /// <summary>
            /// Contribuinte isento de inscrição no cadastro de contribuintes do ICMS
            /// </summary>
            Contribuinte_Isento_de_Inscricao_no_Cadastro_de_Contribuintes_do_ICMS,
            /// <summary>
            /// Nào Contribuinte
            /// </summary>
            Nao_Contribuinte = 9
        }
        #endregion
        #region Public Methods
        public Registro_C500()
        {
            mvarREG = "C500";
            mvarRegistros_C590 = new List<Registro_C590>();
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Codigo do grupo de tensao
        /// </summary>
        public string COD_GRUPO_TENSAO
        {
            set => mvarCOD_GRUPO_TENSAO = value;
        }
        /// <summary>
        /// tipo de ligação
        /// </summary>
        public string TP_LIGACAO
        {
            set => mvarTP_LIGACAO = value;
        }
        /// <summary>
        /// Indicador do tipo de operação:
        /// 0- Entrada
        /// 1- Saída
        /// </summary>
        public Util.eIND_OPER IND_OPER
        {
            set => mvarIND_OPER = value;
        }
        /// <summary>
        /// Indicador do emitente do documento fiscal:
        /// </summary>
        public Util.eIND_EMIT IND_EMIT
        {
            set => mvarIND_EMIT = value;
        }
        /// <summary>
        /// Código do participante, campo 02 do Registro 0150
        /// </summary>
        public string COD_PART
        {
            get => mvarCOD_PART;
            set
            {
                // Trim throws on null, so COD_PART must be set to a string before use; more than
                // 60 characters after trimming throws.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_PART = value;
            }
        }
        /// <summary>
        /// Código do modelo do documento fiscal, conforme a Tabela 4.1.1
        /// </summary>
        public string COD_MOD
        {
            set => mvarCOD_MOD = value;
        }
        /// <summary>
        /// Código da situação do documento fiscal, conforme a Tabela 4.1.2
        /// </summary>
        public Util.eCOD_SIT COD_SIT
        {
            set => mvarCOD_SIT = value;
        }
        /// <summary>
        /// Série do documento fiscal
        /// </summary>
        public string SER
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3)
                {
                    // Lengths 0 to 3 are accepted; only more than 3 throws.
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                mvarSER = value;
            }
        }
        /// <summary>
        /// Subsérie do documento fiscal
        /// </summary>
        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                mvarSUB = value;
            }
        }
        /// <summary>
        /// Código de classe de consumo de energia elétrica, conforme a Tabela 4.2.1.
        /// </summary>
        public string COD_CONS
        {
            set
            {
                value = value.Trim();
                // Accepts at most 2 characters even though the message mentions 3.
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                mvarCOD_CONS = value;
            }
        }
        /// <summary>
        /// Número do Documento
        /// </summary>
        public int NUM_DOC
        {
            set => mvarNUM_DOC = value;
        }
        /// <summary>
        /// Data da emissão do documento fiscal
        /// </summary>
        public DateTime DT_DOC
        {
            // Written as day, month, four-digit year with no separators, for example 5 March 2024
            // becomes "05032024".
            set => mvarDT_DOC = value.ToString("ddMMyyyy");
        }
        /// <summary>
        /// Data da entrada ou saída
        /// </summary>
        public DateTime DT_E_S
        {
            set
            {
                // DateTime.MinValue is the "no date" marker and writes an empty field instead of
                // "01010001".
                if (value == DateTime.MinValue)
                {
                    mvarDT_E_S = string.Empty;
                }
                else
                {
                    mvarDT_E_S = value.ToString("ddMMyyyy");
                }
            }
        }
        /// <summary>
        /// Valor total do documento fiscal
        /// </summary>
        public double VL_DOC
        {
            set => mvarVL_DOC = value;
        }
        /// <summary>
        /// Valor total do desconto
        /// </summary>
        public double VL_DESC
        {
            set => mvarVL_DESC = value;
        }
        /// <summary>
        /// Fornecimento de energia elétrica a outra localidade pelo participante estabelecido na UF do declarante
        /// </summary>
        public double VL_FORN
        {
            set => mvarVL_FORN = value;
        }
        /// <summary>
        /// Fornecimento de serviço de comunicação, que não o serviço especificado no código 21 ou 22, prestado a pessoa não obrigada à emissão de documento fiscal
        /// </summary>
        public double VL_SERV_NT
        {
            set => mvarVL_SERV_NT = value;
        }
        /// <summary>
        /// Valor total da base de cálculo do ICMS
        /// </summary>
        public double VL_BC_ICMS
        {
            set => mvarVL_BC_ICMS = value;
        }
        /// <summary>
        /// Valor total do ICMS
        /// </summary>
        public double VL_ICMS
        {
            set => mvarVL_ICMS = value;
        }
        /// <summary>
        /// Valor da base de cálculo do ICMS substituição tributária
        /// </summary>
        public double VL_BC_ICMS_ST
        {
            set => mvarVL_BC_ICMS_ST = value;
        }
        /// <summary>
        /// Valor do ICMS substituição tributária
        /// </summary>
        public double VL_ICMS_ST
        {
            set => mvarVL_ICMS_ST = value;
        }
        /// <summary>
        /// Valor total do PIS
        /// </summary>
        public double VL_PIS
        {
            set => mvarVL_PIS = value;
        }
        /// <summary>
        /// Valor total doCOFINS
        /// </summary>
        public double VL_COFINS
        {
            set => mvarVL_COFINS = value;
        }
        /// <summary>
        /// Valor total das despesas acessórias
        /// </summary>
        public double VL_DA
        {
            get => mvarVL_DA;
            set => mvarVL_DA = value;
        }
        /// <summary>
        /// Valor cobrado em nome de terceiros (exceto ICMS e IPI)
        /// </summary>
        public double VL_TERC
        {
            get => mvarVL_TERC;
            set => mvarVL_TERC = value;
        }
        /// <summary>
        /// Código da informação complementar do documento fiscal (campo 02 do Registro 0450)
        /// </summary>
        public string COD_INF
        {
            get => mvarCOD_INF;
            set => mvarCOD_INF = value;
        }
        #endregion

        /// <summary>
        /// Registros de Documento Fiscal - Código 21 e 22 – Processamento de Dados - Registro Analítico
        /// </summary>
        public List<Registro_C590> Registros_C590 => mvarRegistros_C590;
        #region Public Methods
        /// <summary>
        /// Field order is fixed by the layout; the trailing fields from CHV_DOCe on are always
        /// written, so every line has the same number of columns.
        /// </summary>
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            // The enum is written as a single digit; a value above 9 would still print in full.
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarIND_OPER).ToString("0") + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarIND_EMIT).ToString("0") + "|";
            mvarTXT = mvarTXT + this.mvarCOD_PART + "|";
            mvarTXT = mvarTXT + this.mvarCOD_MOD + "|";
            // COD_SIT is padded to two digits, so 0 becomes "00" and 8 becomes "08".
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|";
            mvarTXT = mvarTXT + this.mvarSER + "|";
            mvarTXT = mvarTXT + this.mvarSUB + "|";
            mvarTXT = mvarTXT + this.mvarCOD_CONS + "|";
            mvarTXT = mvarTXT + this.mvarNUM_DOC.ToString() + "|";
            mvarTXT = mvarTXT + this.mvarDT_DOC + "|";
            mvarTXT = mvarTXT + this.mvarDT_E_S + "|";
            mvarTXT = mvarTXT + this.mvarVL_DOC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_DESC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_FORN.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_SERV_NT.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_TERC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_DA.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarCOD_INF + "|";
            mvarTXT = mvarTXT + this.mvarVL_PIS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_COFINS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarTP_LIGACAO + "|";
            mvarTXT = mvarTXT + this.mvarCOD_GRUPO_TENSAO + "|";


            mvarTXT = mvarTXT + CHV_DOCe + "|";
            // An unset purpose writes an empty field instead of "0", keeping the column without a
            // value.
            if (FIN_DOCe == eFIN_DOCe.Nao_Preenchido)
                mvarTXT += "|";
            else
                mvarTXT = mvarTXT + Convert.ToInt16(this.FIN_DOCe).ToString("0") + "|";
            mvarTXT = mvarTXT + CHV_DOCe_REF + "|";

            if (IND_DEST == eIND_DEST.Nao_Preenchido)
                mvarTXT += "|";
            else
                mvarTXT = mvarTXT + Convert.ToInt16(this.IND_DEST).ToString("0") + "|";

            mvarTXT = mvarTXT + COD_MUN_DEST + "|";
            mvarTXT = mvarTXT + COD_CTA + "|";
            mvarTXT = mvarTXT + COD_MOD_DOC_REF + "|";
            mvarTXT = mvarTXT + HASH_DOC_REF + "|";
            mvarTXT = mvarTXT + SER_DOC_REF + "|";
            mvarTXT = mvarTXT + NUM_DOC_REF + "|";
            mvarTXT = mvarTXT + MES_DOC_REF + "|";
            // These two use Formatar_Numero with two decimals, like the other values.
            mvarTXT = mvarTXT + ENER_INJET.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + OUTRAS_DED.Formatar_Numero(2) + "|";


            // Unlike the analytical records, accents are not removed from this line.
            return mvarTXT;
        }
        #endregion
    }
}
