using System.Data.OleDb;

namespace EVRANO
{
    /// <summary>
    /// Parâmetro de uma Stored_Procedure_OleDb (o par OLE DB de Stored_Procedure_Parametro).
    /// </summary>
    public class Stored_Procedure_Parametro_OleDb
    {
        public string Nome_Parametro { get; set; }
        public OleDbType Tipo_Dados { get; set; }
        public object Valor { get; set; }
        public int Tamanho { get; set; }
    }
}
