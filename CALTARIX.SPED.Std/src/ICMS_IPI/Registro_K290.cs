/*
 * K290 record holding an operation period and document code, plus two child lists, K291 and K292,
 * which the constructor creates empty for the caller to fill. ToString writes only the record's
 * own four fields; the child lists are not part of its output.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K290
    {
        private string myREG;
        private string myDT_INI_OP;
        private string myDT_FIN_OP;
        private string myCOD_DOC_OP;
        private List<Registro_K291> myRegistros_K291;
        private List<Registro_K292> myRegistros_K292;

        public Registro_K290()
        {
            myREG = "K290";
            myRegistros_K291 = new List<Registro_K291>();
            myRegistros_K292 = new List<Registro_K292>();
        }

        public DateTime DT_INI_OP
        {
            set { myDT_INI_OP = value.ToString("ddMMyyyy"); }
        }

        public DateTime DT_FIN_OP
        {
            // DateTime.MinValue is written as an empty field; any other value is formatted
            // "ddMMyyyy".
            set { myDT_FIN_OP = value != DateTime.MinValue ? value.ToString("ddMMyyyy") : string.Empty; }
        }

        public string COD_DOC_OP
        {
            set { myCOD_DOC_OP = value; }
        }

        public List<Registro_K291> Registros_K291
        {
            get { return myRegistros_K291; }
        }

        public List<Registro_K292> Registros_K292
        {
            get { return myRegistros_K292; }
        }

        public override string ToString()
        {
            return "|" + myREG + "|" + myDT_INI_OP + "|" + myDT_FIN_OP + "|" + myCOD_DOC_OP + "|";
        }
    }
}
