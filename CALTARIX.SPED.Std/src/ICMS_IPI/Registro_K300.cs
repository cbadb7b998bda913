/*
 * K300 record with one date, kept as "ddMMyyyy" text, and a K301 child list created in the
 * constructor. ToString writes only "|K300|" followed by the date.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K300
    {
        private string myREG;
        private string myDT_PROD;
        private List<Registro_K301> myRegistros_K301;

        public Registro_K300()
        {
            myREG = "K300";
            myRegistros_K301 = new List<Registro_K301>();
        }

        public DateTime DT_PROD
        {
            set { myDT_PROD = value.ToString("ddMMyyyy"); }
        }

        public List<Registro_K301> Registros_K301
        {
            // The list is never replaced, so callers add K301 records to it directly.
            get { return myRegistros_K301; }
        }

        public override string ToString()
        {
            return "|" + myREG + "|" + myDT_PROD + "|";
        }
    }
}
