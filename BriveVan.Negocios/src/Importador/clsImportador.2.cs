using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Importador
{
    /// <summary>
    /// Classe para módulo de importação de dados
    /// </summary>
    public class clsImportador
    {
        #region Enumeradores

        /// <summary>
        /// Tipos de formatos a ser definido na hora de importar
        /// </summary>
        public enum eFormatos
        {
            /// <summary>
            /// Import source formats chosen when an import is started.
            /// </summary>
            Excel,
            CSV
        }

        #endregion
        public clsImportador()
        {
        }

        public class Excel
        {
            public Excel() { }
        }
    }
}
