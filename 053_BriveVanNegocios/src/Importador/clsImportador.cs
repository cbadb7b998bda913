namespace BriveVan.Negocios.Importador
{
    /// <summary>
    /// Classe responsável pelos métodos Excel de Importação
    /// </summary>
    /// <remarks>
    /// Pré-Requisito: Office 12 Runtime - http://www.microsoft.com/en-us/download/details.aspx?id=13255
    /// </remarks>
    public partial class clsImportador
    {
        /// <summary>
        /// The numeric values may be stored or compared elsewhere, so keep them fixed.
        /// </summary>
        public enum eFormatos
        {
            Excel = 0,
            CSV = 1
        }
    }
}
