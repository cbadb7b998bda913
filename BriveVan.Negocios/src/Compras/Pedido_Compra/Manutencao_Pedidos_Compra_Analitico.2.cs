/*
 * Loads an item-level, filtered list of purchase orders for a grid. Callers adjust the members of
 * Filtros, call Atualizar_Grid, then read Itens. Atualizar_Grid turns each filter into a parameter
 * of one stored procedure, sending DBNull.Value where a filter is unset, and runs it through the
 * myConexao connection from the base class. It then maps every row of the first result table into
 * a Manutencao_Pedidos_Compra_Analitico_GridCol. Failures come back as a returned Exception rather
 * than a thrown one, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Runs the analytic purchase-order query. Filtros is the input and Itens is the output, and
    /// both live as long as the instance.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Analitico : ClasseBaseConexao
    {
        #region " ------------------------- Propriedades ------------------------- "
        /// <summary>
        /// Getter-only, so callers change the filter by setting members of this one object rather
        /// than replacing it. Those values persist between refreshes.
        /// </summary>
        public Pedidos_Compra_Filtro Filtros
        {
            get { return myFiltros; }
        }
        /// <summary>
        /// Created with the instance, so Filtros is never null and Atualizar_Grid can read its
        /// members without a null check on the object itself.
        /// </summary>
        private Pedidos_Compra_Filtro myFiltros = new Pedidos_Compra_Filtro();

        /// <summary>
        /// Atualizar_Grid assigns a new list on each call. A reference taken before a refresh keeps
        /// the old rows, so callers should re-read Itens after each refresh.
        /// </summary>
        public List<Manutencao_Pedidos_Compra_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedidos_Compra_Analitico_GridCol>();
        #endregion

        #region " ------------------------------ Construtores ------------------------------ "
        /// <summary>
        /// The three constructors only forward the session, plus an optional connection string or
        /// existing connection, to ClasseBaseConexao, which supplies myConexao.
        /// </summary>
        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region " ------------------------------ Metodos Publicos ------------------------------ "
        /// <summary>Atualiza a lista com base nos filtros informados.</summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // Every step, including parameter building, runs inside this try. Any exception
            // becomes the return value, and nothing propagates to the caller.
            try
            {
                // The list is replaced before the query runs. If a later step fails, Itens is
                // either empty or holds only the rows mapped before the failure, never the
                // previous result.
                Itens = new List<Manutencao_Pedidos_Compra_Analitico_GridCol>();

                Stored_Procedure myStored = new Stored_Procedure("sp_Manutencao_Pedidos_Compra_Analitico_Atualiar_Grid");
                // The three criticality names are read through clsParametro on every call, before
                // any filter. They are passed to the procedure as names 1, 2 and 3 in that fixed
                // order.
                String tProduto_Criticidade_1 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_1", "ALTA").Valor;
                String tProduto_Criticidade_2 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_2", "MÉDIA").Valor;
                String tProduto_Criticidade_3 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_3", "BAIXA").Valor;
                myStored.Adicionar_Parametro("@dist_criticidade_nome_1", SqlDbType.VarChar, tProduto_Criticidade_1);
                myStored.Adicionar_Parametro("@dist_criticidade_nome_2", SqlDbType.VarChar, tProduto_Criticidade_2);
                myStored.Adicionar_Parametro("@dist_criticidade_nome_3", SqlDbType.VarChar, tProduto_Criticidade_3);

                // Each optional filter follows the same pattern: send the value when present,
                // otherwise send DBNull.Value under the same parameter name. That way the
                // procedure always receives the full parameter set.
                if (Filtros.Filial != null) myStored.Adicionar_Parametro("@buyo_site", SqlDbType.Char, Filtros.Filial.ID);
                else myStored.Adicionar_Parametro("@buyo_site", SqlDbType.Char, DBNull.Value);

                // The supplier list goes as a single VarChar string. Null, empty or
                // whitespace-only text is treated as no supplier filter.
                if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN);
                else myStored.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);

                if (Filtros.Produto != null) myStored.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, Filtros.Produto.Pkey);
                else myStored.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, DBNull.Value);

                // These three usage flags are always sent as bits, with no DBNull case, so false
                // is passed explicitly rather than as "no filter".
                myStored.Adicionar_Parametro("@buoi_type_V", SqlDbType.Bit, Filtros.Obs_Item_Uso_Venda);
                myStored.Adicionar_Parametro("@buoi_type_E", SqlDbType.Bit, Filtros.Obs_Item_Uso_Estoque);
                myStored.Adicionar_Parametro("@buoi_type_I", SqlDbType.Bit, Filtros.Obs_Item_Uso_Interno);

                if (!Filtros.Solicitacao_Cotacao.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, Filtros.Solicitacao_Cotacao);
                else myStored.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value);

                // Only a positive ID counts as a filter. For example, 0 or -1 both send
                // DBNull.Value.
                if (Filtros.ID_Cotacao > 0) myStored.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, Filtros.ID_Cotacao);
                else myStored.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value);

                // The Tipo_Data enum is sent as its underlying integer in a TinyInt parameter, so
                // its values must fit in 0 to 255.
                myStored.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Both dates of the range are sent together or both as DBNull, depending only on
                // Data_Preenchida. The individual dates are not checked here.
                if (Filtros.Data_Preenchida)
                {
                    myStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    myStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    myStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    myStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The creation-date range follows the same all-or-nothing rule, driven by
                // Data_Criacao_Preenchida.
                if (Filtros.Data_Criacao_Preenchida)
                {
                    myStored.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Criacao_Inicial);
                    myStored.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, Filtros.Data_Criacao_Final);
                }
                else
                {
                    myStored.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    myStored.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                if (!Filtros.Pedido.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Filtros.Pedido);
                else myStored.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                // Delivery-status and origin flags are always sent as bits. Their combined meaning
                // is decided by the procedure.
                myStored.Adicionar_Parametro("@Entrega_Parcial", SqlDbType.Bit, Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente);
                myStored.Adicionar_Parametro("@Entrega_Total_Entregue", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Entregues);
                myStored.Adicionar_Parametro("@Entrega_Total_Pendente", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Pendentes);
                myStored.Adicionar_Parametro("@Origem_Nacional", SqlDbType.Bit, Filtros.Apenas_Origem_Nacional);
                myStored.Adicionar_Parametro("@Origem_Importado", SqlDbType.Bit, Filtros.Apenas_Origem_Importado);

                if (!Filtros.Documento_Atendido.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, Filtros.Documento_Atendido);
                else myStored.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, DBNull.Value);

                // Ambos sends DBNull.Value. Any other value sends the enum's integer through a
                // Char parameter.
                if (Filtros.Tipo_Confirmacao == Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos) myStored.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, DBNull.Value);
                else myStored.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, Convert.ToInt32(Filtros.Tipo_Confirmacao));

                // A non-blank invoice number passes through Texto.Preencher_Zeros with length 10
                // before being sent. Blank input sends DBNull.Value.
                if (!Filtros.Nota_Entrada.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Texto.Preencher_Zeros(Filtros.Nota_Entrada, 10));
                else myStored.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);

                myStored.Adicionar_Parametro("@Aprovacao_Aguardando", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aguardando);
                myStored.Adicionar_Parametro("@Aprovacao_SIM", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aprovados);
                myStored.Adicionar_Parametro("@Aprovacao_NAO", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Rejeitados);

                // Only these three enum values add @Produto_Consumo_Proprio: Ambos sends
                // DBNull.Value, Consumo sends "1" and Nao_Consumo sends "0". Any other value adds
                // no such parameter at all.
                if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Ambos) myStored.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, DBNull.Value);
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Consumo) myStored.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "1");
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Nao_Consumo) myStored.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "0");

                // Free-text product description. Whitespace-only input counts as no filter.
                if (!Filtros.Descricao_Parcial.IsNullOrWhiteSpace()) myStored.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, Filtros.Descricao_Parcial);
                else myStored.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, DBNull.Value);

                // Order type and buyer send their ID when the object is set, otherwise
                // DBNull.Value.
                if (Filtros.Tipo_de_Pedido != null) myStored.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, Filtros.Tipo_de_Pedido.ID);
                else myStored.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);

                if (Filtros.Comprador != null) myStored.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, Filtros.Comprador.ID);
                else myStored.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, DBNull.Value);

                // Runs the procedure. Results are read afterwards from myStored.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(myStored);

                // Only the first table of the returned DataSet is read. Rows are added in the
                // order the procedure returns them.
                foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Pedidos_Compra_Analitico_GridCol myCol = new Manutencao_Pedidos_Compra_Analitico_GridCol();
                    // Convert.ToInt32, ToDecimal, ToDateTime and ToBoolean throw on DBNull.Value.
                    // Columns mapped this way must never be null, or the exception ends the loop
                    // and is returned. ToString() on DBNull.Value gives an empty string, so text
                    // columns tolerate nulls.
                    myCol.GridCol_ID_Pedido = Convert.ToInt32(dr["GridCol_ID_Pedido"]);
                    myCol.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
                    myCol.GridCol_Numero_Pedido = dr["GridCol_Numero_Pedido"].ToString();
                    myCol.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    myCol.GridCol_Codigo = dr["GridCol_Codigo"].ToString();
                    myCol.GridCol_Produto = dr["GridCol_Produto"].ToString();
                    myCol.GridCol_Qtde_Encomendada = Convert.ToDecimal(dr["GridCol_Qtde_Encomendada"]);
                    myCol.GridCol_Qtde_Recebida = Convert.ToDecimal(dr["GridCol_Qtde_Recebida"]);
                    myCol.GridCol_Qtde_Cancelada = Convert.ToDecimal(dr["GridCol_Qtde_Cancelada"]);
                    myCol.GridCol_Qtde_Pendente = Convert.ToDecimal(dr["GridCol_Qtde_Pendente"]);
                    myCol.GridCol_Unitario = Convert.ToDecimal(dr["GridCol_Unitario"]);
                    myCol.GridCol_Desconto_Perc = Convert.ToDecimal(dr["GridCol_Desconto_Perc"]);
                    myCol.GridCol_Total_Produto = Convert.ToDecimal(dr["GridCol_Total_Produto"]);
                    myCol.GridCol_Entrega_Atual = Convert.ToDateTime(dr["GridCol_Entrega_Atual"]);
                    myCol.GridCol_Entrega_Original = Convert.ToDateTime(dr["GridCol_Entrega_Original"]);
                    myCol.GridCol_Entrega_Fornecedor = Convert.ToDateTime(dr["GridCol_Entrega_Fornecedor"]);
                    myCol.GridCol_Entrega_Fornecedor_Original = Convert.ToDateTime(dr["GridCol_Entrega_Fornecedor_Original"]);
                    myCol.GridCol_IPI_Perc = Convert.ToDecimal(dr["GridCol_IPI_Perc"]);
                    myCol.GridCol_IPI_Valor = Convert.ToDecimal(dr["GridCol_IPI_Valor"]);
                    myCol.GridCol_ICMS_Perc = Convert.ToDecimal(dr["GridCol_ICMS_Perc"]);
                    myCol.GridCol_ICMS_BC_Perc = Convert.ToDecimal(dr["GridCol_ICMS_BC_Perc"]);
                    myCol.GridCol_IVA = Convert.ToDecimal(dr["GridCol_IVA"]);
                    myCol.GridCol_ICMS_ST_BC = Convert.ToDecimal(dr["GridCol_ICMS_ST_BC"]);
                    myCol.GridCol_ICMS_ST_Valor = Convert.ToDecimal(dr["GridCol_ICMS_ST_Valor"]);
                    myCol.GridCol_Fornecedor_Rzs = dr["GridCol_Fornecedor_Rzs"].ToString();
                    myCol.GridCol_Total = Convert.ToDecimal(dr["GridCol_Total"]);
                    myCol.GridCol_Fornecedor_Fantasia = dr["GridCol_Fornecedor_Fantasia"].ToString();
                    myCol.GridCol_Fornecedor_Cidade = dr["GridCol_Fornecedor_Cidade"].ToString();
                    myCol.GridCol_Fornecedor_UF = dr["GridCol_Fornecedor_UF"].ToString();
                    myCol.GridCol_Fornecedor_Fone = dr["GridCol_Fornecedor_Fone"].ToString();
                    myCol.GridCol_Fornecedor_Fax = dr["GridCol_Fornecedor_Fax"].ToString();
                    myCol.GridCol_Fornecedor_Site = dr["GridCol_Fornecedor_Site"].ToString();
                    myCol.GridCol_Fornecedor_Email = dr["GridCol_Fornecedor_Email"].ToString();
                    myCol.GridCol_Fornecedor_Criticidade = dr["GridCol_Fornecedor_Criticidade"].ToString();
                    myCol.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();
                    myCol.GridCol_Transportadora_Rzs = dr["GridCol_Transportadora_Rzs"].ToString();
                    myCol.GridCol_Tipo_Frete = dr["GridCol_Tipo_Frete"].ToString();
                    myCol.GridCol_Condicao_Pagamento = dr["GridCol_Condicao_Pagamento"].ToString();
                    myCol.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    myCol.GridCol_Seli_Criticidade = Convert.ToInt32(dr["GridCol_Seli_Criticidade"]);
                    myCol.GridCol_Comprador = dr["GridCol_Comprador"].ToString();
                    myCol.GridCol_Tipo_Pedido = dr["GridCol_Tipo_Pedido"].ToString();
                    myCol.GridCol_Mascara_Codigo = dr["GridCol_Mascara_Codigo"].ToString();
                    myCol.GridCol_Fornecedor_Obs_PC = dr["GridCol_Fornecedor_Obs_PC"].ToString();
                    // The source column is named GridCol_Confirmacao_Obs, which differs from the
                    // property name. Renaming either side must keep this mapping.
                    myCol.GridCol_Confirmacao_Observacao = dr["GridCol_Confirmacao_Obs"].ToString();

                    // The confirmation date can be null in the result, so it is tested against
                    // DBNull.Value before conversion and stored as null otherwise.
                    if (!dr["GridCol_Confirmacao_Data"].Equals(DBNull.Value)) myCol.GridCol_Confirmacao_Data = Convert.ToDateTime(dr["GridCol_Confirmacao_Data"]);
                    else myCol.GridCol_Confirmacao_Data = null;

                    myCol.GridCol_Perc_Recebido_Qtde = Convert.ToDecimal(dr["GridCol_Perc_Recebido_Qtde"]);

                    // The last-receipt date gets the same null check and stays null when no value
                    // is returned.
                    if (!dr["GridCol_Data_Ultimo_Recebimento"].Equals(DBNull.Value)) myCol.GridCol_Data_Ultimo_Recebimento = Convert.ToDateTime(dr["GridCol_Data_Ultimo_Recebimento"]);
                    else myCol.GridCol_Data_Ultimo_Recebimento = null;

                    // Convert.ToBoolean accepts a bit column (true/false) or a numeric value,
                    // where any non-zero value is true.
                    myCol.GridCol_Email_Interno_Enviado = Convert.ToBoolean(dr["GridCol_Email_Interno_Enviado"]);
                    myCol.GridCol_Documento_Atendido = dr["GridCol_Documento_Atendido"].ToString();

                    Itens.Add(myCol);
                }

                // A null return means success. Itens then holds every row of the first table.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // Any exception raised while the token is cancelled is wrapped in
                // OperationCanceledException, keeping the original as the inner exception. The
                // token is consulted only in this filter.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Other failures, such as a null in a non-nullable column or a database error, are
                // returned unchanged for the caller to inspect.
                return ex;
            }
        }
        #endregion
    }

    /// <summary>
    /// One row of the grid. Atualizar_Grid fills each property from the result column with the same
    /// name, except the confirmation observation.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Analitico_GridCol
    {
        /// <summary>
        /// The initializers only matter for instances built outside Atualizar_Grid, because the
        /// mapping loop assigns every property.
        /// </summary>
        public Int32 GridCol_ID_Pedido { get; set; } = 0;
        public String GridCol_Pkey_Pedido { get; set; } = String.Empty;
        public String GridCol_Numero_Pedido { get; set; } = String.Empty;
        /// <summary>
        /// DateTime.MinValue is the unset value for the non-nullable dates. Real rows always
        /// overwrite it because those columns are converted without a null check.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public String GridCol_Codigo { get; set; } = String.Empty;
        public String GridCol_Produto { get; set; } = String.Empty;
        /// <summary>
        /// Quantities and monetary values are Decimal and default to 0. Their values come straight
        /// from the procedure and are not recomputed here.
        /// </summary>
        public Decimal GridCol_Qtde_Encomendada { get; set; } = 0;
        public Decimal GridCol_Qtde_Recebida { get; set; } = 0;
        public Decimal GridCol_Qtde_Cancelada { get; set; } = 0;
        public Decimal GridCol_Qtde_Pendente { get; set; } = 0;
        public Decimal GridCol_Unitario { get; set; } = 0;
        public Decimal GridCol_Desconto_Perc { get; set; } = 0;
        public Decimal GridCol_IPI_Perc { get; set; } = 0;
        public Decimal GridCol_IPI_Valor { get; set; } = 0;
        public Decimal GridCol_ICMS_Perc { get; set; } = 0;
        public Decimal GridCol_ICMS_BC_Perc { get; set; } = 0;
        public Decimal GridCol_IVA { get; set; } = 0;
        public Decimal GridCol_ICMS_ST_BC { get; set; } = 0;
        public Decimal GridCol_ICMS_ST_Valor { get; set; } = 0;
        public Decimal GridCol_Total_Produto { get; set; } = 0;
        public DateTime GridCol_Entrega_Atual { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Original { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor_Original { get; set; } = DateTime.MinValue;
        public String GridCol_Fornecedor_Rzs { get; set; } = String.Empty;
        public Decimal GridCol_Total { get; set; } = 0;
        public String GridCol_Fornecedor_Fantasia { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Cidade { get; set; } = String.Empty;
        public String GridCol_Fornecedor_UF { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Fone { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Fax { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Site { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Email { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Criticidade { get; set; } = String.Empty;
        public String GridCol_Tipo_Movimento { get; set; } = String.Empty;
        public String GridCol_Transportadora_Rzs { get; set; } = String.Empty;
        public String GridCol_Tipo_Frete { get; set; } = String.Empty;
        public String GridCol_Condicao_Pagamento { get; set; } = String.Empty;
        public String GridCol_Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Integer criticality, converted with Convert.ToInt32, so a null in this column makes the
        /// refresh fail.
        /// </summary>
        public Int32 GridCol_Seli_Criticidade { get; set; } = 0;
        public String GridCol_Comprador { get; set; } = String.Empty;
        public String GridCol_Tipo_Pedido { get; set; } = String.Empty;
        public String GridCol_Mascara_Codigo { get; set; } = String.Empty;
        public String GridCol_Fornecedor_Obs_PC { get; set; } = String.Empty;
        /// <summary>
        /// Filled from the GridCol_Confirmacao_Obs column and is an empty string when that column
        /// is null.
        /// </summary>
        public String GridCol_Confirmacao_Observacao { get; set; } = String.Empty;
        /// <summary>
        /// Nullable because the loader maps DBNull.Value to null. Consumers must handle the
        /// missing-date case.
        /// </summary>
        public DateTime? GridCol_Confirmacao_Data { get; set; } = (DateTime?)null;
        public Decimal GridCol_Perc_Recebido_Qtde { get; set; } = 0;
        /// <summary>
        /// Null when the procedure returns no last-receipt date.
        /// </summary>
        public DateTime? GridCol_Data_Ultimo_Recebimento { get; set; } = (DateTime?)null;
        /// <summary>
        /// Defaults to false and is set from the bit column on every loaded row.
        /// </summary>
        public Boolean GridCol_Email_Interno_Enviado { get; set; } = false;
        /// <summary>
        /// Text of the served-document column. It is an empty string when the column is null.
        /// </summary>
        public String GridCol_Documento_Atendido { get; set; } = String.Empty;
    }
}
