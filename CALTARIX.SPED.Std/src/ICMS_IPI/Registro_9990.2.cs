/*
 * Writes |9990|QTD_LIN_9| from a count it stores but never computes; QTD_LIN_9 is 0 until the
 * caller sets it. The class has no access modifier, so it is internal to its assembly.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    class Registro_9990
    {
        private string mvarREG;
        private int mvarQTD_LIN_9;

        public Registro_9990()
        {
            mvarREG = "9990";
        }

        public int QTD_LIN_9 {
            get { return mvarQTD_LIN_9; }
            set { mvarQTD_LIN_9 = value; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarQTD_LIN_9.ToString() + "|";
            return a;
        }
    }
}
