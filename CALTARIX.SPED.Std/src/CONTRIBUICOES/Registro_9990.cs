/*
 * Record "9990" holds one integer count and writes it as "|9990|n|". The class has no access
 * modifier, so it is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_9990
    {
        #region Atributos

        string mvarREG;
        /// <summary>
        /// Defaults to 0, so an instance that is never set writes "|9990|0|".
        /// </summary>
        private int mvarQTD_LIN_9;
        #endregion

        #region Construtores

        public Registro_9990()
        {
            this.mvarREG = "9990";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public Int32 QTD_LIN_9
        {
            get
            {
                return mvarQTD_LIN_9;
            }
            set
            {
                this.mvarQTD_LIN_9 = value;
            }
        }

        #endregion

        public override string ToString()
        {
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarQTD_LIN_9 + "|";
                

        }

        #endregion
    }
}
