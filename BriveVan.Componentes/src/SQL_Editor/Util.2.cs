/*
 * Nests the two-value enum eTipo_Login, where Databases_XML is 0 and Profile_Local is 1.
 */
using BriveVan.Global;
using CALTARIXLib.Std.Exceptions;

namespace BriveVan.Componentes.SQL_Editor
{
    public static class Util
    {
        public enum eTipo_Login
        {
            Databases_XML,
            Profile_Local,
        }
    }
}
