/*
 * Builds the pipe-delimited K265 line from an item code and two quantities, formatted through
 * Numeros.Formatar_Numero.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K265
    {
        private string myREG;
        private string myCOD_ITEM;
        private decimal myQTD_CONS;
        private decimal myQTD_RET;

        public Registro_K265()
        {
            myREG = "K265";
        }

        public string COD_ITEM
        {
            set { myCOD_ITEM = value; }
        }

        /// <summary>
        /// QTD_SAIDA fills myQTD_CONS, which ToString writes as the third field.
        /// </summary>
        public decimal QTD_SAIDA
        {
            set { myQTD_CONS = value; }
        }

        public decimal QTD_RET
        {
            set { myQTD_RET = value; }
        }

        public override string ToString()
        {
            // Both quantities go through Formatar_Numero with 3 and "pt-BR". An unset COD_ITEM
            // comes out as an empty field.
            return "|" + myREG + "|" + myCOD_ITEM + "|" + Numeros.Formatar_Numero(myQTD_CONS, 3, false, "pt-BR") + "|" + Numeros.Formatar_Numero(myQTD_RET, 3, false, "pt-BR") + "|";
        }
    }
}
