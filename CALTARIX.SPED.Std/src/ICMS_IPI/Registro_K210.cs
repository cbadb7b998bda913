/*
 * Records one entry with a start date, an optional end date, a document code, an origin item code
 * and a quantity, and writes them as a six-field pipe-delimited line. DT_FIN_OS treats
 * DateTime.MinValue as "no end date" and stores an empty string, so that slot comes out empty
 * rather than as a formatted date.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K210
    {
        #region Atributos

        private String myREG;
        private String myDT_INI_OS;
        private String myDT_FIN_OS;
        private String myCOD_DOC_OS;
        private String myCOD_ITEM_ORI;
        private Decimal myQTD_ORI;

        #endregion

        #region Métodos

        public Registro_K210()
        {
            this.myREG = "K210";
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_INI_OS
        {
            set
            {
                this.myDT_INI_OS = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN_OS
        {
            set
            {
                // DateTime.MinValue is the default of an uninitialised DateTime, so passing
                // default(DateTime) gives an empty field. Any other date is formatted as ddMMyyyy.
                if (value != DateTime.MinValue)
                {
                    this.myDT_FIN_OS = value.ToString("ddMMyyyy");
                }
                else
                {
                    this.myDT_FIN_OS = String.Empty;
                }
            }
        }

        public String COD_DOC_OS
        {
            set
            {
                this.myCOD_DOC_OS = value;
            }
        }

        public String COD_ITEM_ORI
        {
            set
            {
                this.myCOD_ITEM_ORI = value;
            }
        }

        public Decimal QTD_ORI
        {
            set
            {
                this.myQTD_ORI = value;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_INI_OS + "|" +
                   this.myDT_FIN_OS + "|" +
                   this.myCOD_DOC_OS + "|" +
                   this.myCOD_ITEM_ORI + "|" +
                   Funcoes.Numeros.Formatar_Numero(this.myQTD_ORI, 3, false, "pt-BR") + "|";
        }
    }
}
