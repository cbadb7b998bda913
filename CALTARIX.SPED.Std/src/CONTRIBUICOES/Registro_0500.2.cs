/*
 * Holds one chart-of-accounts entry and turns it into a single pipe-delimited text line. The
 * setters check or normalize each value as it arrives: string fields are trimmed and capped at 60
 * characters, the date is formatted at once, the account type is stored as a letter, and the CNPJ
 * is validated before it is kept. ToString then joins the stored values in a fixed order without
 * checking them again. Any value that was never set becomes an empty field.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Builds the 0500 chart-of-accounts line.
    /// </summary>
    public class Registro_0500
    {
        /// <summary>
        /// ToString writes these numeric values, so changing them changes the file. An instance
        /// whose COD_NAT_CC was never assigned holds 0, which is not a declared member and is
        /// written as 00.
        /// </summary>
        public enum eCOD_NAT_CC
        {
            Contas_de_Ativo = 1,
            Contas_de_Passivo = 2,
            Patrimonio_Liquido = 3,
            Contas_de_Resultado = 4,
            Contas_de_Compensacao = 5,
            Outras = 9
        }

        public enum eIND_CTA
        {
            Sintetica = 1,
            Analitica = 2
        }

        private string mvarREG;
        private string mvarDT_ALT;
        private eCOD_NAT_CC mvarCOD_NAT_CC;
        /// <summary>
        /// Kept as the letter S or A rather than the enum, since the file expects the letter.
        /// </summary>
        private string mvarIND_CTA;
        private UInt16 mvarNIVEL;
        private string mvarCOD_CTA;
        private string mvarNOME_CTA;
        private string mvarCOD_CTA_REF;
        private string mvarCNPJ;

        public Registro_0500()
        {
            mvarREG = "0500";
        }

        /// <summary>
        /// There is only a setter. The date is turned into its eight-digit day-month-year text at
        /// once, and the DateTime itself is not kept.
        /// </summary>
        public DateTime DT_ALT
        {
            set
            {
                mvarDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public eCOD_NAT_CC COD_NAT_CC
        {
            set
            {
                mvarCOD_NAT_CC = value;
            }
        }

        public eIND_CTA IND_CTA
        {
            set
            {
                // Any value other than the two declared members leaves the previous letter
                // unchanged.
                if (value == eIND_CTA.Sintetica)
                {
                    mvarIND_CTA = "S";
                }
                else if (value == eIND_CTA.Analitica)
                {
                    mvarIND_CTA = "A";
                }
            }
        }

        public UInt16 NIVEL
        {
            get
            {
                return mvarNIVEL;
            }
            set
            {
                mvarNIVEL = value;
            }
        }

        public string COD_CTA
        {
            get
            {
                return mvarCOD_CTA;
            }
            set
            {
                // Trim runs before the length check, so surrounding spaces never count toward the
                // 60-character cap. A null value throws NullReferenceException here rather than
                // the length exception. NOME_CTA and COD_CTA_REF follow the same rule.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }

        public string NOME_CTA
        {
            get
            {
                return mvarNOME_CTA;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarNOME_CTA = value;
            }
        }

        public string COD_CTA_REF
        {
            get
            {
                return mvarCOD_CTA_REF;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_CTA_REF = value;
            }
        }

        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                // Validation runs on the value as given, but the stored value is what
                // Pegar_Numeros returns for it. An invalid CNPJ throws before the previous value
                // is touched.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }

        }

        public override string ToString()
        {
            // The line starts with a pipe and every field is followed by one, so a line with n
            // fields has n+1 pipes. An unset string adds nothing between its pipes.
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarDT_ALT + "|";
            // The numeric code is written as two digits, for example 01 for Contas_de_Ativo.
            sRET += ((int)mvarCOD_NAT_CC).ToString("00") + "|";
            sRET += mvarIND_CTA + "|";
            // Level is unsigned, so it can never go negative; 0 is written when it is never set.
            sRET += mvarNIVEL.ToString() + "|";
            sRET += mvarCOD_CTA + "|";
            sRET += mvarNOME_CTA + "|";
            sRET += mvarCOD_CTA_REF + "|";
            sRET += mvarCNPJ + "|";
            return sRET;
        }
    }
}
