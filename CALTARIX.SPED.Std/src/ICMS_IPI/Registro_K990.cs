/*
 * Builds the pipe-delimited K990 line from a line count, QTD_LIN_K, which the caller assigns;
 * nothing here computes it.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class Registro_K990
    {
        private string mvarREG;
        private int mvarQTD_LIN_K;

        public Registro_K990()
        {
            mvarREG = "K990";
        }

        public int QTD_LIN_K
        {
            get
            {
                return mvarQTD_LIN_K;
            }
            set
            {
                mvarQTD_LIN_K = value;
            }
        }

        public override string ToString()
        {
            // The count is written with int.ToString(), so 15 gives "|K990|15|".
            return "|" + mvarREG + "|" + mvarQTD_LIN_K.ToString() + "|";
        }
    }
}
