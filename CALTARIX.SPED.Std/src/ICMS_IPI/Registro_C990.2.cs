/*
 * Closes block C with a line that carries the block's line count. A caller must assign QTD_LIN_C
 * before calling ToString.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro Encerramento do Bloco C
    /// </summary>
    internal class Registro_C990
    {
        #region Variaveis locais
        private string mvarREG;
        private int mvarQTD_LIN_C;
        #endregion
        #region Public Methods
        public Registro_C990()
        {
            mvarREG = "C990";
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Quantidade de Linhas do Bloco C
        /// </summary>
        public int QTD_LIN_C
        {
            get
            {
                return mvarQTD_LIN_C;
            }
            set
            {
                mvarQTD_LIN_C = value;
            }
        }
        #endregion
        #region Public Methods
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            // The count is written as a plain integer, so QTD_LIN_C = 42 gives "|C990|42|", and an
            // unset count gives "|C990|0|".
            mvarTXT = mvarTXT + this.mvarQTD_LIN_C.ToString() + "|";
            return mvarTXT;
        }
        #endregion
    }
}
