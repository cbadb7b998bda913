/*
 * Record "0205" holds a text field, two dates and a code, and writes them as a pipe-delimited line
 * after Remover_Acentos. The dates are stored as text as soon as they are set.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0205
    {
        #region Atributos

        string mvarREG;
        string mvarDESCR_ANT_ITEM;
        string mvarDT_INI;
        string mvarDT_FIM;
        string mvarCOD_ANT_ITEM;
        #endregion

        #region Construtores

        public Registro_0205()
        {
            this.mvarREG = "0205";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string DESCR_ANT_ITEM
        {
            get
            {
                return mvarDESCR_ANT_ITEM;
            }
            set
            {
                value = value.Trim();
                mvarDESCR_ANT_ITEM = value;
            }
        }


        /// <summary>
        /// Write-only. The DateTime is converted at once with "ddMMyyyy", giving a two-digit day, a
        /// two-digit month and a four-digit year with no separators, and the time of day is
        /// dropped. If it is never set, the field is written empty.
        /// </summary>
        public DateTime DT_INI
        {
            set
            {
                mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIM
        {
            set
            {
                mvarDT_FIM = value.ToString("ddMMyyyy");
            }
        }

        public string COD_ANT_ITEM
        {
            get
            {
                return mvarCOD_ANT_ITEM;
            }
            set
            {
                // Trimmed before the check. Up to 60 characters are kept; 61 or more throws.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_ANT_ITEM = value;
            }
        }





        #endregion

        public override string ToString()
        {
            // Fields are written in declaration order, and the whole line goes through
            // Remover_Acentos before it is returned.
            return Funcoes.Texto.Remover_Acentos

                (
                "|" +
                this.mvarREG + "|" +
                this.mvarDESCR_ANT_ITEM + "|" +
                this.mvarDT_INI + "|" +
                this.mvarDT_FIM + "|" +
                this.mvarCOD_ANT_ITEM + "|"
                );
                

        }

        #endregion
    }


}
