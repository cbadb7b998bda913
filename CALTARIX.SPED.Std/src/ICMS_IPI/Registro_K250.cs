/*
 * Holds one line with a date, an item and a quantity plus its K255 children, and writes only its
 * own four fields. The date is assigned through a property named DT_SAIDA, which stores into
 * myDT_PROD, and that is the field ToString writes second.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K250
    {
        #region Atributos

        private String myREG;
        private String myDT_PROD;
        private String myCOD_ITEM;
        private Decimal myQTD;
        private List<Registro_K255> myRegistros_K255;

        #endregion

        #region Métodos

        public Registro_K250()
        {
            this.myREG = "K250";

            this.myRegistros_K255 = new List<Registro_K255>();
        }

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// This setter is the only way to fill myDT_PROD, as ddMMyyyy text. Without it, the date
        /// slot is empty.
        /// </summary>
        public DateTime DT_SAIDA
        {
            set
            {
                this.myDT_PROD = value.ToString("ddMMyyyy");
            }
        }

        public String COD_ITEM
        {
            set
            {
                this.myCOD_ITEM = value;
            }
        }

        public Decimal QTD
        {
            set
            {
                this.myQTD = value;
            }
        }

        public List<Registro_K255> Registros_K255
        {
            get
            {
                return myRegistros_K255;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_PROD + "|" +
                   this.myCOD_ITEM + "|" +
                   Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|";
        }
    }
}
