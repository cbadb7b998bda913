/*
 * Declares an importer class that names two file formats, Excel and CSV, and nests an empty Excel
 * class; nothing here holds state or logic.
 */
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using BriveVan.Objetos;
using BriveVan.Global;
using System.Transactions;


namespace BriveVan.Negocios.Importador
{
    public class clsImportador
    {
        public clsImportador() { }

        #region Enums
        /// <summary>
        /// With no explicit values, Excel is 0 and CSV is 1, so reordering the members changes any
        /// stored numbers.
        /// </summary>
        public enum eFormatos
        {
            Excel,
            CSV
        }
        #endregion
        public class Excel
        {
            public Excel()
            {

            }
        }

    }
}
