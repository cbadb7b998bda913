/*
 * Builds the pipe-delimited K275 line from an item code, positive and negative quantity
 * corrections, and COD_INS_SUBST as the last field.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K275
    {
        private string myREG;
        private string myCOD_ITEM;
        private decimal myQTD_COR_POS;
        private decimal myQTD_COR_NEG;
        private string myCOD_INS_SUBST;

        public Registro_K275()
        {
            myREG = "K275";
        }

        public string COD_ITEM
        {
            set { myCOD_ITEM = value; }
        }

        public decimal QTD_COR_POS
        {
            set { myQTD_COR_POS = value; }
        }

        public decimal QTD_COR_NEG
        {
            set { myQTD_COR_NEG = value; }
        }

        public string COD_INS_SUBST
        {
            set { myCOD_INS_SUBST = value; }
        }

        public override string ToString()
        {
            // Quantities use Formatar_Numero with 3 and "pt-BR". COD_INS_SUBST is written as
            // given, and if it was never set the final field is empty.
            return "|" + myREG + "|" + myCOD_ITEM + "|" + Numeros.Formatar_Numero(myQTD_COR_POS, 3, false, "pt-BR") + "|" + Numeros.Formatar_Numero(myQTD_COR_NEG, 3, false, "pt-BR") + "|" + myCOD_INS_SUBST + "|";
        }
    }
}
