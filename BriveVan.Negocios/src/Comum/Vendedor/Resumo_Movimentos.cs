/*
 * Loads one salesperson's activity figures from stored procedures into public fields that callers
 * read after a load. Each Carregar_ method checks the salesperson and stamps Data_Hora_Consulta
 * with the server time. It then runs one procedure through the myConexao connection, which is not
 * declared in this class, resets its own fields and copies the result rows into the nested Dado
 * classes. Data_Hora_Consulta and the connection are the only state the methods share, so no
 * method needs another to have run first. Every failure comes back as a returned Exception and is
 * never thrown. The DataSet is disposed only after a successful copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Vendedor
{
    /// <summary>
    /// Holds the summary figures for one salesperson, one group of fields per Carregar_ method.
    /// Each method replaces only its own group, so groups loaded at different times can describe
    /// different filters. A group stays null until its method has run at least once.
    /// </summary>
    public class Resumo_Movimentos : ClasseBaseConexao
    {
        /// <summary>
        /// Written only by Carregar_Vendas. Check that method's return value before reading this
        /// field. After a failed call it may hold a partly filled new object, or the previous
        /// call's figures if the failure came before the reset.
        /// </summary>
        public DadoVendas Resumo_Vendas;
        /// <summary>
        /// Written only by Carregar_Faturamento, under the same rule as Resumo_Vendas: after a
        /// failed call it may be partly filled or left from the previous call.
        /// </summary>
        public DadoFaturamento Resumo_Faturamento;
        /// <summary>
        /// Carregar_Metas replaces this together with Resumo_Metas_Meses. After an empty first
        /// result set it is a default object whose Col_Ano stays 0 and whose Col_Tem_Meta is false.
        /// </summary>
        public DadoMetas Resumo_Metas;
        /// <summary>
        /// Holds one DadoMetaMes per row of the second result set, in the order the rows are
        /// returned. Nothing here adds missing months, so the list can be shorter than twelve
        /// entries or empty.
        /// </summary>
        public List<DadoMetaMes> Resumo_Metas_Meses;
        /// <summary>
        /// DateTime.MinValue means no Carregar_ call has reached the server yet.
        /// </summary>
        public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;
        public enum eOrigem_Vendedor_Titulo
        {
            Cliente = 0,
            Documento = 1
        }

        public enum eUniverso_Carteira
        {
            Carteira_Cadastro = 0,
            Clientes_Atendidos = 1
        }

        /// <summary>
        /// Carregar_Financeiro resets this field and the three after it together. After a
        /// successful call, all four therefore describe the same salesperson, branch filter, origin
        /// and date range.
        /// </summary>
        public DadoFinanceiro Resumo_Financeiro;
        /// <summary>
        /// Filled from the second result set in row order. Col_Tipo is copied along, so rows of
        /// different Tipo values can share this one list, and a caller that needs them apart must
        /// filter by it.
        /// </summary>
        public List<DadoFinanceiroFaixa> Resumo_Financeiro_Faixas;
        /// <summary>
        /// Debtor rows from the third result set. Nothing here sorts them, limits their number or
        /// removes duplicates.
        /// </summary>
        public List<DadoFinanceiroDevedor> Resumo_Financeiro_Devedores;
        /// <summary>
        /// Built from the first row of the fourth result set only. Any further rows in that table
        /// are ignored.
        /// </summary>
        public DadoFinanceiroRecebimento Resumo_Financeiro_Recebimento;

        /// <summary>
        /// Written by Carregar_Orcamentos. When the summary result set is empty, it is still
        /// replaced by a default object whose counts and values are all zero.
        /// </summary>
        public DadoOrcamentos Resumo_Orcamentos;
        /// <summary>
        /// One entry per row of the second result set of the quotes procedure, kept in the order
        /// returned.
        /// </summary>
        public List<DadoOrcamentoPosicao> Resumo_Orcamentos_Posicoes;

        /// <summary>
        /// Set only by Carregar_Carteira. Carregar_Carteira_Clientes calls the same procedure but
        /// never touches this field or Resumo_Carteira_Recencia.
        /// </summary>
        public DadoCarteira Resumo_Carteira;
        /// <summary>
        /// Recency rows from the second result set of Carregar_Carteira, in the order returned.
        /// </summary>
        public List<DadoCarteiraRecencia> Resumo_Carteira_Recencia;
        /// <summary>
        /// The columns are whatever the procedure returns, and no shape is enforced here.
        /// </summary>
        public DataTable Resumo_Carteira_Clientes;

        /// <summary>
        /// Holds one summary row of the orders procedure. The nullable members are the columns read
        /// with a DBNull test. The strings start empty, so a freshly reset object never holds null
        /// strings.
        /// </summary>
        public class DadoVendas
        {
            public int Col_Qtde_Pedidos { get; set; }
            public decimal Col_Valor_Total { get; set; }
            /// <summary>
            /// Copied as the procedure computes it. Nothing here divides Col_Valor_Total by
            /// Col_Qtde_Pedidos, so the two can disagree only if the procedure makes them.
            /// </summary>
            public decimal Col_Ticket_Medio { get; set; }
            public int Col_Qtde_Clientes_Atendidos { get; set; }
            public decimal Col_Valor_Medio_Por_Cliente { get; set; }
            public decimal Col_Desconto_Medio_Perc { get; set; }
            public int Col_Qtde_Pedidos_Com_Desconto { get; set; }
            public DateTime? Col_Data_Primeiro_Pedido { get; set; }
            public string Col_Numero_Primeiro_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeiro_Pedido { get; set; }
            public DateTime? Col_Data_Ultimo_Pedido { get; set; }
            public string Col_Numero_Ultimo_Pedido { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultimo_Pedido { get; set; }
            /// <summary>
            /// Null when the column is NULL, while 0 is a value the procedure actually returned. A
            /// caller should tell the two apart instead of treating null as zero.
            /// </summary>
            public int? Col_Dias_Desde_Ultimo_Pedido { get; set; }
            public int Col_Qtde_Pedidos_Anterior { get; set; }
            public decimal Col_Valor_Total_Anterior { get; set; }
            public decimal? Col_Variacao_Perc { get; set; }
            /// <summary>
            /// The faturados, parciais, pendentes and cancelados count/value pairs are copied one
            /// by one. Nothing checks that their counts add up to Col_Qtde_Pedidos.
            /// </summary>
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
        /// Holds one invoice summary row. Net values sit beside gross ones, and each comes from its
        /// own column. For example, Col_Valor_Liquido is not computed here as Col_Valor_Total minus
        /// Col_Valor_Devolucoes.
        /// </summary>
        public class DadoFaturamento
        {
            public int Col_Qtde_Notas { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public decimal Col_Valor_Produtos { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
            public int Col_Qtde_Clientes_Faturados { get; set; }
            public int Col_Qtde_Devolucoes { get; set; }
            public decimal Col_Valor_Devolucoes { get; set; }
            public decimal Col_Valor_Devolucoes_Produtos { get; set; }
            public decimal Col_Valor_Liquido { get; set; }
            public decimal Col_Valor_Produtos_Liquido { get; set; }
            /// <summary>
            /// Not nullable, unlike the variation percentages. The procedure must return a number
            /// here, such as 0, even for a range with no invoices.
            /// </summary>
            public decimal Col_Perc_Devolucao { get; set; }
            public DateTime? Col_Data_Primeira_Nota { get; set; }
            public string Col_Numero_Primeira_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Primeira_Nota { get; set; }
            public DateTime? Col_Data_Ultima_Nota { get; set; }
            public string Col_Numero_Ultima_Nota { get; set; } = string.Empty;
            public decimal? Col_Valor_Ultima_Nota { get; set; }
            public int? Col_Dias_Desde_Ultima_Nota { get; set; }
            // Comparativo com o período imediatamente anterior
            public int Col_Qtde_Notas_Anterior { get; set; }
            public decimal Col_Valor_Total_Anterior { get; set; }
            public decimal? Col_Variacao_Perc { get; set; }
            // Comparativo mesmo período do ano anterior
            public int Col_Qtde_Notas_Ano_Anterior { get; set; }
            public decimal Col_Valor_Total_Ano_Anterior { get; set; }
            public decimal? Col_Variacao_Ano_Perc { get; set; }
        }

        /// <summary>
        /// Holds the year-level target figures. Each realised amount comes in two forms, for the
        /// whole year and accumulated, and both are copied exactly as the procedure returns them.
        /// </summary>
        public class DadoMetas
        {
            public int Col_Ano { get; set; }
            public int Col_Mes_Referencia { get; set; }
            public bool Col_Ano_Corrente { get; set; }
            /// <summary>
            /// False both when the procedure returns false and when no summary row came back, since
            /// the reset object keeps the bool default.
            /// </summary>
            public bool Col_Tem_Meta { get; set; }
            public decimal Col_Meta_Anual { get; set; }
            public decimal Col_Meta_Acumulada { get; set; }
            public decimal Col_Realizado_Pedidos_Ano { get; set; }
            public decimal Col_Realizado_Pedidos_Acumulado { get; set; }
            public decimal Col_Realizado_Faturamento_Ano { get; set; }
            public decimal Col_Realizado_Faturamento_Acumulado { get; set; }
        }

        /// <summary>
        /// One month of targets, filled from a row of the second result set of the targets
        /// procedure. Only the two attainment values may be null.
        /// </summary>
        public class DadoMetaMes
        {
            public int Col_Mes { get; set; }
            public string Col_Mes_Nome { get; set; } = string.Empty;
            public decimal Col_Meta { get; set; }
            public decimal Col_Realizado_Pedidos { get; set; }
            public decimal Col_Realizado_Faturamento { get; set; }
            public decimal? Col_Atingimento_Pedidos { get; set; }
            public decimal? Col_Atingimento_Faturamento { get; set; }
            /// <summary>
            /// Copied, not derived. Nothing here subtracts Col_Meta from Col_Realizado_Pedidos, so
            /// the sign convention is whatever the procedure uses.
            /// </summary>
            public decimal Col_Diferenca_Pedidos { get; set; }
            public decimal Col_Diferenca_Faturamento { get; set; }
        }

        /// <summary>
        /// Receivables summary taken from the first row of the first result set of the financial
        /// procedure. Only the oldest overdue date is nullable.
        /// </summary>
        public class DadoFinanceiro
        {
            public int Col_Qtde_Titulos { get; set; }
            public decimal Col_Valor_Total { get; set; }
            public int Col_Qtde_A_Vencer { get; set; }
            public decimal Col_Valor_A_Vencer { get; set; }
            public int Col_Qtde_Vencidos { get; set; }
            public decimal Col_Valor_Vencido { get; set; }
            public decimal Col_Perc_Vencido { get; set; }
            /// <summary>
            /// Not nullable, so the procedure must send a number such as 0 even when nothing is
            /// overdue. A NULL here makes the whole load fail.
            /// </summary>
            public int Col_Maior_Atraso_Dias { get; set; }
            public DateTime? Col_Data_Mais_Antigo_Vencido { get; set; }
            public int Col_Qtde_Clientes { get; set; }
            public int Col_Qtde_Clientes_Vencido { get; set; }
        }

        /// <summary>
        /// One band row of receivables. Col_Tipo and Col_Ordem are copied as returned, and nothing
        /// here groups or orders by them.
        /// </summary>
        public class DadoFinanceiroFaixa
        {
            public string Col_Tipo { get; set; } = string.Empty;
            public int Col_Ordem { get; set; }
            public string Col_Faixa { get; set; } = string.Empty;
            public int Col_Qtde { get; set; }
            public decimal Col_Valor { get; set; }
        }

        /// <summary>
        /// One debtor row from the third result set. Text columns are copied untrimmed, except the
        /// customer code.
        /// </summary>
        public class DadoFinanceiroDevedor
        {
            /// <summary>
            /// Compare this key in its stored, untrimmed form. For example, "A1  " compared with ==
            /// against a trimmed "A1" does not match.
            /// </summary>
            public string Col_Cust_Pkey { get; set; } = string.Empty;
            public string Col_Codigo { get; set; } = string.Empty;
            public string Col_Cliente { get; set; } = string.Empty;
            public string Col_Cidade { get; set; } = string.Empty;
            public int Col_Qtde_Titulos { get; set; }
            public decimal Col_Valor_Em_Aberto { get; set; }
            public int Col_Qtde_Vencidos { get; set; }
            public decimal Col_Valor_Vencido { get; set; }
            public int Col_Maior_Atraso_Dias { get; set; }
        }

        /// <summary>
        /// Receipt figures from the fourth result set. Only the two day averages can be null.
        /// </summary>
        public class DadoFinanceiroRecebimento
        {
            public int Col_Qtde_Movimentos { get; set; }
            public int Col_Qtde_Titulos { get; set; }
            public decimal Col_Valor_Recebido { get; set; }
            public decimal Col_Valor_Em_Dia { get; set; }
            public decimal Col_Valor_Em_Atraso { get; set; }
            public decimal Col_Perc_Em_Dia { get; set; }
            /// <summary>
            /// Null when the column is NULL, which keeps it apart from a true average of 0 days.
            /// </summary>
            public decimal? Col_Prazo_Medio_Dias { get; set; }
            public decimal? Col_Atraso_Medio_Dias { get; set; }
        }

        /// <summary>
        /// Quote summary row. The conversion rates are copied from the procedure and not computed
        /// here, so this code has no division of its own to guard.
        /// </summary>
        public class DadoOrcamentos
        {
            public int Col_Qtde_Orcamentos { get; set; }
            public decimal Col_Valor_Orcado { get; set; }
            public int Col_Qtde_Clientes { get; set; }
            public decimal Col_Ticket_Medio { get; set; }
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
            /// <summary>
            /// The only nullable member. Col_Vinculo_Confiavel after it is a plain bool and must
            /// never come back NULL.
            /// </summary>
            public DateTime? Col_Data_Corte_Vinculo { get; set; }
            public bool Col_Vinculo_Confiavel { get; set; }
        }

        /// <summary>
        /// One quote position row. Its three text members are copied without trimming.
        /// </summary>
        public class DadoOrcamentoPosicao
        {
            public string Col_Codigo { get; set; } = string.Empty;
            public string Col_Posicao { get; set; } = string.Empty;
            public string Col_Classificacao { get; set; } = string.Empty;
            public int Col_Qtde { get; set; }
            public decimal Col_Valor { get; set; }
            public int Col_Qtde_Convertidos { get; set; }
            public decimal Col_Valor_Convertido { get; set; }
            /// <summary>
            /// Copied as returned. Nothing here divides Col_Qtde_Convertidos by Col_Qtde.
            /// </summary>
            public decimal Col_Taxa_Conversao { get; set; }
        }

        /// <summary>
        /// Portfolio summary for one universe. Col_Universo comes from the caller's argument, and
        /// every other member comes from the first summary row.
        /// </summary>
        public class DadoCarteira
        {
            // Configuração da janela
            public eUniverso_Carteira Col_Universo { get; set; }
            /// <summary>
            /// These window dates stay at DateTime.MinValue until a summary row fills them.
            /// </summary>
            public DateTime Col_Data_Base { get; set; } = DateTime.MinValue;
            public DateTime Col_Janela_Inicio { get; set; } = DateTime.MinValue;
            public DateTime Col_Janela_Anterior_Inicio { get; set; } = DateTime.MinValue;

            // Universo e snapshots
            public int Col_Qtde_Universo { get; set; }
            /// <summary>
            /// The counts are copied one by one. Nothing here checks that Col_Qtde_Ja_Compraram
            /// plus Col_Qtde_Nunca_Compraram equals Col_Qtde_Universo.
            /// </summary>
            public int Col_Qtde_Ja_Compraram { get; set; }
            public int Col_Qtde_Nunca_Compraram { get; set; }
            public int Col_Qtde_Positivados { get; set; }
            public decimal Col_Perc_Positivacao { get; set; }
            public decimal Col_Perc_Positivacao_Compradores { get; set; }

            // Comparativo entre janelas
            public int Col_Qtde_Com_Compra_Janela { get; set; }
            /// <summary>
            /// The mantidos, perdidos, novos and recuperados counts come straight from the
            /// procedure, as do the two percentages after them. No value here is derived from
            /// another.
            /// </summary>
            public int Col_Qtde_Mantidos { get; set; }
            public int Col_Qtde_Perdidos { get; set; }
            public int Col_Qtde_Novos { get; set; }
            public int Col_Qtde_Recuperados { get; set; }
            public decimal Col_Perc_Retencao { get; set; }
            public decimal Col_Perc_Churn { get; set; }
        }

        /// <summary>
        /// One recency band of the portfolio, copied from the second result set of the carteira
        /// procedure in the order returned.
        /// </summary>
        public class DadoCarteiraRecencia
        {
            public int Col_Ordem { get; set; }
            public string Col_Faixa { get; set; } = string.Empty;
            public int Col_Qtde { get; set; }
            public decimal Col_Perc { get; set; }
        }

        /// <summary>
        /// The constructors only pass their arguments to ClasseBaseConexao.
        /// </summary>
        public Resumo_Movimentos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Resumo_Movimentos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Resumo_Movimentos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads the order summary into Resumo_Vendas. Like every Carregar_ method here, it never
        /// throws. It returns null on success and the caught or built exception on failure, so
        /// callers must check the return value. A null vendedor or a blank ID returns before any
        /// query and leaves every field as it was.
        /// </summary>
        public Exception Carregar_Vendas(clsVendedor vendedor,
                                         DateTime dtData_Inicial,
                                         DateTime dtData_Final,
                                         clsFilial objFilial)
        {
            // The same object carries the parameters in and the result out, so Retorno_DataSet is
            // read from the spSP that was passed to Carregar_Stored_Procedure.
            Stored_Procedure spSP;
            DataRow drLinha;

            // The whole body sits in one try. A failure in the server-time call, the procedure, a
            // table index or any conversion therefore becomes the return value instead of
            // propagating.
            try
            {
                // IsNullOrWhiteSpace rejects "   " just as it rejects null. Because this return
                // comes first, Data_Hora_Consulta still shows the time of the previous call.
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo de movimentos.");

                // This is read before the procedure runs, so it marks the server time at the start
                // of the query. Every Carregar_ call overwrites it, including one whose query then
                // fails, so it describes only the most recent call and not each group.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                // The other Carregar_ methods differ from this one mainly in the procedure name,
                // the parameters they add and the columns they read.
                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Movimentos_Carregar");
                // Sent as a Char parameter exactly as held in ID, with no trimming or padding done
                // here.
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                // Both dates are sent unchanged. Nothing here checks that dtData_Inicial is not
                // after dtData_Final, so a reversed range reaches the procedure as given.
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // With no branch, NULL goes to @site instead of an ID.
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // If this call throws, the reset below never runs. Resumo_Vendas then keeps the
                // previous call's figures, while Data_Hora_Consulta already shows the new time.
                myConexao.Carregar_Stored_Procedure(spSP);

                // Replaced before the row check. An empty result then leaves a fresh object of
                // zeros, nulls and empty strings rather than the figures of the previous call.
                Resumo_Vendas = new DadoVendas();

                // No row counts as success, not as an error.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return null;

                // Only the first row is read, and any further rows in the table are ignored.
                drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so these columns must
                // never come back NULL. Only the columns tested against DBNull may be NULL. A
                // throw here is caught and returned, and the fields set before it keep their
                // values.
                Resumo_Vendas.Col_Qtde_Pedidos = System.Convert.ToInt32(drLinha["Qtde_Pedidos"]);
                // Convert.ToInt32 on a decimal column rounds to the nearest even number, so 2.5
                // gives 2 and 3.5 gives 4. A value beyond int range throws OverflowException, and
                // that exception is returned.
                Resumo_Vendas.Col_Valor_Total = System.Convert.ToDecimal(drLinha["Valor_Total"]);
                Resumo_Vendas.Col_Ticket_Medio = System.Convert.ToDecimal(drLinha["Ticket_Medio"]);
                Resumo_Vendas.Col_Qtde_Clientes_Atendidos = System.Convert.ToInt32(drLinha["Qtde_Clientes_Atendidos"]);
                Resumo_Vendas.Col_Valor_Medio_Por_Cliente = System.Convert.ToDecimal(drLinha["Valor_Medio_Por_Cliente"]);
                Resumo_Vendas.Col_Desconto_Medio_Perc = System.Convert.ToDecimal(drLinha["Desconto_Medio_Perc"]);
                Resumo_Vendas.Col_Qtde_Pedidos_Com_Desconto = System.Convert.ToInt32(drLinha["Qtde_Pedidos_Com_Desconto"]);


                // A NULL first order date stays null instead of becoming DateTime.MinValue, so it
                // cannot be confused with a real date.
                Resumo_Vendas.Col_Data_Primeiro_Pedido = (drLinha["Data_Primeiro_Pedido"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Primeiro_Pedido"]));
                // DBNull.ToString() gives an empty string, so a NULL number becomes "" instead of
                // throwing. Trim strips any padding.
                Resumo_Vendas.Col_Numero_Primeiro_Pedido = drLinha["Numero_Primeiro_Pedido"].ToString().Trim();
                // The value tests read the column twice, once for the DBNull check and once for
                // the conversion, and both reads return the same stored object.
                Resumo_Vendas.Col_Valor_Primeiro_Pedido = (drLinha["Valor_Primeiro_Pedido"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Valor_Primeiro_Pedido"]));
                Resumo_Vendas.Col_Data_Ultimo_Pedido = (drLinha["Data_Ultimo_Pedido"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Ultimo_Pedido"]));
                Resumo_Vendas.Col_Numero_Ultimo_Pedido = drLinha["Numero_Ultimo_Pedido"].ToString().Trim();
                Resumo_Vendas.Col_Valor_Ultimo_Pedido = (drLinha["Valor_Ultimo_Pedido"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Valor_Ultimo_Pedido"]));
                // Null here means the column was NULL, while 0 is a count the procedure actually
                // returned.
                Resumo_Vendas.Col_Dias_Desde_Ultimo_Pedido = (drLinha["Dias_Desde_Ultimo_Pedido"] == DBNull.Value ? (int?)null : System.Convert.ToInt32(drLinha["Dias_Desde_Ultimo_Pedido"]));

                // The previous-period count and total are not nullable. A previous period with no
                // orders must come back as 0 and not as NULL.
                Resumo_Vendas.Col_Qtde_Pedidos_Anterior = System.Convert.ToInt32(drLinha["Qtde_Pedidos_Anterior"]);
                Resumo_Vendas.Col_Valor_Total_Anterior = System.Convert.ToDecimal(drLinha["Valor_Total_Anterior"]);
                // A NULL column stays null rather than becoming zero, so a missing variation is
                // not shown as 0%.
                Resumo_Vendas.Col_Variacao_Perc = (drLinha["Variacao_Perc"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Variacao_Perc"]));

                // The status pairs are filled in order. A NULL in a later pair throws after the
                // earlier pairs are already set on the new object.
                Resumo_Vendas.Col_Qtde_Faturados = System.Convert.ToInt32(drLinha["Qtde_Faturados"]);
                Resumo_Vendas.Col_Valor_Faturados = System.Convert.ToDecimal(drLinha["Valor_Faturados"]);
                Resumo_Vendas.Col_Qtde_Parciais = System.Convert.ToInt32(drLinha["Qtde_Parciais"]);
                Resumo_Vendas.Col_Valor_Parciais = System.Convert.ToDecimal(drLinha["Valor_Parciais"]);
                Resumo_Vendas.Col_Qtde_Pendentes = System.Convert.ToInt32(drLinha["Qtde_Pendentes"]);
                Resumo_Vendas.Col_Valor_Pendentes = System.Convert.ToDecimal(drLinha["Valor_Pendentes"]);
                Resumo_Vendas.Col_Qtde_Cancelados = System.Convert.ToInt32(drLinha["Qtde_Cancelados"]);
                Resumo_Vendas.Col_Valor_Cancelados = System.Convert.ToDecimal(drLinha["Valor_Cancelados"]);
                Resumo_Vendas.Col_Saldo_A_Faturar = System.Convert.ToDecimal(drLinha["Saldo_A_Faturar"]);

                // Every value has been copied into plain properties by this point, so the DataSet
                // is no longer needed.
                spSP.Retorno_DataSet.Dispose();

                // A null return is the only sign of success. Callers test it against null before
                // reading Resumo_Vendas.
                return null;
            }
            catch (Exception ex)
            {
                // Returned as caught, so its message and stack trace still point at the failing
                // call or conversion.
                return ex;
            }
        }

        /// <summary>
        /// Loads the invoice summary into Resumo_Faturamento. The return contract, filters and
        /// empty-result handling are the same as in Carregar_Vendas.
        /// </summary>
        public Exception Carregar_Faturamento(clsVendedor vendedor,
                                              DateTime dtData_Inicial,
                                              DateTime dtData_Final,
                                              clsFilial objFilial)
        {
            Stored_Procedure spSP;
            DataRow drLinha;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo de faturamento.");

                // Stamped before the query, as in Carregar_Vendas. A screen that shows sales and
                // invoice figures together sees only the time of whichever load ran last.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Faturamento_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // Same @site rule as the orders load: a null objFilial sends DBNull, and otherwise
                // its ID is sent.
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                myConexao.Carregar_Stored_Procedure(spSP);

                // Reset before the row check, so no row returns success with an object holding
                // only defaults.
                this.Resumo_Faturamento = new DadoFaturamento();

                // An empty first table returns success with the default object, just as in
                // Carregar_Vendas.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return null;

                // Only the first invoice summary row is read.
                drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                this.Resumo_Faturamento.Col_Qtde_Notas = System.Convert.ToInt32(drLinha["Qtde_Notas"]);
                this.Resumo_Faturamento.Col_Valor_Total = System.Convert.ToDecimal(drLinha["Valor_Total"]);
                this.Resumo_Faturamento.Col_Valor_Produtos = System.Convert.ToDecimal(drLinha["Valor_Produtos"]);
                this.Resumo_Faturamento.Col_Ticket_Medio = System.Convert.ToDecimal(drLinha["Ticket_Medio"]);
                this.Resumo_Faturamento.Col_Qtde_Clientes_Faturados = System.Convert.ToInt32(drLinha["Qtde_Clientes_Faturados"]);
                this.Resumo_Faturamento.Col_Qtde_Devolucoes = System.Convert.ToInt32(drLinha["Qtde_Devolucoes"]);
                this.Resumo_Faturamento.Col_Valor_Devolucoes = System.Convert.ToDecimal(drLinha["Valor_Devolucoes"]);
                this.Resumo_Faturamento.Col_Valor_Devolucoes_Produtos = System.Convert.ToDecimal(drLinha["Valor_Devolucoes_Produtos"]);
                // The net values are read from their own columns and not computed from the gross
                // and returned amounts.
                this.Resumo_Faturamento.Col_Valor_Liquido = System.Convert.ToDecimal(drLinha["Valor_Liquido"]);
                this.Resumo_Faturamento.Col_Valor_Produtos_Liquido = System.Convert.ToDecimal(drLinha["Valor_Produtos_Liquido"]);
                this.Resumo_Faturamento.Col_Perc_Devolucao = System.Convert.ToDecimal(drLinha["Perc_Devolucao"]);

                this.Resumo_Faturamento.Col_Data_Primeira_Nota = (drLinha["Data_Primeira_Nota"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Primeira_Nota"]));
                // Trimmed like the order numbers, while the customer and band texts in the other
                // loads are not.
                this.Resumo_Faturamento.Col_Numero_Primeira_Nota = drLinha["Numero_Primeira_Nota"].ToString().Trim();
                this.Resumo_Faturamento.Col_Valor_Primeira_Nota = (drLinha["Valor_Primeira_Nota"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Valor_Primeira_Nota"]));
                this.Resumo_Faturamento.Col_Data_Ultima_Nota = (drLinha["Data_Ultima_Nota"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Ultima_Nota"]));
                this.Resumo_Faturamento.Col_Numero_Ultima_Nota = drLinha["Numero_Ultima_Nota"].ToString().Trim();
                this.Resumo_Faturamento.Col_Valor_Ultima_Nota = (drLinha["Valor_Ultima_Nota"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Valor_Ultima_Nota"]));
                this.Resumo_Faturamento.Col_Dias_Desde_Ultima_Nota = (drLinha["Dias_Desde_Ultima_Nota"] == DBNull.Value ? (int?)null : System.Convert.ToInt32(drLinha["Dias_Desde_Ultima_Nota"]));

                // The previous-period count and total must be non-NULL. Only the variation beside
                // them may be NULL.
                this.Resumo_Faturamento.Col_Qtde_Notas_Anterior = System.Convert.ToInt32(drLinha["Qtde_Notas_Anterior"]);
                this.Resumo_Faturamento.Col_Valor_Total_Anterior = System.Convert.ToDecimal(drLinha["Valor_Total_Anterior"]);
                this.Resumo_Faturamento.Col_Variacao_Perc = (drLinha["Variacao_Perc"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Variacao_Perc"]));

                // A NULL year-over-year variation stays null instead of becoming zero.
                this.Resumo_Faturamento.Col_Qtde_Notas_Ano_Anterior = System.Convert.ToInt32(drLinha["Qtde_Notas_Ano_Anterior"]);
                this.Resumo_Faturamento.Col_Valor_Total_Ano_Anterior = System.Convert.ToDecimal(drLinha["Valor_Total_Ano_Anterior"]);
                this.Resumo_Faturamento.Col_Variacao_Ano_Perc = (drLinha["Variacao_Ano_Perc"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Variacao_Ano_Perc"]));

                // Reached only when every conversion succeeded. A throw jumps to the catch before
                // this line.
                spSP.Retorno_DataSet.Dispose();

                // Null signals that Resumo_Faturamento is complete for these filters.
                return null;
            }
            catch (Exception ex)
            {
                // The returned exception may follow a partly filled Resumo_Faturamento, since it
                // was already replaced before the row was read.
                return ex;
            }
        }

        /// <summary>
        /// Loads the targets for iAno into Resumo_Metas and one entry per month row into
        /// Resumo_Metas_Meses. No branch or date filter applies, and iAno is passed without a range
        /// check.
        /// </summary>
        public Exception Carregar_Metas(clsVendedor vendedor, int iAno)
        {
            Stored_Procedure spSP;
            DataRow drLinha;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo de metas.");

                // Stamped even though this load takes no dates, so Data_Hora_Consulta can follow a
                // targets load rather than the last date-filtered one.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Metas_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                // The year is the only filter besides the salesperson. The branch and date filters
                // used by the other loads play no part here.
                spSP.Adicionar_Parametro("@Ano", SqlDbType.Int, iAno, false);
                // If this throws, neither Resumo_Metas nor Resumo_Metas_Meses is reset, and both
                // keep the values of the earlier call.
                myConexao.Carregar_Stored_Procedure(spSP);

                // Both are replaced on every call, so the month list never keeps rows from an
                // earlier year or salesperson.
                this.Resumo_Metas = new DadoMetas();
                this.Resumo_Metas_Meses = new List<DadoMetaMes>();

                // Unlike the sales and invoice loads, an empty first table does not end the
                // method, and the month table is still read.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first row of the summary table is used.
                    drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                    // Taken from the row and not from iAno. With an empty summary table Col_Ano
                    // stays 0, even though iAno was sent.
                    this.Resumo_Metas.Col_Ano = System.Convert.ToInt32(drLinha["Ano"]);
                    this.Resumo_Metas.Col_Mes_Referencia = System.Convert.ToInt32(drLinha["Mes_Referencia"]);
                    // Convert.ToBoolean accepts bit and numeric values but throws on DBNull.
                    this.Resumo_Metas.Col_Ano_Corrente = System.Convert.ToBoolean(drLinha["Ano_Corrente"]);
                    this.Resumo_Metas.Col_Tem_Meta = System.Convert.ToBoolean(drLinha["Tem_Meta"]);
                    // Meta_Anual and the realised totals are non-NULL decimals, so the procedure
                    // must return 0 rather than NULL for a year without targets.
                    this.Resumo_Metas.Col_Meta_Anual = System.Convert.ToDecimal(drLinha["Meta_Anual"]);
                    this.Resumo_Metas.Col_Meta_Acumulada = System.Convert.ToDecimal(drLinha["Meta_Acumulada"]);
                    this.Resumo_Metas.Col_Realizado_Pedidos_Ano = System.Convert.ToDecimal(drLinha["Realizado_Pedidos_Ano"]);
                    this.Resumo_Metas.Col_Realizado_Pedidos_Acumulado = System.Convert.ToDecimal(drLinha["Realizado_Pedidos_Acumulado"]);
                    this.Resumo_Metas.Col_Realizado_Faturamento_Ano = System.Convert.ToDecimal(drLinha["Realizado_Faturamento_Ano"]);
                    this.Resumo_Metas.Col_Realizado_Faturamento_Acumulado = System.Convert.ToDecimal(drLinha["Realizado_Faturamento_Acumulado"]);
                }

                // The months must be the second result set. If fewer tables come back, the index
                // throws and the exception is returned after Resumo_Metas has already been reset.
                // The list follows row order, and nothing is sorted here.
                foreach (DataRow drLinha2 in spSP.Retorno_DataSet.Tables[1].Rows)
                {
                    // A new object per row, so entries in the list never share state.
                    DadoMetaMes objMes = new DadoMetaMes();

                    // Copied as returned. Nothing checks that it lies between 1 and 12 or that
                    // each month appears only once.
                    objMes.Col_Mes = System.Convert.ToInt32(drLinha2["Mes"]);
                    // Not trimmed, unlike the order and invoice numbers, so any padding the
                    // procedure returns is kept.
                    objMes.Col_Mes_Nome = drLinha2["Mes_Nome"].ToString();
                    objMes.Col_Meta = System.Convert.ToDecimal(drLinha2["Meta"]);
                    objMes.Col_Realizado_Pedidos = System.Convert.ToDecimal(drLinha2["Realizado_Pedidos"]);
                    // Both realised amounts are non-nullable, so a month with no activity must
                    // come back as 0.
                    objMes.Col_Realizado_Faturamento = System.Convert.ToDecimal(drLinha2["Realizado_Faturamento"]);
                    // A NULL attainment stays null, so it is not shown as 0%.
                    objMes.Col_Atingimento_Pedidos = (drLinha2["Atingimento_Pedidos"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha2["Atingimento_Pedidos"]));
                    objMes.Col_Atingimento_Faturamento = (drLinha2["Atingimento_Faturamento"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha2["Atingimento_Faturamento"]));
                    objMes.Col_Diferenca_Pedidos = System.Convert.ToDecimal(drLinha2["Diferenca_Pedidos"]);
                    objMes.Col_Diferenca_Faturamento = System.Convert.ToDecimal(drLinha2["Diferenca_Faturamento"]);

                    // A conversion failure on a later row returns the exception with the earlier
                    // rows already added, so the list can be partial.
                    this.Resumo_Metas_Meses.Add(objMes);
                }

                // Disposed only after both tables have been copied into Resumo_Metas and
                // Resumo_Metas_Meses.
                spSP.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                // If the returned exception came from the month loop, Resumo_Metas may already be
                // filled while Resumo_Metas_Meses is incomplete.
                return ex;
            }
        }

        /// <summary>
        /// Loads receivables from four result sets read by fixed index: the summary (0), the bands
        /// (1), the debtors (2) and the receipts (3). The procedure must keep that order. The
        /// parameter order differs from the other loads here: the branch comes before origem and
        /// the dates.
        /// </summary>
        public Exception Carregar_Financeiro(clsVendedor vendedor,
                                             clsFilial objFilial,
                                             eOrigem_Vendedor_Titulo origem,
                                             DateTime dtData_Inicial,
                                             DateTime dtData_Final)
        {
            Stored_Procedure spSP;
            DataRow drLinha;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo financeiro.");

                // Stamped before the query, like every other load, even though this one fills four
                // groups at once.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Financeiro_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                // Same null-for-no-branch rule as the other loads: a null objFilial sends DBNull.
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // Cliente sends "C". Every other value sends "N", including Documento and any
                // undefined value cast to the enum.
                spSP.Adicionar_Parametro("@Origem_Vendedor", SqlDbType.Char, (origem == eOrigem_Vendedor_Titulo.Cliente ? "C" : "N"), false);
                // The dates are sent unchecked, as in the other loads, only later in the parameter
                // list.
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // If this throws, all four financial groups keep the values of the previous call.
                myConexao.Carregar_Stored_Procedure(spSP);

                // All four groups are reset first. An empty result set therefore leaves its group
                // at defaults while the others may still be filled.
                this.Resumo_Financeiro = new DadoFinanceiro();
                this.Resumo_Financeiro_Faixas = new List<DadoFinanceiroFaixa>();
                this.Resumo_Financeiro_Devedores = new List<DadoFinanceiroDevedor>();
                this.Resumo_Financeiro_Recebimento = new DadoFinanceiroRecebimento();

                // An empty summary table does not end the method. The band, debtor and receipt
                // tables are still read.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Financeiro.Col_Qtde_Titulos = System.Convert.ToInt32(drLinha["Qtde_Titulos"]);
                    this.Resumo_Financeiro.Col_Valor_Total = System.Convert.ToDecimal(drLinha["Valor_Total"]);
                    this.Resumo_Financeiro.Col_Qtde_A_Vencer = System.Convert.ToInt32(drLinha["Qtde_A_Vencer"]);
                    this.Resumo_Financeiro.Col_Valor_A_Vencer = System.Convert.ToDecimal(drLinha["Valor_A_Vencer"]);
                    this.Resumo_Financeiro.Col_Qtde_Vencidos = System.Convert.ToInt32(drLinha["Qtde_Vencidos"]);
                    this.Resumo_Financeiro.Col_Valor_Vencido = System.Convert.ToDecimal(drLinha["Valor_Vencido"]);
                    this.Resumo_Financeiro.Col_Perc_Vencido = System.Convert.ToDecimal(drLinha["Perc_Vencido"]);
                    // Not nullable, so "no delay" must arrive as a number such as 0. Only the
                    // oldest overdue date below may be NULL.
                    this.Resumo_Financeiro.Col_Maior_Atraso_Dias = System.Convert.ToInt32(drLinha["Maior_Atraso_Dias"]);
                    this.Resumo_Financeiro.Col_Data_Mais_Antigo_Vencido = (drLinha["Data_Mais_Antigo_Vencido"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Mais_Antigo_Vencido"]));
                    this.Resumo_Financeiro.Col_Qtde_Clientes = System.Convert.ToInt32(drLinha["Qtde_Clientes"]);
                    this.Resumo_Financeiro.Col_Qtde_Clientes_Vencido = System.Convert.ToInt32(drLinha["Qtde_Clientes_Vencido"]);
                }

                // Band rows keep the procedure's order. Col_Ordem is read but nothing here sorts
                // by it.
                foreach (DataRow drLinha2 in spSP.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoFinanceiroFaixa objFaixa = new DadoFinanceiroFaixa();

                    // Tipo and Faixa are copied untrimmed and may be empty strings if the columns
                    // are NULL.
                    objFaixa.Col_Tipo = drLinha2["Tipo"].ToString();
                    objFaixa.Col_Ordem = System.Convert.ToInt32(drLinha2["Ordem"]);
                    objFaixa.Col_Faixa = drLinha2["Faixa"].ToString();
                    objFaixa.Col_Qtde = System.Convert.ToInt32(drLinha2["Qtde"]);
                    objFaixa.Col_Valor = System.Convert.ToDecimal(drLinha2["Valor"]);

                    this.Resumo_Financeiro_Faixas.Add(objFaixa);
                }

                // The third table is indexed directly. If fewer tables come back, this throws
                // after the summary and bands are filled, and the returned exception leaves those
                // groups in place.
                foreach (DataRow drLinha3 in spSP.Retorno_DataSet.Tables[2].Rows)
                {
                    DadoFinanceiroDevedor objDevedor = new DadoFinanceiroDevedor();

                    // cust_pkey keeps its stored form untrimmed, while cust_code is trimmed.
                    objDevedor.Col_Cust_Pkey = drLinha3["cust_pkey"].ToString();
                    objDevedor.Col_Codigo = drLinha3["cust_code"].ToString().Trim();
                    // Cliente and Cidade are copied without trimming, unlike cust_code just above.
                    objDevedor.Col_Cliente = drLinha3["Cliente"].ToString();
                    objDevedor.Col_Cidade = drLinha3["Cidade"].ToString();
                    objDevedor.Col_Qtde_Titulos = System.Convert.ToInt32(drLinha3["Qtde_Titulos"]);
                    objDevedor.Col_Valor_Em_Aberto = System.Convert.ToDecimal(drLinha3["Valor_Em_Aberto"]);
                    objDevedor.Col_Qtde_Vencidos = System.Convert.ToInt32(drLinha3["Qtde_Vencidos"]);
                    objDevedor.Col_Valor_Vencido = System.Convert.ToDecimal(drLinha3["Valor_Vencido"]);
                    objDevedor.Col_Maior_Atraso_Dias = System.Convert.ToInt32(drLinha3["Maior_Atraso_Dias"]);

                    // The debtor list grows in procedure order. A failing row stops the loop and
                    // leaves the earlier debtors in the list.
                    this.Resumo_Financeiro_Devedores.Add(objDevedor);
                }

                // A missing receipts row leaves Resumo_Financeiro_Recebimento at zeros and nulls.
                if (spSP.Retorno_DataSet.Tables[3].Rows.Count > 0)
                {
                    // Only the first row of the fourth table is read.
                    drLinha = spSP.Retorno_DataSet.Tables[3].Rows[0];

                    this.Resumo_Financeiro_Recebimento.Col_Qtde_Movimentos = System.Convert.ToInt32(drLinha["Qtde_Movimentos"]);
                    this.Resumo_Financeiro_Recebimento.Col_Qtde_Titulos = System.Convert.ToInt32(drLinha["Qtde_Titulos"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Recebido = System.Convert.ToDecimal(drLinha["Valor_Recebido"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Em_Dia = System.Convert.ToDecimal(drLinha["Valor_Em_Dia"]);
                    this.Resumo_Financeiro_Recebimento.Col_Valor_Em_Atraso = System.Convert.ToDecimal(drLinha["Valor_Em_Atraso"]);
                    // Not nullable, unlike the two day averages below. The procedure must give a
                    // number here even when nothing was received.
                    this.Resumo_Financeiro_Recebimento.Col_Perc_Em_Dia = System.Convert.ToDecimal(drLinha["Perc_Em_Dia"]);
                    // Both averages keep NULL as null instead of zero.
                    this.Resumo_Financeiro_Recebimento.Col_Prazo_Medio_Dias = (drLinha["Prazo_Medio_Dias"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Prazo_Medio_Dias"]));
                    this.Resumo_Financeiro_Recebimento.Col_Atraso_Medio_Dias = (drLinha["Atraso_Medio_Dias"] == DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(drLinha["Atraso_Medio_Dias"]));
                }

                // Disposed only after all four tables have been copied.
                spSP.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Loads the quote summary into Resumo_Orcamentos and the per-position rows into
        /// Resumo_Orcamentos_Posicoes. Both are reset on every call, and an empty summary still
        /// lets the position table be read.
        /// </summary>
        public Exception Carregar_Orcamentos(clsVendedor vendedor,
                                             DateTime dtData_Inicial,
                                             DateTime dtData_Final,
                                             clsFilial objFilial)
        {
            Stored_Procedure spSP;
            DataRow drLinha;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo de orçamentos.");

                // Stamped before the query, as in the other loads.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Orcamentos_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // Same @site rule as the other loads: a null objFilial sends DBNull.
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                myConexao.Carregar_Stored_Procedure(spSP);

                // Both groups are replaced before either table is read. A failure while reading
                // therefore leaves a fresh, possibly partial pair, not the previous one.
                this.Resumo_Orcamentos = new DadoOrcamentos();
                this.Resumo_Orcamentos_Posicoes = new List<DadoOrcamentoPosicao>();

                // An empty summary table still lets the position table be read, matching the
                // targets and financial loads.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                    this.Resumo_Orcamentos.Col_Qtde_Orcamentos = System.Convert.ToInt32(drLinha["Qtde_Orcamentos"]);
                    this.Resumo_Orcamentos.Col_Valor_Orcado = System.Convert.ToDecimal(drLinha["Valor_Orcado"]);
                    this.Resumo_Orcamentos.Col_Qtde_Clientes = System.Convert.ToInt32(drLinha["Qtde_Clientes"]);
                    this.Resumo_Orcamentos.Col_Ticket_Medio = System.Convert.ToDecimal(drLinha["Ticket_Medio"]);

                    // The conversion figures are copied as returned, and nothing here divides
                    // counts or values.
                    this.Resumo_Orcamentos.Col_Qtde_Convertidos = System.Convert.ToInt32(drLinha["Qtde_Convertidos"]);
                    this.Resumo_Orcamentos.Col_Valor_Orcado_Convertido = System.Convert.ToDecimal(drLinha["Valor_Orcado_Convertido"]);
                    this.Resumo_Orcamentos.Col_Valor_Pedido_Convertido = System.Convert.ToDecimal(drLinha["Valor_Pedido_Convertido"]);
                    this.Resumo_Orcamentos.Col_Taxa_Conversao_Qtde = System.Convert.ToDecimal(drLinha["Taxa_Conversao_Qtde"]);
                    this.Resumo_Orcamentos.Col_Taxa_Conversao_Valor = System.Convert.ToDecimal(drLinha["Taxa_Conversao_Valor"]);

                    // The aberto, fechado, parcial and outras pairs are copied independently.
                    // Nothing checks that they add up to Col_Qtde_Orcamentos.
                    this.Resumo_Orcamentos.Col_Qtde_Aberto = System.Convert.ToInt32(drLinha["Qtde_Aberto"]);
                    this.Resumo_Orcamentos.Col_Valor_Aberto = System.Convert.ToDecimal(drLinha["Valor_Aberto"]);
                    this.Resumo_Orcamentos.Col_Qtde_Fechado = System.Convert.ToInt32(drLinha["Qtde_Fechado"]);
                    this.Resumo_Orcamentos.Col_Valor_Fechado = System.Convert.ToDecimal(drLinha["Valor_Fechado"]);
                    this.Resumo_Orcamentos.Col_Qtde_Parcial = System.Convert.ToInt32(drLinha["Qtde_Parcial"]);
                    this.Resumo_Orcamentos.Col_Valor_Parcial = System.Convert.ToDecimal(drLinha["Valor_Parcial"]);
                    this.Resumo_Orcamentos.Col_Qtde_Outras = System.Convert.ToInt32(drLinha["Qtde_Outras"]);
                    this.Resumo_Orcamentos.Col_Valor_Outras = System.Convert.ToDecimal(drLinha["Valor_Outras"]);
                    // A NULL cut-off date stays null. Vinculo_Confiavel below is not tested and
                    // throws on NULL.
                    this.Resumo_Orcamentos.Col_Data_Corte_Vinculo = (drLinha["Data_Corte_Vinculo"] == DBNull.Value ? (DateTime?)null : System.Convert.ToDateTime(drLinha["Data_Corte_Vinculo"]));
                    this.Resumo_Orcamentos.Col_Vinculo_Confiavel = System.Convert.ToBoolean(drLinha["Vinculo_Confiavel"]);
                }

                // A missing second table makes this index throw after the summary has been filled.
                foreach (DataRow drLinha2 in spSP.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoOrcamentoPosicao objPosicao = new DadoOrcamentoPosicao();

                    // The three text columns are copied untrimmed. A NULL becomes an empty string
                    // through ToString rather than throwing.
                    objPosicao.Col_Codigo = drLinha2["Codigo"].ToString();
                    objPosicao.Col_Posicao = drLinha2["Posicao"].ToString();
                    objPosicao.Col_Classificacao = drLinha2["Classificacao"].ToString();
                    // The counts and values of a position must be non-NULL. The first NULL throws
                    // and ends the loop.
                    objPosicao.Col_Qtde = System.Convert.ToInt32(drLinha2["Qtde"]);
                    objPosicao.Col_Valor = System.Convert.ToDecimal(drLinha2["Valor"]);
                    objPosicao.Col_Qtde_Convertidos = System.Convert.ToInt32(drLinha2["Qtde_Convertidos"]);
                    objPosicao.Col_Valor_Convertido = System.Convert.ToDecimal(drLinha2["Valor_Convertido"]);
                    objPosicao.Col_Taxa_Conversao = System.Convert.ToDecimal(drLinha2["Taxa_Conversao"]);

                    // Rows are appended in procedure order, and nothing here sorts or merges
                    // positions.
                    this.Resumo_Orcamentos_Posicoes.Add(objPosicao);
                }

                // Disposed only after both tables have been copied.
                spSP.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                // The returned exception may follow a partly filled summary or positions list.
                return ex;
            }
        }

        public Exception Carregar_Carteira_Clientes(clsVendedor vendedor,
                                                    DateTime dtData_Inicial,
                                                    DateTime dtData_Final,
                                                    clsFilial objFilial,
                                                    eUniverso_Carteira universo,
                                                    int iOrdem_Faixa)
        {
            Stored_Procedure spSP;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para a lista de clientes da carteira.");

                // Stamped before the query, as in the other loads, so it also moves when only the
                // client list is reloaded.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                // The same procedure as Carregar_Carteira, but only the first table of its result
                // is used here.
                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Carteira_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                // Same @site rule as the other loads: a null objFilial sends DBNull.
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // Clientes_Atendidos sends "A", and every other value, including
                // Carteira_Cadastro, sends "C". This mapping must stay the same as in
                // Carregar_Carteira, since both calls use the same procedure.
                spSP.Adicionar_Parametro("@Universo", SqlDbType.Char, (universo == eUniverso_Carteira.Clientes_Atendidos ? "A" : "C"), false);
                // Passed as given, with no range check.
                spSP.Adicionar_Parametro("@Faixa_Recencia", SqlDbType.Int, iOrdem_Faixa, false);
                // If no table comes back, Tables[0] throws, and Resumo_Carteira_Clientes keeps its
                // previous table.
                myConexao.Carregar_Stored_Procedure(spSP);

                // Copy gives a table that no longer belongs to the returned DataSet, which is
                // disposed on the next line. The previous table is replaced, not merged.
                this.Resumo_Carteira_Clientes = spSP.Retorno_DataSet.Tables[0].Copy();

                // Safe to dispose here because the copied table no longer depends on this DataSet.
                spSP.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                // After a failure the previous client table stays in Resumo_Carteira_Clientes,
                // while Data_Hora_Consulta may already have moved.
                return ex;
            }
        }

        public Exception Carregar_Carteira(clsVendedor vendedor,
                                           DateTime dtData_Inicial,
                                           DateTime dtData_Final,
                                           clsFilial objFilial,
                                           eUniverso_Carteira universo)
        {
            Stored_Procedure spSP;
            DataRow drLinha;

            try
            {
                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                    return new Exception("Vendedor não informado para o resumo de carteira.");

                // Stamped before the query, as in the other loads.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                spSP = new Stored_Procedure("sp_Negocios_Vendedor_Resumo_Carteira_Carregar");
                spSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                spSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtData_Inicial, false);
                spSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtData_Final, false);
                spSP.Adicionar_Parametro("@site", SqlDbType.Int, (objFilial == null ? (object)DBNull.Value : objFilial.ID), false);
                // An undefined value such as (eUniverso_Carteira)7 goes out as "C", while
                // Col_Universo below keeps the value 7 as given.
                spSP.Adicionar_Parametro("@Universo", SqlDbType.Char, (universo == eUniverso_Carteira.Clientes_Atendidos ? "A" : "C"), false);
                // If this throws, Resumo_Carteira and Resumo_Carteira_Recencia keep the values of
                // the earlier call.
                myConexao.Carregar_Stored_Procedure(spSP);

                // Both groups are replaced after the query succeeds and before either table is
                // read.
                this.Resumo_Carteira = new DadoCarteira();
                this.Resumo_Carteira_Recencia = new List<DadoCarteiraRecencia>();
                // Set from the argument before the row check, so it holds the requested universe
                // even when no row comes back.
                this.Resumo_Carteira.Col_Universo = universo;

                // Only the first row of the summary table is used.
                if (spSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    drLinha = spSP.Retorno_DataSet.Tables[0].Rows[0];

                    // Counts come first, then the window comparison, then the dates. A NULL in a
                    // date column therefore throws after the counts and percentages are already
                    // set.
                    this.Resumo_Carteira.Col_Qtde_Universo = System.Convert.ToInt32(drLinha["Qtde_Universo"]);
                    this.Resumo_Carteira.Col_Qtde_Ja_Compraram = System.Convert.ToInt32(drLinha["Qtde_Ja_Compraram"]);
                    this.Resumo_Carteira.Col_Qtde_Nunca_Compraram = System.Convert.ToInt32(drLinha["Qtde_Nunca_Compraram"]);
                    this.Resumo_Carteira.Col_Qtde_Positivados = System.Convert.ToInt32(drLinha["Qtde_Positivados"]);
                    // The percentages are copied as returned and not computed from the counts
                    // here.
                    this.Resumo_Carteira.Col_Perc_Positivacao = System.Convert.ToDecimal(drLinha["Perc_Positivacao"]);
                    this.Resumo_Carteira.Col_Perc_Positivacao_Compradores = System.Convert.ToDecimal(drLinha["Perc_Positivacao_Compradores"]);

                    this.Resumo_Carteira.Col_Qtde_Com_Compra_Janela = System.Convert.ToInt32(drLinha["Qtde_Com_Compra_Janela"]);
                    this.Resumo_Carteira.Col_Qtde_Mantidos = System.Convert.ToInt32(drLinha["Qtde_Mantidos"]);
                    this.Resumo_Carteira.Col_Qtde_Perdidos = System.Convert.ToInt32(drLinha["Qtde_Perdidos"]);
                    this.Resumo_Carteira.Col_Qtde_Novos = System.Convert.ToInt32(drLinha["Qtde_Novos"]);
                    this.Resumo_Carteira.Col_Qtde_Recuperados = System.Convert.ToInt32(drLinha["Qtde_Recuperados"]);
                    this.Resumo_Carteira.Col_Perc_Retencao = System.Convert.ToDecimal(drLinha["Perc_Retencao"]);
                    this.Resumo_Carteira.Col_Perc_Churn = System.Convert.ToDecimal(drLinha["Perc_Churn"]);
                    // These three dates are not tested for DBNull, so a NULL throws. With no
                    // summary row they stay at DateTime.MinValue.
                    this.Resumo_Carteira.Col_Data_Base = System.Convert.ToDateTime(drLinha["Data_Base"]);
                    this.Resumo_Carteira.Col_Janela_Inicio = System.Convert.ToDateTime(drLinha["Janela_Inicio"]);
                    this.Resumo_Carteira.Col_Janela_Anterior_Inicio = System.Convert.ToDateTime(drLinha["Janela_Anterior_Inicio"]);
                }

                // A missing second table throws here after the summary is filled, and the
                // exception is returned with Resumo_Carteira in place.
                foreach (DataRow drLinha2 in spSP.Retorno_DataSet.Tables[1].Rows)
                {
                    DadoCarteiraRecencia objRecencia = new DadoCarteiraRecencia();

                    // Col_Ordem is read but not used to sort. The list keeps the procedure's row
                    // order.
                    objRecencia.Col_Ordem = System.Convert.ToInt32(drLinha2["Ordem"]);
                    objRecencia.Col_Faixa = drLinha2["Faixa"].ToString();
                    objRecencia.Col_Qtde = System.Convert.ToInt32(drLinha2["Qtde"]);
                    objRecencia.Col_Perc = System.Convert.ToDecimal(drLinha2["Perc"]);

                    // A failing row stops the loop and leaves the earlier recency rows in the
                    // list.
                    this.Resumo_Carteira_Recencia.Add(objRecencia);
                }

                // Disposed only after both tables have been copied.
                spSP.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                // The returned exception may follow a partly filled Resumo_Carteira or recency
                // list.
                return ex;
            }
        }
    }
}
