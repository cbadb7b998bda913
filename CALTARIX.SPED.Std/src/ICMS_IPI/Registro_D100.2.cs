using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro Geral do DOC
    /// </summary>
    public class Registro_D100
    {
        /// <summary>
        /// Layout version text; ToString parses it as Int16, so it must be numeric or ToString
        /// throws.
        /// </summary>
        private readonly string myCODVER;
        #region Variaveis locais
        private string mvarREG;
        /// <summary>
        /// Uses the nested eIND_OPER of this class, not Util's, with Aquisicao 0 and Prestacao 1.
        /// </summary>
        private eIND_OPER mvarIND_OPER;
        private Util.eIND_EMIT mvarIND_EMIT;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        private string mvarSUB;
        private int mvarNUM_DOC;
        private string mvarCHV_CTE;
        private string mvarDT_DOC;
        private string mvarDT_A_P;
        private Util.eTP_CTE mvarTP_CTE;
        private string mvarCHV_CTE_REF;
        private double mvarVL_DOC;
        private double mvarVL_DESC;
        private Util.eIND_FRT mvarIND_FRT;
        private double mvarVL_SERV;
        private double mvarVL_BC_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_NT;
        private string mvarCOD_INF;
        private string mvarCOD_CTA;
        private string myCOD_MUN_ORIG;
        private string myCOD_MUN_DEST;
        private List<Registro_D190> mvarRegistros_D190;


        #endregion
        #region Propriedades
        /// <summary>
        /// Indicador do tipo de operação:
        /// 0- Entrada
        /// 1- Saída
        /// </summary>
        public eIND_OPER IND_OPER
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
                // SER here allows up to 4 characters, unlike C500 which allows 3.
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho deve ser 4 caracteres");
                }
                mvarSER = value;
            }
        }
        /// <summary>
        /// Subsérie do documento fiscal
        /// </summary>
        public string SUB_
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
        /// Número do documento fiscal
        /// </summary>
        public int NUM_DOC
        {
            set => mvarNUM_DOC = value;
        }
        /// <summary>
        /// Chave do conhecimento de transporte
        /// </summary>
        public string CHV_CTE
        {
            set
            {
                value = value.Trim();
                mvarCHV_CTE = value;
            }
        }
        /// <summary>
        /// Data da emissão do documento fiscal
        /// </summary>
        public DateTime DT_DOC
        {
            set => mvarDT_DOC = value.ToString("ddMMyyyy");
        }
        /// <summary>
        /// Data da entrada ou saída
        /// </summary>
        public DateTime DT_A_P
        {
            set
            {
                // MinValue means no date and writes an empty field.
                if (value == DateTime.MinValue)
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
        /// Tipo do conhecimento:
        /// </summary>
        public Util.eTP_CTE TP_CTE
        {
            set => mvarTP_CTE = value;
        }
        /// <summary>
        /// Chave do CT-e referenciado
        /// </summary>
        public string CHV_CTE_REF
        {
            set
            {
                value = value.Trim();
                // Empty or exactly 44 characters after trimming; other lengths throw.
                if (value.Length != 0 && value.Length != 44)
                {
                    throw new Exception("Tamanho deve ser 44 caracteres");
                }
                mvarCHV_CTE_REF = value;
            }
        }
        /// <summary>
        /// Valor Total do documento fiscal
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
        /// Identificador de tipo de serviço:
        /// </summary>
        public Util.eIND_FRT IND_FRT
        {
            set => mvarIND_FRT = value;
        }
        /// <summary>
        /// Valor dos serviços
        /// </summary>
        public double VL_SERV
        {
            set => mvarVL_SERV = value;

        }

        /// <summary>
        /// Valor da base de cálculo do ICMS
        /// </summary>
        public double VL_BC_ICMS
        {
            set => mvarVL_BC_ICMS = value;

        }
        /// <summary>
        /// valor do ICMS
        /// </summary>
        public double VL_ICMS
        {
            set => mvarVL_ICMS = value;

        }
        /// <summary>
        /// Valor não tributado
        /// </summary>
        public double VL_NT
        {
            set => mvarVL_NT = value;

        }
        /// <summary>
        /// Código da informação complementar do documento fiscal (campo 02 do Registro 0450)
        /// </summary>
        public string COD_INF
        {
            get => mvarCOD_INF;
            set
            {
                value = value.Trim();
                // At most 6 characters after trimming.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                mvarCOD_INF = value;
            }
        }
        /// <summary>
        /// Código da conta analítica
        /// </summary>
        public string COD_CTA
        {
            get => mvarCOD_CTA;
            // Trim throws on null, so null cannot be stored through this setter.
            set => mvarCOD_CTA = value.Trim();
        }
        /// <summary>
        /// Registros de Documento Fiscal - Código 57 - CTEE
        /// </summary>
        public List<Registro_D190> Registros_D190 => mvarRegistros_D190;

        public string COD_MUN_ORIG { get => myCOD_MUN_ORIG; set => myCOD_MUN_ORIG = value; }

        public string COD_MUN_DEST { get => myCOD_MUN_DEST; set => myCOD_MUN_DEST = value; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This is the only constructor, so a version must always be given.
        /// </summary>
        public Registro_D100(string sCODVER)
        {
            myCODVER = sCODVER;
            mvarREG = "D100";
            mvarRegistros_D190 = new List<Registro_D190>();
        }


        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarIND_OPER).ToString("0") + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarIND_EMIT).ToString("0") + "|";
            mvarTXT = mvarTXT + this.mvarCOD_PART + "|";
            mvarTXT = mvarTXT + this.mvarCOD_MOD + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|";
            mvarTXT = mvarTXT + this.mvarSER + "|";
            // The field is filled by the SUB_ setter.
            mvarTXT = mvarTXT + this.mvarSUB + "|";
            mvarTXT = mvarTXT + this.mvarNUM_DOC.ToString() + "|";
            mvarTXT = mvarTXT + this.mvarCHV_CTE + "|";
            mvarTXT = mvarTXT + this.mvarDT_DOC + "|";
            mvarTXT = mvarTXT + this.mvarDT_A_P + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarTP_CTE).ToString("0") + "|";
            mvarTXT = mvarTXT + this.mvarCHV_CTE_REF + "|";
            mvarTXT = mvarTXT + this.mvarVL_DOC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_DESC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarIND_FRT).ToString("0") + "|";
            mvarTXT = mvarTXT + this.mvarVL_SERV.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_NT.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarCOD_INF + "|";
            mvarTXT = mvarTXT + this.mvarCOD_CTA + "|";
            // The two municipality fields are appended only for version 12 or later; older
            // versions end the line after COD_CTA, so the column count depends on the version.
            if(Convert.ToInt16(this.myCODVER) >= 12)
            {
                mvarTXT += myCOD_MUN_ORIG + "|";
                mvarTXT += myCOD_MUN_DEST + "|";
            }
            return mvarTXT;
        }
        #endregion

        /// <summary>
        /// Indicador do tipo de operação
        /// </summary>
        public enum eIND_OPER
        {
            /// <summary>
            /// Aquisição
            /// </summary>
            Aquisicao = 0,
            /// <summary>
            /// Prestação
            /// </summary>
            Prestacao = 1
        }
    }
}
