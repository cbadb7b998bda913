/*
 * Writes the F990 line with the QTD_LIN_F count assigned from outside. The class has default
 * internal access, and its ToString skips Texto.Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_F990
    {
        private string mvarREG;
        private int mvarQTD_LIN_F;

        public Registro_F990()
        {
            mvarREG = "F990";
        }

        public int QTD_LIN_F { get => mvarQTD_LIN_F; set => mvarQTD_LIN_F = value; }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarQTD_LIN_F.ToString() + "|";
            return line;
        }
    }
}
