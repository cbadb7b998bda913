/*
 * Represents one period header with an indicator and start and end dates. It owns a list of E510
 * lines and exactly one E520 totals record. Both children are created in the constructor and
 * exposed through getter-only properties, so callers add to them or fill them in place. ToString
 * writes only the four header fields.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E500
    {
        #region Atributos

        private String mvarREG;
        private Util.eIND_APUR mvarIND_APUR;
        private String mvarDT_INI;
        private String mvarDT_FIN;
        private List<Registro_E510> mvarRegistros_E510;
        private Registro_E520 mvarRegistro_E520;

        #endregion

        #region Métodos

        public Registro_E500()
        {
            this.mvarREG = "E500";
            this.mvarRegistros_E510 = new List<Registro_E510>();
            // There is one E520 per E500. It is created here and can never be replaced, because
            // the property has no setter.
            this.mvarRegistro_E520 = new Registro_E520();
        }

        #endregion

        #region Propriedades Públicas

        public Util.eIND_APUR IND_APUR
        {
            set
            {
                this.mvarIND_APUR = value;
            }
        }

        public DateTime DT_INI
        {
            set
            {
                // Both dates are converted to ddMMyyyy text when assigned. A date that is never
                // set leaves its slot empty.
                this.mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                this.mvarDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        public List<Registro_E510> Registros_E510
        {
            get
            {
                return this.mvarRegistros_E510;
            }
        }

        public Registro_E520 Registro_E520
        {
            get
            {
                return this.mvarRegistro_E520;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.mvarREG + "|" +
                ((Int16)this.mvarIND_APUR).ToString("0") + "|" +
                this.mvarDT_INI + "|" +
                this.mvarDT_FIN + "|";
        }
    }
}
