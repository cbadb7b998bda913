/*
 * Holds one register 0450 line, an information code with free text. The text setter flattens all
 * line breaks to spaces, removes special characters, cuts the result to 255 characters and trims
 * it. This guarantees the stored text fits on a single output line. ToString writes the two values
 * between pipes with no further processing.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0450
    {
        private string mvarREG = "0450";
        private string mvarCOD_INF;
        private string mvarTXT;

        public Registro_0450()
        {
            this.mvarREG = "0450";
        }

        public string COD_INF
        {
            get { return mvarCOD_INF; }
            set
            {
                value = value.Trim();

                // The message names the class and property, unlike the other setters in this
                // namespace.
                if (value.Length > 6)
                {
                    throw new Exception("Registro_0450.COD_INF: Tamanho máximo de 6 caracteres");
                }

                mvarCOD_INF = value;
            }
        }

        public string TXT
        {
            get
            {
                return mvarTXT;
            }
            set
            {
                // Windows-style pairs are replaced before lone CR or LF, so "a\r\nb" becomes "a b"
                // with one space, not two.
                value = value.Replace(Environment.NewLine, " ");
                value = value.Replace("\r\n", " ");
                value = value.Replace("\r", " ");
                value = value.Replace("\n", " ");
                value = Texto.Remover_Caracter_Especial(value);
                // Trimming happens after the cut, so the stored text can be shorter than 255
                // characters, but never longer than what Texto.Pegar_Esquerda returns.
                value = Texto.Pegar_Esquerda(value, 255).Trim();
                mvarTXT = value;
            }
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                        mvarCOD_INF + "|" +
                        mvarTXT + "|";
        }
    }
}
