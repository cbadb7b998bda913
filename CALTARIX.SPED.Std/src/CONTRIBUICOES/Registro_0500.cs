/*
 * Holds one chart-of-accounts line and writes it as pipe-delimited text. Setters convert or check
 * input as it arrives: the date becomes ddMMyyyy text, the account type becomes a letter, the
 * three code and name strings are trimmed and limited to 60 characters, and the CNPJ is validated
 * and then cleaned. ToString joins the stored fields in a fixed order. Fields never set print
 * empty, except COD_NAT_CC, which prints "00", and NIVEL, which prints 0.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Chart-of-accounts record. DT_ALT, COD_NAT_CC and IND_CTA are write-only.
    /// </summary>
    public class Registro_0500
    {
        #region Atributos

        /// <summary>
        /// ToString writes these as two-digit numbers, so Outras prints "09" and Contas_de_Ativo
        /// prints "01".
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
        /// <summary>
        /// These numbers are never written; the IND_CTA setter turns each member into a letter.
        /// </summary>
        public enum eIND_CTA
        {
            Sintetica = 1,
            Analitica = 2
        }
        string mvarREG;
        string mvarDT_ALT;
        eCOD_NAT_CC mvarCOD_NAT_CC;
        string mvarIND_CTA;
        ushort mvarNIVEL;
        string mvarCOD_CTA;
        string mvarNOME_CTA;
        string mvarCOD_CTA_REF;
        string mvarCNPJ;
        #endregion

        #region Construtores

        public Registro_0500()
        {
            // REG has no setter, so the line always starts with this fixed code.
            this.mvarREG = "0500";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public DateTime DT_ALT
        {
            set
            {
                // Two-digit day, two-digit month and four-digit year, with no separators and no
                // check for an empty date.
                this.mvarDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public eCOD_NAT_CC COD_NAT_CC
        {
            set
            {
                this.mvarCOD_NAT_CC = value;
            }
        }

        public eIND_CTA IND_CTA
        {
            set
            {
                // Only the two defined members map to "S" or "A". Any other cast value leaves the
                // earlier letter, or null if none was set.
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

        public ushort NIVEL
        {
            get
            {
                return mvarNIVEL;
            }
            set
            {
                // Stored as given, with no range check.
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
                // Trim runs before the check, so edge spaces don't count toward 60. A null value
                // throws at Trim, and a rejected value keeps the previous one.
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
                // Same trim-then-limit rule as COD_CTA.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarNOME_CTA = value;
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
                // As in Registro_0140, an empty value has no bypass and must pass validation.
                if (!Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }

                // The check runs on the raw input, but what is stored is the value Limpar_CNPJ_CPF
                // returns.
                this.mvarCNPJ = Funcoes.Documentos.Limpar_CNPJ_CPF(value);
            }
        }


        #endregion

        public override string ToString()
        {
            // The line is not passed through Texto.Remover_Acentos. COD_NAT_CC is cast to int and
            // padded to two digits, so 4 gives "04". NIVEL prints unpadded, so 3 gives "3".
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarDT_ALT + "|" +
                ((int)this.mvarCOD_NAT_CC).ToString("00") + "|" +
                this.mvarIND_CTA + "|" +
                this.mvarNIVEL + "|" +
                this.mvarCOD_CTA + "|" +
                this.mvarNOME_CTA + "|" + 
                this.mvarCOD_CTA_REF + "|" +
                this.mvarCNPJ + "|";
                
                

        }

        #endregion
    }

}
