/*
 * Writes the C990 line, whose only data is the integer QTD_LIN_C assigned from outside. The class
 * is internal, and its ToString does not call Texto.Remover_Acentos.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    internal class Registro_C990
    {
        private string mvarREG;
        private int mvarQTD_LIN_C;

        public Registro_C990()
        {
            mvarREG = "C990";
        }

        public int QTD_LIN_C { get => mvarQTD_LIN_C; set => mvarQTD_LIN_C = value; }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarQTD_LIN_C.ToString() + "|";
            return line;
        }

    }
}
