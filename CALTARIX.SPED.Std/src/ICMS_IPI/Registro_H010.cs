/*
 * Describes one inventory item line and writes it as an eleven-field pipe-delimited record. Every
 * field except VL_ITEM_IR is write-only and stored as given. The output step chooses the numeric
 * precision for each field and passes the whole assembled line through Texto.Remover_Acentos.
 * VL_ITEM is taken as assigned and is not derived from QTD and VL_UNIT.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H010
    {
        #region Atributos

        private String myREG;
        private String myCOD_ITEM;
        private String myUNID;
        private Decimal myQTD;
        private Decimal myVL_UNIT;
        private Decimal myVL_ITEM;
        private Util.eIND_PROP myIND_PROP;
        private String myCOD_PART;
        private String myTXT_COMPL;
        private String myCOD_CTA;
        /// <summary>
        /// The only field in this class with both a getter and a setter.
        /// </summary>
        private Decimal myVL_ITEM_IR;

        #endregion

        #region Métodos

        public Registro_H010()
        {
            this.myREG = "H010";
        }

        #endregion

        #region Propriedades Públicas

        public Decimal VL_ITEM_IR
        {
            get
            {
                return myVL_ITEM_IR;
            }

            set
            {
                myVL_ITEM_IR = value;
            }
        }

        public String COD_ITEM
        {
            set
            {
                this.myCOD_ITEM = value;
            }
        }

        public String UNID
        {
            set
            {
                this.myUNID = value;
            }
        }

        public Decimal QTD
        {
            set
            {
                this.myQTD = value;
            }
        }

        public Decimal VL_UNIT
        {
            set
            {
                this.myVL_UNIT = value;
            }
        }

        public Decimal VL_ITEM
        {
            set
            {
                this.myVL_ITEM = value;
            }
        }

        public Util.eIND_PROP IND_PROP
        {
            set
            {
                this.myIND_PROP = value;
            }
        }

        public String COD_PART
        {
            set
            {
                this.myCOD_PART = value;
            }
        }

        public String TXT_COMPL
        {
            set
            {
                this.myTXT_COMPL = value;
            }
        }

        public String COD_CTA
        {
            set
            {
                this.myCOD_CTA = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // The helper receives the finished line, so it acts on codes, units, account and
            // complement text together, not only on free text.
            return Texto.Remover_Acentos("|" + this.myREG + "|" +
                   this.myCOD_ITEM + "|" +
                   this.myUNID + "|" +
                   Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.myVL_UNIT, 6, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.myVL_ITEM, 2, false, "pt-BR") + "|" +
                   ((Int16)this.myIND_PROP).ToString("0") + "|" +
                   this.myCOD_PART + "|" +
                   this.myTXT_COMPL + "|" +
                   this.myCOD_CTA + "|" +
                   Numeros.Formatar_Numero(this.myVL_ITEM_IR, 2, false, "pt-BR") + "|");
        }
    }
}
