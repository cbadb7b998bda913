/*
 * Holds one "0200" item line and turns it into a pipe-delimited text line. Each setter trims its
 * input and applies that field's own rule before storing. When a rule fails, the setter throws a
 * plain Exception with a Portuguese size message, and the field keeps its previous value. Calling
 * any string setter with null throws at Trim before any check runs. ToString reads the stored
 * fields directly, so a field that was never assigned is written as nothing between its two pipes.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Item record. COD_ITEM is the key that Registro_0140.Existe_Registro_0200 looks up.
    /// </summary>
    public class Registro_0200
    {
        #region Atributos

        /// <summary>
        /// Set only by the constructor and written as the first field of every line.
        /// </summary>
        string mvarREG;
        string mvarCOD_ITEM;
        string mvarDESCR_ITEM;
        string mvarCOD_BARRA;
        string mvarCOD_ANT_ITEM;
        string mvarUNID_INV;
        /// <summary>
        /// Holds the enum's zero value until assigned, which ToString writes as "00".
        /// </summary>
        Util.eTIPO_ITEM mvarTIPO_ITEM;
        string mvarCOD_NCM;
        string mvarEX_IPI;
        string mvarCOD_GEN;
        string mvarCOD_LST;
        /// <summary>
        /// Holds 0 when never assigned, and ToString then writes "0".
        /// </summary>
        decimal mvarALIQ_ICMS;
        #endregion

        #region Construtores

        public Registro_0200()
        {
            this.mvarREG = "0200";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string COD_ITEM
        {
            get
            {
                return mvarCOD_ITEM;
            }
            set
            {
                // Trimming comes before the length check, so "  ABC  " is stored as "ABC" and
                // surrounding spaces never count toward the 60-character limit. An empty result
                // passes.
                value = value.Trim();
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
                value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                // The second Trim removes any spaces that Remover_Caracter_Especial leaves at the
                // ends.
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
                // Only trimmed, with no length or content rule, so any text, including empty, is
                // stored.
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
                // Same rule as COD_ITEM: trimmed, then at most 60 characters, with empty accepted.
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
                // A unit that is still 7 characters after trimming throws, while empty is
                // accepted.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }
                mvarUNID_INV = value;
            }
        }

        public Util.eTIPO_ITEM TIPO_ITEM
        {
            get
            {
                return mvarTIPO_ITEM;
            }
            set
            {
                // Stored without checking that the value is a defined member of the enum.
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
                // The length rule is checked on what Pegar_Numeros returns, not on the raw input.
                value = Funcoes.Texto.Pegar_Numeros(value.Trim());
                // Required field: an empty result fails, because only exactly 8 characters is
                // accepted.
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
                // Accepts up to 3 characters after trimming, including empty.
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
                
                // Empty is allowed; otherwise the value must be exactly 2 characters.
                if(value != string.Empty)
                    if (value.Length != 2)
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
                // The limit applies after trimming. There is no minimum, so empty is stored.
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho máximo 4 caracteres");
                }
                mvarCOD_LST = value;
            }
        }

        public decimal ALIQ_ICMS
        {
            get
            {
                return mvarALIQ_ICMS;
            }
            set
            {
                // Stored with no range check.
                mvarALIQ_ICMS = value;
            }
        }

        #endregion

        /// <summary>
        /// Fields are joined in a fixed order, with a pipe before the first and after the last.
        /// Remover_Acentos then runs over the whole line, including DESCR_ITEM, which its setter
        /// already filtered. ALIQ_ICMS is formatted as pt-BR, so 18.5m becomes "18,5". A decimal
        /// also keeps its stored scale, so 18.50m becomes "18,50".
        /// </summary>
        public override string ToString()
        {
            // TIPO_ITEM is padded to two digits, so enum value 7 is written as "07". COD_GEN,
            // COD_LST and ALIQ_ICMS are read through their getters, which return the stored fields
            // unchanged.
            return Funcoes.Texto.Remover_Acentos

                (
                    "|" +
                    this.mvarREG + "|" +
                    this.mvarCOD_ITEM + "|" +
                    this.mvarDESCR_ITEM + "|" +
                    this.mvarCOD_BARRA + "|" +
                    this.mvarCOD_ANT_ITEM + "|" +
                    this.mvarUNID_INV + "|" +
                    Convert.ToInt16(this.mvarTIPO_ITEM).ToString("00") + "|" +
                    this.mvarCOD_NCM + "|" +
                    this.mvarEX_IPI + "|" +
                    this.COD_GEN + "|" +
                    this.COD_LST + "|" +
                    this.ALIQ_ICMS.ToString(System.Globalization.CultureInfo.GetCultureInfo("pt-BR")) + "|"
                );
                

        }

        #endregion
    }

}
