using System.Collections.Generic;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Holds thirteen yes/no flags, each false by default, and writes them as S or N in declaration
    /// order after 1010. It also exposes a list of Registro_1601 entries for callers to fill.
    /// ToString never reads that list, so those entries must be written by whoever emits this line.
    /// </summary>
    public class Registro_1010
    {
        private string mvarREG = "1010";

        public bool IND_EXP { get; set; } = false;

        public bool IND_CCRF { get; set; } = false;

        public bool IND_COMB { get; set; } = false;

        public bool IND_USINA { get; set; } = false;

        public bool IND_VA { get; set; } = false;

        public bool IND_EE { get; set; } = false;

        public bool IND_CART { get; set; } = false;

        public bool IND_FORM { get; set; } = false;

        public bool IND_AER { get; set; } = false;

        public bool IND_GIAF1 { get; set; } = false;

        public bool IND_GIAF3 { get; set; } = false;

        public bool IND_GIAF4 { get; set; } = false;

        public bool IND_REST_RESSARC_COMPL_ICMS { get; set; } = false;

        /// <summary>
        /// The setter is private, so the list instance is fixed; callers add to it rather than
        /// replace it.
        /// </summary>
        public List<Registro_1601> Registros_1601 { get; private set; } = new List<Registro_1601>();

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            // For example, with only IND_EXP true the line is |1010|S|N|N|N|N|N|N|N|N|N|N|N|N|.
            a += (IND_EXP ? "S" : "N") + "|";
            a += (IND_CCRF ? "S" : "N") + "|";
            a += (IND_COMB ? "S" : "N") + "|";
            a += (IND_USINA ? "S" : "N") + "|";
            a += (IND_VA ? "S" : "N") + "|";
            a += (IND_EE ? "S" : "N") + "|";
            a += (IND_CART ? "S" : "N") + "|";
            a += (IND_FORM ? "S" : "N") + "|";
            a += (IND_AER ? "S" : "N") + "|";
            a += (IND_GIAF1 ? "S" : "N") + "|";
            a += (IND_GIAF3 ? "S" : "N") + "|";
            a += (IND_GIAF4 ? "S" : "N") + "|";
            a += (IND_REST_RESSARC_COMPL_ICMS ? "S" : "N") + "|";
            return a;
        }
    }
}
