/*
 * Fills DataTables shaped like the procedures' results, with one decimal column per month named in
 * Portuguese. It loads them into three DevExpress chart controls and checks their series,
 * arguments and values. Valores takes each point's first value as a double, so decimal inputs are
 * compared as double arrays. Two tests load the same table twice to check that a second load
 * replaces the points instead of appending to them.
 */
using System.Data;
using System.Linq;
using BriveVan.Consultas.GR;
using BriveVan.Consultas.GR.Faturamento;
using BriveVan.Consultas.GR.Financeiro;
using DevExpress.XtraCharts;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The GR explorers' charts, from the rows their procedures return: the invoicing goal's evolution (each series from the
    /// row of its item, one point a month), the expenses by accrual month (each month summed over the accounts, as the
    /// customer report writes the month's cost) and the quotes' value by position.
    /// </summary>
    public class ConsultasGRTests
    {
        /// <summary>
        /// These names serve as both the column names and the expected chart arguments: each
        /// point's argument must be its month column's name, in this order.
        /// </summary>
        static readonly string[] Meses = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };

        static double[] Valores(Series objSerie)
        {
            return objSerie.Points.Select(p => p.Values[0]).ToArray();
        }

        [Fact]
        public void Evolucao_da_meta_de_faturamento_poe_cada_item_na_sua_serie_mes_a_mes()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Item", typeof(string));
            foreach (string sMes in Meses)
                dt.Columns.Add(sMes, typeof(decimal));
            // Meta Mensal grows by 100 a month (January 100, December 1200); the next row grows by
            // 90 a month.
            dt.Rows.Add(new object[] { "Meta Mensal" }.Concat(Enumerable.Range(1, 12).Select(m => (object)(m * 100m))).ToArray());
            dt.Rows.Add(new object[] { "Realizado Mensal" }.Concat(Enumerable.Range(1, 12).Select(m => (object)(m * 90m))).ToArray());
            dt.Rows.Add(new object[] { "%Realizado Mensal" }.Concat(Enumerable.Range(1, 12).Select(m => (object)90m)).ToArray());
            // The accumulated row is the running sum of 90 a month, 45*m*(m+1): March (m = 3)
            // gives 45*3*4 = 540, the value checked at index 2.
            dt.Rows.Add(new object[] { "Realizado Mensal Acumulado" }.Concat(Enumerable.Range(1, 12).Select(m => (object)(45m * m * (m + 1)))).ToArray());

            using (var usc = new uscGR_Faturamento_Metas_Evolucao_Mensal())
            {
                usc.Carregar(dt);
                // This second Carregar uses the same table; the twelve-argument check below would
                // fail if points were appended.
                usc.Carregar(dt);

                ChartControl chart = usc.ChartControl_Meta_Faturamento;
                Assert.Equal(Meses, chart.Series["Meta Mensal"].Points.Select(p => p.Argument).ToArray());
                Assert.Equal(Enumerable.Range(1, 12).Select(m => m * 100.0).ToArray(), Valores(chart.Series["Meta Mensal"]));
                // The Realizado Mensal row feeds the series named Faturamento Mensal, so series
                // names and row names differ.
                Assert.Equal(Enumerable.Range(1, 12).Select(m => m * 90.0).ToArray(), Valores(chart.Series["Faturamento Mensal"]));
                Assert.Equal(540.0, Valores(chart.Series["Faturamento Acumulado"])[2]);
                // The percentage row has no series, and a series whose row is missing stays empty.
                Assert.Empty(chart.Series["Meta Acumulada"].Points);
                Assert.Equal(4, chart.Series.Count);
            }
        }

        [Fact]
        public void Despesas_por_competencia_somam_cada_mes_de_todas_as_contas()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Conta", typeof(string));
            dt.Columns.Add("Descricao", typeof(string));
            foreach (string sMes in Meses)
                dt.Columns.Add(sMes, typeof(decimal));
            // Month m sums 100 from Viagens and m from Comissões: January 101, December 112.
            dt.Rows.Add(new object[] { "1", "Viagens" }.Concat(Enumerable.Range(1, 12).Select(m => (object)100m)).ToArray());
            dt.Rows.Add(new object[] { "2", "Comissões" }.Concat(Enumerable.Range(1, 12).Select(m => (object)(decimal)m)).ToArray());

            using (var usc = new uscGR_Financeiro_Competencia_Evolucao_Mensal())
            {
                usc.Carregar(dt);

                Series objSerie = usc.ChartControl_Barras.Series["Despesas"];
                Assert.Equal(Meses, objSerie.Points.Select(p => p.Argument).ToArray());
                Assert.Equal(Enumerable.Range(1, 12).Select(m => 100.0 + m).ToArray(), Valores(objSerie));
            }
        }

        [Fact]
        public void Cotacoes_somam_o_valor_de_cada_posicao_na_ordem_em_que_aparecem()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Posicao", typeof(string));
            dt.Columns.Add("Valor", typeof(decimal));
            dt.Rows.Add("Em Aberto", 100m);
            dt.Rows.Add("Aprovada", 250m);
            // Em Aberto appears twice and sums to 100 + 50.5 = 150.5 on one point. That point sits
            // where the position first appears, before Aprovada.
            dt.Rows.Add("Em Aberto", 50.5m);

            using (var usc = new uscGR_Orcamentos_Painel())
            {
                usc.GR_Vendas_Orcamentos_Chart_Posicao.Processar(dt);
                // Processar runs twice on purpose; 150.5 rather than 301 shows that the second run
                // replaces the first.
                usc.GR_Vendas_Orcamentos_Chart_Posicao.Processar(dt);

                Series objSerie = usc.GR_Vendas_Orcamentos_Chart_Posicao.ChartControl_Barras.Series.Single();
                Assert.Equal(new[] { "Em Aberto", "Aprovada" }, objSerie.Points.Select(p => p.Argument).ToArray());
                Assert.Equal(new[] { 150.5, 250.0 }, Valores(objSerie));
            }
        }
    }
}
