/*
 * Writes the D990 line with the QTD_LIN_D count assigned from outside. The class has default
 * internal access, and its ToString skips Texto.Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_D990
    {
        private string mvarREG;
        private int mvarQTD_LIN_D;

        public Registro_D990()
        {
            mvarREG = "D990";
        }

        public int QTD_LIN_D { get => mvarQTD_LIN_D; set => mvarQTD_LIN_D = value; }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarQTD_LIN_D.ToString() + "|";
            return line;
        }

    }
}
