/*
 * Records one entry with a code, an item, an outgoing date and quantity, and a return date and
 * quantity, and it owns a K265 list. It writes seven fields. The K265 list is created in the
 * constructor and exposed read-only. Unlike K210 and K230, neither date setter checks for
 * DateTime.MinValue, so every assigned date is written formatted, and only a date that was never
 * assigned leaves an empty slot.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K260
    {
        #region Atributos

        private String myREG;
        private String myCOD_OP_OS;
        private String myCOD_ITEM;
        private String myDT_SAIDA;
        private Decimal myQTD_SAIDA;
        private String myDT_RET;
        private Decimal myQTD_RET;
        private List<Registro_K265> myRegistros_K265;

        #endregion

        #region Métodos

        public Registro_K260()
        {
            this.myREG = "K260";

            this.myRegistros_K265 = new List<Registro_K265>();
        }

        #endregion

        #region Propriedades Públicas

        public String COD_OP_OS
        {
            set
            {
                this.myCOD_OP_OS = value;
            }
        }

        public String COD_ITEM
        {
            set
            {
                this.myCOD_ITEM = value;
            }
        }

        public DateTime DT_SAIDA
        {
            set
            {
                this.myDT_SAIDA = value.ToString("ddMMyyyy");
            }
        }

        public Decimal QTD_SAIDA
        {
            set
            {
                this.myQTD_SAIDA = value;
            }
        }

        public DateTime DT_RET
        {
            set
            {
                // Formatted as ddMMyyyy on assignment. To leave the return date empty, do not
                // assign it at all.
                this.myDT_RET = value.ToString("ddMMyyyy");
            }
        }

        public Decimal QTD_RET
        {
            set
            {
                this.myQTD_RET = value;
            }
        }

        public List<Registro_K265> Registros_K265
        {
            get
            {
                return myRegistros_K265;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myCOD_OP_OS + "|" +
                   this.myCOD_ITEM + "|" +
                   this.myDT_SAIDA + "|" +
                   Numeros.Formatar_Numero(this.myQTD_SAIDA, 3, false, "pt-BR") + "|" +
                   this.myDT_RET + "|" +
                   Numeros.Formatar_Numero(this.myQTD_RET, 3, false, "pt-BR") + "|";
        }
    }
}
