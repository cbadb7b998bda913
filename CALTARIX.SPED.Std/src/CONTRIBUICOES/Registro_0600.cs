/*
 * Record "0600" holds a date and two text fields and writes them as a pipe-delimited line. The
 * date is converted to text in its setter, and the other two values are trimmed and
 * length-checked.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0600
    {
        #region Atributos

        string mvarREG;
        string mvarDT_ALT;
        string mvarCOD_CCUS;
        string mvarCCUS;
        #endregion

        #region Construtores

        public Registro_0600()
        {
            this.mvarREG = "0600";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public DateTime DT_ALT
        {
            set
            {
                // Write-only. The date is converted at once with "ddMMyyyy" and the time part is
                // dropped. An unset date is written as an empty field.
                this.mvarDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public string COD_CCUS
        {
            get
            {
                return mvarCOD_CCUS;
            }
            set
            {
                // Trimmed before the check. Up to 255 characters are kept; 256 or more throws.
                value = value.Trim();
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }

                mvarCOD_CCUS = value;
            }
        }

        public string CCUS
        {
            get
            {
                return mvarCCUS;
            }
            set
            {
                // Trimmed, then any value longer than 60 characters throws.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                mvarCCUS = value;
            }
        }





        #endregion

        public override string ToString()
        {
            // The fields are joined in declaration order without Remover_Acentos.
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarDT_ALT + "|" +
                this.mvarCOD_CCUS + "|" +
                this.mvarCCUS + "|";
                

        }

        #endregion
    }
}
