/*
 * Holds a code and free text and writes them as |0450|COD_INF|TXT|. The TXT setter turns line
 * breaks into spaces and runs the text through Texto helpers so that the field stays on one line.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_0450
    {
        private string mvarREG;
        private string mvarCOD_INF;
        private string mvarTXT;

        public Registro_0450()
        {
            mvarREG = "0450";
        }

        public string COD_INF {
            get { return mvarCOD_INF; }
            set
            {
                value = value.Trim();
                if ((value.Length > 6))
                {
                    throw new Exception("Registro_0450.COD_INF: Tamanho máximo de 6 caracteres");
                }
                else
                {
                    mvarCOD_INF = value;
                }
            }
        }

        public string TXT {
            get { return mvarTXT; }
            set
            {
                // Environment.NewLine and \r\n are replaced first, so a CRLF pair becomes one
                // space rather than two; lone \r and \n follow. For example, "a\r\nb\nc" becomes
                // "a b c". A null value throws at the first Replace.
                value = value.Replace(Environment.NewLine, " ");
                value = value.Replace("\r\n", " ");
                value = value.Replace("\r", " ");
                value = value.Replace("\n", " ");
                value = Texto.Remover_Caracter_Especial(value);
                // Trim runs after Texto.Pegar_Esquerda with 255, so trailing spaces in its result
                // are dropped as well.
                value = Texto.Pegar_Esquerda(value, 255).Trim();
                mvarTXT = value;
            }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarCOD_INF + "|";
            a += mvarTXT + "|";
            return a;
        }
    }
}
