/*
 * Closes block 1 with a line carrying the count stored in QTD_LIN_1, which the caller assigns and
 * this class never derives.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_1990
    {
        private string mvarREG = "1990";
        private int mvarQTD_LIN_1;

        public Registro_1990()
        {
            this.mvarREG = "1990";
        }

        public int QTD_LIN_1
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
            // Renders as "|1990|n|".
            return "|" + mvarREG + "|" +
                        mvarQTD_LIN_1.ToString() + "|";
        }
    }
}
