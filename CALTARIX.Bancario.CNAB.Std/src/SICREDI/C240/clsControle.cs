/*
 * Holds the three control values that clsRegistro_Detalhe_Seg_Q writes first on its line: the bank
 * code, defaulting to "748", the batch number, defaulting to 1, and the record type, defaulting to
 * "0".
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsControle
    {
        private string myControle_Codigo_Sicred = "748";

        public string Controle_Codigo_Sicred
        {
            get { return myControle_Codigo_Sicred; }
            set { myControle_Codigo_Sicred = value; }
        }

        private decimal myControle_Lote = 1;

        public decimal Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }

        private string myControle_Registro = "0";

        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }


    }
}
