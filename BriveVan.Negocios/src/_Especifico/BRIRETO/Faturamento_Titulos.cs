using System.Data;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios._Especifico.BRIRETO
{
	/// <summary>
	/// Títulos do faturamento na base BRIRETO (ente_id_customizacao = 'BRIRETO').
	/// </summary>
	public static class Faturamento_Titulos
	{
		/// <summary>
		/// Ajusta a filial dos títulos a receber gerados pela nota para a filial do faturamento.
		/// Roda na transação aberta da conexão.
		/// </summary>
		public static void Ajustar_Filial(CALTARIX.ConexaoSqlClient objConexao, string sFiou_Pkey, string sFilial)
		{
			using (SqlCommand objComando = new SqlCommand("UPDATE Account_ToReceive SET tore_site = @tore_site WHERE tore_fiou_fkey = @fiou_pkey", objConexao.Conexao, objConexao.Transacao))
			{
				objComando.CommandTimeout = objConexao.CommandTimeout;
				objComando.Parameters.Add("@tore_site", SqlDbType.Char).Value = (sFilial ?? string.Empty).Trim();
				objComando.Parameters.Add("@fiou_pkey", SqlDbType.Char).Value = (sFiou_Pkey ?? string.Empty).Trim();
				objComando.ExecuteNonQuery();
			}
		}
	}
}
