/*
 * Holds the leading control fields of a record: a code text defaulting to "748", a batch number
 * that starts at 1 and is kept as a double, and a record-type text defaulting to "0". The setters
 * store values as given, with no checks.
 */
namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsControle
    {
        #region PROPERTY DECLARATIONS
        private string myControle_Codigo_Sicred = "748";
        private double myControle_Lote = 1;
        private string myControle_Registro = "0";
        #endregion PROPERTY DECLARATIONS
        #region CONSTRUCTOR
        public clsControle()
        {
        }
        #endregion CONSTRUCTOR
        #region PROPERTIES
        public string Controle_Codigo_Sicred
        {
            get { return myControle_Codigo_Sicred; }
            set { myControle_Codigo_Sicred = value; }
        }
        public double Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }
        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }
        #endregion PROPERTIES
    }
}
