/*
 * Loads a per-vale grid whose rows carry totals, an item count and notes instead of product lines.
 * Manutencao_Vale_Sintetico passes the same Vale_Filtro used by the analytic grid to its own
 * stored procedure. It maps the first result table into Manutencao_Vale_Sintetico_GridCol objects
 * in Itens. Callers set Filtros, call Atualizar_Grid, check its returned exception and then read
 * Itens.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Vale
{
	public class Manutencao_Vale_Sintetico : ClasseBaseConexao
	{
		/// <summary>
		/// Filter behaviour is identical to the analytic grid: blank filters go as NULL and the
		/// four status flags are always sent.
		/// </summary>
		public Vale_Filtro Filtros => myFiltros;
		private Vale_Filtro myFiltros = new Vale_Filtro();

		public List<Manutencao_Vale_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Vale_Sintetico_GridCol>();

		public Manutencao_Vale_Sintetico(clsSessao objSessao)
			: base(objSessao)
		{
		}

		public Manutencao_Vale_Sintetico(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
		}

		public Manutencao_Vale_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Returns null on success and the caught exception otherwise; a failure after cancellation
		/// was requested comes back as an OperationCanceledException wrapping it.
		/// </summary>
		public Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				// Replaced before the query, so a failed call leaves only the rows mapped up to
				// the failure.
				Itens = new List<Manutencao_Vale_Sintetico_GridCol>();

				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Manutencao_Vale_Sintetico_Atualizar_Grid");
				Filtros.Adicionar_Parametros(objSP);

				myConexao.Carregar_Stored_Procedure(objSP);

				foreach (System.Data.DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					Manutencao_Vale_Sintetico_GridCol item = new Manutencao_Vale_Sintetico_GridCol();
					item.GridCol_Pkey = objRow["GridCol_Pkey"].ToString();
					item.GridCol_Codigo = objRow["GridCol_Codigo"].ToString();
					item.GridCol_Emissao = Convert.ToDateTime(objRow["GridCol_Emissao"]);
					item.GridCol_Filial = objRow["GridCol_Filial"].ToString();
					item.GridCol_Cliente_Codigo = objRow["GridCol_Cliente_Codigo"].ToString();
					item.GridCol_Cliente = objRow["GridCol_Cliente"].ToString();
					item.GridCol_Cliente_Razao_Social = objRow["GridCol_Cliente_Razao_Social"].ToString();
					item.GridCol_Quem_Retirou = objRow["GridCol_Quem_Retirou"].ToString();
					item.GridCol_Vendedor = objRow["GridCol_Vendedor"].ToString();
					item.GridCol_Pedido_Venda = objRow["GridCol_Pedido_Venda"].ToString();
					item.GridCol_Tipo_Movimento = objRow["GridCol_Tipo_Movimento"].ToString();
					item.GridCol_Situacao = objRow["GridCol_Situacao"].ToString();
					// Convert throws on DBNull, so GridCol_Itens, GridCol_Emissao and the four
					// amounts must not be NULL, while text columns such as GridCol_Observacoes map
					// NULL to an empty string.
					item.GridCol_Itens = Convert.ToInt32(objRow["GridCol_Itens"]);
					item.GridCol_Total = Convert.ToDecimal(objRow["GridCol_Total"]);
					item.GridCol_Pendente = Convert.ToDecimal(objRow["GridCol_Pendente"]);
					item.GridCol_Faturado = Convert.ToDecimal(objRow["GridCol_Faturado"]);
					item.GridCol_Cancelado = Convert.ToDecimal(objRow["GridCol_Cancelado"]);
					item.GridCol_Observacoes = objRow["GridCol_Observacoes"].ToString();

					Itens.Add(item);
				}

				return null;
			}
			catch (Exception ex) when (token.IsCancellationRequested)
			{
				return new OperationCanceledException("Operação cancelada", ex, token);
			}
			catch (Exception ex)
			{
				return ex;
			}
		}
	}

	/// <summary>
	/// Unlike the item row, it carries GridCol_Itens, GridCol_Tipo_Movimento,
	/// GridCol_Cliente_Razao_Social and GridCol_Observacoes, and has no product, quantity or unit
	/// price columns.
	/// </summary>
	public class Manutencao_Vale_Sintetico_GridCol
	{
		public string GridCol_Pkey { get; set; } = string.Empty;
		public string GridCol_Codigo { get; set; } = string.Empty;
		public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
		public string GridCol_Filial { get; set; } = string.Empty;
		public string GridCol_Cliente_Codigo { get; set; } = string.Empty;
		public string GridCol_Cliente { get; set; } = string.Empty;
		public string GridCol_Cliente_Razao_Social { get; set; } = string.Empty;
		public string GridCol_Quem_Retirou { get; set; } = string.Empty;
		public string GridCol_Vendedor { get; set; } = string.Empty;
		public string GridCol_Pedido_Venda { get; set; } = string.Empty;
		public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
		public string GridCol_Situacao { get; set; } = string.Empty;
		public int GridCol_Itens { get; set; }
		public decimal GridCol_Total { get; set; }
		public decimal GridCol_Pendente { get; set; }
		public decimal GridCol_Faturado { get; set; }
		public decimal GridCol_Cancelado { get; set; }
		public string GridCol_Observacoes { get; set; } = string.Empty;
	}
}
