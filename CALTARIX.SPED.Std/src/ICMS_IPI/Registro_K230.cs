/*
 * Describes one entry with a start date, an optional end date, a document code, an item and a
 * finished quantity, and it owns a list of K235 lines. The list is created in the constructor and
 * exposed read-only. ToString writes only the six fields of this record. DT_FIN_OP follows the
 * same rule as K210, where DateTime.MinValue means no end date and yields an empty slot.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K230
    {
        #region Atributos

        private String myREG;
        private String myDT_INI_OP;
        private String myDT_FIN_OP;
        private String myCOD_DOC_OP;
        private String myCOD_ITEM;
        private Decimal myQTD_ENC;
        private List<Registro_K235> myRegistros_K235;

        #endregion

        #region Métodos

        public Registro_K230()
        {
            this.myREG = "K230";

            this.myRegistros_K235 = new List<Registro_K235>();
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_INI_OP
        {
            set
            {
                this.myDT_INI_OP = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN_OP
        {
            set
            {
                // A default(DateTime) passed here produces an empty field instead of a formatted
                // date; any other value is written as ddMMyyyy.
                if (value != DateTime.MinValue)
                {
                    this.myDT_FIN_OP = value.ToString("ddMMyyyy");
                }
                else
                {
                    this.myDT_FIN_OP = String.Empty;
                }
            }
        }

        public String COD_DOC_OP
        {
            set
            {
                this.myCOD_DOC_OP = value;
            }
        }

        public String COD_ITEM
        {
            set
            {
                this.myCOD_ITEM = value;
            }
        }

        public Decimal QTD_ENC
        {
            set
            {
                this.myQTD_ENC = value;
            }
        }

        public List<Registro_K235> Registros_K235
        {
            get
            {
                // This is the live list, so records added through it belong to this K230 without
                // any further call.
                return myRegistros_K235;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_INI_OP + "|" +
                   this.myDT_FIN_OP + "|" +
                   this.myCOD_DOC_OP + "|" +
                   this.myCOD_ITEM + "|" +
                   Numeros.Formatar_Numero(this.myQTD_ENC, 3, false, "pt-BR") + "|";
        }
    }
}
