/*
 * Holds one block name and a record count, and renders them as a single pipe-delimited line that
 * starts with the fixed code "9900". The values can be passed to the constructor or set later
 * through the properties, and ToString reads the current fields each time it is called.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_9900
    {
        private string mvarREG = "9900";
        /// <summary>
        /// If this is never set it stays null, so a default instance writes "|9900||0|".
        /// </summary>
        private string mvarREG_BLC;
        private int mvarQTD_REG_BLC;

        public Registro_9900()
        {
            this.mvarREG = "9900";
        }

        /// <summary>
        /// Values are stored without checks.
        /// </summary>
        public Registro_9900(string sREG_BLC, int iQTD_REG_BLC)
        {
            this.mvarREG = "9900";
            this.mvarREG_BLC = sREG_BLC;
            this.mvarQTD_REG_BLC = iQTD_REG_BLC;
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

        public int QTD_REG_BLC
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

        /// <summary>
        /// For example, a block name of "C100" with a count of 3 gives "|9900|C100|3|".
        /// </summary>
        public override string ToString()
        {
            // Convert.ToUInt32 throws OverflowException for a negative count,
            // so counts must not be negative.
            return "|" + mvarREG + "|" +
                        mvarREG_BLC + "|" +
                        Convert.ToUInt32(mvarQTD_REG_BLC).ToString("0") + "|";
        }
    }
}
