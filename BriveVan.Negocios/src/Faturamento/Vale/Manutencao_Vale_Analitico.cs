/*
 * Loads the item-level grid of vales. Manutencao_Vale_Analitico turns its Vale_Filtro into
 * parameters for one stored procedure and runs it on the inherited connection. It then maps each
 * row of the first result table into a Manutencao_Vale_Analitico_GridCol in Itens. Vale_Filtro
 * sends NULL for every optional filter left blank, so only filled filters reach the procedure as
 * values. Callers set properties on Filtros, call Atualizar_Grid, check the returned exception and
 * then read Itens; each call rebuilds Itens from scratch.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Vale
{
	/// <summary>
	/// Filtros returns the same Vale_Filtro instance on every read, so settings written to it
	/// persist across refreshes until changed.
	/// </summary>
	public class Manutencao_Vale_Analitico : ClasseBaseConexao
	{
		public Vale_Filtro Filtros => myFiltros;
		private Vale_Filtro myFiltros = new Vale_Filtro();

		/// <summary>
		/// Each refresh assigns a new list rather than clearing this one, so a list reference taken
		/// before Atualizar_Grid keeps the old rows.
		/// </summary>
		public List<Manutencao_Vale_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Vale_Analitico_GridCol>();

		public Manutencao_Vale_Analitico(clsSessao objSessao)
			: base(objSessao)
		{
		}

		public Manutencao_Vale_Analitico(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
		}

		public Manutencao_Vale_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Failures inside the body are not thrown: it returns null on success and the caught
		/// exception otherwise, so callers must test the return value.
		/// </summary>
		public Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				// Reset before the query, so if anything below fails, Itens holds only the rows
				// mapped before the failure, or none.
				Itens = new List<Manutencao_Vale_Analitico_GridCol>();

				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Manutencao_Vale_Analitico_Atualizar_Grid");
				Filtros.Adicionar_Parametros(objSP);

				myConexao.Carregar_Stored_Procedure(objSP);

				foreach (System.Data.DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					// Column names must match the procedure's result exactly; the DataRow indexer
					// throws ArgumentException for a missing column, which aborts the whole load.
					Manutencao_Vale_Analitico_GridCol item = new Manutencao_Vale_Analitico_GridCol();
					item.GridCol_Pkey = objRow["GridCol_Pkey"].ToString();
					item.GridCol_Vale_Pkey = objRow["GridCol_Vale_Pkey"].ToString();
					item.GridCol_Codigo = objRow["GridCol_Codigo"].ToString();
					// Text columns go through ToString, which yields an empty string for DBNull.
					// The Convert calls for dates, integers and decimals throw
					// InvalidCastException on DBNull, so those columns must not come back NULL.
					item.GridCol_Emissao = Convert.ToDateTime(objRow["GridCol_Emissao"]);
					item.GridCol_Filial = objRow["GridCol_Filial"].ToString();
					item.GridCol_Cliente_Codigo = objRow["GridCol_Cliente_Codigo"].ToString();
					item.GridCol_Cliente = objRow["GridCol_Cliente"].ToString();
					item.GridCol_Quem_Retirou = objRow["GridCol_Quem_Retirou"].ToString();
					item.GridCol_Vendedor = objRow["GridCol_Vendedor"].ToString();
					item.GridCol_Pedido_Venda = objRow["GridCol_Pedido_Venda"].ToString();
					item.GridCol_Situacao = objRow["GridCol_Situacao"].ToString();
					item.GridCol_Sequencia = Convert.ToInt32(objRow["GridCol_Sequencia"]);
					item.GridCol_Produto_Codigo = objRow["GridCol_Produto_Codigo"].ToString();
					item.GridCol_Produto = objRow["GridCol_Produto"].ToString();
					item.GridCol_Unidade = objRow["GridCol_Unidade"].ToString();
					item.GridCol_Almoxarifado = objRow["GridCol_Almoxarifado"].ToString();
					item.GridCol_Qtde = Convert.ToDecimal(objRow["GridCol_Qtde"]);
					item.GridCol_Qtde_Pendente = Convert.ToDecimal(objRow["GridCol_Qtde_Pendente"]);
					item.GridCol_Qtde_Faturada = Convert.ToDecimal(objRow["GridCol_Qtde_Faturada"]);
					item.GridCol_Qtde_Cancelada = Convert.ToDecimal(objRow["GridCol_Qtde_Cancelada"]);
					item.GridCol_Unitario = Convert.ToDecimal(objRow["GridCol_Unitario"]);
					item.GridCol_Total = Convert.ToDecimal(objRow["GridCol_Total"]);
					item.GridCol_Pendente = Convert.ToDecimal(objRow["GridCol_Pendente"]);
					item.GridCol_Faturado = Convert.ToDecimal(objRow["GridCol_Faturado"]);
					item.GridCol_Cancelado = Convert.ToDecimal(objRow["GridCol_Cancelado"]);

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

	public class Manutencao_Vale_Analitico_GridCol
	{
		public string GridCol_Pkey { get; set; } = string.Empty;
		public string GridCol_Vale_Pkey { get; set; } = string.Empty;
		public string GridCol_Codigo { get; set; } = string.Empty;
		public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
		public string GridCol_Filial { get; set; } = string.Empty;
		public string GridCol_Cliente_Codigo { get; set; } = string.Empty;
		public string GridCol_Cliente { get; set; } = string.Empty;
		public string GridCol_Quem_Retirou { get; set; } = string.Empty;
		public string GridCol_Vendedor { get; set; } = string.Empty;
		public string GridCol_Pedido_Venda { get; set; } = string.Empty;
		public string GridCol_Situacao { get; set; } = string.Empty;
		public int GridCol_Sequencia { get; set; }
		public string GridCol_Produto_Codigo { get; set; } = string.Empty;
		public string GridCol_Produto { get; set; } = string.Empty;
		public string GridCol_Unidade { get; set; } = string.Empty;
		public string GridCol_Almoxarifado { get; set; } = string.Empty;
		public decimal GridCol_Qtde { get; set; }
		public decimal GridCol_Qtde_Pendente { get; set; }
		public decimal GridCol_Qtde_Faturada { get; set; }
		public decimal GridCol_Qtde_Cancelada { get; set; }
		public decimal GridCol_Unitario { get; set; }
		public decimal GridCol_Total { get; set; }
		public decimal GridCol_Pendente { get; set; }
		public decimal GridCol_Faturado { get; set; }
		public decimal GridCol_Cancelado { get; set; }
	}

	public class Vale_Filtro
	{
		public clsFilial Filial { get; set; }
		public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
		public DateTime Data_Final { get; set; } = DateTime.MinValue;
		public bool Data_Preenchida { get; set; }
		public string Clientes_SQL_IN { get; set; } = string.Empty;
		public clsVendedor Vendedor { get; set; }
		public string Produtos_SQL_IN { get; set; } = string.Empty;
		public string Codigo_Vale { get; set; } = string.Empty;
		public string Pedido_Venda { get; set; } = string.Empty;
		/// <summary>
		/// By default, pending and partial vales are shown and invoiced and cancelled ones are
		/// hidden; these four flags map directly to the bit parameters sent below.
		/// </summary>
		public bool Exibir_Pendente { get; set; } = true;
		public bool Exibir_Parcial { get; set; } = true;
		public bool Exibir_Faturado { get; set; }
		public bool Exibir_Cancelado { get; set; }

		/// <summary>
		/// Adds the same fixed set of parameters on every call, each either a value or
		/// DBNull.Value, so the procedure always receives all of them whichever filters are filled.
		/// </summary>
		internal void Adicionar_Parametros(Stored_Procedure objSP)
		{
			// A Filial object whose ID is blank is treated the same as no Filial: the parameter
			// goes as NULL.
			if (Filial is not null && !Filial.ID.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@buac_site", System.Data.SqlDbType.Char, Filial.ID);
			else
				objSP.Adicionar_Parametro("@buac_site", System.Data.SqlDbType.Char, DBNull.Value);

			// One flag controls both dates, so either both bounds are sent or both are NULL; when
			// it is false, the MinValue defaults are never sent.
			if (Data_Preenchida)
			{
				objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Data_Inicial);
				objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Data_Final);
			}
			else
			{
				objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
				objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
			}

			if (!Clientes_SQL_IN.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@buac_cust_fkey_in", System.Data.SqlDbType.NVarChar, Clientes_SQL_IN);
			else
				objSP.Adicionar_Parametro("@buac_cust_fkey_in", System.Data.SqlDbType.NVarChar, DBNull.Value);

			if (Vendedor is not null && !Vendedor.ID.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@buac_sell_fkey", System.Data.SqlDbType.Char, Vendedor.ID);
			else
				objSP.Adicionar_Parametro("@buac_sell_fkey", System.Data.SqlDbType.Char, DBNull.Value);

			if (!Produtos_SQL_IN.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@buai_prod_fkey_in", System.Data.SqlDbType.NVarChar, Produtos_SQL_IN);
			else
				objSP.Adicionar_Parametro("@buai_prod_fkey_in", System.Data.SqlDbType.NVarChar, DBNull.Value);

			// Codigo_Vale and Pedido_Venda are trimmed before sending, so "  123 " goes as "123";
			// the two list strings above are sent untrimmed.
			if (!Codigo_Vale.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@buac_code", System.Data.SqlDbType.VarChar, Codigo_Vale.Trim());
			else
				objSP.Adicionar_Parametro("@buac_code", System.Data.SqlDbType.VarChar, DBNull.Value);

			if (!Pedido_Venda.IsNullOrWhiteSpace())
				objSP.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar, Pedido_Venda.Trim());
			else
				objSP.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value);

			objSP.Adicionar_Parametro("@Exibir_Pendente", System.Data.SqlDbType.Bit, Exibir_Pendente);
			objSP.Adicionar_Parametro("@Exibir_Parcial", System.Data.SqlDbType.Bit, Exibir_Parcial);
			objSP.Adicionar_Parametro("@Exibir_Faturado", System.Data.SqlDbType.Bit, Exibir_Faturado);
			objSP.Adicionar_Parametro("@Exibir_Cancelado", System.Data.SqlDbType.Bit, Exibir_Cancelado);
		}
	}
}
