/*
 * Mutable holder for three record control values: bank code defaulting to "104", a lot number
 * starting at zero and a record type starting at "0". Each property reads and writes its field
 * directly, with no validation or formatting.
 */
using System.Web;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsControle
    {
        // Controle de registro
        private string myControle_Codigo_Caixa = "104";
        private decimal myControle_Lote = 0;
        private string myControle_Registro = "0";

        public string Controle_Codigo_Caixa
        {
            get { return myControle_Codigo_Caixa; }
            set { myControle_Codigo_Caixa = value; }
        }

        public decimal Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }

        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }
    }
}
