/*
 * Builds the closing count line of block H from QTD_LIN_H, which the caller sets; a count of 3
 * gives "|H990|3|". The class is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_H990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_H;

        public Registro_H990()
        {
            this.mvarREG = "H990";
        }

        public Int32 QTD_LIN_H
        {
            get
            {
                return this.mvarQTD_LIN_H;
            }

            set
            {
                this.mvarQTD_LIN_H = value;
            }
        }

        public override String ToString()
        {
            return "|" + this.mvarREG + "|" +
            this.mvarQTD_LIN_H.ToString() + "|";
        }
    }
}
