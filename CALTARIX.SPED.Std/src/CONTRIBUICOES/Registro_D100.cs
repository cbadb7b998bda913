using CALTARIX.SPED.Std;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    ///  D100 - Documento CTe
    /// </summary>
    public class Registro_D100
    {
        /// <summary>
        /// These fields are public, so assigning them directly bypasses the trimming and length
        /// checks in the setters. TP_CTe and CHV_CTE_REF have no property and reach the line only
        /// through their fields.
        /// </summary>
        public string mvarREG;
        public Util.eIND_OPER mvarIND_OPER;
        public Util.eIND_EMIT mvarIND_EMIT;
        public string mvarCOD_PART;
        public string mvarCOD_MOD;
        public Util.eCOD_SIT mvarCOD_SIT;
        public string mvarSER;
        public string mvarSUB;
        public string mvarNUM_DOC;
        public string mvarCHV_CTE;
        public string mvarDT_DOC;
        public string mvarDT_A_P;
        public string mvarTP_CTe;
        public string mvarCHV_CTE_REF;
        public decimal mvarVL_DOC;
        /// <summary>
        /// From here on, fields are private and reachable only through write-only setters. The
        /// exception is VL_BC_ICMS, which also has a getter.
        /// </summary>
        private decimal mvarVL_DESC;
        private Util.eIND_FRT mvarIND_FRT;
        private decimal mvarVL_SERV;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_NT;
        private string mvarCOD_INF;
        private string mvarCOD_CTA;
        public Registro_D100()
        {
            // Only REG is set here; every other field keeps its default until assigned.
            mvarREG = "D100";
        }
        /// <summary>
        /// (03) Tabela4.3.1 - Indicador do tipo de operação:
        /// </summary>
        public Util.eIND_OPER IND_OPER
        {
            set
            {
                mvarIND_OPER = value;
            }
        }
        /// <summary>
        /// (04) Tabela 4.3.2 - Indicador do emitente do documento fiscal:
        /// </summary>
        public Util.eIND_EMIT IND_EMIT
        {
            set
            {
                mvarIND_EMIT = value;
            }
        }
        /// <summary>
        /// (05) Código do participante (campo 02 do Registro 0150)
        ///     Observação:. Se o IND_OPER =”0” e o IND_EMIT = “1”, o COD_PART deve indicar o código do transportador de serviços. 
        ///     Se o IND_OPER =”0” e o IND_EMIT = “0”, o COD_PART deve indicar o código do tomador de serviços. 
        ///     Se o IND_OPER =”1” e o IND_EMIT = “0”, o COD_PART deve indicar o código do transportador de serviços. 
        ///     Se o IND_OPER =”1” e o IND_EMIT = “1”, o COD_PART deve indicar o código do tomador de serviços.
        /// </summary>
        public string COD_PART
        {
            get
            {
                return mvarCOD_PART;
            }
            set
            {
                // Trim precedes the 60-character check. A null value throws on Trim, and a
                // rejected value keeps the previous one.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new System.Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_PART = value;
            }
        }
        /// <summary>
        /// (06) Tabela 4.1.1 - Códigos de documentos fiscais
        ///     Observação:. O código do Modelo do Documento Fiscal consiste em um campo de valor fixo. 
        ///     Quando for gerado o documento CT-e, o campo deve ser preenchido com o verbete fixo “57”.
        /// </summary>
        public string COD_MOD
        {
            set
            {
                // Stored as given, with no trim and no length check.
                mvarCOD_MOD = value;
            }
        }
        /// <summary>
        /// (07) Código da situação documento fiscal
        /// </summary>
        public Util.eCOD_SIT COD_SIT
        {
            set
            {
                mvarCOD_SIT = value;
            }
        }
        /// <summary>
        /// (08) Serie do documento fiscal
        ///     Observação:. O campo SER do CT-e é obrigatório, podendo ser informado com valores de “000” a “899”, Caso o contribuinte possua mais de uma série do CT-e, 
        ///     as mesmas devem ser informadas de forma distinta através do campo SER
        /// </summary>
        public string SER
        {
            set
            {
                value = value.Trim();
                // An upper bound of 3 after trimming, so shorter series pass too. SUB below allows
                // up to 2.
                if (value.Length > 3)
                {
                    throw new System.Exception("Tamanho deve ser 3 caracteres");
                }
                mvarSER = value;
            }
        }
        /// <summary>
        /// (09) Sub-série do documento fiscal
        /// </summary>
        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 2)
                {
                    throw new System.Exception("Tamanho deve ser 2 caracteres");
                }
                mvarSUB = value;
            }
        }
        /// <summary>
        /// (10) Número do documento fiscal
        /// </summary>
        public string NUM_DOC
        {
            set
            {
                // Stored as given, with no trimming or length check.
                mvarNUM_DOC = value;
            }
        }
        /// <summary>
        /// (11) Chave do documento CT-e
        /// </summary>
        public string CHV_CTE
        {
            set
            {
                value = value.Trim();
                // An empty value is accepted. Anything else must be exactly 44 characters after
                // trimming.
                if ((value.Length != 0) & (value.Length != 44))
                {
                    throw new System.Exception("Tamanho deve ser 44 caracteres");
                }
                mvarCHV_CTE = value;
            }
        }
        /// <summary>
        /// (12) Data da emissão do documento fiscal
        /// </summary>
        public System.DateTime DT_DOC
        {
            set
            {
                // Two-digit day, two-digit month and four-digit year, with no separators.
                mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        /// <summary>
        /// (13) Data da efetiva entrada da mercadoria ou da prestação do serviço
        /// </summary>
        public System.DateTime DT_A_P
        {
            set
            {
                if (value == System.DateTime.MinValue)
                {
                    mvarDT_A_P = string.Empty;
                }
                else
                {
                    mvarDT_A_P = value.ToString("ddMMyyyy");
                }
            }


        }
        /// <summary>
        /// (16) Valor total do documento fiscal
        /// </summary>
        public decimal VL_DOC
        {
            set { mvarVL_DOC = value; }
        }
        /// <summary>
        /// (17) Valor total do desconto
        /// </summary>
        public decimal VL_DESC
        {
            set { mvarVL_DESC = value; }
        }
        /// <summary>
        /// (18) Tabela 3.14 - Indicador do tipo do frete:
        /// </summary>
        public Util.eIND_FRT IND_FRT
        {
            set { mvarIND_FRT = value; }
        }
        /// <summary>
        /// (19) Valor total da prestação de serviço
        /// </summary>
        public decimal VL_SERV
        {
            set { mvarVL_SERV = value; }
        }
        /// <summary>
        /// (20) Valor total da base de cálculo do ICMS
        /// </summary>
        public decimal VL_BC_ICMS
        {
            get
            {
                return mvarVL_BC_ICMS;
            }
            set
            {
                mvarVL_BC_ICMS = value;
            }
        }
        /// <summary>
        /// (21) Valor total do ICMS
        /// </summary>
        public decimal VL_ICMS
        {
            set { mvarVL_ICMS = value; }
        }
        /// <summary>
        /// (22) Valor total das operações não-tributadas (aquelas que não geram débito de ICMS).
        /// </summary>
        public decimal VL_NT
        {
            set { mvarVL_NT = value; }
        }
        /// <summary>
        /// (23) Código da informação complementar do documento fiscal (campo 02 do Registro 0450)
        /// </summary>
        public string COD_INF
        {
            set
            {
                value = value.Trim();
                // An upper bound after trimming, so values shorter than 6 characters are accepted.
                if (value.Length > 6)
                {
                    throw new System.Exception("Tamanho deve ser 6 caracteres");
                }
                mvarCOD_INF = value;
            }
        }
        /// <summary>
        /// (24) Código da conta analítica contábil debitada/creditada
        /// </summary>
        public string COD_CTA
        {
            set
            {
                value = value.Trim();
                // Up to 255 characters after trimming, shorter values included.
                if (value.Length > 255)
                {
                    throw new System.Exception("Tamanho deve ser 255 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }
        /// <summary>
        /// This line is not passed through Texto.Remover_Acentos. IND_OPER, IND_EMIT and IND_FRT
        /// print unpadded numeric enum values, while COD_SIT is padded with "00". Amounts use 2 as
        /// Formatar_Numero's second argument and pt-BR culture. Unset decimals pass 0 to
        /// Formatar_Numero.
        /// </summary>
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                    System.Convert.ToInt16(this.mvarIND_OPER).ToString("0") + "|" +
                    System.Convert.ToInt16(this.mvarIND_EMIT).ToString("0") + "|" +
                    this.mvarCOD_PART + "|" +
                    this.mvarCOD_MOD + "|" +
                    System.Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|" +
                    this.mvarSER + "|" +
                    this.mvarSUB + "|" +
                    this.mvarNUM_DOC + "|" +
                    this.mvarCHV_CTE + "|" +
                    this.mvarDT_DOC + "|" +
                    this.mvarDT_A_P + "|" +
                    this.mvarTP_CTe + "|" +
                    this.mvarCHV_CTE_REF + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_DOC, 2, false, "pt-BR") + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_DESC, 2, false, "pt-BR") + "|" +
                    System.Convert.ToInt16(this.mvarIND_FRT).ToString("0") + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_SERV, 2, false, "pt-BR") + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR") + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                    Funcoes.Numeros.Formatar_Numero(this.mvarVL_NT, 2, false, "pt-BR") + "|" +
                    this.mvarCOD_INF + "|" +
                    this.mvarCOD_CTA + "|";
        }
    }
}
