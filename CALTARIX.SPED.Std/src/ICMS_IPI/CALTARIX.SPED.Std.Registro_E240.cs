/*
 * Represents one E240 line, made up of participant, document and item codes, a document number, a
 * document date and an adjustment value, and emits it as a pipe-delimited line. The date and
 * CHV_DOCe are write-only, so their stored text shows up only in ToString output. ToString writes
 * the fields in its own fixed order, which is not the order in which the properties are declared.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E240
    {
        private String myREG;
        private String myCOD_PART;
        private String myCOD_MOD;
        private String mySER;
        private String mySUB;
        private Int32 myNUM_DOC;
        private String myDT_DOC;
        private String myCOD_ITEM;
        private Double myVL_AJ_ITEM;
        private String myCHV_DOCe;





        public Registro_E240()
        {
            myREG = "E240";
        }

        /// <summary>
        /// This property is write-only. The key string is stored unchanged and appears only as the
        /// last field of ToString.
        /// </summary>
        public String CHV_DOCe
        {
            set { myCHV_DOCe = value; }
        }

        public Double VL_AJ_ITEM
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
            // The date is converted to ddMMyyyy text when it is set: eight digits with no
            // separators, day first. If it is never set, the field prints empty.
            set { myDT_DOC = value.ToString("ddMMyyyy"); }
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

        public override string ToString()
        {
            string saida = "|";
            saida += this.myREG + "|";
            saida += this.myCOD_PART + "|";
            saida += this.myCOD_MOD + "|";
            saida += this.mySER + "|";
            saida += this.mySUB + "|";
            // NUM_DOC is an Int32 printed with ToString() and no padding, using the current
            // culture's default integer format. For example, 42 prints as "42", and an unset
            // number prints as "0".
            saida += this.myNUM_DOC.ToString() + "|";
            saida += this.myDT_DOC + "|";
            saida += this.myCOD_ITEM + "|";
            // The adjustment value is formatted by Formatar_Numero with 2 and pt-BR. The key
            // follows it as the final field.
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_AJ_ITEM, 2, false, "pt-BR") + "|";
            saida += this.myCHV_DOCe + "|";
            return saida;
        }
    }
}
