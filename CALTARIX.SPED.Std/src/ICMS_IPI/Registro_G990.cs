/*
 * Builds the closing count line of block G from QTD_LIN_G, which the caller sets; if it is left
 * unset the line is "|G990|0|". The class is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_G990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_G;

        public Registro_G990()
        {
            this.mvarREG = "G990";
        }

        public Int32 QTD_LIN_G
        {
            get
            {
                return this.mvarQTD_LIN_G;
            }

            set
            {
                this.mvarQTD_LIN_G = value;
            }
        }

        public override String ToString()
        {
            return "|" + this.mvarREG + "|" +
            this.mvarQTD_LIN_G.ToString() + "|";
        }
    }
}
