/*
 * Holds the values of one C500 line plus its list of C590 children. ToString writes only this
 * line, so whoever walks Registros_C590 must write the children. Older fields sit behind mostly
 * write-only setters that trim and length-check text, so a null argument throws. Newer fields are
 * auto-properties that start as empty strings, zero or Nao_Preenchido. ToString builds 40
 * positions in a fixed order, turns enums into their numbers, and leaves FIN_DOCe and IND_DEST
 * blank while they hold Nao_Preenchido.
 */
using System;
using System.Collections.Generic;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C500
    {
        /// <summary>
        /// Nao_Preenchido (0) is the default of FIN_DOCe and makes ToString leave that position
        /// empty. Every other member is written as its number, so Substituicao prints 2.
        /// </summary>
        public enum eFIN_DOCe
        {
            Nao_Preenchido = 0,
            Normal = 1,
            Substituicao = 2,
            Normal_com_ajuste = 3
        }

        /// <summary>
        /// Same pattern as eFIN_DOCe: Nao_Preenchido keeps IND_DEST blank, and other members print
        /// their own number, so Nao_Contribuinte prints 9, not 3.
        /// </summary>
        public enum eIND_DEST
        {
            Nao_Preenchido = 0,
            Contribuinte_do_ICMS = 1,
            Contribuinte_Isento_de_Inscricao_no_Cadastro_de_Contribuintes_do_ICMS = 2,
            Nao_Contribuinte = 9
        }

        private string mvarREG;
        /// <summary>
        /// These fields name the Util enums directly, while the properties below reach the same
        /// types through the using static import, because this class declares no enums of those
        /// names.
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
        private decimal mvarVL_DOC;
        private decimal mvarVL_DESC;
        private decimal mvarVL_FORN;
        private decimal mvarVL_SERV_NT;
        private decimal mvarVL_TERC;
        private decimal mvarVL_DA;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_BC_ICMS_ST;
        private decimal mvarVL_ICMS_ST;
        private string mvarCOD_INF;
        private decimal mvarVL_PIS;
        private decimal mvarVL_COFINS;
        private string mvarTP_LIGACAO;
        private string mvarCOD_GRUPO_TENSAO;
        /// <summary>
        /// Created empty in the constructor and exposed only through a getter, so callers add C590
        /// records to this same list. ToString never reads it.
        /// </summary>
        private List<Registro_C590> mvarRegistros_C590;

        public Registro_C500()
        {
            mvarREG = "C500";
            mvarRegistros_C590 = new List<Registro_C590>();
        }

        public eFIN_DOCe FIN_DOCe
        {
            get;
            set;
        }

        public eIND_DEST IND_DEST
        {
            get;
            set;
        }

        /// <summary>
        /// The auto-properties start as string.Empty, so they print as empty positions until set.
        /// Unlike the older setters they are neither trimmed nor length-checked, so the caller's
        /// text goes into the line exactly as given.
        /// </summary>
        public string CHV_DOCe
        {
            get;
            set;
        } = string.Empty;

        public string CHV_DOCe_REF
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// ENER_INJET and OUTRAS_DED close the line. An unset value still passes zero to
        /// Formatar_Numero rather than leaving the position empty.
        /// </summary>
        public decimal ENER_INJET
        {
            get;
            set;
        }

        public decimal OUTRAS_DED
        {
            get;
            set;
        }

        public string COD_MUN_DEST
        {
            get;
            set;
        } = string.Empty;

        public string COD_CTA
        {
            get;
            set;
        } = string.Empty;


        public string COD_MOD_DOC_REF
        {
            get;
            set;
        } = string.Empty;

        public string HASH_DOC_REF
        {
            get;
            set;
        } = string.Empty;

        public string SER_DOC_REF
        {
            get;
            set;
        } = string.Empty;

        public string NUM_DOC_REF
        {
            get;
            set;
        } = string.Empty;

        public string MES_DOC_REF
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Stored as given with no trimming or length check. A null value concatenates as an empty
        /// position.
        /// </summary>
        public string COD_GRUPO_TENSAO
        {
            set
            {
                this.mvarCOD_GRUPO_TENSAO = value;
            }
        }

        public string TP_LIGACAO
        {
            set
            {
                this.mvarTP_LIGACAO = value;
            }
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
                // Trimming happens before the check, so outer spaces do not count: 60 characters
                // pass and 61 throw.
                value = value.Trim();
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
                // SER and SUB each keep 0 to 3 characters after trimming, so " 1 " becomes "1" and
                // "1234" throws.
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                this.mvarSER = value;
            }
        }

        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                this.mvarSUB = value;
            }
        }

        public string COD_CONS
        {
            set
            {
                value = value.Trim();
                // At most 2 characters pass after trimming; a 3-character value throws.
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                this.mvarCOD_CONS = value;
            }
        }

        public int NUM_DOC
        {
            set
            {
                this.mvarNUM_DOC = value;
            }
        }

        public DateTime DT_DOC
        {
            set
            {
                // Formatted as two-digit day, two-digit month and four-digit year with no
                // separators. There is no DateTime.MinValue check here, so a default DateTime
                // prints 01010001, while a DT_DOC never set leaves the field null and the position
                // empty.
                this.mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_E_S
        {
            set
            {
                // DateTime.MinValue stands for no entry or exit date and leaves the position empty
                // instead of printing 01010001.
                if (value == DateTime.MinValue)
                {
                    this.mvarDT_E_S = string.Empty;
                }
                else
                {
                    this.mvarDT_E_S = value.ToString("ddMMyyyy");
                }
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

        public decimal VL_FORN
        {
            set
            {
                this.mvarVL_FORN = value;
            }
        }

        public decimal VL_SERV_NT
        {
            set
            {
                this.mvarVL_SERV_NT = value;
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

        public decimal VL_BC_ICMS_ST
        {
            set
            {
                this.mvarVL_BC_ICMS_ST = value;
            }
        }

        public decimal VL_ICMS_ST
        {
            set
            {
                this.mvarVL_ICMS_ST = value;
            }
        }

        public decimal VL_PIS
        {
            set
            {
                this.mvarVL_PIS = value;
            }
        }

        public decimal VL_COFINS
        {
            set
            {
                this.mvarVL_COFINS = value;
            }
        }

        public decimal VL_DA
        {
            get
            {
                return this.mvarVL_DA;
            }
            set
            {
                this.mvarVL_DA = value;
            }
        }

        public decimal VL_TERC
        {
            get
            {
                return this.mvarVL_TERC;
            }
            set
            {
                this.mvarVL_TERC = value;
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
                this.mvarCOD_INF = value;
            }
        }

        public List<Registro_C590> Registros_C590
        {
            get
            {
                return this.mvarRegistros_C590;
            }
        }

        public override string ToString()
        {
            // The line starts with a pipe and each step appends one value plus its trailing pipe.
            // The position of every field therefore depends on this order, and moving or inserting
            // a step shifts every later field.
            string mvarReturn = "|";

            mvarReturn = mvarReturn + mvarREG + "|";
            // Convert.ToInt16 turns each enum into its number. The "0" format adds no padding,
            // while COD_SIT below uses "00", so a value of 2 prints as 02.
            mvarReturn = mvarReturn + Convert.ToInt16(mvarIND_OPER).ToString("0") + "|";
            mvarReturn = mvarReturn + Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|";
            mvarReturn = mvarReturn + mvarCOD_PART + "|";
            mvarReturn = mvarReturn + mvarCOD_MOD + "|";
            mvarReturn = mvarReturn + Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            mvarReturn = mvarReturn + mvarSER + "|";
            mvarReturn = mvarReturn + mvarSUB + "|";
            mvarReturn = mvarReturn + mvarCOD_CONS + "|";
            // NUM_DOC prints with plain ToString, without padding, so 42 prints as 42.
            mvarReturn = mvarReturn + mvarNUM_DOC.ToString() + "|";
            mvarReturn = mvarReturn + mvarDT_DOC + "|";
            mvarReturn = mvarReturn + mvarDT_E_S + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_FORN, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SERV_NT, 2, false, "pt-BR") + "|";
            // VL_TERC comes before VL_DA here although their properties are declared the other way
            // round. Only this order decides the positions.
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TERC, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DA, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + mvarCOD_INF + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + mvarTP_LIGACAO + "|";
            mvarReturn = mvarReturn + mvarCOD_GRUPO_TENSAO + "|";
            mvarReturn = mvarReturn + CHV_DOCe + "|";
            // Nao_Preenchido adds only the separator, which leaves an empty position. Any other
            // value prints its number, so Normal_com_ajuste gives "3|".
            if (FIN_DOCe == eFIN_DOCe.Nao_Preenchido)
            {
                mvarReturn += "|";
            }
            else
            {
                mvarReturn = mvarReturn + Convert.ToInt16(FIN_DOCe).ToString("0") + "|";
            }
            mvarReturn = mvarReturn + CHV_DOCe_REF + "|";
            // Same rule for IND_DEST: Contribuinte_do_ICMS gives "1|" and Nao_Preenchido gives
            // just "|".
            if (IND_DEST == eIND_DEST.Nao_Preenchido)
            {
                mvarReturn += "|";
            }
            else
            {
                mvarReturn = mvarReturn + Convert.ToInt16(IND_DEST).ToString("0") + "|";
            }
            mvarReturn = mvarReturn + COD_MUN_DEST + "|";
            mvarReturn = mvarReturn + COD_CTA + "|";
            mvarReturn = mvarReturn + COD_MOD_DOC_REF + "|";
            mvarReturn = mvarReturn + HASH_DOC_REF + "|";
            mvarReturn = mvarReturn + SER_DOC_REF + "|";
            mvarReturn = mvarReturn + NUM_DOC_REF + "|";
            mvarReturn = mvarReturn + MES_DOC_REF + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(ENER_INJET, 2, false, "pt-BR") + "|";
            mvarReturn = mvarReturn + CALTARIX.Funcoes.Numeros.Formatar_Numero(OUTRAS_DED, 2, false, "pt-BR") + "|";

            // Unlike the C590 children, this line is not passed through Remover_Acentos, so text
            // fields appear exactly as stored.
            return mvarReturn;
        }
    }
}
