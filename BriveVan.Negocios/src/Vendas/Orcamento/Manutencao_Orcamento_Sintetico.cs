/*
 * Loads the filtered list of quotation rows for a grid by running one stored procedure and mapping
 * each returned row into a flat column object. Atualizar_Grid turns the properties of Filtros into
 * procedure parameters. A specific ID skips every other filter; otherwise each filter is sent as a
 * value or as DBNull, and Restricao_Vendedor may override the salesperson and period choices. The
 * procedure runs on the inherited connection, and only the first result table is copied into
 * Itens, with cancellation checked row by row. Errors are returned instead of thrown, so callers
 * must test the returned Exception, where null means success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Callers set the properties of Filtros, call Atualizar_Grid, and then read Itens.
    /// </summary>
    public class Manutencao_Orcamento_Sintetico : ClasseBaseConexao
    {
        #region Props

        /// <summary>
        /// Created once and exposed only through a getter, so callers change its properties rather
        /// than replacing it, and the same filter values carry over between refreshes.
        /// </summary>
        private Orcamento_Filtro myFiltros = new Orcamento_Filtro();
        public Orcamento_Filtro Filtros { get { return myFiltros; } }
        /// <summary>
        /// Atualizar_Grid replaces the list on each call, so a reference kept from an earlier call
        /// still shows the old rows. After a failure it holds only the rows mapped before the
        /// error.
        /// </summary>
        public List<Manutencao_Orcamento_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Orcamento_Sintetico_GridCol>();

        #endregion

        #region Construtores

        /// <summary>
        /// The constructors only forward the session and connection data to the base class and keep
        /// no state of their own.
        /// </summary>
        public Manutencao_Orcamento_Sintetico(clsSessao objSessao) : base(objSessao) { }

        public Manutencao_Orcamento_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Manutencao_Orcamento_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos

        /// <summary>
        /// Returns null on success and the caught exception on failure. When the token has been
        /// cancelled, it returns an OperationCanceledException instead.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // The list is reset before the query runs, so rows from an earlier call never mix
                // with the new result.
                this.Itens = new List<Manutencao_Orcamento_Sintetico_GridCol>();

                var spConsulta = new Stored_Procedure("sp_Manutencao_Orcamento_Sintetico_Atualizar_Grid");

                // Int32.MinValue marks "no specific ID". When an ID is set, @sebu_id is the only
                // parameter added and every other filter is ignored.
                if (Filtros.ID_Especifico != Int32.MinValue)
                    spConsulta.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Filtros.ID_Especifico);
                else
                {
                    spConsulta.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value);

                    if (Filtros.Filial != null)
                        spConsulta.Adicionar_Parametro("@sebu_site", SqlDbType.Char, Filtros.Filial.ID);
                    else
                        spConsulta.Adicionar_Parametro("@sebu_site", SqlDbType.Char, DBNull.Value);

                    // A non-empty result forces the salesperson for quotations and overrides
                    // whatever the user picked in Filtros.Vendedor.
                    var FiltroForcadoVendedor = Restricao_Vendedor.Fluxo_Vendedor_Forcado(Restricao_Vendedor.eDocumento.Orcamento);
                    if (FiltroForcadoVendedor != string.Empty)
                    {
                        // SE esta SENDO EXIBIDO o forcado, o vendedor no banco não sera utilizado
                        spConsulta.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value);

                        // In this branch the user's restriction list @vendedor_Restricao_IN_TSQL
                        // is not added at all.
                        spConsulta.Adicionar_Parametro("@vendedor_documento", SqlDbType.VarChar, FiltroForcadoVendedor);
                    }
                    else
                    {
                        if (Filtros.Vendedor != null)
                            spConsulta.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.VarChar, Filtros.Vendedor.ID);
                        else
                            spConsulta.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value);

                        // Unlike most filters, this parameter is left out entirely when blank,
                        // rather than sent as DBNull.
                        if (!Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                            spConsulta.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, Filtros.Filtro_Sell_Restricao_IN_TSQL);
                    }

                    // Clientes_SQL_IN is passed as one text value holding the whole customer list.
                    // Blank or whitespace text counts as no customer filter.
                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                        spConsulta.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
                    else
                        spConsulta.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

                    // The enum is converted to its integer value to fit the TinyInt parameter.
                    spConsulta.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Data));

                    DateTime dtIni, dtFim;
                    // The dates come from the out values of Fluxo_Periodo, not straight from
                    // Filtros, so the range sent may differ from what the user typed. A false
                    // result sends no date bounds at all.
                    if (Restricao_Vendedor.Fluxo_Periodo(Restricao_Vendedor.eDocumento.Orcamento, Filtros.Data_Preenchida, Filtros.Data_Inicial, Filtros.Data_Final, out dtIni, out dtFim))
                    {
                        // SE esta SENDO EXIBIDO o forcado, o filtro do usuario no banco não sera utilizado
                        spConsulta.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtIni);
                        // Both bounds are always sent together; the code never sends only one of
                        // them.
                        spConsulta.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtFim);
                    }
                    else
                    {
                        // Both bounds are sent as DBNull so the procedure receives no period.
                        spConsulta.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                        spConsulta.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                    }

                    // Whitespace-only text, such as "  ", is sent as DBNull, the same as no
                    // filter.
                    if (!Filtros.Orcamento.IsNullOrWhiteSpace())
                        spConsulta.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Filtros.Orcamento);
                    else
                        spConsulta.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, DBNull.Value);
                    // The customer order reference follows the same blank-to-DBNull rule as the
                    // quotation number.
                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                        spConsulta.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente);
                    else
                        spConsulta.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, DBNull.Value);

                    // The product filter mode is sent as an integer, alongside the product list
                    // below.
                    spConsulta.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Produto));
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                        spConsulta.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
                    else
                        spConsulta.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);
                    // With no position selected, DBNull is sent; otherwise the ID of the selected
                    // position is sent.
                    if (Filtros.Posicao_Orcamento != null)
                        spConsulta.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, Filtros.Posicao_Orcamento.ID);
                    else
                        spConsulta.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, DBNull.Value);

                    // Revisao is sent as it stands, with no sentinel check.
                    spConsulta.Adicionar_Parametro("@revisao", SqlDbType.Int, Filtros.Revisao);
                    // The text is trimmed and always sent, so an empty description goes as an
                    // empty string rather than DBNull.
                    spConsulta.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, Filtros.Descricao_Tecnica.Trim());
                }

                // Runs the procedure on the inherited connection and leaves the result in
                // spConsulta.Retorno_DataSet. The token is not passed to this call, so
                // cancellation cannot stop the query itself.
                this.myConexao.Carregar_Stored_Procedure(spConsulta);

                // Only the first table of the returned DataSet is read.
                foreach (DataRow vLinha in spConsulta.Retorno_DataSet.Tables[0].Rows)
                {
                    // Cancellation is checked once per row, before that row is mapped. The
                    // exception thrown here is caught below and wrapped again.
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);

                    // Columns are read by name. A missing column, or DBNull in a column converted
                    // without a guard, throws, and the error is returned through the catch.
                    var vItem = new Manutencao_Orcamento_Sintetico_GridCol();
                    {
                        vItem.GridCol_ID_Orcamento = Convert.ToInt32(vLinha["GridCol_ID_Orcamento"]);
                        vItem.GridCol_Pkey_Orcamento = vLinha["GridCol_Pkey_Orcamento"].ToString();
                        vItem.GridCol_Cliente_Pkey = vLinha["GridCol_Cliente_Pkey"].ToString();
                        vItem.GridCol_Aprovacao = Convert.ToInt32(vLinha["GridCol_Aprovacao"]);
                        vItem.GridCol_Criticidade = Convert.ToInt32(vLinha["GridCol_Criticidade"]);
                        vItem.GridCol_Eventos = Convert.ToInt32(vLinha["GridCol_Eventos"]);
                        vItem.GridCol_Orcamento = vLinha["GridCol_Orcamento"].ToString();
                        // Convert.ToDateTime fails on DBNull, so the emission date must always be
                        // present.
                        vItem.GridCol_Emissao = Convert.ToDateTime(vLinha["GridCol_Emissao"]);
                        vItem.GridCol_Cliente_Rzs = vLinha["GridCol_Cliente_Rzs"].ToString();
                        vItem.GridCol_Cliente_Fantasia = vLinha["GridCol_Cliente_Fantasia"].ToString();
                        vItem.GridCol_Posicao = vLinha["GridCol_Posicao"].ToString();
                        // The colour value is read as a 64-bit integer.
                        vItem.GridCol_bupo_color = Convert.ToInt64(vLinha["GridCol_bupo_color"]);
                        vItem.GridCol_Total = Convert.ToDecimal(vLinha["GridCol_Total"]);
                        vItem.GridCol_Vendedor = vLinha["GridCol_Vendedor"].ToString();
                        vItem.GridCol_Ref_Cliente = (vLinha["GridCol_Ref_Cliente"].ToString());
                        // The result column is named GridCol_Data_Prox_Acao, even though the
                        // property is named GridCol_Data_Proxima_Acao.
                        vItem.GridCol_Data_Proxima_Acao = Convert.ToDateTime(vLinha["GridCol_Data_Prox_Acao"]);
                        vItem.GridCol_Usuario_Criador = vLinha["GridCol_Usuario_Criador"].ToString();
                        vItem.GridCol_Usuario_Ult_Alteracao = vLinha["GridCol_Usuario_Ult_Alteracao"].ToString();
                        vItem.GridCol_Canal = vLinha["GridCol_Canal"].ToString();
                        vItem.GridCol_Cidade_Comercial = vLinha["GridCol_Cidade_Comercial"].ToString();
                        vItem.GridCol_UF_Comercial = vLinha["GridCol_UF_Comercial"].ToString();
                        vItem.GridCol_Cidade_Entrega = vLinha["GridCol_Cidade_Entrega"].ToString();
                        vItem.GridCol_UF_Entrega = vLinha["GridCol_UF_Entrega"].ToString();
                        vItem.GridCol_Telefone = vLinha["GridCol_Telefone"].ToString();
                        vItem.GridCol_CPF_CNPJ = vLinha["GridCol_CPF_CNPJ"].ToString();

                        // Optional dates are set only when the column is not DBNull; otherwise the
                        // property keeps its null default.
                        if (!vLinha["GridCol_Data_Solicitacao"].Equals(DBNull.Value))
                            vItem.GridCol_Data_Solicitacao = Convert.ToDateTime(vLinha["GridCol_Data_Solicitacao"]);

                        vItem.GridCol_Vendedor_2 = vLinha["GridCol_Vendedor_2"].ToString();
                        // Both day counts are converted without a null check, so the procedure
                        // must return a number for them.
                        vItem.GridCol_Dias_Prox_Acao = Convert.ToInt32(vLinha["GridCol_Dias_Prox_Acao"]);
                        vItem.GridCol_Dias_Emissao = Convert.ToInt32(vLinha["GridCol_Dias_Emissao"]);

                        if (!vLinha["GridCol_CRM_Ultimo_Contato"].Equals(DBNull.Value))
                            vItem.GridCol_CRM_Ultimo_Contato = Convert.ToDateTime(vLinha["GridCol_CRM_Ultimo_Contato"]);

                        vItem.GridCol_CRM_Ultimo_Flw_Up = vLinha["GridCol_CRM_Ultimo_Flw_Up"].ToString();

                        if (!vLinha["GridCol_CRM_Primeiro_Contato"].Equals(DBNull.Value))
                            vItem.GridCol_CRM_Primeiro_Contato = Convert.ToDateTime(vLinha["GridCol_CRM_Primeiro_Contato"]);

                        if (!vLinha["GridCol_Data_Fat_Programado"].Equals(DBNull.Value))
                            vItem.GridCol_Data_Fat_Programado = Convert.ToDateTime(vLinha["GridCol_Data_Fat_Programado"]);

                        // Participation and the foreign-currency total overwrite their
                        // decimal.MinValue defaults on every row.
                        vItem.GridCol_Participacao = Convert.ToDecimal(vLinha["GridCol_Participacao"]);
                        vItem.GridCol_Total_Moeda_Estrangeira = Convert.ToDecimal(vLinha["GridCol_Total_Moeda_Estrangeira"]);
                        vItem.GridCol_Tipo_de_Pedido = vLinha["GridCol_Tipo_de_Pedido"].ToString();
                        vItem.GridCol_Contato = vLinha["GridCol_Contato"].ToString();
                    }

                    // A row is added only after all of its columns are mapped, so a row that fails
                    // partway through never appears in Itens.
                    this.Itens.Add(vItem);
                }

                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // Any exception caught once the token is cancelled is wrapped as the inner
                // exception. For example, cancelling while row 3 is mapped turns the exception
                // thrown above into the inner exception of the one returned here.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Every other failure is returned unchanged, so no exception leaves this method.
                return ex;
            }
        }

        #endregion
    }

    /// <summary>
    /// A single grid row with one property per result column. Its defaults show only when an object
    /// is built outside Atualizar_Grid, or when a nullable column is DBNull.
    /// </summary>
    public class Manutencao_Orcamento_Sintetico_GridCol
    {
        public int GridCol_ID_Orcamento { get; set; }
        public string GridCol_Pkey_Orcamento { get; set; } = string.Empty;
        public string GridCol_Cliente_Pkey { get; set; } = string.Empty;
        public int GridCol_Aprovacao { get; set; }
        public int GridCol_Criticidade { get; set; }
        public int GridCol_Eventos { get; set; }
        public string GridCol_Orcamento { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue is the "no date" default, but Atualizar_Grid always overwrites it.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public string GridCol_Posicao { get; set; } = string.Empty;
        public long GridCol_bupo_color { get; set; }
        public decimal GridCol_Total { get; set; }
        public string GridCol_Vendedor { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;
        public DateTime GridCol_Data_Proxima_Acao { get; set; } = System.DateTime.MinValue;
        public string GridCol_Usuario_Criador { get; set; } = string.Empty;
        public string GridCol_Usuario_Ult_Alteracao { get; set; } = string.Empty;
        public string GridCol_Canal { get; set; } = string.Empty;
        public string GridCol_Cidade_Comercial { get; set; } = string.Empty;
        public string GridCol_UF_Comercial { get; set; } = string.Empty;
        public string GridCol_Cidade_Entrega { get; set; } = string.Empty;
        public string GridCol_UF_Entrega { get; set; } = string.Empty;
        public string GridCol_Telefone { get; set; } = string.Empty;
        public string GridCol_CPF_CNPJ { get; set; } = string.Empty;
        /// <summary>
        /// Stays null when the database value is DBNull; the other nullable dates below follow the
        /// same rule.
        /// </summary>
        public DateTime? GridCol_Data_Solicitacao { get; set; }
        public string GridCol_Vendedor_2 { get; set; } = string.Empty;
        /// <summary>
        /// Int32.MinValue is the unset marker here, and Atualizar_Grid always replaces it with the
        /// database value.
        /// </summary>
        public int GridCol_Dias_Prox_Acao { get; set; } = Int32.MinValue;
        public int GridCol_Dias_Emissao { get; set; } = Int32.MinValue;
        public DateTime? GridCol_CRM_Ultimo_Contato { get; set; }
        public string GridCol_CRM_Ultimo_Flw_Up { get; set; } = string.Empty;
        public DateTime? GridCol_CRM_Primeiro_Contato { get; set; }
        public DateTime? GridCol_Data_Fat_Programado { get; set; }
        /// <summary>
        /// decimal.MinValue is the unset marker for participation and, two lines on, for the
        /// foreign-currency total.
        /// </summary>
        public decimal GridCol_Participacao { get; set; } = decimal.MinValue;
        public decimal GridCol_Total_Moeda_Estrangeira { get; set; } = decimal.MinValue;
        public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;
        public string GridCol_Contato { get; set; } = string.Empty;
    }
}
