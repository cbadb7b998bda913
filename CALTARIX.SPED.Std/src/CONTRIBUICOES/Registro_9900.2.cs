/*
 * Pairs a register code with how many times it occurs, for register 9900, and writes them as a
 * pipe-delimited line. It can be filled through the two-argument constructor or through the
 * setters, and neither path checks values.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 9900 -     Registros do Arquivo
    /// </summary>
    public class Registro_9900
    {
        private string mvarREG;
        private string mvarREG_BLC;
        private Int32 mvarQTD_REG_BLC;

        public Registro_9900()
        {
            mvarREG = "9900";
        }

        /// <summary>
        /// Stores both arguments unchanged; the parameterless constructor leaves REG_BLC null and
        /// the count 0.
        /// </summary>
        public Registro_9900(string sREG_BLC, Int32 iQTD_REG_BLC)
        {
            mvarREG = "9900";
            mvarREG_BLC = sREG_BLC;
            mvarQTD_REG_BLC = iQTD_REG_BLC;
        }

        public string REG_BLC
        {
            get
            {
                return mvarREG_BLC;
            }
            set
            {
                mvarREG_BLC = value;
            }
        }

        public Int32 QTD_REG_BLC
        {
            get
            {
                return mvarQTD_REG_BLC;
            }
            set
            {
                mvarQTD_REG_BLC = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarREG_BLC + "|";
            // Example: new Registro_9900("0150", 3) yields "|9900|0150|3|".
            sRET += mvarQTD_REG_BLC.ToString("0") + "|";
            return sRET;
        }
    }
}
