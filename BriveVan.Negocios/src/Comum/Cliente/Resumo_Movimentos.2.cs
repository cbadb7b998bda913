/*
 * Loads a customer's sales, receivables, invoicing and quote summaries. Each area runs one stored
 * procedure through the connection inherited from ClasseBaseConexao, and the returned tables are
 * copied into the nested data classes held in public fields. Every Carregar_ method stamps
 * Data_Hora_Consulta with the server clock, binds the customer, date range and site parameters,
 * reads the result tables by position, and returns null on success or the caught exception instead
 * of throwing. The loads do not depend on each other and can run in any order. Each one replaces
 * only its own fields, while Data_Hora_Consulta holds the server time taken by the latest load
 * that got that far.
 */
#region Inclusões

using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

#endregion

namespace BriveVan.Negocios.Comum.Cliente
{
    /// <summary>
    /// The summaries live in public fields that stay null until the matching Carregar_ method fills
    /// them. A caller therefore runs a load, checks that the returned Exception is null, and only
    /// then reads the fields for that area.
    /// </summary>
    public class Resumo_Movimentos : ClasseBaseConexao
    {
        #region Classes de Dados - Específico

        /// <summary>
        /// Invoicing figures for the chosen period, filled by Carregar_Faturamento from the first
        /// row of its first result table. The _Anterior and _Ano_Anterior groups hold the
        /// comparison figures that the procedure returns in that same row.
        /// </summary>
        public class DadoFaturamentoPeriodo
        {
            public int Col_Qtde_Notas { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = 0;
            public decimal Col_Valor_Produtos { get; set; } = 0;
            public decimal Col_Ticket_Medio { get; set; } = 0;

            public int Col_Qtde_Devolucoes { get; set; } = 0;
            public decimal Col_Valor_Devolucoes { get; set; } = 0;
            public decimal Col_Valor_Liquido { get; set; } = 0;
            public decimal Col_Perc_Devolucao { get; set; } = 0;

            /// <summary>
            /// First and last note of the period. Date and value are nullable and stay null when
            /// the procedure sends DBNull, while the note numbers become empty strings because
            /// DBNull.ToString() yields an empty string.
            /// </summary>
            public DateTime? Col_Data_Primeira_Nota { get; set; } = null;
            public string Col_Numero_Primeira_Nota { get; set; } = String.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; } = null;
            public DateTime? Col_Data_Ultima_Nota { get; set; } = null;
            public string Col_Numero_Ultima_Nota { get; set; } = String.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; } = null;

            public int Col_Qtde_Notas_Anterior { get; set; } = 0;
            public decimal Col_Valor_Total_Anterior { get; set; } = 0;
            /// <summary>
            /// Nullable so that "no value from the procedure" stays distinct from a real 0 percent
            /// change. If the column arrives as 12.5 the property holds 12.5, and if it arrives as
            /// DBNull the property stays null rather than 0.
            /// </summary>
            public decimal? Col_Variacao_Perc { get; set; } = null;

            public int Col_Qtde_Notas_Ano_Anterior { get; set; } = 0;
            public decimal Col_Valor_Total_Ano_Anterior { get; set; } = 0;
            public decimal? Col_Variacao_Ano_Perc { get; set; } = null;
        }

        /// <summary>
        /// Invoicing totals over the customer's whole history, filled from the second result table
        /// of Carregar_Faturamento. It ignores the date range only insofar as the procedure does;
        /// the code itself just copies the row.
        /// </summary>
        public class DadoFaturamentoHistorico
        {
            public int Col_Qtde_Notas { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = 0;
            public decimal Col_Valor_Produtos { get; set; } = 0;

            public DateTime? Col_Data_Primeira_Nota { get; set; } = null;
            public string Col_Numero_Primeira_Nota { get; set; } = String.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; } = null;
            public DateTime? Col_Data_Ultima_Nota { get; set; } = null;
            public string Col_Numero_Ultima_Nota { get; set; } = String.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; } = null;

            /// <summary>
            /// Null when the procedure returns DBNull for this column, for example when there is no
            /// last note to count from. It is never defaulted to 0, so 0 here is a real value.
            /// </summary>
            public int? Col_Dias_Desde_Ultima_Nota { get; set; } = null;
        }

        /// <summary>
        /// Quote figures for the period, filled from the first row of the first result table in
        /// Carregar_Orcamentos. The Aberto, Fechado, Parcial and Outras pairs are copied as
        /// separate counts and values; their sums are not checked against Col_Qtde_Orcamentos here.
        /// </summary>
        public class DadoOrcamentosPeriodo
        {
            public int Col_Qtde_Orcamentos { get; set; } = 0;
            public decimal Col_Valor_Orcado { get; set; } = 0;
            public decimal Col_Ticket_Medio { get; set; } = 0;
            /// <summary>
            /// Nullable, so a DBNull median from the procedure stays null instead of reading as
            /// zero days.
            /// </summary>
            public decimal? Col_Dias_Ate_Pedido_Mediana { get; set; } = null;

            public int Col_Qtde_Convertidos { get; set; } = 0;
            public decimal Col_Valor_Orcado_Convertido { get; set; } = 0;
            public decimal Col_Valor_Pedido_Convertido { get; set; } = 0;
            /// <summary>
            /// Both rates are taken as the procedure computes them; nothing here recomputes them
            /// from the convertido and orcado fields. They are read without a DBNull check, so a
            /// null rate makes the whole load return an exception.
            /// </summary>
            public decimal Col_Taxa_Conversao_Qtde { get; set; } = 0;
            public decimal Col_Taxa_Conversao_Valor { get; set; } = 0;

            public int Col_Qtde_Aberto { get; set; } = 0;
            public decimal Col_Valor_Aberto { get; set; } = 0;

            public int Col_Qtde_Fechado { get; set; } = 0;
            public decimal Col_Valor_Fechado { get; set; } = 0;

            public int Col_Qtde_Parcial { get; set; } = 0;
            public decimal Col_Valor_Parcial { get; set; } = 0;

            public int Col_Qtde_Outras { get; set; } = 0;
            public decimal Col_Valor_Outras { get; set; } = 0;

            /// <summary>
            /// Copied as sent by the procedure; Col_Vinculo_Confiavel is read with
            /// Convert.ToBoolean, so a numeric 0 gives false and any other number gives true.
            /// </summary>
            public DateTime? Col_Data_Corte_Vinculo { get; set; } = null;
            public bool Col_Vinculo_Confiavel { get; set; } = false;
        }

        /// <summary>
        /// One row per position in the quote breakdown, taken from the second result table of
        /// Carregar_Orcamentos. The list keeps the rows in the order the procedure returns them.
        /// </summary>
        public class DadoOrcamentoPosicaoPeriodo
        {
            public string Col_Codigo { get; set; } = String.Empty;
            public string Col_Posicao { get; set; } = String.Empty;
            public string Col_Classificacao { get; set; } = String.Empty;

            public int Col_Qtde { get; set; } = 0;
            public decimal Col_Valor { get; set; } = 0;

            public int Col_Qtde_Convertidos { get; set; } = 0;
            public decimal Col_Valor_Convertido { get; set; } = 0;
            public decimal Col_Taxa_Conversao { get; set; } = 0;
        }

        /// <summary>
        /// Quote history from the first to the last quote, filled from the third result table of
        /// Carregar_Orcamentos. The date fields are nullable, but Col_Valor_Primeiro,
        /// Col_Valor_Ultimo and Col_Dias_Desde_Ultimo are not, so those fall back to 0 on DBNull.
        /// </summary>
        public class DadoOrcamentosHistorico
        {
            public int Col_Qtde_Total { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = 0;

            public DateTime? Col_Data_Primeiro { get; set; } = null;
            /// <summary>
            /// With no quotes, Col_Data_Primeiro is null while this value reads 0, because the
            /// loader maps DBNull to decimal.Zero here.
            /// </summary>
            public decimal Col_Valor_Primeiro { get; set; } = 0;
            public DateTime? Col_Data_Ultimo { get; set; } = null;
            public decimal Col_Valor_Ultimo { get; set; } = 0;
            /// <summary>
            /// A DBNull is stored as 0, the same value a real zero-day gap gives. Col_Data_Ultimo
            /// being null is the way to tell the two cases apart.
            /// </summary>
            public int Col_Dias_Desde_Ultimo { get; set; } = 0;

            /// <summary>
            /// The gap fields keep null when the procedure sends DBNull, for instance when there
            /// are too few quotes to form an interval.
            /// </summary>
            public decimal? Col_Media_Dias_Entre { get; set; } = null;
            public int? Col_Maior_Intervalo_Dias { get; set; } = null;
            public DateTime? Col_Maior_Intervalo_Inicio { get; set; } = null;
            public DateTime? Col_Maior_Intervalo_Fim { get; set; } = null;
        }

        #endregion

        #region Classes de Dados - Todos

        /// <summary>
        /// Sales figures for the chosen period, filled by Carregar_Vendas from the first row of the
        /// first result table. The second group splits orders by status; those pairs, like the
        /// totals, are copied as returned and not reconciled against Col_Qtde_Pedidos.
        /// </summary>
        public class DadoVendasPeriodo
        {
            //Vendas
            public int Col_Qtde_Pedidos { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = 0;
            public decimal Col_Ticket_Medio { get; set; } = 0;
            public decimal Col_Desconto_Medio_Perc { get; set; } = 0;
            public int Col_Qtde_Pedidos_Com_Desconto { get; set; } = 0;

            public DateTime? Col_Data_Primeiro_Pedido { get; set; } = null;
            public string Col_Numero_Primeiro_Pedido { get; set; } = String.Empty;
            public decimal? Col_Valor_Primeiro_Pedido { get; set; } = null;

            public DateTime? Col_Data_Ultimo_Pedido { get; set; } = null;
            public string Col_Numero_Ultimo_Pedido { get; set; } = String.Empty;
            public decimal? Col_Valor_Ultimo_Pedido { get; set; } = null;

            public int Col_Qtde_Pedidos_Anterior { get; set; } = 0;
            public decimal Col_Valor_Total_Anterior { get; set; } = 0;
            /// <summary>
            /// Stays null on DBNull, so a missing comparison is not shown as a 0 percent change.
            /// </summary>
            public decimal? Col_Variacao_Perc { get; set; } = null;

            //Status
            public int Col_Qtde_Faturados { get; set; } = 0;
            public decimal Col_Valor_Faturados { get; set; } = 0;

            public int Col_Qtde_Parciais { get; set; } = 0;
            public decimal Col_Valor_Parciais { get; set; } = 0;

            public int Col_Qtde_Pendentes { get; set; } = 0;
            public decimal Col_Valor_Pendentes { get; set; } = 0;

            public int Col_Qtde_Cancelados { get; set; } = 0;
            public decimal Col_Valor_Cancelados { get; set; } = 0;

            /// <summary>
            /// Copied directly from Saldo_A_Faturar and not derived from the status values in this
            /// class.
            /// </summary>
            public decimal Col_Saldo_A_Faturar { get; set; } = 0;
        }

        /// <summary>
        /// Whole-history purchase profile of one customer. Carregar_Vendas sets Col_Pkey from the
        /// customer passed in and leaves Col_Rzs and Col_Fantasia at their empty defaults, because
        /// the history row is not read for them.
        /// </summary>
        public class DadoVenda
        {
            public string Col_Pkey { get; set; } = String.Empty;
            public string Col_Rzs { get; set; } = String.Empty;
            public string Col_Fantasia { get; set; } = String.Empty;

            public int Col_Qtde_Pedidos { get; set; } = 0;

            /// <summary>
            /// Longest gap between purchases in days, with its start and end dates; the _Inicio and
            /// _Fim fields hold dates despite the Dias prefix. All three stay null on DBNull.
            /// </summary>
            public int? Col_Dias_Maior_Intervalo_Sem_Compra { get; set; } = null;
            public DateTime? Col_Dias_Maior_Intervalo_Sem_Compra_Inicio { get; set; } = null;
            public DateTime? Col_Dias_Maior_Intervalo_Sem_Compra_Fim { get; set; } = null;
            public decimal? Col_Media_Dias_Entre_Compras { get; set; } = null;

            public DateTime? Col_Data_Primeira_Compra { get; set; } = null;
            /// <summary>
            /// Day counts are nullable and kept null on DBNull. If the column arrives as a decimal,
            /// Convert.ToInt32 rounds it to the nearest integer with halves going to even, so 2.5
            /// becomes 2.
            /// </summary>
            public int? Col_Dias_Primeira_Compra { get; set; } = null;
            public decimal? Col_Valor_Primeira_Compra { get; set; } = null;

            public DateTime? Col_Data_Ultima_Compra { get; set; } = null;
            public int? Col_Dias_Ultima_Compra { get; set; } = null;
            public decimal? Col_Valor_Ultima_Compra { get; set; } = null;

            /// <summary>
            /// Unlike the nullable first and last purchase values, these two totals are forced to
            /// decimal.Zero when the procedure sends DBNull.
            /// </summary>
            public decimal Col_Valor_Total_Comprado { get; set; } = decimal.Zero;
            public decimal Col_Ticket_Medio { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// Receivables overview filled from the first row of the first table in
        /// Carregar_Financeiro. Every count and value is null-guarded to 0, and the dates stay
        /// nullable.
        /// </summary>
        public class DadoFinanceiroGeral
        {
            public string Col_Pkey { get; set; } = String.Empty;
            public string Col_Rzs { get; set; } = String.Empty;
            public string Col_Fantasia { get; set; } = String.Empty;

            public int Col_Qtde_Titulos { get; set; } = 0;
            public int Col_Qtde_Titulos_Quitados { get; set; } = 0;
            public int Col_Qtde_Titulos_Baixados { get; set; } = 0;
            public int Col_Qtde_Titulos_A_Vencer { get; set; } = 0;
            public int Col_Qtde_Titulos_Vencidos { get; set; } = 0;

            public DateTime? Col_Data_Primeira_Emissao { get; set; } = null;
            public DateTime? Col_Data_Ultima_Emissao { get; set; } = null;

            public DateTime? Col_Data_Primeiro_Vcto_Orig { get; set; } = null;
            public DateTime? Col_Data_Ultimo_Vcto_Orig { get; set; } = null;

            /// <summary>
            /// Oldest overdue title and largest delay in days. Both stay null on DBNull, so
            /// "nothing overdue" does not read as day 0.
            /// </summary>
            public DateTime? Col_Data_Titulo_Mais_Antigo_Vencido { get; set; } = null;
            public int? Col_Maior_Atraso_Dias { get; set; } = null;

            /// <summary>
            /// Value totals are copied per status from the procedure; the code does not check that
            /// Quitado, Baixado and Pendente add up to Emitido.
            /// </summary>
            public decimal Col_Valor_Total_Emitido { get; set; } = decimal.Zero;
            public decimal Col_Valor_Total_Quitado { get; set; } = decimal.Zero;
            public decimal Col_Valor_Total_Baixado { get; set; } = decimal.Zero;
            public decimal Col_Valor_Total_Pendente { get; set; } = decimal.Zero;
            public decimal Col_Valor_Total_A_Vencer { get; set; } = decimal.Zero;
            public decimal Col_Valor_Total_Vencido { get; set; } = decimal.Zero;
            public decimal Col_Ticket_Medio { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// Receipts summary from the eighth result table of Carregar_Financeiro. The counts and
        /// values are read without DBNull checks, so that row must be fully populated apart from
        /// the two average fields.
        /// </summary>
        public class DadoFinanceiroRecebimentos
        {
            public int Col_Qtde_Movimentos { get; set; } = 0;
            public int Col_Qtde_Titulos { get; set; } = 0;

            public decimal Col_Valor_Recebido { get; set; } = decimal.Zero;
            public decimal Col_Valor_Em_Conta { get; set; } = decimal.Zero;
            public decimal Col_Valor_Sem_Banco { get; set; } = decimal.Zero;
            public decimal Col_Valor_Em_Dia { get; set; } = decimal.Zero;
            public decimal Col_Valor_Em_Atraso { get; set; } = decimal.Zero;
            public decimal Col_Perc_Em_Dia { get; set; } = decimal.Zero;
            /// <summary>
            /// Average term and average delay in days are the only nullable fields here, and they
            /// stay null on DBNull.
            /// </summary>
            public decimal? Col_Prazo_Medio_Dias { get; set; } = null;
            public decimal? Col_Atraso_Medio_Dias { get; set; } = null;
        }

        /// <summary>
        /// Open titles grouped by portfolio (acpo), one row per group from the second result table,
        /// with counts and values split into not yet due and overdue.
        /// </summary>
        public class DadoFinanceiroPorCarteira
        {
            public string Col_acpo_pkey { get; set; } = String.Empty;
            public string Col_acpo_desc { get; set; } = String.Empty;

            public int Col_Qtde_Total { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = decimal.Zero;

            public int Col_Qtde_A_Vencer { get; set; } = 0;
            public decimal Col_Valor_A_Vencer { get; set; } = decimal.Zero;

            public int Col_Qtde_Vencido { get; set; } = 0;
            public decimal Col_Valor_Vencido { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// The same split as the portfolio breakdown, grouped by payment method (acpa) and read
        /// from the third result table.
        /// </summary>
        public class DadoFinanceiroPorFormaPagamento
        {
            public string Col_acpa_pkey { get; set; } = String.Empty;
            public string Col_acpa_nome { get; set; } = String.Empty;

            public int Col_Qtde_Total { get; set; } = 0;
            public decimal Col_Valor_Total { get; set; } = decimal.Zero;

            public int Col_Qtde_A_Vencer { get; set; } = 0;
            public decimal Col_Valor_A_Vencer { get; set; } = decimal.Zero;

            public int Col_Qtde_Vencido { get; set; } = 0;
            public decimal Col_Valor_Vencido { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// One aging band. The same class serves both the not-yet-due list and the overdue list,
        /// which come from the fourth and fifth result tables.
        /// </summary>
        public class DadoFinanceiroFaixa
        {
            /// <summary>
            /// Sort key sent by the procedure. The lists keep the result-table row order, so
            /// callers that need band order can sort on this value.
            /// </summary>
            public int Col_Ordem { get; set; } = 0;
            public string Col_Faixa { get; set; } = String.Empty;
            public int Col_Qtde { get; set; } = 0;
            public decimal Col_Valor { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// Settled titles grouped by portfolio, read from the sixth result table.
        /// </summary>
        public class DadoFinanceiroQuitadoPorCarteira
        {
            public string Col_acpo_pkey { get; set; } = String.Empty;
            public string Col_acpo_desc { get; set; } = String.Empty;
            public int Col_Qtde_Quitados { get; set; } = 0;
            public decimal Col_Valor_Quitado { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// Settled titles grouped by payment method, read from the seventh result table.
        /// </summary>
        public class DadoFinanceiroQuitadoPorFormaPagamento
        {
            public string Col_acpa_pkey { get; set; } = String.Empty;
            public string Col_acpa_nome { get; set; } = String.Empty;
            public int Col_Qtde_Quitados { get; set; } = 0;
            public decimal Col_Valor_Quitado { get; set; } = decimal.Zero;
        }

        #endregion

        /// <summary>
        /// Every constructor only forwards its arguments to ClasseBaseConexao, which supplies
        /// myConexao for the loads; nothing is queried at construction time.
        /// </summary>
        public Resumo_Movimentos(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Variant that passes a connection string to the base class.
        /// </summary>
        public Resumo_Movimentos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Variant that passes an existing ConexaoSqlClient to the base class, so the loads run
        /// through that connection.
        /// </summary>
        public Resumo_Movimentos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so a caller can tell that no load has yet reached the
        /// server-time call. All four methods overwrite this value, so it reflects only the last
        /// load.
        /// </summary>
        public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;

        //Vendas
        public DadoVendasPeriodo Resumo_Vendas_Periodo;
        /// <summary>
        /// Both vendas fields are replaced together by Carregar_Vendas.
        /// </summary>
        public DadoVenda Resumo_Vendas_Historico;

        //Financeiro
        public DadoFinanceiroGeral Resumo_Financeiro_Geral;
        /// <summary>
        /// The financeiro lists are recreated on each load of Carregar_Financeiro, so they hold
        /// only the rows of the latest call and are empty, not null, when the procedure returns no
        /// rows for that table.
        /// </summary>
        public List<DadoFinanceiroPorCarteira> Resumo_Financeiro_Por_Carteira;
        public List<DadoFinanceiroPorFormaPagamento> Resumo_Financeiro_Por_Forma_Pagamento;
        public List<DadoFinanceiroFaixa> Resumo_Financeiro_Faixas_A_Vencer;
        public List<DadoFinanceiroFaixa> Resumo_Financeiro_Faixas_Vencidos;
        public List<DadoFinanceiroQuitadoPorCarteira> Resumo_Financeiro_Quitado_Por_Carteira;
        public List<DadoFinanceiroQuitadoPorFormaPagamento> Resumo_Financeiro_Quitado_Por_Forma_Pagamento;
        public DadoFinanceiroRecebimentos Resumo_Financeiro_Recebimentos;

        //Faturamento
        public DadoFaturamentoPeriodo Resumo_Faturamento_Periodo;
        public DadoFaturamentoHistorico Resumo_Faturamento_Historico;

        //Orçamentos
        public DadoOrcamentosPeriodo Resumo_Orcamentos_Periodo;
        /// <summary>
        /// Recreated as an empty list by each Carregar_Orcamentos before rows are added, so it is
        /// never appended to across calls.
        /// </summary>
        public List<DadoOrcamentoPosicaoPeriodo> Resumo_Orcamentos_Posicoes_Periodo;
        public DadoOrcamentosHistorico Resumo_Orcamentos_Historico;

        /// <summary>
        /// Carrega o resumo geral de vendas e o histórico geral do cliente. 
        /// Cada DataTable do retorno representa uma aba da interface.
        /// </summary>
        public Exception Carregar_Vendas(clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Any failure, including a missing table or a column that cannot be converted, is
            // caught and returned rather than thrown, so callers must inspect the returned value.
            try
            {
                // This check runs before the server-time call and the procedure call. A null
                // customer or a blank ID therefore returns without touching Data_Hora_Consulta or
                // the vendas fields.
                if (cliente == null || String.IsNullOrWhiteSpace(cliente.ID)) return new Exception("Cliente não informado para o resumo de vendas.");

                // Server time is read before the procedure runs, so it marks when the query
                // started, not when its results arrived.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                // Unlike Carregar_Financeiro, the dates here are sent exactly as given, with no
                // DateTime.MinValue-to-DBNull conversion.
                Stored_Procedure objSP_Resumo_Vendas = new Stored_Procedure("sp_Negocios_Cliente_Resumo_Vendas_Carregar");
                objSP_Resumo_Vendas.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, cliente.ID, false);
                objSP_Resumo_Vendas.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtData_Inicial, false);
                objSP_Resumo_Vendas.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtData_Final, false);
                // A null filial sends DBNull for @site, leaving the site filter to the procedure.
                objSP_Resumo_Vendas.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, objFilial == null ? (object)DBNull.Value : objFilial.ID, false);

                // The procedure must return the period table first and the history table second,
                // because the code below reads them by index.
                myConexao.Carregar_Stored_Procedure(objSP_Resumo_Vendas);

                // The new objects are created only after the procedure returns, so a server error
                // keeps the previous results. A conversion error further down leaves a partly
                // filled new object in place.
                Resumo_Vendas_Periodo = new DadoVendasPeriodo();
                Resumo_Vendas_Historico = new DadoVenda();

                // Only the first row is read; when the table is empty, the defaults of a fresh
                // DadoVendasPeriodo remain (0, empty string, null).
                if (objSP_Resumo_Vendas.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow linha_Resumo_Vendas = objSP_Resumo_Vendas.Retorno_DataSet.Tables[0].Rows[0];

                    // These counts and values are read with no DBNull check. A null in any of them
                    // makes Convert throw, and the method returns that exception.
                    Resumo_Vendas_Periodo.Col_Qtde_Pedidos = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Pedidos"]);
                    Resumo_Vendas_Periodo.Col_Valor_Total = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Total"]);
                    Resumo_Vendas_Periodo.Col_Ticket_Medio = Convert.ToDecimal(linha_Resumo_Vendas["Ticket_Medio"]);
                    Resumo_Vendas_Periodo.Col_Desconto_Medio_Perc = Convert.ToDecimal(linha_Resumo_Vendas["Desconto_Medio_Perc"]);
                    Resumo_Vendas_Periodo.Col_Qtde_Pedidos_Com_Desconto = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Pedidos_Com_Desconto"]);

                    // DBNull becomes null for dates and values. The number below uses
                    // ToString().Trim(), so a DBNull gives an empty string and padded values such
                    // as "  1234 " become "1234".
                    Resumo_Vendas_Periodo.Col_Data_Primeiro_Pedido = linha_Resumo_Vendas["Data_Primeiro_Pedido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha_Resumo_Vendas["Data_Primeiro_Pedido"]);
                    Resumo_Vendas_Periodo.Col_Numero_Primeiro_Pedido = linha_Resumo_Vendas["Numero_Primeiro_Pedido"].ToString().Trim();
                    Resumo_Vendas_Periodo.Col_Valor_Primeiro_Pedido = linha_Resumo_Vendas["Valor_Primeiro_Pedido"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linha_Resumo_Vendas["Valor_Primeiro_Pedido"]);

                    Resumo_Vendas_Periodo.Col_Data_Ultimo_Pedido = linha_Resumo_Vendas["Data_Ultimo_Pedido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha_Resumo_Vendas["Data_Ultimo_Pedido"]);
                    Resumo_Vendas_Periodo.Col_Numero_Ultimo_Pedido = linha_Resumo_Vendas["Numero_Ultimo_Pedido"].ToString().Trim();
                    Resumo_Vendas_Periodo.Col_Valor_Ultimo_Pedido = linha_Resumo_Vendas["Valor_Ultimo_Pedido"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linha_Resumo_Vendas["Valor_Ultimo_Pedido"]);

                    Resumo_Vendas_Periodo.Col_Qtde_Pedidos_Anterior = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Pedidos_Anterior"]);
                    Resumo_Vendas_Periodo.Col_Valor_Total_Anterior = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Total_Anterior"]);
                    // Kept nullable: DBNull stays null, while a value such as -8.3 is copied as
                    // -8.3.
                    Resumo_Vendas_Periodo.Col_Variacao_Perc = linha_Resumo_Vendas["Variacao_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linha_Resumo_Vendas["Variacao_Perc"]);

                    // The status pairs are read without null guards, so the procedure must return
                    // 0 rather than NULL for empty statuses.
                    Resumo_Vendas_Periodo.Col_Qtde_Faturados = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Faturados"]);
                    Resumo_Vendas_Periodo.Col_Valor_Faturados = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Faturados"]);

                    Resumo_Vendas_Periodo.Col_Qtde_Parciais = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Parciais"]);
                    Resumo_Vendas_Periodo.Col_Valor_Parciais = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Parciais"]);

                    Resumo_Vendas_Periodo.Col_Qtde_Pendentes = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Pendentes"]);
                    Resumo_Vendas_Periodo.Col_Valor_Pendentes = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Pendentes"]);

                    Resumo_Vendas_Periodo.Col_Qtde_Cancelados = Convert.ToInt32(linha_Resumo_Vendas["Qtde_Cancelados"]);
                    Resumo_Vendas_Periodo.Col_Valor_Cancelados = Convert.ToDecimal(linha_Resumo_Vendas["Valor_Cancelados"]);
                    Resumo_Vendas_Periodo.Col_Saldo_A_Faturar = Convert.ToDecimal(linha_Resumo_Vendas["Saldo_A_Faturar"]);
                }

                // Second table: the customer's whole purchase history, of which only the first row
                // is read.
                if (objSP_Resumo_Vendas.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow linhaResumo = objSP_Resumo_Vendas.Retorno_DataSet.Tables[1].Rows[0];

                    // Col_Pkey comes from the argument, not from the row, and is set only when the
                    // history table has a row.
                    Resumo_Vendas_Historico.Col_Pkey = cliente.ID;
                    Resumo_Vendas_Historico.Col_Qtde_Pedidos = Convert.ToInt32(linhaResumo["Qtde_Pedidos"]);
                    Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra = linhaResumo["Maior_Intervalo_Dias"] == DBNull.Value ? (int?)null : Convert.ToInt32(linhaResumo["Maior_Intervalo_Dias"]);
                    Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra_Inicio = linhaResumo["Maior_Intervalo_Inicio"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaResumo["Maior_Intervalo_Inicio"]);
                    Resumo_Vendas_Historico.Col_Dias_Maior_Intervalo_Sem_Compra_Fim = linhaResumo["Maior_Intervalo_Fim"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaResumo["Maior_Intervalo_Fim"]);
                    Resumo_Vendas_Historico.Col_Media_Dias_Entre_Compras = linhaResumo["Media_Dias_Entre"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaResumo["Media_Dias_Entre"]);
                    Resumo_Vendas_Historico.Col_Data_Primeira_Compra = linhaResumo["Data_Primeira_Compra"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaResumo["Data_Primeira_Compra"]);
                    Resumo_Vendas_Historico.Col_Dias_Primeira_Compra = linhaResumo["Dias_Primeira_Compra"] == DBNull.Value ? (int?)null : Convert.ToInt32(linhaResumo["Dias_Primeira_Compra"]);
                    Resumo_Vendas_Historico.Col_Valor_Primeira_Compra = linhaResumo["Valor_Primeira_Compra"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaResumo["Valor_Primeira_Compra"]);
                    Resumo_Vendas_Historico.Col_Data_Ultima_Compra = linhaResumo["Data_Ultima_Compra"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaResumo["Data_Ultima_Compra"]);
                    Resumo_Vendas_Historico.Col_Dias_Ultima_Compra = linhaResumo["Dias_Ultima_Compra"] == DBNull.Value ? (int?)null : Convert.ToInt32(linhaResumo["Dias_Ultima_Compra"]);
                    Resumo_Vendas_Historico.Col_Valor_Ultima_Compra = linhaResumo["Valor_Ultima_Compra"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaResumo["Valor_Ultima_Compra"]);
                    // Total and ticket fall back to decimal.Zero on DBNull, while the first and
                    // last purchase values above stay null.
                    Resumo_Vendas_Historico.Col_Valor_Total_Comprado = linhaResumo["Valor_Total"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linhaResumo["Valor_Total"]);
                    Resumo_Vendas_Historico.Col_Ticket_Medio = linhaResumo["Ticket_Medio"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linhaResumo["Ticket_Medio"]);
                }

                // The DataSet is disposed only on the success path; when an exception is caught
                // above, this line is skipped.
                objSP_Resumo_Vendas.Retorno_DataSet.Dispose();

                // Null signals success; the results are read from the public fields, not from the
                // return value.
                return null;
            }
            catch (Exception exErro)
            {
                // The exception is handed back unchanged, so its message and stack come from the
                // point of failure.
                return exErro;
            }
        }

        /// <summary>
        /// Carrega o panorama financeiro. Com cliente_especifico preenchido, traz só esse cliente. Sem ele, traz todos os clientes.
        /// </summary>
        public Exception Carregar_Financeiro()
        {
            // Sends every filter as DBNull: a null customer, DateTime.MinValue dates converted to
            // DBNull, and a null filial.
            return Carregar_Financeiro(null, DateTime.MinValue, DateTime.MinValue, null);
        }

        public Exception Carregar_Financeiro(clsCliente cliente_especifico, DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            try
            {
                // No customer check here, so this server-time call always runs first.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                Stored_Procedure objSP_Fin = new Stored_Procedure("sp_Negocio_Cliente_Resumo_Financeiro_Carregar");

                // A null customer sends DBNull for @cust_pkey, which the summary above describes
                // as loading all customers.
                if (cliente_especifico != null)
                    objSP_Fin.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, cliente_especifico.ID, false);
                else
                    objSP_Fin.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);

                // Filtro por intervalo de emissão; sem datas informadas, os parâmetros vão nulos.
                objSP_Fin.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtData_Inicial == DateTime.MinValue ? (object)DBNull.Value : dtData_Inicial, false);
                // DateTime.MinValue is the "no date" sentinel. Passing MinValue for one bound and
                // a real date for the other leaves only that one bound set.
                objSP_Fin.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtData_Final == DateTime.MinValue ? (object)DBNull.Value : dtData_Final, false);

                // Same site rule as the other loads: a null filial sends DBNull.
                objSP_Fin.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, objFilial == null ? (object)DBNull.Value : objFilial.ID, false);

                // The procedure must return eight tables in the fixed order read below. If a later
                // table is missing or a column fails to convert, the catch returns after the
                // earlier fields have already been replaced, while the later fields keep the
                // previous call's data.
                myConexao.Carregar_Stored_Procedure(objSP_Fin);

                //Aba 1: Resumo Geral
                Resumo_Financeiro_Geral = new DadoFinanceiroGeral();

                // Only the first row of the overview table is used. With all customers requested,
                // any further rows are ignored.
                if (objSP_Fin.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow linha = objSP_Fin.Retorno_DataSet.Tables[0].Rows[0];

                    // These strings are not trimmed, unlike the note and order numbers in the
                    // other loads, so any padding from the database stays in place.
                    Resumo_Financeiro_Geral.Col_Pkey = linha["cust_pkey"].ToString();
                    Resumo_Financeiro_Geral.Col_Rzs = linha["cust_desc"].ToString();
                    Resumo_Financeiro_Geral.Col_Fantasia = linha["cust_alia"].ToString();

                    // Every count and value in this row is guarded, so a DBNull yields 0 instead
                    // of an exception.
                    Resumo_Financeiro_Geral.Col_Qtde_Titulos = linha["QtdeTitulos"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTitulos"]);
                    Resumo_Financeiro_Geral.Col_Qtde_Titulos_Quitados = linha["QtdeTitulosQuitados"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTitulosQuitados"]);
                    Resumo_Financeiro_Geral.Col_Qtde_Titulos_Baixados = linha["QtdeTitulosBaixados"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTitulosBaixados"]);
                    Resumo_Financeiro_Geral.Col_Qtde_Titulos_A_Vencer = linha["QtdeTitulosAVencer"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTitulosAVencer"]);
                    Resumo_Financeiro_Geral.Col_Qtde_Titulos_Vencidos = linha["QtdeTitulosVencidos"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTitulosVencidos"]);

                    Resumo_Financeiro_Geral.Col_Data_Primeira_Emissao = linha["DataPrimeiraEmissao"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["DataPrimeiraEmissao"]);
                    Resumo_Financeiro_Geral.Col_Data_Ultima_Emissao = linha["DataUltimaEmissao"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["DataUltimaEmissao"]);
                    Resumo_Financeiro_Geral.Col_Data_Primeiro_Vcto_Orig = linha["DataPrimeiroVctoOrig"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["DataPrimeiroVctoOrig"]);
                    Resumo_Financeiro_Geral.Col_Data_Ultimo_Vcto_Orig = linha["DataUltimoVctoOrig"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["DataUltimoVctoOrig"]);
                    Resumo_Financeiro_Geral.Col_Data_Titulo_Mais_Antigo_Vencido = linha["DataTituloMaisAntigoVencido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["DataTituloMaisAntigoVencido"]);
                    // Largest delay stays nullable, so an absent value is not confused with a
                    // delay of 0 days.
                    Resumo_Financeiro_Geral.Col_Maior_Atraso_Dias = linha["MaiorAtrasoDias"] == DBNull.Value ? (int?)null : Convert.ToInt32(linha["MaiorAtrasoDias"]);

                    Resumo_Financeiro_Geral.Col_Valor_Total_Emitido = linha["ValorTotalEmitido"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalEmitido"]);
                    Resumo_Financeiro_Geral.Col_Valor_Total_Quitado = linha["ValorTotalQuitado"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalQuitado"]);
                    Resumo_Financeiro_Geral.Col_Valor_Total_Baixado = linha["ValorTotalBaixado"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalBaixado"]);
                    Resumo_Financeiro_Geral.Col_Valor_Total_Pendente = linha["ValorTotalPendente"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalPendente"]);
                    Resumo_Financeiro_Geral.Col_Valor_Total_A_Vencer = linha["ValorTotalAVencer"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalAVencer"]);
                    Resumo_Financeiro_Geral.Col_Valor_Total_Vencido = linha["ValorTotalVencido"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotalVencido"]);
                    Resumo_Financeiro_Geral.Col_Ticket_Medio = linha["TicketMedio"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["TicketMedio"]);
                }

                //Aba 2: Por Carteira
                Resumo_Financeiro_Por_Carteira = new List<DadoFinanceiroPorCarteira>();

                // One item per row, appended in result order. An empty table leaves an empty list.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoFinanceiroPorCarteira item = new DadoFinanceiroPorCarteira();

                    item.Col_acpo_pkey = linha["acpo_pkey"].ToString();
                    item.Col_acpo_desc = linha["acpo_desc"].ToString();
                    item.Col_Qtde_Total = linha["QtdeTotal"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTotal"]);
                    item.Col_Valor_Total = linha["ValorTotal"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotal"]);
                    item.Col_Qtde_A_Vencer = linha["QtdeAVencer"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeAVencer"]);
                    item.Col_Valor_A_Vencer = linha["ValorAVencer"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorAVencer"]);
                    item.Col_Qtde_Vencido = linha["QtdeVencido"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeVencido"]);
                    item.Col_Valor_Vencido = linha["ValorVencido"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorVencido"]);

                    Resumo_Financeiro_Por_Carteira.Add(item);
                }

                //Aba 3: Por Forma de Pagamento
                Resumo_Financeiro_Por_Forma_Pagamento = new List<DadoFinanceiroPorFormaPagamento>();

                // The same shape as the portfolio loop, keyed by payment method from the third
                // table.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[2].Rows)
                {
                    DadoFinanceiroPorFormaPagamento item = new DadoFinanceiroPorFormaPagamento();

                    item.Col_acpa_pkey = linha["acpa_pkey"].ToString();
                    item.Col_acpa_nome = linha["acpa_nome"].ToString();
                    item.Col_Qtde_Total = linha["QtdeTotal"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeTotal"]);
                    item.Col_Valor_Total = linha["ValorTotal"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorTotal"]);
                    item.Col_Qtde_A_Vencer = linha["QtdeAVencer"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeAVencer"]);
                    item.Col_Valor_A_Vencer = linha["ValorAVencer"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorAVencer"]);
                    item.Col_Qtde_Vencido = linha["QtdeVencido"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeVencido"]);
                    item.Col_Valor_Vencido = linha["ValorVencido"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorVencido"]);

                    Resumo_Financeiro_Por_Forma_Pagamento.Add(item);
                }

                //Aba 4: Aging - A Vencer
                Resumo_Financeiro_Faixas_A_Vencer = new List<DadoFinanceiroFaixa>();

                // Not-yet-due aging bands from the fourth table.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[3].Rows)
                {
                    DadoFinanceiroFaixa item = new DadoFinanceiroFaixa();

                    // Ordem is read without a DBNull check, so every band row must carry it.
                    item.Col_Ordem = Convert.ToInt32(linha["Ordem"]);
                    item.Col_Faixa = linha["Faixa"].ToString();
                    item.Col_Qtde = linha["Qtde"] == DBNull.Value ? 0 : Convert.ToInt32(linha["Qtde"]);
                    item.Col_Valor = linha["Valor"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["Valor"]);

                    Resumo_Financeiro_Faixas_A_Vencer.Add(item);
                }

                //Aba 5: Aging - Vencidos
                Resumo_Financeiro_Faixas_Vencidos = new List<DadoFinanceiroFaixa>();

                // Overdue aging bands from the fifth table, built the same way as the not-yet-due
                // bands.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[4].Rows)
                {
                    DadoFinanceiroFaixa item = new DadoFinanceiroFaixa();

                    item.Col_Ordem = Convert.ToInt32(linha["Ordem"]);
                    item.Col_Faixa = linha["Faixa"].ToString();
                    item.Col_Qtde = linha["Qtde"] == DBNull.Value ? 0 : Convert.ToInt32(linha["Qtde"]);
                    item.Col_Valor = linha["Valor"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["Valor"]);

                    Resumo_Financeiro_Faixas_Vencidos.Add(item);
                }

                //Aba 6: Quitado por Carteira
                Resumo_Financeiro_Quitado_Por_Carteira = new List<DadoFinanceiroQuitadoPorCarteira>();

                // Settled amounts by portfolio from the sixth table.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[5].Rows)
                {
                    DadoFinanceiroQuitadoPorCarteira item = new DadoFinanceiroQuitadoPorCarteira();

                    item.Col_acpo_pkey = linha["acpo_pkey"].ToString();
                    item.Col_acpo_desc = linha["acpo_desc"].ToString();
                    item.Col_Qtde_Quitados = linha["QtdeQuitados"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeQuitados"]);
                    item.Col_Valor_Quitado = linha["ValorQuitado"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorQuitado"]);

                    Resumo_Financeiro_Quitado_Por_Carteira.Add(item);
                }

                //Aba 7: Quitado por Forma de Pagamento
                Resumo_Financeiro_Quitado_Por_Forma_Pagamento = new List<DadoFinanceiroQuitadoPorFormaPagamento>();

                // Settled amounts by payment method from the seventh table.
                foreach (DataRow linha in objSP_Fin.Retorno_DataSet.Tables[6].Rows)
                {
                    DadoFinanceiroQuitadoPorFormaPagamento item = new DadoFinanceiroQuitadoPorFormaPagamento();

                    item.Col_acpa_pkey = linha["acpa_pkey"].ToString();
                    item.Col_acpa_nome = linha["acpa_nome"].ToString();
                    item.Col_Qtde_Quitados = linha["QtdeQuitados"] == DBNull.Value ? 0 : Convert.ToInt32(linha["QtdeQuitados"]);
                    item.Col_Valor_Quitado = linha["ValorQuitado"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linha["ValorQuitado"]);

                    Resumo_Financeiro_Quitado_Por_Forma_Pagamento.Add(item);
                }

                //Aba 8: Recebimentos
                Resumo_Financeiro_Recebimentos = new DadoFinanceiroRecebimentos();

                // With no receipts row, a fresh object with zero values and null averages remains.
                if (objSP_Fin.Retorno_DataSet.Tables[7].Rows.Count > 0)
                {
                    DataRow linhaReceb = objSP_Fin.Retorno_DataSet.Tables[7].Rows[0];

                    // The counts, values and percentage here have no DBNull guard. A NULL from the
                    // procedure makes the load return an InvalidCastException from Convert.
                    Resumo_Financeiro_Recebimentos.Col_Qtde_Movimentos = Convert.ToInt32(linhaReceb["Qtde_Movimentos"]);
                    Resumo_Financeiro_Recebimentos.Col_Qtde_Titulos = Convert.ToInt32(linhaReceb["Qtde_Titulos"]);
                    Resumo_Financeiro_Recebimentos.Col_Valor_Recebido = Convert.ToDecimal(linhaReceb["Valor_Recebido"]);
                    Resumo_Financeiro_Recebimentos.Col_Valor_Em_Conta = Convert.ToDecimal(linhaReceb["Valor_Em_Conta"]);
                    Resumo_Financeiro_Recebimentos.Col_Valor_Sem_Banco = Convert.ToDecimal(linhaReceb["Valor_Sem_Banco"]);
                    Resumo_Financeiro_Recebimentos.Col_Valor_Em_Dia = Convert.ToDecimal(linhaReceb["Valor_Em_Dia"]);
                    Resumo_Financeiro_Recebimentos.Col_Valor_Em_Atraso = Convert.ToDecimal(linhaReceb["Valor_Em_Atraso"]);
                    Resumo_Financeiro_Recebimentos.Col_Perc_Em_Dia = Convert.ToDecimal(linhaReceb["Perc_Em_Dia"]);
                    Resumo_Financeiro_Recebimentos.Col_Prazo_Medio_Dias = linhaReceb["Prazo_Medio_Dias"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaReceb["Prazo_Medio_Dias"]);
                    Resumo_Financeiro_Recebimentos.Col_Atraso_Medio_Dias = linhaReceb["Atraso_Medio_Dias"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaReceb["Atraso_Medio_Dias"]);
                }

                // When this is reached, all eight financeiro fields have been rebuilt from this
                // call.
                return null;
            }
            catch (Exception exErro)
            {
                // The exception goes back to the caller, and any fields set before the failure
                // keep their new values.
                return exErro;
            }
        }

        /// <summary>
        /// Carrega o faturamento do cliente no período e o histórico desde a primeira nota.
        /// </summary>
        public Exception Carregar_Faturamento(clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Follows the same pattern as Carregar_Vendas: validate, stamp the server time, run
            // the procedure, then read two tables by position.
            try
            {
                // Returns before any server call, leaving Data_Hora_Consulta and the invoicing
                // fields as they were.
                if (cliente == null || String.IsNullOrWhiteSpace(cliente.ID)) return new Exception("Cliente não informado para o resumo de faturamento.");

                // Taken before the procedure runs, so it marks the start of this query.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                // The dates are passed through unchanged; there is no MinValue sentinel in this
                // method.
                Stored_Procedure objSP_Faturamento = new Stored_Procedure("sp_Negocios_Cliente_Resumo_Faturamento_Carregar");
                objSP_Faturamento.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, cliente.ID, false);
                objSP_Faturamento.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtData_Inicial, false);
                objSP_Faturamento.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtData_Final, false);
                objSP_Faturamento.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, objFilial == null ? (object)DBNull.Value : objFilial.ID, false);

                // Table 0 must be the period row and table 1 the history row.
                myConexao.Carregar_Stored_Procedure(objSP_Faturamento);

                // Created after the procedure returns, so a server failure keeps the previous
                // invoicing results.
                Resumo_Faturamento_Periodo = new DadoFaturamentoPeriodo();
                Resumo_Faturamento_Historico = new DadoFaturamentoHistorico();

                // Only the first row is read; an empty table leaves the defaults of a fresh
                // object.
                if (objSP_Faturamento.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow linhaPeriodo = objSP_Faturamento.Retorno_DataSet.Tables[0].Rows[0];

                    // The totals, devolution figures and ticket are read without DBNull checks, so
                    // the procedure must send numbers, not NULL.
                    Resumo_Faturamento_Periodo.Col_Qtde_Notas = Convert.ToInt32(linhaPeriodo["Qtde_Notas"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Total = Convert.ToDecimal(linhaPeriodo["Valor_Total"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Produtos = Convert.ToDecimal(linhaPeriodo["Valor_Produtos"]);
                    Resumo_Faturamento_Periodo.Col_Ticket_Medio = Convert.ToDecimal(linhaPeriodo["Ticket_Medio"]);

                    Resumo_Faturamento_Periodo.Col_Qtde_Devolucoes = Convert.ToInt32(linhaPeriodo["Qtde_Devolucoes"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Devolucoes = Convert.ToDecimal(linhaPeriodo["Valor_Devolucoes"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Liquido = Convert.ToDecimal(linhaPeriodo["Valor_Liquido"]);
                    Resumo_Faturamento_Periodo.Col_Perc_Devolucao = Convert.ToDecimal(linhaPeriodo["Perc_Devolucao"]);

                    Resumo_Faturamento_Periodo.Col_Data_Primeira_Nota = linhaPeriodo["Data_Primeira_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaPeriodo["Data_Primeira_Nota"]);
                    // The note number is trimmed, and a DBNull becomes an empty string.
                    Resumo_Faturamento_Periodo.Col_Numero_Primeira_Nota = linhaPeriodo["Numero_Primeira_Nota"].ToString().Trim();
                    Resumo_Faturamento_Periodo.Col_Valor_Primeira_Nota = linhaPeriodo["Valor_Primeira_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaPeriodo["Valor_Primeira_Nota"]);

                    Resumo_Faturamento_Periodo.Col_Data_Ultima_Nota = linhaPeriodo["Data_Ultima_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaPeriodo["Data_Ultima_Nota"]);
                    Resumo_Faturamento_Periodo.Col_Numero_Ultima_Nota = linhaPeriodo["Numero_Ultima_Nota"].ToString().Trim();
                    Resumo_Faturamento_Periodo.Col_Valor_Ultima_Nota = linhaPeriodo["Valor_Ultima_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaPeriodo["Valor_Ultima_Nota"]);

                    // Previous-period comparison: the counts and totals must be non-null, while
                    // the variation stays null on DBNull.
                    Resumo_Faturamento_Periodo.Col_Qtde_Notas_Anterior = Convert.ToInt32(linhaPeriodo["Qtde_Notas_Anterior"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Total_Anterior = Convert.ToDecimal(linhaPeriodo["Valor_Total_Anterior"]);
                    Resumo_Faturamento_Periodo.Col_Variacao_Perc = linhaPeriodo["Variacao_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaPeriodo["Variacao_Perc"]);

                    // Same rule for the year-before comparison: counts and totals must be
                    // non-null, and the percentage is nullable.
                    Resumo_Faturamento_Periodo.Col_Qtde_Notas_Ano_Anterior = Convert.ToInt32(linhaPeriodo["Qtde_Notas_Ano_Anterior"]);
                    Resumo_Faturamento_Periodo.Col_Valor_Total_Ano_Anterior = Convert.ToDecimal(linhaPeriodo["Valor_Total_Ano_Anterior"]);
                    Resumo_Faturamento_Periodo.Col_Variacao_Ano_Perc = linhaPeriodo["Variacao_Ano_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaPeriodo["Variacao_Ano_Perc"]);
                }

                // History row from the second table, read only if present.
                if (objSP_Faturamento.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow linhaHistorico = objSP_Faturamento.Retorno_DataSet.Tables[1].Rows[0];

                    Resumo_Faturamento_Historico.Col_Qtde_Notas = Convert.ToInt32(linhaHistorico["Qtde_Notas"]);
                    Resumo_Faturamento_Historico.Col_Valor_Total = Convert.ToDecimal(linhaHistorico["Valor_Total"]);
                    Resumo_Faturamento_Historico.Col_Valor_Produtos = Convert.ToDecimal(linhaHistorico["Valor_Produtos"]);

                    Resumo_Faturamento_Historico.Col_Data_Primeira_Nota = linhaHistorico["Data_Primeira_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Data_Primeira_Nota"]);
                    Resumo_Faturamento_Historico.Col_Numero_Primeira_Nota = linhaHistorico["Numero_Primeira_Nota"].ToString().Trim();
                    Resumo_Faturamento_Historico.Col_Valor_Primeira_Nota = linhaHistorico["Valor_Primeira_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaHistorico["Valor_Primeira_Nota"]);

                    Resumo_Faturamento_Historico.Col_Data_Ultima_Nota = linhaHistorico["Data_Ultima_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Data_Ultima_Nota"]);
                    Resumo_Faturamento_Historico.Col_Numero_Ultima_Nota = linhaHistorico["Numero_Ultima_Nota"].ToString().Trim();
                    Resumo_Faturamento_Historico.Col_Valor_Ultima_Nota = linhaHistorico["Valor_Ultima_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaHistorico["Valor_Ultima_Nota"]);

                    // Stays null on DBNull rather than 0, so a missing last note is
                    // distinguishable.
                    Resumo_Faturamento_Historico.Col_Dias_Desde_Ultima_Nota = linhaHistorico["Dias_Desde_Ultima_Nota"] == DBNull.Value ? (int?)null : Convert.ToInt32(linhaHistorico["Dias_Desde_Ultima_Nota"]);
                }

                // The DataSet is released only after both tables have been copied into plain
                // objects.
                objSP_Faturamento.Retorno_DataSet.Dispose();

                // Null means both invoicing fields were rebuilt from this call.
                return null;
            }
            catch (Exception exErro)
            {
                // Returned rather than thrown, as in the other loads.
                return exErro;
            }
        }

        /// <summary>
        /// Carrega os orçamentos do cliente no período, com a composição por posição
        /// e o histórico do primeiro ao último orçamento.
        /// </summary>
        public Exception Carregar_Orcamentos(clsCliente cliente, DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Reads three tables by position: the period figures, the per-position breakdown and
            // the quote history.
            try
            {
                // Blank or null customer returns early, with no server-time or procedure call.
                if (cliente == null || String.IsNullOrWhiteSpace(cliente.ID)) return new Exception("Cliente não informado para o resumo de orçamentos.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                // Dates are sent as given, and the filial follows the same DBNull rule as the
                // other loads.
                Stored_Procedure objSP_Orc = new Stored_Procedure("sp_Negocios_Cliente_Resumo_Orcamentos_Carregar");
                objSP_Orc.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, cliente.ID, false);
                objSP_Orc.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtData_Inicial, false);
                objSP_Orc.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtData_Final, false);
                objSP_Orc.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, objFilial == null ? (object)DBNull.Value : objFilial.ID, false);

                // The procedure must return the period, the positions and the history in this
                // order.
                myConexao.Carregar_Stored_Procedure(objSP_Orc);

                // All three quote fields are replaced only after the procedure has returned.
                Resumo_Orcamentos_Periodo = new DadoOrcamentosPeriodo();
                // Starts empty so that positions from an earlier call are not carried over.
                Resumo_Orcamentos_Posicoes_Periodo = new List<DadoOrcamentoPosicaoPeriodo>();
                Resumo_Orcamentos_Historico = new DadoOrcamentosHistorico();

                // One period row is expected; an empty table leaves zero counts and null optional
                // fields.
                if (objSP_Orc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow linhaPeriodo = objSP_Orc.Retorno_DataSet.Tables[0].Rows[0];

                    // Counts, values and rates are read without null guards, so a NULL in any of
                    // them aborts the load.
                    Resumo_Orcamentos_Periodo.Col_Qtde_Orcamentos = Convert.ToInt32(linhaPeriodo["Qtde_Orcamentos"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Orcado = Convert.ToDecimal(linhaPeriodo["Valor_Orcado"]);
                    Resumo_Orcamentos_Periodo.Col_Ticket_Medio = Convert.ToDecimal(linhaPeriodo["Ticket_Medio"]);
                    // The median stays null on DBNull instead of becoming 0 days.
                    Resumo_Orcamentos_Periodo.Col_Dias_Ate_Pedido_Mediana = linhaPeriodo["Dias_Ate_Pedido_Mediana"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaPeriodo["Dias_Ate_Pedido_Mediana"]);

                    Resumo_Orcamentos_Periodo.Col_Qtde_Convertidos = Convert.ToInt32(linhaPeriodo["Qtde_Convertidos"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Orcado_Convertido = Convert.ToDecimal(linhaPeriodo["Valor_Orcado_Convertido"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Pedido_Convertido = Convert.ToDecimal(linhaPeriodo["Valor_Pedido_Convertido"]);
                    Resumo_Orcamentos_Periodo.Col_Taxa_Conversao_Qtde = Convert.ToDecimal(linhaPeriodo["Taxa_Conversao_Qtde"]);
                    Resumo_Orcamentos_Periodo.Col_Taxa_Conversao_Valor = Convert.ToDecimal(linhaPeriodo["Taxa_Conversao_Valor"]);

                    Resumo_Orcamentos_Periodo.Col_Qtde_Aberto = Convert.ToInt32(linhaPeriodo["Qtde_Aberto"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Aberto = Convert.ToDecimal(linhaPeriodo["Valor_Aberto"]);
                    Resumo_Orcamentos_Periodo.Col_Qtde_Fechado = Convert.ToInt32(linhaPeriodo["Qtde_Fechado"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Fechado = Convert.ToDecimal(linhaPeriodo["Valor_Fechado"]);
                    Resumo_Orcamentos_Periodo.Col_Qtde_Parcial = Convert.ToInt32(linhaPeriodo["Qtde_Parcial"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Parcial = Convert.ToDecimal(linhaPeriodo["Valor_Parcial"]);
                    Resumo_Orcamentos_Periodo.Col_Qtde_Outras = Convert.ToInt32(linhaPeriodo["Qtde_Outras"]);
                    Resumo_Orcamentos_Periodo.Col_Valor_Outras = Convert.ToDecimal(linhaPeriodo["Valor_Outras"]);

                    Resumo_Orcamentos_Periodo.Col_Data_Corte_Vinculo = linhaPeriodo["Data_Corte_Vinculo"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaPeriodo["Data_Corte_Vinculo"]);
                    // Read without a DBNull check, so the procedure must always send a value for
                    // Vinculo_Confiavel.
                    Resumo_Orcamentos_Periodo.Col_Vinculo_Confiavel = Convert.ToBoolean(linhaPeriodo["Vinculo_Confiavel"]);
                }

                //Aba 2 (segunda tabela): composição por posição
                foreach (DataRow linhaPosicao in objSP_Orc.Retorno_DataSet.Tables[1].Rows)
                {
                    // One item per position row in result order; none of its fields is
                    // null-guarded.
                    DadoOrcamentoPosicaoPeriodo item = new DadoOrcamentoPosicaoPeriodo();

                    item.Col_Codigo = linhaPosicao["Codigo"].ToString();
                    item.Col_Posicao = linhaPosicao["Posicao"].ToString();
                    item.Col_Classificacao = linhaPosicao["Classificacao"].ToString();
                    // A NULL quantity, value or rate in a position row makes Convert throw, which
                    // returns the exception with the positions list only partly filled.
                    item.Col_Qtde = Convert.ToInt32(linhaPosicao["Qtde"]);
                    item.Col_Valor = Convert.ToDecimal(linhaPosicao["Valor"]);
                    item.Col_Qtde_Convertidos = Convert.ToInt32(linhaPosicao["Qtde_Convertidos"]);
                    item.Col_Valor_Convertido = Convert.ToDecimal(linhaPosicao["Valor_Convertido"]);
                    item.Col_Taxa_Conversao = Convert.ToDecimal(linhaPosicao["Taxa_Conversao"]);

                    Resumo_Orcamentos_Posicoes_Periodo.Add(item);
                }

                //Aba 3: histórico
                if (objSP_Orc.Retorno_DataSet.Tables[2].Rows.Count > 0)
                {
                    // History row from the third table, read only if present.
                    DataRow linhaHistorico = objSP_Orc.Retorno_DataSet.Tables[2].Rows[0];

                    Resumo_Orcamentos_Historico.Col_Qtde_Total = Convert.ToInt32(linhaHistorico["Qtde_Total"]);
                    Resumo_Orcamentos_Historico.Col_Valor_Total = Convert.ToDecimal(linhaHistorico["Valor_Total"]);
                    Resumo_Orcamentos_Historico.Col_Data_Primeiro = linhaHistorico["Data_Primeiro"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Data_Primeiro"]);
                    // The first and last values default to 0 on DBNull, while their dates stay
                    // null.
                    Resumo_Orcamentos_Historico.Col_Valor_Primeiro = linhaHistorico["Valor_Primeiro"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linhaHistorico["Valor_Primeiro"]);
                    Resumo_Orcamentos_Historico.Col_Data_Ultimo = linhaHistorico["Data_Ultimo"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Data_Ultimo"]);
                    Resumo_Orcamentos_Historico.Col_Valor_Ultimo = linhaHistorico["Valor_Ultimo"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(linhaHistorico["Valor_Ultimo"]);
                    // Mapped to 0 on DBNull, so this field alone cannot show that there is no
                    // quote.
                    Resumo_Orcamentos_Historico.Col_Dias_Desde_Ultimo = linhaHistorico["Dias_Desde_Ultimo"] == DBNull.Value ? 0 : Convert.ToInt32(linhaHistorico["Dias_Desde_Ultimo"]);
                    Resumo_Orcamentos_Historico.Col_Media_Dias_Entre = linhaHistorico["Media_Dias_Entre"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(linhaHistorico["Media_Dias_Entre"]);
                    Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Dias = linhaHistorico["Maior_Intervalo_Dias"] == DBNull.Value ? (int?)null : Convert.ToInt32(linhaHistorico["Maior_Intervalo_Dias"]);
                    Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Inicio = linhaHistorico["Maior_Intervalo_Inicio"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Maior_Intervalo_Inicio"]);
                    Resumo_Orcamentos_Historico.Col_Maior_Intervalo_Fim = linhaHistorico["Maior_Intervalo_Fim"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linhaHistorico["Maior_Intervalo_Fim"]);
                }

                // The DataSet is disposed after all three tables have been copied.
                objSP_Orc.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception exErro)
            {
                // Any conversion or table-index failure above ends here, and the caller gets the
                // exception as the result.
                return exErro;
            }
        }
    }
}
