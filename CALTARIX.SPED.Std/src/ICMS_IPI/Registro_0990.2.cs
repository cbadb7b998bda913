/*
 * Writes the line |0990|QTD_LIN_0| from a count that this class only stores; the caller must
 * compute and set QTD_LIN_0, which is 0 until then.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_0990
    {
        private string mvarREG;
        private int mvarQTD_LIN_0;

        public Registro_0990()
        {
            mvarREG = "0990";
        }

        public int QTD_LIN_0 {
            get { return mvarQTD_LIN_0; }
            set { mvarQTD_LIN_0 = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarQTD_LIN_0.ToString() + "|";
            return a;
        }
    }
}
