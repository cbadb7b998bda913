/*
 * Builds the closing count line of block E from a QTD_LIN_E value that the caller sets; a count of
 * 12 gives "|E990|12|". The class has no access modifier, so it is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_E990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_E;

        public Registro_E990()
        {
            this.mvarREG = "E990";
        }

        public Int32 QTD_LIN_E
        {
            get
            {
                return this.mvarQTD_LIN_E;
            }

            set
            {
                this.mvarQTD_LIN_E = value;
            }
        }

        public override String ToString()
        {
            return "|" + this.mvarREG + "|" +
            this.mvarQTD_LIN_E.ToString() + "|";
        }
    }
}
