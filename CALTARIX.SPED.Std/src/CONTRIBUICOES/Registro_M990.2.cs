/*
 * Writes the M990 line with the QTD_LIN_M count assigned from outside. The class has default
 * internal access, and its ToString skips Texto.Remover_Acentos.
 */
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

        public int QTD_LIN_M { get => mvarQTD_LIN_M; set => mvarQTD_LIN_M = value; }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarQTD_LIN_M.ToString() + "|";
            return line;
        }
    }
}
