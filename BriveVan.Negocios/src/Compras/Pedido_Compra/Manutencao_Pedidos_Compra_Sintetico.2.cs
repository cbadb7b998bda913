/*
 * Runs one stored procedure to load a summary grid of purchase orders into memory. Atualizar_Grid
 * turns each member of the shared Filtros object into a procedure parameter, sending NULL for
 * filters that are not set. It then maps each row of the first result table to a
 * Manutencao_Pedidos_Compra_Sintetico_GridCol and appends it to Itens. Callers set values on
 * Filtros, call Atualizar_Grid, check the returned exception, and only then read Itens. Errors are
 * returned rather than thrown. The cancellation token is read only by a catch filter, to choose
 * which exception to return.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
	/// <summary>
	/// Uses the connection held by ClasseBaseConexao, named myConexao in this class, both for
	/// reading configuration values and for running the procedure.
	/// </summary>
	public class Manutencao_Pedidos_Compra_Sintetico : ClasseBaseConexao
	{
		/// <summary>
		/// Always returns the same filter instance, so callers change its members rather than
		/// replace it. Those values stay in place between refreshes, and each call to
		/// Atualizar_Grid reads whatever they hold at that moment.
		/// </summary>
		public Pedidos_Compra_Filtro Filtros { get { return myFiltros; } }

		/// <summary>
		/// Each refresh replaces the list with a new instance, so a reference taken before a
		/// refresh keeps the old rows and does not see the new ones.
		/// </summary>
		public System.Collections.Generic.List<Manutencao_Pedidos_Compra_Sintetico_GridCol> Itens { get; private set; } = new System.Collections.Generic.List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();

		/// <summary>
		/// Created once per instance and never reassigned in this class, so filter choices persist
		/// for the object's lifetime.
		/// </summary>
		private Pedidos_Compra_Filtro myFiltros = new Pedidos_Compra_Filtro();

		/// <summary>
		/// The three constructors only forward the session and, when given, a connection string or
		/// an existing connection to the base class.
		/// </summary>
		public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao) : base(objSessao) { }
		public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// Returns null when the grid loads without error, otherwise the exception that stopped it.
		/// Callers must test the return value, because nothing is thrown out of this method.
		/// </summary>
		public Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				// The list is reset before any database work. If mapping fails part way, for
				// example on the third row, Itens keeps the two rows already added and the
				// exception is returned.
				Itens = new System.Collections.Generic.List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();

				Stored_Procedure obj = new Stored_Procedure("sp_Manutencao_Pedidos_Compra_Sintetico_Atualiar_Grid");

				// Three configuration values are read through clsParametro.Pegar. Each is given a
				// default text as the third argument, and the results are passed as the names for
				// criticality levels 1 to 3.
				string
					sCritic1 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_1", "ALTA").Valor,
					sCritic2 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_2", "MÉDIA").Valor,
					sCritic3 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_3", "BAIXA").Valor;

				obj.Adicionar_Parametro("@dist_criticidade_nome_1", SqlDbType.VarChar, sCritic1);
				obj.Adicionar_Parametro("@dist_criticidade_nome_2", SqlDbType.VarChar, sCritic2);
				obj.Adicionar_Parametro("@dist_criticidade_nome_3", SqlDbType.VarChar, sCritic3);

				// Every optional filter below adds its parameter on both branches, so the
				// procedure always receives the full set, with NULL standing for "no filter".
				if (Filtros.Filial != null)
					obj.Adicionar_Parametro("@buyo_site", SqlDbType.Char, Filtros.Filial.ID);
				else
					obj.Adicionar_Parametro("@buyo_site", SqlDbType.Char, DBNull.Value);

				// The supplier list is sent as one prebuilt varchar string. A null, empty or
				// whitespace-only value becomes NULL.
				if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN);
				else
					obj.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);

				if (Filtros.Produto != null)
					obj.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, Filtros.Produto.Pkey);
				else
					obj.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, DBNull.Value);

				// The usage-type flags are bits that are always sent. They have no NULL case, so
				// false is passed as false, not as "no filter".
				obj.Adicionar_Parametro("@buoi_type_V", SqlDbType.Bit, Filtros.Obs_Item_Uso_Venda);
				obj.Adicionar_Parametro("@buoi_type_E", SqlDbType.Bit, Filtros.Obs_Item_Uso_Estoque);
				obj.Adicionar_Parametro("@buoi_type_I", SqlDbType.Bit, Filtros.Obs_Item_Uso_Interno);

				if (!Filtros.Solicitacao_Cotacao.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, Filtros.Solicitacao_Cotacao);
				else
					obj.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value);

				// Only a positive quotation ID filters. Zero or a negative value is sent as NULL.
				if (Filtros.ID_Cotacao > 0)
					obj.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, Filtros.ID_Cotacao);
				else
					obj.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value);

				// The date-type enum is sent as its integer value in a TinyInt parameter. It is
				// always sent, whether or not any date range is filled in.
				obj.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

				// Both bounds of the date range depend on one flag. If Data_Preenchida is false,
				// both go as NULL even when Data_Inicial and Data_Final hold values.
				if (Filtros.Data_Preenchida)
				{
					obj.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
					obj.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
				}
				else
				{
					obj.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
					obj.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
				}

				// The creation-date range follows the same rule, gated only by
				// Data_Criacao_Preenchida.
				if (Filtros.Data_Criacao_Preenchida)
				{
					obj.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Criacao_Inicial);
					obj.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, Filtros.Data_Criacao_Final);
				}
				else
				{
					obj.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
					obj.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, DBNull.Value);
				}

				if (!Filtros.Pedido.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Filtros.Pedido);
				else
					obj.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);

				// The delivery-state and origin flags are always sent as bits, each independent of
				// the others.
				obj.Adicionar_Parametro("@Entrega_Parcial", SqlDbType.Bit, Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente);
				obj.Adicionar_Parametro("@Entrega_Total_Entregue", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Entregues);
				obj.Adicionar_Parametro("@Entrega_Total_Pendente", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Pendentes);
				obj.Adicionar_Parametro("@Origem_Nacional", SqlDbType.Bit, Filtros.Apenas_Origem_Nacional);
				obj.Adicionar_Parametro("@Origem_Importado", SqlDbType.Bit, Filtros.Apenas_Origem_Importado);

				if (!Filtros.Documento_Atendido.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, Filtros.Documento_Atendido);
				else
					obj.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, DBNull.Value);

				// Ambos means no filter and is sent as NULL. Any other confirmation value is sent
				// as the enum's integer through a Char parameter.
				if (Filtros.Tipo_Confirmacao == Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos)
					obj.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, DBNull.Value);
				else
					obj.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, Convert.ToInt32(Filtros.Tipo_Confirmacao));

				// A non-blank invoice number passes through Texto.Preencher_Zeros with a length of
				// 10 before it is sent. A blank value is sent as NULL.
				if (!Filtros.Nota_Entrada.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Texto.Preencher_Zeros(Filtros.Nota_Entrada, 10));
				else
					obj.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);


				// The three approval-state flags are always sent as bits, like the delivery flags
				// above.
				obj.Adicionar_Parametro("@Aprovacao_Aguardando", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aguardando);
				obj.Adicionar_Parametro("@Aprovacao_SIM", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aprovados);
				obj.Adicionar_Parametro("@Aprovacao_NAO", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Rejeitados);

				// The consumption filter maps to three cases. Ambos sends NULL, Consumo sends the
				// character "1", and Nao_Consumo sends "0".
				if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Ambos)
					obj.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, DBNull.Value);
				else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Consumo)
					obj.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "1");
				else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Nao_Consumo)
					obj.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "0");

				// The partial description text is sent as entered. A blank value becomes NULL.
				if (!Filtros.Descricao_Parcial.IsNullOrWhiteSpace())
					obj.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, Filtros.Descricao_Parcial);
				else
					obj.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, DBNull.Value);

				// A null order type sends NULL. Otherwise only its ID is passed.
				if (Filtros.Tipo_de_Pedido != null)
					obj.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, Filtros.Tipo_de_Pedido.ID);
				else
					obj.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);

				// A null buyer sends NULL. Otherwise only its ID is passed, as a Char.
				if (Filtros.Comprador != null)
					obj.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, Filtros.Comprador.ID);
				else
					obj.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, DBNull.Value);

				// Runs the procedure with all parameters added above. Results come back in
				// obj.Retorno_DataSet, and only its first table is read below.
				myConexao.Carregar_Stored_Procedure(obj);

				// Each row becomes one item, added in the order the procedure returns the rows.
				// Zero rows leave Itens empty, and the method still returns null.
				foreach (DataRow dr in obj.Retorno_DataSet.Tables[0].Rows)
				{
					Manutencao_Pedidos_Compra_Sintetico_GridCol objItem = new Manutencao_Pedidos_Compra_Sintetico_GridCol();

					// These columns are converted without a DBNull check. A NULL in any numeric or
					// date column of this kind makes Convert throw, and that exception is
					// returned.
					objItem.GridCol_ID_Pedido = Convert.ToInt32(dr["GridCol_ID_Pedido"]);
					// Text columns use ToString, so a NULL arrives as an empty string rather than
					// null.
					objItem.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
					objItem.GridCol_Aprovacao = Convert.ToInt32(dr["GridCol_Aprovacao"]);
					objItem.GridCol_Confirmacao = Convert.ToInt32(dr["GridCol_Confirmacao"]);
					objItem.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
					objItem.GridCol_Numero_Pedido = dr["GridCol_Numero_Pedido"].ToString();
					objItem.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
					objItem.GridCol_Criacao_Data = Convert.ToDateTime(dr["GridCol_Criacao_Data"]);
					objItem.GridCol_Fornecedor_Rzs = dr["GridCol_Fornecedor_Rzs"].ToString();
					objItem.GridCol_Total = Convert.ToDecimal(dr["GridCol_Total"]);
					objItem.GridCol_Fornecedor_Fantasia = dr["GridCol_Fornecedor_Fantasia"].ToString();
					objItem.GridCol_Fornecedor_Cidade = dr["GridCol_Fornecedor_Cidade"].ToString();
					objItem.GridCol_Fornecedor_UF = dr["GridCol_Fornecedor_UF"].ToString();
					objItem.GridCol_Fornecedor_Fone = dr["GridCol_Fornecedor_Fone"].ToString();
					objItem.GridCol_Fornecedor_Fax = dr["GridCol_Fornecedor_Fax"].ToString();
					objItem.GridCol_Fornecedor_Site = dr["GridCol_Fornecedor_Site"].ToString();
					objItem.GridCol_Fornecedor_Email = dr["GridCol_Fornecedor_Email"].ToString();
					objItem.GridCol_Fornecedor_Criticidade = dr["GridCol_Fornecedor_Criticidade"].ToString();
					objItem.GridCol_Fornecedor_Obs_PC = dr["GridCol_Fornecedor_Obs_PC"].ToString();
					objItem.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();
					objItem.GridCol_Transportadora_Rzs = dr["GridCol_Transportadora_Rzs"].ToString();
					objItem.GridCol_Tipo_Frete = dr["GridCol_Tipo_Frete"].ToString();
					objItem.GridCol_Condicao_Pagamento = dr["GridCol_Condicao_Pagamento"].ToString();
					objItem.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
					objItem.GridCol_Seli_Criticidade = Convert.ToInt32(dr["GridCol_Seli_Criticidade"]);
					objItem.GridCol_Comprador = dr["GridCol_Comprador"].ToString();
					objItem.GridCol_Tipo_Pedido = dr["GridCol_Tipo_Pedido"].ToString();
					// The column name here differs from the property name. Renaming either the
					// column or the property means changing this line to match.
					objItem.GridCol_Confirmacao_Observacao = dr["GridCol_Confirmacao_Obs"].ToString();

					// Confirmation date is one of only two fixed columns that may be NULL. It is
					// checked first, and a NULL is stored as a null date.
					if (!dr["GridCol_Confirmacao_Data"].Equals(DBNull.Value))
						objItem.GridCol_Confirmacao_Data = Convert.ToDateTime(dr["GridCol_Confirmacao_Data"]);
					else
						objItem.GridCol_Confirmacao_Data = null;

					// The delivery dates and received percentage are read as required values, with
					// no NULL handling.
					objItem.GridCol_Maior_Entrega_Atual = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Atual"]);
					objItem.GridCol_Maior_Entrega_Original = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Original"]);
					objItem.GridCol_Perc_Recebido_Qtde = Convert.ToDecimal(dr["GridCol_Perc_Recebido_Qtde"]);

					// Last receipt date is the second fixed column that may be NULL, stored as
					// null when absent.
					if (!dr["GridCol_Data_Ultimo_Recebimento"].Equals(DBNull.Value))
						objItem.GridCol_Data_Ultimo_Recebimento = Convert.ToDateTime(dr["GridCol_Data_Ultimo_Recebimento"]);
					else
						objItem.GridCol_Data_Ultimo_Recebimento = null;

					// Convert.ToBoolean accepts the bit value returned for this column. A NULL
					// would throw here as well.
					objItem.GridCol_Email_Interno_Enviado = Convert.ToBoolean(dr["GridCol_Email_Interno_Enviado"]);
					objItem.GridCol_Qtde_Titulos_Pagar = Convert.ToInt32(dr["GridCol_Qtde_Titulos_Pagar"]);
					objItem.GridCol_Fiin_Doc_Arquivo = dr["GridCol_Fiin_Doc_Arquivo"].ToString();
					objItem.GridCol_Filial = dr["GridCol_Filial"].ToString();
					objItem.GridCol_Filial_Faturamento = dr["GridCol_Filial_Faturamento"].ToString();
					objItem.GridCol_Total_Entregue = Convert.ToDecimal(dr["GridCol_Total_Entregue"]);
					objItem.GridCol_Total_Cancelado = Convert.ToDecimal(dr["GridCol_Total_Cancelado"]);
					objItem.GridCol_Total_Pendente = Convert.ToDecimal(dr["GridCol_Total_Pendente"]);

					// The sixteen varchar extension columns are all optional. Each is stored as
					// null when the column is NULL, which keeps a missing value apart from an
					// empty string.
					if (!dr["diext_varchar_01"].Equals(DBNull.Value))
						objItem.diext_varchar_01 = dr["diext_varchar_01"].ToString();
					else
						objItem.diext_varchar_01 = null;

					if (!dr["diext_varchar_02"].Equals(DBNull.Value))
						objItem.diext_varchar_02 = dr["diext_varchar_02"].ToString();
					else
						objItem.diext_varchar_02 = null;

					if (!dr["diext_varchar_03"].Equals(DBNull.Value))
						objItem.diext_varchar_03 = dr["diext_varchar_03"].ToString();
					else
						objItem.diext_varchar_03 = null;

					if (!dr["diext_varchar_04"].Equals(DBNull.Value))
						objItem.diext_varchar_04 = dr["diext_varchar_04"].ToString();
					else
						objItem.diext_varchar_04 = null;

					if (!dr["diext_varchar_05"].Equals(DBNull.Value))
						objItem.diext_varchar_05 = dr["diext_varchar_05"].ToString();
					else
						objItem.diext_varchar_05 = null;

					if (!dr["diext_varchar_06"].Equals(DBNull.Value))
						objItem.diext_varchar_06 = dr["diext_varchar_06"].ToString();
					else
						objItem.diext_varchar_06 = null;

					if (!dr["diext_varchar_07"].Equals(DBNull.Value))
						objItem.diext_varchar_07 = dr["diext_varchar_07"].ToString();
					else
						objItem.diext_varchar_07 = null;

					if (!dr["diext_varchar_08"].Equals(DBNull.Value))
						objItem.diext_varchar_08 = dr["diext_varchar_08"].ToString();
					else
						objItem.diext_varchar_08 = null;

					if (!dr["diext_varchar_09"].Equals(DBNull.Value))
						objItem.diext_varchar_09 = dr["diext_varchar_09"].ToString();
					else
						objItem.diext_varchar_09 = null;

					if (!dr["diext_varchar_10"].Equals(DBNull.Value))
						objItem.diext_varchar_10 = dr["diext_varchar_10"].ToString();
					else
						objItem.diext_varchar_10 = null;

					if (!dr["diext_varchar_11"].Equals(DBNull.Value))
						objItem.diext_varchar_11 = dr["diext_varchar_11"].ToString();
					else
						objItem.diext_varchar_11 = null;

					if (!dr["diext_varchar_12"].Equals(DBNull.Value))
						objItem.diext_varchar_12 = dr["diext_varchar_12"].ToString();
					else
						objItem.diext_varchar_12 = null;

					if (!dr["diext_varchar_13"].Equals(DBNull.Value))
						objItem.diext_varchar_13 = dr["diext_varchar_13"].ToString();
					else
						objItem.diext_varchar_13 = null;

					if (!dr["diext_varchar_14"].Equals(DBNull.Value))
						objItem.diext_varchar_14 = dr["diext_varchar_14"].ToString();
					else
						objItem.diext_varchar_14 = null;

					if (!dr["diext_varchar_15"].Equals(DBNull.Value))
						objItem.diext_varchar_15 = dr["diext_varchar_15"].ToString();
					else
						objItem.diext_varchar_15 = null;

					if (!dr["diext_varchar_16"].Equals(DBNull.Value))
						objItem.diext_varchar_16 = dr["diext_varchar_16"].ToString();
					else
						objItem.diext_varchar_16 = null;

					// The datetime extension columns are converted to text and parsed back with
					// the current culture. That text form leaves out fractional seconds, so those
					// are lost on the way.
					if (!dr["diext_datetime_01"].Equals(DBNull.Value))
						objItem.diext_datetime_01 = Convert.ToDateTime(dr["diext_datetime_01"].ToString());
					else
						objItem.diext_datetime_01 = null;

					if (!dr["diext_datetime_02"].Equals(DBNull.Value))
						objItem.diext_datetime_02 = Convert.ToDateTime(dr["diext_datetime_02"].ToString());
					else
						objItem.diext_datetime_02 = null;

					if (!dr["diext_datetime_03"].Equals(DBNull.Value))
						objItem.diext_datetime_03 = Convert.ToDateTime(dr["diext_datetime_03"].ToString());
					else
						objItem.diext_datetime_03 = null;

					if (!dr["diext_datetime_04"].Equals(DBNull.Value))
						objItem.diext_datetime_04 = Convert.ToDateTime(dr["diext_datetime_04"].ToString());
					else
						objItem.diext_datetime_04 = null;

					if (!dr["diext_datetime_05"].Equals(DBNull.Value))
						objItem.diext_datetime_05 = Convert.ToDateTime(dr["diext_datetime_05"].ToString());
					else
						objItem.diext_datetime_05 = null;

					if (!dr["diext_datetime_06"].Equals(DBNull.Value))
						objItem.diext_datetime_06 = Convert.ToDateTime(dr["diext_datetime_06"].ToString());
					else
						objItem.diext_datetime_06 = null;

					if (!dr["diext_datetime_07"].Equals(DBNull.Value))
						objItem.diext_datetime_07 = Convert.ToDateTime(dr["diext_datetime_07"].ToString());
					else
						objItem.diext_datetime_07 = null;

					if (!dr["diext_datetime_08"].Equals(DBNull.Value))
						objItem.diext_datetime_08 = Convert.ToDateTime(dr["diext_datetime_08"].ToString());
					else
						objItem.diext_datetime_08 = null;

					if (!dr["diext_datetime_09"].Equals(DBNull.Value))
						objItem.diext_datetime_09 = Convert.ToDateTime(dr["diext_datetime_09"].ToString());
					else
						objItem.diext_datetime_09 = null;

					if (!dr["diext_datetime_10"].Equals(DBNull.Value))
						objItem.diext_datetime_10 = Convert.ToDateTime(dr["diext_datetime_10"].ToString());
					else
						objItem.diext_datetime_10 = null;

					if (!dr["diext_datetime_11"].Equals(DBNull.Value))
						objItem.diext_datetime_11 = Convert.ToDateTime(dr["diext_datetime_11"].ToString());
					else
						objItem.diext_datetime_11 = null;

					if (!dr["diext_datetime_12"].Equals(DBNull.Value))
						objItem.diext_datetime_12 = Convert.ToDateTime(dr["diext_datetime_12"].ToString());
					else
						objItem.diext_datetime_12 = null;

					if (!dr["diext_datetime_13"].Equals(DBNull.Value))
						objItem.diext_datetime_13 = Convert.ToDateTime(dr["diext_datetime_13"].ToString());
					else
						objItem.diext_datetime_13 = null;

					if (!dr["diext_datetime_14"].Equals(DBNull.Value))
						objItem.diext_datetime_14 = Convert.ToDateTime(dr["diext_datetime_14"].ToString());
					else
						objItem.diext_datetime_14 = null;

					if (!dr["diext_datetime_15"].Equals(DBNull.Value))
						objItem.diext_datetime_15 = Convert.ToDateTime(dr["diext_datetime_15"].ToString());
					else
						objItem.diext_datetime_15 = null;

					if (!dr["diext_datetime_16"].Equals(DBNull.Value))
						objItem.diext_datetime_16 = Convert.ToDateTime(dr["diext_datetime_16"].ToString());
					else
						objItem.diext_datetime_16 = null;

					// The numeric extension columns also pass through text. Formatting and parsing
					// use the same current culture, so the decimal separator matches on both
					// sides.
					if (!dr["diext_numeric_01"].Equals(DBNull.Value))
						objItem.diext_numeric_01 = Convert.ToDecimal(dr["diext_numeric_01"].ToString());
					else
						objItem.diext_numeric_01 = null;

					if (!dr["diext_numeric_02"].Equals(DBNull.Value))
						objItem.diext_numeric_02 = Convert.ToDecimal(dr["diext_numeric_02"].ToString());
					else
						objItem.diext_numeric_02 = null;

					if (!dr["diext_numeric_03"].Equals(DBNull.Value))
						objItem.diext_numeric_03 = Convert.ToDecimal(dr["diext_numeric_03"].ToString());
					else
						objItem.diext_numeric_03 = null;

					if (!dr["diext_numeric_04"].Equals(DBNull.Value))
						objItem.diext_numeric_04 = Convert.ToDecimal(dr["diext_numeric_04"].ToString());
					else
						objItem.diext_numeric_04 = null;

					if (!dr["diext_numeric_05"].Equals(DBNull.Value))
						objItem.diext_numeric_05 = Convert.ToDecimal(dr["diext_numeric_05"].ToString());
					else
						objItem.diext_numeric_05 = null;

					if (!dr["diext_numeric_06"].Equals(DBNull.Value))
						objItem.diext_numeric_06 = Convert.ToDecimal(dr["diext_numeric_06"].ToString());
					else
						objItem.diext_numeric_06 = null;

					if (!dr["diext_numeric_07"].Equals(DBNull.Value))
						objItem.diext_numeric_07 = Convert.ToDecimal(dr["diext_numeric_07"].ToString());
					else
						objItem.diext_numeric_07 = null;

					if (!dr["diext_numeric_08"].Equals(DBNull.Value))
						objItem.diext_numeric_08 = Convert.ToDecimal(dr["diext_numeric_08"].ToString());
					else
						objItem.diext_numeric_08 = null;

					if (!dr["diext_numeric_09"].Equals(DBNull.Value))
						objItem.diext_numeric_09 = Convert.ToDecimal(dr["diext_numeric_09"].ToString());
					else
						objItem.diext_numeric_09 = null;

					if (!dr["diext_numeric_10"].Equals(DBNull.Value))
						objItem.diext_numeric_10 = Convert.ToDecimal(dr["diext_numeric_10"].ToString());
					else
						objItem.diext_numeric_10 = null;

					if (!dr["diext_numeric_11"].Equals(DBNull.Value))
						objItem.diext_numeric_11 = Convert.ToDecimal(dr["diext_numeric_11"].ToString());
					else
						objItem.diext_numeric_11 = null;

					if (!dr["diext_numeric_12"].Equals(DBNull.Value))
						objItem.diext_numeric_12 = Convert.ToDecimal(dr["diext_numeric_12"].ToString());
					else
						objItem.diext_numeric_12 = null;

					if (!dr["diext_numeric_13"].Equals(DBNull.Value))
						objItem.diext_numeric_13 = Convert.ToDecimal(dr["diext_numeric_13"].ToString());
					else
						objItem.diext_numeric_13 = null;

					if (!dr["diext_numeric_14"].Equals(DBNull.Value))
						objItem.diext_numeric_14 = Convert.ToDecimal(dr["diext_numeric_14"].ToString());
					else
						objItem.diext_numeric_14 = null;

					if (!dr["diext_numeric_15"].Equals(DBNull.Value))
						objItem.diext_numeric_15 = Convert.ToDecimal(dr["diext_numeric_15"].ToString());
					else
						objItem.diext_numeric_15 = null;

					if (!dr["diext_numeric_16"].Equals(DBNull.Value))
						objItem.diext_numeric_16 = Convert.ToDecimal(dr["diext_numeric_16"].ToString());
					else
						objItem.diext_numeric_16 = null;

					// The item is added only after every column has been mapped, so a row that
					// fails part way is never added.
					Itens.Add(objItem);
				}

				// Null is the success signal the caller tests for.
				return null;
			}
			catch (Exception bue) when (token.IsCancellationRequested)
			{
				// When the token was cancelled, any exception is wrapped in an
				// OperationCanceledException. The original is kept as the inner exception and the
				// token is attached, so callers can tell a cancelled refresh from a failed one.
				return new OperationCanceledException("Operação cancelada", bue, token);
			}
			catch (Exception bug)
			{
				// Every other exception is returned unchanged, including failures from the
				// database and from column conversion.
				return bug;
			}
		}
	}
}
