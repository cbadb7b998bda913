/*
 * Adds two settable static strings to Repositorio, the current and last session tags, both
 * starting empty.
 */
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.IO;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;

namespace CALTARIX.IO
{
    public static partial class Repositorio
    {
        public static string CALTARIX_Last_Session_Tag { get; set; } = string.Empty;
        public static string CALTARIX_Session_Tag { get; set; } = string.Empty;
    }
}
