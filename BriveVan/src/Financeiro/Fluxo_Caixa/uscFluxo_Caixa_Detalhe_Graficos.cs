/*
 * Loads chart data for one cash-flow record through a single stored procedure and draws five
 * DevExpress charts from it. Carregar is the only path that queries the database: it sends the
 * record ID and the selected grouping, keeps the returned tables in fields, and hands each table
 * to a Montar_* method. Each Montar_* method clears a given ChartControl, rebuilds its series and
 * title, and then lets Configurar_Diagrama format the axes. The full-screen buttons reuse the same
 * Montar_* methods on another chart and the stored tables, so they show whatever the last Carregar
 * fetched. The constructor does not call Carregar.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using CALTARIX;

using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Gráficos de acompanhamento do saldo, do movimento, dos vencidos e da composição do fluxo de caixa.
    /// </summary>
    public partial class uscFluxo_Caixa_Detalhe_Graficos : UserControl
    {
        BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;
        /// <summary>
        /// While true, the grouping combo's SelectedIndexChanged handler returns at once, so
        /// refilling the combo does not start a database load.
        /// </summary>
        bool myCarregando;
        /// <summary>
        /// Rows of period data shared by the balance, movement and realized/forecast charts. It is
        /// null until the first Carregar, and the chart methods that read it return without drawing
        /// while it is null.
        /// </summary>
        DataTable myCiclos;
        /// <summary>
        /// Totals per account-plan group from the procedure's second result table. It is null when
        /// the procedure returns fewer than two tables.
        /// </summary>
        DataTable myComposicao;
        /// <summary>
        /// Overdue totals from the third result table. It is null when the procedure returns fewer
        /// than three tables.
        /// </summary>
        DataTable myVencidos;

        /// <summary>
        /// Agrupamento temporal dos ciclos exibidos nos gráficos.
        /// </summary>
        private enum eAgrupamento : int
        {
            /// <summary>
            /// Agrupa os gráficos por mês de vencimento.
            /// </summary>
            Mes = 1,
            /// <summary>
            /// Agrupa os gráficos por semana de vencimento.
            /// </summary>
            Semana = 2,
            /// <summary>
            /// Agrupa os gráficos por trimestre de vencimento.
            /// </summary>
            Trimestre = 3
        }

        /// <summary>
        /// Inicializa o controle de gráficos do Fluxo de Caixa.
        /// </summary>
        /// <param name="objFluxo_Caixa">Fluxo de Caixa selecionado.</param>
        public uscFluxo_Caixa_Detalhe_Graficos(clsFluxo_Caixa objFluxo_Caixa)
        {
            myFluxo_Caixa = objFluxo_Caixa;

            InitializeComponent();
            Inicializar_Componentes();

            // Each user change of grouping runs a full reload from the database. The guard skips
            // changes made while myCarregando is set.
            comboBoxEdit_Agrupamento.SelectedIndexChanged += new System.EventHandler((object sender, System.EventArgs e) => { if (myCarregando) return; Carregar(); });

            // The lambda reads myCiclos only when the full-screen window calls it, not when the
            // handler is attached. It therefore uses the latest loaded data, and draws nothing if
            // no load has happened yet.
            simpleButton_Saldo_Tela_Cheia.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Saldo ao longo do período",
                                                    new System.Action<ChartControl>((ChartControl objChart) => { Montar_Grafico_Saldo(objChart, myCiclos); }));
            });
            simpleButton_Movimento_Tela_Cheia.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Ingressos e desembolsos por período",
                                                    new System.Action<ChartControl>((ChartControl objChart) => { Montar_Grafico_Movimento(objChart, myCiclos); }));
            });
            simpleButton_Realizado_Previsto_Tela_Cheia.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Realizado e previsto no período",
                                                    new System.Action<ChartControl>((ChartControl objChart) => { Montar_Grafico_Realizado_Previsto(objChart, myCiclos); }));
            });
            simpleButton_Composicao_Tela_Cheia.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Desembolsos por grupo do plano de contas",
                                                    new System.Action<ChartControl>((ChartControl objChart) => { Montar_Grafico_Composicao(objChart, myComposicao); }));
            });
            simpleButton_Vencidos_Tela_Cheia.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Títulos vencidos em aberto",
                                                    new System.Action<ChartControl>((ChartControl objChart) => { Montar_Grafico_Vencidos(objChart, myVencidos); }));
            });
        }

        /// <summary>
        /// Inicializa as opções de agrupamento e os botões de tela cheia.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The flag is raised before the items are added and SelectedIndex is set, so this
            // setup does not trigger a load through the change handler.
            myCarregando = true;

            comboBoxEdit_Agrupamento.Properties.Items.Clear();
            // The order of the items fixes the indexes read by CALTARIX_Agrupamento: 0 is Mês, 1
            // is Semana, 2 is Trimestre. Reordering them here without changing that mapping sends
            // the wrong grouping to the procedure.
            comboBoxEdit_Agrupamento.Properties.Items.Add("Mês");
            comboBoxEdit_Agrupamento.Properties.Items.Add("Semana");
            comboBoxEdit_Agrupamento.Properties.Items.Add("Trimestre");
            comboBoxEdit_Agrupamento.SelectedIndex = 0;

            myCarregando = false;

            // Gives each of the five full-screen buttons the same 16-pixel icon and the same image
            // placement.
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Saldo_Tela_Cheia, CALTARIX.Resources.Icones_16.Tela_Cheia_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Movimento_Tela_Cheia, CALTARIX.Resources.Icones_16.Tela_Cheia_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Realizado_Previsto_Tela_Cheia, CALTARIX.Resources.Icones_16.Tela_Cheia_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Composicao_Tela_Cheia, CALTARIX.Resources.Icones_16.Tela_Cheia_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Vencidos_Tela_Cheia, CALTARIX.Resources.Icones_16.Tela_Cheia_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
        }

        /// <summary>
        /// Agrupamento selecionado para os gráficos.
        /// </summary>
        private eAgrupamento CALTARIX_Agrupamento
        {
            // Any index other than 1 or 2 falls back to Mes, including -1 when nothing is
            // selected. The enum value is what gets sent to the procedure, for example Semana
            // becomes 2.
            get
            {
                if (comboBoxEdit_Agrupamento.SelectedIndex == 1) return eAgrupamento.Semana;
                if (comboBoxEdit_Agrupamento.SelectedIndex == 2) return eAgrupamento.Trimestre;
                return eAgrupamento.Mes;
            }
        }

        /// <summary>
        /// Carrega os gráficos do Fluxo de Caixa utilizando o agrupamento selecionado.
        /// </summary>
        public void Carregar()
        {
            // Marks the control as busy. It is paired with CALTARIX_Trabalho_Descansar as the last
            // step of this method.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Graficos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@flxcx_id", System.Data.SqlDbType.Int, myFluxo_Caixa.ID, false);
            // The enum is cast to int and sent as a TinyInt parameter: Mes is 1, Semana 2 and
            // Trimestre 3.
            objStored_Procedure.Adicionar_Parametro("@Agrupamento", System.Data.SqlDbType.TinyInt, (int)this.CALTARIX_Agrupamento, false);

            // Runs the procedure. Its result tables are read from Retorno_DataSet only after the
            // connection is closed.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // The warning text is built with the same open connection, so this call must stay
            // before Fechar.
            string sDesatualizado = uscFluxo_Caixa_Detalhe_TreeList_Util.Montar_Texto_Painel_Desatualizado(objConexao, myFluxo_Caixa);
            
            objConexao.Fechar();

            // Table 0 is read without checking the table count, so every load depends on at least
            // one result table. The other two tables are optional and become null when they are
            // absent.
            myCiclos = objStored_Procedure.Retorno_DataSet.Tables[0];
            myComposicao = objStored_Procedure.Retorno_DataSet.Tables.Count > 1 ? objStored_Procedure.Retorno_DataSet.Tables[1] : null;
            myVencidos = objStored_Procedure.Retorno_DataSet.Tables.Count > 2 ? objStored_Procedure.Retorno_DataSet.Tables[2] : null;

            // The three period charts share one table. The composition and overdue charts use
            // their own tables.
            Montar_Grafico_Saldo(chartControl_Saldo, myCiclos);
            Montar_Grafico_Movimento(chartControl_Movimento, myCiclos);
            Montar_Grafico_Realizado_Previsto(chartControl_Realizado_Previsto, myCiclos);
            Montar_Grafico_Composicao(chartControl_Composicao, myComposicao);
            Montar_Grafico_Vencidos(chartControl_Vencidos, myVencidos);

            // Shows or hides the stale-data label based on the text built above.
            Atualizar_Painel(sDesatualizado);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Monta o gráfico do saldo acumulado do Fluxo de Caixa ao longo dos ciclos.
        /// </summary>
        /// <param name="objChart">Gráfico de destino.</param>
        /// <param name="dtCiclos">Tabela dos ciclos do Fluxo de Caixa retornada pela stored procedure.</param>
        private void Montar_Grafico_Saldo(ChartControl objChart, DataTable dtCiclos)
        {
            // With no table the chart keeps whatever it showed before.
            if (dtCiclos == null) return;

            // BeginInit/EndInit batch the clearing and rebuilding into one update. The finally
            // block makes EndInit run even if a conversion below throws.
            objChart.BeginInit();
            try
            {
                objChart.Series.Clear();
                objChart.Titles.Clear();

                Series objSerie_Saldo = new Series("Saldo", ViewType.Line);
                // Qualitative scale treats each Rotulo as a category, placed in row order, instead
                // of parsing it as a date or a number.
                objSerie_Saldo.ArgumentScaleType = ScaleType.Qualitative;

                foreach (DataRow objDataRow_Linha in dtCiclos.Rows)
                {
                    // Each row gives one point: Rotulo is the argument and Saldo the value. A
                    // DBNull in Saldo makes Convert.ToDecimal throw.
                    objSerie_Saldo.Points.Add(new SeriesPoint(objDataRow_Linha["Rotulo"].ToString(), new object[] { Convert.ToDecimal(objDataRow_Linha["Saldo"]) }));
                }

                // The cast yields null if the series view is not a line view. Markers are then
                // left at their default.
                DevExpress.XtraCharts.LineSeriesView objLineSeriesView_Saldo = objSerie_Saldo.View as DevExpress.XtraCharts.LineSeriesView;
                if (objLineSeriesView_Saldo != null)
                {
                    objLineSeriesView_Saldo.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                }

                objChart.Series.Add(objSerie_Saldo);

                ChartTitle objChartTitle = new ChartTitle();
                objChartTitle.Text = "Saldo ao longo do período";
                objChart.Titles.Add(objChartTitle);

                // The legend is hidden because this chart has a single series.
                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Runs after EndInit so the diagram reflects the series just added. The last flag,
            // bMostrar_Zero, keeps zero on the scale for this chart only.
            Configurar_Diagrama(objChart, false, true);
        }

        /// <summary>
        /// Define o formato dos eixos e o modo de exibição de cada gráfico.
        /// </summary>
        /// <param name="objChart">Gráfico a ser configurado.</param>
        /// <param name="bRotacionar">Indica se as barras devem ficar deitadas.</param>
        /// <param name="bMostrar_Zero">Indica se a linha do zero deve aparecer.</param>
        private static void Configurar_Diagrama(ChartControl objChart, bool bRotacionar, bool bMostrar_Zero)
        {
            // Diagrams that are not XY, or no diagram at all, are left untouched.
            DevExpress.XtraCharts.XYDiagram objXYDiagram = objChart.Diagram as DevExpress.XtraCharts.XYDiagram;
            if (objXYDiagram == null) return;

            // True turns bars horizontal. Only the composition chart passes true.
            objXYDiagram.Rotated = bRotacionar;

            // valores do eixo em números inteiros com separador de milhar
            objXYDiagram.AxisY.Label.TextPattern = "{V:N0}";

            // mantém o nível zero sempre visível na escala
            if (bMostrar_Zero) objXYDiagram.AxisY.WholeRange.AlwaysShowZeroLevel = true;
        }

        /// <summary>
        /// Monta o gráfico de ingressos e desembolsos por ciclo, em barras agrupadas.
        /// </summary>
        /// <param name="objChart">Gráfico de destino.</param>
        /// <param name="dtCiclos">Tabela dos ciclos do Fluxo de Caixa retornada pela stored procedure.</param>
        private void Montar_Grafico_Movimento(ChartControl objChart, DataTable dtCiclos)
        {
            // With no table the chart keeps its previous content.
            if (dtCiclos == null) return;

            objChart.BeginInit();
            try
            {
                objChart.Series.Clear();
                objChart.Titles.Clear();

                Series objSerie_Ingresso = new Series("Ingressos", ViewType.Bar);
                objSerie_Ingresso.ArgumentScaleType = ScaleType.Qualitative;

                Series objSerie_Desembolso = new Series("Desembolsos", ViewType.Bar);
                objSerie_Desembolso.ArgumentScaleType = ScaleType.Qualitative;

                // Both series get a point with the same Rotulo for each row, so each period shows
                // an inflow bar next to an outflow bar.
                foreach (DataRow objDataRow_Linha in dtCiclos.Rows)
                {
                    string rotulo = objDataRow_Linha["Rotulo"].ToString();

                    objSerie_Ingresso.Points.Add(new SeriesPoint(rotulo, new object[] { Convert.ToDecimal(objDataRow_Linha["Ingressos"]) }));
                    objSerie_Desembolso.Points.Add(new SeriesPoint(rotulo, new object[] { Convert.ToDecimal(objDataRow_Linha["Desembolsos"]) }));
                }

                objChart.Series.Add(objSerie_Ingresso);
                objChart.Series.Add(objSerie_Desembolso);

                ChartTitle objChartTitle = new ChartTitle();
                objChartTitle.Text = "Ingressos e desembolsos por período";
                objChart.Titles.Add(objChartTitle);

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }

            Configurar_Diagrama(objChart, false, false);
        }

        /// <summary>
        /// Monta o comparativo de ingressos e desembolsos, separando os ciclos realizados do total previsto.
        /// </summary>
        /// <param name="objChart">Gráfico de destino.</param>
        /// <param name="dtCiclos">Tabela dos ciclos do Fluxo de Caixa retornada pela stored procedure.</param>
        private void Montar_Grafico_Realizado_Previsto(ChartControl objChart, DataTable dtCiclos)
        {
            // All rows are summed into four totals before the chart is touched, so the chart does
            // not depend on the number of periods.
            if (dtCiclos == null) return;

            decimal nIngressos_Realizado = 0;
            decimal nIngressos_Previsto = 0;
            decimal nDesembolsos_Realizado = 0;
            decimal nDesembolsos_Previsto = 0;

            foreach (DataRow objDataRow_Linha in dtCiclos.Rows)
            {
                // Only a Tipo of exactly "R" counts as realized; every other value, including
                // DBNull, counts as forecast. Example: rows R(100, 40), P(60, 30) and R(50, 10)
                // give realized inflows 150 and outflows 50, and forecast 60 and 30.
                if (objDataRow_Linha["Tipo"].ToString() == "R")
                {
                    nIngressos_Realizado += Convert.ToDecimal(objDataRow_Linha["Ingressos"]);
                    nDesembolsos_Realizado += Convert.ToDecimal(objDataRow_Linha["Desembolsos"]);
                }
                else
                {
                    nIngressos_Previsto += Convert.ToDecimal(objDataRow_Linha["Ingressos"]);
                    nDesembolsos_Previsto += Convert.ToDecimal(objDataRow_Linha["Desembolsos"]);
                }
            }

            objChart.BeginInit();
            try
            {
                objChart.Series.Clear();
                objChart.Titles.Clear();

                Series objSerie_Realizado = new Series("Realizado", ViewType.Bar);
                objSerie_Realizado.ArgumentScaleType = ScaleType.Qualitative;
                // Each series has the same two categories, Ingressos and Desembolsos, so the
                // realized and forecast bars for each category sit side by side.
                objSerie_Realizado.Points.Add(new SeriesPoint("Ingressos", new object[] { nIngressos_Realizado }));
                objSerie_Realizado.Points.Add(new SeriesPoint("Desembolsos", new object[] { nDesembolsos_Realizado }));

                Series objSerie_Previsto = new Series("Previsto", ViewType.Bar);
                objSerie_Previsto.ArgumentScaleType = ScaleType.Qualitative;
                objSerie_Previsto.Points.Add(new SeriesPoint("Ingressos", new object[] { nIngressos_Previsto }));
                objSerie_Previsto.Points.Add(new SeriesPoint("Desembolsos", new object[] { nDesembolsos_Previsto }));

                objChart.Series.Add(objSerie_Realizado);
                objChart.Series.Add(objSerie_Previsto);

                ChartTitle objChartTitle = new ChartTitle();
                objChartTitle.Text = "Realizado e previsto no período";
                objChart.Titles.Add(objChartTitle);

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }

            Configurar_Diagrama(objChart, false, false);
        }

        /// <summary>
        /// Monta o comparativo dos títulos vencidos em aberto, a receber e a pagar.
        /// </summary>
        /// <param name="objChart">Gráfico de destino.</param>
        /// <param name="dtVencidos">Totais dos títulos vencidos retornados pela stored procedure.</param>
        private void Montar_Grafico_Vencidos(ChartControl objChart, DataTable dtVencidos)
        {
            // Only the first row is read. A missing or empty table leaves the chart as it was.
            if (dtVencidos == null || dtVencidos.Rows.Count == 0) return;

            DataRow objDataRow_Vencido = dtVencidos.Rows[0];

            // All four totals are converted even when no day limit exists, so each of these
            // columns must hold a value and not DBNull.
            decimal nReceber_Dentro = Convert.ToDecimal(objDataRow_Vencido["Receber_Dentro"]);
            decimal nPagar_Dentro = Convert.ToDecimal(objDataRow_Vencido["Pagar_Dentro"]);
            decimal nReceber_Fora = Convert.ToDecimal(objDataRow_Vencido["Receber_Fora"]);
            decimal nPagar_Fora = Convert.ToDecimal(objDataRow_Vencido["Pagar_Fora"]);

            // A DBNull Vencidos_Dias means no limit. The chart then has a single "Vencidos"
            // category and the Fora totals are not plotted. With 30 the categories become "Até 30
            // dias" and "Mais de 30 dias".
            bool bTem_Limite = objDataRow_Vencido["Vencidos_Dias"] != DBNull.Value;
            string sDentro = bTem_Limite ? string.Format("Até {0} dias", Convert.ToInt32(objDataRow_Vencido["Vencidos_Dias"])) : "Vencidos";
            string sFora = bTem_Limite ? string.Format("Mais de {0} dias", Convert.ToInt32(objDataRow_Vencido["Vencidos_Dias"])) : string.Empty;

            objChart.BeginInit();
            try
            {
                objChart.Series.Clear();
                objChart.Titles.Clear();

                Series objSerie_Receber = new Series("A receber", ViewType.Bar);
                objSerie_Receber.ArgumentScaleType = ScaleType.Qualitative;
                objSerie_Receber.Points.Add(new SeriesPoint(sDentro, new object[] { nReceber_Dentro }));

                Series objSerie_Pagar = new Series("A pagar", ViewType.Bar);
                objSerie_Pagar.ArgumentScaleType = ScaleType.Qualitative;
                objSerie_Pagar.Points.Add(new SeriesPoint(sDentro, new object[] { nPagar_Dentro }));

                // The second category is added only when a day limit exists, matching the labels
                // built above.
                if (bTem_Limite)
                {
                    objSerie_Receber.Points.Add(new SeriesPoint(sFora, new object[] { nReceber_Fora }));
                    objSerie_Pagar.Points.Add(new SeriesPoint(sFora, new object[] { nPagar_Fora }));
                }

                objChart.Series.Add(objSerie_Receber);
                objChart.Series.Add(objSerie_Pagar);

                ChartTitle objChartTitle = new ChartTitle();
                // The longer title is used only when a day limit exists.
                objChartTitle.Text = bTem_Limite ? "Títulos vencidos em aberto (o que passa do limite fica fora do fluxo)" : "Títulos vencidos em aberto";
                objChart.Titles.Add(objChartTitle);

                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            finally
            {
                objChart.EndInit();
            }

            Configurar_Diagrama(objChart, false, false);
        }

        /// <summary>
        /// Monta o gráfico de composição dos desembolsos por grupo do plano de contas.
        /// </summary>
        /// <param name="objChart">Gráfico de destino.</param>
        /// <param name="dtComposicao">Totais por grupo retornados pela stored procedure.</param>
        private void Montar_Grafico_Composicao(ChartControl objChart, DataTable dtComposicao)
        {
            // Unlike the other chart methods there is no early return. A null table clears the
            // chart and leaves only the title.
            objChart.BeginInit();
            try
            {
                objChart.Series.Clear();
                objChart.Titles.Clear();

                if (dtComposicao != null)
                {
                    Series objSerie_Composicao = new Series("Desembolsos", ViewType.Bar);
                    objSerie_Composicao.ArgumentScaleType = ScaleType.Qualitative;

                    //
                    // Percorre os grupos em ordem inversa para que o primeiro fique no topo do gráfico deitado.
                    //
                    for (int i = dtComposicao.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow objDataRow_Linha = dtComposicao.Rows[i];
                        // Grupo is the category and Valor the bar length. Because the loop runs
                        // backwards, the first row is added last.
                        objSerie_Composicao.Points.Add(new SeriesPoint(objDataRow_Linha["Grupo"].ToString(), new object[] { Convert.ToDecimal(objDataRow_Linha["Valor"]) }));
                    }

                    // Each bar shows its value with the same thousands-separated whole-number
                    // pattern as the Y axis.
                    objSerie_Composicao.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                    objSerie_Composicao.Label.TextPattern = "{V:N0}";

                    objChart.Series.Add(objSerie_Composicao);
                }

                ChartTitle objChartTitle = new ChartTitle();
                objChartTitle.Text = "Desembolsos por grupo do plano de contas";
                objChart.Titles.Add(objChartTitle);

                // The legend is hidden because this chart has a single series.
                objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }
            finally
            {
                objChart.EndInit();
            }

            // Passes true to rotate this chart, turning its bars horizontal.
            Configurar_Diagrama(objChart, true, false);
        }

        /// <summary>
        /// Exibe ou oculta o aviso de desatualização conforme o estado do Fluxo de Caixa.
        /// </summary>
        /// <param name="sDesatualizado">Texto do aviso, ou em branco quando o Fluxo de Caixa está atualizado.</param>
        private void Atualizar_Painel(string sDesatualizado)
        {
            // A null or empty text hides the whole layout item, not just the label. Any other text
            // shows the row above the charts.
            labelControl_Aviso.Text = sDesatualizado;
            layoutControlItem_Aviso.Visibility = string.IsNullOrEmpty(sDesatualizado) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }
    }
}
