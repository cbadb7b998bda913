/*
 * Holds one K270 record as pre-formatted date text and decimals and turns it into a pipe-delimited
 * line. Its K275 children live in a list the caller fills. ToString writes only this record's own
 * fields and does not include the children.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K270
    {
        private string myREG;
        private string myDT_INI_AP;
        private string myDT_FIN_AP;
        private string myCOD_OP_OS;
        private string myCOD_ITEM;
        private decimal myQTD_COR_POS;
        private decimal myQTD_COR_NEG;
        private Util.eORIGEM myORIGEM;
        private List<Registro_K275> myRegistros_K275;

        public Registro_K270()
        {
            myREG = "K270";
            myRegistros_K275 = new List<Registro_K275>();
        }

        /// <summary>
        /// DT_SAIDA fills the start-date field myDT_INI_AP, which is written as the second field in
        /// "ddMMyyyy" form.
        /// </summary>
        public DateTime DT_SAIDA
        {
            set { myDT_INI_AP = value.ToString("ddMMyyyy"); }
        }

        public DateTime DT_FIN_AP
        {
            set { myDT_FIN_AP = value.ToString("ddMMyyyy"); }
        }


        public string COD_OP_OS
        {
            set { myCOD_OP_OS = value; }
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
        /// Written as the integer value of the Util.eORIGEM member through Convert.ToInt16 with
        /// format "0".
        /// </summary>
        public Util.eORIGEM ORIGEM
        {
            set { myORIGEM = value; }
        }

        /// <summary>
        /// Created in the constructor and never replaced, so callers add K275 records to this same
        /// list.
        /// </summary>
        public List<Registro_K275> Registros_K275
        {
            get { return myRegistros_K275; }
        }

        public override string ToString()
        {
            // Field order: REG, start date, end date, COD_OP_OS, COD_ITEM, the two quantities
            // through Formatar_Numero with 3 and "pt-BR", then ORIGEM. Unset strings give empty
            // fields.
            return "|" + myREG + "|" + myDT_INI_AP + "|" + myDT_FIN_AP + "|" + myCOD_OP_OS + "|" + myCOD_ITEM + "|" + Numeros.Formatar_Numero(myQTD_COR_POS, 3, false, "pt-BR") + "|" + Numeros.Formatar_Numero(myQTD_COR_NEG, 3, false, "pt-BR") + "|" + Convert.ToInt16(myORIGEM).ToString("0") + "|";
        }
    }
}
