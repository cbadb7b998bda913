/*
 * Record "1001" has no settable data and writes a fixed indicator as "|1001|n|".
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_1001
    {
        #region Atributos

        string mvarREG;

        #endregion

        #region Construtores

        public Registro_1001()
        {
            this.mvarREG = "1001";
        }

        #endregion

        #region Métodos Públicos

        #region Getters Only

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Always returns Bloco_sem_dados_informados whatever the state, so every line this
                // class writes carries that enum's numeric value.
                return Util.eIND_MOV.Bloco_sem_dados_informados;             
            }
        }

        #endregion

        public override string ToString()
        {
            // The indicator is converted to Int16 and formatted with "0", which gives no leading
            // zeros.
            return

                "|" +
                this.mvarREG + "|" +
                Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
                

        }

        #endregion
    }
}
