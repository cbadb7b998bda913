/*
 * Formats a two-field line: |C990| followed by the count set through QTD_LIN_C. Nothing here
 * computes the count, so the caller must set it; 42 gives |C990|42|.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_C990
    {
        private string mvarREG;
        private int mvarQTD_LIN_C;

        public Registro_C990()
        {
            this.mvarREG = "C990";
        }

        public int QTD_LIN_C
        {
            get
            {
                return this.mvarQTD_LIN_C;
            }
            set
            {
                this.mvarQTD_LIN_C = value;
            }
        }

        public override string ToString()
        {
            return "|" + this.mvarREG + "|" + this.mvarQTD_LIN_C.ToString() + "|";
        }

    }
}
