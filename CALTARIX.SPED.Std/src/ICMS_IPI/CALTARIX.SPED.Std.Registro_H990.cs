/*
 * Holds the H990 tag and a QTD_LIN_H count and renders them as a two-field pipe-delimited line; a
 * count of 12 gives "|H990|12|". The count is stored as assigned with no check, and it prints 0 if
 * never set.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    internal class Registro_H990
    {
        private String mvarREG;
        private Int32 mvarQTD_LIN_H;

        public Registro_H990()
        {
            mvarREG = "H990";
        }

        public Int32 QTD_LIN_H
        {
            get
            {
                return mvarQTD_LIN_H;
            }
            set
            {
                mvarQTD_LIN_H = value;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            saida += mvarQTD_LIN_H.ToString() + "|";
            return saida;
        }
    }
}
