/*
 * Records one movement from an origin item to a destination item on a date, with a quantity for
 * each side, and writes it as a six-field pipe-delimited line. The two quantities are independent
 * inputs, and nothing here checks one against the other or derives one from the other.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K220
    {
        #region Atributos

        private String myREG;
        private String myDT_MOV;
        private String myCOD_ITEM_ORI;
        private String myCOD_ITEM_DEST;
        private Decimal myQTD_ORI;
        private Decimal myQTD_DEST;

        #endregion

        #region Métodos

        public Registro_K220()
        {
            this.myREG = "K220";
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_MOV
        {
            set
            {
                // Formatted as ddMMyyyy when assigned. Unlike K210 and K230, there is no MinValue
                // check here.
                this.myDT_MOV = value.ToString("ddMMyyyy");
            }
        }

        public String COD_ITEM_ORI
        {
            set
            {
                this.myCOD_ITEM_ORI = value;
            }
        }

        public String COD_ITEM_DEST
        {
            set
            {
                this.myCOD_ITEM_DEST = value;
            }
        }

        public Decimal QTD_ORI
        {
            set
            {
                this.myQTD_ORI = value;
            }
        }

        public Decimal QTD_DEST
        {
            set
            {
                this.myQTD_DEST = value;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_MOV + "|" +
                   this.myCOD_ITEM_ORI + "|" +
                   this.myCOD_ITEM_DEST + "|" +
                   Numeros.Formatar_Numero(this.myQTD_ORI, 3, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.myQTD_DEST, 3, false, "pt-BR") + "|";
        }
    }
}
