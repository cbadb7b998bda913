/*
 * Holds one register 1100 line. The stored values are document indicators and numbers, shipment
 * data, dates, type and country. ToString assembles them as pipe-delimited text. Three of the
 * dates (DT_DE, DT_RE, DT_CHC) are write-only DateTime properties stored as ddMMyyyy text, while
 * DT_AVB is a plain string kept exactly as given. Numbers go through Numeros.Formatar_Numero with
 * zero decimals and pt-BR settings. Enums are written as their numeric values. Unlike the other
 * registers here, REG itself can be reassigned through a public setter.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1100
    {
        private string mvarREG = "1100";
        private Util.eIND_DOC mvarIND_DOC;
        private decimal mvarNRO_DE;
        /// <summary>
        /// The date fields start as null and render as empty columns until their setters run.
        /// </summary>
        private string mvarDT_DE = null;
        private Util.eNAT_EXP mvarNAT_EXP;
        private decimal mvarNRO_RE;
        private string mvarDT_RE = null;
        private string mvarCHC_EMB = null;
        private string mvarDT_CHC = null;
        private string mvarDT_AVB = null;
        private Util.eTP_CHC mvarTP_CHC;
        private string mvarPAIS = null;

        public Registro_1100()
        {
            this.mvarREG = "1100";
        }

        /// <summary>
        /// Whatever is assigned here replaces the code written first by ToString.
        /// </summary>
        public string REG
        {
            get
            {
                return mvarREG;
            }
            set
            {
                this.mvarREG = value;
            }
        }

        public Util.eIND_DOC IND_DOC
        {
            get
            {
                return mvarIND_DOC;
            }
            set
            {
                this.mvarIND_DOC = value;
            }
        }

        public decimal NRO_DE
        {
            get
            {
                return mvarNRO_DE;
            }
            set
            {
                this.mvarNRO_DE = value;
            }
        }

        public DateTime DT_DE
        {
            set
            {
                // Converted to text at assignment. The DateTime itself is not kept, and there is
                // no getter.
                mvarDT_DE = value.ToString("ddMMyyyy");
            }
        }

        public Util.eNAT_EXP NAT_EXP
        {
            get
            {
                return mvarNAT_EXP;
            }
            set
            {
                mvarNAT_EXP = value;
            }
        }

        public decimal NRO_RE
        {
            get
            {
                return this.mvarNRO_RE;
            }
            set
            {
                this.mvarNRO_RE = value;
            }
        }

        public DateTime DT_RE
        {
            set
            {
                mvarDT_RE = value.ToString("ddMMyyyy");
            }
        }

        public string CHC_EMB
        {
            get
            {
                return mvarCHC_EMB;
            }
            set
            {
                // Trim, then throw when longer than 18 characters.
                value = value.Trim();

                if (value.Length > 18)
                {
                    throw new Exception("Tamanho máximo 18 caracteres");
                }

                mvarCHC_EMB = value;
            }
        }

        public DateTime DT_CHC
        {
            set
            {
                mvarDT_CHC = value.ToString("ddMMyyyy");
            }
        }

        public string DT_AVB
        {
            get
            {
                return this.mvarDT_AVB;
            }
            set
            {
                // Stored without any format conversion. The caller must supply the text in the
                // layout expected in the file.
                this.mvarDT_AVB = value;
            }
        }

        public Util.eTP_CHC TP_CHC
        {
            get
            {
                return this.mvarTP_CHC;
            }
            set
            {
                this.mvarTP_CHC = value;
            }
        }

        public string PAIS
        {
            get
            {
                return mvarPAIS;
            }
            set
            {
                // Trim, then a 3-character limit.
                value = value.Trim();

                if (value.Length > 3)
                {
                    throw new Exception("Tamanho máximo 03 caracteres");
                }

                mvarPAIS = value;
            }
        }

        public override string ToString()
        {
            // IND_DOC and NAT_EXP are written as unpadded numbers, while TP_CHC is padded to two
            // digits. An unset TP_CHC (enum zero) therefore prints as "00".
            return "|" + mvarREG + "|" +
                    Convert.ToInt16(mvarIND_DOC).ToString("0") + "|" +
                    Numeros.Formatar_Numero(mvarNRO_DE, 0, false, "pt-BR") + "|" +
                    mvarDT_DE + "|" +
                    Convert.ToInt16(mvarNAT_EXP).ToString("0") + "|" +
                    Numeros.Formatar_Numero(mvarNRO_RE, 0, false, "pt-BR") + "|" +
                    mvarDT_RE + "|" +
                    Numeros.Formatar_Numero(mvarCHC_EMB, 0, false, "pt-BR") + "|" +
                    mvarDT_CHC + "|" +
                    mvarDT_AVB + "|" +
                    Convert.ToInt16(mvarTP_CHC).ToString("00") + "|" +
                    mvarPAIS + "|";
        }
    }
}
