/*
 * Loads the rows of a production-order grid: Atualizar_Grid turns the filter values held in
 * Filtros into parameters for one stored procedure call, runs it on the connection kept by the
 * base class, and maps each row of the first result table into a Manutencao_OP_Sintetico_GridCol
 * appended to Itens. Callers set fields on Filtros first, then call Atualizar_Grid, then read
 * Itens. The method reports failure by returning an Exception instead of throwing it, and a
 * cancelled token is turned into an OperationCanceledException. Itens is replaced at the start of
 * every call, so after a failure it holds only the rows mapped before the error.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Keeps two pieces of state between calls: the filter object that callers edit, and the result
    /// list that Atualizar_Grid rebuilds on each run.
    /// </summary>
    public class Manutencao_OP_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Created once with the instance and never reassigned here, so the filters persist across
        /// refreshes until a caller changes them.
        /// </summary>
        private Manutencao_OP_Filtro myFiltros = new Manutencao_OP_Filtro();
        /// <summary>
        /// Read-only accessor: callers change the filters by setting members on this same object,
        /// not by replacing it.
        /// </summary>
        public Manutencao_OP_Filtro Filtros { get { return myFiltros; } }

        /// <summary>
        /// The private setter lets only Atualizar_Grid swap in a new list; it starts empty, so
        /// reading Itens before any refresh yields zero rows, not null.
        /// </summary>
        public List<Manutencao_OP_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_OP_Sintetico_GridCol>();

        /// <summary>
        /// Each constructor only forwards the session, plus either a connection string or an
        /// existing connection, to ClasseBaseConexao, which supplies myConexao for the query.
        /// </summary>
        public Manutencao_OP_Sintetico(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_OP_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_OP_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns null on success; on any failure it returns the exception, and when the token has
        /// been cancelled that exception is always an OperationCanceledException. Nothing escapes
        /// the method, so callers must check the return value.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // The new list is assigned before the query runs. A caller that kept a reference
                // to the previous list still sees the old rows, and if the call fails Itens holds
                // only the rows mapped so far, possibly none.
                Itens = new List<Manutencao_OP_Sintetico_GridCol>();

                // Every filter below becomes a named parameter of this procedure, so a parameter
                // added or renamed here must match the procedure's signature.
                var objSP = new Stored_Procedure("sp_Negocios_Manutencao_OP_Sintetico_Atualizar_Grid");

                // The customization ID comes from the global logon, not from Filtros, so the
                // result depends on the signed-in company as well as on the filters.
                objSP.Adicionar_Parametro("@ID_Customizacao", SqlDbType.VarChar, GlobalUtil.Logon.Empresa.ID_Customizacao);
                // The date-type choice is converted to its integer value and always sent, even
                // when no dates are filled in.
                objSP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Datas
                if (Filtros.Data_Preenchida)
                {
                    // Both bounds are sent only when Data_Preenchida is true; otherwise both go as
                    // DBNull, so the two bounds are always set or cleared together.
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }
                // Text filters share one rule: a blank value is sent as DBNull, anything else is
                // trimmed. For example "  1234 " is sent as "1234", and "   " is sent as DBNull.
                if (!Filtros.OP.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Filtros.OP.Trim());
                else
                    objSP.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, DBNull.Value);

                // Same blank-to-DBNull rule as the OP number, applied to the classification
                // filter.
                if (!Filtros.Classificacao.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, Filtros.Classificacao.Trim());
                else
                    objSP.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, DBNull.Value);

                // Same rule for the sales-order number filter.
                if (!Filtros.Nosso_Pedido.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Filtros.Nosso_Pedido.Trim());
                else
                    objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                // Same rule for the customer order filter; this value goes to @seli_cust_invo.
                if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente.Trim());
                else
                    objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value);

                // The order-type filter is an object; only its ID is sent, and a null object sends
                // DBNull.
                if (Filtros.Tipo_de_OP != null)
                    objSP.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OP.ID);
                else
                    objSP.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value);

                // Unlike the other text filters, this value is sent without trimming, so
                // surrounding spaces reach the procedure unchanged.
                if (!Filtros.Programacao_Exibir.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@programacao", SqlDbType.VarChar, Filtros.Programacao_Exibir);
                else
                    objSP.Adicionar_Parametro("@programacao", SqlDbType.VarChar, DBNull.Value);

                // Indiferente is the one position value that sends DBNull; any other choice is
                // sent as its integer value.
                if (Filtros.Posicao != Manutencao_OP_FilCmb_Posicao.Indiferente)
                    objSP.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Posicao));
                else
                    objSP.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, DBNull.Value);

                // Only the product's ID is sent, typed as Char; no product selected sends DBNull.
                if (Filtros.Produto != null)
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Filtros.Produto.ID);
                else
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);

                // The two flags and the description fragment below are always sent as they are,
                // with no null branch.
                objSP.Adicionar_Parametro("@prod_pkey_item_fabricado", SqlDbType.Bit, Filtros.Item_Fabricado);
                objSP.Adicionar_Parametro("@prod_pkey_pai_grade", SqlDbType.Bit, Filtros.Produto_Pai_Grade);
                // The description fragment is passed through untouched, with no trimming or blank
                // check here.
                objSP.Adicionar_Parametro("@Descricao_Parcial_SQL_In", SqlDbType.VarChar, Filtros.Descricao_Parcial_SQL_In);

                // Read once, before the procedure runs, so every row's overdue flag is compared
                // with the same server date rather than the local clock.
                var Servidor = myConexao.Pegar_Data_Servidor();
                // Runs the procedure; its results are read from objSP.Retorno_DataSet, and only
                // the first table is used.
                this.myConexao.Carregar_Stored_Procedure(objSP);

                // Each row yields one grid item; an empty first table leaves Itens empty and the
                // method returns null.
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // The token is checked once per row, before that row is mapped; the procedure
                    // call above does not take the token.
                    if (token.IsCancellationRequested)
                    {
                        // Thrown inside the try, this lands in the filtered catch because the
                        // token is cancelled, so the caller gets a new OperationCanceledException
                        // wrapping this one.
                        throw new System.OperationCanceledException("Operação cancelada", token);
                    }

                    Manutencao_OP_Sintetico_GridCol novoItem = new Manutencao_OP_Sintetico_GridCol();
                    novoItem.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    novoItem.GridCol_Anexos = Convert.ToInt32(dr["GridCol_Anexos"]);
                    // pror_id fills the numeric OP ID, while pror_pkey below fills the separate
                    // string key.
                    novoItem.GridCol_ID_OP = Convert.ToInt32(dr["pror_id"]);
                    novoItem.GridCol_Pkey_OP = dr["pror_pkey"].ToString();
                    novoItem.GridCol_Numero_OP = dr["pror_docu_numb"].ToString();
                    novoItem.GridCol_Classificao = dr["pror_classificacao"].ToString();
                    novoItem.GridCol_Numero_PV = dr["selo_docu_numb"].ToString();
                    novoItem.GridCol_Cliente_Fantasia = dr["cust_alia"].ToString();
                    novoItem.GridCol_Produto_Pkey = dr["pror_prod_fkey"].ToString();
                    novoItem.GridCol_Produto_Codigo = dr["prod_bar__code"].ToString();
                    novoItem.GridCol_Produto_Descricao = dr["prod_desc"].ToString();

                    // Emission and forecast dates have no null check, so every row must carry
                    // both.
                    novoItem.GridCol_Data_Emissao_OP = Convert.ToDateTime(dr["pror_regi_date"]);
                    novoItem.GridCol_Data_Previsao_OP = Convert.ToDateTime(dr["pror_prev_date"]);
                    // Quantities are read as double; the requested, unified, RQ, produced,
                    // deviation and pending values are taken from the procedure as they are, not
                    // computed here.
                    novoItem.GridCol_Qtde_Solicitada = Convert.ToDouble(dr["pror_qty"]);
                    novoItem.GridCol_Qtde_Solicitada_Unificada = Convert.ToDouble(dr["pror_qty_unificado"]);
                    novoItem.GridCol_Qtde_Em_RQ = Convert.ToDouble(dr["pror_qtde_rq"]);
                    novoItem.GridCol_Qtde_Produzida = Convert.ToDouble(dr["Produzido"]);
                    novoItem.GridCol_Qtde_Desvio = Convert.ToDouble(dr["Desvio"]);
                    novoItem.GridCol_Qtde_Pendente = Convert.ToDouble(dr["pror_qtde_pendente"]);
                    novoItem.GridCol_Programada = dr["Progr"].ToString();
                    novoItem.GridCol_Tipo_OP = dr["poty_desc"].ToString();
                    novoItem.GridCol_Observacoes = dr["pror_memo"].ToString();
                    novoItem.GridCol_Seli_Criticidade = Convert.ToInt32(dr["seli_criticidade"]);
                    // Only the date parts are compared, so the time of day is ignored. A forecast
                    // at 23:59 on the day before the server date counts as overdue, while one at
                    // 00:00 on the server date does not.
                    novoItem.GridCol_Data_Prevista_Vencida = (novoItem.GridCol_Data_Previsao_OP.Date < Servidor.Date);
                    novoItem.GridCol_post_color = Convert.ToInt32(dr["post_color"]);
                    novoItem.GridCol_Inspecao = Convert.ToInt32(dr["pror_inspecao"]);

                    // Almoxarifados
                    novoItem.GridCol_Almx_MP = dr["Almoxarifado_MP"].ToString();
                    novoItem.GridCol_Almx_PA = dr["Almoxarifado_PA"].ToString();
                    novoItem.GridCol_Almx_WIP = dr["Almoxarifado_WIP"].ToString();

                    // Atendimentos da OP
                    novoItem.GridCol_PA_Fabricante = dr["fact_desc"].ToString();
                    // Invoiced and requested sales-order quantities are both required and have no
                    // DBNull fallback.
                    novoItem.GridCol_PV_Qtde_Faturada = Convert.ToDouble(dr["seli_qty_faturado"]);
                    novoItem.GridCol_PV_Qtde_Solicitada = Convert.ToDouble(dr["seli_qty"]);
                    // The customer delivery date may be missing, so it is checked for DBNull and
                    // stored as null rather than converted.
                    if (!dr["seli_deli_date"].Equals(DBNull.Value))
                        novoItem.GridCol_PV_Data_Entrega_Cliente = Convert.ToDateTime(dr["seli_deli_date"]);
                    else
                        novoItem.GridCol_PV_Data_Entrega_Cliente = null;
                    novoItem.GridCol_PV_Doc_Atendido = dr["seli_cust_invo"].ToString();
                    // The order item number is converted to int and must not be null.
                    novoItem.GridCol_PV_nItem = Convert.ToInt32(dr["seli_orde"]);
                    novoItem.GridCol_PA_Peso_Liquido_Unit = Convert.ToDouble(dr["prod_peso_liquido"]);
                    novoItem.GridCol_OP_Peso_Liquido_Total = Convert.ToDouble(dr["Peso_Liquido_Total"]);
                    novoItem.GridCol_OP_Peso_Liquido_Produzido = Convert.ToDouble(dr["Peso_Liquido_Produzido"]);
                    novoItem.GridCol_OP_Peso_Liquido_Pendente = Convert.ToDouble(dr["Peso_Liquido_Pendente"]);
                    novoItem.GridCol_OP_Lead_Time_Previsto = Convert.ToInt32(dr["pror_lead_time_previsto"]);
                    // These three keys are kept as text, so a missing key becomes an empty string.
                    novoItem.GridCol_podp_dep_pror_fkey = dr["podp_dep_pror_fkey"].ToString();
                    novoItem.GridCol_podp_pkey = dr["podp_pkey"].ToString();
                    novoItem.GridCol_selo_pkey = dr["selo_pkey"].ToString();
                    // Pending quantity and item total come precomputed in their own columns.
                    novoItem.GridCol_PV_Qtde_Pendente = Convert.ToDouble(dr["PV_Qtde_Pendente"]);
                    novoItem.GridCol_PV_Total_Produto = Convert.ToDouble(dr["PV_Total_Item"]);
                    novoItem.GridCol_Status_OP = dr["post_desc"].ToString();
                    // The PCP delivery date may also be missing and then becomes null.
                    if (!dr["PV_Entrega_PCP"].Equals(DBNull.Value))
                        novoItem.GridCol_PV_Data_Entrega_PCP = Convert.ToDateTime(dr["PV_Entrega_PCP"]);
                    else
                        novoItem.GridCol_PV_Data_Entrega_PCP = null;
                    novoItem.GridCol_OP_Total_Liquido = Convert.ToDouble(dr["OP_Total_Liquido"]);
                    novoItem.GridCol_Usuario_Criador = dr["cuse_desc"].ToString();
                    // The last-recording operation text becomes empty when missing, and its date
                    // becomes null below. The total quantity after it has no such check.
                    novoItem.GridCol_Ultimo_Apontamento_Operacao = dr["Ultimo_Apontamento"].ToString();
                    if (!dr["Ultimo_Apontamento_Data"].Equals(DBNull.Value))
                        novoItem.GridCol_Ultimo_Apontamento_Data = Convert.ToDateTime(dr["Ultimo_Apontamento_Data"]);
                    else
                        novoItem.GridCol_Ultimo_Apontamento_Data = null;
                    novoItem.GridCol_Ultimo_Apontamento_Qtde_Total = Convert.ToDouble(dr["Ultimo_Apontamento_Qtde_Total"]);

                    // Hierarquia / MP / PA
                    novoItem.GridCol_Apontado = Convert.ToBoolean(dr["Apontado"]);
                    // Available balance and route difference are taken from the procedure as they
                    // are; neither has a null fallback.
                    novoItem.GridCol_PA_Saldo_Disponivel = Convert.ToDouble(dr["Saldo_Disponivel"]);
                    novoItem.GridCol_Rota_MP_Diff = Convert.ToInt32(dr["Rota_MP_Diff"]);

                    // Informações do cadastro do PA
                    novoItem.GridCol_PA_Minimo = Convert.ToDouble(dr["prod_min__qty"]);
                    novoItem.GridCol_PA_Maximo = Convert.ToDouble(dr["prod_max__qty"]);

                    // Both values are plain text and become empty strings when missing.
                    novoItem.GridCol_Prom_Lote_Previsto = dr["Lote_Previsto"].ToString();
                    novoItem.GridCol_CRM_Ultimo_Evento = dr["Evt_CRM"].ToString();

                    #region Customização

                    // OP - Campos Extras
                    novoItem.GridCol_frext_varchar_01 = dr["frext_varchar_01"].ToString();
                    novoItem.GridCol_frext_varchar_02 = dr["frext_varchar_02"].ToString();
                    novoItem.GridCol_frext_varchar_03 = dr["frext_varchar_03"].ToString();
                    novoItem.GridCol_frext_varchar_04 = dr["frext_varchar_04"].ToString();
                    novoItem.GridCol_frext_varchar_05 = dr["frext_varchar_05"].ToString();
                    novoItem.GridCol_frext_varchar_06 = dr["frext_varchar_06"].ToString();
                    novoItem.GridCol_frext_varchar_07 = dr["frext_varchar_07"].ToString();
                    novoItem.GridCol_frext_varchar_08 = dr["frext_varchar_08"].ToString();
                    novoItem.GridCol_frext_varchar_09 = dr["frext_varchar_09"].ToString();
                    novoItem.GridCol_frext_varchar_10 = dr["frext_varchar_10"].ToString();
                    novoItem.GridCol_frext_varchar_11 = dr["frext_varchar_11"].ToString();
                    novoItem.GridCol_frext_varchar_12 = dr["frext_varchar_12"].ToString();
                    novoItem.GridCol_frext_varchar_13 = dr["frext_varchar_13"].ToString();
                    novoItem.GridCol_frext_varchar_14 = dr["frext_varchar_14"].ToString();
                    novoItem.GridCol_frext_varchar_15 = dr["frext_varchar_15"].ToString();
                    novoItem.GridCol_frext_varchar_16 = dr["frext_varchar_16"].ToString();

                    // For a missing date, the ternary assigns the property back to itself, so it
                    // keeps whatever value a new GridCol already holds; the default is set in that
                    // class, not here.
                    novoItem.GridCol_frext_datetime_01 = dr["frext_datetime_01"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_01 : Convert.ToDateTime(dr["frext_datetime_01"]);
                    novoItem.GridCol_frext_datetime_02 = dr["frext_datetime_02"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_02 : Convert.ToDateTime(dr["frext_datetime_02"]);
                    novoItem.GridCol_frext_datetime_03 = dr["frext_datetime_03"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_03 : Convert.ToDateTime(dr["frext_datetime_03"]);
                    novoItem.GridCol_frext_datetime_04 = dr["frext_datetime_04"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_04 : Convert.ToDateTime(dr["frext_datetime_04"]);
                    novoItem.GridCol_frext_datetime_05 = dr["frext_datetime_05"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_05 : Convert.ToDateTime(dr["frext_datetime_05"]);
                    novoItem.GridCol_frext_datetime_06 = dr["frext_datetime_06"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_06 : Convert.ToDateTime(dr["frext_datetime_06"]);
                    novoItem.GridCol_frext_datetime_07 = dr["frext_datetime_07"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_07 : Convert.ToDateTime(dr["frext_datetime_07"]);
                    novoItem.GridCol_frext_datetime_08 = dr["frext_datetime_08"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_08 : Convert.ToDateTime(dr["frext_datetime_08"]);
                    novoItem.GridCol_frext_datetime_09 = dr["frext_datetime_09"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_09 : Convert.ToDateTime(dr["frext_datetime_09"]);
                    novoItem.GridCol_frext_datetime_10 = dr["frext_datetime_10"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_10 : Convert.ToDateTime(dr["frext_datetime_10"]);
                    novoItem.GridCol_frext_datetime_11 = dr["frext_datetime_11"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_11 : Convert.ToDateTime(dr["frext_datetime_11"]);
                    novoItem.GridCol_frext_datetime_12 = dr["frext_datetime_12"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_12 : Convert.ToDateTime(dr["frext_datetime_12"]);
                    novoItem.GridCol_frext_datetime_13 = dr["frext_datetime_13"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_13 : Convert.ToDateTime(dr["frext_datetime_13"]);
                    novoItem.GridCol_frext_datetime_14 = dr["frext_datetime_14"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_14 : Convert.ToDateTime(dr["frext_datetime_14"]);
                    novoItem.GridCol_frext_datetime_15 = dr["frext_datetime_15"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_15 : Convert.ToDateTime(dr["frext_datetime_15"]);
                    novoItem.GridCol_frext_datetime_16 = dr["frext_datetime_16"].Equals(DBNull.Value) ? novoItem.GridCol_frext_datetime_16 : Convert.ToDateTime(dr["frext_datetime_16"]);

                    // A missing number becomes 0, so a null and a stored zero look the same in the
                    // grid.
                    novoItem.GridCol_frext_numeric_01 = dr["frext_numeric_01"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_01"]);
                    novoItem.GridCol_frext_numeric_02 = dr["frext_numeric_02"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_02"]);
                    novoItem.GridCol_frext_numeric_03 = dr["frext_numeric_03"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_03"]);
                    novoItem.GridCol_frext_numeric_04 = dr["frext_numeric_04"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_04"]);
                    novoItem.GridCol_frext_numeric_05 = dr["frext_numeric_05"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_05"]);
                    novoItem.GridCol_frext_numeric_06 = dr["frext_numeric_06"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_06"]);
                    novoItem.GridCol_frext_numeric_07 = dr["frext_numeric_07"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_07"]);
                    novoItem.GridCol_frext_numeric_08 = dr["frext_numeric_08"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_08"]);
                    novoItem.GridCol_frext_numeric_09 = dr["frext_numeric_09"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_09"]);
                    novoItem.GridCol_frext_numeric_10 = dr["frext_numeric_10"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_10"]);
                    novoItem.GridCol_frext_numeric_11 = dr["frext_numeric_11"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_11"]);
                    novoItem.GridCol_frext_numeric_12 = dr["frext_numeric_12"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_12"]);
                    novoItem.GridCol_frext_numeric_13 = dr["frext_numeric_13"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_13"]);
                    novoItem.GridCol_frext_numeric_14 = dr["frext_numeric_14"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_14"]);
                    novoItem.GridCol_frext_numeric_15 = dr["frext_numeric_15"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_15"]);
                    novoItem.GridCol_frext_numeric_16 = dr["frext_numeric_16"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["frext_numeric_16"]);

                    // The && short-circuits: a DBNull gives false without calling
                    // Convert.ToBoolean, so a null and a stored false look the same.
                    novoItem.GridCol_frext_bit_01 = (!dr["frext_bit_01"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_01"]));
                    novoItem.GridCol_frext_bit_02 = (!dr["frext_bit_02"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_02"]));
                    novoItem.GridCol_frext_bit_03 = (!dr["frext_bit_03"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_03"]));
                    novoItem.GridCol_frext_bit_04 = (!dr["frext_bit_04"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_04"]));
                    novoItem.GridCol_frext_bit_05 = (!dr["frext_bit_05"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_05"]));
                    novoItem.GridCol_frext_bit_06 = (!dr["frext_bit_06"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_06"]));
                    novoItem.GridCol_frext_bit_07 = (!dr["frext_bit_07"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_07"]));
                    novoItem.GridCol_frext_bit_08 = (!dr["frext_bit_08"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_08"]));
                    novoItem.GridCol_frext_bit_09 = (!dr["frext_bit_09"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_09"]));
                    novoItem.GridCol_frext_bit_10 = (!dr["frext_bit_10"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_10"]));
                    novoItem.GridCol_frext_bit_11 = (!dr["frext_bit_11"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_11"]));
                    novoItem.GridCol_frext_bit_12 = (!dr["frext_bit_12"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_12"]));
                    novoItem.GridCol_frext_bit_13 = (!dr["frext_bit_13"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_13"]));
                    novoItem.GridCol_frext_bit_14 = (!dr["frext_bit_14"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_14"]));
                    novoItem.GridCol_frext_bit_15 = (!dr["frext_bit_15"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_15"]));
                    novoItem.GridCol_frext_bit_16 = (!dr["frext_bit_16"].Equals(DBNull.Value) && Convert.ToBoolean(dr["frext_bit_16"]));

                    // Produto - Campos Extras
                    novoItem.GridCol_prext_varchar_01 = dr["prext_varchar_01"].ToString();
                    novoItem.GridCol_prext_varchar_02 = dr["prext_varchar_02"].ToString();
                    novoItem.GridCol_prext_varchar_03 = dr["prext_varchar_03"].ToString();
                    novoItem.GridCol_prext_varchar_04 = dr["prext_varchar_04"].ToString();
                    novoItem.GridCol_prext_varchar_05 = dr["prext_varchar_05"].ToString();
                    novoItem.GridCol_prext_varchar_06 = dr["prext_varchar_06"].ToString();
                    novoItem.GridCol_prext_varchar_07 = dr["prext_varchar_07"].ToString();
                    novoItem.GridCol_prext_varchar_08 = dr["prext_varchar_08"].ToString();
                    novoItem.GridCol_prext_varchar_09 = dr["prext_varchar_09"].ToString();
                    novoItem.GridCol_prext_varchar_10 = dr["prext_varchar_10"].ToString();
                    novoItem.GridCol_prext_varchar_11 = dr["prext_varchar_11"].ToString();
                    novoItem.GridCol_prext_varchar_12 = dr["prext_varchar_12"].ToString();
                    novoItem.GridCol_prext_varchar_13 = dr["prext_varchar_13"].ToString();
                    novoItem.GridCol_prext_varchar_14 = dr["prext_varchar_14"].ToString();
                    novoItem.GridCol_prext_varchar_15 = dr["prext_varchar_15"].ToString();
                    novoItem.GridCol_prext_varchar_16 = dr["prext_varchar_16"].ToString();

                    // A missing product date leaves the default value of a new GridCol unchanged.
                    novoItem.GridCol_prext_datetime_01 = dr["prext_datetime_01"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_01 : Convert.ToDateTime(dr["prext_datetime_01"]);
                    novoItem.GridCol_prext_datetime_02 = dr["prext_datetime_02"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_02 : Convert.ToDateTime(dr["prext_datetime_02"]);
                    novoItem.GridCol_prext_datetime_03 = dr["prext_datetime_03"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_03 : Convert.ToDateTime(dr["prext_datetime_03"]);
                    novoItem.GridCol_prext_datetime_04 = dr["prext_datetime_04"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_04 : Convert.ToDateTime(dr["prext_datetime_04"]);
                    novoItem.GridCol_prext_datetime_05 = dr["prext_datetime_05"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_05 : Convert.ToDateTime(dr["prext_datetime_05"]);
                    novoItem.GridCol_prext_datetime_06 = dr["prext_datetime_06"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_06 : Convert.ToDateTime(dr["prext_datetime_06"]);
                    novoItem.GridCol_prext_datetime_07 = dr["prext_datetime_07"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_07 : Convert.ToDateTime(dr["prext_datetime_07"]);
                    novoItem.GridCol_prext_datetime_08 = dr["prext_datetime_08"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_08 : Convert.ToDateTime(dr["prext_datetime_08"]);
                    novoItem.GridCol_prext_datetime_09 = dr["prext_datetime_09"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_09 : Convert.ToDateTime(dr["prext_datetime_09"]);
                    novoItem.GridCol_prext_datetime_10 = dr["prext_datetime_10"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_10 : Convert.ToDateTime(dr["prext_datetime_10"]);
                    novoItem.GridCol_prext_datetime_11 = dr["prext_datetime_11"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_11 : Convert.ToDateTime(dr["prext_datetime_11"]);
                    novoItem.GridCol_prext_datetime_12 = dr["prext_datetime_12"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_12 : Convert.ToDateTime(dr["prext_datetime_12"]);
                    novoItem.GridCol_prext_datetime_13 = dr["prext_datetime_13"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_13 : Convert.ToDateTime(dr["prext_datetime_13"]);
                    novoItem.GridCol_prext_datetime_14 = dr["prext_datetime_14"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_14 : Convert.ToDateTime(dr["prext_datetime_14"]);
                    novoItem.GridCol_prext_datetime_15 = dr["prext_datetime_15"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_15 : Convert.ToDateTime(dr["prext_datetime_15"]);
                    novoItem.GridCol_prext_datetime_16 = dr["prext_datetime_16"].Equals(DBNull.Value) ? novoItem.GridCol_prext_datetime_16 : Convert.ToDateTime(dr["prext_datetime_16"]);

                    // A missing product number becomes 0.
                    novoItem.GridCol_prext_numeric_01 = dr["prext_numeric_01"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_01"]);
                    novoItem.GridCol_prext_numeric_02 = dr["prext_numeric_02"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_02"]);
                    novoItem.GridCol_prext_numeric_03 = dr["prext_numeric_03"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_03"]);
                    novoItem.GridCol_prext_numeric_04 = dr["prext_numeric_04"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_04"]);
                    novoItem.GridCol_prext_numeric_05 = dr["prext_numeric_05"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_05"]);
                    novoItem.GridCol_prext_numeric_06 = dr["prext_numeric_06"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_06"]);
                    novoItem.GridCol_prext_numeric_07 = dr["prext_numeric_07"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_07"]);
                    novoItem.GridCol_prext_numeric_08 = dr["prext_numeric_08"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_08"]);
                    novoItem.GridCol_prext_numeric_09 = dr["prext_numeric_09"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_09"]);
                    novoItem.GridCol_prext_numeric_10 = dr["prext_numeric_10"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_10"]);
                    novoItem.GridCol_prext_numeric_11 = dr["prext_numeric_11"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_11"]);
                    novoItem.GridCol_prext_numeric_12 = dr["prext_numeric_12"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_12"]);
                    novoItem.GridCol_prext_numeric_13 = dr["prext_numeric_13"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_13"]);
                    novoItem.GridCol_prext_numeric_14 = dr["prext_numeric_14"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_14"]);
                    novoItem.GridCol_prext_numeric_15 = dr["prext_numeric_15"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_15"]);
                    novoItem.GridCol_prext_numeric_16 = dr["prext_numeric_16"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(dr["prext_numeric_16"]);


                    // PV - Campos Extras
                    novoItem.GridCol_AZ_Qtde_Cachos = Convert.ToDouble(dr["Qtde_Cachos"]);
                    novoItem.GridCol_AZ_PV_Tag_Identificacao = dr["PV_TAG_Identificacao"].ToString();
                    novoItem.GridCol_AZ_Peso_Cacho = Convert.ToDouble(dr["Peso_Cacho"]);


                    #endregion Customização


                    // An item is added only after all its columns are mapped, so a row that fails
                    // partway never appears in Itens.
                    this.Itens.Add(novoItem);
                }

                // A null return is the only signal of success; Itens then holds one item per
                // result row, in the order the procedure returned them.
                return null;
            }
            catch (System.Exception ex) when (token.IsCancellationRequested)
            {
                // The original exception is kept as the inner exception, so its details stay
                // reachable behind the fixed message.
                return new System.OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure is returned unchanged, and Itens keeps the rows mapped before
                // it.
                return ex;
            }
        }
    }
}
