/*
 * Holds one item-identification record and writes it as a pipe-delimited line. Most string setters
 * trim their input and enforce a length rule, throwing a plain Exception with a Portuguese
 * message. Bad data is therefore rejected at assignment rather than when the line is built.
 * Because each setter calls Trim on the value, assigning null throws, while a field never assigned
 * stays null and prints as nothing between its pipes. ToString concatenates REG and the fields in
 * a fixed order, formats the item type and ICMS rate, and passes the whole line through
 * Remover_Acentos as its last step.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0200 - Tabela de Identificação do Item (Produtos e Serviços)
    /// </summary>
    public class Registro_0200
    {
        /// <summary>
        /// Builds the 0200 item line; COD_ITEM is the key checked by Existe_Registro_0200.
        /// </summary>
        private string mvarREG;
        private string mvarCOD_ITEM;
        private string mvarDESCR_ITEM;
        private string mvarCOD_BARRA;
        private string mvarCOD_ANT_ITEM;
        private string mvarUNID_INV;
        private Util.eTIPO_ITEM mvarTIPO_ITEM;
        private string mvarCOD_NCM;
        private string mvarEX_IPI;
        private string mvarCOD_GEN;
        private string mvarCOD_LST;
        private double mvarALIQ_ICMS;

        /// <summary>
        /// REG is set only here, so every line built by ToString begins with |0200|.
        /// </summary>
        public Registro_0200()
        {
            mvarREG = "0200";
        }

        public string COD_ITEM
        {
            get
            {
                return mvarCOD_ITEM;
            }
            set
            {
                value = value.Trim();
                // The limit applies after trimming. "  ABC  " counts as 3 characters, and 61
                // characters throw while 60 are kept.
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_ITEM = value;
            }
        }

        public string DESCR_ITEM
        {
            get
            {
                return mvarDESCR_ITEM;
            }
            set
            {
                // DESCR_ITEM has no length limit; only the character cleanup and trimming apply.
                value = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                // Trimmed again after special-character removal, since removing characters can
                // leave edge spaces.
                mvarDESCR_ITEM = value.Trim();
            }
        }

        public string COD_BARRA
        {
            get
            {
                return mvarCOD_BARRA;
            }
            set
            {
                // The bar code is only trimmed, so any length, including empty, is accepted.
                value = value.Trim();
                mvarCOD_BARRA = value;
            }
        }

        public string COD_ANT_ITEM
        {
            get
            {
                return mvarCOD_ANT_ITEM;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_ANT_ITEM = value;
            }
        }

        public string UNID_INV
        {
            get
            {
                return mvarUNID_INV;
            }
            set
            {
                value = value.Trim();
                // At most six characters after trimming, so UNIDADE (seven) throws while UN
                // passes.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }
                mvarUNID_INV = value;
            }
        }

        /// <summary>
        /// Not validated. If never set, it keeps the enum's zero value, which ToString writes as
        /// 00.
        /// </summary>
        public Util.eTIPO_ITEM TIPO_ITEM
        {
            get
            {
                return mvarTIPO_ITEM;
            }
            set
            {
                mvarTIPO_ITEM = value;
            }
        }

        public string COD_NCM
        {
            get
            {
                return mvarCOD_NCM;
            }
            set
            {
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                // NCM must reduce to exactly eight digits, so an empty NCM is never accepted.
                if (value.Length != 8)
                {
                    throw new Exception("Tamanho obrigatório 8 caracteres");
                }
                mvarCOD_NCM = value;
            }
        }

        public string EX_IPI
        {
            get
            {
                return mvarEX_IPI;
            }
            set
            {
                value = value.Trim();
                // Empty is allowed; only lengths above three throw.
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho máximo 3 caracteres");
                }
                mvarEX_IPI = value;
            }
        }

        public string COD_GEN
        {
            get
            {
                return mvarCOD_GEN;
            }
            set
            {
                value = value.Trim();
                // Either empty or exactly two characters.
                if (value != string.Empty && value.Length != 2)
                {
                    throw new Exception("Tamanho obrigatório 2 caracteres");
                }
                mvarCOD_GEN = value;
            }
        }

        public string COD_LST
        {
            get
            {
                return mvarCOD_LST;
            }
            set
            {
                value = value.Trim();
                // Empty is allowed; five or more characters throw.
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho máximo 4 caracteres");
                }
                mvarCOD_LST = value;
            }
        }

        /// <summary>
        /// Any double is accepted. ToString prints it with pt-BR culture and the default format,
        /// with no fixed count of decimals, so 18 is written as 18 and 17.5 as 17,5.
        /// </summary>
        public double ALIQ_ICMS
        {
            get
            {
                return mvarALIQ_ICMS;
            }
            set
            {
                mvarALIQ_ICMS = value;
            }
        }

        public override string ToString()
        {
            // The line opens with a pipe and every field appends its own closing pipe, so the
            // twelve fields give thirteen pipes in all.
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarCOD_ITEM + "|";
            sRET += mvarDESCR_ITEM + "|";
            sRET += mvarCOD_BARRA + "|";
            sRET += mvarCOD_ANT_ITEM + "|";
            sRET += mvarUNID_INV + "|";
            // Item type is written as its enum value padded to two digits, so a member valued 7
            // prints as 07.
            sRET += Convert.ToInt16(mvarTIPO_ITEM).ToString("00") + "|";
            sRET += mvarCOD_NCM + "|";
            sRET += mvarEX_IPI + "|";
            sRET += COD_GEN + "|";
            sRET += COD_LST + "|";
            // Written with the pt-BR decimal comma, as the amounts in other records.
            sRET += ALIQ_ICMS.ToString(System.Globalization.CultureInfo.GetCultureInfo("pt-BR")) + "|";
            // Applied to the finished line, so it covers every field, including those whose
            // setters do nothing beyond Trim, such as COD_BARRA and COD_ITEM.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sRET);
        }
    }
}
