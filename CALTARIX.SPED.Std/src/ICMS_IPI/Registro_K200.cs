/*
 * Holds one stock line for an item on a date and writes it as a six-field pipe-delimited record.
 * All inputs are write-only, and the date becomes ddMMyyyy text when assigned. QTD is formatted
 * with 3 and pt-BR, and the whole line passes through Texto.Remover_Acentos, as in H010.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K200
    {
        #region Atributos

        private String myREG;
        private String myDT_EST;
        private String myCOD_ITEM;
        private Decimal myQTD;
        private Util.eIND_EST myIND_EST;
        private String myCOD_PART;

        #endregion

        #region Métodos

        public Registro_K200()
        {
            this.myREG = "K200";
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_EST
        {
            set
            {
                this.myDT_EST = value.ToString("ddMMyyyy");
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

        public Util.eIND_EST IND_EST
        {
            set
            {
                this.myIND_EST = value;
            }
        }

        public String COD_PART
        {
            set
            {
                this.myCOD_PART = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // Because the helper gets the assembled line, it also acts on COD_ITEM and COD_PART.
            return Texto.Remover_Acentos("|" + this.myREG + "|" +
                   this.myDT_EST + "|" +
                   this.myCOD_ITEM + "|" +
                   Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|" +
                   ((Int16)this.myIND_EST).ToString("0") + "|" +
                   this.myCOD_PART + "|");
        }
    }
}
