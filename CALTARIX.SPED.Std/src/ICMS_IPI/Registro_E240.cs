/*
 * Holds one document-and-item detail under an E220 adjustment and renders it as a ten-field
 * pipe-delimited line. Most fields are plain strings stored as given. DT_DOC and CHV_DOCe are
 * write-only, and the date is turned into text when it is assigned rather than when it is written.
 * ToString fixes the field order and the numeric formatting.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E240
    {
        #region Atributos

        private String myREG;
        private String myCOD_PART;
        private String myCOD_MOD;
        private String mySER;
        private String mySUB;
        /// <summary>
        /// Kept as an Int32, so a number that was never set is written as 0, not as an empty slot.
        /// </summary>
        private Int32 myNUM_DOC;
        /// <summary>
        /// Held as text already in ddMMyyyy form; only the DT_DOC setter fills it.
        /// </summary>
        private String myDT_DOC;
        private String myCOD_ITEM;
        private Decimal myVL_AJ_ITEM;
        private String myCHV_DOCe;

        #endregion

        #region Métodos

        public Registro_E240()
        {
            this.myREG = "E240";
        }

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Write-only: the key can be assigned but cannot be read back from this object.
        /// </summary>
        public String CHV_DOCe
        {
            set
            {
                myCHV_DOCe = value;
            }
        }

        public Decimal VL_AJ_ITEM
        {
            get
            {
                return myVL_AJ_ITEM;
            }

            set
            {
                myVL_AJ_ITEM = value;
            }
        }

        public String COD_ITEM
        {
            get
            {
                return myCOD_ITEM;
            }

            set
            {
                myCOD_ITEM = value;
            }
        }

        public DateTime DT_DOC
        {

            // The date is formatted at assignment as a two-digit day, two-digit month and
            // four-digit year with no separators, and this text is exactly what ToString writes.
            set
            {
                myDT_DOC = value.ToString("ddMMyyyy");
            }
        }

        public Int32 NUM_DOC
        {
            get
            {
                return myNUM_DOC;
            }

            set
            {
                myNUM_DOC = value;
            }
        }

        public String SUB
        {
            get
            {
                return mySUB;
            }

            set
            {
                mySUB = value;
            }
        }

        public String SER
        {
            get
            {
                return mySER;
            }

            set
            {
                mySER = value;
            }
        }

        public String COD_MOD
        {
            get
            {
                return myCOD_MOD;
            }

            set
            {
                myCOD_MOD = value;
            }
        }

        public String COD_PART
        {
            get
            {
                return myCOD_PART;
            }

            set
            {
                myCOD_PART = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // The field order is REG, COD_PART, COD_MOD, SER, SUB, NUM_DOC, DT_DOC, COD_ITEM,
            // VL_AJ_ITEM, CHV_DOCe. VL_AJ_ITEM is formatted with 2 and pt-BR. A DT_DOC or CHV_DOCe
            // that was never set leaves an empty slot.
            return "|" + this.myREG + "|" +
                   this.myCOD_PART + "|" +
                   this.myCOD_MOD + "|" +
                   this.mySER + "|" +
                   this.mySUB + "|" +
                   this.myNUM_DOC.ToString() + "|" +
                   this.myDT_DOC + "|" +
                   this.myCOD_ITEM + "|" +
                   Funcoes.Numeros.Formatar_Numero(this.myVL_AJ_ITEM, 2, false, "pt-BR") + "|" +
                   this.myCHV_DOCe + "|";
        }
    }
}
