/*
 * Builds a bank-statement dashboard from one stored procedure. Atualizar_Grid reads the month
 * count from the filter control, runs the procedure on a pool thread, keeps the returned tables in
 * fields, and then fills five HTML indicator labels and six charts back on the UI thread. The
 * static Montar_Grafico_* builders take any ChartControl, so a double-click rebuilds the same
 * chart in full screen from the stored tables. The filter must be assigned through
 * CALTARIX_Componente_Filtro before Carregar_Filtro or Atualizar_Grid runs. While a load is
 * running, new refresh requests are merged into one rerun instead of starting loads that overlap.
 */
using CALTARIX;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;


namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscManutencao_Extrato_Bancario_Painel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Write-only. Atualizar_Grid reads Meses from this filter and hands it the account table,
        /// so it must be set before the first refresh.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Painel_Filtro CALTARIX_Componente_Filtro { set => myFiltro = value; }
        /// <summary>
        /// Busy flag kept in the layout control's progress panel rather than in a field. Setting
        /// true starts the panel and setting false stops it, and Atualizar_Grid reads it to detect
        /// a load in progress.
        /// </summary>
        public bool CALTARIX_Trabalhando { get => this.layoutControl_Principal.CALTARIX_Trabalhando_ProgressPanel(); set { if (value) this.layoutControl_Principal.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else this.layoutControl_Principal.CALTARIX_Trabalho_Descansar_ProgressPanel(); } }

        #region "MITO"
        public uscManutencao_Extrato_Bancario_Painel()
        {
            InitializeComponent();

            // Gráficos em tela cheia ao dar duplo clique neles.
            this.chartControl_Evolucao.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Evolução do saldo", objChart => Montar_Grafico_Evolucao(objChart, myEvolucao, myMeses));
            // Each handler passes the field values current at click time. Until the first
            // successful load these tables are null, so the builder returns without touching the
            // full-screen chart.
            this.chartControl_Saldo_Conta.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saldo por conta", objChart => Montar_Grafico_Saldo_Conta(objChart, mySaldo_Conta));
            this.chartControl_Movimento.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Entradas e saídas por mês", objChart => Montar_Grafico_Movimento(objChart, myMovimento, myMeses));
            this.chartControl_Grupos.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saídas por grupo do plano de contas", objChart => Montar_Grafico_Grupos(objChart, myGrupos, myMeses));
            this.chartControl_Saldo_Diario.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saldo diário", objChart => Montar_Grafico_Saldo_Diario(objChart, mySaldo_Diario));
            this.chartControl_Grupos_Mes.DoubleClick += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Maiores saídas do mês", objChart => Montar_Grafico_Grupos_Mes(objChart, myGrupos_Mes));
        }

        #endregion

        #region "ABSTRACT"
        /// <summary>
        /// Docks the filter into the top strip, replacing whatever was there, so calling it again
        /// does not stack copies.
        /// </summary>
        public void Carregar_Filtro()
        {
            this.xtraUserControl_Filtros.Controls.Clear();
            this.xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// async void, so callers cannot await it; errors are caught here and shown in a flyout. If
        /// a load is already running, the call only marks a rerun and returns.
        /// </summary>
        public async void Atualizar_Grid()
        {
            if (this.CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // Read before the work starts, so the subtitles and myMeses match the request even if
            // the filter changes during the load.
            int iMeses = myFiltro.Meses;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Painel_Carregar");
            // Sent as TinyInt, so the procedure can only receive 0 to 255 months.
            objSP.Adicionar_Parametro("@Meses", System.Data.SqlDbType.TinyInt, iMeses);
            objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, Util.Logon.Usuario_Logado.ID);
            objSP.Adicionar_Parametro("@Contas_Ocultas", System.Data.SqlDbType.VarChar, Seletor_Contas_Extrato.Parametro());

            // Set only after the parameters are built, so an exception while reading the filter
            // leaves the busy flag off.
            this.CALTARIX_Trabalhando = true;
            Exception objErro = null;
            try
            {
                // The query runs on a pool thread and returns its exception instead of throwing.
                // The await resumes on the UI thread, so the charts below are built on the thread
                // that owns them.
                objErro = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (objErro == null)
                {
                    // Tables 0 to 6 are indexed without a count check, so a result with fewer
                    // tables throws here and ends in the catch. Only the account table at
                    // ColContas is optional.
                    DataTableCollection Tabelas = objSP.Retorno_DataSet.Tables;

                    // All fields are replaced together and only on success, so the full-screen
                    // views never mix data from two loads.
                    this.myMeses = iMeses;
                    this.myEvolucao = Tabelas[ColEvolucao];
                    this.mySaldo_Conta = Tabelas[ColSaldo_Conta];
                    this.myMovimento = Tabelas[ColMovimento];
                    this.myGrupos = Tabelas[ColGrupos];
                    this.mySaldo_Diario = Tabelas[ColSaldo_Diario];
                    this.myGrupos_Mes = Tabelas[ColGrupos_Mes];

                    Montar_Indicadores(Tabelas[ColIndicadores]);
                    Montar_Grafico_Evolucao(chartControl_Evolucao, myEvolucao, myMeses);
                    Montar_Grafico_Saldo_Conta(chartControl_Saldo_Conta, mySaldo_Conta);
                    Montar_Grafico_Movimento(chartControl_Movimento, myMovimento, myMeses);
                    Montar_Grafico_Grupos(chartControl_Grupos, myGrupos, myMeses);
                    Montar_Grafico_Saldo_Diario(chartControl_Saldo_Diario, mySaldo_Diario);
                    Montar_Grafico_Grupos_Mes(chartControl_Grupos_Mes, myGrupos_Mes);

                    // Count > 7 means an eighth table exists; without it the filter's account list
                    // is left as it was.
                    if (Tabelas.Count > ColContas)
                        myFiltro.Exibir_Contas(Tabelas[ColContas]);
                }
            }
            catch (Exception erro)
            {
                // Also catches exceptions from building the labels and charts on the UI thread,
                // not just from the query.
                objErro = erro;
            }
            finally
            {
                // Cleared in finally so a failed load does not leave the panel in its busy state
                // and block every later refresh.
                this.CALTARIX_Trabalhando = false;
            }

            // Any number of calls made during the load collapse into one rerun. For example, three
            // clicks mid-load give exactly one extra load with the filter's current months.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                this.Atualizar_Grid();
                // Returns before the error check, so this run's error is not shown when a rerun
                // takes its place.
                return;
            }

            if (objErro != null)
                Util.Erros.Processar_Erro_Flyout(objErro, this);
        }

        /// <summary>
        /// Runs off the UI thread. The connection fills objSP, whose Retorno_DataSet the caller
        /// reads afterwards. Errors come back as the return value, so nothing is thrown across the
        /// Task.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                // Closed only if it actually opened. objConexao stays null when the constructor
                // throws, which the null test covers.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>Monta os textos dos indicadores do topo.</summary>
        private void Montar_Indicadores(DataTable dtIndicadores)
        {
            // With no indicator row the five labels keep their previous text; the designer starts
            // them as a single space.
            if (dtIndicadores == null || dtIndicadores.Rows.Count == 0) return;

            DataRow dr = dtIndicadores.Rows[0];
            DateTime dtReferencia = Convert.ToDateTime(dr["Data_Referencia"]);
            // Month and day of the same day one month earlier. AddMonths clamps the day, so a
            // reference on the 31st, when the previous month has 30 days, gives "01 a 30/"
            // followed by that month.
            string sTrecho_Anterior = string.Format("01 a {0:dd/MM}", dtReferencia.AddMonths(-1));
            decimal dSaldo_Credito = Convert.ToDecimal(dr["Saldo_Credito"]);
            int iContas_Ativas = Convert.ToInt32(dr["Contas_Ativas"]);

            // When there is no credit balance the footer says so; otherwise it shows the credit
            // amount included in the total.
            this.labelControl_Posicao.Text = Montar_Indicador("POSIÇÃO TOTAL", Convert.ToDecimal(dr["Posicao_Total"]), Apoio(dSaldo_Credito == 0 ? "contas correntes, sem crédito" : "inclui " + Moeda(dSaldo_Credito) + " de crédito"));
            // Singular and plural are chosen by hand: exactly 1 gives "1 conta ativa", and any
            // other count, including 0, uses the plural text.
            this.labelControl_Correntes.Text = Montar_Indicador("CONTAS CORRENTES", Convert.ToDecimal(dr["Saldo_Correntes"]), Apoio(iContas_Ativas == 1 ? "1 conta ativa" : string.Format("{0} contas ativas", iContas_Ativas)));
            this.labelControl_A_Compensar.Text = Montar_Indicador("A COMPENSAR", Convert.ToDecimal(dr["A_Compensar"]), Apoio("saldo ainda não confirmado pelo banco"));
            // The month name is formatted in pt-BR and upper-cased for the title. Inflows pass
            // true, so growth is shown in green.
            this.labelControl_Entradas.Text = Montar_Indicador("ENTRADAS DE " + dtReferencia.ToString("MMMM", myCultura).ToUpper(), Convert.ToDecimal(dr["Entradas_Mes"]), Variacao(Convert.ToDecimal(dr["Entradas_Mes"]), Convert.ToDecimal(dr["Entradas_Anterior"]), true, sTrecho_Anterior));
            // Outflows pass false, so a rise in spending is shown in red and a drop in green.
            this.labelControl_Saidas.Text = Montar_Indicador("SAÍDAS DE " + dtReferencia.ToString("MMMM", myCultura).ToUpper(), Convert.ToDecimal(dr["Saidas_Mes"]), Variacao(Convert.ToDecimal(dr["Saidas_Mes"]), Convert.ToDecimal(dr["Saidas_Anterior"]), false, sTrecho_Anterior));
        }

        /// <summary>
        /// The tags render because the designer sets AllowHtmlString on each label. The layout is a
        /// small grey title, the value in size 15 bold, and a size 8 footer.
        /// </summary>
        private static string Montar_Indicador(string sTitulo, decimal dValor, string sRodape)
            => "<size=8><color=" + myHtml_Apoio + ">" + sTitulo + "</color></size><br><size=15><b>" + Moeda(dValor) + "</b></size><br><size=8>" + sRodape + "</size>";

        /// <summary>
        /// pt-BR grouping and decimals: 1234.5 becomes "R$ 1.234,50".
        /// </summary>
        private static string Moeda(decimal dValor)
            => "R$ " + dValor.ToString("N2", myCultura);

        private static string Apoio(string sTexto)
            => "<color=" + myHtml_Apoio + ">" + sTexto + "</color>";

        /// <summary>Variação contra o trecho anterior. Verde se foi para o lado certo, vermelho se não.</summary>
        private static string Variacao(decimal dAtual, decimal dAnterior, bool bMaior_E_Bom, string sTrecho_Anterior)
        {
            // Checked before the division, which would otherwise throw DivideByZeroException when
            // the earlier stretch had no movement.
            if (dAnterior == 0)
                return Apoio("sem movimento de " + sTrecho_Anterior);

            // Relative change as a fraction: current 1200 against earlier 1000 gives 0.2, shown
            // with an up arrow as 20,0% in pt-BR.
            decimal dPercentual = (dAtual - dAnterior) / dAnterior;
            if (dPercentual == 0)
                return Apoio("igual a " + sTrecho_Anterior);

            bool bSubiu = dPercentual > 0;
            // Green when the direction matches the preferred one. The same 0.2 rise is green for
            // inflows and red for outflows.
            string sCor = bSubiu == bMaior_E_Bom ? myHtml_Bom : myHtml_Ruim;
            string sSeta = bSubiu ? "▲" : "▼";
            // Math.Abs removes the sign because the arrow already shows the direction; a drop from
            // 1000 to 750 prints a down arrow with 25,0%.
            return "<color=" + sCor + ">" + sSeta + " " + Math.Abs(dPercentual).ToString("P1", myCultura) + "</color> " + Apoio("sobre " + sTrecho_Anterior);
        }
        #endregion

        #region "INTERNAL"
        /// <summary>
        /// Grey used for secondary text in the HTML labels; it is the same value as myCor_Demais.
        /// </summary>
        private const string myHtml_Apoio = "#898781";
        private const string myHtml_Bom = "#0ca30c";
        private const string myHtml_Ruim = "#d03b3b";

        /// <summary>
        /// Set by a refresh requested while busy and consumed once when the running load finishes.
        /// </summary>
        private bool myAtualizacao_Pendente = false;

        // Mesma ordem do SELECT da Stored_Procedure, porque ela traz mais de um ResultSet.
        private const int ColIndicadores = 0;
        private const int ColEvolucao = 1;
        private const int ColSaldo_Conta = 2;
        private const int ColMovimento = 3;
        private const int ColGrupos = 4;
        private const int ColSaldo_Diario = 5;
        private const int ColGrupos_Mes = 6;
        /// <summary>
        /// Optional table; Atualizar_Grid checks the table count before using it.
        /// </summary>
        private const int ColContas = 7;

        // Resultados guardados para reaproveitar nos gráficos em tela cheia.
        private int myMeses = 12;
        /// <summary>
        /// Null until the first successful load. Each Montar_Grafico_* method returns early on
        /// null.
        /// </summary>
        private DataTable myEvolucao;
        private DataTable mySaldo_Conta;
        private DataTable myMovimento;
        private DataTable myGrupos;
        private DataTable mySaldo_Diario;
        private DataTable myGrupos_Mes;

        private uscManutencao_Extrato_Bancario_Painel_Filtro myFiltro;

        // Ordem 1 a 7; as demais usam a cor de apoio.
        private static readonly System.Drawing.Color[] myPaleta = new System.Drawing.Color[]
        {
            System.Drawing.ColorTranslator.FromHtml("#2a78d6"), System.Drawing.ColorTranslator.FromHtml("#eb6834"),
            System.Drawing.ColorTranslator.FromHtml("#1baf7a"), System.Drawing.ColorTranslator.FromHtml("#eda100"),
            System.Drawing.ColorTranslator.FromHtml("#e87ba4"), System.Drawing.ColorTranslator.FromHtml("#008300"),
            System.Drawing.ColorTranslator.FromHtml("#4a3aa7"),
        };
        /// <summary>
        /// Used for any Ordem outside 1 to 7, for chart subtitles, and by the HTML grey.
        /// </summary>
        private static readonly System.Drawing.Color myCor_Demais = System.Drawing.ColorTranslator.FromHtml("#898781");
        private static readonly System.Drawing.Color myCor_Entradas = System.Drawing.ColorTranslator.FromHtml("#2a78d6");
        private static readonly System.Drawing.Color myCor_Saidas = System.Drawing.ColorTranslator.FromHtml("#eb6834");
        private static readonly System.Drawing.Color myCor_Resultado = System.Drawing.ColorTranslator.FromHtml("#52514e");

        /// <summary>
        /// Fixed culture, so numbers, percentages and month names are always in pt-BR whatever the
        /// machine's settings.
        /// </summary>
        private static readonly System.Globalization.CultureInfo myCultura = new System.Globalization.CultureInfo("pt-BR");

        /// <summary>
        /// Ordem is 1-based: Ordem 3 picks myPaleta[2], while 0, negatives and 8 or more all fall
        /// back to grey.
        /// </summary>
        private static Color Cor_Ordem(int iOrdem)
            => iOrdem >= 1 && iOrdem <= myPaleta.Length ? myPaleta[iOrdem - 1] : myCor_Demais;

        /// <summary>
        /// Abbreviated pt-BR month name, a slash and the two-digit year. The charts use this text
        /// as a qualitative argument, so equal labels from different rows fall on the same point.
        /// </summary>
        private static string Rotulo_Mes(object objMes)
            => Convert.ToDateTime(objMes).ToString("MMM/yy", myCultura);

        private static string Texto_Periodo(int iMeses)
            => string.Format("últimos {0} meses", iMeses);

        #region "Gráficos"

        /// <summary>
        /// Prepara o gráfico: título em Tahoma 11 pt com o subtítulo embaixo em 8.25 pt, sem borda e com aviso de que não há dados.
        /// </summary>
        private static void Preparar_Grafico(ChartControl objChart, string sTitulo, string sSubtitulo)
        {
            // Clearing first lets the same chart be rebuilt on every refresh without adding series
            // or titles on top of the old ones.
            objChart.Series.Clear();
            objChart.Titles.Clear();

            var objTitulo = new ChartTitle();
            objTitulo.Text = sTitulo;
            objTitulo.Alignment = StringAlignment.Near;
            objTitulo.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11f);
            objChart.Titles.Add(objTitulo);

            var objSubtitulo = new ChartTitle();
            objSubtitulo.Text = sSubtitulo;
            objSubtitulo.Alignment = StringAlignment.Near;
            objSubtitulo.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 8.25f);
            objSubtitulo.TextColor = myCor_Demais;
            objChart.Titles.Add(objSubtitulo);

            objChart.BorderOptions.Visibility = DefaultBoolean.False;
            // Text shown when a rebuild leaves the chart with nothing to draw, such as an empty
            // result table.
            objChart.EmptyChartText.Text = "Sem movimento no período";
        }

        /// <summary>Legenda ajustada para embaixo do gráfico.</summary>
        private static void Legenda_Embaixo(ChartControl objChart)
        {
            objChart.Legend.Visibility = DefaultBoolean.True;
            objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            objChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            objChart.Legend.Direction = LegendDirection.LeftToRight;
        }

        /// <summary>Eixo de valores sem casas decimais.</summary>
        private static void Configurar_Diagrama(ChartControl objChart, bool bRotacionar, bool bMostrar_Zero)
        {
            // The diagram reflects the series already added, so callers run this after EndInit.
            // When no XY series exists, for example after an empty table, the type test fails and
            // nothing is set.
            if (!(objChart.Diagram is XYDiagram objDiagram)) return;

            objDiagram.Rotated = bRotacionar;
            // Axis labels with thousands separators and no decimals; crosshair and tooltip
            // patterns still show two decimals.
            objDiagram.AxisY.Label.TextPattern = "{V:N0}";
            objDiagram.AxisY.WholeRange.AlwaysShowZeroLevel = bMostrar_Zero;
        }

        /// <summary>
        /// Expects rows sorted so that each Serie's rows are contiguous. A name that reappears
        /// after another name starts a second series with the same title.
        /// </summary>
        private static void Montar_Grafico_Evolucao(ChartControl objChart, DataTable dtEvolucao, int iMeses)
        {
            if (dtEvolucao == null) return;

            objChart.BeginInit();
            try
            {
                Preparar_Grafico(objChart, "Evolução do saldo", "Saldo no fim de cada mês, por conta, " + Texto_Periodo(iMeses));

                Series objSerie = null;
                string sSerie_Anterior = null;
                foreach (DataRow dr in dtEvolucao.Rows)
                {
                    string sSerie = dr["Serie"].ToString();
                    // A change of Serie between consecutive rows opens a new stacked layer. Its
                    // colour comes from the Ordem of that layer's first row.
                    if (objSerie == null || sSerie != sSerie_Anterior)
                    {
                        objSerie = new Series(sSerie, ViewType.StackedArea);
                        objSerie.ArgumentScaleType = ScaleType.Qualitative;
                        objSerie.CrosshairLabelPattern = "{S}: {V:N2}";
                        objSerie.View.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));
                        if (objSerie.View is StackedAreaSeriesView objArea)
                        {
                            // Partly transparent areas, so the layers stacked underneath stay
                            // visible.
                            objArea.Transparency = 40;
                            objArea.Border.Visibility = DefaultBoolean.False;
                        }
                        objChart.Series.Add(objSerie);
                        sSerie_Anterior = sSerie;
                    }

                    // Points of different layers that share a month label stack on one another,
                    // giving the total balance at the top edge.
                    objSerie.Points.Add(new SeriesPoint(Rotulo_Mes(dr["Mes"]), Convert.ToDecimal(dr["Saldo"])));
                }

                Legenda_Embaixo(objChart);
            }
            finally
            {
                objChart.EndInit();
            }

            // The zero level is forced so the stacked areas start from zero.
            Configurar_Diagrama(objChart, false, true);
        }

        private static void Montar_Grafico_Saldo_Conta(ChartControl objChart, DataTable dtSaldo_Conta)
        {
            if (dtSaldo_Conta == null) return;

            objChart.BeginInit();
            try
            {
                Preparar_Grafico(objChart, "Saldo por conta", "Onde o dinheiro está hoje (contas com saldo positivo)");

                // One doughnut series with one slice per row, each slice coloured by its row's
                // Ordem.
                Series objSerie = new Series("Saldo", ViewType.Doughnut);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;
                foreach (DataRow dr in dtSaldo_Conta.Rows)
                {
                    var objPonto = new SeriesPoint(dr["Serie"].ToString(), Convert.ToDecimal(dr["Saldo"]));
                    objPonto.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));
                    objSerie.Points.Add(objPonto);
                }
                Configurar_Rosca(objSerie);
                objChart.Series.Add(objSerie);

                // Slices are identified only through the legend, since the labels show percentages
                // rather than names.
                objChart.Legend.Visibility = DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }
        }

        /// <summary>Rosca com buraco de 55% e o percentual em rótulo fora da fatia.</summary>
        private static void Configurar_Rosca(Series objSerie)
        {
            if (objSerie.View is DoughnutSeriesView objView)
                objView.HoleRadiusPercent = 55;

            objSerie.LabelsVisibility = DefaultBoolean.True;
            // VP is the point's share of the series total, so slices of 300 and 700 read 30 % and
            // 70 %.
            objSerie.Label.TextPattern = "{VP:P0}";
            if (objSerie.Label is PieSeriesLabel objRotulo)
                objRotulo.Position = PieSeriesLabelPosition.Outside;
            objSerie.ToolTipPointPattern = "{A}: {V:N2} ({VP:P1})";
        }

        private static void Montar_Grafico_Movimento(ChartControl objChart, DataTable dtMovimento, int iMeses)
        {
            if (dtMovimento == null) return;

            objChart.BeginInit();
            try
            {
                // Inflows, outflows and the result line share each month argument, so each row
                // feeds the same month label in all three series.
                Preparar_Grafico(objChart, "Entradas e saídas por mês", "Sem transferências entre contas, " + Texto_Periodo(iMeses));

                Series objEntradas = new Series("Entradas", ViewType.Bar);
                objEntradas.ArgumentScaleType = ScaleType.Qualitative;
                objEntradas.View.Color = myCor_Entradas;
                Series objSaidas = new Series("Saídas", ViewType.Bar);
                objSaidas.ArgumentScaleType = ScaleType.Qualitative;
                objSaidas.View.Color = myCor_Saidas;
                Series objResultado = new Series("Resultado", ViewType.Line);
                objResultado.ArgumentScaleType = ScaleType.Qualitative;
                objResultado.View.Color = myCor_Resultado;
                // Thicker line with markers, so the result stands out from the bars behind it.
                if (objResultado.View is LineSeriesView objLinha)
                {
                    objLinha.LineStyle.Thickness = 2;
                    objLinha.MarkerVisibility = DefaultBoolean.True;
                }

                foreach (DataRow dr in dtMovimento.Rows)
                {
                    string sMes = Rotulo_Mes(dr["Mes"]);
                    objEntradas.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Entradas"])));
                    objSaidas.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Saidas"])));
                    objResultado.Points.Add(new SeriesPoint(sMes, Convert.ToDecimal(dr["Resultado"])));
                }

                // Added in this order, so the line is drawn after the bars and appears in the
                // legend after them.
                foreach (Series objSerie in new[] { objEntradas, objSaidas, objResultado })
                {
                    objSerie.CrosshairLabelPattern = "{S}: {V:N2}";
                    objChart.Series.Add(objSerie);
                }
                Legenda_Embaixo(objChart);
            }
            finally
            {
                objChart.EndInit();
            }

            // Zero is forced so bar heights are measured from zero and a negative result shows
            // below the axis.
            Configurar_Diagrama(objChart, false, true);
        }

        /// <summary>
        /// Same doughnut setup as the account chart, but slices are named by Grupo and sized by
        /// Valor.
        /// </summary>
        private static void Montar_Grafico_Grupos(ChartControl objChart, DataTable dtGrupos, int iMeses)
        {
            if (dtGrupos == null) return;

            objChart.BeginInit();
            try
            {
                Preparar_Grafico(objChart, "Saídas por grupo do plano de contas", "Grupos de topo, " + Texto_Periodo(iMeses));

                Series objSerie = new Series("Saídas", ViewType.Doughnut);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;
                foreach (DataRow dr in dtGrupos.Rows)
                {
                    var objPonto = new SeriesPoint(dr["Grupo"].ToString(), Convert.ToDecimal(dr["Valor"]));
                    objPonto.Color = Cor_Ordem(Convert.ToInt32(dr["Ordem"]));
                    objSerie.Points.Add(objPonto);
                }
                Configurar_Rosca(objSerie);
                objChart.Series.Add(objSerie);

                objChart.Legend.Visibility = DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }
        }

        /// <summary>
        /// Single line of summed daily balances, with each point labelled by day and month.
        /// </summary>
        private static void Montar_Grafico_Saldo_Diario(ChartControl objChart, DataTable dtSaldo_Diario)
        {
            if (dtSaldo_Diario == null) return;

            objChart.BeginInit();
            try
            {
                Preparar_Grafico(objChart, "Saldo diário", "Contas correntes somadas, últimos 30 dias");

                Series objSerie = new Series("Saldo", ViewType.Line);
                objSerie.ArgumentScaleType = ScaleType.Qualitative;
                // First palette colour, the same blue as the inflow bars.
                objSerie.View.Color = myPaleta[0];
                objSerie.CrosshairLabelPattern = "{V:N2}";
                if (objSerie.View is LineSeriesView objLinha)
                {
                    objLinha.LineStyle.Thickness = 2;
                    objLinha.MarkerVisibility = DefaultBoolean.False;
                }

                foreach (DataRow dr in dtSaldo_Diario.Rows)
                    objSerie.Points.Add(new SeriesPoint(Convert.ToDateTime(dr["Dia"]).ToString("dd/MM", myCultura), Convert.ToDecimal(dr["Saldo"])));

                objChart.Series.Add(objSerie);
                // With a single series the legend adds nothing, so it is hidden.
                objChart.Legend.Visibility = DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Zero is not forced, so the axis fits the range of the balances and small daily
            // changes stay visible.
            Configurar_Diagrama(objChart, false, false);
        }

        private static void Montar_Grafico_Grupos_Mes(ChartControl objChart, DataTable dtGrupos_Mes)
        {
            if (dtGrupos_Mes == null) return;

            objChart.BeginInit();
            try
            {
                Preparar_Grafico(objChart, "Maiores saídas do mês", "Por grupo do plano de contas, do dia 1 até hoje");

                // Without rows no series is added, so the chart falls back to its "Sem movimento
                // no período" text.
                if (dtGrupos_Mes.Rows.Count > 0)
                {
                    Series objSerie = new Series("Saídas", ViewType.Bar);
                    objSerie.ArgumentScaleType = ScaleType.Qualitative;
                    objSerie.View.Color = myCor_Saidas;
                    objSerie.CrosshairLabelPattern = "{V:N2}";
                    // Invertido: a stored procedure devolve o maior primeiro, e a barra em cima é a maior.
                    for (int i = dtGrupos_Mes.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow dr = dtGrupos_Mes.Rows[i];
                        objSerie.Points.Add(new SeriesPoint(dr["Grupo"].ToString(), Convert.ToDecimal(dr["Valor"])));
                    }
                    objSerie.LabelsVisibility = DefaultBoolean.True;
                    // Values on the bars without decimals, while the crosshair keeps two.
                    objSerie.Label.TextPattern = "{V:N0}";
                    objChart.Series.Add(objSerie);
                }
                objChart.Legend.Visibility = DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Rotated, so the bars run horizontally with group names on the vertical axis. This is
            // why the loop above adds the rows in reverse.
            Configurar_Diagrama(objChart, true, false);
        }
        #endregion
        #endregion

        /// <summary>
        /// Adds a Close group to the given ribbon page; its button closes the form that hosts this
        /// control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            var ribbonPageGroup_Fechar_Item_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null);
            ribbonPageGroup_Fechar_Item_Fechar.ItemClick += ((object s, DevExpress.XtraBars.ItemClickEventArgs e) => ParentForm.Close());
        }
    }
}
