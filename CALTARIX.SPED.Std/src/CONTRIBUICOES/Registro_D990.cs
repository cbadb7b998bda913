/*
 * Renders the D990 line carrying QTD_LIN_D, a count the caller must compute and set before calling
 * ToString; the class is internal and writes without Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_D990
    {
        private string mvarREG;
        private int mvarQTD_LIN_D;
        public Registro_D990()
        {
            mvarREG = "D990";
        }
        public int QTD_LIN_D
        {
            get
            {
                return mvarQTD_LIN_D;
            }
            set
            {
                mvarQTD_LIN_D = value;
            }
        }
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                    this.mvarQTD_LIN_D.ToString() + "|";
        }
    }
}
