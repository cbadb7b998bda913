/*
 * Holds one stored procedure parameter's name, SQL Server type, value and size as settable
 * properties.
 */
using System.Data;

namespace CALTARIX
{
    public class Stored_Procedure_Parametro
    {
        public string Nome_Parametro { get; set; }

        public SqlDbType Tipo_Dados { get; set; }

        public object Valor { get; set; }

        public int Tamanho { get; set; }
    }
}
