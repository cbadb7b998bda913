/*
 * Holds a D100 document record and renders it as a pipe-delimited line of 23 fields, counting REG.
 * Setters trim and cap text, turn dates into ddMMyyyy text, and keep numbers and enums raw.
 * ToString formats amounts through Numeros.Formatar_Numero and writes enums as numbers. Unlike the
 * C-block data records, it returns the line without Texto.Remover_Acentos. Several backing fields
 * are public, so they can also be assigned directly, without the setter checks.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_D100
    {
        public string mvarREG;
        public eIND_OPER mvarIND_OPER;
        public eIND_EMIT mvarIND_EMIT;
        public string mvarCOD_PART;
        public string mvarCOD_MOD;
        public eCOD_SIT mvarCOD_SIT;
        public string mvarSER;
        public string mvarSUB;
        public string mvarNUM_DOC;
        public string mvarCHV_CTE;
        public string mvarDT_DOC;
        public string mvarDT_A_P;
        /// <summary>
        /// TP_CTe and CHV_CTE_REF have no properties; they reach the line only if these public
        /// fields are assigned, and are empty otherwise.
        /// </summary>
        public string mvarTP_CTe;
        public string mvarCHV_CTE_REF;
        public double mvarVL_DOC;
        private double mvarVL_DESC;
        private eIND_FRT mvarIND_FRT;
        private double mvarVL_SERV;
        private double mvarVL_BC_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_NT;
        private string mvarCOD_INF;
        private string mvarCOD_CTA;

        public Registro_D100()
        {
            mvarREG = "D100";
        }


        public eIND_OPER IND_OPER
        {
            set
            {
                mvarIND_OPER = value;
            }
        }

        public eIND_EMIT IND_EMIT
        {
            set
            {
                mvarIND_EMIT = value;
            }
        }

        public string COD_PART
        {
            get => mvarCOD_PART;
            set
            {
                value = value.Trim();
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                mvarCOD_PART = value;
            }
        }

        public string COD_MOD
        {
            set
            {
                // COD_MOD is stored exactly as passed, with no trim or length check; a null value
                // prints as an empty field.
                mvarCOD_MOD = value;
            }
        }

        public eCOD_SIT COD_SIT
        {
            set
            {
                mvarCOD_SIT = value;
            }
        }

        public string SER
        {
            set
            {
                value = value.Trim();
                // Any trimmed length from 0 to 3 is accepted, and a 4-character series throws.
                if (value.Length > 3) { throw new Exception("Tamanho deve ser 3 caracteres"); }
                mvarSER = value;
            }
        }

        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 2) { throw new Exception("Tamanho deve ser 2 caracteres"); }
                mvarSUB = value;
            }
        }

        /// <summary>
        /// NUM_DOC is kept as text exactly as passed, without trimming.
        /// </summary>
        public string NUM_DOC { set { mvarNUM_DOC = value; } }
        public string CHV_CTE {
            set
            {
                value = value.Trim();
                // Only an empty key or exactly 44 characters pass: 43 or 45 characters throw,
                // while an all-space input trims to empty and is accepted.
                if (value.Length != 0 & value.Length != 44) { throw new Exception("Tamanho deve ser 44 caracteres"); }
                mvarCHV_CTE = value;
            }
        }

        public DateTime DT_DOC { set { mvarDT_DOC = value.ToString("ddMMyyyy"); } }
        public DateTime DT_A_P
        {
            set
            {
                // An unset DateTime (the default value) becomes an empty field instead of a
                // formatted date, so passing default leaves the date blank.
                if (value == default(DateTime))
                {
                    mvarDT_A_P = string.Empty;
                }
                else
                {
                    mvarDT_A_P = value.ToString("ddMMyyyy");
                }
               
            }
        }
        public double VL_DOC { set { mvarVL_DOC = value; } }
        public double VL_DESC { set { mvarVL_DESC = value; } }
        public eIND_FRT IND_FRT { set { mvarIND_FRT = value; } }
        public double VL_SERV { set { mvarVL_SERV = value; } }
        /// <summary>
        /// VL_BC_ICMS is the only amount with a getter, so the base can be read back after it is
        /// set.
        /// </summary>
        public double VL_BC_ICMS { get => mvarVL_BC_ICMS; set => mvarVL_BC_ICMS = value; }
        public double VL_ICMS { set { mvarVL_ICMS = value; } }
        public double VL_NT { set { mvarVL_NT = value; } }
        public string COD_INF {
            set
            {
                value = value.Trim();
                if (value.Length > 6) { throw new Exception("Tamanho deve ser 6 caracteres"); }
                mvarCOD_INF = value;
            }
        }
        public string COD_CTA {
            set
            {
                value = value.Trim();
                if (value.Length > 255) { throw new Exception("Tamanho deve ser 255 caracteres"); }
                mvarCOD_CTA = value;
            }
        }

        public override string ToString()
        {
            var line = "|";
            // The separators here are the char '|', which string concatenation appends as the
            // character, giving the same text as the "|" strings in other records.
            line += mvarREG + '|';
            line += Convert.ToInt16(mvarIND_OPER).ToString("0") + '|';
            line += Convert.ToInt16(mvarIND_EMIT).ToString("0") + '|';
            line += mvarCOD_PART + '|';
            line += mvarCOD_MOD + '|';
            // COD_SIT is padded to two digits with "00", while IND_OPER, IND_EMIT and IND_FRT use
            // "0" and print unpadded.
            line += Convert.ToInt16(mvarCOD_SIT).ToString("00") + '|';
            line += mvarSER + '|';
            line += mvarSUB + '|';
            line += mvarNUM_DOC + '|';
            line += mvarCHV_CTE + '|';
            line += mvarDT_DOC + '|';
            line += mvarDT_A_P + '|';
            line += mvarTP_CTe + '|';
            line += mvarCHV_CTE_REF + '|';
            // All money values use two decimals through Numeros.Formatar_Numero; a value never set
            // is 0 and still goes through the formatter.
            line += Numeros.Formatar_Numero(mvarVL_DOC, 2, false) + '|';
            line += Numeros.Formatar_Numero(mvarVL_DESC, 2, false) + '|';
            line += Convert.ToInt16(mvarIND_FRT).ToString("0") + '|';
            line += Numeros.Formatar_Numero(mvarVL_SERV, 2, false) + '|';
            line += Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false) + '|';
            line += Numeros.Formatar_Numero(mvarVL_ICMS, 2, false) + '|';
            line += Numeros.Formatar_Numero(mvarVL_NT, 2, false) + '|';
            line += mvarCOD_INF + '|';
            line += mvarCOD_CTA + '|';
            return line;
        }
    }
}
