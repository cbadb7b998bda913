/*
 * Holds one integer and renders it as a pipe-delimited line: the fixed tag M990, then that value.
 */
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_M990
    {
        private string mvarREG;
        private int mvarQTD_LIN_M;

        public Registro_M990()
        {
            mvarREG = "M990";
        }

        public int QTD_LIN_M { get { return mvarQTD_LIN_M; } set { mvarQTD_LIN_M = value; } }

        /// <summary>
        /// With QTD_LIN_M set to 42 the result is |M990|42|, and an unset value gives |M990|0|.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(mvarQTD_LIN_M)
                .Append("|")
                .ToString();
        }
    }
}
