using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro "0015"
    /// </summary>
    public class Registro_0015
    {
        #region Variáveis

        private string mvarREG;
        private string mvarUF_ST;
        private string mvarIE_ST;
        #endregion

        #region Construtores

        public Registro_0015()
        {
            mvarREG = "0015";
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Sigla da unidade da federação da IE do contribuinte substituto (neste estado o declarante é substituto tributário)
        /// </summary>
        public string UF_ST
        {
            get
            {
                return mvarUF_ST;
            }
            set
            {
                // Trimmed and upper-cased before the lookup, the same as Registro_0000.UF. Null
                // throws.
                value = value.Trim().ToUpper();
                if (Std.Util.Is_UF_Valida(value) == false)
                {
                    throw new Exception("UF Inválida");
                }
                else
                {
                    mvarUF_ST = value;
                }
            }
        }

        /// <summary>
        /// Inscrição Estadual do contribuinte substituto perante a UF (neste estado o declarante é substituto tributário)
        ///Valor válido: número de inscrição estadual do contribuinte na UF
        /// </summary>
        public string IE_ST
        {
            get
            {
                return mvarIE_ST;
            }
            set
            {
                // Trimmed, then passed through Pegar_Numeros. Empty is accepted. More than 14
                // characters throws and keeps the previous value.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                if (value.Length > 0)
                {
                    if (value.Length > 14)
                    {
                        throw new Exception("Inscrição Estadual inválida");
                    }
                }
                mvarIE_ST = value;
            }
        }
        #endregion

        #region Métodos
        public override string ToString()
        {
            // Output is "|0015|UF_ST|IE_ST|". Fields that were never set are written empty.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG +
                     "|" + mvarUF_ST +
                     "|" + mvarIE_ST +
                     "|");
        }
        #endregion
    }
}
