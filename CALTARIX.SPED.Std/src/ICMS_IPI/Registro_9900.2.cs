/*
 * One entry of the per-type totals: the record type it counts and how many lines of that type the
 * file holds, written as a pipe-delimited line. The file writer creates entries with the
 * two-argument constructor and raises QTD_REG_BLC as more lines of the same type appear.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_9900
    {
        private string mvarREG;
        private string mvarREG_BLC;
        private int mvarQTD_REG_BLC;

        public Registro_9900()
        {
            mvarREG = "9900";
        }

        public Registro_9900(string sREG_BLC, int iQTD_REG_BLC)
        {
            mvarREG = "9900";
            mvarREG_BLC = sREG_BLC;
            mvarQTD_REG_BLC = iQTD_REG_BLC;
        }

        public string REG_BLC {
            get { return mvarREG_BLC; }
            set { mvarREG_BLC = value; }
        }

        public int QTD_REG_BLC {
            get { return mvarQTD_REG_BLC; }
            set { mvarQTD_REG_BLC = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarREG_BLC + "|";
            // The conversion to UInt32 throws OverflowException for a negative count.
            a += Convert.ToUInt32(mvarQTD_REG_BLC).ToString("0") + "|";
            return a;
        }
    }
}
