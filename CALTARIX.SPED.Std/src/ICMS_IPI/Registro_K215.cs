/*
 * Holds one destination item code and one quantity, both write-only, and writes them as REG,
 * COD_ITEM_DES and QTD_DES between pipes, with the quantity formatted with 3 and pt-BR. Lists of
 * this record sit directly on Registro_K100, not under K210.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K215
    {
        #region Atributos

        private String myREG;
        private String myCOD_ITEM_DES;
        private Decimal myQTD_DES;

        #endregion

        #region Métodos

        public Registro_K215()
        {
            this.myREG = "K215";
        }

        #endregion

        #region Propriedades Públicas

        public String COD_ITEM_DES
        {
            set
            {
                this.myCOD_ITEM_DES = value;
            }
        }

        public Decimal QTD_DES
        {
            set
            {
                this.myQTD_DES = value;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myCOD_ITEM_DES + "|" +
                   Numeros.Formatar_Numero(this.myQTD_DES, 3, false, "pt-BR") + "|";
        }
    }
}
