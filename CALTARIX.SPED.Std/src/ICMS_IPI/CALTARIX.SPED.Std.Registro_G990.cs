/*
 * Holds the G990 tag and a QTD_LIN_G count and renders them as a two-field pipe-delimited line; a
 * count of 12 gives "|G990|12|". The count is stored as assigned with no check, and it prints 0 if
 * never set.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    internal class Registro_G990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_G;

        public Registro_G990()
        {
            mvarREG = "G990";
        }

        public Int32 QTD_LIN_G
        {
            get
            {
                return mvarQTD_LIN_G;
            }
            set
            {
                mvarQTD_LIN_G = value;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            saida += mvarQTD_LIN_G.ToString() + "|";
            return saida;
        }
    }
}
