/*
 * Holds the leading control fields that the derived segment records write first in their ToString.
 * The defaults are "748", lot 1 and record "0".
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
        /// <summary>
        /// The lot is stored as a decimal, and the segment records write it as 4 digits padded with
        /// zeros.
        /// </summary>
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
