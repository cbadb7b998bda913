/*
 * Closes block B with a line carrying the count stored in QTD_LIN_B, which the caller assigns.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_B990
    {
        private string mvarREG = "B990";
        private int mvarQTD_LIN_B;

        public Registro_B990()
        {
            this.mvarREG = "B990";
        }

        public int QTD_LIN_B
        {
            get
            {
                return mvarQTD_LIN_B;
            }
            set
            {
                mvarQTD_LIN_B = value;
            }
        }

        public override string ToString()
        {
            // Renders as "|B990|n|".
            return "|" + mvarREG + "|" +
                        mvarQTD_LIN_B.ToString() + "|";
        }
    }
}
