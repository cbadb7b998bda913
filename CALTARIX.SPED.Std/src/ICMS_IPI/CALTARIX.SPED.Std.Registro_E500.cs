/*
 * Holds one E500 line's IND_APUR indicator and period, along with a list of Registro_E510 children
 * and a single Registro_E520. ToString renders only its own four fields. The children are exposed
 * through get-only properties, so they can be filled but never replaced. The scalar fields are
 * write-only.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E500
    {
        private String mvarREG;
        private Util.eIND_APUR mvarIND_APUR;
        private String mvarDT_INI;
        private String mvarDT_FIN;

        private List<Registro_E510> mvarRegistros_E510;
        private Registro_E520 mvarRegistro_E520;

        public Registro_E500()
        {
            mvarREG = "E500";
            mvarRegistros_E510 = new List<Registro_E510>();
            // The E520 child exists from construction, so callers set its values on this instance.
            // If left untouched, it renders with its default zero values.
            mvarRegistro_E520 = new Registro_E520();
        }

        public Util.eIND_APUR IND_APUR
        {
            set
            {
                mvarIND_APUR = value;
            }
        }

        public DateTime DT_INI
        {
            set
            {
                // Both period dates become eight-digit ddMMyyyy text at assignment. A date that is
                // never set prints as an empty field.
                mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                mvarDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        public List<Registro_E510> Registros_E510
        {
            get
            {
                return mvarRegistros_E510;
            }
        }

        public Registro_E520 Registro_E520
        {
            get
            {
                return mvarRegistro_E520;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            // The enum's Int16 value is printed with format "0", so an underlying 0 prints "0" and
            // 1 prints "1".
            saida += Convert.ToInt16(mvarIND_APUR).ToString("0") + "|";
            saida += mvarDT_INI + "|";
            saida += mvarDT_FIN + "|";
            return saida;
        }
    }
}
