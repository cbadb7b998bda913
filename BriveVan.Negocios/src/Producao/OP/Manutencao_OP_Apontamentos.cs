/*
 * Loads production-order time entries for a grid. Atualizar_Grid builds the parameters for one
 * stored procedure from two sources: the filter object in Filtros, and the entry-date and
 * collector settings on this class. It runs the procedure on the inherited connection and maps
 * each row of the first result table into a Manutencao_OP_Apontamentos_GridCol, which it adds to
 * Itens. Callers set Filtros, Apontamento_Data_Preenchida with its two dates and
 * Somente_Aberto_Coletor first, then call Atualizar_Grid and read Itens afterwards. Unset filters
 * still go to the procedure, as DBNull, so every parameter is present on each call. Errors and
 * cancellation come back as an Exception value, and null means success.
 */
using System;
using System.Collections.Generic;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Geral;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Producao.OP
{
	/// <summary>
	/// Data access for the entries grid. Connection handling comes from ClasseBaseConexao, and
	/// myConexao, used in Atualizar_Grid, is not declared here, so it comes from that base.
	/// </summary>
	public class Manutencao_OP_Apontamentos : ClasseBaseConexao
	{
		/// <summary>
		/// Created once with the instance and never replaced, because Filtros has no setter.
		/// Callers change the filter by setting properties on this same object, and each
		/// Atualizar_Grid reads their values at the moment it runs.
		/// </summary>
		private Manutencao_OP_Filtro myFiltros = new Manutencao_OP_Filtro();
		public Manutencao_OP_Filtro Filtros
		{
			get { return myFiltros; }
		}

		/// <summary>
		/// When false, the entry-date range goes to the procedure as DBNull, and the two dates
		/// below are ignored whatever they hold.
		/// </summary>
		public bool Apontamento_Data_Preenchida { get; set; }
		/// <summary>
		/// Only the date part is used, because .Date drops the time of day before sending. For
		/// example, 08:15 on day D is sent as D at 00:00.
		/// </summary>
		public DateTime Apontamento_Data_Inicial { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Widened to the last instant of its day before sending, so a range whose start and end
		/// dates are equal still covers that whole day.
		/// </summary>
		public DateTime Apontamento_Data_Final { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Sent to the procedure as a bit on every call, with no DBNull case, so false is passed as
		/// false rather than as "no filter".
		/// </summary>
		public bool Somente_Aberto_Coletor { get; set; }

		/// <summary>
		/// Replaced with a new list at the start of each Atualizar_Grid, so a caller still holding
		/// the old reference keeps the previous results. After a failed or cancelled call, the list
		/// holds only the rows mapped before the stop.
		/// </summary>
		public List<Manutencao_OP_Apontamentos_GridCol> Itens { get; private set; } = new List<Manutencao_OP_Apontamentos_GridCol>();

		/// <summary>
		/// The three constructors differ only in what they pass to the base class: the session
		/// alone, the session with a connection string, or the session with an existing
		/// ConexaoSqlClient.
		/// </summary>
		public Manutencao_OP_Apontamentos(clsSessao objSessao) : base(objSessao)
		{
		}

		public Manutencao_OP_Apontamentos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public Manutencao_OP_Apontamentos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Runs the query and fills Itens. Success returns null, and any failure is caught and
		/// returned instead of thrown, so callers must check the result. The token is checked only
		/// between rows, so it does not interrupt the procedure call itself.
		/// </summary>
		public Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				// Reset first, so results from an earlier call never mix with this one, even when
				// the procedure fails before any row is read.
				Itens = new List<Manutencao_OP_Apontamentos_GridCol>();

				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Manutencao_OP_Apontamentos_Atualizar_Grid");

				// The customization ID comes from the global logon, not from the session passed to
				// the constructor.
				objSP.Adicionar_Parametro("@ID_Customizacao", SqlDbType.VarChar, GlobalUtil.Logon.Empresa.ID_Customizacao, false);

				// Tipo_Data is converted to int and declared as TinyInt, so its numeric value has
				// to fall within 0 to 255 to be sent.
				objSP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data), false);

				// Order-date filters are sent exactly as held, time included, unlike the entry
				// dates further down, which are widened to whole days. With Data_Preenchida false,
				// both parameters are DBNull and the procedure gets no order-date range.
				if (Filtros.Data_Preenchida == true)
				{
					objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial, false);
					objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
					objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
				}

				// Text filters follow one pattern: a value with content is trimmed and sent, and a
				// blank one becomes DBNull. For example, an OP of " 1234 " is sent as "1234", and
				// an OP of "   " is sent as DBNull.
				if (Filtros.OP.IsNullOrWhiteSpace() == false)
				{
					objSP.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Filtros.OP.Trim(), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, DBNull.Value, false);
				}

				if (Filtros.Classificacao.IsNullOrWhiteSpace() == false)
				{
					objSP.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, Filtros.Classificacao.Trim(), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, DBNull.Value, false);
				}

				// Same text pattern as the OP filter, applied to the order number in the next
				// parameter and to the customer order number after it.
				if (Filtros.Nosso_Pedido.IsNullOrWhiteSpace() == false)
				{
					objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Filtros.Nosso_Pedido.Trim(), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value, false);
				}

				if (Filtros.Pedido_Cliente.IsNullOrWhiteSpace() == false)
				{
					objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente.Trim(), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value, false);
				}

				// The OP type filter is sent by its ID, and a null object means no type filter.
				// The product filter further down follows the same rule using its Pkey.
				if (Filtros.Tipo_de_OP != null)
				{
					objSP.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OP.ID, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value, false);
				}

				// Unlike the other text filters, this value is sent without Trim once it has
				// content, so any surrounding spaces reach the procedure.
				if (Filtros.Programacao_Exibir.IsNullOrWhiteSpace() == false)
				{
					objSP.Adicionar_Parametro("@programacao", SqlDbType.VarChar, Filtros.Programacao_Exibir, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@programacao", SqlDbType.VarChar, DBNull.Value, false);
				}

				// Zero stands for no position filter and becomes DBNull. Any other value is
				// converted to int and sent as TinyInt.
				if (Filtros.Posicao != 0)
				{
					objSP.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Posicao), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, DBNull.Value, false);
				}

				// The product key is declared as Char rather than VarChar, and a null Produto
				// sends DBNull.
				if (Filtros.Produto != null)
				{
					objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Filtros.Produto.Pkey, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
				}

				// These two flags are sent on every call as they stand, with no DBNull case. So
				// false always reaches the procedure as an explicit false.
				objSP.Adicionar_Parametro("@prod_pkey_item_fabricado", SqlDbType.Bit, Filtros.Item_Fabricado, false);
				objSP.Adicionar_Parametro("@prod_pkey_pai_grade", SqlDbType.Bit, Filtros.Produto_Pai_Grade, false);

				// Passed without a blank check, so whatever text Filtros holds here goes to the
				// procedure as is.
				objSP.Adicionar_Parametro("@Descricao_Parcial_SQL_In", SqlDbType.VarChar, Filtros.Descricao_Parcial_SQL_In, false);

				// Both ends of the entry-date range are built from whole days, unlike the
				// order-date range above.
				if (Apontamento_Data_Preenchida == true)
				{
					objSP.Adicionar_Parametro("@Apontamento_Data_Inicial", SqlDbType.DateTime, Apontamento_Data_Inicial.Date, false);
					// The end is pushed to the last instant a SQL Server DATETIME can hold on that
					// day. A final date at 14:30 becomes the next midnight minus 3 ms, which is
					// 23:59:59.997 on the same day. DATETIME stores time in steps of about 3.33
					// ms, so subtracting only 1 ms would round back up to midnight and pull in
					// entries from the next day.
					objSP.Adicionar_Parametro("@Apontamento_Data_Final", SqlDbType.DateTime, Apontamento_Data_Final.Date.AddDays(1).AddMilliseconds(-3), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@Apontamento_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
					objSP.Adicionar_Parametro("@Apontamento_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
				}

				objSP.Adicionar_Parametro("@Somente_Aberto_Coletor", SqlDbType.Bit, Somente_Aberto_Coletor, false);

				// Runs the procedure on the inherited connection. The loop below reads only the
				// first table of objSP.Retorno_DataSet.
				myConexao.Carregar_Stored_Procedure(objSP);

				// An empty first table leaves Itens empty and still returns null, so callers
				// cannot tell "no rows" apart from a filter that matched nothing for another
				// reason.
				foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					// Checked before each row is mapped. The exception thrown here is caught by
					// the first catch below, because the token is already cancelled by then.
					if (token.IsCancellationRequested == true)
					{
						throw new OperationCanceledException("Operação cancelada", token);
					}

					// Columns in this first block are read with the plain row indexer, so each one
					// must exist in the result. String columns turn DBNull into an empty string
					// through ToString. Convert.ToInt32, ToDecimal and ToDateTime throw on DBNull,
					// which ends the whole load through the catch.
					Manutencao_OP_Apontamentos_GridCol objItem = new Manutencao_OP_Apontamentos_GridCol();

					objItem.GridCol_Pkey_Apontamento = row["GridCol_Pkey_Apontamento"].ToString();
					// The OP ID is an int and the OP key and number are strings, so a null ID
					// fails the load while a null number just shows as empty.
					objItem.GridCol_ID_OP = Convert.ToInt32(row["GridCol_ID_OP"]);
					objItem.GridCol_Pkey_OP = row["GridCol_Pkey_OP"].ToString();
					objItem.GridCol_Numero_OP = row["GridCol_Numero_OP"].ToString();
					objItem.GridCol_Emissao_OP = Convert.ToDateTime(row["GridCol_Emissao_OP"]);
					objItem.GridCol_Produto_Pkey = row["GridCol_Produto_Pkey"].ToString();
					objItem.GridCol_Produto_Codigo = row["GridCol_Produto_Codigo"].ToString();
					objItem.GridCol_Produto_Descricao = row["GridCol_Produto_Descricao"].ToString();
					objItem.GridCol_Tipo_OP = row["GridCol_Tipo_OP"].ToString();
					objItem.GridCol_Peso_Liquido = Convert.ToDecimal(row["GridCol_Peso_Liquido"]);
					objItem.GridCol_Programado = Convert.ToDecimal(row["GridCol_Programado"]);
					objItem.GridCol_Sequencia = row["GridCol_Sequencia"].ToString();
					objItem.GridCol_Lote_Previsto = row["GridCol_Lote_Previsto"].ToString();
					// Both entry timestamps are read as non-nullable DateTime, so a row with
					// either one null fails the load.
					objItem.GridCol_Data_Apontamento = Convert.ToDateTime(row["GridCol_Data_Apontamento"]);
					objItem.GridCol_Data_Apontamento_Final = Convert.ToDateTime(row["GridCol_Data_Apontamento_Final"]);
					objItem.GridCol_Operador = row["GridCol_Operador"].ToString();
					objItem.GridCol_Atividade = row["GridCol_Atividade"].ToString();
					// Read as an int, so a null or non-numeric value here stops the load.
					objItem.GridCol_Oper = Convert.ToInt32(row["GridCol_Oper"]);
					objItem.GridCol_Equipamento = row["GridCol_Equipamento"].ToString();
					objItem.GridCol_Quantidade = Convert.ToDecimal(row["GridCol_Quantidade"]);
					objItem.GridCol_Concluido = row["GridCol_Concluido"].ToString();
					objItem.GridCol_Tempo_Padrao_Unit = Convert.ToDecimal(row["GridCol_Tempo_Padrao_Unit"]);
					objItem.GridCol_Tempo_Producao = Convert.ToDecimal(row["GridCol_Tempo_Producao"]);
					objItem.GridCol_Tempo_Setup = Convert.ToDecimal(row["GridCol_Tempo_Setup"]);
					objItem.GridCol_Tempo_Nao_Produtivo = Convert.ToDecimal(row["GridCol_Tempo_Nao_Produtivo"]);
					objItem.GridCol_Tempo_Total = Convert.ToDecimal(row["GridCol_Tempo_Total"]);
					objItem.GridCol_Tempo_Padrao_Ponderado = Convert.ToDecimal(row["GridCol_Tempo_Padrao_Ponderado"]);
					objItem.GridCol_Tempo_Producao_Unitario = Convert.ToDecimal(row["GridCol_Tempo_Producao_Unitario"]);
					objItem.GridCol_Tempo_Padrao_Ponderado_Hrs = Convert.ToDecimal(row["GridCol_Tempo_Padrao_Ponderado_Hrs"]);
					objItem.GridCol_Tempo_Producao_Hrs = Convert.ToDecimal(row["GridCol_Tempo_Producao_Hrs"]);
					objItem.GridCol_Tempo_Setup_Hrs = Convert.ToDecimal(row["GridCol_Tempo_Setup_Hrs"]);
					objItem.GridCol_Custo_Hora_Maq = Convert.ToDecimal(row["GridCol_Custo_Hora_Maq"]);
					objItem.GridCol_Custo_Total = Convert.ToDecimal(row["GridCol_Custo_Total"]);

					// Collector first-start and last-end times may be absent. DBNull maps to null,
					// and any other value is converted and cast to DateTime? so both branches of
					// the conditional share one type.
					objItem.GridCol_Coletor_Primeiro_Inicio = row["GridCol_Coletor_Primeiro_Inicio"].Equals(DBNull.Value) == true ? null : (DateTime?)Convert.ToDateTime(row["GridCol_Coletor_Primeiro_Inicio"]);
					objItem.GridCol_Coletor_Ultimo_Fim = row["GridCol_Coletor_Ultimo_Fim"].Equals(DBNull.Value) == true ? null : (DateTime?)Convert.ToDateTime(row["GridCol_Coletor_Ultimo_Fim"]);
					objItem.GridCol_Coletor_Em_Aberto = row["GridCol_Coletor_Em_Aberto"].ToString();

					// The RQ text columns use ToString, so missing values appear as empty strings
					// rather than null.
					objItem.GridCol_RQ_Numero = row["GridCol_RQ_Numero"].ToString();
					objItem.GridCol_RQ_Defeito = row["GridCol_RQ_Defeito"].ToString();
					objItem.GridCol_RQ_Causa = row["GridCol_RQ_Causa"].ToString();
					objItem.GridCol_RQ_Area = row["GridCol_RQ_Area"].ToString();
					objItem.GridCol_RQ_Descricao = row["GridCol_RQ_Descricao"].ToString();

					// Year and week are read as integers while the month is read as text, so the
					// month keeps whatever format the procedure returns.
					objItem.GridCol_Ano_Apontamento = Convert.ToInt32(row["GridCol_Ano_Apontamento"]);
					objItem.GridCol_Mes_Apontamento = row["GridCol_Mes_Apontamento"].ToString();
					objItem.GridCol_Semana_Apontamento = Convert.ToInt32(row["GridCol_Semana_Apontamento"]);

					// Converted like the decimals above, with no DBNull check, so a null in either
					// column fails the load.
					objItem.GridCol_AZ_Qtde_Cachos = Convert.ToDecimal(row["GridCol_AZ_Qtde_Cachos"]);
					objItem.GridCol_AZ_Peso_Cacho = Convert.ToDecimal(row["GridCol_AZ_Peso_Cacho"]);

					// Extra text fields are read through CALTARIX_GetValueOrDBNull. A DBNull
					// result becomes an empty string through ToString.
					objItem.GridCol_frext_varchar_01 = row.CALTARIX_GetValueOrDBNull("frext_varchar_01").ToString();
					objItem.GridCol_frext_varchar_02 = row.CALTARIX_GetValueOrDBNull("frext_varchar_02").ToString();
					objItem.GridCol_frext_varchar_03 = row.CALTARIX_GetValueOrDBNull("frext_varchar_03").ToString();
					objItem.GridCol_frext_varchar_04 = row.CALTARIX_GetValueOrDBNull("frext_varchar_04").ToString();
					objItem.GridCol_frext_varchar_05 = row.CALTARIX_GetValueOrDBNull("frext_varchar_05").ToString();
					objItem.GridCol_frext_varchar_06 = row.CALTARIX_GetValueOrDBNull("frext_varchar_06").ToString();
					objItem.GridCol_frext_varchar_07 = row.CALTARIX_GetValueOrDBNull("frext_varchar_07").ToString();
					objItem.GridCol_frext_varchar_08 = row.CALTARIX_GetValueOrDBNull("frext_varchar_08").ToString();
					objItem.GridCol_frext_varchar_09 = row.CALTARIX_GetValueOrDBNull("frext_varchar_09").ToString();
					objItem.GridCol_frext_varchar_10 = row.CALTARIX_GetValueOrDBNull("frext_varchar_10").ToString();
					objItem.GridCol_frext_varchar_11 = row.CALTARIX_GetValueOrDBNull("frext_varchar_11").ToString();
					objItem.GridCol_frext_varchar_12 = row.CALTARIX_GetValueOrDBNull("frext_varchar_12").ToString();
					objItem.GridCol_frext_varchar_13 = row.CALTARIX_GetValueOrDBNull("frext_varchar_13").ToString();
					objItem.GridCol_frext_varchar_14 = row.CALTARIX_GetValueOrDBNull("frext_varchar_14").ToString();
					objItem.GridCol_frext_varchar_15 = row.CALTARIX_GetValueOrDBNull("frext_varchar_15").ToString();
					objItem.GridCol_frext_varchar_16 = row.CALTARIX_GetValueOrDBNull("frext_varchar_16").ToString();

					// Each extra date column is tested through CALTARIX_GetValueOrDBNull, but its
					// value is read with the row indexer. On DBNull the property is assigned its
					// own current value, so it keeps whatever the new item already holds.
					objItem.GridCol_frext_datetime_01 = row.CALTARIX_GetValueOrDBNull("frext_datetime_01").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_01 : (DateTime?)Convert.ToDateTime(row["frext_datetime_01"]);
					objItem.GridCol_frext_datetime_02 = row.CALTARIX_GetValueOrDBNull("frext_datetime_02").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_02 : (DateTime?)Convert.ToDateTime(row["frext_datetime_02"]);
					objItem.GridCol_frext_datetime_03 = row.CALTARIX_GetValueOrDBNull("frext_datetime_03").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_03 : (DateTime?)Convert.ToDateTime(row["frext_datetime_03"]);
					objItem.GridCol_frext_datetime_04 = row.CALTARIX_GetValueOrDBNull("frext_datetime_04").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_04 : (DateTime?)Convert.ToDateTime(row["frext_datetime_04"]);
					objItem.GridCol_frext_datetime_05 = row.CALTARIX_GetValueOrDBNull("frext_datetime_05").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_05 : (DateTime?)Convert.ToDateTime(row["frext_datetime_05"]);
					objItem.GridCol_frext_datetime_06 = row.CALTARIX_GetValueOrDBNull("frext_datetime_06").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_06 : (DateTime?)Convert.ToDateTime(row["frext_datetime_06"]);
					objItem.GridCol_frext_datetime_07 = row.CALTARIX_GetValueOrDBNull("frext_datetime_07").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_07 : (DateTime?)Convert.ToDateTime(row["frext_datetime_07"]);
					objItem.GridCol_frext_datetime_08 = row.CALTARIX_GetValueOrDBNull("frext_datetime_08").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_08 : (DateTime?)Convert.ToDateTime(row["frext_datetime_08"]);
					objItem.GridCol_frext_datetime_09 = row.CALTARIX_GetValueOrDBNull("frext_datetime_09").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_09 : (DateTime?)Convert.ToDateTime(row["frext_datetime_09"]);
					objItem.GridCol_frext_datetime_10 = row.CALTARIX_GetValueOrDBNull("frext_datetime_10").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_10 : (DateTime?)Convert.ToDateTime(row["frext_datetime_10"]);
					objItem.GridCol_frext_datetime_11 = row.CALTARIX_GetValueOrDBNull("frext_datetime_11").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_11 : (DateTime?)Convert.ToDateTime(row["frext_datetime_11"]);
					objItem.GridCol_frext_datetime_12 = row.CALTARIX_GetValueOrDBNull("frext_datetime_12").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_12 : (DateTime?)Convert.ToDateTime(row["frext_datetime_12"]);
					objItem.GridCol_frext_datetime_13 = row.CALTARIX_GetValueOrDBNull("frext_datetime_13").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_13 : (DateTime?)Convert.ToDateTime(row["frext_datetime_13"]);
					objItem.GridCol_frext_datetime_14 = row.CALTARIX_GetValueOrDBNull("frext_datetime_14").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_14 : (DateTime?)Convert.ToDateTime(row["frext_datetime_14"]);
					objItem.GridCol_frext_datetime_15 = row.CALTARIX_GetValueOrDBNull("frext_datetime_15").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_15 : (DateTime?)Convert.ToDateTime(row["frext_datetime_15"]);
					objItem.GridCol_frext_datetime_16 = row.CALTARIX_GetValueOrDBNull("frext_datetime_16").Equals(DBNull.Value) == true ? objItem.GridCol_frext_datetime_16 : (DateTime?)Convert.ToDateTime(row["frext_datetime_16"]);

					// Extra numeric columns default to 0 on DBNull, so a null and a stored zero
					// look the same in Itens.
					objItem.GridCol_frext_numeric_01 = row.CALTARIX_GetValueOrDBNull("frext_numeric_01").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_01"]);
					objItem.GridCol_frext_numeric_02 = row.CALTARIX_GetValueOrDBNull("frext_numeric_02").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_02"]);
					objItem.GridCol_frext_numeric_03 = row.CALTARIX_GetValueOrDBNull("frext_numeric_03").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_03"]);
					objItem.GridCol_frext_numeric_04 = row.CALTARIX_GetValueOrDBNull("frext_numeric_04").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_04"]);
					objItem.GridCol_frext_numeric_05 = row.CALTARIX_GetValueOrDBNull("frext_numeric_05").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_05"]);
					objItem.GridCol_frext_numeric_06 = row.CALTARIX_GetValueOrDBNull("frext_numeric_06").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_06"]);
					objItem.GridCol_frext_numeric_07 = row.CALTARIX_GetValueOrDBNull("frext_numeric_07").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_07"]);
					objItem.GridCol_frext_numeric_08 = row.CALTARIX_GetValueOrDBNull("frext_numeric_08").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_08"]);
					objItem.GridCol_frext_numeric_09 = row.CALTARIX_GetValueOrDBNull("frext_numeric_09").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_09"]);
					objItem.GridCol_frext_numeric_10 = row.CALTARIX_GetValueOrDBNull("frext_numeric_10").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_10"]);
					objItem.GridCol_frext_numeric_11 = row.CALTARIX_GetValueOrDBNull("frext_numeric_11").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_11"]);
					objItem.GridCol_frext_numeric_12 = row.CALTARIX_GetValueOrDBNull("frext_numeric_12").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_12"]);
					objItem.GridCol_frext_numeric_13 = row.CALTARIX_GetValueOrDBNull("frext_numeric_13").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_13"]);
					objItem.GridCol_frext_numeric_14 = row.CALTARIX_GetValueOrDBNull("frext_numeric_14").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_14"]);
					objItem.GridCol_frext_numeric_15 = row.CALTARIX_GetValueOrDBNull("frext_numeric_15").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_15"]);
					objItem.GridCol_frext_numeric_16 = row.CALTARIX_GetValueOrDBNull("frext_numeric_16").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["frext_numeric_16"]);

					// Extra bit columns default to false on DBNull, so null and false cannot be
					// told apart afterwards.
					objItem.GridCol_frext_bit_01 = row.CALTARIX_GetValueOrDBNull("frext_bit_01").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_01"]);
					objItem.GridCol_frext_bit_02 = row.CALTARIX_GetValueOrDBNull("frext_bit_02").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_02"]);
					objItem.GridCol_frext_bit_03 = row.CALTARIX_GetValueOrDBNull("frext_bit_03").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_03"]);
					objItem.GridCol_frext_bit_04 = row.CALTARIX_GetValueOrDBNull("frext_bit_04").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_04"]);
					objItem.GridCol_frext_bit_05 = row.CALTARIX_GetValueOrDBNull("frext_bit_05").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_05"]);
					objItem.GridCol_frext_bit_06 = row.CALTARIX_GetValueOrDBNull("frext_bit_06").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_06"]);
					objItem.GridCol_frext_bit_07 = row.CALTARIX_GetValueOrDBNull("frext_bit_07").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_07"]);
					objItem.GridCol_frext_bit_08 = row.CALTARIX_GetValueOrDBNull("frext_bit_08").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_08"]);
					objItem.GridCol_frext_bit_09 = row.CALTARIX_GetValueOrDBNull("frext_bit_09").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_09"]);
					objItem.GridCol_frext_bit_10 = row.CALTARIX_GetValueOrDBNull("frext_bit_10").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_10"]);
					objItem.GridCol_frext_bit_11 = row.CALTARIX_GetValueOrDBNull("frext_bit_11").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_11"]);
					objItem.GridCol_frext_bit_12 = row.CALTARIX_GetValueOrDBNull("frext_bit_12").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_12"]);
					objItem.GridCol_frext_bit_13 = row.CALTARIX_GetValueOrDBNull("frext_bit_13").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_13"]);
					objItem.GridCol_frext_bit_14 = row.CALTARIX_GetValueOrDBNull("frext_bit_14").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_14"]);
					objItem.GridCol_frext_bit_15 = row.CALTARIX_GetValueOrDBNull("frext_bit_15").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_15"]);
					objItem.GridCol_frext_bit_16 = row.CALTARIX_GetValueOrDBNull("frext_bit_16").Equals(DBNull.Value) == true ? false : Convert.ToBoolean(row["frext_bit_16"]);

					// The prext text fields follow the same rule as the frext ones: ToString on
					// the extension result, with DBNull becoming an empty string.
					objItem.GridCol_prext_varchar_01 = row.CALTARIX_GetValueOrDBNull("prext_varchar_01").ToString();
					objItem.GridCol_prext_varchar_02 = row.CALTARIX_GetValueOrDBNull("prext_varchar_02").ToString();
					objItem.GridCol_prext_varchar_03 = row.CALTARIX_GetValueOrDBNull("prext_varchar_03").ToString();
					objItem.GridCol_prext_varchar_04 = row.CALTARIX_GetValueOrDBNull("prext_varchar_04").ToString();
					objItem.GridCol_prext_varchar_05 = row.CALTARIX_GetValueOrDBNull("prext_varchar_05").ToString();
					objItem.GridCol_prext_varchar_06 = row.CALTARIX_GetValueOrDBNull("prext_varchar_06").ToString();
					objItem.GridCol_prext_varchar_07 = row.CALTARIX_GetValueOrDBNull("prext_varchar_07").ToString();
					objItem.GridCol_prext_varchar_08 = row.CALTARIX_GetValueOrDBNull("prext_varchar_08").ToString();
					objItem.GridCol_prext_varchar_09 = row.CALTARIX_GetValueOrDBNull("prext_varchar_09").ToString();
					objItem.GridCol_prext_varchar_10 = row.CALTARIX_GetValueOrDBNull("prext_varchar_10").ToString();
					objItem.GridCol_prext_varchar_11 = row.CALTARIX_GetValueOrDBNull("prext_varchar_11").ToString();
					objItem.GridCol_prext_varchar_12 = row.CALTARIX_GetValueOrDBNull("prext_varchar_12").ToString();
					objItem.GridCol_prext_varchar_13 = row.CALTARIX_GetValueOrDBNull("prext_varchar_13").ToString();
					objItem.GridCol_prext_varchar_14 = row.CALTARIX_GetValueOrDBNull("prext_varchar_14").ToString();
					objItem.GridCol_prext_varchar_15 = row.CALTARIX_GetValueOrDBNull("prext_varchar_15").ToString();
					objItem.GridCol_prext_varchar_16 = row.CALTARIX_GetValueOrDBNull("prext_varchar_16").ToString();

					// Same rule as the frext dates: on DBNull the property keeps the new item's
					// current value, and otherwise it is read through the indexer and cast to
					// DateTime?.
					objItem.GridCol_prext_datetime_01 = row.CALTARIX_GetValueOrDBNull("prext_datetime_01").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_01 : (DateTime?)Convert.ToDateTime(row["prext_datetime_01"]);
					objItem.GridCol_prext_datetime_02 = row.CALTARIX_GetValueOrDBNull("prext_datetime_02").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_02 : (DateTime?)Convert.ToDateTime(row["prext_datetime_02"]);
					objItem.GridCol_prext_datetime_03 = row.CALTARIX_GetValueOrDBNull("prext_datetime_03").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_03 : (DateTime?)Convert.ToDateTime(row["prext_datetime_03"]);
					objItem.GridCol_prext_datetime_04 = row.CALTARIX_GetValueOrDBNull("prext_datetime_04").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_04 : (DateTime?)Convert.ToDateTime(row["prext_datetime_04"]);
					objItem.GridCol_prext_datetime_05 = row.CALTARIX_GetValueOrDBNull("prext_datetime_05").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_05 : (DateTime?)Convert.ToDateTime(row["prext_datetime_05"]);
					objItem.GridCol_prext_datetime_06 = row.CALTARIX_GetValueOrDBNull("prext_datetime_06").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_06 : (DateTime?)Convert.ToDateTime(row["prext_datetime_06"]);
					objItem.GridCol_prext_datetime_07 = row.CALTARIX_GetValueOrDBNull("prext_datetime_07").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_07 : (DateTime?)Convert.ToDateTime(row["prext_datetime_07"]);
					objItem.GridCol_prext_datetime_08 = row.CALTARIX_GetValueOrDBNull("prext_datetime_08").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_08 : (DateTime?)Convert.ToDateTime(row["prext_datetime_08"]);
					objItem.GridCol_prext_datetime_09 = row.CALTARIX_GetValueOrDBNull("prext_datetime_09").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_09 : (DateTime?)Convert.ToDateTime(row["prext_datetime_09"]);
					objItem.GridCol_prext_datetime_10 = row.CALTARIX_GetValueOrDBNull("prext_datetime_10").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_10 : (DateTime?)Convert.ToDateTime(row["prext_datetime_10"]);
					objItem.GridCol_prext_datetime_11 = row.CALTARIX_GetValueOrDBNull("prext_datetime_11").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_11 : (DateTime?)Convert.ToDateTime(row["prext_datetime_11"]);
					objItem.GridCol_prext_datetime_12 = row.CALTARIX_GetValueOrDBNull("prext_datetime_12").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_12 : (DateTime?)Convert.ToDateTime(row["prext_datetime_12"]);
					objItem.GridCol_prext_datetime_13 = row.CALTARIX_GetValueOrDBNull("prext_datetime_13").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_13 : (DateTime?)Convert.ToDateTime(row["prext_datetime_13"]);
					objItem.GridCol_prext_datetime_14 = row.CALTARIX_GetValueOrDBNull("prext_datetime_14").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_14 : (DateTime?)Convert.ToDateTime(row["prext_datetime_14"]);
					objItem.GridCol_prext_datetime_15 = row.CALTARIX_GetValueOrDBNull("prext_datetime_15").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_15 : (DateTime?)Convert.ToDateTime(row["prext_datetime_15"]);
					objItem.GridCol_prext_datetime_16 = row.CALTARIX_GetValueOrDBNull("prext_datetime_16").Equals(DBNull.Value) == true ? objItem.GridCol_prext_datetime_16 : (DateTime?)Convert.ToDateTime(row["prext_datetime_16"]);

					// Same rule as the frext numbers: DBNull becomes 0, and any other value is
					// converted to decimal.
					objItem.GridCol_prext_numeric_01 = row.CALTARIX_GetValueOrDBNull("prext_numeric_01").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_01"]);
					objItem.GridCol_prext_numeric_02 = row.CALTARIX_GetValueOrDBNull("prext_numeric_02").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_02"]);
					objItem.GridCol_prext_numeric_03 = row.CALTARIX_GetValueOrDBNull("prext_numeric_03").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_03"]);
					objItem.GridCol_prext_numeric_04 = row.CALTARIX_GetValueOrDBNull("prext_numeric_04").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_04"]);
					objItem.GridCol_prext_numeric_05 = row.CALTARIX_GetValueOrDBNull("prext_numeric_05").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_05"]);
					objItem.GridCol_prext_numeric_06 = row.CALTARIX_GetValueOrDBNull("prext_numeric_06").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_06"]);
					objItem.GridCol_prext_numeric_07 = row.CALTARIX_GetValueOrDBNull("prext_numeric_07").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_07"]);
					objItem.GridCol_prext_numeric_08 = row.CALTARIX_GetValueOrDBNull("prext_numeric_08").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_08"]);
					objItem.GridCol_prext_numeric_09 = row.CALTARIX_GetValueOrDBNull("prext_numeric_09").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_09"]);
					objItem.GridCol_prext_numeric_10 = row.CALTARIX_GetValueOrDBNull("prext_numeric_10").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_10"]);
					objItem.GridCol_prext_numeric_11 = row.CALTARIX_GetValueOrDBNull("prext_numeric_11").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_11"]);
					objItem.GridCol_prext_numeric_12 = row.CALTARIX_GetValueOrDBNull("prext_numeric_12").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_12"]);
					objItem.GridCol_prext_numeric_13 = row.CALTARIX_GetValueOrDBNull("prext_numeric_13").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_13"]);
					objItem.GridCol_prext_numeric_14 = row.CALTARIX_GetValueOrDBNull("prext_numeric_14").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_14"]);
					objItem.GridCol_prext_numeric_15 = row.CALTARIX_GetValueOrDBNull("prext_numeric_15").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_15"]);
					objItem.GridCol_prext_numeric_16 = row.CALTARIX_GetValueOrDBNull("prext_numeric_16").Equals(DBNull.Value) == true ? 0 : Convert.ToDecimal(row["prext_numeric_16"]);

					// Added only after every column has been mapped, so a row that fails
					// conversion midway never reaches Itens.
					Itens.Add(objItem);
				}

				// Null tells the caller that the load finished and Itens is complete.
				return null;
			}
			catch (Exception ex) when (token.IsCancellationRequested == true)
			{
				return new OperationCanceledException("Operação cancelada", ex, token);
			}
			catch (Exception ex)
			{
				// Every other failure is returned unchanged rather than rethrown, including
				// connection, procedure and conversion errors.
				return ex;
			}
		}
	}
}
