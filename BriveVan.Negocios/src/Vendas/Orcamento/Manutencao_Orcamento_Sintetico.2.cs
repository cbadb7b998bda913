/*
 * Runs a stored procedure that lists budgets for a summary grid and turns each returned row into a
 * flat row object. Callers set the criteria on Filtros and then call Atualizar_Grid. It maps those
 * criteria to procedure parameters, runs the procedure over the connection held by the base class,
 * and fills Itens from the first result table. Errors are returned rather than thrown, with null
 * meaning success. The cancellation token is checked once per row, so a long result can be stopped
 * part way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
	public class Manutencao_Orcamento_Sintetico : Objetos.ClasseBaseConexao
	{
		/// <summary>
		/// Filtros is created once with the object and handed out by reference, so callers change
		/// the criteria in place before each refresh.
		/// </summary>
		public Orcamento_Filtro Filtros { get { return myFiltros; } }
		private Orcamento_Filtro myFiltros = new Orcamento_Filtro();

		/// <summary>
		/// Atualizar_Grid replaces this list with a new one and fills it as rows are read; after a
		/// failure or cancellation it holds only the rows read before the stop.
		/// </summary>
		public List<Manutencao_Orcamento_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Orcamento_Sintetico_GridCol>();

		public Manutencao_Orcamento_Sintetico(Objetos.clsSessao objSessao) : base(objSessao) { }
		public Manutencao_Orcamento_Sintetico(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Manutencao_Orcamento_Sintetico(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// Returns null on success or the exception that ended the refresh; the method itself does
		/// not throw.
		/// </summary>
		public System.Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				Itens = new List<Manutencao_Orcamento_Sintetico_GridCol>();

				var cmd = new CALTARIX.Stored_Procedure("sp_Manutencao_Orcamento_Sintetico_Atualizar_Grid");

				// A specific ID takes precedence: when ID_Especifico is not Int32.MinValue only
				// @sebu_id is sent, and every other filter is left out of the call.
				if (Filtros.ID_Especifico != Int32.MinValue)
				{
					cmd.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Filtros.ID_Especifico);
				}
				else
				{
					cmd.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value);

					// Each optional filter is sent explicitly, either with its value or as DBNull,
					// so the procedure receives the parameter either way.
					if (Filtros.Filial != null) cmd.Adicionar_Parametro("@sebu_site", SqlDbType.Char, Filtros.Filial.ID);
					else cmd.Adicionar_Parametro("@sebu_site", SqlDbType.Char, DBNull.Value);

					if (Filtros.Vendedor != null)
					{
						cmd.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.VarChar, Filtros.Vendedor.ID);
					}
					else
					{
						// With no seller chosen, a non-blank restriction text is sent as
						// @vendedor_Restricao_IN_TSQL instead of @sebu_sell_fkey, so only one of
						// the two names reaches the procedure; a blank text sends @sebu_sell_fkey
						// as DBNull.
						if (Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace()) cmd.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value);
						else cmd.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, Filtros.Filtro_Sell_Restricao_IN_TSQL);
					}

					if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace()) cmd.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
					else cmd.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

					// The date filter type is sent as its numeric value even when no dates are
					// filled in.
					cmd.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Data));

					// Both ends of the range go together: when Data_Preenchida is false both are
					// DBNull, so the procedure never receives only one end.
					if (Filtros.Data_Preenchida)
					{
						cmd.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
						cmd.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
					}
					else
					{
						cmd.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
						cmd.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
					}

					if (!Filtros.Orcamento.IsNullOrWhiteSpace()) cmd.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Filtros.Orcamento);
					else cmd.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, DBNull.Value);

					if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace()) cmd.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente);
					else cmd.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, DBNull.Value);

					// As with the date type, the product filter type is sent even when
					// Produtos_SQL_IN is blank.
					cmd.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Produto));

					if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace()) cmd.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
					else cmd.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);

					if (Filtros.Posicao_Orcamento != null) cmd.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, Filtros.Posicao_Orcamento.ID);
					else cmd.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, DBNull.Value);

					// Revisao is sent as it stands, and Descricao_Tecnica is trimmed without a
					// null check, so Descricao_Tecnica must hold a string before a refresh unless
					// ID_Especifico is set.
					cmd.Adicionar_Parametro("@revisao", SqlDbType.Int, Filtros.Revisao);
					cmd.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, Filtros.Descricao_Tecnica.Trim());
				}

				// Runs the procedure and leaves its results on cmd.Retorno_DataSet; only the first
				// table is read below.
				myConexao.Carregar_Stored_Procedure(cmd);

				foreach (DataRow dr in cmd.Retorno_DataSet.Tables[0].Rows)
				{
					// Checked before each row, so cancelling stops the loop at the next row; the
					// throw is caught below and returned.
					if (token.IsCancellationRequested) throw new OperationCanceledException("Operação cancelada", token);

					// Columns read with Convert.ToInt32, ToInt64, ToDecimal or ToDateTime must not
					// be DBNull, since a DBNull there throws and ends the refresh with that
					// exception. String columns become empty text when DBNull.
					// GridCol_Data_Proxima_Acao is read from the column named
					// GridCol_Data_Prox_Acao.
					var Item = new Manutencao_Orcamento_Sintetico_GridCol
					{
						GridCol_ID_Orcamento = Convert.ToInt32(dr["GridCol_ID_Orcamento"]),
						GridCol_Pkey_Orcamento = dr["GridCol_Pkey_Orcamento"].ToString(),
						GridCol_Cliente_Pkey = dr["GridCol_Cliente_Pkey"].ToString(),
						GridCol_Aprovacao = Convert.ToInt32(dr["GridCol_Aprovacao"]),
						GridCol_Criticidade = Convert.ToInt32(dr["GridCol_Criticidade"]),
						GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]),
						GridCol_Orcamento = dr["GridCol_Orcamento"].ToString(),
						GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]),
						GridCol_Cliente_Rzs = dr["GridCol_Cliente_Rzs"].ToString(),
						GridCol_Cliente_Fantasia = dr["GridCol_Cliente_Fantasia"].ToString(),
						GridCol_Posicao = dr["GridCol_Posicao"].ToString(),
						GridCol_bupo_color = Convert.ToInt64(dr["GridCol_bupo_color"]),
						GridCol_Total = Convert.ToDecimal(dr["GridCol_Total"]),
						GridCol_Vendedor = dr["GridCol_Vendedor"].ToString(),
						GridCol_Ref_Cliente = dr["GridCol_Ref_Cliente"].ToString(),
						GridCol_Data_Proxima_Acao = Convert.ToDateTime(dr["GridCol_Data_Prox_Acao"]),
						GridCol_Usuario_Criador = dr["GridCol_Usuario_Criador"].ToString(),
						GridCol_Usuario_Ult_Alteracao = dr["GridCol_Usuario_Ult_Alteracao"].ToString(),
						GridCol_Canal = dr["GridCol_Canal"].ToString(),

						GridCol_Cidade_Comercial = dr["GridCol_Cidade_Comercial"].ToString(),
						GridCol_UF_Comercial = dr["GridCol_UF_Comercial"].ToString(),
						GridCol_Cidade_Entrega = dr["GridCol_Cidade_Entrega"].ToString(),
						GridCol_UF_Entrega = dr["GridCol_UF_Entrega"].ToString(),
						GridCol_Telefone = dr["GridCol_Telefone"].ToString(),
						GridCol_CPF_CNPJ = dr["GridCol_CPF_CNPJ"].ToString()
					};

					// Nullable dates are set only when the column holds a value; otherwise the
					// property keeps its null default.
					if (!dr["GridCol_Data_Solicitacao"].Equals(DBNull.Value)) Item.GridCol_Data_Solicitacao = Convert.ToDateTime(dr["GridCol_Data_Solicitacao"]);

					Item.GridCol_Vendedor_2 = dr["GridCol_Vendedor_2"].ToString();
					// The day counts are converted unconditionally, replacing the Int32.MinValue
					// defaults of the row class.
					Item.GridCol_Dias_Prox_Acao = Convert.ToInt32(dr["GridCol_Dias_Prox_Acao"]);
					Item.GridCol_Dias_Emissao = Convert.ToInt32(dr["GridCol_Dias_Emissao"]);

					if (!dr["GridCol_CRM_Ultimo_Contato"].Equals(DBNull.Value)) Item.GridCol_CRM_Ultimo_Contato = Convert.ToDateTime(dr["GridCol_CRM_Ultimo_Contato"]);
					Item.GridCol_CRM_Ultimo_Flw_Up = dr["GridCol_CRM_Ultimo_Flw_Up"].ToString();
					if (!dr["GridCol_CRM_Primeiro_Contato"].Equals(DBNull.Value)) Item.GridCol_CRM_Primeiro_Contato = Convert.ToDateTime(dr["GridCol_CRM_Primeiro_Contato"]);
					if (!dr["GridCol_Data_Fat_Programado"].Equals(DBNull.Value)) Item.GridCol_Data_Fat_Programado = Convert.ToDateTime(dr["GridCol_Data_Fat_Programado"]);

					Item.GridCol_Participacao = Convert.ToDecimal(dr["GridCol_Participacao"]);

					Item.GridCol_Total_Moeda_Estrangeira = Convert.ToDecimal(dr["GridCol_Total_Moeda_Estrangeira"]);

					Item.GridCol_Tipo_de_Pedido = dr["GridCol_Tipo_de_Pedido"].ToString();
					Item.GridCol_Contato = dr["GridCol_Contato"].ToString();

					Itens.Add(Item);
				}

				// Any exception, including the one thrown on cancellation, is caught below; when
				// the token is cancelled it is wrapped in an OperationCanceledException carrying
				// the token, otherwise it is returned as is.
				return null;
			}
			catch (Exception e) when (token.IsCancellationRequested) { return new OperationCanceledException("Operação cancelada", e, token); }
			catch (Exception e) { return e; }
		}
	}

	/// <summary>
	/// One grid row with a property per result column. Strings default to empty, and the nullable
	/// dates default to null.
	/// </summary>
	public class Manutencao_Orcamento_Sintetico_GridCol
	{
		public int GridCol_ID_Orcamento { get; set; } = 0;
		public string GridCol_Pkey_Orcamento { get; set; } = string.Empty;
		public string GridCol_Cliente_Pkey { get; set; } = string.Empty;

		public int GridCol_Aprovacao { get; set; } = 0;
		public int GridCol_Criticidade { get; set; } = 0;
		public int GridCol_Eventos { get; set; } = 0;
		public string GridCol_Orcamento { get; set; } = string.Empty;
		public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
		public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
		public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;

		public string GridCol_Posicao { get; set; } = string.Empty;
		public long GridCol_bupo_color { get; set; } = 0;

		/// <summary>
		/// The total and the nullable dates use explicit backing fields hidden from the debugger,
		/// so only the properties show when a row is inspected.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal _GridCol_Total = new decimal(0);
		public decimal GridCol_Total { get => _GridCol_Total; set => _GridCol_Total = value; }
		public string GridCol_Vendedor { get; set; } = string.Empty;
		public string GridCol_Ref_Cliente { get; set; } = string.Empty;
		public DateTime GridCol_Data_Proxima_Acao { get; set; } = DateTime.MinValue;
		public string GridCol_Usuario_Criador { get; set; } = string.Empty;
		public string GridCol_Usuario_Ult_Alteracao { get; set; } = string.Empty;
		public string GridCol_Canal { get; set; } = string.Empty;

		public string GridCol_Cidade_Comercial { get; set; } = string.Empty;
		public string GridCol_UF_Comercial { get; set; } = string.Empty;
		public string GridCol_Cidade_Entrega { get; set; } = string.Empty;
		public string GridCol_UF_Entrega { get; set; } = string.Empty;
		public string GridCol_Telefone { get; set; } = string.Empty;
		public string GridCol_CPF_CNPJ { get; set; } = string.Empty;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _GridCol_Data_Solicitacao = default(DateTime?);
		public DateTime? GridCol_Data_Solicitacao { get => _GridCol_Data_Solicitacao; set => _GridCol_Data_Solicitacao = value; }

		public string GridCol_Vendedor_2 { get; set; } = string.Empty;
		/// <summary>
		/// Int32.MinValue marks a day count not yet loaded; Atualizar_Grid sets both counts for
		/// every row it reads.
		/// </summary>
		public int GridCol_Dias_Prox_Acao { get; set; } = Int32.MinValue;
		public int GridCol_Dias_Emissao { get; set; } = Int32.MinValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _GridCol_CRM_Ultimo_Contato = default(DateTime?);
		public string GridCol_CRM_Ultimo_Flw_Up { get; set; } = string.Empty;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _GridCol_CRM_Primeiro_Contato = default(DateTime?);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _GridCol_Data_Fat_Programado = default(DateTime?);

		/// <summary>
		/// decimal.MinValue marks an amount not yet loaded; Atualizar_Grid sets both amounts for
		/// every row it reads.
		/// </summary>
		public decimal GridCol_Participacao { get; set; } = decimal.MinValue;

		public decimal GridCol_Total_Moeda_Estrangeira { get; set; } = decimal.MinValue;

		public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;

		public string GridCol_Contato { get; set; } = string.Empty;

		/// <summary>
		/// These properties wrap the CRM and scheduled-billing backing fields declared above; null
		/// means the column was DBNull.
		/// </summary>
		public DateTime? GridCol_CRM_Ultimo_Contato { get => _GridCol_CRM_Ultimo_Contato; set => _GridCol_CRM_Ultimo_Contato = value; }
		public DateTime? GridCol_CRM_Primeiro_Contato { get => _GridCol_CRM_Primeiro_Contato; set => _GridCol_CRM_Primeiro_Contato = value; }
		public DateTime? GridCol_Data_Fat_Programado { get => _GridCol_Data_Fat_Programado; set => _GridCol_Data_Fat_Programado = value; }
	}
}
