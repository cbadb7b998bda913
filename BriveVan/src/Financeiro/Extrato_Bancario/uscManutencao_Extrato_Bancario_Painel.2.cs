/*
 * Builds a bank-statement dashboard of five HTML indicator labels and six DevExpress charts from
 * one stored procedure call. Atualizar_Grid reads the month count from the filter control and runs
 * the procedure on a worker thread through Carregar_Stored_Procedure. Back on the UI thread, it
 * keeps tables 1 to 6 in fields, passes table 0 to Montar_Indicadores and passes each chart table
 * to its Montar_Grafico_ method. The same static builders redraw any chart in a full-screen form
 * on double-click, using the stored tables and month count. The progress panel doubles as a busy
 * flag, so a refresh requested during a load is queued and runs once the current one ends.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Painel analitico do extrato bancario: indicadores e graficos, com dados
    /// carregados por uma unica stored procedure.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Painel : XtraUserControl
    {
        // PALETA E CORES

        private static readonly Color[] myPaleta = new Color[]
        {
            ColorTranslator.FromHtml("#2a78d6"),
            ColorTranslator.FromHtml("#eb6834"),
            ColorTranslator.FromHtml("#1baf7a"),
            ColorTranslator.FromHtml("#eda100"),
            ColorTranslator.FromHtml("#e87ba4"),
            ColorTranslator.FromHtml("#008300"),
            ColorTranslator.FromHtml("#4a3aa7")
        };

        /// <summary>
        /// Gray is used for palette orders outside the seven colours and for chart subtitles. The
        /// entry and exit colours are the same as the first two palette entries.
        /// </summary>
        private static readonly Color myCor_Demais     = ColorTranslator.FromHtml("#898781");
        private static readonly Color myCor_Entradas   = ColorTranslator.FromHtml("#2a78d6");
        private static readonly Color myCor_Saidas     = ColorTranslator.FromHtml("#eb6834");
        private static readonly Color myCor_Resultado  = ColorTranslator.FromHtml("#52514e");

        /// <summary>
        /// HTML colour strings that are inserted into the label markup: one for support text, one
        /// for a favourable change and one for an unfavourable change.
        /// </summary>
        private const string myHtml_Apoio = "#898781";
        private const string myHtml_Bom   = "#0ca30c";
        private const string myHtml_Ruim  = "#d03b3b";

        /// <summary>
        /// pt-BR fixes the decimal comma, the thousands dot, the percent format and the Portuguese
        /// month names, whatever the machine's culture is.
        /// </summary>
        private static readonly CultureInfo myCultura =
            new CultureInfo("pt-BR");

        // FILTRO

        private uscManutencao_Extrato_Bancario_Painel_Filtro myFiltro = null;

        /// <summary>
        /// Write-only. The filter supplies Meses and Exibir_Contas, and Carregar_Filtro places it
        /// in the top strip.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Painel_Filtro CALTARIX_Componente_Filtro
        {
            set => myFiltro = value;
        }

        // CONTROLES

        private XtraUserControl xtraUserControl_Filtros;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;

        /// <summary>
        /// These labels have AllowHtmlString set, so the markup from Montar_Indicador renders as
        /// font sizes and colours.
        /// </summary>
        private LabelControl labelControl_Posicao;
        private LabelControl labelControl_Correntes;
        private LabelControl labelControl_A_Compensar;
        private LabelControl labelControl_Entradas;
        private LabelControl labelControl_Saidas;

        /// <summary>
        /// Each chart is rebuilt from scratch on every load by its Montar_Grafico_ method.
        /// </summary>
        private ChartControl chartControl_Evolucao;
        private ChartControl chartControl_Saldo_Conta;
        private ChartControl chartControl_Movimento;
        private ChartControl chartControl_Grupos;
        private ChartControl chartControl_Saldo_Diario;
        private ChartControl chartControl_Grupos_Mes;

        private LayoutControlItem layoutControlItem_Posicao;
        private LayoutControlItem layoutControlItem_Correntes;
        private LayoutControlItem layoutControlItem_A_Compensar;
        private LayoutControlItem layoutControlItem_Entradas;
        private LayoutControlItem layoutControlItem_Saidas;
        private LayoutControlItem layoutControlItem_Evolucao;
        private LayoutControlItem layoutControlItem_Saldo_Conta;
        private LayoutControlItem layoutControlItem_Movimento;
        private LayoutControlItem layoutControlItem_Grupos;
        private LayoutControlItem layoutControlItem_Saldo_Diario;
        private LayoutControlItem layoutControlItem_Grupos_Mes;

        // TRABALHANDO

        public bool CALTARIX_Trabalhando
        {
            // The busy state is read from the progress panel on the main layout, not kept in a
            // field of its own.
            get => layoutControl_Principal.CALTARIX_Trabalhando_ProgressPanel();

            set
            {
                // True shows the overlay over the dashboard and false removes it. Atualizar_Grid
                // sets it before the load and clears it in finally.
                if (value)
                    layoutControl_Principal.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Normal);
                else
                    layoutControl_Principal.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        // DADOS JA CARREGADOS

        private bool myAtualizacao_Pendente = false;

        /// <summary>
        /// Tables from the last successful load, kept so full-screen charts can be redrawn without
        /// querying again. They stay null until the first successful load, and the builders return
        /// without drawing while they are null.
        /// </summary>
        private DataTable myEvolucao = null;
        private DataTable mySaldo_Conta = null;
        private DataTable myMovimento = null;
        private DataTable myGrupos = null;
        private DataTable mySaldo_Diario = null;
        private DataTable myGrupos_Mes = null;

        /// <summary>
        /// Month count that matches the stored tables. It changes only on a successful load, so
        /// chart subtitles describe the same period as the data shown.
        /// </summary>
        private int myMeses = 12;

        private System.ComponentModel.IContainer components = null;

        // CONSTRUTOR

        public uscManutencao_Extrato_Bancario_Painel()
        {
            // This call must come first, because it creates the chart controls that the handlers
            // below attach to.
            InitializeComponent();

            //Duplo clique abre o grafico em tela cheia, montado com os mesmos dados ja carregados.

            chartControl_Evolucao.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Evolução do saldo",
                    objChart => Montar_Grafico_Evolucao(objChart, myEvolucao, myMeses));

            // Each lambda reads the fields when the chart is clicked, not when the handler is
            // attached. The full-screen copy therefore shows the latest loaded data, built by the
            // same method as the embedded chart.
            chartControl_Saldo_Conta.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saldo por conta",
                    objChart => Montar_Grafico_Saldo_Conta(objChart, mySaldo_Conta));

            chartControl_Movimento.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Entradas e saídas por mês",
                    objChart => Montar_Grafico_Movimento(objChart, myMovimento, myMeses));

            chartControl_Grupos.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saídas por grupo do plano de contas",
                    objChart => Montar_Grafico_Grupos(objChart, myGrupos, myMeses));

            chartControl_Saldo_Diario.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saldo diário",
                    objChart => Montar_Grafico_Saldo_Diario(objChart, mySaldo_Diario));

            chartControl_Grupos_Mes.DoubleClick += (s, e) =>
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Maiores saídas do mês",
                    objChart => Montar_Grafico_Grupos_Mes(objChart, myGrupos_Mes));
        }

        // CARREGAMENTO / ATUALIZACAO

        public void Carregar_Filtro()
        {
            // Clearing first means repeated calls leave only the current filter in the top strip.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// This is async void, so callers cannot await it and exceptions are handled inside. Code
        /// after the await resumes on the UI thread through the WinForms synchronisation context,
        /// so the labels and charts are updated there.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // A call that arrives during a load only sets the pending flag. The running call then
            // re-runs itself once at the end, so several clicks collapse into a single extra
            // refresh.
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // The filter must be assigned through CALTARIX_Componente_Filtro before the first
            // refresh, because both the month count and the account list go through it.
            int iMeses = myFiltro.Meses;

            Stored_Procedure objSP =
                new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Painel_Carregar");

            // @Meses is TinyInt, so the filter's month count must fit in the range 0 to 255.
            objSP.Adicionar_Parametro("@Meses", SqlDbType.TinyInt, iMeses);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Logon.Usuario_Logado.ID);
            // Seletor_Contas_Extrato.Parametro supplies the list of hidden accounts as text.
            objSP.Adicionar_Parametro("@Contas_Ocultas", SqlDbType.VarChar, Seletor_Contas_Extrato.Parametro());

            // The flag is set before the await so that a call arriving during the load sees the
            // busy state.
            CALTARIX_Trabalhando = true;

            Exception exErro = null;

            try
            {
                // The query runs on a thread-pool thread. If it fails, the exception comes back as
                // a value and is reported the same way as one thrown below.
                exErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (exErro == null)
                {
                    DataTableCollection objTabelas = objSP.Retorno_DataSet.Tables;

                    // The month count is assigned together with the tables, so full-screen redraws
                    // always use a matching pair.
                    myMeses = iMeses;

                    // The procedure fixes the order of the result sets: 0 holds the indicators, 1
                    // to 6 feed one chart each in the order below, and the optional 7 holds the
                    // account list.
                    myEvolucao = objTabelas[1];
                    mySaldo_Conta = objTabelas[2];
                    myMovimento = objTabelas[3];
                    myGrupos = objTabelas[4];
                    mySaldo_Diario = objTabelas[5];
                    myGrupos_Mes = objTabelas[6];

                    // A missing column or a DBNull value here throws into the catch. By then the
                    // fields already hold the new tables, while charts later in the sequence keep
                    // their old drawing.
                    Montar_Indicadores(objTabelas[0]);
                    Montar_Grafico_Evolucao(chartControl_Evolucao, myEvolucao, myMeses);
                    Montar_Grafico_Saldo_Conta(chartControl_Saldo_Conta, mySaldo_Conta);
                    Montar_Grafico_Movimento(chartControl_Movimento, myMovimento, myMeses);
                    Montar_Grafico_Grupos(chartControl_Grupos, myGrupos, myMeses);
                    Montar_Grafico_Saldo_Diario(chartControl_Saldo_Diario, mySaldo_Diario);
                    Montar_Grafico_Grupos_Mes(chartControl_Grupos_Mes, myGrupos_Mes);

                    // Oitava tabela (indice 7): quando vem, preenche a lista de contas que
                    // o filtro usa no seletor de exibicao.
                    if (objTabelas.Count > 7)
                        myFiltro.Exibir_Contas(objTabelas[7]);
                }
            }
            catch (Exception ex)
            {
                // Errors raised while drawing are merged with load errors, so both are reported
                // through the same flyout.
                exErro = ex;
            }
            finally
            {
                // This sits in finally so the overlay comes down even after a failure and later
                // refreshes are not blocked by a stale busy state.
                CALTARIX_Trabalhando = false;
            }

            // A pending refresh takes priority. It starts a new load and returns, so an error from
            // the current run is not shown.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                Atualizar_Grid();
                return;
            }

            // Errors are shown in a flyout anchored on this control instead of being thrown.
            if (exErro != null)
                Erros.Processar_Erro_Flyout(exErro, this);
        }

        /// <summary>
        /// Runs off the UI thread and reports failure by returning the exception instead of
        /// throwing it. A null return means the procedure's DataSet is available in
        /// objSP.Retorno_DataSet.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only an open connection is closed. If the constructor threw, objConexao stays
                // null and nothing is closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        // INDICADORES

        private void Montar_Indicadores(DataTable dtIndicadores)
        {
            // With no row, the labels keep their previous text, which on the first load is a
            // single space.
            if (dtIndicadores == null || dtIndicadores.Rows.Count == 0)
                return;

            DataRow drIndicadores = dtIndicadores.Rows[0];

            DateTime dtReferencia = Convert.ToDateTime(drIndicadores["Data_Referencia"]);
            // Builds the label for the comparison window: day 1 up to the reference day, in the
            // previous month. Because AddMonths clamps, a reference on day 31 after a 30-day month
            // gives day 30.
            string sTrecho_Anterior = string.Format("01 a {0:dd/MM}", dtReferencia.AddMonths(-1));

            decimal dSaldo_Credito = Convert.ToDecimal(drIndicadores["Saldo_Credito"]);
            int iContas_Ativas = Convert.ToInt32(drIndicadores["Contas_Ativas"]);

            // The footer mentions credit only when there is some. For example, a Saldo_Credito of
            // 500 gives "inclui R$ 500,00 de crédito".
            labelControl_Posicao.Text = Montar_Indicador(
                "POSIÇÃO TOTAL",
                Convert.ToDecimal(drIndicadores["Posicao_Total"]),
                Apoio(dSaldo_Credito == 0m
                    ? "contas correntes, sem crédito"
                    : "inclui " + Moeda(dSaldo_Credito) + " de crédito"));

            // Exactly one active account gets the singular text. Any other count, zero included,
            // uses the plural form.
            labelControl_Correntes.Text = Montar_Indicador(
                "CONTAS CORRENTES",
                Convert.ToDecimal(drIndicadores["Saldo_Correntes"]),
                Apoio(iContas_Ativas == 1
                    ? "1 conta ativa"
                    : string.Format("{0} contas ativas", iContas_Ativas)));

            labelControl_A_Compensar.Text = Montar_Indicador(
                "A COMPENSAR",
                Convert.ToDecimal(drIndicadores["A_Compensar"]),
                Apoio("saldo ainda não confirmado pelo banco"));

            // The title carries the reference month name in upper-case Portuguese. Variacao
            // compares this month's entries with the same stretch of the previous month, and a
            // rise is coloured as good.
            labelControl_Entradas.Text = Montar_Indicador(
                "ENTRADAS DE " + dtReferencia.ToString("MMMM", myCultura).ToUpper(),
                Convert.ToDecimal(drIndicadores["Entradas_Mes"]),
                Variacao(
                    Convert.ToDecimal(drIndicadores["Entradas_Mes"]),
                    Convert.ToDecimal(drIndicadores["Entradas_Anterior"]),
                    true,
                    sTrecho_Anterior));

            // The same comparison is made for exits, but with bMaior_E_Bom false, so a rise is
            // shown in red.
            labelControl_Saidas.Text = Montar_Indicador(
                "SAÍDAS DE " + dtReferencia.ToString("MMMM", myCultura).ToUpper(),
                Convert.ToDecimal(drIndicadores["Saidas_Mes"]),
                Variacao(
                    Convert.ToDecimal(drIndicadores["Saidas_Mes"]),
                    Convert.ToDecimal(drIndicadores["Saidas_Anterior"]),
                    false,
                    sTrecho_Anterior));
        }

        /// <summary>
        /// Produces three lines of DevExpress label HTML: a small gray title, a large bold currency
        /// value and a small footer that may carry its own colour tags.
        /// </summary>
        private static string Montar_Indicador(string sTitulo, decimal dValor, string sRodape)
        {
            return "<size=8><color=" + myHtml_Apoio + ">" + sTitulo + "</color></size>" +
                   "<br><size=15><b>" + Moeda(dValor) + "</b></size>" +
                   "<br><size=8>" + sRodape + "</size>";
        }

        /// <summary>
        /// Uses N2 in pt-BR, so 1234.5 becomes "R$ 1.234,50". A negative value keeps its minus sign
        /// after "R$ ".
        /// </summary>
        private static string Moeda(decimal dValor) => "R$ " + dValor.ToString("N2", myCultura);

        private static string Apoio(string sTexto) => "<color=" + myHtml_Apoio + ">" + sTexto + "</color>";

        // Variacao em relacao ao mesmo trecho do mes anterior.
        // O sentido da cor depende do indicador: mais entrada e boa, mais saida e ruim.
        private static string Variacao(decimal dAtual, decimal dAnterior, bool bMaior_E_Bom, string sTrecho_Anterior)
        {
            // Sem movimento no periodo anterior o percentual nao existe (e divisao por zero),
            // entao a comparacao vira so uma linha de apoio.
            if (dAnterior == 0m)
                return Apoio("sem movimento de " + sTrecho_Anterior);

            // Relative change as a fraction. Atual 150 against anterior 100 gives 0.5, shown as "▲
            // 50,0%". Atual 80 against 100 gives -0.2, shown as "▼ 20,0%".
            decimal dVariacao = (dAtual - dAnterior) / dAnterior;

            // Only an exact match counts as equal. Any other change gets an arrow, even one that
            // rounds to 0,0%.
            if (dVariacao == 0m)
                return Apoio("igual a " + sTrecho_Anterior);

            bool bSubiu = dVariacao > 0m;
            // Green when the direction is the good one for this indicator, that is, entries up or
            // exits down; red otherwise.
            string sCor = bSubiu == bMaior_E_Bom ? myHtml_Bom : myHtml_Ruim;
            string sSeta = bSubiu ? "▲" : "▼";

            return "<color=" + sCor + ">" + sSeta + " " + Math.Abs(dVariacao).ToString("P1", myCultura) + "</color>" +
                   " " + Apoio("sobre " + sTrecho_Anterior);
        }

        // GRAFICOS - BASE COMUM

        private static Color Cor_Ordem(int iOrdem)
        {
            // Ordem is 1-based: values 1 to 7 pick palette entries, so 3 gives the third colour.
            // Zero, negative values and values of 8 or more fall back to gray.
            if (iOrdem >= 1 && iOrdem <= myPaleta.Length)
                return myPaleta[iOrdem - 1];

            return myCor_Demais;
        }

        /// <summary>
        /// Gives an abbreviated Portuguese month and a two-digit year. Points from different series
        /// are matched by this text, not by the date itself.
        /// </summary>
        private static string Rotulo_Mes(object objMes) => Convert.ToDateTime(objMes).ToString("MMM/yy", myCultura);

        private static string Texto_Periodo(int iMeses) => string.Format("últimos {0} meses", iMeses);

        // Titulo, subtitulo, borda e texto de grafico vazio.
        private static void Preparar_Grafico(ChartControl objChart, string sTitulo, string sSubtitulo)
        {
            // Clearing series and titles first stops repeated refreshes from piling old series and
            // titles onto the same chart.
            objChart.Series.Clear();
            objChart.Titles.Clear();

            ChartTitle objTitulo = new ChartTitle();
            objTitulo.Text = sTitulo;
            objTitulo.Alignment = StringAlignment.Near;
            objTitulo.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            objChart.Titles.Add(objTitulo);

            ChartTitle objSubtitulo = new ChartTitle();
            objSubtitulo.Text = sSubtitulo;
            objSubtitulo.Alignment = StringAlignment.Near;
            objSubtitulo.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 8.25F);
            objSubtitulo.TextColor = myCor_Demais;
            objChart.Titles.Add(objSubtitulo);

            objChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            // Text the chart displays when it has nothing to draw.
            objChart.EmptyChartText.Text = "Sem movimento no período";
        }

        private static void Legenda_Embaixo(ChartControl objChart)
        {
            objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            objChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            objChart.Legend.Direction = LegendDirection.LeftToRight;
        }

        // Rotulo do eixo com milhar e, quando pedido, o zero sempre visivel no eixo.
        private static void Configurar_Diagrama(ChartControl objChart, bool bRotacionar, bool bMostrar_Zero)
        {
            // Pie and doughnut charts have no XYDiagram, and a chart without series may have no
            // diagram at all, so in those cases the method returns without doing anything.
            if (!(objChart.Diagram is XYDiagram objDiagrama))
                return;

            objDiagrama.Rotated = bRotacionar;

            // Axis values are shown as whole numbers with thousands separators.
            objDiagrama.AxisY.Label.TextPattern = "{V:N0}";
            // When false, the axis may start near the data range instead of at zero.
            objDiagrama.AxisY.WholeRange.AlwaysShowZeroLevel = bMostrar_Zero;
        }

        // GRAFICO 1 - EVOLUCAO DO SALDO (area empilhada por conta)

        private static void Montar_Grafico_Evolucao(ChartControl objChart, DataTable dtEvolucao, int iMeses)
        {
            // The table is null only before the first successful load, for example when a chart is
            // double-clicked before any data has arrived.
            if (dtEvolucao == null)
                return;

            // BeginInit and EndInit batch all changes into a single redraw, and finally makes sure
            // EndInit runs even if a row fails to convert.
            objChart.BeginInit();

            try
            {
                Preparar_Grafico(objChart, "Evolução do saldo",
                    "Saldo no fim de cada mês, por conta, " + Texto_Periodo(iMeses));

                Series objSerie = null;
                string sSerie_Anterior = null;

                foreach (DataRow dr in dtEvolucao.Rows)
                {
                    string sSerie = dr["Serie"].ToString();

                    // Rows must arrive grouped by Serie. A new series starts whenever the name
                    // differs from the previous row's, so an account split into two separate
                    // blocks would appear as two series.
                    if (objSerie == null || sSerie != sSerie_Anterior)
                    {
                        objSerie = new Series(sSerie, ViewType.StackedArea);
                        objSerie.ArgumentScaleType = ScaleType.Qualitative;
                        // O nome da conta entra no texto do cursor.
                        objSerie.CrosshairLabelPattern = "{S}: {V:N2}";
                        // The series colour comes from the Ordem of the first row in each block.
                        objSerie.View.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));

                        if (objSerie.View is StackedAreaSeriesView objArea)
                        {
                            // At 40% transparency, the lower stacked layers stay visible.
                            objArea.Transparency = 40;
                            objArea.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
                        }

                        objChart.Series.Add(objSerie);
                        sSerie_Anterior = sSerie;
                    }

                    // Months are matched by their label text, so every account needs the same
                    // month labels for the areas to stack in line.
                    objSerie.Points.Add(new SeriesPoint(
                        Rotulo_Mes(dr["Mes"]),
                        Convert.ToDecimal(dr["Saldo"])));
                }

                Legenda_Embaixo(objChart);
            }
            finally
            {
                objChart.EndInit();
            }

            // Applied after EndInit, once the diagram for the added series exists. Zero stays on
            // the axis so the stacked balances are read from zero.
            Configurar_Diagrama(objChart, false, true);
        }

        // GRAFICO 2 - SALDO POR CONTA (rosca)

        private static void Montar_Grafico_Saldo_Conta(ChartControl objChart, DataTable dtSaldo_Conta)
        {
            if (dtSaldo_Conta == null)
                return;

            objChart.BeginInit();

            try
            {
                Preparar_Grafico(objChart, "Saldo por conta",
                    "Onde o dinheiro está hoje (contas com saldo positivo)");

                // A single series with one point per account, each point coloured by its own
                // Ordem.
                Series objSerie = new Series("Saldo", ViewType.Doughnut);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;

                foreach (DataRow dr in dtSaldo_Conta.Rows)
                {
                    SeriesPoint objPonto = new SeriesPoint(
                        dr["Serie"].ToString(), Convert.ToDecimal(dr["Saldo"]));

                    objPonto.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));

                    objSerie.Points.Add(objPonto);
                }

                // There is no Configurar_Diagrama call here, because doughnuts have no XY axes.
                Configurar_Rosca(objSerie);

                objChart.Series.Add(objSerie);

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }
        }

        // As duas roscas (saldo por conta e saídas por grupo) usam os mesmos
        // rótulos fora da fatia e a mesma dica com valor e percentual.
        private static void Configurar_Rosca(Series objSerie)
        {
            // A 55% hole turns the pie into a ring.
            if (objSerie.View is DoughnutSeriesView objRosca)
                objRosca.HoleRadiusPercent = 55;

            objSerie.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            // VP is each point's share of the series total, so slice labels show whole percentages
            // while the tooltip adds the value and one decimal.
            objSerie.Label.TextPattern = "{VP:P0}";

            if (objSerie.Label is PieSeriesLabel objLabel)
                objLabel.Position = PieSeriesLabelPosition.Outside;

            objSerie.ToolTipPointPattern = "{A}: {V:N2} ({VP:P1})";
        }

        // GRAFICO 3 - ENTRADAS E SAIDAS POR MES

        private static void Montar_Grafico_Movimento(ChartControl objChart, DataTable dtMovimento, int iMeses)
        {
            if (dtMovimento == null)
                return;

            objChart.BeginInit();

            try
            {
                Preparar_Grafico(objChart, "Entradas e saídas por mês",
                    "Sem transferências entre contas, " + Texto_Periodo(iMeses));

                // Each month gets two side-by-side bar series plus a line for that month's
                // Resultado, all sharing the same month labels.
                Series objEntradas = new Series("Entradas", ViewType.Bar);
                objEntradas.ArgumentScaleType = ScaleType.Qualitative;
                objEntradas.View.Color = myCor_Entradas;

                Series objSaidas = new Series("Saídas", ViewType.Bar);
                objSaidas.ArgumentScaleType = ScaleType.Qualitative;
                objSaidas.View.Color = myCor_Saidas;

                Series objResultado = new Series("Resultado", ViewType.Line);
                objResultado.ArgumentScaleType = ScaleType.Qualitative;
                objResultado.View.Color = myCor_Resultado;

                if (objResultado.View is LineSeriesView objVisualizacao)
                {
                    objVisualizacao.LineStyle.Thickness = 2;
                    objVisualizacao.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                }

                // Every row feeds all three series, so each month has an entry point, an exit
                // point and a result point.
                foreach (DataRow dr in dtMovimento.Rows)
                {
                    string sMes = Rotulo_Mes(dr["Mes"]);

                    objEntradas.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Entradas"])));
                    objSaidas.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Saidas"])));
                    objResultado.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Resultado"])));
                }

                foreach (Series objSerie in new Series[] { objEntradas, objSaidas, objResultado })
                {
                    // {S} puts the series name in the crosshair text so the three values at a
                    // month can be told apart.
                    objSerie.CrosshairLabelPattern = "{S}: {V:N2}";
                    objChart.Series.Add(objSerie);
                }

                Legenda_Embaixo(objChart);
            }
            finally
            {
                objChart.EndInit();
            }

            // Zero is kept on the axis so the bar heights and the result line are read from a zero
            // baseline.
            Configurar_Diagrama(objChart, false, true);
        }

        // GRAFICO 4 - SAÍDAS POR GRUPO DO PLANO (rosca)

        private static void Montar_Grafico_Grupos(ChartControl objChart, DataTable dtGrupos, int iMeses)
        {
            if (dtGrupos == null)
                return;

            objChart.BeginInit();

            try
            {
                Preparar_Grafico(objChart, "Saídas por grupo do plano de contas",
                    "Grupos de topo, " + Texto_Periodo(iMeses));

                Series objSerie = new Series("Saídas", ViewType.Doughnut);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;

                // Uses the same per-point colouring as the account doughnut, but reads the Grupo
                // and Valor columns.
                foreach (DataRow dr in dtGrupos.Rows)
                {
                    SeriesPoint objPonto = new SeriesPoint(
                        dr["Grupo"].ToString(), Convert.ToDecimal(dr["Valor"]));

                    objPonto.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));

                    objSerie.Points.Add(objPonto);
                }

                Configurar_Rosca(objSerie);

                objChart.Series.Add(objSerie);

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }
        }

        // GRAFICO 5 - SALDO DIÁRIO

        private static void Montar_Grafico_Saldo_Diario(ChartControl objChart, DataTable dtSaldo_Diario)
        {
            if (dtSaldo_Diario == null)
                return;

            objChart.BeginInit();

            try
            {
                // The subtitle names a 30-day window, but this method draws whichever day rows the
                // procedure returns.
                Preparar_Grafico(objChart, "Saldo diário", "Contas correntes somadas, últimos 30 dias");

                Series objSerie = new Series("Saldo", ViewType.Line);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;
                // Uses the first palette colour directly, because this table has no Ordem column.
                objSerie.View.Color = myPaleta[0];
                objSerie.CrosshairLabelPattern = "{V:N2}";

                if (objSerie.View is LineSeriesView objVisualizacao)
                {
                    objVisualizacao.LineStyle.Thickness = 2;
                    // Markers are turned off for the daily points, leaving only the line.
                    objVisualizacao.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
                }

                foreach (DataRow dr in dtSaldo_Diario.Rows)
                {
                    // Day labels use the dd/MM format and act as qualitative arguments, matched by
                    // their text.
                    objSerie.Points.Add(new SeriesPoint(
                        Convert.ToDateTime(dr["Dia"]).ToString("dd/MM", myCultura),
                        Convert.ToDecimal(dr["Saldo"])));
                }

                objChart.Series.Add(objSerie);
                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Zero is not forced onto the axis, so the axis follows the range of the balance.
            Configurar_Diagrama(objChart, false, false);
        }

        // GRAFICO 6 - MAIORES SAÍDAS DO MÊS

        // Barras horizontais; as linhas entram de tras para frente para que a
        // primeira linha da consulta fique no topo do eixo.
        private static void Montar_Grafico_Grupos_Mes(ChartControl objChart, DataTable dtGrupos_Mes)
        {
            if (dtGrupos_Mes == null)
                return;

            objChart.BeginInit();

            try
            {
                Preparar_Grafico(objChart, "Maiores saídas do mês",
                    "Por grupo do plano de contas, do dia 1 até hoje");

                // With no rows, no series is added, so the chart has no series and shows its
                // empty-chart text.
                if (dtGrupos_Mes.Rows.Count > 0)
                {
                    Series objSaidas = new Series("Saídas", ViewType.Bar);
                    objSaidas.ArgumentScaleType = ScaleType.Qualitative;
                    objSaidas.View.Color = myCor_Saidas;
                    objSaidas.CrosshairLabelPattern = "{V:N2}";

                    // Iterates from the last row down to index 0, adding points in reverse order.
                    for (int iLinha = dtGrupos_Mes.Rows.Count - 1; iLinha >= 0; iLinha--)
                    {
                        DataRow dr = dtGrupos_Mes.Rows[iLinha];
                        objSaidas.Points.Add(new SeriesPoint(
                            dr["Grupo"].ToString(),
                            Convert.ToDecimal(dr["Valor"])));
                    }

                    objSaidas.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                    // Bar labels show whole values, while the crosshair shows two decimals.
                    objSaidas.Label.TextPattern = "{V:N0}";

                    objChart.Series.Add(objSaidas);
                }

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Setting rotation to true turns the bars horizontal, with the groups on the vertical
            // axis.
            Configurar_Diagrama(objChart, true, false);
        }

        // BARRA DE BOTOES

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objRibbonPageGroup_Acoes =
                objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroup_Acoes.Tag = "##";

            BarButtonItem objBarButtonItem_Fechar =
                objRibbonPageGroup_Acoes.CALTARIX_Criar_Botao_Fechar();

            // Closes the whole form that hosts this panel, not just the panel.
            objBarButtonItem_Fechar.ItemClick += (s, e) => { ParentForm.Close(); };
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container. Child controls, including the filter
            // added by Carregar_Filtro, are disposed through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Posicao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Correntes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_A_Compensar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Entradas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Saidas = new DevExpress.XtraEditors.LabelControl();
            this.chartControl_Evolucao = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Saldo_Conta = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Movimento = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Grupos = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Saldo_Diario = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Grupos_Mes = new DevExpress.XtraCharts.ChartControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Posicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Correntes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_A_Compensar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entradas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saidas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Evolucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Diario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupos_Mes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Evolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Diario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos_Mes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correntes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Compensar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entradas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Diario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos_Mes)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1231, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Posicao);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Correntes);
            this.layoutControl_Principal.Controls.Add(this.labelControl_A_Compensar);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Entradas);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Saidas);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Evolucao);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Saldo_Conta);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Movimento);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grupos);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Saldo_Diario);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grupos_Mes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 105);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1231, 864);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // labelControl_Posicao
            // 
            this.labelControl_Posicao.AllowHtmlString = true;
            this.labelControl_Posicao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Posicao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Posicao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Posicao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Posicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Posicao.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Posicao.Name = "labelControl_Posicao";
            this.labelControl_Posicao.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Posicao.Size = new System.Drawing.Size(241, 80);
            this.labelControl_Posicao.StyleController = this.layoutControl_Principal;
            this.labelControl_Posicao.TabIndex = 0;
            this.labelControl_Posicao.Text = " ";
            // 
            // labelControl_Correntes
            // 
            this.labelControl_Correntes.AllowHtmlString = true;
            this.labelControl_Correntes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Correntes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Correntes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Correntes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Correntes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Correntes.Location = new System.Drawing.Point(249, 4);
            this.labelControl_Correntes.Name = "labelControl_Correntes";
            this.labelControl_Correntes.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Correntes.Size = new System.Drawing.Size(241, 80);
            this.labelControl_Correntes.StyleController = this.layoutControl_Principal;
            this.labelControl_Correntes.TabIndex = 1;
            this.labelControl_Correntes.Text = " ";
            // 
            // labelControl_A_Compensar
            // 
            this.labelControl_A_Compensar.AllowHtmlString = true;
            this.labelControl_A_Compensar.Appearance.Options.UseTextOptions = true;
            this.labelControl_A_Compensar.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_A_Compensar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_A_Compensar.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_A_Compensar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_A_Compensar.Location = new System.Drawing.Point(494, 4);
            this.labelControl_A_Compensar.Name = "labelControl_A_Compensar";
            this.labelControl_A_Compensar.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_A_Compensar.Size = new System.Drawing.Size(241, 80);
            this.labelControl_A_Compensar.StyleController = this.layoutControl_Principal;
            this.labelControl_A_Compensar.TabIndex = 2;
            this.labelControl_A_Compensar.Text = " ";
            // 
            // labelControl_Entradas
            // 
            this.labelControl_Entradas.AllowHtmlString = true;
            this.labelControl_Entradas.Appearance.Options.UseTextOptions = true;
            this.labelControl_Entradas.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Entradas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Entradas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Entradas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Entradas.Location = new System.Drawing.Point(739, 4);
            this.labelControl_Entradas.Name = "labelControl_Entradas";
            this.labelControl_Entradas.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Entradas.Size = new System.Drawing.Size(242, 80);
            this.labelControl_Entradas.StyleController = this.layoutControl_Principal;
            this.labelControl_Entradas.TabIndex = 3;
            this.labelControl_Entradas.Text = " ";
            // 
            // labelControl_Saidas
            // 
            this.labelControl_Saidas.AllowHtmlString = true;
            this.labelControl_Saidas.Appearance.Options.UseTextOptions = true;
            this.labelControl_Saidas.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Saidas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Saidas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Saidas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Saidas.Location = new System.Drawing.Point(985, 4);
            this.labelControl_Saidas.Name = "labelControl_Saidas";
            this.labelControl_Saidas.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Saidas.Size = new System.Drawing.Size(242, 80);
            this.labelControl_Saidas.StyleController = this.layoutControl_Principal;
            this.labelControl_Saidas.TabIndex = 4;
            this.labelControl_Saidas.Text = " ";
            // 
            // chartControl_Evolucao
            // 
            this.chartControl_Evolucao.Legend.Name = "Default Legend";
            this.chartControl_Evolucao.Location = new System.Drawing.Point(4, 88);
            this.chartControl_Evolucao.Name = "chartControl_Evolucao";
            this.chartControl_Evolucao.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Evolucao.Size = new System.Drawing.Size(609, 254);
            this.chartControl_Evolucao.TabIndex = 5;
            // 
            // chartControl_Saldo_Conta
            // 
            this.chartControl_Saldo_Conta.Legend.Name = "Default Legend";
            this.chartControl_Saldo_Conta.Location = new System.Drawing.Point(617, 88);
            this.chartControl_Saldo_Conta.Name = "chartControl_Saldo_Conta";
            this.chartControl_Saldo_Conta.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Saldo_Conta.Size = new System.Drawing.Size(610, 254);
            this.chartControl_Saldo_Conta.TabIndex = 6;
            // 
            // chartControl_Movimento
            // 
            this.chartControl_Movimento.Legend.Name = "Default Legend";
            this.chartControl_Movimento.Location = new System.Drawing.Point(4, 346);
            this.chartControl_Movimento.Name = "chartControl_Movimento";
            this.chartControl_Movimento.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Movimento.Size = new System.Drawing.Size(609, 254);
            this.chartControl_Movimento.TabIndex = 7;
            // 
            // chartControl_Grupos
            // 
            this.chartControl_Grupos.Legend.Name = "Default Legend";
            this.chartControl_Grupos.Location = new System.Drawing.Point(617, 346);
            this.chartControl_Grupos.Name = "chartControl_Grupos";
            this.chartControl_Grupos.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grupos.Size = new System.Drawing.Size(610, 254);
            this.chartControl_Grupos.TabIndex = 8;
            // 
            // chartControl_Saldo_Diario
            // 
            this.chartControl_Saldo_Diario.Legend.Name = "Default Legend";
            this.chartControl_Saldo_Diario.Location = new System.Drawing.Point(4, 604);
            this.chartControl_Saldo_Diario.Name = "chartControl_Saldo_Diario";
            this.chartControl_Saldo_Diario.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Saldo_Diario.Size = new System.Drawing.Size(609, 256);
            this.chartControl_Saldo_Diario.TabIndex = 9;
            // 
            // chartControl_Grupos_Mes
            // 
            this.chartControl_Grupos_Mes.Legend.Name = "Default Legend";
            this.chartControl_Grupos_Mes.Location = new System.Drawing.Point(617, 604);
            this.chartControl_Grupos_Mes.Name = "chartControl_Grupos_Mes";
            this.chartControl_Grupos_Mes.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grupos_Mes.Size = new System.Drawing.Size(610, 256);
            this.chartControl_Grupos_Mes.TabIndex = 10;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Posicao,
            this.layoutControlItem_Correntes,
            this.layoutControlItem_A_Compensar,
            this.layoutControlItem_Entradas,
            this.layoutControlItem_Saidas,
            this.layoutControlItem_Evolucao,
            this.layoutControlItem_Saldo_Conta,
            this.layoutControlItem_Movimento,
            this.layoutControlItem_Grupos,
            this.layoutControlItem_Saldo_Diario,
            this.layoutControlItem_Grupos_Mes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1231, 864);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Posicao
            // 
            this.layoutControlItem_Posicao.Control = this.labelControl_Posicao;
            this.layoutControlItem_Posicao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Posicao.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Posicao.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Posicao.Name = "layoutControlItem_Posicao";
            this.layoutControlItem_Posicao.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_Posicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Posicao.TextVisible = false;
            // 
            // layoutControlItem_Correntes
            // 
            this.layoutControlItem_Correntes.Control = this.labelControl_Correntes;
            this.layoutControlItem_Correntes.Location = new System.Drawing.Point(245, 0);
            this.layoutControlItem_Correntes.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Correntes.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Correntes.Name = "layoutControlItem_Correntes";
            this.layoutControlItem_Correntes.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_Correntes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Correntes.TextVisible = false;
            // 
            // layoutControlItem_A_Compensar
            // 
            this.layoutControlItem_A_Compensar.Control = this.labelControl_A_Compensar;
            this.layoutControlItem_A_Compensar.Location = new System.Drawing.Point(490, 0);
            this.layoutControlItem_A_Compensar.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_A_Compensar.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_A_Compensar.Name = "layoutControlItem_A_Compensar";
            this.layoutControlItem_A_Compensar.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_A_Compensar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_A_Compensar.TextVisible = false;
            // 
            // layoutControlItem_Entradas
            // 
            this.layoutControlItem_Entradas.Control = this.labelControl_Entradas;
            this.layoutControlItem_Entradas.Location = new System.Drawing.Point(735, 0);
            this.layoutControlItem_Entradas.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Entradas.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Entradas.Name = "layoutControlItem_Entradas";
            this.layoutControlItem_Entradas.Size = new System.Drawing.Size(246, 84);
            this.layoutControlItem_Entradas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Entradas.TextVisible = false;
            // 
            // layoutControlItem_Saidas
            // 
            this.layoutControlItem_Saidas.Control = this.labelControl_Saidas;
            this.layoutControlItem_Saidas.Location = new System.Drawing.Point(981, 0);
            this.layoutControlItem_Saidas.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Saidas.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Saidas.Name = "layoutControlItem_Saidas";
            this.layoutControlItem_Saidas.Size = new System.Drawing.Size(246, 84);
            this.layoutControlItem_Saidas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saidas.TextVisible = false;
            // 
            // layoutControlItem_Evolucao
            // 
            this.layoutControlItem_Evolucao.Control = this.chartControl_Evolucao;
            this.layoutControlItem_Evolucao.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Evolucao.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Evolucao.Name = "layoutControlItem_Evolucao";
            this.layoutControlItem_Evolucao.Size = new System.Drawing.Size(613, 258);
            this.layoutControlItem_Evolucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Evolucao.TextVisible = false;
            // 
            // layoutControlItem_Saldo_Conta
            // 
            this.layoutControlItem_Saldo_Conta.Control = this.chartControl_Saldo_Conta;
            this.layoutControlItem_Saldo_Conta.Location = new System.Drawing.Point(613, 84);
            this.layoutControlItem_Saldo_Conta.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Saldo_Conta.Name = "layoutControlItem_Saldo_Conta";
            this.layoutControlItem_Saldo_Conta.Size = new System.Drawing.Size(614, 258);
            this.layoutControlItem_Saldo_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Conta.TextVisible = false;
            // 
            // layoutControlItem_Movimento
            // 
            this.layoutControlItem_Movimento.Control = this.chartControl_Movimento;
            this.layoutControlItem_Movimento.Location = new System.Drawing.Point(0, 342);
            this.layoutControlItem_Movimento.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            this.layoutControlItem_Movimento.Size = new System.Drawing.Size(613, 258);
            this.layoutControlItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Movimento.TextVisible = false;
            // 
            // layoutControlItem_Grupos
            // 
            this.layoutControlItem_Grupos.Control = this.chartControl_Grupos;
            this.layoutControlItem_Grupos.Location = new System.Drawing.Point(613, 342);
            this.layoutControlItem_Grupos.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Grupos.Name = "layoutControlItem_Grupos";
            this.layoutControlItem_Grupos.Size = new System.Drawing.Size(614, 258);
            this.layoutControlItem_Grupos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Grupos.TextVisible = false;
            // 
            // layoutControlItem_Saldo_Diario
            // 
            this.layoutControlItem_Saldo_Diario.Control = this.chartControl_Saldo_Diario;
            this.layoutControlItem_Saldo_Diario.Location = new System.Drawing.Point(0, 600);
            this.layoutControlItem_Saldo_Diario.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Saldo_Diario.Name = "layoutControlItem_Saldo_Diario";
            this.layoutControlItem_Saldo_Diario.Size = new System.Drawing.Size(613, 260);
            this.layoutControlItem_Saldo_Diario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Diario.TextVisible = false;
            // 
            // layoutControlItem_Grupos_Mes
            // 
            this.layoutControlItem_Grupos_Mes.Control = this.chartControl_Grupos_Mes;
            this.layoutControlItem_Grupos_Mes.Location = new System.Drawing.Point(613, 600);
            this.layoutControlItem_Grupos_Mes.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Grupos_Mes.Name = "layoutControlItem_Grupos_Mes";
            this.layoutControlItem_Grupos_Mes.Size = new System.Drawing.Size(614, 260);
            this.layoutControlItem_Grupos_Mes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Grupos_Mes.TextVisible = false;
            // 
            // uscManutencao_Extrato_Bancario_Painel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Painel";
            this.Size = new System.Drawing.Size(1231, 969);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Evolucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Diario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos_Mes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correntes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Compensar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evolucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Diario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos_Mes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
