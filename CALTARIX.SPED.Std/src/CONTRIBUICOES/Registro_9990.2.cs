/*
 * Closes block 9 with a line count and writes "|9990|count|". The class is internal, and the count
 * is 0 until assigned from outside.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 9990 - Encerramento do Bloco 9
    /// </summary>
    class Registro_9990
    {
        private string mvarREG;
        private Int32 mvarQTD_LIN_9;

        public Registro_9990()
        {
            mvarREG = "9990";
        }

        public Int32 QTD_LIN_9
        {
            get
            {
                return mvarQTD_LIN_9;
            }
            set
            {
                mvarQTD_LIN_9 = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // The count is written with Int32.ToString(); 12 gives "|9990|12|".
            sRET += mvarQTD_LIN_9.ToString() + "|";
            return sRET;
        }
    }
}
