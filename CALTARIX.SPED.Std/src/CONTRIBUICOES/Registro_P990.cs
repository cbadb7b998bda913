/*
 * Holds one integer and renders it as a pipe-delimited line: the fixed tag P990, then that value.
 */
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_P990
    {
        private string mvarREG;
        private int mvarQTD_LIN_P;

        public Registro_P990()
        {
            mvarREG = "P990";
        }

        public int QTD_LIN_P { get { return mvarQTD_LIN_P; } set { mvarQTD_LIN_P = value; } }

        /// <summary>
        /// With QTD_LIN_P at 7 the result is |P990|7|, and an unset value gives |P990|0|.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(mvarQTD_LIN_P)
                .Append("|")
                .ToString();
        }
    }
}
