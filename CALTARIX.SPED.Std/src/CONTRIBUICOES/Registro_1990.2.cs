/*
 * Closes block 1 with a line count and writes "|1990|count|". The class is internal, and the count
 * stays 0 until set.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_1990
    {
        private string mvarREG;
        private Int32 mvarQTD_LIN_1;

        public Registro_1990()
        {
            mvarREG = "1990";
        }

        public Int32 QTD_LIN_1
        {
            get
            {
                return mvarQTD_LIN_1;
            }
            set
            {
                mvarQTD_LIN_1 = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // The count is written with Int32.ToString(); 7 gives "|1990|7|".
            sRET += mvarQTD_LIN_1.ToString() + "|";
            return sRET;
        }
    }
}
