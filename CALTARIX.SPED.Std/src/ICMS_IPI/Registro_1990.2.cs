/*
 * Writes |1990|QTD_LIN_1| from a count it stores but never computes; QTD_LIN_1 is 0 until the
 * caller sets it. The class has no access modifier, so it is internal to its assembly.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_1990
    {
        private string mvarREG;
        private int mvarQTD_LIN_1;

        public Registro_1990()
        {
            mvarREG = "1990";
        }

        public int QTD_LIN_1 {
            get { return mvarQTD_LIN_1; }
            set { mvarQTD_LIN_1 = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarQTD_LIN_1.ToString() + "|";
            return a;
        }
    }
}
