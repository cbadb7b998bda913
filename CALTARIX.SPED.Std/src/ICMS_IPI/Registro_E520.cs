/*
 * Carries the seven IPI balance amounts of a period, each a write-only decimal, and writes them as
 * one pipe-delimited line after the record code. Nothing here derives one amount from the others:
 * each value, including VL_SC_IPI and VL_SD_IPI, is whatever the caller assigned. Instances are
 * created in the Registro_E500 constructor and reached through that class's Registro_E520
 * property.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E520
    {
        #region Atributos

        private String mvarREG;
        private Decimal mvarVL_SD_ANT_IPI;
        private Decimal mvarVL_DEB_IPI;
        private Decimal mvarVL_CRED_IPI;
        private Decimal mvarVL_OD_IPI;
        private Decimal mvarVL_OC_IPI;
        private Decimal mvarVL_SC_IPI;
        private Decimal mvarVL_SD_IPI;

        #endregion

        #region Métodos

        /// <summary>
        /// Only the code is set here. All amounts start at 0, so an untouched record still writes
        /// seven formatted zero values.
        /// </summary>
        public Registro_E520()
        {
            this.mvarREG = "E520";
        }

        #endregion

        #region Propriedades Públicas

        public Decimal VL_SD_ANT_IPI
        {
            set
            {
                this.mvarVL_SD_ANT_IPI = value;
            }
        }

        public Decimal VL_DEB_IPI
        {
            set
            {
                this.mvarVL_DEB_IPI = value;
            }
        }

        public Decimal VL_CRED_IPI
        {
            set
            {
                this.mvarVL_CRED_IPI = value;
            }
        }

        public Decimal VL_OD_IPI
        {
            set
            {
                this.mvarVL_OD_IPI = value;
            }
        }

        public Decimal VL_OC_IPI
        {
            set
            {
                this.mvarVL_OC_IPI = value;
            }
        }

        public Decimal VL_SC_IPI
        {
            set
            {
                this.mvarVL_SC_IPI = value;
            }
        }

        public Decimal VL_SD_IPI
        {
            set
            {
                this.mvarVL_SD_IPI = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // The order is VL_SD_ANT_IPI, VL_DEB_IPI, VL_CRED_IPI, VL_OD_IPI, VL_OC_IPI,
            // VL_SC_IPI, VL_SD_IPI, each formatted with 2 and pt-BR, which gives nine pipes in
            // total.
            return "|" + this.mvarREG + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_SD_ANT_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_DEB_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_CRED_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_OD_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_OC_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_SC_IPI, 2, false, "pt-BR") + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_SD_IPI, 2, false, "pt-BR") + "|";
        }
    }
}
