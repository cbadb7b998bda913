/*
 * Writes |B990|QTD_LIN_B| from a count it only stores; the caller must compute and set QTD_LIN_B,
 * which is 0 until then. The class has no access modifier, so it is internal to its assembly.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_B990
    {
        private string mvarREG;
        private int mvarQTD_LIN_B;

        public Registro_B990()
        {
            mvarREG = "B990";
        }

        public int QTD_LIN_B {
            get { return mvarQTD_LIN_B; }
            set { mvarQTD_LIN_B = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarQTD_LIN_B.ToString() + "|";
            return a;
        }
    }
}
