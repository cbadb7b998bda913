/*
 * Loads per-client summary figures for sales orders, financial titles, invoicing and quotes by
 * running one stored procedure per area and copying the first row or every row of each returned
 * result table into small nested data classes. Each Carregar_ method validates or defaults its
 * arguments, stamps the server time, builds the procedure parameters, runs the procedure through
 * the inherited connection and then reads its result tables by fixed index. Results are kept in
 * public fields on the instance, so one object can hold all four areas at once, each replaced
 * independently when its method runs again. Failures are returned as an Exception instead of being
 * thrown.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace BriveVan.Negocios.Comum.Cliente
{
    /// <summary>
    /// Holds the latest summaries for one query session; every Resumo_ field stays null until its
    /// Carregar_ method has run at least once, and after a run it holds a fresh object or list even
    /// when the procedure returned no rows. A caller can therefore tell "never loaded" (null) apart
    /// from "loaded but empty" (zeros, nulls and empty strings inside the object).
    /// </summary>
    public class Resumo_Movimentos : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Sales summaries, both replaced by Carregar_Vendas: the period figures come from result
        /// table 0 and the whole-history figures from result table 1.
        /// </summary>
        public DadoVendasPeriodo? Resumo_Vendas_Periodo;
        public DadoVenda? Resumo_Vendas_Historico;
        /// <summary>
        /// Financial summaries, all replaced by Carregar_Financeiro from result tables 0 to 7. The
        /// single-object fields take the first row of their table, while the lists take every row
        /// in the order the procedure returns them.
        /// </summary>
        public DadoFinanceiroGeral? Resumo_Financeiro_Geral;
        public System.Collections.Generic.List<DadoFinanceiroPorCarteira>? Resumo_Financeiro_Por_Carteira;
        public System.Collections.Generic.List<DadoFinanceiroPorFormaPagamento>? Resumo_Financeiro_Por_Forma_Pagamento;
        /// <summary>
        /// Both due-date band lists use the same DadoFinanceiroFaixa shape: the first is read from
        /// table 3 and the second from table 4.
        /// </summary>
        public System.Collections.Generic.List<DadoFinanceiroFaixa>? Resumo_Financeiro_Faixas_A_Vencer;
        public System.Collections.Generic.List<DadoFinanceiroFaixa>? Resumo_Financeiro_Faixas_Vencidos;
        public System.Collections.Generic.List<DadoFinanceiroQuitadoPorCarteira>? Resumo_Financeiro_Quitado_Por_Carteira;
        public System.Collections.Generic.List<DadoFinanceiroQuitadoPorFormaPagamento>? Resumo_Financeiro_Quitado_Por_Forma_Pagamento;
        public DadoFinanceiroRecebimentos? Resumo_Financeiro_Recebimentos;
        /// <summary>
        /// Invoicing summaries replaced by Carregar_Faturamento, period from table 0 and history
        /// from table 1.
        /// </summary>
        public DadoFaturamentoPeriodo? Resumo_Faturamento_Periodo;
        public DadoFaturamentoHistorico? Resumo_Faturamento_Historico;
        /// <summary>
        /// Quote summaries replaced by Carregar_Orcamentos: the period totals come from table 0,
        /// the per-position breakdown list from table 1 and the history from table 2.
        /// </summary>
        public DadoOrcamentosPeriodo? Resumo_Orcamentos_Periodo;
        public System.Collections.Generic.List<DadoOrcamentoPosicaoPeriodo>? Resumo_Orcamentos_Posicoes_Periodo;
        public DadoOrcamentosHistorico? Resumo_Orcamentos_Historico;

        /// <summary>
        /// Server clock value captured at the start of the most recent Carregar_ call of any kind,
        /// so it reflects whichever area was loaded last, not each area separately.
        /// DateTime.MinValue means no load has started yet. It is set before the procedure runs, so
        /// it changes even when the call later fails.
        /// </summary>
        public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;

        /// <summary>
        /// All three constructors pass their arguments unchanged to the base class; the methods
        /// below rely on the inherited myConexao for the server time and for running procedures.
        /// </summary>
        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads the sales summary for one client and an explicit date range, optionally narrowed
        /// to one branch. It returns null on success or the exception that stopped it, never
        /// throwing. The dates are sent as given, with no DateTime.MinValue conversion, unlike
        /// Carregar_Financeiro.
        /// </summary>
        public Exception? Carregar_Vendas(BriveVan.Objetos.clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial? objFilial)
        {
            try
            {
                // The client is required here. A null client or one whose ID is empty or
                // whitespace returns an error before the server is contacted, so
                // Data_Hora_Consulta and both sales fields keep their previous values in that
                // case.
                if (cliente == null || string.IsNullOrWhiteSpace(cliente.ID))
                {
                    return new Exception("Cliente não informado para o resumo de vendas.");
                }

                // Taken from the database server rather than the local clock, so the timestamp
                // matches the server's notion of "now" that the procedure also uses.
                this.Data_Hora_Consulta = this.myConexao.Pegar_Data_Servidor();

                var spConsultar = new CALTARIX.Stored_Procedure("sp_Negocios_Cliente_Resumo_Vendas_Carregar");
                spConsultar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente.ID);
                spConsultar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial);
                spConsultar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final);
                // Without a branch, DBNull is passed, and the procedure's handling of a null @site
                // applies. The cast to object gives both branches of the conditional a common type
                // (DBNull and the ID), which C# requires.
                spConsultar.Adicionar_Parametro("@site", SqlDbType.Char, objFilial == null ? System.DBNull.Value : (object)objFilial.ID);

                // The procedure's result sets are read afterwards from
                // spConsultar.Retorno_DataSet; everything below depends on their table order, with
                // 0 as the period row and 1 as the history row.
                this.myConexao.Carregar_Stored_Procedure(spConsultar);

                // Both objects are replaced before any row is read. If a conversion below throws,
                // the exception is returned but the fields already point at new, partly filled
                // objects and the earlier results are lost.
                this.Resumo_Vendas_Periodo = new DadoVendasPeriodo();
                this.Resumo_Vendas_Historico = new DadoVenda();

                // Only the first row is used; extra rows are ignored. With no row the object keeps
                // its defaults: zero counts and values, null dates and empty order numbers.
                if (spConsultar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow drv = spConsultar.Retorno_DataSet.Tables[0].Rows[0];

                    // Columns read with Convert and no DBNull check, such as this one, must come
                    // back non-null: Convert.ToInt32 or ToDecimal on DBNull throws
                    // InvalidCastException, which ends the load and is returned to the caller.
                    this.Resumo_Vendas_Periodo.Col_Qtde_Pedidos = System.Convert.ToInt32(drv["Qtde_Pedidos"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Total = System.Convert.ToDecimal(drv["Valor_Total"]);
                    this.Resumo_Vendas_Periodo.Col_Ticket_Medio = System.Convert.ToDecimal(drv["Ticket_Medio"]);
                    this.Resumo_Vendas_Periodo.Col_Desconto_Medio_Perc = System.Convert.ToDecimal(drv["Desconto_Medio_Perc"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Pedidos_Com_Desconto = System.Convert.ToInt32(drv["Qtde_Pedidos_Com_Desconto"]);
                    // Nullable columns use a DBNull test first; the cast on null is needed so the
                    // conditional has type DateTime? instead of failing to compile against the
                    // DateTime branch.
                    this.Resumo_Vendas_Periodo.Col_Data_Primeiro_Pedido = drv["Data_Primeiro_Pedido"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drv["Data_Primeiro_Pedido"]);
                    // DBNull.ToString() yields an empty string, so a missing order number becomes
                    // "" rather than null. Trim then removes any surrounding blanks the column
                    // carries.
                    this.Resumo_Vendas_Periodo.Col_Numero_Primeiro_Pedido = drv["Numero_Primeiro_Pedido"].ToString()!.Trim();
                    this.Resumo_Vendas_Periodo.Col_Valor_Primeiro_Pedido = drv["Valor_Primeiro_Pedido"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drv["Valor_Primeiro_Pedido"]);
                    this.Resumo_Vendas_Periodo.Col_Data_Ultimo_Pedido = drv["Data_Ultimo_Pedido"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drv["Data_Ultimo_Pedido"]);
                    this.Resumo_Vendas_Periodo.Col_Numero_Ultimo_Pedido = drv["Numero_Ultimo_Pedido"].ToString()!.Trim();
                    this.Resumo_Vendas_Periodo.Col_Valor_Ultimo_Pedido = drv["Valor_Ultimo_Pedido"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drv["Valor_Ultimo_Pedido"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Pedidos_Anterior = System.Convert.ToInt32(drv["Qtde_Pedidos_Anterior"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Total_Anterior = System.Convert.ToDecimal(drv["Valor_Total_Anterior"]);
                    // Kept nullable instead of defaulting to zero, so "no variation available"
                    // stays distinct from a real 0% change.
                    this.Resumo_Vendas_Periodo.Col_Variacao_Perc = drv["Variacao_Perc"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drv["Variacao_Perc"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Faturados = System.Convert.ToInt32(drv["Qtde_Faturados"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Faturados = System.Convert.ToDecimal(drv["Valor_Faturados"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Parciais = System.Convert.ToInt32(drv["Qtde_Parciais"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Parciais = System.Convert.ToDecimal(drv["Valor_Parciais"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Pendentes = System.Convert.ToInt32(drv["Qtde_Pendentes"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Pendentes = System.Convert.ToDecimal(drv["Valor_Pendentes"]);
                    this.Resumo_Vendas_Periodo.Col_Qtde_Cancelados = System.Convert.ToInt32(drv["Qtde_Cancelados"]);
                    this.Resumo_Vendas_Periodo.Col_Valor_Cancelados = System.Convert.ToDecimal(drv["Valor_Cancelados"]);
                    this.Resumo_Vendas_Periodo.Col_Saldo_A_Faturar = System.Convert.ToDecimal(drv["Saldo_A_Faturar"]);
                }

                // History row. Its columns are mostly nullable, because a client without orders
                // has no first or last purchase, interval or average.
                if (spConsultar.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow drh = spConsultar.Retorno_DataSet.Tables[1].Rows[0];

                    // The key is copied from the argument, not read from the result row.
                    this.Resumo_Vendas_Historico.Col_Pkey = cliente.ID;
                    this.Resumo_Vendas_Historico.Col_Qtde_Pedidos = System.Convert.ToInt32(drh["Qtde_Pedidos"]);
                    // Maior_Intervalo_Dias, _Inicio and _Fim are read independently, so each is
                    // null only when its own column is DBNull.
                    this.Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra = drh["Maior_Intervalo_Dias"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(drh["Maior_Intervalo_Dias"]);
                    this.Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra_Inicio = drh["Maior_Intervalo_Inicio"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Maior_Intervalo_Inicio"]);
                    this.Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra_Fim = drh["Maior_Intervalo_Fim"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Maior_Intervalo_Fim"]);
                    this.Resumo_Vendas_Historico.Col_Media_Dias_Entre_Compras = drh["Media_Dias_Entre"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Media_Dias_Entre"]);
                    this.Resumo_Vendas_Historico.Col_Data_Primeira_Compra = drh["Data_Primeira_Compra"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Primeira_Compra"]);
                    this.Resumo_Vendas_Historico.Col_Dias_Primeira_Compra = drh["Dias_Primeira_Compra"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(drh["Dias_Primeira_Compra"]);
                    this.Resumo_Vendas_Historico.Col_Valor_Primeira_Compra = drh["Valor_Primeira_Compra"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Valor_Primeira_Compra"]);
                    this.Resumo_Vendas_Historico.Col_Data_Ultima_Compra = drh["Data_Ultima_Compra"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Ultima_Compra"]);
                    this.Resumo_Vendas_Historico.Col_Dias_Ultima_Compra = drh["Dias_Ultima_Compra"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(drh["Dias_Ultima_Compra"]);
                    this.Resumo_Vendas_Historico.Col_Valor_Ultima_Compra = drh["Valor_Ultima_Compra"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Valor_Ultima_Compra"]);
                    // Here DBNull becomes 0 rather than null, so total purchased and ticket
                    // average always hold a number; for example, a client with no history ends
                    // with Valor_Total_Comprado = 0.
                    this.Resumo_Vendas_Historico.Col_Valor_Total_Comprado = drh["Valor_Total"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(drh["Valor_Total"]);
                    this.Resumo_Vendas_Historico.Col_Ticket_Medio = drh["Ticket_Medio"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(drh["Ticket_Medio"]);
                }

                // The DataSet is disposed only on the success path; values already copied into the
                // summary objects stay valid afterwards.
                spConsultar.Retorno_DataSet.Dispose();

                // Null means success; any exception from the server call, a missing result table
                // (Tables[n] out of range) or a failed conversion lands in the catch and is
                // returned instead.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Convenience overload for the unfiltered case: null client, no dates and no branch. The
        /// MinValue dates are turned into DBNull parameters by the full overload.
        /// </summary>
        public Exception? Carregar_Financeiro()
        {
            return this.Carregar_Financeiro(null, DateTime.MinValue, DateTime.MinValue, null);
        }

        /// <summary>
        /// Loads the financial (titles receivable) summary. Unlike the other loaders, every filter
        /// is optional: a null client, DateTime.MinValue dates or a null branch are each sent as
        /// DBNull, leaving the procedure to decide what an absent filter means. Returns null on
        /// success or the caught exception.
        /// </summary>
        public Exception? Carregar_Financeiro(BriveVan.Objetos.clsCliente? cliente_especifico, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial? objFilial)
        {
            try
            {
                // Stamped before the procedure runs, so a failed call still updates the timestamp.
                this.Data_Hora_Consulta = this.myConexao.Pegar_Data_Servidor();

                var spConsultar = new CALTARIX.Stored_Procedure("sp_Negocio_Cliente_Resumo_Financeiro_Carregar");
                // No validation of the client here; a non-null client is passed by ID even if that
                // ID is empty.
                if (cliente_especifico != null)
                {
                    spConsultar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente_especifico!.ID);
                }
                else
                {
                    spConsultar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, System.DBNull.Value);
                }
                // DateTime.MinValue acts as "not informed": for example, Carregar_Financeiro()
                // passes MinValue for both dates, so both @Data_Inicial and @Data_Final are sent
                // as DBNull. Any other date, including an unusual one, is sent as is.
                spConsultar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial == DateTime.MinValue ? System.DBNull.Value : (object)dtData_Inicial);
                spConsultar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final == DateTime.MinValue ? System.DBNull.Value : (object)dtData_Final);
                spConsultar.Adicionar_Parametro("@site", SqlDbType.Char, objFilial == null ? System.DBNull.Value : (object)objFilial.ID);

                // Eight result tables are read below by fixed index 0 through 7. If the procedure
                // returns fewer, the first missing index throws, and fields replaced before that
                // point keep their new contents.
                this.myConexao.Carregar_Stored_Procedure(spConsultar);

                // Tabela 0: dados básicos + contadores + somas + datas extremas
                this.Resumo_Financeiro_Geral = new DadoFinanceiroGeral();

                // Only the first row is read. With a single client it describes that client; the
                // code itself does not check how many rows come back.
                if (spConsultar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = spConsultar.Retorno_DataSet.Tables[0].Rows[0];

                    // Key and names are taken from the row, not the argument, since the client may
                    // be null. DBNull in any of them becomes an empty string through ToString().
                    this.Resumo_Financeiro_Geral.Col_Pkey = dr["cust_pkey"].ToString()!;
                    this.Resumo_Financeiro_Geral.Col_Rzs = dr["cust_desc"].ToString()!;
                    this.Resumo_Financeiro_Geral.Col_Fantasia = dr["cust_alia"].ToString()!;
                    // Counts and money totals in this row treat DBNull as 0, so sums and
                    // comparisons on the object never meet a null; for example, a client with no
                    // overdue titles gets Col_Qtde_Titulos_Vencidos = 0 and
                    // Col_Valor_Total_Vencido = 0.
                    this.Resumo_Financeiro_Geral.Col_Qtde_Titulos = dr["QtdeTitulos"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTitulos"]);
                    this.Resumo_Financeiro_Geral.Col_Qtde_Titulos_Quitados = dr["QtdeTitulosQuitados"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTitulosQuitados"]);
                    this.Resumo_Financeiro_Geral.Col_Qtde_Titulos_Baixados = dr["QtdeTitulosBaixados"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTitulosBaixados"]);
                    this.Resumo_Financeiro_Geral.Col_Qtde_Titulos_A_Vencer = dr["QtdeTitulosAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTitulosAVencer"]);
                    this.Resumo_Financeiro_Geral.Col_Qtde_Titulos_Vencidos = dr["QtdeTitulosVencidos"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTitulosVencidos"]);
                    this.Resumo_Financeiro_Geral.Col_Data_Primeira_Emissao = dr["DataPrimeiraEmissao"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataPrimeiraEmissao"]);
                    this.Resumo_Financeiro_Geral.Col_Data_Ultima_Emissao = dr["DataUltimaEmissao"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataUltimaEmissao"]);
                    this.Resumo_Financeiro_Geral.Col_Data_Primeiro_Vcto_Orig = dr["DataPrimeiroVctoOrig"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataPrimeiroVctoOrig"]);
                    this.Resumo_Financeiro_Geral.Col_Data_Ultimo_Vcto_Orig = dr["DataUltimoVctoOrig"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataUltimoVctoOrig"]);
                    this.Resumo_Financeiro_Geral.Col_Data_Titulo_Mais_Antigo_Vencido = dr["DataTituloMaisAntigoVencido"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataTituloMaisAntigoVencido"]);
                    // Largest delay stays nullable, so "no delay data" is not confused with a
                    // delay of 0 days.
                    this.Resumo_Financeiro_Geral.Col_Maior_Atraso_Dias = dr["MaiorAtrasoDias"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(dr["MaiorAtrasoDias"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_Emitido = dr["ValorTotalEmitido"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalEmitido"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_Quitado = dr["ValorTotalQuitado"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalQuitado"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_Baixado = dr["ValorTotalBaixado"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalBaixado"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_Pendente = dr["ValorTotalPendente"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalPendente"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_A_Vencer = dr["ValorTotalAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalAVencer"]);
                    this.Resumo_Financeiro_Geral.Col_Valor_Total_Vencido = dr["ValorTotalVencido"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotalVencido"]);
                    this.Resumo_Financeiro_Geral.Col_Ticket_Medio = dr["TicketMedio"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["TicketMedio"]);
                }

                // Tabela 1: agrupamento por carteira (em aberto)
                this.Resumo_Financeiro_Por_Carteira = new List<DadoFinanceiroPorCarteira>();
                // Each row becomes one list item in returned order; no sorting or merging is done
                // here, so any duplicate keys from the procedure appear as separate items. Zero
                // rows leave an empty list, not null.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoFinanceiroPorCarteira o = new DadoFinanceiroPorCarteira();
                    o.Col_acpo_pkey = dr["acpo_pkey"].ToString()!;
                    o.Col_acpo_desc = dr["acpo_desc"].ToString()!;
                    o.Col_Qtde_Total = dr["QtdeTotal"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTotal"]);
                    o.Col_Valor_Total = dr["ValorTotal"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotal"]);
                    o.Col_Qtde_A_Vencer = dr["QtdeAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeAVencer"]);
                    o.Col_Valor_A_Vencer = dr["ValorAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorAVencer"]);
                    o.Col_Qtde_Vencido = dr["QtdeVencido"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeVencido"]);
                    o.Col_Valor_Vencido = dr["ValorVencido"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorVencido"]);
                    this.Resumo_Financeiro_Por_Carteira.Add(o);
                }

                // Tabela 2: agrupamento por forma de pagamento (em aberto)
                this.Resumo_Financeiro_Por_Forma_Pagamento = new List<DadoFinanceiroPorFormaPagamento>();
                // Same pattern as the carteira list, keyed by payment form instead. Numeric DBNull
                // values become 0, and text DBNull values become empty strings.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[2].Rows)
                {
                    DadoFinanceiroPorFormaPagamento o = new DadoFinanceiroPorFormaPagamento();
                    o.Col_acpa_pkey = dr["acpa_pkey"].ToString()!;
                    o.Col_acpa_nome = dr["acpa_nome"].ToString()!;
                    o.Col_Qtde_Total = dr["QtdeTotal"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeTotal"]);
                    o.Col_Valor_Total = dr["ValorTotal"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorTotal"]);
                    o.Col_Qtde_A_Vencer = dr["QtdeAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeAVencer"]);
                    o.Col_Valor_A_Vencer = dr["ValorAVencer"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorAVencer"]);
                    o.Col_Qtde_Vencido = dr["QtdeVencido"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeVencido"]);
                    o.Col_Valor_Vencido = dr["ValorVencido"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorVencido"]);
                    this.Resumo_Financeiro_Por_Forma_Pagamento.Add(o);
                }

                // Tabela 3: faixas a vencer
                this.Resumo_Financeiro_Faixas_A_Vencer = new List<DadoFinanceiroFaixa>();
                // Band rows are added in returned order; Col_Ordem is stored for callers that need
                // to sort but is not applied here.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[3].Rows)
                {
                    DadoFinanceiroFaixa o = new DadoFinanceiroFaixa();
                    // Ordem has no DBNull guard, unlike Qtde and Valor, so a null order value
                    // throws and aborts the whole financial load.
                    o.Col_Ordem = System.Convert.ToInt32(dr["Ordem"]);
                    o.Col_Faixa = dr["Faixa"].ToString()!;
                    o.Col_Qtde = dr["Qtde"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["Qtde"]);
                    o.Col_Valor = dr["Valor"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["Valor"]);
                    this.Resumo_Financeiro_Faixas_A_Vencer.Add(o);
                }

                // Tabela 4: faixas vencidas
                this.Resumo_Financeiro_Faixas_Vencidos = new List<DadoFinanceiroFaixa>();
                // Read exactly like table 3, into a separate list so the not-yet-due and overdue
                // bands never mix.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[4].Rows)
                {
                    DadoFinanceiroFaixa o = new DadoFinanceiroFaixa();
                    o.Col_Ordem = System.Convert.ToInt32(dr["Ordem"]);
                    o.Col_Faixa = dr["Faixa"].ToString()!;
                    o.Col_Qtde = dr["Qtde"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["Qtde"]);
                    o.Col_Valor = dr["Valor"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["Valor"]);
                    this.Resumo_Financeiro_Faixas_Vencidos.Add(o);
                }

                // Tabela 5: quitado por carteira
                this.Resumo_Financeiro_Quitado_Por_Carteira = new List<DadoFinanceiroQuitadoPorCarteira>();
                // Settled totals per carteira, kept apart from the open-title grouping of table 1;
                // DBNull counts and values become 0.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[5].Rows)
                {
                    DadoFinanceiroQuitadoPorCarteira o = new DadoFinanceiroQuitadoPorCarteira();
                    o.Col_acpo_pkey = dr["acpo_pkey"].ToString()!;
                    o.Col_acpo_desc = dr["acpo_desc"].ToString()!;
                    o.Col_Qtde_Quitados = dr["QtdeQuitados"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeQuitados"]);
                    o.Col_Valor_Quitado = dr["ValorQuitado"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorQuitado"]);
                    this.Resumo_Financeiro_Quitado_Por_Carteira.Add(o);
                }

                // Tabela 6: quitado por forma de pagamento
                this.Resumo_Financeiro_Quitado_Por_Forma_Pagamento = new List<DadoFinanceiroQuitadoPorFormaPagamento>();
                // Settled totals per payment form, the counterpart of table 2 for settled titles.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[6].Rows)
                {
                    DadoFinanceiroQuitadoPorFormaPagamento o = new DadoFinanceiroQuitadoPorFormaPagamento();
                    o.Col_acpa_pkey = dr["acpa_pkey"].ToString()!;
                    o.Col_acpa_nome = dr["acpa_nome"].ToString()!;
                    o.Col_Qtde_Quitados = dr["QtdeQuitados"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["QtdeQuitados"]);
                    o.Col_Valor_Quitado = dr["ValorQuitado"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr["ValorQuitado"]);
                    this.Resumo_Financeiro_Quitado_Por_Forma_Pagamento.Add(o);
                }

                // Tabela 7: recebimentos e perfil de pagamento
                this.Resumo_Financeiro_Recebimentos = new DadoFinanceiroRecebimentos();
                // First row only; with no row the object keeps zero values and null averages.
                if (spConsultar.Retorno_DataSet.Tables[7].Rows.Count > 0)
                {
                    DataRow dr = spConsultar.Retorno_DataSet.Tables[7].Rows[0];

                    // These columns are converted without DBNull checks, so the procedure must
                    // return values for them; a null here throws InvalidCastException and the
                    // method returns that exception.
                    this.Resumo_Financeiro_Recebimentos.Col_Qtde_Movimentos = System.Convert.ToInt32(dr["Qtde_Movimentos"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Qtde_Titulos = System.Convert.ToInt32(dr["Qtde_Titulos"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Valor_Recebido = System.Convert.ToDecimal(dr["Valor_Recebido"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Valor_Em_Conta = System.Convert.ToDecimal(dr["Valor_Em_Conta"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Valor_Sem_Banco = System.Convert.ToDecimal(dr["Valor_Sem_Banco"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Valor_Em_Dia = System.Convert.ToDecimal(dr["Valor_Em_Dia"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Valor_Em_Atraso = System.Convert.ToDecimal(dr["Valor_Em_Atraso"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Perc_Em_Dia = System.Convert.ToDecimal(dr["Perc_Em_Dia"]);
                    // The two average-days values alone may be null, for example when there are no
                    // receipts to average.
                    this.Resumo_Financeiro_Recebimentos.Col_Prazo_Medio_Dias = dr["Prazo_Medio_Dias"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(dr["Prazo_Medio_Dias"]);
                    this.Resumo_Financeiro_Recebimentos.Col_Atraso_Medio_Dias = dr["Atraso_Medio_Dias"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(dr["Atraso_Medio_Dias"]);
                }

                // Success; unlike the other loaders, this path returns without calling Dispose on
                // the returned DataSet.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Loads invoicing figures for one client over an explicit date range and optional branch,
        /// following the same steps as Carregar_Vendas: validate, stamp server time, run the
        /// procedure, then read period table 0 and history table 1. Returns null on success or the
        /// caught exception.
        /// </summary>
        public Exception? Carregar_Faturamento(BriveVan.Objetos.clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial? objFilial)
        {
            try
            {
                // A missing client or blank ID stops the call before any server work and leaves
                // the invoicing fields unchanged.
                if (cliente == null || string.IsNullOrWhiteSpace(cliente.ID))
                {
                    return new Exception("Cliente não informado para o resumo de faturamento.");
                }

                this.Data_Hora_Consulta = this.myConexao.Pegar_Data_Servidor();

                var spConsultar = new CALTARIX.Stored_Procedure("sp_Negocios_Cliente_Resumo_Faturamento_Carregar");
                spConsultar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente.ID);
                spConsultar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial);
                spConsultar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final);
                spConsultar.Adicionar_Parametro("@site", SqlDbType.Char, objFilial == null ? System.DBNull.Value : (object)objFilial.ID);

                // Results come back in Retorno_DataSet; index 0 is the period row and index 1 the
                // history row.
                this.myConexao.Carregar_Stored_Procedure(spConsultar);

                // Replaced up front, so a later conversion failure leaves these fields pointing at
                // partly filled objects instead of the previous results.
                this.Resumo_Faturamento_Periodo = new DadoFaturamentoPeriodo();
                this.Resumo_Faturamento_Historico = new DadoFaturamentoHistorico();

                if (spConsultar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow drp = spConsultar.Retorno_DataSet.Tables[0].Rows[0];

                    // Non-nullable columns such as counts, totals and percentages are converted
                    // directly, so a DBNull in any of them ends the load with an
                    // InvalidCastException.
                    this.Resumo_Faturamento_Periodo.Col_Qtde_Notas = System.Convert.ToInt32(drp["Qtde_Notas"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Total = System.Convert.ToDecimal(drp["Valor_Total"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Produtos = System.Convert.ToDecimal(drp["Valor_Produtos"]);
                    this.Resumo_Faturamento_Periodo.Col_Ticket_Medio = System.Convert.ToDecimal(drp["Ticket_Medio"]);
                    this.Resumo_Faturamento_Periodo.Col_Qtde_Devolucoes = System.Convert.ToInt32(drp["Qtde_Devolucoes"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Devolucoes = System.Convert.ToDecimal(drp["Valor_Devolucoes"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Liquido = System.Convert.ToDecimal(drp["Valor_Liquido"]);
                    this.Resumo_Faturamento_Periodo.Col_Perc_Devolucao = System.Convert.ToDecimal(drp["Perc_Devolucao"]);
                    this.Resumo_Faturamento_Periodo.Col_Data_Primeira_Nota = drp["Data_Primeira_Nota"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drp["Data_Primeira_Nota"]);
                    // A DBNull note number becomes an empty string through ToString() before Trim.
                    this.Resumo_Faturamento_Periodo.Col_Numero_Primeira_Nota = drp["Numero_Primeira_Nota"].ToString()!.Trim();
                    this.Resumo_Faturamento_Periodo.Col_Valor_Primeira_Nota = drp["Valor_Primeira_Nota"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drp["Valor_Primeira_Nota"]);
                    this.Resumo_Faturamento_Periodo.Col_Data_Ultima_Nota = drp["Data_Ultima_Nota"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drp["Data_Ultima_Nota"]);
                    this.Resumo_Faturamento_Periodo.Col_Numero_Ultima_Nota = drp["Numero_Ultima_Nota"].ToString()!.Trim();
                    this.Resumo_Faturamento_Periodo.Col_Valor_Ultima_Nota = drp["Valor_Ultima_Nota"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drp["Valor_Ultima_Nota"]);
                    this.Resumo_Faturamento_Periodo.Col_Qtde_Notas_Anterior = System.Convert.ToInt32(drp["Qtde_Notas_Anterior"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Total_Anterior = System.Convert.ToDecimal(drp["Valor_Total_Anterior"]);
                    // Both variation percentages are nullable: the previous-period variation here
                    // and the previous-year variation below, so a missing comparison stays
                    // distinct from 0%.
                    this.Resumo_Faturamento_Periodo.Col_Variacao_Perc = drp["Variacao_Perc"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drp["Variacao_Perc"]);
                    this.Resumo_Faturamento_Periodo.Col_Qtde_Notas_Ano_Anterior = System.Convert.ToInt32(drp["Qtde_Notas_Ano_Anterior"]);
                    this.Resumo_Faturamento_Periodo.Col_Valor_Total_Ano_Anterior = System.Convert.ToDecimal(drp["Valor_Total_Ano_Anterior"]);
                    this.Resumo_Faturamento_Periodo.Col_Variacao_Ano_Perc = drp["Variacao_Ano_Perc"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drp["Variacao_Ano_Perc"]);
                }

                // History row, first row only; absent rows leave zeros, nulls and empty note
                // numbers.
                if (spConsultar.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow drh = spConsultar.Retorno_DataSet.Tables[1].Rows[0];

                    this.Resumo_Faturamento_Historico.Col_Qtde_Notas = System.Convert.ToInt32(drh["Qtde_Notas"]);
                    this.Resumo_Faturamento_Historico.Col_Valor_Total = System.Convert.ToDecimal(drh["Valor_Total"]);
                    this.Resumo_Faturamento_Historico.Col_Valor_Produtos = System.Convert.ToDecimal(drh["Valor_Produtos"]);
                    this.Resumo_Faturamento_Historico.Col_Data_Primeira_Nota = drh["Data_Primeira_Nota"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Primeira_Nota"]);
                    this.Resumo_Faturamento_Historico.Col_Numero_Primeira_Nota = drh["Numero_Primeira_Nota"].ToString()!.Trim();
                    this.Resumo_Faturamento_Historico.Col_Valor_Primeira_Nota = drh["Valor_Primeira_Nota"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Valor_Primeira_Nota"]);
                    this.Resumo_Faturamento_Historico.Col_Data_Ultima_Nota = drh["Data_Ultima_Nota"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Ultima_Nota"]);
                    this.Resumo_Faturamento_Historico.Col_Numero_Ultima_Nota = drh["Numero_Ultima_Nota"].ToString()!.Trim();
                    this.Resumo_Faturamento_Historico.Col_Valor_Ultima_Nota = drh["Valor_Ultima_Nota"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Valor_Ultima_Nota"]);
                    // Days since the last note remains nullable, so a client with no notes can be
                    // shown without a misleading day count.
                    this.Resumo_Faturamento_Historico.Col_Dias_Desde_Ultima_Nota = drh["Dias_Desde_Ultima_Nota"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(drh["Dias_Desde_Ultima_Nota"]);
                }

                // Disposed after every needed value has been copied into the summary objects.
                spConsultar.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Loads quote figures for one client, date range and optional branch: period totals from
        /// table 0, one entry per quote position from table 1, and whole-history figures from table
        /// 2. Returns null on success or the caught exception.
        /// </summary>
        public Exception? Carregar_Orcamentos(BriveVan.Objetos.clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial? objFilial)
        {
            try
            {
                // Same required-client check as the other per-client loaders; failing it returns
                // early with all three quote fields untouched.
                if (cliente == null || string.IsNullOrWhiteSpace(cliente.ID))
                {
                    return new Exception("Cliente não informado para o resumo de orçamentos.");
                }

                this.Data_Hora_Consulta = this.myConexao.Pegar_Data_Servidor();

                var spConsultar = new CALTARIX.Stored_Procedure("sp_Negocios_Cliente_Resumo_Orcamentos_Carregar");
                spConsultar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente.ID);
                spConsultar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial);
                spConsultar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final);
                spConsultar.Adicionar_Parametro("@site", SqlDbType.Char, objFilial == null ? System.DBNull.Value : (object)objFilial.ID);

                this.myConexao.Carregar_Stored_Procedure(spConsultar);

                // All three targets are replaced before reading, so a failure partway leaves a mix
                // of new objects and a partly built list.
                this.Resumo_Orcamentos_Periodo = new DadoOrcamentosPeriodo();
                this.Resumo_Orcamentos_Posicoes_Periodo = new System.Collections.Generic.List<DadoOrcamentoPosicaoPeriodo>();
                this.Resumo_Orcamentos_Historico = new DadoOrcamentosHistorico();

                // Period totals from the first row only; most columns are converted without DBNull
                // checks and must be present.
                if (spConsultar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow drp = spConsultar.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Orcamentos = System.Convert.ToInt32(drp["Qtde_Orcamentos"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Orcado = System.Convert.ToDecimal(drp["Valor_Orcado"]);
                    this.Resumo_Orcamentos_Periodo.Col_Ticket_Medio = System.Convert.ToDecimal(drp["Ticket_Medio"]);
                    // The median days until an order can be missing, for example when no quote was
                    // converted, so it stays nullable.
                    this.Resumo_Orcamentos_Periodo.Col_Dias_Ate_Pedido_Mediana = drp["Dias_Ate_Pedido_Mediana"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drp["Dias_Ate_Pedido_Mediana"]);
                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Convertidos = System.Convert.ToInt32(drp["Qtde_Convertidos"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Orcado_Convertido = System.Convert.ToDecimal(drp["Valor_Orcado_Convertido"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Pedido_Convertido = System.Convert.ToDecimal(drp["Valor_Pedido_Convertido"]);
                    this.Resumo_Orcamentos_Periodo.Col_Taxa_Conversao_Qtde = System.Convert.ToDecimal(drp["Taxa_Conversao_Qtde"]);
                    this.Resumo_Orcamentos_Periodo.Col_Taxa_Conversao_Valor = System.Convert.ToDecimal(drp["Taxa_Conversao_Valor"]);
                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Aberto = System.Convert.ToInt32(drp["Qtde_Aberto"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Aberto = System.Convert.ToDecimal(drp["Valor_Aberto"]);
                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Fechado = System.Convert.ToInt32(drp["Qtde_Fechado"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Fechado = System.Convert.ToDecimal(drp["Valor_Fechado"]);
                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Parcial = System.Convert.ToInt32(drp["Qtde_Parcial"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Parcial = System.Convert.ToDecimal(drp["Valor_Parcial"]);
                    this.Resumo_Orcamentos_Periodo.Col_Qtde_Outras = System.Convert.ToInt32(drp["Qtde_Outras"]);
                    this.Resumo_Orcamentos_Periodo.Col_Valor_Outras = System.Convert.ToDecimal(drp["Valor_Outras"]);
                    this.Resumo_Orcamentos_Periodo.Col_Data_Corte_Vinculo = drp["Data_Corte_Vinculo"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drp["Data_Corte_Vinculo"]);
                    // Convert.ToBoolean accepts a boolean or a numeric value (0 is false, anything
                    // else true); DBNull throws and aborts the load.
                    this.Resumo_Orcamentos_Periodo.Col_Vinculo_Confiavel = System.Convert.ToBoolean(drp["Vinculo_Confiavel"]);
                }

                // One item per returned row, in returned order, with no de-duplication; an empty
                // table leaves an empty list.
                foreach (DataRow dr in spConsultar.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoOrcamentoPosicaoPeriodo o = new DadoOrcamentoPosicaoPeriodo();
                    o.Col_Codigo = dr["Codigo"].ToString()!;
                    o.Col_Posicao = dr["Posicao"].ToString()!;
                    o.Col_Classificacao = dr["Classificacao"].ToString()!;
                    // No DBNull guards in this loop: every column must be non-null, or the
                    // conversion throws and the load stops.
                    o.Col_Qtde = System.Convert.ToInt32(dr["Qtde"]);
                    o.Col_Valor = System.Convert.ToDecimal(dr["Valor"]);
                    o.Col_Qtde_Convertidos = System.Convert.ToInt32(dr["Qtde_Convertidos"]);
                    o.Col_Valor_Convertido = System.Convert.ToDecimal(dr["Valor_Convertido"]);
                    o.Col_Taxa_Conversao = System.Convert.ToDecimal(dr["Taxa_Conversao"]);
                    this.Resumo_Orcamentos_Posicoes_Periodo.Add(o);
                }

                // History row, first row only.
                if (spConsultar.Retorno_DataSet.Tables[2].Rows.Count > 0)
                {
                    DataRow drh = spConsultar.Retorno_DataSet.Tables[2].Rows[0];

                    this.Resumo_Orcamentos_Historico.Col_Qtde_Total = System.Convert.ToInt32(drh["Qtde_Total"]);
                    this.Resumo_Orcamentos_Historico.Col_Valor_Total = System.Convert.ToDecimal(drh["Valor_Total"]);
                    this.Resumo_Orcamentos_Historico.Col_Data_Primeiro = drh["Data_Primeiro"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Primeiro"]);
                    // Unlike the sales history, missing first and last quote values become 0
                    // rather than null, and missing days-since-last becomes 0, so 0 here cannot be
                    // told apart from a real zero.
                    this.Resumo_Orcamentos_Historico.Col_Valor_Primeiro = drh["Valor_Primeiro"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(drh["Valor_Primeiro"]);
                    this.Resumo_Orcamentos_Historico.Col_Data_Ultimo = drh["Data_Ultimo"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Data_Ultimo"]);
                    this.Resumo_Orcamentos_Historico.Col_Valor_Ultimo = drh["Valor_Ultimo"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(drh["Valor_Ultimo"]);
                    this.Resumo_Orcamentos_Historico.Col_Dias_Desde_Ultimo = drh["Dias_Desde_Ultimo"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(drh["Dias_Desde_Ultimo"]);
                    // Average spacing and the longest-gap fields stay nullable, since a client
                    // with a single quote has no interval to measure.
                    this.Resumo_Orcamentos_Historico.Col_Media_Dias_Entre = drh["Media_Dias_Entre"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drh["Media_Dias_Entre"]);
                    this.Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Dias = drh["Maior_Intervalo_Dias"] == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(drh["Maior_Intervalo_Dias"]);
                    this.Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Inicio = drh["Maior_Intervalo_Inicio"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Maior_Intervalo_Inicio"]);
                    this.Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Fim = drh["Maior_Intervalo_Fim"] == System.DBNull.Value ? (System.DateTime?)null : System.Convert.ToDateTime(drh["Maior_Intervalo_Fim"]);
                }

                // Disposed only after all three tables have been copied.
                spConsultar.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Invoicing figures for the requested period, filled by Carregar_Faturamento from table 0;
        /// comparison fields hold the previous period and the same period of the previous year.
        /// </summary>
        public class DadoFaturamentoPeriodo
        {
            public int Col_Qtde_Notas { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public decimal Col_Valor_Produtos { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
            public int Col_Qtde_Devolucoes { get; set; }
            public decimal Col_Valor_Devolucoes { get; set; }
            public decimal Col_Valor_Liquido { get; set; }
            public decimal Col_Perc_Devolucao { get; set; }
            public DateTime? Col_Data_Primeira_Nota { get; set; }
            public string Col_Numero_Primeira_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; }
            public DateTime? Col_Data_Ultima_Nota { get; set; }
            public string Col_Numero_Ultima_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; }
            public int Col_Qtde_Notas_Anterior { get; set; }
            public decimal Col_Valor_Total_Anterior { get; set; }
            public decimal? Col_Variacao_Perc { get; set; }
            public int Col_Qtde_Notas_Ano_Anterior { get; set; }
            public decimal Col_Valor_Total_Ano_Anterior { get; set; }
            public decimal? Col_Variacao_Ano_Perc { get; set; }
        }

        /// <summary>
        /// Whole-history invoicing figures, filled by Carregar_Faturamento from table 1.
        /// </summary>
        public class DadoFaturamentoHistorico
        {
            public int Col_Qtde_Notas { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public decimal Col_Valor_Produtos { get; set; }
            public DateTime? Col_Data_Primeira_Nota { get; set; }
            public string Col_Numero_Primeira_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; }
            public DateTime? Col_Data_Ultima_Nota { get; set; }
            public string Col_Numero_Ultima_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; }
            public int? Col_Dias_Desde_Ultima_Nota { get; set; }
        }

        /// <summary>
        /// Quote totals for the requested period, filled by Carregar_Orcamentos from table 0,
        /// including conversion rates by count and by value and a breakdown into open, closed,
        /// partial and other positions.
        /// </summary>
        public class DadoOrcamentosPeriodo
        {
            public int Col_Qtde_Orcamentos { get; set; }
            public decimal Col_Valor_Orcado { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
            public decimal? Col_Dias_Ate_Pedido_Mediana { get; set; }
            public int Col_Qtde_Convertidos { get; set; }
            public decimal Col_Valor_Orcado_Convertido { get; set; }
            public decimal Col_Valor_Pedido_Convertido { get; set; }
            public decimal Col_Taxa_Conversao_Qtde { get; set; }
            public decimal Col_Taxa_Conversao_Valor { get; set; }
            public int Col_Qtde_Aberto { get; set; }
            public decimal Col_Valor_Aberto { get; set; }
            public int Col_Qtde_Fechado { get; set; }
            public decimal Col_Valor_Fechado { get; set; }
            public int Col_Qtde_Parcial { get; set; }
            public decimal Col_Valor_Parcial { get; set; }
            public int Col_Qtde_Outras { get; set; }
            public decimal Col_Valor_Outras { get; set; }
            public DateTime? Col_Data_Corte_Vinculo { get; set; }
            public bool Col_Vinculo_Confiavel { get; set; }
        }

        /// <summary>
        /// One row of the per-position quote breakdown from table 1 of Carregar_Orcamentos;
        /// Col_Codigo, Col_Posicao and Col_Classificacao are copied as returned.
        /// </summary>
        public class DadoOrcamentoPosicaoPeriodo
        {
            public string Col_Codigo { get; set; } = string.Empty;
            public string Col_Posicao { get; set; } = string.Empty;
            public string Col_Classificacao { get; set; } = string.Empty;
            public int Col_Qtde { get; set; }
            public decimal Col_Valor { get; set; }
            public int Col_Qtde_Convertidos { get; set; }
            public decimal Col_Valor_Convertido { get; set; }
            public decimal Col_Taxa_Conversao { get; set; }
        }

        /// <summary>
        /// Whole-history quote figures from table 2 of Carregar_Orcamentos; its first and last
        /// values and days-since-last use 0 for missing data, while its interval fields use null.
        /// </summary>
        public class DadoOrcamentosHistorico
        {
            public int Col_Qtde_Total { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public DateTime? Col_Data_Primeiro { get; set; }
            public decimal Col_Valor_Primeiro { get; set; }
            public DateTime? Col_Data_Ultimo { get; set; }
            public decimal Col_Valor_Ultimo { get; set; }
            public int Col_Dias_Desde_Ultimo { get; set; }
            public decimal? Col_Media_Dias_Entre { get; set; }
            public int? Col_Maior_Intervalo_Dias { get; set; }
            public DateTime? Col_Maior_Intervalo_Inicio { get; set; }
            public DateTime? Col_Maior_Intervalo_Fim { get; set; }
        }

        /// <summary>
        /// Sales-order figures for the requested period, filled by Carregar_Vendas from table 0,
        /// with order counts and values split by billing state and compared with the previous
        /// period.
        /// </summary>
        public class DadoVendasPeriodo
        {
            public int Col_Qtde_Pedidos { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
            public decimal Col_Desconto_Medio_Perc { get; set; }
            public int Col_Qtde_Pedidos_Com_Desconto { get; set; }
            public DateTime? Col_Data_Primeiro_Pedido { get; set; }
            public string Col_Numero_Primeiro_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeiro_Pedido { get; set; }
            public DateTime? Col_Data_Ultimo_Pedido { get; set; }
            public string Col_Numero_Ultimo_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultimo_Pedido { get; set; }
            public int Col_Qtde_Pedidos_Anterior { get; set; }
            public decimal Col_Valor_Total_Anterior { get; set; }
            public decimal? Col_Variacao_Perc { get; set; }
            public int Col_Qtde_Faturados { get; set; }
            public decimal Col_Valor_Faturados { get; set; }
            public int Col_Qtde_Parciais { get; set; }
            public decimal Col_Valor_Parciais { get; set; }
            public int Col_Qtde_Pendentes { get; set; }
            public decimal Col_Valor_Pendentes { get; set; }
            public int Col_Qtde_Cancelados { get; set; }
            public decimal Col_Valor_Cancelados { get; set; }
            public decimal Col_Saldo_A_Faturar { get; set; }
        }

        /// <summary>
        /// Whole-history sales figures for one client, filled by Carregar_Vendas from table 1;
        /// Col_Pkey is taken from the client argument.
        /// </summary>
        public class DadoVenda
        {
            public string Col_Pkey { get; set; } = string.Empty;
            public string Col_Rzs { get; set; } = string.Empty;
            public string Col_Fantasia { get; set; } = string.Empty;
            public int Col_Qtde_Pedidos { get; set; }
            public int? Col_Dias_Maior_Intervalo_Sem_Compra { get; set; }
            public DateTime? Col_Dias_Maior_Intervalo_Sem_Compra_Inicio { get; set; }
            public DateTime? Col_Dias_Maior_Intervalo_Sem_Compra_Fim { get; set; }
            public decimal? Col_Media_Dias_Entre_Compras { get; set; }
            public DateTime? Col_Data_Primeira_Compra { get; set; }
            public int? Col_Dias_Primeira_Compra { get; set; }
            public decimal? Col_Valor_Primeira_Compra { get; set; }
            public DateTime? Col_Data_Ultima_Compra { get; set; }
            public int? Col_Dias_Ultima_Compra { get; set; }
            public decimal? Col_Valor_Ultima_Compra { get; set; }
            public decimal Col_Valor_Total_Comprado { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
        }

        /// <summary>
        /// Overall financial figures from table 0 of Carregar_Financeiro: identity of the client
        /// row, title counts by state, date extremes and money totals, where missing counts and
        /// totals are stored as 0.
        /// </summary>
        public class DadoFinanceiroGeral
        {
            public string Col_Pkey { get; set; } = string.Empty;
            public string Col_Rzs { get; set; } = string.Empty;
            public string Col_Fantasia { get; set; } = string.Empty;
            public int Col_Qtde_Titulos { get; set; }
            public int Col_Qtde_Titulos_Quitados { get; set; }
            public int Col_Qtde_Titulos_Baixados { get; set; }
            public int Col_Qtde_Titulos_A_Vencer { get; set; }
            public int Col_Qtde_Titulos_Vencidos { get; set; }
            public DateTime? Col_Data_Primeira_Emissao { get; set; }
            public DateTime? Col_Data_Ultima_Emissao { get; set; }
            public DateTime? Col_Data_Primeiro_Vcto_Orig { get; set; }
            public DateTime? Col_Data_Ultimo_Vcto_Orig { get; set; }
            public DateTime? Col_Data_Titulo_Mais_Antigo_Vencido { get; set; }
            public int? Col_Maior_Atraso_Dias { get; set; }
            public decimal Col_Valor_Total_Emitido { get; set; }
            public decimal Col_Valor_Total_Quitado { get; set; }
            public decimal Col_Valor_Total_Baixado { get; set; }
            public decimal Col_Valor_Total_Pendente { get; set; }
            public decimal Col_Valor_Total_A_Vencer { get; set; }
            public decimal Col_Valor_Total_Vencido { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
        }

        /// <summary>
        /// Receipt figures from table 7 of Carregar_Financeiro; only the two average-days values
        /// may be null.
        /// </summary>
        public class DadoFinanceiroRecebimentos
        {
            public int Col_Qtde_Movimentos { get; set; }
            public int Col_Qtde_Titulos { get; set; }
            public decimal Col_Valor_Recebido { get; set; }
            public decimal Col_Valor_Em_Conta { get; set; }
            public decimal Col_Valor_Sem_Banco { get; set; }
            public decimal Col_Valor_Em_Dia { get; set; }
            public decimal Col_Valor_Em_Atraso { get; set; }
            public decimal Col_Perc_Em_Dia { get; set; }
            public decimal? Col_Prazo_Medio_Dias { get; set; }
            public decimal? Col_Atraso_Medio_Dias { get; set; }
        }

        /// <summary>
        /// Open titles grouped by carteira (table 1 of Carregar_Financeiro), split into not-yet-due
        /// and overdue counts and values.
        /// </summary>
        public class DadoFinanceiroPorCarteira
        {
            public string Col_acpo_pkey { get; set; } = string.Empty;
            public string Col_acpo_desc { get; set; } = string.Empty;
            public int Col_Qtde_Total { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public int Col_Qtde_A_Vencer { get; set; }
            public decimal Col_Valor_A_Vencer { get; set; }
            public int Col_Qtde_Vencido { get; set; }
            public decimal Col_Valor_Vencido { get; set; }
        }

        /// <summary>
        /// Open titles grouped by payment form (table 2 of Carregar_Financeiro), with the same
        /// split as the carteira grouping.
        /// </summary>
        public class DadoFinanceiroPorFormaPagamento
        {
            public string Col_acpa_pkey { get; set; } = string.Empty;
            public string Col_acpa_nome { get; set; } = string.Empty;
            public int Col_Qtde_Total { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public int Col_Qtde_A_Vencer { get; set; }
            public decimal Col_Valor_A_Vencer { get; set; }
            public int Col_Qtde_Vencido { get; set; }
            public decimal Col_Valor_Vencido { get; set; }
        }

        /// <summary>
        /// One due-date band, shared by the not-yet-due list (table 3) and the overdue list (table
        /// 4); Col_Ordem carries the band's ordering value as returned.
        /// </summary>
        public class DadoFinanceiroFaixa
        {
            public int Col_Ordem { get; set; }
            public string Col_Faixa { get; set; } = string.Empty;
            public int Col_Qtde { get; set; }
            public decimal Col_Valor { get; set; }
        }

        /// <summary>
        /// Settled titles per carteira, from table 5 of Carregar_Financeiro.
        /// </summary>
        public class DadoFinanceiroQuitadoPorCarteira
        {
            public string Col_acpo_pkey { get; set; } = string.Empty;
            public string Col_acpo_desc { get; set; } = string.Empty;
            public int Col_Qtde_Quitados { get; set; }
            public decimal Col_Valor_Quitado { get; set; }
        }

        /// <summary>
        /// Settled titles per payment form, from table 6 of Carregar_Financeiro.
        /// </summary>
        public class DadoFinanceiroQuitadoPorFormaPagamento
        {
            public string Col_acpa_pkey { get; set; } = string.Empty;
            public string Col_acpa_nome { get; set; } = string.Empty;
            public int Col_Qtde_Quitados { get; set; }
            public decimal Col_Valor_Quitado { get; set; }
        }
    }
}
