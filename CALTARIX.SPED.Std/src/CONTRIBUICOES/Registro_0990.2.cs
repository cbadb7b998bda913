/*
 * Closes block 0 with a line count and writes "|0990|count|". The class is internal, and the count
 * is supplied from outside; it is 0 until assigned.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0990 - Encerramento do Bloco 0
    /// </summary>
    class Registro_0990
    {
        private string mvarREG;
        private Int32 mvarQTD_LIN_0;

        public Registro_0990()
        {
            mvarREG = "0990";
        }

        public Int32 QTD_LIN_0
        {
            get
            {
                return mvarQTD_LIN_0;
            }
            set
            {
                mvarQTD_LIN_0 = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // Int32.ToString() with no format; a count of 42 produces "|0990|42|".
            sRET += mvarQTD_LIN_0.ToString() + "|";
            return sRET;
        }
    }
}
