/*
 * Renders the C990 line carrying QTD_LIN_C, a count the caller must compute and set before calling
 * ToString; the class is internal and its output skips Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_C990
    {
        private string mvarREG;
        private int mvarQTD_LIN_C;
        public Registro_C990()
        {
            mvarREG = "C990";
        }
        public int QTD_LIN_C
        {
            get
            {
                return mvarQTD_LIN_C;
            }
            set
            {
                mvarQTD_LIN_C = value;
            }
        }
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                    this.mvarQTD_LIN_C.ToString() + "|";
        }
    }
}
