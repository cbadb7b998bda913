using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios._Especifico.CALVORIO
{
	/// <summary>
	/// Títulos do faturamento na base do cliente.
	///
	/// Nas outras bases o parâmetro CALVORIO_PALETE_PAGTO fica em branco
	/// e a venda segue a regra padrão.
	/// </summary>
	public static class Faturamento_Titulos
	{
		/// <summary>Produto de serviço do palete.</summary>
		public const string cntProduto_Palete = "##00000000000018";

		/// <summary>Carteira que o palete exige.</summary>
		public const string cntCarteira_Palete = "01004";

		/// <summary>Parâmetro com a condição de pagamento aplicada ao palete.
		/// Em branco desliga o tratamento e mantém a regra padrão.</summary>
		public const string cntParametro_Condicao_Palete = "CALVORIO_PALETE_PAGTO";

		/// <summary>Bases Enterprise com ente_id_customizacao = 'CALVORIO'.</summary>
		public static bool Eh_Calvorio(CALTARIX.ConexaoSqlClient objConexao)
		{
			// The value is trimmed and upper-cased; an empty table or a null column yields an
			// empty string, which returns false.
			string sCliente = Convert.ToString(objConexao.Pegar_Campo("SELECT TOP 1 UPPER(LTRIM(RTRIM(ente_id_customizacao))) FROM Enterprise") ?? string.Empty).Trim();

			return string.Equals(sCliente, "CALVORIO", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Parcelas da condição de pagamento do palete.
		/// Null quando o parâmetro está em branco ou a condição não tem
		/// parcela — nesse caso a venda segue a regra padrão.
		/// </summary>
		public static DataTable Parcelas_Palete(CALTARIX.ConexaoSqlClient objConexao)
		{
			// A blank parameter switches the pallet rule off for this installation.
			string sCondicao = (Objetos.clsParametro.Pegar(objConexao, cntParametro_Condicao_Palete, string.Empty).Valor ?? string.Empty).Trim();

			if (sCondicao == string.Empty)
				return null;

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Condicao");

			objSP.Adicionar_Parametro("@tall_pkey", System.Data.SqlDbType.Char, sCondicao, false);

			objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

			// A missing result set or a result without tables is treated the same as no
			// installments.
			DataTable dtParcelas = objSP.Retorno_DataSet?.Tables.Count > 0 ? objSP.Retorno_DataSet.Tables[0] : null;

			return dtParcelas == null || dtParcelas.Rows.Count == 0 ? null : dtParcelas;
		}

		/// <summary>Carteira que o palete impõe sobre o título.
		/// Vazia quando nenhum dos produtos do pedido é o palete.</summary>
		public static string Carteira(IEnumerable<string> produtos)
		{
			// The match ignores surrounding spaces and case. A null product list returns an empty
			// wallet, and the standard rule applies.
			if (produtos != null
			    && produtos.Any(p => string.Equals((p ?? string.Empty).Trim(), cntProduto_Palete, StringComparison.OrdinalIgnoreCase)))
				return cntCarteira_Palete;

			return string.Empty;
		}
	}
}
