/*
 * Holds one register 0200 line, describing an item, and formats it as pipe-delimited text. Setters
 * trim, clean and length-check their inputs, except that COD_GEN silently drops invalid values and
 * CEST stores raw input that its getter cleans on each read. ToString writes the item type as two
 * digits, blanks the NCM column when the type is Servicos, prints the ICMS rate with a pt-BR
 * comma, and removes accents from the finished line.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0200
    {
        private string mvarREG = "0200";
        private string mvarCOD_ITEM;
        private string mvarDESCR_ITEM;
        private string mvarCOD_BARRA;
        private string mvarCOD_ANT_ITEM;
        private string mvarUNID_INV;
        /// <summary>
        /// Starts at the enum's zero value, so an item whose type is never set is written as "00".
        /// </summary>
        private Util.eTIPO_ITEM mvarTIPO_ITEM = 0;
        private string mvarCOD_NCM;
        private string mvarEX_IPI;
        private string mvarCOD_GEN;
        private string mvarCOD_LST;
        private decimal mvarALIQ_ICMS;
        private string myCEST;

        public Registro_0200()
        {
            this.mvarREG = "0200";
        }

        public string CEST
        {
            // Cleaning happens on read, not on write. The stored value keeps whatever was
            // assigned, and every read, including the one in ToString, returns Texto.Pegar_Numeros
            // of it.
            get { return CALTARIX.Funcoes.Texto.Pegar_Numeros(myCEST); }
            set { myCEST = value; }
        }

        public string COD_ITEM
        {
            get { return mvarCOD_ITEM; }
            set
            {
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
            get { return mvarDESCR_ITEM; }
            set
            {
                // Trims both before and after removing special characters, so a removal that
                // exposes edge spaces still leaves no leading or trailing blanks.
                value = Texto.Remover_Caracter_Especial(value.Trim());
                mvarDESCR_ITEM = value.Trim();
            }
        }

        public string COD_BARRA
        {
            get { return mvarCOD_BARRA; }
            set
            {
                // Only trimmed. No length or digit check is made on the barcode.
                value = value.Trim();
                mvarCOD_BARRA = value;
            }
        }

        public string COD_ANT_ITEM
        {
            get { return mvarCOD_ANT_ITEM; }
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
                // The same 6-character limit as the 0190 unit code, tested after trimming.
                value = value.Trim();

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
                // Stored without a length check. The value is still kept for service items;
                // ToString simply does not print it.
                value = Texto.Pegar_Numeros(value.Trim());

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
                // Trim, then a 3-character limit.
                value = value.Trim();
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
                // Only an empty string or exactly 2 characters is stored. Any other length is
                // ignored without an exception, so the field keeps its previous value. For
                // example, "7" leaves an earlier "10" in place.
                if (value == string.Empty || value.Length == 2)
                {
                    mvarCOD_GEN = value;
                }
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

                // Trim, then a 4-character limit.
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
                mvarALIQ_ICMS = value;
            }
        }

        public override string ToString()
        {
            string sLinha = "|";
            sLinha = sLinha + mvarREG + "|";
            sLinha = sLinha + mvarCOD_ITEM + "|";
            sLinha = sLinha + mvarDESCR_ITEM + "|";
            sLinha = sLinha + mvarCOD_BARRA + "|";
            sLinha = sLinha + mvarCOD_ANT_ITEM + "|";
            sLinha = sLinha + mvarUNID_INV + "|";
            // Converts the enum to its number and pads it to two digits. For example, an
            // underlying value of 7 is written as "07".
            sLinha = sLinha + Convert.ToInt16(mvarTIPO_ITEM).ToString("00") + "|";
            // For service items the NCM position is emitted empty, whatever COD_NCM holds.
            if (mvarTIPO_ITEM == Util.eTIPO_ITEM.Servicos)
            {
                sLinha = sLinha + string.Empty + "|";
            }
            else
            {
                sLinha = sLinha + mvarCOD_NCM + "|";
            }
            sLinha = sLinha + mvarEX_IPI + "|";
            // Reads through the properties rather than the fields. The values are the same, but it
            // keeps CEST below consistent with its cleaning getter.
            sLinha = sLinha + this.COD_GEN + "|";
            sLinha = sLinha + this.COD_LST + "|";
            // Written with the pt-BR decimal comma, so 17.5 comes out as "17,5". No fixed number
            // of decimals is forced.
            sLinha = sLinha + this.ALIQ_ICMS.ToString(System.Globalization.CultureInfo.GetCultureInfo("pt-BR")) + "|";
            sLinha = sLinha + this.CEST + "|";
            // Accent removal is applied once, to the whole assembled line.
            return Texto.Remover_Acentos(sLinha);
        }
    }
}
