/*
 * Holds the E990 tag and a QTD_LIN_E count and renders them as a two-field pipe-delimited line; a
 * count of 12 gives "|E990|12|". The count is stored as assigned with no check, and it prints 0 if
 * never set.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    internal class Registro_E990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_E;

        public Registro_E990()
        {
            mvarREG = "E990";
        }

        public Int32 QTD_LIN_E
        {
            get
            {
                return mvarQTD_LIN_E;
            }
            set
            {
                mvarQTD_LIN_E = value;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            saida += mvarQTD_LIN_E.ToString() + "|";
            return saida;
        }
    }
}
