/*
 * Holds one 1040 record and writes it as a pipe-delimited line whose fields follow the property
 * order.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
	public class Registro_1040
	{
		public string Identificacao_Registro { get; private set; } = "1040";
		public int? Codigo_Tabela_Municipal { get; set; }
		public string Codigo_Item_Tabela { get; set; }
		public string Descricao_Livre { get; set; }

		public override string ToString()
		{
			// Null values print as empty fields, so the line always keeps five pipes.
			return $"|{Identificacao_Registro}|" +
				$"{Codigo_Tabela_Municipal}|" +
				$"{Codigo_Item_Tabela}|" +
				$"{Descricao_Livre}|";
		}
	}
}
