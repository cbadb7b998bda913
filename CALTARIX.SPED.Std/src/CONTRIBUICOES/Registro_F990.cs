/*
 * Renders the F990 line carrying QTD_LIN_F, a count the caller must compute and set before calling
 * ToString; the class is internal and writes without Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_F990
    {
        private string mvarREG;
        private int mvarQTD_LIN_F;
        public Registro_F990()
        {
            mvarREG = "F990";
        }
        public int QTD_LIN_F
        {
            get
            {
                return mvarQTD_LIN_F;
            }
            set
            {
                mvarQTD_LIN_F = value;
            }
        }
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                    this.mvarQTD_LIN_F.ToString() + "|";
        }
    }
}
