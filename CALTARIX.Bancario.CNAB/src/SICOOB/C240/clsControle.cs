/*
 * Holds three settable control values with defaults: code "756", lote 1 stored as a double, and
 * registro "0", the last one kept as a string.
 */
namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsControle
    {
        private string myControle_Codigo_Sicoob = "756";

        public string Controle_Codigo_Sicoob { get => myControle_Codigo_Sicoob; set => myControle_Codigo_Sicoob = value; }

        private double myControle_Lote = 1;

        public double Controle_Lote { get => myControle_Lote; set => myControle_Lote = value; }

        private string myControle_Registro = "0";

        public string Controle_Registro { get => myControle_Registro; set => myControle_Registro = value; }
    }
}
