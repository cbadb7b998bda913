/*
 * Builds the pipe-delimited K280 line from a date kept as "ddMMyyyy" text, an item code, two
 * quantities, the IND_EST indicator as an integer, and COD_PART.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K280
    {
        private string myREG;
        private string myDT_EST;
        private string myCOD_ITEM;
        private decimal myQTD_COR_POS;
        private decimal myQTD_COR_NEG;
        private Util.eIND_EST myIND_EST;
        private string myCOD_PART;

        public Registro_K280()
        {
            myREG = "K280";
        }

        public DateTime DT_EST
        {
            set { myDT_EST = value.ToString("ddMMyyyy"); }
        }

        public string COD_ITEM
        {
            set { myCOD_ITEM = value; }
        }

        public decimal QTD_COR_POS
        {
            set { myQTD_COR_POS = value; }
        }

        public decimal QTD_COR_NEG
        {
            set { myQTD_COR_NEG = value; }
        }

        /// <summary>
        /// Written through Convert.ToInt16 with format "0", so only the integer value of the
        /// Util.eIND_EST member appears.
        /// </summary>
        public Util.eIND_EST IND_EST
        {
            set { myIND_EST = value; }
        }

        public string COD_PART
        {
            set { myCOD_PART = value; }
        }

        public override string ToString()
        {
            // COD_PART comes last. When it is unset, the line ends with an empty field and then
            // the closing separator.
            return  "|" + myREG + "|" + myDT_EST + "|" + myCOD_ITEM + "|" + Numeros.Formatar_Numero(myQTD_COR_POS, 3, false, "pt-BR") + "|" + Numeros.Formatar_Numero(myQTD_COR_NEG, 3, false, "pt-BR") + "|" + Convert.ToInt16(myIND_EST).ToString("0") + "|" + myCOD_PART + "|";
        }
    }
}
