/*
 * Holds one 1100 line of numbers, enum codes and dates and writes it pipe-delimited in field
 * order. The three DateTime properties are write-only and keep only their ddMMyyyy text, while
 * DT_AVB is a plain string printed as given. NRO_DE and NRO_RE go through Numeros.Formatar_Numero
 * with 0 and the pt-BR culture, and enum fields print their numeric value. CHC_EMB and PAIS throw
 * on values that are too long after trimming.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_1100
    {
        private string mvarREG;
        private Util.eIND_DOC mvarIND_DOC;
        private double mvarNRO_DE;
        private string mvarDT_DE;
        private Util.eNAT_EXP mvarNAT_EXP;
        private double mvarNRO_RE;
        private string mvarDT_RE;
        private string mvarCHC_EMB;
        private string mvarDT_CHC;
        private string mvarDT_AVB;
        private Util.eTP_CHC mvarTP_CHC;
        private string mvarPAIS;

        public Registro_1100()
        {
            mvarREG = "1100";
        }

        /// <summary>
        /// Unlike the other records, REG is settable here, and whatever it holds is printed as the
        /// first field.
        /// </summary>
        public string REG {
            get { return mvarREG; }
            set { mvarREG = value; }
        }

        public Util.eIND_DOC IND_DOC {
            get { return mvarIND_DOC; }
            set { mvarIND_DOC = value; }
        }

        public double NRO_DE {
            get { return mvarNRO_DE; }
            set { mvarNRO_DE = value; }
        }

        /// <summary>
        /// Write-only: the date becomes day, month and four-digit year with no separators; a date
        /// that was never set prints as an empty field. DT_RE and DT_CHC work the same way.
        /// </summary>
        public DateTime DT_DE {
            set
            {
                mvarDT_DE = value.ToString("ddMMyyyy");
            }
        }

        public Util.eNAT_EXP NAT_EXP {
            get { return mvarNAT_EXP; }
            set { mvarNAT_EXP = value; }
        }

        public double NRO_RE {
            get { return mvarNRO_RE; }
            set { mvarNRO_RE = value; }
        }

        public DateTime DT_RE {
            set
            {
                mvarDT_RE = value.ToString("ddMMyyyy");
            }
        }

        public string CHC_EMB {
            get { return mvarCHC_EMB; }
            set
            {
                // Trim runs before the 18-character check; a longer value throws and the previous
                // one stays.
                value = value.Trim();
                if ((value.Length > 18))
                {
                    throw new Exception("Tamanho máximo 18 caracteres");
                }
                else
                {
                    mvarCHC_EMB = value;
                }
            }
        }

        public DateTime DT_CHC {
            set
            {
                mvarDT_CHC = value.ToString("ddMMyyyy");
            }
        }

        /// <summary>
        /// Stored and printed exactly as given, with none of the date formatting that DT_DE, DT_RE
        /// and DT_CHC apply.
        /// </summary>
        public string DT_AVB {
            get { return mvarDT_AVB; }
            set { mvarDT_AVB = value; }
        }

        public Util.eTP_CHC TP_CHC {
            get { return mvarTP_CHC; }
            set { mvarTP_CHC = value; }
        }

        public string PAIS {
            get { return mvarPAIS; }
            set
            {
                // Trimmed before the 3-character check, so " AB " is stored as "AB"; a longer
                // value throws and the previous one stays.
                value = value.Trim();
                if ((value.Length > 3))
                {
                    throw new Exception("Tamanho máximo 03 caracteres");
                }
                else
                {
                    mvarPAIS = value;
                }
            }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += Convert.ToInt16(mvarIND_DOC).ToString("0") + "|";
            a += Numeros.Formatar_Numero(mvarNRO_DE, 0, false, "pt-BR") + "|";
            a += mvarDT_DE + "|";
            a += Convert.ToInt16(mvarNAT_EXP).ToString("0") + "|";
            a += Numeros.Formatar_Numero(mvarNRO_RE, 0, false, "pt-BR") + "|";
            a += mvarDT_RE + "|";
            a += Numeros.Formatar_Numero(mvarCHC_EMB, 0, false, "pt-BR") + "|";
            a += mvarDT_CHC + "|";
            a += mvarDT_AVB + "|";
            // TP_CHC alone uses the 00 format, so an underlying value of 1 prints 01, while
            // IND_DOC and NAT_EXP print a single digit for values 0 to 9.
            a += Convert.ToInt16(mvarTP_CHC).ToString("00") + "|";
            a += mvarPAIS + "|";
            return a;
        }
    }
}
