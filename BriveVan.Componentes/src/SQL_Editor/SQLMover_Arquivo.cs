/*
 * Holds one database file's logical name, path, kind and size in bytes.
 */
namespace BriveVan.Componentes.SQL_Editor
{
   public class SQLMover_Arquivo
   {
      public string Nome_Logico { get; set; } = string.Empty;
      public string Caminho { get; set; } = string.Empty;
      public int Tipo { get; set; } // 0 = ROWS, 1 = LOG
      public long Bytes { get; set; }
   }
}
