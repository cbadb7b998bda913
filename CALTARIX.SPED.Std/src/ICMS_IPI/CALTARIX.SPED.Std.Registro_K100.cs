/*
 * Holds one K100 period as two dates stored in ddMMyyyy text, plus eleven child lists: one each
 * for Registro_K200, K210, K215, K220, K230, K250, K260, K270, K280, K290 and K300. ToString
 * renders only the tag and the two dates. Each child list is exposed through a get-only property
 * and must be walked by the caller, which also decides the order in which the children are
 * written. The dates are write-only and are converted when assigned.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K100
    {
        private String myREG;
        private String myDT_INI;
        private String myDT_FIN;

        /// <summary>
        /// Each list is created empty in the constructor, and none has a setter. The references
        /// therefore never change after construction, and callers can only add or remove items.
        /// </summary>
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

        public Registro_K100()
        {
            myREG = "K100";

            myRegistros_K200 = new List<Registro_K200>();
            myRegistros_K210 = new List<Registro_K210>();
            myRegistros_K215 = new List<Registro_K215>();
            myRegistros_K220 = new List<Registro_K220>();
            myRegistros_K230 = new List<Registro_K230>();
            myRegistros_K250 = new List<Registro_K250>();
            myRegistros_K260 = new List<Registro_K260>();
            myRegistros_K270 = new List<Registro_K270>();
            myRegistros_K280 = new List<Registro_K280>();
            myRegistros_K290 = new List<Registro_K290>();
            myRegistros_K300 = new List<Registro_K300>();
        }

        public DateTime DT_INI
        {
            set
            {
                // The DateTime is formatted at assignment as eight digits with no separators: day,
                // then month, then four-digit year. An unassigned date leaves the field null,
                // which prints as an empty field.
                myDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                myDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        /// <summary>
        /// Returns the live list, so items added through it are the ones the caller later renders.
        /// </summary>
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

        public override string ToString()
        {
            // Output is "|K100|" followed by the two dates, each with a closing pipe, and no child
            // content. If neither date is set, the line is "|K100|||".
            string saida = "|";
            saida += myREG + "|";
            saida += myDT_INI + "|";
            saida += myDT_FIN + "|";
            return saida;
        }
    }
}
