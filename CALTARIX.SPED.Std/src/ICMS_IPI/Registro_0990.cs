/*
 * Closes block 0 with a line that carries the count held in QTD_LIN_0. The count is whatever the
 * caller assigns; nothing here computes it.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    internal class Registro_0990
    {
        private string mvarREG = "0990";
        private int mvarQTD_LIN_0;

        public Registro_0990()
        {
            this.mvarREG = "0990";
        }

        public int QTD_LIN_0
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
            // Renders as "|0990|n|", with n in plain integer form.
            return "|" + mvarREG + "|" +
                        mvarQTD_LIN_0.ToString() + "|";
        }
    }
}
