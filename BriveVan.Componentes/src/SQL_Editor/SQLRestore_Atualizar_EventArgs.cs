/*
 * Event arguments carrying a list of database entries.
 */
namespace BriveVan.Componentes.SQL_Editor
{
    public class SQLRestore_Atualizar_EventArgs : System.EventArgs
    {
        /// <summary>
        /// Created empty and never replaced; handlers share this one list.
        /// </summary>
        public System.Collections.Generic.List<BriveVan.Global.clsDatabase> Bases { get; } = new System.Collections.Generic.List<BriveVan.Global.clsDatabase>();
    }
}
