/*
 * Holds one register 1010 line, made of thirteen yes/no indicators. Each indicator is written as
 * "S" when true and "N" when false, in declaration order. A freshly built instance prints all
 * thirteen as "N". The instance also carries a list of Registro_1601 children, which ToString does
 * not output.
 */
using System;
using System.Collections.Generic;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1010
    {
        private String mvarREG = "1010";
        public bool IND_EXP {get;set;}
        public bool IND_CCRF {get;set;}
        public bool IND_COMB {get;set;}
        public bool IND_USINA {get;set;}
        public bool IND_VA {get;set;}
        public bool IND_EE { get; set; }
        public bool IND_CART { get; set; }
        public bool IND_FORM { get; set; }
        public bool IND_AER { get; set; }
        public bool IND_GIAF1 { get; set; }
        public bool IND_GIAF3 { get; set; }
        public bool IND_GIAF4 { get; set; }
        public bool IND_REST_RESSARC_COMPL_ICMS { get; set; }

        public Registro_1010()
        {
            this.mvarREG = "1010";
        }

        /// <summary>
        /// Initialized once and exposed with a private setter, so callers add children to this list
        /// but cannot replace it. The list is not part of the 1010 line.
        /// </summary>
        public List<Registro_1601> Registros_1601 { get; private set; } = new List<Registro_1601>();

        public override string ToString()
        {
            // Produces 14 fields: the code followed by thirteen S/N values. For example, with only
            // IND_EXP true the line is "|1010|S|N|N|N|N|N|N|N|N|N|N|N|N|".
            return "|" + mvarREG + "|" +
                   (IND_EXP == true ? "S" : "N") + "|" +
                   (IND_CCRF == true ? "S" : "N") + "|" +
                   (IND_COMB == true ? "S" : "N") + "|" +
                   (IND_USINA == true ? "S" : "N") + "|" +
                   (IND_VA == true ? "S" : "N") + "|" +
                   (IND_EE == true ? "S" : "N") + "|" +
                   (IND_CART == true ? "S" : "N") + "|" +
                   (IND_FORM == true ? "S" : "N") + "|" +
                   (IND_AER == true ? "S" : "N") + "|" +
                   (IND_GIAF1 == true ? "S" : "N") + "|" +
                   (IND_GIAF3 == true ? "S" : "N") + "|" +
                   (IND_GIAF4 == true ? "S" : "N") + "|" +
                   (IND_REST_RESSARC_COMPL_ICMS == true ? "S" : "N") + "|";
        }
    }
}
