/*
 * Record "0450" pairs a short code with free text and writes them as a pipe-delimited line. Both
 * values are trimmed when they are set.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0450
    {
        #region Atributos

        string mvarREG;
        string mvarCOD_INF;
        string mvarTXT;
        #endregion

        #region Construtores

        public Registro_0450()
        {
            this.mvarREG = "0450";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string COD_INF
        {
            get
            {
                return mvarCOD_INF;
            }
            set
            {
                // Trimmed before the check. Up to 10 characters are kept; 11 or more throws.
                value = value.Trim();
                if (value.Length > 10)
                {
                    throw new Exception("Tamanho máximo de 10 caracteres");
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
                // Only trimmed, with no length limit on the text.
                value = value.Trim();
                mvarTXT = value;
            }
        }


        #endregion

        public override string ToString()
        {
            // The fields are joined without Remover_Acentos, and unset values come out as empty
            // fields.
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarCOD_INF + "|" +
                this.mvarTXT + "|";

        }

        #endregion
    }
}
