/*
 * Record "1990" holds one integer count and writes it as "|1990|n|". The class has no access
 * modifier, so it is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_1990
    {
        #region Atributos

        string mvarREG;
        /// <summary>
        /// Defaults to 0, so an instance that is never set writes "|1990|0|".
        /// </summary>
        private int mvarQTD_LIN_1;
        #endregion

        #region Construtores

        public Registro_1990()
        {
            this.mvarREG = "1990";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public Int32 QTD_LIN_1
        {
            get
            {
                return mvarQTD_LIN_1;
            }
            set
            {
                this.mvarQTD_LIN_1 = value;
            }
        }

        #endregion

        public override string ToString()
        {
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarQTD_LIN_1 + "|";
                

        }

        #endregion
    }
}
