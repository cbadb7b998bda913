/*
 * Builds the pipe-delimited K292 line from an item code and one quantity, formatted with
 * Formatar_Numero, 3 and "pt-BR".
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K292
    {
        private string myREG;
        private string myCOD_ITEM;
        private decimal myQTD;

        public Registro_K292()
        {
            myREG = "K292";
        }

        public string COD_ITEM
        {
            set { myCOD_ITEM = value; }
        }

        public decimal QTD
        {
            set { myQTD = value; }
        }

        public override string ToString()
        {
            // An unset COD_ITEM yields an empty field, and an unset QTD is formatted from 0.
            return "|" + myREG + "|" + myCOD_ITEM + "|" + Numeros.Formatar_Numero(myQTD, 3, false, "pt-BR") + "|";
        }
    }
}
