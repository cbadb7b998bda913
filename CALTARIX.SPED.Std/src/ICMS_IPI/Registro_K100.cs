/*
 * Represents one block K period and owns eleven child lists: K200, K210, K215, K220, K230, K250,
 * K260, K270, K280, K290 and K300. K235, K255 and K265 lists hang under K230, K250 and K260
 * instead. Each list here is created once in the constructor and returned by a getter-only
 * property, so callers add records in place and cannot swap a list out. ToString writes only the
 * period's own line, REG, DT_INI and DT_FIN, and none of the children. Registro_K001 counts these
 * periods to choose its indicator.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K100
    {
        #region Atributos

        private String myREG;
        private String myDT_INI;
        private String myDT_FIN;
        private List<Registro_K200> myRegistros_K200;
        private List<Registro_K210> myRegistros_K210;
        private List<Registro_K215> myRegistros_K215;
        private List<Registro_K220> myRegistros_K220;
        private List<Registro_K230> myRegistros_K230;
        private List<Registro_K250> myRegistros_K250;
        private List<Registro_K260> myRegistros_K260;
        private List<Registro_K270> myRegistros_K270;
        private List<Registro_K280> myRegistros_K280;
        private List<Registro_K290> myRegistros_K290;
        private List<Registro_K300> myRegistros_K300;

        #endregion

        #region Métodos

        public Registro_K100()
        {
            this.myREG = "K100";

            // All eleven lists start empty, so each getter returns a list ready for Add even when
            // a section has no records.
            this.myRegistros_K200 = new List<Registro_K200>();
            this.myRegistros_K210 = new List<Registro_K210>();
            this.myRegistros_K215 = new List<Registro_K215>();
            this.myRegistros_K220 = new List<Registro_K220>();
            this.myRegistros_K230 = new List<Registro_K230>();
            this.myRegistros_K250 = new List<Registro_K250>();
            this.myRegistros_K260 = new List<Registro_K260>();
            this.myRegistros_K270 = new List<Registro_K270>();
            this.myRegistros_K280 = new List<Registro_K280>();
            this.myRegistros_K290 = new List<Registro_K290>();
            this.myRegistros_K300 = new List<Registro_K300>();
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_INI
        {
            set
            {
                // Both dates become ddMMyyyy text when assigned. If one is never set, its slot
                // stays empty in the output.
                this.myDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                this.myDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        public List<Registro_K200> Registros_K200
        {
            get
            {
                return myRegistros_K200;
            }
        }

        public List<Registro_K210> Registros_K210
        {
            get
            {
                return myRegistros_K210;
            }
        }

        public List<Registro_K215> Registros_K215
        {
            get
            {
                return myRegistros_K215;
            }
        }

        public List<Registro_K220> Registros_K220
        {
            get
            {
                return myRegistros_K220;
            }
        }

        public List<Registro_K230> Registros_K230
        {
            get
            {
                return myRegistros_K230;
            }
        }

        public List<Registro_K250> Registros_K250
        {
            get
            {
                return myRegistros_K250;
            }
        }

        public List<Registro_K260> Registros_K260
        {
            get
            {
                return myRegistros_K260;
            }
        }

        public List<Registro_K270> Registros_K270
        {
            get
            {
                return myRegistros_K270;
            }
        }

        public List<Registro_K280> Registros_K280
        {
            get
            {
                return myRegistros_K280;
            }
        }

        public List<Registro_K290> Registros_K290
        {
            get
            {
                return myRegistros_K290;
            }
        }

        public List<Registro_K300> Registros_K300
        {
            get
            {
                return myRegistros_K300;
            }
        }

        #endregion

        public override String ToString()
        {
            // The output is always four pipes around three values, whatever the child lists hold.
            return "|" + this.myREG + "|" +
                   this.myDT_INI + "|" +
                   this.myDT_FIN + "|";
        }
    }
}
