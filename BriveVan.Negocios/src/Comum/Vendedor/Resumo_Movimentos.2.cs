/*
 * Loads per-seller dashboard summaries from SQL Server stored procedures and exposes them as
 * public fields built from the nested data classes declared here. Each Carregar_ method first
 * validates the seller and then stamps Data_Hora_Consulta. It then passes its parameters to a
 * procedure through the Stored_Procedure wrapper and copies the returned result sets, row by row,
 * into freshly created objects. No method throws: each returns null on success, or the exception
 * it caught, including a validation exception it creates when the seller is missing. The loaders
 * do not depend on each other. Each replaces only its own fields, and all of them share
 * Data_Hora_Consulta.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Comum.Vendedor
{
    /// <summary>
    /// Resumo de movimentos no nivel de vendedor: vendas, faturamento, metas, financeiro, orcamentos e carteira.
    /// </summary>
    public class Resumo_Movimentos : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Chooses how receivable titles are linked to the seller in Carregar_Financeiro. Only
        /// Cliente is sent as "C". Every other value, Documento included, is sent as "N", and the
        /// enum's numeric value is never sent.
        /// </summary>
        public enum eOrigem_Vendedor_Titulo
        {
            Cliente = 0,
            Documento = 1
        }

        /// <summary>
        /// Selects the client base for both carteira loaders. Clientes_Atendidos reaches the
        /// procedure as "A", and every other value, Carteira_Cadastro included, as "C".
        /// Carregar_Carteira also stores the chosen value in DadoCarteira.Col_Universo.
        /// </summary>
        public enum eUniverso_Carteira
        {
            Carteira_Cadastro = 0,
            Clientes_Atendidos = 1
        }

        #region DadoVendas
        /// <summary>
        /// One row of the sales summary, filled by Carregar_Vendas. Its defaults (zeros, empty
        /// strings, nulls) are what a caller sees when the procedure returns no row. That happens
        /// because the loader creates the object before it checks the row count.
        /// </summary>
        public class DadoVendas
        {
            public int Col_Qtde_Pedidos { get; set; } = 0;                  // Qtde de pedidos na data selecionada e vendedor e site escolhidos
            public decimal Col_Valor_Total { get; set; } = 0;               // Valor total (abs) dos pedidos
            public decimal Col_Ticket_Medio { get; set; } = 0;              // Ticket medio (abs) dos pedidos

            public int Col_Qtde_Clientes_Atendidos { get; set; } = 0;       // Qtde de clientes distintos atendidos
            public decimal Col_Valor_Medio_Por_Cliente { get; set; } = 0;   // Valor medio (abs) por cliente atendido
            /// <summary>
            /// Copied from the Desconto_Medio_Perc column with no scaling or rounding in this
            /// class. Whatever scale the procedure uses is the scale the caller gets.
            /// </summary>
            public decimal Col_Desconto_Medio_Perc { get; set; } = 0;
            public int Col_Qtde_Pedidos_Com_Desconto { get; set; } = 0;     // Qtde de pedidos que tiveram algum desconto

            /// <summary>
            /// The first and last order dates, values and the day count are nullable, so a DBNull
            /// from the procedure stays null instead of becoming zero or DateTime.MinValue. The
            /// order numbers are strings and become empty instead, because DBNull converts to an
            /// empty string before Trim.
            /// </summary>
            public DateTime? Col_Data_Primeiro_Pedido { get; set; } = null;
            public string Col_Numero_Primeiro_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeiro_Pedido { get; set; } = null;
            public DateTime? Col_Data_Ultimo_Pedido { get; set; } = null;
            public string Col_Numero_Ultimo_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultimo_Pedido { get; set; } = null;
            public int? Col_Dias_Desde_Ultimo_Pedido { get; set; } = null;

            public int Col_Qtde_Pedidos_Anterior { get; set; } = 0;         // Qtde de pedidos no mesmo intervalo anterior
            public decimal Col_Valor_Total_Anterior { get; set; } = 0;      // Valor total no mesmo intervalo anterior (para variacao)
            /// <summary>
            /// Nullable, unlike the counts and totals around it. A DBNull Variacao_Perc stays null,
            /// so a caller can tell a missing variation from a real 0.
            /// </summary>
            public decimal? Col_Variacao_Perc { get; set; } = null;

            public int Col_Qtde_Faturados { get; set; } = 0;                // Pedidos totalmente atendidos
            public decimal Col_Valor_Faturados { get; set; } = 0;
            public int Col_Qtde_Parciais { get; set; } = 0;                 // Pedidos parcialmente atendidos
            public decimal Col_Valor_Parciais { get; set; } = 0;
            public int Col_Qtde_Pendentes { get; set; } = 0;                // Pedidos aguardando atendimento
            public decimal Col_Valor_Pendentes { get; set; } = 0;
            public int Col_Qtde_Cancelados { get; set; } = 0;               // Pedidos cancelados
            public decimal Col_Valor_Cancelados { get; set; } = 0;
            public decimal Col_Saldo_A_Faturar { get; set; } = 0;           // Valor ainda nao faturado
        }
        #endregion

        #region DadoFaturamento
        /// <summary>
        /// One row of the invoicing summary, filled by Carregar_Faturamento. It holds three
        /// comparison sets: the chosen interval, the previous interval and the same interval a year
        /// earlier. Each comparison has its own nullable variation that stays null when the
        /// procedure returns DBNull.
        /// </summary>
        public class DadoFaturamento
        {
            public int Col_Qtde_Notas { get; set; } = 0;                    // Qtde de notas fiscais de saida emitidas
            public decimal Col_Valor_Total { get; set; } = 0;               // Valor total (abs) das notas
            public decimal Col_Valor_Produtos { get; set; } = 0;            // Valor total (abs) dos produtos nas notas
            public decimal Col_Ticket_Medio { get; set; } = 0;              // Ticket medio (abs) por nota
            public int Col_Qtde_Clientes_Faturados { get; set; } = 0;       // Qtde de clientes distintos faturados
            public int Col_Qtde_Devolucoes { get; set; } = 0;               // Qtde de notas de devolucao emitidas
            public decimal Col_Valor_Devolucoes { get; set; } = 0;          // Valor total (abs) das devolucoes
            public decimal Col_Valor_Devolucoes_Produtos { get; set; } = 0; // Valor total (abs) dos produtos devolvidos
            public decimal Col_Valor_Liquido { get; set; } = 0;             // Faturamento total - devolucoes total
            public decimal Col_Valor_Produtos_Liquido { get; set; } = 0;    // Faturamento produtos - devolucoes produtos
            public decimal Col_Perc_Devolucao { get; set; } = 0;            // Percentual do total de devolucoes sobre o total do faturamento

            public DateTime? Col_Data_Primeira_Nota { get; set; } = null;
            public string Col_Numero_Primeira_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; } = null;
            public DateTime? Col_Data_Ultima_Nota { get; set; } = null;
            public string Col_Numero_Ultima_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; } = null;
            public int? Col_Dias_Desde_Ultima_Nota { get; set; } = null;

            public int Col_Qtde_Notas_Anterior { get; set; } = 0;           // Qtde de notas no mesmo intervalo anterior
            public decimal Col_Valor_Total_Anterior { get; set; } = 0;      // Valor total no mesmo intervalo anterior (para variacao)
            public decimal? Col_Variacao_Perc { get; set; } = null;

            public int Col_Qtde_Notas_Ano_Anterior { get; set; } = 0;       // Qtde de notas no mesmo intervalo do ano anterior
            public decimal Col_Valor_Total_Ano_Anterior { get; set; } = 0;  // Valor total no mesmo intervalo do ano anterior (para variacao YoY)
            public decimal? Col_Variacao_Ano_Perc { get; set; } = null;
        }
        #endregion

        #region DadoMetas
        /// <summary>
        /// Header of the goals summary for one year. When the procedure returns no header row, it
        /// keeps its defaults: Col_Ano 0, Col_Mes_Referencia 0 and Col_Tem_Meta false. A caller can
        /// therefore check Col_Ano to see whether a header was read.
        /// </summary>
        public class DadoMetas
        {
            public int Col_Ano { get; set; } = 0;
            public int Col_Mes_Referencia { get; set; } = 0;               // Mes de referencia para o acumulado (YTD)
            /// <summary>
            /// Col_Ano_Corrente and Col_Tem_Meta go through Convert.ToBoolean. The procedure must
            /// return a bit, a number (non-zero means true) or a "True"/"False" string. A DBNull
            /// here throws, and the whole load returns that exception.
            /// </summary>
            public bool Col_Ano_Corrente { get; set; } = false;
            public bool Col_Tem_Meta { get; set; } = false;

            public decimal Col_Meta_Anual { get; set; } = 0;                // Soma das metas do ano inteiro
            public decimal Col_Meta_Acumulada { get; set; } = 0;            // Soma metas de Jan ate mes_referencia (YTD)

            /// <summary>
            /// Realized amounts come in two kinds, from orders and from invoicing, each given for
            /// the whole year and for the accumulated part. All four are plain copies of procedure
            /// columns and are not recomputed from the monthly rows.
            /// </summary>
            public decimal Col_Realizado_Pedidos_Ano { get; set; } = 0;
            public decimal Col_Realizado_Pedidos_Acumulado { get; set; } = 0;
            public decimal Col_Realizado_Faturamento_Ano { get; set; } = 0;
            public decimal Col_Realizado_Faturamento_Acumulado { get; set; } = 0;
        }
        #endregion

        #region DadoMetaMes
        /// <summary>
        /// One month of the goals breakdown. Carregar_Metas appends one per row of the second
        /// result set, in the order the procedure returns them. Nothing here sorts the rows or
        /// removes repeated Col_Mes values.
        /// </summary>
        public class DadoMetaMes
        {
            public int Col_Mes { get; set; } = 0;
            public string Col_Mes_Nome { get; set; } = string.Empty;

            public decimal Col_Meta { get; set; } = 0;
            public decimal Col_Realizado_Pedidos { get; set; } = 0;
            public decimal Col_Realizado_Faturamento { get; set; } = 0;

            public decimal? Col_Atingimento_Pedidos { get; set; } = null;   // NULL se meta = 0
            public decimal? Col_Atingimento_Faturamento { get; set; } = null;
            public decimal Col_Diferenca_Pedidos { get; set; } = 0;         // Realizado - Meta
            /// <summary>
            /// The same difference on the invoicing side, also taken as returned. With a goal of
            /// 10,000 and 8,500 invoiced it reads -1,500, so a negative value means the goal was
            /// not reached.
            /// </summary>
            public decimal Col_Diferenca_Faturamento { get; set; } = 0;
        }
        #endregion

        #region DadoFinanceiro
        /// <summary>
        /// Header of the receivables summary, filled from the first result set of
        /// Carregar_Financeiro. Every count, amount and percentage is copied as returned and none
        /// is recomputed in this class. The split between A_Vencer and Vencidos therefore follows
        /// the procedure's own date comparison.
        /// </summary>
        public class DadoFinanceiro
        {
            public int Col_Qtde_Titulos { get; set; } = 0;                  // titulos pertencentes ao vendedor
            public decimal Col_Valor_Total { get; set; } = 0;               // Valor total (abs) dos titulos
            public int Col_Qtde_A_Vencer { get; set; } = 0;                 // titulos com vencimento >= hoje
            public decimal Col_Valor_A_Vencer { get; set; } = 0;            // Valor total (abs) dos titulos a vencer
            public int Col_Qtde_Vencidos { get; set; } = 0;                 // titulos com vencimento < hoje
            public decimal Col_Valor_Vencido { get; set; } = 0;             // Valor total (abs) dos titulos vencidos
            public decimal Col_Perc_Vencido { get; set; } = 0;              // Valor vencido / Valor total (abs) * 100
            public int Col_Maior_Atraso_Dias { get; set; } = 0;             // Maior qtde de dias em atraso
            /// <summary>
            /// Nullable. It stays null whenever the procedure returns DBNull for
            /// Data_Mais_Antigo_Vencido, while Col_Maior_Atraso_Dias beside it must come back
            /// non-null.
            /// </summary>
            public DateTime? Col_Data_Mais_Antigo_Vencido { get; set; } = null;
            public int Col_Qtde_Clientes { get; set; } = 0;                 // Qtde de clientes distintos alvo dos titulos do vendedor
            public int Col_Qtde_Clientes_Vencido { get; set; } = 0;         // Qtde de clientes distintos alvo dos titulos vencidos do vendedor
        }

        /// <summary>
        /// One ageing bucket from the second result set of Carregar_Financeiro. Buckets are
        /// appended in result order and not sorted by Col_Ordem, so display code that needs that
        /// order must sort by it. Col_Tipo and Col_Faixa are copied untrimmed.
        /// </summary>
        public class DadoFinanceiroFaixa
        {
            public string Col_Tipo { get; set; } = string.Empty;            // Se a faixa eh Vencida ou A Vencer
            public int Col_Ordem { get; set; } = 0;                         // Ordem de exibicao
            public string Col_Faixa { get; set; } = string.Empty;
            public int Col_Qtde { get; set; } = 0;                          // Somatorio de titulos
            public decimal Col_Valor { get; set; } = 0;                     // Somatorio de valores
        }

        /// <summary>
        /// One client of the debtor list, from the third result set. Only Col_Codigo is trimmed, so
        /// Col_Cust_Pkey, Col_Cliente and Col_Cidade keep any padding the procedure returns.
        /// Comparisons on Col_Cust_Pkey must allow for that padding.
        /// </summary>
        public class DadoFinanceiroDevedor
        {
            public string Col_Cust_Pkey { get; set; } = string.Empty;
            public string Col_Codigo { get; set; } = string.Empty;          // Codigo cliente
            public string Col_Cliente { get; set; } = string.Empty;         // Razao social
            public string Col_Cidade { get; set; } = string.Empty;          // Cidade cliente
            public int Col_Qtde_Titulos { get; set; } = 0;                  // Titulos em aberto com vendedor da consulta
            public decimal Col_Valor_Em_Aberto { get; set; } = 0;           // Total em aberto (abs)
            public int Col_Qtde_Vencidos { get; set; } = 0;                 // Titulos vencidos com vendedor da consulta
            public decimal Col_Valor_Vencido { get; set; } = 0;             // Total vencido (abs)
            public int Col_Maior_Atraso_Dias { get; set; } = 0;             // Maior qtd de dias em atraso com vendedor da consulta
        }

        /// <summary>
        /// Receipts summary, read from the fourth result set only when that set has a row;
        /// otherwise it keeps zeros and nulls. The two averages are nullable and accept DBNull.
        /// Every other field must come back non-null or the load fails.
        /// </summary>
        public class DadoFinanceiroRecebimento
        {
            public int Col_Qtde_Movimentos { get; set; } = 0;
            public int Col_Qtde_Titulos { get; set; } = 0;
            public decimal Col_Valor_Recebido { get; set; } = 0;
            public decimal Col_Valor_Em_Dia { get; set; } = 0;              // Recebido antes do vencimento
            public decimal Col_Valor_Em_Atraso { get; set; } = 0;           // Recebido apos o vencimento
            public decimal Col_Perc_Em_Dia { get; set; } = 0;               // %Em Dia do total recebido
            public decimal? Col_Prazo_Medio_Dias { get; set; } = null;      // Prazo medio (em dias)
            public decimal? Col_Atraso_Medio_Dias { get; set; } = null;     // Atraso medio (em dias)
        }
        #endregion

        #region DadoOrcamentos
        /// <summary>
        /// Header of the quotes summary, filled from the first result set of Carregar_Orcamentos.
        /// When no header row comes back, every count and value stays 0, Col_Data_Corte_Vinculo
        /// stays null and Col_Vinculo_Confiavel stays false.
        /// </summary>
        public class DadoOrcamentos
        {
            public int Col_Qtde_Orcamentos { get; set; } = 0;
            public decimal Col_Valor_Orcado { get; set; } = 0;              // total (abs) dos orcamentos nesta janela
            public int Col_Qtde_Clientes { get; set; } = 0;                 // qtde de clientes distintos referenciados no orcamento
            public decimal Col_Ticket_Medio { get; set; } = 0;

            public int Col_Qtde_Convertidos { get; set; } = 0;              // Qtde de orcamentos desta janela que converteram
            public decimal Col_Valor_Orcado_Convertido { get; set; } = 0;   // total (abs) dos orcamentos que converteram
            public decimal Col_Valor_Pedido_Convertido { get; set; } = 0;   // total (abs) dos pedidos os quais esses orcamentos converteram
            /// <summary>
            /// Both conversion rates arrive already computed. No division happens in this class, so
            /// a window with zero quotes cannot cause a divide-by-zero here.
            /// </summary>
            public decimal Col_Taxa_Conversao_Qtde { get; set; } = 0;
            public decimal Col_Taxa_Conversao_Valor { get; set; } = 0;

            public int Col_Qtde_Aberto { get; set; } = 0;                   // Posicao 'A'
            public decimal Col_Valor_Aberto { get; set; } = 0;
            public int Col_Qtde_Fechado { get; set; } = 0;                  // Posicao 'F'
            public decimal Col_Valor_Fechado { get; set; } = 0;
            public int Col_Qtde_Parcial { get; set; } = 0;                  // Posicao 'P'
            public decimal Col_Valor_Parcial { get; set; } = 0;
            public int Col_Qtde_Outras { get; set; } = 0;                   // Demais posicoes
            public decimal Col_Valor_Outras { get; set; } = 0;

            /// <summary>
            /// Col_Data_Corte_Vinculo is nullable and accepts DBNull. Col_Vinculo_Confiavel goes
            /// through Convert.ToBoolean and must come back as a non-null bit or boolean.
            /// </summary>
            public DateTime? Col_Data_Corte_Vinculo { get; set; } = null;
            public bool Col_Vinculo_Confiavel { get; set; } = false;
        }

        /// <summary>
        /// One quote position from the second result set of Carregar_Orcamentos, appended in result
        /// order. Codigo, Posicao and Classificacao are copied without trimming, unlike the order
        /// and invoice numbers in the other summaries.
        /// </summary>
        public class DadoOrcamentoPosicao
        {
            public string Col_Codigo { get; set; } = string.Empty;          // Codigo da posicao
            public string Col_Posicao { get; set; } = string.Empty;         // Nome completo da posicao
            public string Col_Classificacao { get; set; } = string.Empty;   // Classificacao da posicao
            public int Col_Qtde { get; set; } = 0;
            public decimal Col_Valor { get; set; } = 0;
            public int Col_Qtde_Convertidos { get; set; } = 0;              // Orcamentos desta posicao que converteram
            public decimal Col_Valor_Convertido { get; set; } = 0;          // Valor dos orcamentos convertidos (total abs)
            public decimal Col_Taxa_Conversao { get; set; } = 0;            // Qtde convertidos / qtde total
        }
        #endregion

        #region DadoCarteira
        /// <summary>
        /// Header of the portfolio summary. Col_Universo is taken from the method argument, not
        /// from the procedure, so it matches the request even when no header row comes back. The
        /// three dates are non-nullable and stay DateTime.MinValue without a header. A DBNull in
        /// any of them makes the whole load fail.
        /// </summary>
        public class DadoCarteira
        {
            public eUniverso_Carteira Col_Universo { get; set; } = eUniverso_Carteira.Carteira_Cadastro;
            public int Col_Qtde_Universo { get; set; } = 0;                  // Qtde de clientes do universo escolhido
            public int Col_Qtde_Ja_Compraram { get; set; } = 0;              // Qtde de clientes que ja compraram
            public int Col_Qtde_Nunca_Compraram { get; set; } = 0;           // Qtde que nunca compraram
            public int Col_Qtde_Positivados { get; set; } = 0;               // Qtde de clientes positivados na janela escolhida
            public decimal Col_Perc_Positivacao { get; set; } = 0;           // Percentual de positivacao baseado na qtde do universo
            public decimal Col_Perc_Positivacao_Compradores { get; set; } = 0; // Percentual de positivacao baseado apenas na qtde de clientes que ja compraram

            public int Col_Qtde_Com_Compra_Janela { get; set; } = 0;         // Base de retencao/churn
            /// <summary>
            /// Per the notes on the percentages, Col_Qtde_Mantidos is the numerator of
            /// Col_Perc_Retencao and Col_Qtde_Perdidos that of Col_Perc_Churn. With a base of 40,
            /// keeping 30 and losing 10 means retention of three quarters and churn of one quarter.
            /// Both percentages come ready from the procedure.
            /// </summary>
            public int Col_Qtde_Mantidos { get; set; } = 0;
            public int Col_Qtde_Perdidos { get; set; } = 0;                  // Compraram na janela anterior porem nao na janela escolhida
            public int Col_Qtde_Novos { get; set; } = 0;
            public int Col_Qtde_Recuperados { get; set; } = 0;
            public decimal Col_Perc_Retencao { get; set; } = 0;              // Mantidos / Base
            public decimal Col_Perc_Churn { get; set; } = 0;                 // Perdidos / Base

            public DateTime Col_Data_Base { get; set; } = DateTime.MinValue; // Ultimo dia da janela principal
            public DateTime Col_Janela_Inicio { get; set; } = DateTime.MinValue;
            public DateTime Col_Janela_Anterior_Inicio { get; set; } = DateTime.MinValue;
        }

        /// <summary>
        /// One recency band from the second result set of Carregar_Carteira, appended in result
        /// order without sorting by Col_Ordem. Col_Perc is copied as returned, not derived from
        /// Col_Qtde here.
        /// </summary>
        public class DadoCarteiraRecencia
        {
            public int Col_Ordem { get; set; } = 0;                          // Ordem de exibicao da faixa
            public string Col_Faixa { get; set; } = string.Empty;            // Rotulo da faixa de recencia
            public int Col_Qtde { get; set; } = 0;
            public decimal Col_Perc { get; set; } = 0;                       // % sobre o universo
        }
        #endregion

        // Membros publicos
        public DadoVendas Resumo_Vendas;
        /// <summary>
        /// Each Resumo_ field stays null until its loader runs. After the procedure call returns,
        /// every loader assigns a new object or list rather than clearing the old one, so a caller
        /// holding an earlier reference keeps the older data. A failed seller check or procedure
        /// call leaves the previous values in place.
        /// </summary>
        public DadoFaturamento Resumo_Faturamento;
        public DadoMetas Resumo_Metas;
        /// <summary>
        /// Replaced together with Resumo_Metas by Carregar_Metas, so both reflect the same seller
        /// and year after a successful call.
        /// </summary>
        public List<DadoMetaMes> Resumo_Metas_Meses;
        public DadoFinanceiro Resumo_Financeiro;
        /// <summary>
        /// Resumo_Financeiro, its faixas, devedores and recebimento are all replaced by one
        /// Carregar_Financeiro call, before any row is read.
        /// </summary>
        public List<DadoFinanceiroFaixa> Resumo_Financeiro_Faixas;
        public List<DadoFinanceiroDevedor> Resumo_Financeiro_Devedores;
        public DadoFinanceiroRecebimento Resumo_Financeiro_Recebimento;
        public DadoOrcamentos Resumo_Orcamentos;
        /// <summary>
        /// Replaced together with Resumo_Orcamentos by Carregar_Orcamentos.
        /// </summary>
        public List<DadoOrcamentoPosicao> Resumo_Orcamentos_Posicoes;
        public DadoCarteira Resumo_Carteira;
        /// <summary>
        /// Replaced together with Resumo_Carteira by Carregar_Carteira. The client list below is
        /// not touched by that call.
        /// </summary>
        public List<DadoCarteiraRecencia> Resumo_Carteira_Recencia;
        /// <summary>
        /// Set only by Carregar_Carteira_Clientes, never by Carregar_Carteira. After a new
        /// Carregar_Carteira with another universe or window, this table still holds the list from
        /// the last Carregar_Carteira_Clientes call until that method runs again.
        /// </summary>
        public DataTable Resumo_Carteira_Clientes;   // Lista de clientes do universo escolhido para a faixa selecionada
        /// <summary>
        /// Server time from myConexao, written by whichever loader ran last. It is set just after
        /// the seller check and before the procedure runs, so it changes even when the procedure or
        /// the mapping later fails. It starts as DateTime.MinValue.
        /// </summary>
        public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;

        // Construtores
        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// The constructors only pass their arguments to the base class. No field of this class is
        /// set in them, so every Resumo_ field starts out null.
        /// </summary>
        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        /// <summary>
        /// This overload gives the base class an already built connection object instead of a
        /// connection string.
        /// </summary>
        public Resumo_Movimentos(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #region Vendas
        /// <summary>
        /// Fills Resumo_Vendas from the first row of the first result set of the sales procedure
        /// for one seller, date range and optional branch; any further rows are ignored. The dates
        /// are sent unchanged, with no check that the start precedes the end.
        /// </summary>
        public Exception Carregar_Vendas(BriveVan.Objetos.clsVendedor vendedor, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            try
            {
                // IsNullOrWhiteSpace rejects null, empty and all-space IDs. The check runs before
                // the server time is read, so a missing seller leaves Data_Hora_Consulta and
                // Resumo_Vendas unchanged.
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo de movimentos.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Movimentos_Carregar");
                // The seller ID is sent as Char exactly as held, untrimmed; only its emptiness was
                // checked.
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // A null branch becomes DBNull.Value so the procedure receives SQL NULL. The cast
                // gives both branches of the conditional the common type object.
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);

                // Result sets are read afterwards from spParametros.Retorno_DataSet. Every index
                // below assumes the wrapper filled it with the procedure's result sets in order.
                myConexao.Carregar_Stored_Procedure(spParametros);

                // Created before the row check, so an empty result leaves a zeroed summary instead
                // of null or the previous call's numbers.
                this.Resumo_Vendas = new DadoVendas();

                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count == 0) return null;
                DataRow rwDado = spParametros.Retorno_DataSet.Tables[0].Rows[0];

                // Non-nullable columns go through Convert.ToInt32 and Convert.ToDecimal, which
                // throw on DBNull. Such a throw makes the call return the exception with
                // Resumo_Vendas holding only the fields assigned before it.
                this.Resumo_Vendas.Col_Qtde_Pedidos = Convert.ToInt32(rwDado["Qtde_Pedidos"]);
                this.Resumo_Vendas.Col_Valor_Total = Convert.ToDecimal(rwDado["Valor_Total"]);
                this.Resumo_Vendas.Col_Ticket_Medio = Convert.ToDecimal(rwDado["Ticket_Medio"]);
                this.Resumo_Vendas.Col_Qtde_Clientes_Atendidos = Convert.ToInt32(rwDado["Qtde_Clientes_Atendidos"]);
                this.Resumo_Vendas.Col_Valor_Medio_Por_Cliente = Convert.ToDecimal(rwDado["Valor_Medio_Por_Cliente"]);
                this.Resumo_Vendas.Col_Desconto_Medio_Perc = Convert.ToDecimal(rwDado["Desconto_Medio_Perc"]);
                this.Resumo_Vendas.Col_Qtde_Pedidos_Com_Desconto = Convert.ToInt32(rwDado["Qtde_Pedidos_Com_Desconto"]);
                // Nullable columns are tested against DBNull.Value before conversion, so a missing
                // first or last order leaves null rather than a default date or value.
                this.Resumo_Vendas.Col_Data_Primeiro_Pedido = rwDado["Data_Primeiro_Pedido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwDado["Data_Primeiro_Pedido"]);
                // DBNull.ToString gives an empty string, so Trim is safe here and a missing order
                // number becomes "".
                this.Resumo_Vendas.Col_Numero_Primeiro_Pedido = rwDado["Numero_Primeiro_Pedido"].ToString().Trim();
                this.Resumo_Vendas.Col_Valor_Primeiro_Pedido = rwDado["Valor_Primeiro_Pedido"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Valor_Primeiro_Pedido"]);
                this.Resumo_Vendas.Col_Data_Ultimo_Pedido = rwDado["Data_Ultimo_Pedido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwDado["Data_Ultimo_Pedido"]);
                this.Resumo_Vendas.Col_Numero_Ultimo_Pedido = rwDado["Numero_Ultimo_Pedido"].ToString().Trim();
                this.Resumo_Vendas.Col_Valor_Ultimo_Pedido = rwDado["Valor_Ultimo_Pedido"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Valor_Ultimo_Pedido"]);
                this.Resumo_Vendas.Col_Dias_Desde_Ultimo_Pedido = rwDado["Dias_Desde_Ultimo_Pedido"] == DBNull.Value ? (int?)null : Convert.ToInt32(rwDado["Dias_Desde_Ultimo_Pedido"]);
                this.Resumo_Vendas.Col_Qtde_Pedidos_Anterior = Convert.ToInt32(rwDado["Qtde_Pedidos_Anterior"]);
                this.Resumo_Vendas.Col_Valor_Total_Anterior = Convert.ToDecimal(rwDado["Valor_Total_Anterior"]);
                this.Resumo_Vendas.Col_Variacao_Perc = rwDado["Variacao_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Variacao_Perc"]);
                this.Resumo_Vendas.Col_Qtde_Faturados = Convert.ToInt32(rwDado["Qtde_Faturados"]);
                this.Resumo_Vendas.Col_Valor_Faturados = Convert.ToDecimal(rwDado["Valor_Faturados"]);
                this.Resumo_Vendas.Col_Qtde_Parciais = Convert.ToInt32(rwDado["Qtde_Parciais"]);
                this.Resumo_Vendas.Col_Valor_Parciais = Convert.ToDecimal(rwDado["Valor_Parciais"]);
                this.Resumo_Vendas.Col_Qtde_Pendentes = Convert.ToInt32(rwDado["Qtde_Pendentes"]);
                this.Resumo_Vendas.Col_Valor_Pendentes = Convert.ToDecimal(rwDado["Valor_Pendentes"]);
                this.Resumo_Vendas.Col_Qtde_Cancelados = Convert.ToInt32(rwDado["Qtde_Cancelados"]);
                this.Resumo_Vendas.Col_Valor_Cancelados = Convert.ToDecimal(rwDado["Valor_Cancelados"]);
                this.Resumo_Vendas.Col_Saldo_A_Faturar = Convert.ToDecimal(rwDado["Saldo_A_Faturar"]);

                // All values have been copied into plain fields at this point, so disposing the
                // DataSet does not affect Resumo_Vendas.
                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                // Returned rather than rethrown, so callers must test the result for null to know
                // whether the load succeeded.
                return epa;
            }
        }
        #endregion

        #region Faturamento
        /// <summary>
        /// Same flow as Carregar_Vendas against the invoicing procedure, with the same four
        /// parameters and the same single-row read, here into Resumo_Faturamento.
        /// </summary>
        public Exception Carregar_Faturamento(BriveVan.Objetos.clsVendedor vendedor, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            try
            {
                // Checked before the server time is read, so a missing seller leaves
                // Data_Hora_Consulta and Resumo_Faturamento unchanged.
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo de faturamento.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Faturamento_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // Created before the row check, so an empty result leaves zeros, empty numbers and
                // null dates.
                this.Resumo_Faturamento = new DadoFaturamento();

                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count == 0) return null;
                DataRow rwDado = spParametros.Retorno_DataSet.Tables[0].Rows[0];

                this.Resumo_Faturamento.Col_Qtde_Notas = Convert.ToInt32(rwDado["Qtde_Notas"]);
                this.Resumo_Faturamento.Col_Valor_Total = Convert.ToDecimal(rwDado["Valor_Total"]);
                this.Resumo_Faturamento.Col_Valor_Produtos = Convert.ToDecimal(rwDado["Valor_Produtos"]);
                this.Resumo_Faturamento.Col_Ticket_Medio = Convert.ToDecimal(rwDado["Ticket_Medio"]);
                this.Resumo_Faturamento.Col_Qtde_Clientes_Faturados = Convert.ToInt32(rwDado["Qtde_Clientes_Faturados"]);
                this.Resumo_Faturamento.Col_Qtde_Devolucoes = Convert.ToInt32(rwDado["Qtde_Devolucoes"]);
                this.Resumo_Faturamento.Col_Valor_Devolucoes = Convert.ToDecimal(rwDado["Valor_Devolucoes"]);
                this.Resumo_Faturamento.Col_Valor_Devolucoes_Produtos = Convert.ToDecimal(rwDado["Valor_Devolucoes_Produtos"]);
                this.Resumo_Faturamento.Col_Valor_Liquido = Convert.ToDecimal(rwDado["Valor_Liquido"]);
                this.Resumo_Faturamento.Col_Valor_Produtos_Liquido = Convert.ToDecimal(rwDado["Valor_Produtos_Liquido"]);
                this.Resumo_Faturamento.Col_Perc_Devolucao = Convert.ToDecimal(rwDado["Perc_Devolucao"]);
                this.Resumo_Faturamento.Col_Data_Primeira_Nota = rwDado["Data_Primeira_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwDado["Data_Primeira_Nota"]);
                // Invoice numbers are trimmed, and DBNull becomes an empty string, as with the
                // order numbers in Carregar_Vendas.
                this.Resumo_Faturamento.Col_Numero_Primeira_Nota = rwDado["Numero_Primeira_Nota"].ToString().Trim();
                this.Resumo_Faturamento.Col_Valor_Primeira_Nota = rwDado["Valor_Primeira_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Valor_Primeira_Nota"]);
                this.Resumo_Faturamento.Col_Data_Ultima_Nota = rwDado["Data_Ultima_Nota"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwDado["Data_Ultima_Nota"]);
                this.Resumo_Faturamento.Col_Numero_Ultima_Nota = rwDado["Numero_Ultima_Nota"].ToString().Trim();
                this.Resumo_Faturamento.Col_Valor_Ultima_Nota = rwDado["Valor_Ultima_Nota"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Valor_Ultima_Nota"]);
                this.Resumo_Faturamento.Col_Dias_Desde_Ultima_Nota = rwDado["Dias_Desde_Ultima_Nota"] == DBNull.Value ? (int?)null : Convert.ToInt32(rwDado["Dias_Desde_Ultima_Nota"]);
                this.Resumo_Faturamento.Col_Qtde_Notas_Anterior = Convert.ToInt32(rwDado["Qtde_Notas_Anterior"]);
                this.Resumo_Faturamento.Col_Valor_Total_Anterior = Convert.ToDecimal(rwDado["Valor_Total_Anterior"]);
                this.Resumo_Faturamento.Col_Variacao_Perc = rwDado["Variacao_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Variacao_Perc"]);
                // The year-earlier count and value are required non-null columns, while their
                // variation accepts DBNull.
                this.Resumo_Faturamento.Col_Qtde_Notas_Ano_Anterior = Convert.ToInt32(rwDado["Qtde_Notas_Ano_Anterior"]);
                this.Resumo_Faturamento.Col_Valor_Total_Ano_Anterior = Convert.ToDecimal(rwDado["Valor_Total_Ano_Anterior"]);
                this.Resumo_Faturamento.Col_Variacao_Ano_Perc = rwDado["Variacao_Ano_Perc"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwDado["Variacao_Ano_Perc"]);

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                // Returned, not thrown; Resumo_Faturamento may already be the new object when this
                // happens.
                return epa;
            }
        }
        #endregion

        #region Metas
        /// <summary>
        /// Loads the goals summary by seller and year only. No branch or date range is sent, and
        /// iAno goes as an Int with no range check.
        /// </summary>
        public Exception Carregar_Metas(BriveVan.Objetos.clsVendedor vendedor, int iAno)
        {
            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo de metas.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Metas_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Ano", SqlDbType.Int, iAno, false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // Both the header and the month list are reset before reading, so the list is
                // empty, not null, when the second result set has no rows.
                this.Resumo_Metas = new DadoMetas();
                this.Resumo_Metas_Meses = new List<DadoMetaMes>();

                // The header is optional; the monthly rows are read whether or not a header row
                // exists.
                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow rwCab = spParametros.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Metas.Col_Ano = Convert.ToInt32(rwCab["Ano"]);
                    this.Resumo_Metas.Col_Mes_Referencia = Convert.ToInt32(rwCab["Mes_Referencia"]);
                    this.Resumo_Metas.Col_Ano_Corrente = Convert.ToBoolean(rwCab["Ano_Corrente"]);
                    this.Resumo_Metas.Col_Tem_Meta = Convert.ToBoolean(rwCab["Tem_Meta"]);
                    this.Resumo_Metas.Col_Meta_Anual = Convert.ToDecimal(rwCab["Meta_Anual"]);
                    this.Resumo_Metas.Col_Meta_Acumulada = Convert.ToDecimal(rwCab["Meta_Acumulada"]);
                    this.Resumo_Metas.Col_Realizado_Pedidos_Ano = Convert.ToDecimal(rwCab["Realizado_Pedidos_Ano"]);
                    this.Resumo_Metas.Col_Realizado_Pedidos_Acumulado = Convert.ToDecimal(rwCab["Realizado_Pedidos_Acumulado"]);
                    this.Resumo_Metas.Col_Realizado_Faturamento_Ano = Convert.ToDecimal(rwCab["Realizado_Faturamento_Ano"]);
                    this.Resumo_Metas.Col_Realizado_Faturamento_Acumulado = Convert.ToDecimal(rwCab["Realizado_Faturamento_Acumulado"]);
                }

                // Tables[1] is read without checking the table count. The procedure must return
                // two result sets, or the indexer throws and the call returns the exception with
                // Resumo_Metas already reset.
                foreach (DataRow rwMes in spParametros.Retorno_DataSet.Tables[1].Rows)
                {
                    var objMes = new DadoMetaMes();
                    objMes.Col_Mes = Convert.ToInt32(rwMes["Mes"]);
                    // Mes_Nome is copied without Trim, unlike the order and invoice numbers.
                    objMes.Col_Mes_Nome = rwMes["Mes_Nome"].ToString();
                    objMes.Col_Meta = Convert.ToDecimal(rwMes["Meta"]);
                    objMes.Col_Realizado_Pedidos = Convert.ToDecimal(rwMes["Realizado_Pedidos"]);
                    objMes.Col_Realizado_Faturamento = Convert.ToDecimal(rwMes["Realizado_Faturamento"]);
                    // DBNull attainment stays null, which the field's own note links to a zero
                    // goal.
                    objMes.Col_Atingimento_Pedidos = rwMes["Atingimento_Pedidos"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwMes["Atingimento_Pedidos"]);
                    objMes.Col_Atingimento_Faturamento = rwMes["Atingimento_Faturamento"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwMes["Atingimento_Faturamento"]);
                    objMes.Col_Diferenca_Pedidos = Convert.ToDecimal(rwMes["Diferenca_Pedidos"]);
                    objMes.Col_Diferenca_Faturamento = Convert.ToDecimal(rwMes["Diferenca_Faturamento"]);

                    this.Resumo_Metas_Meses.Add(objMes);
                }

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                return epa;
            }
        }
        #endregion

        #region Financeiro
        /// <summary>
        /// Loads receivables for one seller. Branch, link origin and date range are all sent, with
        /// the branch parameter placed before the dates, unlike the other loaders. Four result sets
        /// are read: header, ageing buckets, debtors and receipts.
        /// </summary>
        public Exception Carregar_Financeiro(BriveVan.Objetos.clsVendedor vendedor, BriveVan.Objetos.clsFilial objFilial, eOrigem_Vendedor_Titulo origem, DateTime dtData_Inicial, DateTime dtData_Final)
        {
            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo financeiro.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Financeiro_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // Example: origem Documento is sent as "N", and Cliente as "C".
                spParametros.Adicionar_Parametro("@Origem_Vendedor", SqlDbType.Char, (origem == eOrigem_Vendedor_Titulo.Cliente ? "C" : "N"), false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // All four receivables fields are replaced before any row is read. An empty result
                // set leaves a zeroed header, empty lists and a zeroed receipts object.
                this.Resumo_Financeiro = new DadoFinanceiro();
                this.Resumo_Financeiro_Faixas = new List<DadoFinanceiroFaixa>();
                this.Resumo_Financeiro_Devedores = new List<DadoFinanceiroDevedor>();
                this.Resumo_Financeiro_Recebimento = new DadoFinanceiroRecebimento();

                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow rwCab = spParametros.Retorno_DataSet.Tables[0].Rows[0];
                    this.Resumo_Financeiro.Col_Qtde_Titulos = Convert.ToInt32(rwCab["Qtde_Titulos"]);
                    this.Resumo_Financeiro.Col_Valor_Total = Convert.ToDecimal(rwCab["Valor_Total"]);
                    this.Resumo_Financeiro.Col_Qtde_A_Vencer = Convert.ToInt32(rwCab["Qtde_A_Vencer"]);
                    this.Resumo_Financeiro.Col_Valor_A_Vencer = Convert.ToDecimal(rwCab["Valor_A_Vencer"]);
                    this.Resumo_Financeiro.Col_Qtde_Vencidos = Convert.ToInt32(rwCab["Qtde_Vencidos"]);
                    this.Resumo_Financeiro.Col_Valor_Vencido = Convert.ToDecimal(rwCab["Valor_Vencido"]);
                    this.Resumo_Financeiro.Col_Perc_Vencido = Convert.ToDecimal(rwCab["Perc_Vencido"]);
                    this.Resumo_Financeiro.Col_Maior_Atraso_Dias = Convert.ToInt32(rwCab["Maior_Atraso_Dias"]);
                    this.Resumo_Financeiro.Col_Data_Mais_Antigo_Vencido = rwCab["Data_Mais_Antigo_Vencido"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwCab["Data_Mais_Antigo_Vencido"]);
                    this.Resumo_Financeiro.Col_Qtde_Clientes = Convert.ToInt32(rwCab["Qtde_Clientes"]);
                    this.Resumo_Financeiro.Col_Qtde_Clientes_Vencido = Convert.ToInt32(rwCab["Qtde_Clientes_Vencido"]);
                }

                // Tables[1] to Tables[3] are indexed without checking the count. The procedure
                // must return all four result sets, even empty ones, or the call returns the
                // exception.
                foreach (DataRow rwFx in spParametros.Retorno_DataSet.Tables[1].Rows)
                {
                    var objFaixa = new DadoFinanceiroFaixa();
                    objFaixa.Col_Tipo = rwFx["Tipo"].ToString();
                    objFaixa.Col_Ordem = Convert.ToInt32(rwFx["Ordem"]);
                    objFaixa.Col_Faixa = rwFx["Faixa"].ToString();
                    objFaixa.Col_Qtde = Convert.ToInt32(rwFx["Qtde"]);
                    objFaixa.Col_Valor = Convert.ToDecimal(rwFx["Valor"]);

                    this.Resumo_Financeiro_Faixas.Add(objFaixa);
                }

                foreach (DataRow rwDv in spParametros.Retorno_DataSet.Tables[2].Rows)
                {
                    var objDev = new DadoFinanceiroDevedor();
                    // cust_pkey is kept untrimmed while cust_code is trimmed on the next line.
                    objDev.Col_Cust_Pkey = rwDv["cust_pkey"].ToString();
                    objDev.Col_Codigo = rwDv["cust_code"].ToString().Trim();
                    objDev.Col_Cliente = rwDv["Cliente"].ToString();
                    objDev.Col_Cidade = rwDv["Cidade"].ToString();
                    objDev.Col_Qtde_Titulos = Convert.ToInt32(rwDv["Qtde_Titulos"]);
                    objDev.Col_Valor_Em_Aberto = Convert.ToDecimal(rwDv["Valor_Em_Aberto"]);
                    objDev.Col_Qtde_Vencidos = Convert.ToInt32(rwDv["Qtde_Vencidos"]);
                    objDev.Col_Valor_Vencido = Convert.ToDecimal(rwDv["Valor_Vencido"]);
                    objDev.Col_Maior_Atraso_Dias = Convert.ToInt32(rwDv["Maior_Atraso_Dias"]);

                    this.Resumo_Financeiro_Devedores.Add(objDev);
                }

                // The receipts row is optional; without it Resumo_Financeiro_Recebimento keeps
                // zeros and null averages.
                if (spParametros.Retorno_DataSet.Tables[3].Rows.Count > 0)
                {
                    DataRow rwRec = spParametros.Retorno_DataSet.Tables[3].Rows[0];

                    this.Resumo_Financeiro_Recebimento.Col_Qtde_Movimentos = Convert.ToInt32(rwRec["Qtde_Movimentos"]);
                    this.Resumo_Financeiro_Recebimento.Col_Qtde_Titulos = Convert.ToInt32(rwRec["Qtde_Titulos"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Recebido = Convert.ToDecimal(rwRec["Valor_Recebido"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Em_Dia = Convert.ToDecimal(rwRec["Valor_Em_Dia"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Em_Atraso = Convert.ToDecimal(rwRec["Valor_Em_Atraso"]);
                    this.Resumo_Financeiro_Recebimento.Col_Perc_Em_Dia = Convert.ToDecimal(rwRec["Perc_Em_Dia"]);
                    this.Resumo_Financeiro_Recebimento.Col_Prazo_Medio_Dias = rwRec["Prazo_Medio_Dias"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwRec["Prazo_Medio_Dias"]);
                    this.Resumo_Financeiro_Recebimento.Col_Atraso_Medio_Dias = rwRec["Atraso_Medio_Dias"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(rwRec["Atraso_Medio_Dias"]);
                }

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                // Returned with whatever lists and objects were filled before the failure.
                return epa;
            }
        }
        #endregion

        #region Orcamentos
        /// <summary>
        /// Loads quotes for one seller, date range and optional branch. It reads a single header
        /// row and one row per position from two result sets.
        /// </summary>
        public Exception Carregar_Orcamentos(BriveVan.Objetos.clsVendedor vendedor, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo de orçamentos.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Orcamentos_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // Both fields are reset before reading, so the positions list is empty, not null,
                // when no positions come back.
                this.Resumo_Orcamentos = new DadoOrcamentos();
                this.Resumo_Orcamentos_Posicoes = new List<DadoOrcamentoPosicao>();

                // Without a header row the summary stays zeroed, while positions are still read
                // from Tables[1].
                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow rwCab = spParametros.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Orcamentos.Col_Qtde_Orcamentos = Convert.ToInt32(rwCab["Qtde_Orcamentos"]);
                    this.Resumo_Orcamentos.Col_Valor_Orcado = Convert.ToDecimal(rwCab["Valor_Orcado"]);
                    this.Resumo_Orcamentos.Col_Qtde_Clientes = Convert.ToInt32(rwCab["Qtde_Clientes"]);
                    this.Resumo_Orcamentos.Col_Ticket_Medio = Convert.ToDecimal(rwCab["Ticket_Medio"]);
                    this.Resumo_Orcamentos.Col_Qtde_Convertidos = Convert.ToInt32(rwCab["Qtde_Convertidos"]);
                    this.Resumo_Orcamentos.Col_Valor_Orcado_Convertido = Convert.ToDecimal(rwCab["Valor_Orcado_Convertido"]);
                    this.Resumo_Orcamentos.Col_Valor_Pedido_Convertido = Convert.ToDecimal(rwCab["Valor_Pedido_Convertido"]);
                    this.Resumo_Orcamentos.Col_Taxa_Conversao_Qtde = Convert.ToDecimal(rwCab["Taxa_Conversao_Qtde"]);
                    this.Resumo_Orcamentos.Col_Taxa_Conversao_Valor = Convert.ToDecimal(rwCab["Taxa_Conversao_Valor"]);
                    this.Resumo_Orcamentos.Col_Qtde_Aberto = Convert.ToInt32(rwCab["Qtde_Aberto"]);
                    this.Resumo_Orcamentos.Col_Valor_Aberto = Convert.ToDecimal(rwCab["Valor_Aberto"]);
                    this.Resumo_Orcamentos.Col_Qtde_Fechado = Convert.ToInt32(rwCab["Qtde_Fechado"]);
                    this.Resumo_Orcamentos.Col_Valor_Fechado = Convert.ToDecimal(rwCab["Valor_Fechado"]);
                    this.Resumo_Orcamentos.Col_Qtde_Parcial = Convert.ToInt32(rwCab["Qtde_Parcial"]);
                    this.Resumo_Orcamentos.Col_Valor_Parcial = Convert.ToDecimal(rwCab["Valor_Parcial"]);
                    this.Resumo_Orcamentos.Col_Qtde_Outras = Convert.ToInt32(rwCab["Qtde_Outras"]);
                    this.Resumo_Orcamentos.Col_Valor_Outras = Convert.ToDecimal(rwCab["Valor_Outras"]);
                    this.Resumo_Orcamentos.Col_Data_Corte_Vinculo = rwCab["Data_Corte_Vinculo"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rwCab["Data_Corte_Vinculo"]);
                    // Convert.ToBoolean requires a non-null bit or boolean here; DBNull fails the
                    // whole load.
                    this.Resumo_Orcamentos.Col_Vinculo_Confiavel = Convert.ToBoolean(rwCab["Vinculo_Confiavel"]);
                }

                // Tables[1] must exist even if empty; otherwise the indexer throws and the
                // exception is returned.
                foreach (DataRow rwPos in spParametros.Retorno_DataSet.Tables[1].Rows)
                {
                    var objPos = new DadoOrcamentoPosicao();
                    objPos.Col_Codigo = rwPos["Codigo"].ToString();
                    objPos.Col_Posicao = rwPos["Posicao"].ToString();
                    objPos.Col_Classificacao = rwPos["Classificacao"].ToString();
                    objPos.Col_Qtde = Convert.ToInt32(rwPos["Qtde"]);
                    objPos.Col_Valor = Convert.ToDecimal(rwPos["Valor"]);
                    objPos.Col_Qtde_Convertidos = Convert.ToInt32(rwPos["Qtde_Convertidos"]);
                    objPos.Col_Valor_Convertido = Convert.ToDecimal(rwPos["Valor_Convertido"]);
                    objPos.Col_Taxa_Conversao = Convert.ToDecimal(rwPos["Taxa_Conversao"]);

                    this.Resumo_Orcamentos_Posicoes.Add(objPos);
                }

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                return epa;
            }
        }
        #endregion 

        #region Carteira
        public Exception Carregar_Carteira_Clientes(BriveVan.Objetos.clsVendedor vendedor, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial, eUniverso_Carteira universo, int iOrdem_Faixa)
        {
            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para a lista de clientes da carteira.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Carteira_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // Example: Clientes_Atendidos is sent as "A", and Carteira_Cadastro as "C".
                spParametros.Adicionar_Parametro("@Universo", SqlDbType.Char, (universo == eUniverso_Carteira.Clientes_Atendidos ? "A" : "C"), false);
                // iOrdem_Faixa is sent as an Int with no range check.
                spParametros.Adicionar_Parametro("@Faixa_Recencia", SqlDbType.Int, iOrdem_Faixa, false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // DataTable.Copy returns a table with the same structure and rows that belongs to
                // no DataSet, so it stays usable after the DataSet is disposed below.
                this.Resumo_Carteira_Clientes = spParametros.Retorno_DataSet.Tables[0].Copy();

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                return epa;
            }
        }

        public Exception Carregar_Carteira(BriveVan.Objetos.clsVendedor vendedor, DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial, eUniverso_Carteira universo)
        {
            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID)) return new Exception("Vendedor não informado para o resumo de carteira.");

                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                CALTARIX.Stored_Procedure spParametros = new CALTARIX.Stored_Procedure("sp_Negocios_Vendedor_Resumo_Carteira_Carregar");
                spParametros.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spParametros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spParametros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                spParametros.Adicionar_Parametro("@site", SqlDbType.Char, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                spParametros.Adicionar_Parametro("@Universo", SqlDbType.Char, (universo == eUniverso_Carteira.Clientes_Atendidos ? "A" : "C"), false);

                myConexao.Carregar_Stored_Procedure(spParametros);

                // Both fields are replaced here, but Resumo_Carteira_Clientes is left as it was.
                this.Resumo_Carteira = new DadoCarteira();
                this.Resumo_Carteira_Recencia = new List<DadoCarteiraRecencia>();

                // Set before the row check, so the requested universe is reported even when the
                // header is missing.
                this.Resumo_Carteira.Col_Universo = universo;

                if (spParametros.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow rwCab = spParametros.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Carteira.Col_Qtde_Universo = Convert.ToInt32(rwCab["Qtde_Universo"]);
                    this.Resumo_Carteira.Col_Qtde_Ja_Compraram = Convert.ToInt32(rwCab["Qtde_Ja_Compraram"]);
                    this.Resumo_Carteira.Col_Qtde_Nunca_Compraram = Convert.ToInt32(rwCab["Qtde_Nunca_Compraram"]);
                    this.Resumo_Carteira.Col_Qtde_Positivados = Convert.ToInt32(rwCab["Qtde_Positivados"]);
                    this.Resumo_Carteira.Col_Perc_Positivacao = Convert.ToDecimal(rwCab["Perc_Positivacao"]);
                    this.Resumo_Carteira.Col_Perc_Positivacao_Compradores = Convert.ToDecimal(rwCab["Perc_Positivacao_Compradores"]);
                    this.Resumo_Carteira.Col_Qtde_Com_Compra_Janela = Convert.ToInt32(rwCab["Qtde_Com_Compra_Janela"]);
                    this.Resumo_Carteira.Col_Qtde_Mantidos = Convert.ToInt32(rwCab["Qtde_Mantidos"]);
                    this.Resumo_Carteira.Col_Qtde_Perdidos = Convert.ToInt32(rwCab["Qtde_Perdidos"]);
                    this.Resumo_Carteira.Col_Qtde_Novos = Convert.ToInt32(rwCab["Qtde_Novos"]);
                    this.Resumo_Carteira.Col_Qtde_Recuperados = Convert.ToInt32(rwCab["Qtde_Recuperados"]);
                    this.Resumo_Carteira.Col_Perc_Retencao = Convert.ToDecimal(rwCab["Perc_Retencao"]);
                    this.Resumo_Carteira.Col_Perc_Churn = Convert.ToDecimal(rwCab["Perc_Churn"]);
                    // The three dates are converted without a DBNull test, so the procedure must
                    // always return them filled when a header row exists.
                    this.Resumo_Carteira.Col_Data_Base = Convert.ToDateTime(rwCab["Data_Base"]);
                    this.Resumo_Carteira.Col_Janela_Inicio = Convert.ToDateTime(rwCab["Janela_Inicio"]);
                    this.Resumo_Carteira.Col_Janela_Anterior_Inicio = Convert.ToDateTime(rwCab["Janela_Anterior_Inicio"]);
                }

                // Tables[1] must be present, even if empty, or the call returns the indexer's
                // exception.
                foreach (DataRow rwRec in spParametros.Retorno_DataSet.Tables[1].Rows)
                {
                    var objRec = new DadoCarteiraRecencia();
                    objRec.Col_Ordem = Convert.ToInt32(rwRec["Ordem"]);
                    objRec.Col_Faixa = rwRec["Faixa"].ToString();
                    objRec.Col_Qtde = Convert.ToInt32(rwRec["Qtde"]);
                    objRec.Col_Perc = Convert.ToDecimal(rwRec["Perc"]);

                    this.Resumo_Carteira_Recencia.Add(objRec);
                }

                spParametros.Retorno_DataSet.Dispose();
                return null;
            }
            catch (Exception epa)
            {
                // Returned, not thrown; Resumo_Carteira may hold only the fields set before the
                // failure.
                return epa;
            }
        }
        #endregion
    }
}
