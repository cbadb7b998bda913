/*
 * Loads the synthetic production-order grid. Filter values and two calculation switches become the
 * parameters of one stored procedure, which runs over the connection inherited from
 * ClasseBaseConexao. Each row of the first result table is copied into a new
 * Manutencao_OP_Sintetico_GridCol and added to Itens. The caller sets Filtros and the switches,
 * calls Atualizar_Grid, checks the returned value and then reads Itens. Atualizar_Grid returns
 * exceptions instead of throwing them, and each call replaces Itens with a new list, so a list
 * reference taken from an earlier call keeps its old rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Holds the filter object, the result list and the two switches between calls, so one instance
    /// can be queried again and again with different filters. The three constructors only pass the
    /// session, and optionally a connection string or a connection object, on to the base class,
    /// which supplies the myConexao used by Atualizar_Grid.
    /// </summary>
    public class Manutencao_OP_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Read-only access to myFiltros. Callers cannot replace the filter object, only change its
        /// properties. Atualizar_Grid reads those properties at the moment it builds the
        /// parameters, so a change made after a call only counts on the next call.
        /// </summary>
        public Manutencao_OP_Filtro Filtros => myFiltros;

        /// <summary>
        /// Results of the latest Atualizar_Grid call, one entry per procedure row, in the order the
        /// procedure returns them. The setter is private, and each call assigns a fresh empty list
        /// before querying. After a failure or a cancellation it therefore holds only the rows
        /// converted before the error. Before the first call it is an empty list.
        /// </summary>
        public List<Manutencao_OP_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_OP_Sintetico_GridCol>();

        /// <summary>
        /// Whether the procedure computes the last appointment and the route/raw-material difference; the screen asks
        /// for them only while their columns are shown, as Manutencao_OP_Programacoes does with its optional columns.
        /// </summary>
        public bool Calcular_Ultimo_Apontamento { get; set; } = true;
        public bool Calcular_Rota_MP_Diff { get; set; } = true;

        /// <summary>
        /// Created once with the instance and never reassigned in this class, so filter values set
        /// by the caller persist across successive Atualizar_Grid calls.
        /// </summary>
        private Manutencao_OP_Filtro myFiltros = new Manutencao_OP_Filtro();

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao"></param>
        public Manutencao_OP_Sintetico(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public Manutencao_OP_Sintetico(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public Manutencao_OP_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        
        /// <summary>
        /// Callers must test the result: null means Itens is complete, an
        /// OperationCanceledException means the token was cancelled and Itens may be partial, and
        /// any other Exception is the failure itself. The token is only checked inside the row loop
        /// and is not handed to the connection. A cancel requested while the procedure runs is
        /// therefore noticed at the first row. If the procedure returns no rows, the cancel goes
        /// unnoticed and the method returns null.
        /// </summary>
        public Exception Atualizar_Grid(System.Threading.CancellationToken token)
        {
            // The whole body sits in one try block. Exceptions from building parameters, reading
            // the server date, running the procedure or converting any row all end in one of the
            // two catch blocks at the bottom.
            try
            {
                //Limpar itens
                Itens = new List<Manutencao_OP_Sintetico_GridCol>();
                
                //Monta a stored
                var myStored = new Stored_Procedure("sp_Negocios_Manutencao_OP_Sintetico_Atualizar_Grid");

                //ADD parametros da stored
                myStored.Adicionar_Parametro("@ID_Customizacao", SqlDbType.VarChar, GlobalUtil.Logon.Empresa.ID_Customizacao, false);
                // Always sent, even when no date range is filled in. The value is converted with
                // Convert.ToInt32 and declared as TinyInt.
                myStored.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data), false);

                // The two dates travel together. When Data_Preenchida is false, both parameters
                // become NULL whatever Data_Inicial and Data_Final hold. Nothing here checks that
                // the start date is not after the end date.
                if (Filtros.Data_Preenchida)
                {
                    myStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial, false);
                    myStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final, false);
                }
                else
                {
                    // Every parameter is declared on every call, with DBNull.Value meaning no
                    // filter. The procedure therefore receives the same parameter list whatever
                    // the user filled in, and parameters must not be dropped from this list.
                    myStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    myStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);

                }

                // Text filters follow one pattern: a value for which IsNullOrWhiteSpace is true is
                // sent as NULL, and anything else is sent trimmed. For example, an OP of "  123 "
                // reaches @pror_docu_numb as "123". The same column, pror_docu_numb, is read back
                // into GridCol_Numero_OP.
                if (!Filtros.OP.IsNullOrWhiteSpace())
                    myStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Filtros.OP.Trim(), false);
                else
                    myStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                // Classification is trimmed the same way and filters the pror_classificacao
                // column, which is read back into GridCol_Classificao below.
                if (!Filtros.Classificacao.IsNullOrWhiteSpace())
                    myStored.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, Filtros.Classificacao.Trim(), false);
                else
                    myStored.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, DBNull.Value, false);

                // Nosso_Pedido goes to @selo_docu_numb. The column of that name is read back into
                // GridCol_Numero_PV.
                if (!Filtros.Nosso_Pedido.IsNullOrWhiteSpace())
                    myStored.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Filtros.Nosso_Pedido.Trim(), false);
                else
                    myStored.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                // Pedido_Cliente goes to @seli_cust_invo. The column of that name is read back
                // into GridCol_PV_Doc_Atendido.
                if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    myStored.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente.Trim(), false);
                else
                    myStored.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value, false);
                
                // Object filters are tested for null rather than for blank text. A selected
                // Tipo_de_OP sends its ID with no trimming or blank check, and no selection sends
                // NULL.
                if (Filtros.Tipo_de_OP != null)
                    myStored.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OP.ID, false);
                else
                    myStored.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value, false);
                
                // Unlike the text filters above, Programacao_Exibir is sent without Trim, so any
                // surrounding spaces reach the procedure exactly as they are held.
                if (!Filtros.Programacao_Exibir.IsNullOrWhiteSpace())
                    myStored.Adicionar_Parametro("@programacao", SqlDbType.VarChar, Filtros.Programacao_Exibir, false);
                else
                    myStored.Adicionar_Parametro("@programacao", SqlDbType.VarChar, DBNull.Value, false);

                // Zero means no filter for Posicao: a value of 0 sends NULL, and any other value
                // is converted with Convert.ToInt32 and sent as TinyInt. A Posicao of 2, for
                // example, arrives as 2.
                if (Filtros.Posicao != 0)
                    myStored.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Posicao), false);
                else
                    myStored.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, DBNull.Value, false);

                // With a product chosen, its Pkey is sent as Char. With no product, NULL is sent.
                // The two bit flags that follow are sent in both cases.
                if (Filtros.Produto != null)
                    myStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Filtros.Produto.Pkey, false);
                else
                    myStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);

                // Sent on every call, independent of whether Produto is null or not.
                myStored.Adicionar_Parametro("@prod_pkey_item_fabricado", SqlDbType.Bit, Filtros.Item_Fabricado, false);
                myStored.Adicionar_Parametro("@prod_pkey_pai_grade", SqlDbType.Bit, Filtros.Produto_Pai_Grade, false);

                // Passed as is, with no blank-to-NULL conversion and no trimming, unlike the text
                // filters above.
                myStored.Adicionar_Parametro("@Descricao_Parcial_SQL_In", SqlDbType.VarChar, Filtros.Descricao_Parcial_SQL_In, false);
                // The two switches reach the procedure only through these parameters. They do not
                // change how rows are read below: the Ultimo_Apontamento columns and Rota_MP_Diff
                // are still read on every row.
                myStored.Adicionar_Parametro("@Calcular_Ultimo_Apontamento", SqlDbType.Bit, Calcular_Ultimo_Apontamento, false);
                myStored.Adicionar_Parametro("@Calcular_Rota_MP_Diff", SqlDbType.Bit, Calcular_Rota_MP_Diff, false);

                // Taken from the server connection rather than the local clock, and only once,
                // before the procedure runs, so every row's overdue flag is judged against the
                // same day. It holds exactly what Pegar_Data_Servidor returns and is used only for
                // GridCol_Data_Prevista_Vencida.
                DateTime dProximoDiaUtil = myConexao.Pegar_Data_Servidor();

                //Carrega a Stored Procedure
                myConexao.Carregar_Stored_Procedure(myStored);

                // Only the first table of the returned DataSet is read. An empty table leaves
                // Itens as the empty list assigned at the start, and the method returns null.
                foreach (DataRow row in myStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Checked once per row, before any conversion. The exception thrown here is
                    // caught by the filtered catch below, which returns a new
                    // OperationCanceledException wrapping this one. Rows already added stay in
                    // Itens.
                    if (token.IsCancellationRequested) throw new OperationCanceledException("Operação cancelada", token);

                    // A new object is created per row, so any property not assigned from the row
                    // keeps the default of Manutencao_OP_Sintetico_GridCol. This matters for the
                    // original forecast date and for the extension dates further down, which are
                    // skipped when NULL.
                    var ObjetoSinteticoOP = new Manutencao_OP_Sintetico_GridCol();

                    // Columns read through the indexer with Convert.ToInt32, ToDecimal, ToDateTime
                    // or ToBoolean must be present and non-null in every row. A missing column or
                    // a DBNull value makes the conversion throw, which stops the loop and returns
                    // that exception.
                    ObjetoSinteticoOP.GridCol_Eventos               = Convert.ToInt32(row["GridCol_Eventos"]);
                    ObjetoSinteticoOP.GridCol_Anexos                = Convert.ToInt32(row["GridCol_Anexos"]);

                    ObjetoSinteticoOP.GridCol_ID_OP                 = Convert.ToInt32(row["pror_id"]);
                    // Columns read with ToString accept NULL, because DBNull.ToString yields an
                    // empty string. A missing key or description therefore becomes "" rather than
                    // null.
                    ObjetoSinteticoOP.GridCol_Pkey_OP               = row["pror_pkey"].ToString();
                    ObjetoSinteticoOP.GridCol_Numero_OP             = row["pror_docu_numb"].ToString();
                    ObjetoSinteticoOP.GridCol_Classificao           = row["pror_classificacao"].ToString();
                    ObjetoSinteticoOP.GridCol_Numero_PV             = row["selo_docu_numb"].ToString();
                    ObjetoSinteticoOP.GridCol_Cliente_Fantasia      = row["cust_alia"].ToString();
                    ObjetoSinteticoOP.GridCol_Produto_Pkey          = row["pror_prod_fkey"].ToString();
                    ObjetoSinteticoOP.GridCol_Produto_Codigo        = row["prod_bar__code"].ToString();
                    ObjetoSinteticoOP.GridCol_Produto_Descricao     = row["prod_desc"].ToString();
                    ObjetoSinteticoOP.GridCol_Data_Emissao_OP       = Convert.ToDateTime(row["pror_regi_date"]);

                    ObjetoSinteticoOP.GridCol_Data_Previsao_OP      = Convert.ToDateTime(row["pror_prev_date"]);
                    
                    // When pror_prev_date_original is NULL, the assignment is skipped rather than
                    // set to null. The property then keeps whatever default
                    // Manutencao_OP_Sintetico_GridCol gives it.
                    if (!row["pror_prev_date_original"].Equals(DBNull.Value))
                        ObjetoSinteticoOP.GridCol_Data_Previsao_OP_Original = Convert.ToDateTime(row["pror_prev_date_original"]);

                    // Quantities are copied as decimals with no rounding or arithmetic in this
                    // loop. Produced, deviation and pending amounts are taken from the procedure's
                    // own columns, not derived here from the requested quantity.
                    ObjetoSinteticoOP.GridCol_Qtde_Solicitada       = Convert.ToDecimal(row["pror_qty"]);
                    ObjetoSinteticoOP.GridCol_Qtde_Solicitada_Unificada    = Convert.ToDecimal(row["pror_qty_unificado"]);
                    ObjetoSinteticoOP.GridCol_Qtde_Em_RQ            = Convert.ToDecimal(row["pror_qtde_rq"]);
                    ObjetoSinteticoOP.GridCol_Qtde_Produzida        = Convert.ToDecimal(row["Produzido"]);
                    ObjetoSinteticoOP.GridCol_Qtde_Desvio           = Convert.ToDecimal(row["Desvio"]);
                    ObjetoSinteticoOP.GridCol_Qtde_Pendente         = Convert.ToDecimal(row["pror_qtde_pendente"]);
                    ObjetoSinteticoOP.GridCol_Programada            = row["Progr"].ToString();
                    ObjetoSinteticoOP.GridCol_Mapa                  = row["Mapa"].ToString();
                    ObjetoSinteticoOP.GridCol_Tipo_OP               = row["poty_desc"].ToString();
                    ObjetoSinteticoOP.GridCol_Observacoes           = row["pror_memo"].ToString();
                    ObjetoSinteticoOP.GridCol_Seli_Criticidade      = Convert.ToInt32(row["seli_criticidade"]);
                    // Only calendar days are compared, so the time of day on either side is
                    // ignored. A forecast dated the day before the server date gives true, and a
                    // forecast on the server date or later gives false.
                    ObjetoSinteticoOP.GridCol_Data_Prevista_Vencida = ObjetoSinteticoOP.GridCol_Data_Previsao_OP.Date < dProximoDiaUtil.Date;
                    ObjetoSinteticoOP.GridCol_post_color            = Convert.ToInt32(row["post_color"]);
                    ObjetoSinteticoOP.GridCol_Inspecao              = Convert.ToInt32(row["pror_inspecao"]);
                    ObjetoSinteticoOP.GridCol_Almx_MP               = row["Almoxarifado_MP"].ToString();
                    ObjetoSinteticoOP.GridCol_Almx_PA               = row["Almoxarifado_PA"].ToString();
                    ObjetoSinteticoOP.GridCol_Almx_WIP              = row["Almoxarifado_WIP"].ToString();
                    ObjetoSinteticoOP.GridCol_PA_Fabricante         = row["fact_desc"].ToString();

                    ObjetoSinteticoOP.GridCol_PV_Qtde_Faturada      = Convert.ToDecimal(row["seli_qty_faturado"]);
                    ObjetoSinteticoOP.GridCol_PV_Qtde_Solicitada    = Convert.ToDecimal(row["seli_qty"]);

                    // The customer delivery date, the PCP delivery date and the last appointment
                    // date are the nullable dates. A NULL column gives null explicitly, so "no
                    // date" stays distinct from any real value.
                    if (row["seli_deli_date"].Equals(DBNull.Value))
                        ObjetoSinteticoOP.GridCol_PV_Data_Entrega_Cliente = (DateTime?) null;
                    else
                        ObjetoSinteticoOP.GridCol_PV_Data_Entrega_Cliente = Convert.ToDateTime(row["seli_deli_date"]);
                    
                    ObjetoSinteticoOP.GridCol_PV_Doc_Atendido       = row["seli_cust_invo"].ToString();
                    ObjetoSinteticoOP.GridCol_PV_nItem              = Convert.ToInt32(row["seli_orde"]);
                    ObjetoSinteticoOP.GridCol_PA_Peso_Liquido_Unit  = Convert.ToDecimal(row["prod_peso_liquido"]);
                    ObjetoSinteticoOP.GridCol_OP_Peso_Liquido_Total = Convert.ToDecimal(row["Peso_Liquido_Total"]);
                    ObjetoSinteticoOP.GridCol_OP_Peso_Liquido_Produzido = Convert.ToDecimal(row["Peso_Liquido_Produzido"]);
                    ObjetoSinteticoOP.GridCol_OP_Peso_Liquido_Pendente = Convert.ToDecimal(row["Peso_Liquido_Pendente"]);
                    ObjetoSinteticoOP.GridCol_OP_Lead_Time_Previsto = Convert.ToInt32(row["pror_lead_time_previsto"]);

                    // These keys are kept as text. A NULL key becomes an empty string, not null,
                    // so code that tests them must check for "".
                    ObjetoSinteticoOP.GridCol_podp_dep_pror_fkey   = row["podp_dep_pror_fkey"].ToString();
                    ObjetoSinteticoOP.GridCol_podp_pkey            = row["podp_pkey"].ToString();
                    ObjetoSinteticoOP.GridCol_selo_pkey            = row["selo_pkey"].ToString();

                    ObjetoSinteticoOP.GridCol_PV_Qtde_Pendente     = Convert.ToDecimal(row["PV_Qtde_Pendente"]);

                    ObjetoSinteticoOP.GridCol_PV_Total_Produto     = Convert.ToDecimal(row["PV_Total_Item"]);

                    ObjetoSinteticoOP.GridCol_Status_OP        = row["post_desc"].ToString();

                    if (row["PV_Entrega_PCP"].Equals(DBNull.Value))
                        ObjetoSinteticoOP.GridCol_PV_Data_Entrega_PCP = (DateTime?) null;
                    else
                        ObjetoSinteticoOP.GridCol_PV_Data_Entrega_PCP = Convert.ToDateTime(row["PV_Entrega_PCP"]);


                    ObjetoSinteticoOP.GridCol_OP_Total_Liquido     = Convert.ToDecimal(row["OP_Total_Liquido"]);

                    ObjetoSinteticoOP.GridCol_Usuario_Criador      = row["cuse_desc"].ToString();

                    // Read on every row whatever Calcular_Ultimo_Apontamento is. When the switch
                    // is off, the procedure must still return these columns, and
                    // Ultimo_Apontamento_Qtde_Total must be non-null because it is converted
                    // directly.
                    ObjetoSinteticoOP.GridCol_Ultimo_Apontamento_Operacao = row["Ultimo_Apontamento"].ToString();

                    if (row["Ultimo_Apontamento_Data"].Equals(DBNull.Value))
                        ObjetoSinteticoOP.GridCol_Ultimo_Apontamento_Data = (DateTime?) null;
                    else
                        ObjetoSinteticoOP.GridCol_Ultimo_Apontamento_Data = Convert.ToDateTime(row["Ultimo_Apontamento_Data"]);
                    
                    ObjetoSinteticoOP.GridCol_Ultimo_Apontamento_Qtde_Total = Convert.ToDecimal(row["Ultimo_Apontamento_Qtde_Total"]);

                    // Convert.ToBoolean accepts the bit value from the row, but a NULL Apontado
                    // throws like the other direct conversions.
                    ObjetoSinteticoOP.GridCol_Apontado             = Convert.ToBoolean(row["Apontado"]);

                    ObjetoSinteticoOP.GridCol_PA_Saldo_Disponivel  = Convert.ToDecimal(row["Saldo_Disponivel"]);

                    // Converted directly whatever Calcular_Rota_MP_Diff is. The switch only
                    // affects what the procedure computes, not whether this column is read.
                    ObjetoSinteticoOP.GridCol_Rota_MP_Diff         = Convert.ToInt32(row["Rota_MP_Diff"]);

                    ObjetoSinteticoOP.GridCol_PA_Minimo            = Convert.ToDecimal(row["prod_min__qty"]);
                    ObjetoSinteticoOP.GridCol_PA_Maximo            = Convert.ToDecimal(row["prod_max__qty"]);

                    ObjetoSinteticoOP.GridCol_Prom_Lote_Previsto   = row["Lote_Previsto"].ToString();

                    ObjetoSinteticoOP.GridCol_CRM_Ultimo_Evento    = row["Evt_CRM"].ToString();

                    //Campos personalizados
                    ObjetoSinteticoOP.GridCol_frext_varchar_01     = row.CALTARIX_GetValueOrDBNull("frext_varchar_01").ToString();
                    // The sixteen custom text fields all go through CALTARIX_GetValueOrDBNull and
                    // ToString, so a DBNull result becomes an empty string, as with the other text
                    // columns.
                    ObjetoSinteticoOP.GridCol_frext_varchar_02     = row.CALTARIX_GetValueOrDBNull("frext_varchar_02").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_03     = row.CALTARIX_GetValueOrDBNull("frext_varchar_03").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_04     = row.CALTARIX_GetValueOrDBNull("frext_varchar_04").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_05     = row.CALTARIX_GetValueOrDBNull("frext_varchar_05").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_06     = row.CALTARIX_GetValueOrDBNull("frext_varchar_06").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_07     = row.CALTARIX_GetValueOrDBNull("frext_varchar_07").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_08     = row.CALTARIX_GetValueOrDBNull("frext_varchar_08").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_09     = row.CALTARIX_GetValueOrDBNull("frext_varchar_09").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_10     = row.CALTARIX_GetValueOrDBNull("frext_varchar_10").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_11     = row.CALTARIX_GetValueOrDBNull("frext_varchar_11").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_12     = row.CALTARIX_GetValueOrDBNull("frext_varchar_12").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_13     = row.CALTARIX_GetValueOrDBNull("frext_varchar_13").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_14     = row.CALTARIX_GetValueOrDBNull("frext_varchar_14").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_15     = row.CALTARIX_GetValueOrDBNull("frext_varchar_15").ToString();
                    ObjetoSinteticoOP.GridCol_frext_varchar_16     = row.CALTARIX_GetValueOrDBNull("frext_varchar_16").ToString();

                    // For custom dates, when the helper's result equals DBNull.Value the property
                    // is assigned its own current value, which leaves it at the object's default.
                    // Otherwise the value is read again through the plain indexer and converted.
                    // For example, a NULL frext_datetime_03 leaves GridCol_frext_datetime_03
                    // unchanged.
                    ObjetoSinteticoOP.GridCol_frext_datetime_01    = row.CALTARIX_GetValueOrDBNull("frext_datetime_01").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_01 : Convert.ToDateTime(row["frext_datetime_01"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_02    = row.CALTARIX_GetValueOrDBNull("frext_datetime_02").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_02 : Convert.ToDateTime(row["frext_datetime_02"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_03    = row.CALTARIX_GetValueOrDBNull("frext_datetime_03").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_03 : Convert.ToDateTime(row["frext_datetime_03"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_04    = row.CALTARIX_GetValueOrDBNull("frext_datetime_04").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_04 : Convert.ToDateTime(row["frext_datetime_04"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_05    = row.CALTARIX_GetValueOrDBNull("frext_datetime_05").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_05 : Convert.ToDateTime(row["frext_datetime_05"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_06    = row.CALTARIX_GetValueOrDBNull("frext_datetime_06").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_06 : Convert.ToDateTime(row["frext_datetime_06"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_07    = row.CALTARIX_GetValueOrDBNull("frext_datetime_07").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_07 : Convert.ToDateTime(row["frext_datetime_07"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_08    = row.CALTARIX_GetValueOrDBNull("frext_datetime_08").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_08 : Convert.ToDateTime(row["frext_datetime_08"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_09    = row.CALTARIX_GetValueOrDBNull("frext_datetime_09").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_09 : Convert.ToDateTime(row["frext_datetime_09"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_10    = row.CALTARIX_GetValueOrDBNull("frext_datetime_10").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_10 : Convert.ToDateTime(row["frext_datetime_10"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_11    = row.CALTARIX_GetValueOrDBNull("frext_datetime_11").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_11 : Convert.ToDateTime(row["frext_datetime_11"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_12    = row.CALTARIX_GetValueOrDBNull("frext_datetime_12").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_12 : Convert.ToDateTime(row["frext_datetime_12"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_13    = row.CALTARIX_GetValueOrDBNull("frext_datetime_13").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_13 : Convert.ToDateTime(row["frext_datetime_13"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_14    = row.CALTARIX_GetValueOrDBNull("frext_datetime_14").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_14 : Convert.ToDateTime(row["frext_datetime_14"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_15    = row.CALTARIX_GetValueOrDBNull("frext_datetime_15").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_15 : Convert.ToDateTime(row["frext_datetime_15"]);
                    ObjetoSinteticoOP.GridCol_frext_datetime_16    = row.CALTARIX_GetValueOrDBNull("frext_datetime_16").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_frext_datetime_16 : Convert.ToDateTime(row["frext_datetime_16"]);

                    // Custom numerics map NULL to 0, so a NULL frext_numeric_05 and a stored 0
                    // look the same once loaded.
                    ObjetoSinteticoOP.GridCol_frext_numeric_01     = row.CALTARIX_GetValueOrDBNull("frext_numeric_01").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_01"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_02     = row.CALTARIX_GetValueOrDBNull("frext_numeric_02").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_02"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_03     = row.CALTARIX_GetValueOrDBNull("frext_numeric_03").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_03"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_04     = row.CALTARIX_GetValueOrDBNull("frext_numeric_04").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_04"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_05     = row.CALTARIX_GetValueOrDBNull("frext_numeric_05").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_05"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_06     = row.CALTARIX_GetValueOrDBNull("frext_numeric_06").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_06"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_07     = row.CALTARIX_GetValueOrDBNull("frext_numeric_07").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_07"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_08     = row.CALTARIX_GetValueOrDBNull("frext_numeric_08").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_08"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_09     = row.CALTARIX_GetValueOrDBNull("frext_numeric_09").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_09"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_10     = row.CALTARIX_GetValueOrDBNull("frext_numeric_10").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_10"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_11     = row.CALTARIX_GetValueOrDBNull("frext_numeric_11").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_11"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_12     = row.CALTARIX_GetValueOrDBNull("frext_numeric_12").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_12"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_13     = row.CALTARIX_GetValueOrDBNull("frext_numeric_13").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_13"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_14     = row.CALTARIX_GetValueOrDBNull("frext_numeric_14").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_14"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_15     = row.CALTARIX_GetValueOrDBNull("frext_numeric_15").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_15"]);
                    ObjetoSinteticoOP.GridCol_frext_numeric_16     = row.CALTARIX_GetValueOrDBNull("frext_numeric_16").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row["frext_numeric_16"]);
                    // Custom bits map NULL to false, so NULL and a stored false cannot be told
                    // apart after loading.
                    ObjetoSinteticoOP.GridCol_frext_bit_01         = row.CALTARIX_GetValueOrDBNull("frext_bit_01").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_01"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_02         = row.CALTARIX_GetValueOrDBNull("frext_bit_02").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_02"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_03         = row.CALTARIX_GetValueOrDBNull("frext_bit_03").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_03"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_04         = row.CALTARIX_GetValueOrDBNull("frext_bit_04").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_04"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_05         = row.CALTARIX_GetValueOrDBNull("frext_bit_05").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_05"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_06         = row.CALTARIX_GetValueOrDBNull("frext_bit_06").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_06"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_07         = row.CALTARIX_GetValueOrDBNull("frext_bit_07").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_07"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_08         = row.CALTARIX_GetValueOrDBNull("frext_bit_08").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_08"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_09         = row.CALTARIX_GetValueOrDBNull("frext_bit_09").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_09"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_10         = row.CALTARIX_GetValueOrDBNull("frext_bit_10").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_10"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_11         = row.CALTARIX_GetValueOrDBNull("frext_bit_11").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_11"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_12         = row.CALTARIX_GetValueOrDBNull("frext_bit_12").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_12"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_13         = row.CALTARIX_GetValueOrDBNull("frext_bit_13").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_13"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_14         = row.CALTARIX_GetValueOrDBNull("frext_bit_14").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_14"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_15         = row.CALTARIX_GetValueOrDBNull("frext_bit_15").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_15"]);
                    ObjetoSinteticoOP.GridCol_frext_bit_16         = row.CALTARIX_GetValueOrDBNull("frext_bit_16").Equals(DBNull.Value) ? false : Convert.ToBoolean(row["frext_bit_16"]);

                    // prext = Extensão de produto
                    ObjetoSinteticoOP.GridCol_prext_varchar_01 = row.CALTARIX_GetValueOrDBNull("prext_varchar_01").ToString();
                    // Product extension fields follow the same mapping as the custom fields: NULL
                    // text becomes "", NULL dates keep the default, NULL numerics become 0. The
                    // difference is that the date and numeric values below are read through
                    // CALTARIX_GetValueOrDBNull both for the null test and for the conversion,
                    // instead of through the plain indexer.
                    ObjetoSinteticoOP.GridCol_prext_varchar_02 = row.CALTARIX_GetValueOrDBNull("prext_varchar_02").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_03 = row.CALTARIX_GetValueOrDBNull("prext_varchar_03").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_04 = row.CALTARIX_GetValueOrDBNull("prext_varchar_04").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_05 = row.CALTARIX_GetValueOrDBNull("prext_varchar_05").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_06 = row.CALTARIX_GetValueOrDBNull("prext_varchar_06").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_07 = row.CALTARIX_GetValueOrDBNull("prext_varchar_07").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_08 = row.CALTARIX_GetValueOrDBNull("prext_varchar_08").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_09 = row.CALTARIX_GetValueOrDBNull("prext_varchar_09").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_10 = row.CALTARIX_GetValueOrDBNull("prext_varchar_10").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_11 = row.CALTARIX_GetValueOrDBNull("prext_varchar_11").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_12 = row.CALTARIX_GetValueOrDBNull("prext_varchar_12").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_13 = row.CALTARIX_GetValueOrDBNull("prext_varchar_13").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_14 = row.CALTARIX_GetValueOrDBNull("prext_varchar_14").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_15 = row.CALTARIX_GetValueOrDBNull("prext_varchar_15").ToString();
                    ObjetoSinteticoOP.GridCol_prext_varchar_16 = row.CALTARIX_GetValueOrDBNull("prext_varchar_16").ToString();
                    // A NULL product date assigns the property its own value, so it keeps the
                    // object's default exactly as the custom dates do.
                    ObjetoSinteticoOP.GridCol_prext_datetime_01 = row.CALTARIX_GetValueOrDBNull("prext_datetime_01").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_01 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_01"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_02 = row.CALTARIX_GetValueOrDBNull("prext_datetime_02").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_02 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_02"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_03 = row.CALTARIX_GetValueOrDBNull("prext_datetime_03").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_03 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_03"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_04 = row.CALTARIX_GetValueOrDBNull("prext_datetime_04").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_04 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_04"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_05 = row.CALTARIX_GetValueOrDBNull("prext_datetime_05").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_05 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_05"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_06 = row.CALTARIX_GetValueOrDBNull("prext_datetime_06").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_06 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_06"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_07 = row.CALTARIX_GetValueOrDBNull("prext_datetime_07").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_07 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_07"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_08 = row.CALTARIX_GetValueOrDBNull("prext_datetime_08").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_08 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_08"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_09 = row.CALTARIX_GetValueOrDBNull("prext_datetime_09").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_09 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_09"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_10 = row.CALTARIX_GetValueOrDBNull("prext_datetime_10").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_10 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_10"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_11 = row.CALTARIX_GetValueOrDBNull("prext_datetime_11").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_11 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_11"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_12 = row.CALTARIX_GetValueOrDBNull("prext_datetime_12").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_12 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_12"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_13 = row.CALTARIX_GetValueOrDBNull("prext_datetime_13").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_13 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_13"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_14 = row.CALTARIX_GetValueOrDBNull("prext_datetime_14").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_14 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_14"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_15 = row.CALTARIX_GetValueOrDBNull("prext_datetime_15").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_15 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_15"));
                    ObjetoSinteticoOP.GridCol_prext_datetime_16 = row.CALTARIX_GetValueOrDBNull("prext_datetime_16").Equals(DBNull.Value) ? ObjetoSinteticoOP.GridCol_prext_datetime_16 : Convert.ToDateTime(row.CALTARIX_GetValueOrDBNull("prext_datetime_16"));
                    // A NULL product numeric becomes 0, the same as a stored zero.
                    ObjetoSinteticoOP.GridCol_prext_numeric_01 = row.CALTARIX_GetValueOrDBNull("prext_numeric_01").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_01"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_02 = row.CALTARIX_GetValueOrDBNull("prext_numeric_02").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_02"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_03 = row.CALTARIX_GetValueOrDBNull("prext_numeric_03").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_03"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_04 = row.CALTARIX_GetValueOrDBNull("prext_numeric_04").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_04"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_05 = row.CALTARIX_GetValueOrDBNull("prext_numeric_05").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_05"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_06 = row.CALTARIX_GetValueOrDBNull("prext_numeric_06").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_06"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_07 = row.CALTARIX_GetValueOrDBNull("prext_numeric_07").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_07"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_08 = row.CALTARIX_GetValueOrDBNull("prext_numeric_08").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_08"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_09 = row.CALTARIX_GetValueOrDBNull("prext_numeric_09").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_09"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_10 = row.CALTARIX_GetValueOrDBNull("prext_numeric_10").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_10"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_11 = row.CALTARIX_GetValueOrDBNull("prext_numeric_11").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_11"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_12 = row.CALTARIX_GetValueOrDBNull("prext_numeric_12").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_12"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_13 = row.CALTARIX_GetValueOrDBNull("prext_numeric_13").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_13"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_14 = row.CALTARIX_GetValueOrDBNull("prext_numeric_14").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_14"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_15 = row.CALTARIX_GetValueOrDBNull("prext_numeric_15").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_15"));
                    ObjetoSinteticoOP.GridCol_prext_numeric_16 = row.CALTARIX_GetValueOrDBNull("prext_numeric_16").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(row.CALTARIX_GetValueOrDBNull("prext_numeric_16"));

                    // The last three columns are read with the direct pattern. Qtde_Cachos and
                    // Peso_Cacho must be non-null decimals, while PV_TAG_Identificacao becomes an
                    // empty string when NULL.
                    ObjetoSinteticoOP.GridCol_AZ_Qtde_Cachos = Convert.ToDecimal(row["Qtde_Cachos"]);
                    ObjetoSinteticoOP.GridCol_AZ_PV_Tag_Identificacao = row["PV_TAG_Identificacao"].ToString();
                    ObjetoSinteticoOP.GridCol_AZ_Peso_Cacho = Convert.ToDecimal(row["Peso_Cacho"]);

                    // Added only after every column of the row has been converted. A row whose
                    // conversion throws is never added half-filled, although earlier rows remain
                    // in Itens.
                    Itens.Add(ObjetoSinteticoOP);
                }
                // Null is the success signal: it is returned only when every row of the first
                // table was converted and added.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // Reached for any exception raised while the token is cancelled, whether it is the
                // one thrown in the loop or an error from the database. The original exception is
                // kept as InnerException. This filtered catch must stay before the general one, or
                // the general one would take every exception.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure is returned rather than rethrown, so the caller learns of it
                // only by checking the result. Itens keeps the rows added before the error.
                return ex;
            }
        }
    }

    
}
