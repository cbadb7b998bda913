/*
 * Record "0990" holds one integer count and writes it as "|0990|n|". The class has no access
 * modifier, so it is internal to this assembly.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    class Registro_0990
    {
        #region Atributos

        string mvarREG;
        /// <summary>
        /// Defaults to 0, so an instance that is never set writes "|0990|0|".
        /// </summary>
        private int mvarQTD_LIN_0;
        #endregion

        #region Construtores

        public Registro_0990()
        {
            this.mvarREG = "0990";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public Int32 QTD_LIN_0
        {
            get
            {
                return mvarQTD_LIN_0;
            }
            set
            {
                this.mvarQTD_LIN_0 = value;
            }
        }

        #endregion

        public override string ToString()
        {
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarQTD_LIN_0 + "|";
                

        }

        #endregion
    }
}
