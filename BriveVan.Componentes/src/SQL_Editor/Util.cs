/*
 * Names the two login types: Databases_XML and Profile_Local.
 */
namespace BriveVan.Componentes.SQL_Editor
{
    public static class Util
    {
        public enum eTipo_Login
        {
            Databases_XML,
            Profile_Local
        }
    }
}
