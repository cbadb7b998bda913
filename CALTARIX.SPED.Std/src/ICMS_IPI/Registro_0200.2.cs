/*
 * Holds one product or service entry of the item table and turns it into a pipe-delimited line.
 * The setters trim, clean or length-check each value as it arrives. Over-long codes, units and
 * EX_IPI values throw, while COD_GEN ignores a value of the wrong length. ToString mostly reads
 * the stored fields but goes through the COD_GEN, COD_LST, ALIQ_ICMS and CEST properties, so the
 * CEST getter's processing happens at output time. The finished line goes through Remover_Acentos
 * as a whole.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_0200
    {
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
        /// Stored exactly as given. Unlike the other string fields, it gets no trimming or length
        /// check.
        /// </summary>
        private string myCEST;

        public Registro_0200()
        {
            mvarREG = "0200";
        }

        public string CEST {
            // Digits are stripped on read, not on write, so the stored value keeps its original
            // formatting. A null stored value is passed straight to Pegar_Numeros.
            get { return Texto.Pegar_Numeros(myCEST); }
            set { myCEST = value; }
        }

        public string COD_ITEM {
            get { return mvarCOD_ITEM; }
            set
            {
                // The trimming setters call Trim first, so a null argument throws
                // NullReferenceException rather than the length exception. The limit applies to
                // the trimmed text: a 62-character value with one space at each end is accepted.
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                else
                {
                    mvarCOD_ITEM = value;
                }
            }
        }

        public string DESCR_ITEM {
            get { return mvarDESCR_ITEM; }
            set
            {
                // Special characters are removed before the second trim, so spaces left exposed by
                // the removal are trimmed as well.
                value = Texto.Remover_Caracter_Especial(value.Trim());
                mvarDESCR_ITEM = value.Trim();
            }
        }

        public string COD_BARRA {
            get { return mvarCOD_BARRA; }
            set
            {
                // Only trimmed; there is no length limit.
                value = value.Trim();
                mvarCOD_BARRA = value;
            }
        }

        public string COD_ANT_ITEM {
            get { return mvarCOD_ANT_ITEM; }
            set
            {
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                else
                {
                    mvarCOD_ANT_ITEM = value;
                }
            }
        }

        public string UNID_INV {
            get { return mvarUNID_INV; }
            set
            {
                value = value.Trim();
                // After trimming, the unit may have at most 6 characters, far fewer than the 60
                // allowed for codes.
                if ((value.Length > 6))
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }
                else
                {
                    mvarUNID_INV = value;
                }
            }
        }

        public Util.eTIPO_ITEM TIPO_ITEM {
            get { return mvarTIPO_ITEM; }
            set { mvarTIPO_ITEM = value; }
        }

        public string COD_NCM {
            get { return mvarCOD_NCM; }
            set {
                // Trim runs before Pegar_Numeros, and no length check follows, so whatever that
                // call returns is stored.
                value = Texto.Pegar_Numeros(value.Trim());
                mvarCOD_NCM = value;
            }
        }

        public string EX_IPI {
            get { return mvarEX_IPI; }
            set
            {
                value = value.Trim();
                if ((value.Length > 3))
                {
                    throw new Exception("Tamanho máximo 3 caracteres");
                }
                else
                {
                    mvarEX_IPI = value;
                }
            }
        }

        public string COD_GEN {
            get { return mvarCOD_GEN; }
            set
            {
                value = value.Trim();
                // A non-empty value whose length is not 2 is ignored silently: no exception, and
                // the previous value is kept.
                if (value != string.Empty & value.Length != 2)
                {
                }
                else
                {
                    // For example, an empty string clears the field and 12 is stored, while 1 or
                    // 123 leave the previous value in place.
                    mvarCOD_GEN = value;
                }
            }
        }

        public string COD_LST {
            get { return mvarCOD_LST; }
            set
            {
                value = value.Trim();
                if ((value.Length > 4))
                {
                    throw new Exception("Tamanho máximo 4 caracteres");
                }
                else
                {
                    mvarCOD_LST = value;
                }
            }
        }

        /// <summary>
        /// With the pt-BR formatting used in ToString, 18.5 is written as 18,5 and 18.0 as 18.
        /// </summary>
        public double ALIQ_ICMS {
            get { return mvarALIQ_ICMS; }
            set { mvarALIQ_ICMS = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarCOD_ITEM + "|";
            a += mvarDESCR_ITEM + "|";
            a += mvarCOD_BARRA + "|";
            a += mvarCOD_ANT_ITEM + "|";
            a += mvarUNID_INV + "|";
            // The enum value is written as two digits, for example 7 becomes "07".
            a += Convert.ToInt16(mvarTIPO_ITEM).ToString("00") + "|";
            // For services the NCM slot is written empty, whatever COD_NCM holds.
            if ((mvarTIPO_ITEM == Util.eTIPO_ITEM.Servicos))
            {
                a += string.Empty + "|";
            }
            else
            {
                // Any other item type writes whatever COD_NCM last stored, or an empty field if it
                // was never set.
                a += mvarCOD_NCM + "|";
            }
            a += mvarEX_IPI + "|";
            // Property getters are used here instead of the fields. For COD_GEN and COD_LST they
            // return the same fields, but the CEST getter runs Pegar_Numeros on every call.
            a += COD_GEN + "|";
            a += COD_LST + "|";
            // The double is written with the pt-BR decimal comma and no fixed number of decimals.
            a += ALIQ_ICMS.ToString(System.Globalization.CultureInfo.GetCultureInfo("pt-BR")) + "|";
            a += CEST + "|";
            // Remover_Acentos is applied once to the whole assembled line rather than to each
            // field, so the getters still return the values as they were stored.
            return Texto.Remover_Acentos(a);
        }
    }
}
