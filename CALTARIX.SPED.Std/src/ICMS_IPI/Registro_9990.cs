/*
 * Closes block 9 with a line carrying the count stored in QTD_LIN_9, which is set from outside.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_9990
    {
        private string mvarREG = "9990";
        private int mvarQTD_LIN_9;

        public Registro_9990()
        {
            this.mvarREG = "9990";
        }

        public int QTD_LIN_9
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
            // Renders as "|9990|n|".
            return "|" + mvarREG + "|" + mvarQTD_LIN_9.ToString() + "|";
        }
    }
}
