/*
 * Record "0190" pairs a unit code with a description and writes them as a pipe-delimited line.
 * Registro_0140 keeps instances in Registros_0190 and finds them by UNID.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0190
    {
        #region Atributos

        string mvarREG;
        string mvarUNID;
        string mvarDESCR;
        #endregion

        #region Construtores

        public Registro_0190()
        {
            this.mvarREG = "0190";
        }

        /// <summary>
        /// This constructor assigns the fields directly, bypassing the setters' trimming and the
        /// 6-character check. Existe_Registro_0190 then compares against the value exactly as it
        /// was stored here.
        /// </summary>
        public Registro_0190(string sUNID, string sDESCR)
        {
            this.mvarREG = "0190";
            this.mvarUNID = sUNID;
            this.mvarDESCR = sDESCR;
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string UNID
        {
            get
            {
                return mvarUNID;
            }
            set
            {
                // Trimmed first. Up to 6 characters are kept; 7 or more throws.
                value = value.Trim();
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }

                mvarUNID = value;
            }
        }

        public string DESCR
        {
            get
            {
                return mvarDESCR;
            }
            set
            {
                // Only trimmed, with no length limit.
                value = value.Trim();
                mvarDESCR = value;
            }
        }


        #endregion

        public override string ToString()
        {
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarUNID + "|" +
                this.mvarDESCR + "|";
                

        }

        #endregion
    }
}
