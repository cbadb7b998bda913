/*
 * Holds one D100 line and its list of D190 children; ToString writes only this line, so the caller
 * writes the children from Registros_D190. The constructor takes a version code, which ToString
 * parses to decide whether to append the two municipality fields. Setters trim text and check
 * lengths, store dates as ddMMyyyy strings, and keep amounts and enums as given. The line then has
 * 23 fields in a fixed order, or 25 when the version is 12 or above.
 */
using System;
using System.Collections.Generic;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_D100
    {
        /// <summary>
        /// Declared inside the class, so IND_OPER below uses this enum and not any eIND_OPER
        /// brought in by using static. Both names for value 0 print as 0.
        /// </summary>
        public enum eIND_OPER
        {
            Aquisicao = 0,
            Prestacao = 1,
            // The name 030 SPED/ICMS_IPI.4.cs uses for the same value.
            Contratacao_Servico = Aquisicao
        }

        private string myCODVER;
        private string mvarREG;
        private eIND_OPER mvarIND_OPER;
        private eIND_EMIT mvarIND_EMIT;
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
        private decimal mvarVL_DOC;
        private decimal mvarVL_DESC;
        private Util.eIND_FRT mvarIND_FRT;
        private decimal mvarVL_SERV;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_NT;
        private string mvarCOD_INF;
        private string mvarCOD_CTA;
        private string myCOD_MUN_ORIG;
        private string myCOD_MUN_DEST;
        private List<Registro_D190> mvarRegistros_D190;

        /// <summary>
        /// sCODVER must be numeric text or null, because ToString passes it to Convert.ToInt16.
        /// Convert.ToInt16 throws FormatException for other text and returns 0 for null.
        /// </summary>
        public Registro_D100(string sCODVER)
        {
            this.myCODVER = sCODVER;
            mvarREG = "D100";
            this.mvarRegistros_D190 = new List<Registro_D190>();
        }

        public eIND_OPER IND_OPER
        {
            set
            {
                this.mvarIND_OPER = value;
            }
        }

        public eIND_EMIT IND_EMIT
        {
            set
            {
                this.mvarIND_EMIT = value;
            }
        }

        public string COD_PART
        {
            get
            {
                return this.mvarCOD_PART;
            }
            set
            {
                value = value.Trim();
                // Trimming happens before the check, so 60 characters pass and 61 throw.
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarCOD_PART = value;
            }
        }

        public string COD_MOD
        {
            set
            {
                this.mvarCOD_MOD = value;
            }
        }

        public eCOD_SIT COD_SIT
        {
            set
            {
                this.mvarCOD_SIT = value;
            }
        }

        public string SER
        {
            set
            {
                value = value.Trim();
                // SER allows up to 4 characters, one more than SUB_, so "ABCD" passes and "ABCDE"
                // throws.
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho deve ser 4 caracteres");
                }
                this.mvarSER = value;
            }
        }

        public string SUB_
        {
            set
            {
                value = value.Trim();
                // SUB_ keeps 0 to 3 characters after trimming and stores them in mvarSUB, which
                // ToString writes right after SER.
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                this.mvarSUB = value;
            }
        }

        public int NUM_DOC
        {
            set
            {
                this.mvarNUM_DOC = value;
            }
        }

        public string CHV_CTE
        {
            set
            {
                // Trimmed but not length-checked, unlike CHV_CTE_REF.
                value = value.Trim();
                this.mvarCHV_CTE = value;
            }
        }

        public DateTime DT_DOC
        {
            set
            {
                this.mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_A_P
        {
            set
            {
                // DateTime.MinValue means no date and leaves the position empty. DT_DOC has no
                // such check.
                if (value == DateTime.MinValue)
                {
                    this.mvarDT_A_P = string.Empty;
                }
                else
                {
                    this.mvarDT_A_P = value.ToString("ddMMyyyy");
                }
            }
        }

        public eTP_CTE TP_CTE
        {
            set
            {
                mvarTP_CTE = value;
            }
        }

        public string CHV_CTE_REF
        {
            set
            {
                value = value.Trim();
                // Only an empty key or exactly 44 characters after trimming pass, so a
                // 43-character key throws.
                if (value.Length != 0
                    & value.Length != 44)
                {
                    throw new Exception("Tamanho deve ser 44 caracteres");
                }
                this.mvarCHV_CTE_REF = value;
            }
        }

        public decimal VL_DOC
        {
            set
            {
                this.mvarVL_DOC = value;
            }
        }

        public decimal VL_DESC
        {
            set
            {
                this.mvarVL_DESC = value;
            }
        }

        public eIND_FRT IND_FRT
        {
            set
            {
                mvarIND_FRT = value;
            }
        }

        public decimal VL_SERV
        {
            set
            {
                this.mvarVL_SERV = value;
            }
        }

        public decimal VL_BC_ICMS
        {
            set
            {
                this.mvarVL_BC_ICMS = value;
            }
        }

        public decimal VL_ICMS
        {
            set
            {
                this.mvarVL_ICMS = value;
            }
        }

        public decimal VL_NT
        {
            set
            {
                this.mvarVL_NT = value;
            }
        }

        public string COD_INF
        {
            get
            {
                return this.mvarCOD_INF;
            }
            set
            {
                value = value.Trim();
                // At most 6 characters pass after trimming; 7 throws.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                this.mvarCOD_INF = value;
            }
        }

        public string COD_CTA
        {
            get
            {
                return this.mvarCOD_CTA;
            }
            set
            {
                // Trimmed, so null throws; the length is not checked.
                this.mvarCOD_CTA = value.Trim();
            }
        }

        public List<Registro_D190> Registros_D190
        {
            get
            {
                return this.mvarRegistros_D190;
            }
        }

        /// <summary>
        /// Written to the line only when the version is 12 or higher, and stored untrimmed.
        /// </summary>
        public string COD_MUN_ORIG
        {
            get
            {
                return this.myCOD_MUN_ORIG;
            }
            set
            {
                this.myCOD_MUN_ORIG = value;
            }
        }

        public string COD_MUN_DEST
        {
            get
            {
                return this.myCOD_MUN_DEST;
            }
            set
            {
                this.myCOD_MUN_DEST = value;
            }
        }

        public override string ToString()
        {
            // The line starts with a pipe and each step appends a value plus its trailing pipe, so
            // moving a step shifts every later position.
            string mvarReturn = "|";

            mvarReturn = mvarReturn + mvarREG + "|";
            mvarReturn = mvarReturn + Convert.ToInt16(mvarIND_OPER).ToString("0") + "|";
            mvarReturn = mvarReturn + Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|";
            mvarReturn = mvarReturn + mvarCOD_PART + "|";
            mvarReturn = mvarReturn + mvarCOD_MOD + "|";
            // COD_SIT prints as two digits through "00", so 8 becomes 08. The other enums use "0"
            // and print unpadded.
            mvarReturn = mvarReturn + Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            mvarReturn = mvarReturn + mvarSER + "|";
            mvarReturn = mvarReturn + mvarSUB + "|";
            mvarReturn = mvarReturn + mvarNUM_DOC.ToString() + "|";
            mvarReturn = mvarReturn + mvarCHV_CTE + "|";
            mvarReturn = mvarReturn + mvarDT_DOC + "|";
            mvarReturn = mvarReturn + mvarDT_A_P + "|";
            // TP_CTE and IND_FRT print their numeric values. If never set they hold the enum
            // default 0 and print 0, not an empty position.
            mvarReturn = mvarReturn + Convert.ToInt16(mvarTP_CTE).ToString("0") + "|";
            mvarReturn = mvarReturn + mvarCHV_CTE_REF + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + Convert.ToInt16(mvarIND_FRT).ToString("0") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SERV, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_NT, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + mvarCOD_INF + "|";
            mvarReturn = mvarReturn + mvarCOD_CTA + "|";
            ////CAMPOS ADICIONAIS DA VERSÃO 012
            if (Convert.ToInt16(myCODVER) >= 12)
            {
                // With version "011", Convert.ToInt16 gives 11 and the line ends after COD_CTA
                // with 23 fields. With "012" it gives 12, and COD_MUN_ORIG and COD_MUN_DEST
                // follow, printing empty if unset.
                mvarReturn = mvarReturn + myCOD_MUN_ORIG + "|";
                mvarReturn = mvarReturn + myCOD_MUN_DEST + "|";
            }

            return mvarReturn;
        }

    }
}
