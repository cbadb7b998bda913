/*
 * Holds a stored procedure parameter's name, SQL type, value and size; Stored_Procedure builds
 * these.
 */
namespace CALTARIX.Std;

using System.Data;

public class Stored_Procedure_Parametro
{
    public string Nome_Parametro { get; set; }
    public SqlDbType Tipo_Dados { get; set; }
    public object Valor { get; set; }
    public int Tamanho { get; set; }

    public Stored_Procedure_Parametro()
    {
    }
}
