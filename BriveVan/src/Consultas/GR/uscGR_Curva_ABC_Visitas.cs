/*
 * Ranks the rows of a counted DataTable by Ocorrencias and classes each one A, B or C, then shows
 * the result in a grid, a bar chart with one series per class, and a pie or doughnut chart.
 * Processar stores the caller's table in myFonte_Dados and adds the derived columns to it. It then
 * classes the rows from the two thumbs of the range track bar, binds the grid and rebuilds both
 * charts. Every later step reads that shared table, so Processar has to run before a track-bar
 * release redoes the classes. Dragging a thumb only rewrites the label. The two combos change the
 * top-N cut and the chart type of the pie series.
 */
#region Diretivas

using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BriveVan.Consultas.GR
{
    [ToolboxItem(false)]
    public partial class uscGR_Curva_ABC_Visitas : UserControl
    {
        #region Objetos, Variáveis, Propriedades e Inicialização

        /// <summary>
        /// The caller's table, which is not copied. Preparar_DataTable adds its computed columns to
        /// this same object, and the grid, both charts and Calcular_ABC read it. It stays null
        /// until Processar runs.
        /// </summary>
        private DataTable myFonte_Dados;

        /// <summary>
        /// Chart da Curva ABC por Colunas
        /// </summary>
        public ChartControl ChartControl_Barras { get { return this.chartControl_01; } }


        /// <summary>
        /// Chart da Curva ABC por Pizza
        /// </summary>
        public ChartControl ChartControl_Pizza { get { return this.chartControl_02; } }


        /// <summary>
        /// Set by Processar. Used as the caption of the name column and in the chart title text.
        /// </summary>
        private string myCurva_ABC_Nome = string.Empty;

        /// <summary>
        /// Lower thumb of the track bar, in the range 0 to 100. Rows whose running share is still
        /// at or below this value are classed A.
        /// </summary>
        private int Curva_A { get { return this.rangeTrackBarControl_ABC.Value.Minimum; } }


        /// <summary>
        /// Upper thumb of the track bar. Rows whose running share is above Curva_A and at or below
        /// this value are classed B, and the rest are classed C.
        /// </summary>
        private int Curva_B { get { return this.rangeTrackBarControl_ABC.Value.Maximum; } }

        public uscGR_Curva_ABC_Visitas()
        {
            // Builds the designer layout only. Event wiring and combo filling wait for Load.
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void uscGR_Vendas_Curva_ABC_Load(object sender, EventArgs e)
        {
            // ValueChanged fires on every thumb move and only refreshes the label text. The
            // heavier recalculation is tied to MouseUp.
            this.rangeTrackBarControl_ABC.ValueChanged += RangeTrackBarControl_ABC_ValueChanged;

            this.rangeTrackBarControl_ABC.MouseUp += RangeTrackBarControl_ABC_MouseUp;

            this.comboBoxEdit_Chart_Top.SelectedIndexChanged += ComboBoxEdit_Chart_Top_SelectedIndexChanged;

            this.comboBoxEdit_Chart_Formato.SelectedIndexChanged += ComboBoxEdit_Chart_Formato_SelectedIndexChanged;

            // The combo handlers are already attached here. Setting SelectedIndex inside
            // Inicializar_Componentes therefore runs them before any "Curva ABC" series exists.
            Inicializar_Componentes();
        }

        private void RangeTrackBarControl_ABC_MouseUp(object sender, MouseEventArgs e)
        {
            // Reclasses the rows with the new thumbs. Ranking and percentages do not depend on the
            // thumbs, so they are not recomputed. The grid and charts are then rebound so they
            // show the new classes.
            Calcular_ABC();
            Atualizar_Grid();
            Atualizar_Chart();
        }

        private void ComboBoxEdit_Chart_Formato_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switches only the existing pie series to the chosen view. The empty catch
                // absorbs any failure from the series lookup, for example when the series has not
                // been built yet.
                this.chartControl_02.Series["Curva ABC"].ChangeView(Pegar_Formato_Chart());
            }
            catch { }
        }

        private ViewType Pegar_Formato_Chart()
        {
            // The indexes follow the order of the items added in Inicializar_Componentes. Index -1
            // (nothing selected) and any other index fall back to Pie.
            if (this.comboBoxEdit_Chart_Formato.SelectedIndex == 0)
                return ViewType.Pie;
            else if (this.comboBoxEdit_Chart_Formato.SelectedIndex == 1)
                return ViewType.Pie3D;
            else if (this.comboBoxEdit_Chart_Formato.SelectedIndex == 2)
                return ViewType.Doughnut;
            else if (this.comboBoxEdit_Chart_Formato.SelectedIndex == 3)
                return ViewType.Doughnut3D;
            else
                return ViewType.Pie;
        }

        private void ComboBoxEdit_Chart_Top_SelectedIndexChanged(object sender, EventArgs e)
        {
            Setar_Top_N_Chart();
        }

        private void Setar_Top_N_Chart()
        {
            int iTop = 0;

            if (this.comboBoxEdit_Chart_Top.SelectedIndex == 0)
                iTop = 5;
            else if (this.comboBoxEdit_Chart_Top.SelectedIndex == 1)
                iTop = 10;
            else if (this.comboBoxEdit_Chart_Top.SelectedIndex == 2)
                iTop = 15;
            else if (this.comboBoxEdit_Chart_Top.SelectedIndex == 3)
                iTop = 20;
            else
                iTop = 0;

            // As in the format handler, a failed lookup of the "Curva ABC" series is swallowed.
            // Atualizar_Chart_02 calls this again after it creates the series, so the selection
            // still takes effect.
            try
            {
                if (iTop > 0)
                {
                    this.chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = true;
                    this.chartControl_02.Series["Curva ABC"].TopNOptions.Count = iTop;
                }
                else
                {
                    this.chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = false;
                }
            }
            catch { }
        }

        private void RangeTrackBarControl_ABC_ValueChanged(object sender, EventArgs e)
        {
            // Dragging the thumbs to 20 and 50 gives "Faixa ABC: A = 20% | B = 30% | C = 50%". B
            // is the gap between the thumbs and C is the rest up to 100.
            Atualizar_Label_ABC();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // Fills whatever container the control is placed in.
            this.Dock = DockStyle.Fill;

            // Atributos da GridView
            var objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True
            };

            // Controles da GridView e Dados 
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Curva_ABC, objAtributos);

            // Ties the option buttons to the grid. Of the buttons set here, only export and print
            // are turned on.
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Curva_ABC;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            // Controles do Chart
            this.comboBoxEdit_Chart_Top.Properties.BeginUpdate();
            // The order of these items is the index mapping that Setar_Top_N_Chart relies on.
            // Reordering them changes which count each entry applies.
            this.comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 5");
            this.comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 10");
            this.comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 15");
            this.comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 20");
            this.comboBoxEdit_Chart_Top.Properties.Items.Add("TODOS");
            this.comboBoxEdit_Chart_Top.SelectedIndex = 0;
            this.comboBoxEdit_Chart_Top.Properties.EndUpdate();

            this.comboBoxEdit_Chart_Formato.Properties.BeginUpdate();
            // The order must match the index checks in Pegar_Formato_Chart.
            this.comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza");
            this.comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza 3D");
            this.comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut");
            this.comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut 3D");
            this.comboBoxEdit_Chart_Formato.SelectedIndex = 0;
            this.comboBoxEdit_Chart_Formato.Properties.EndUpdate();

        }

        private void Atualizar_Label_ABC()
        {
            string sTexto = "Faixa ABC: A = {0}% | B = {1}% | C = {2}%";

            // All three parts are computed from the current thumb values, so they always add up to
            // 100.
            sTexto = string.Format(sTexto, Curva_A.ToString("N0"), (Curva_B - Curva_A).ToString("N0"), (100 - Curva_B).ToString("N0"));

            this.labelControl_ABC.Text = sTexto;
        }

        private void Preparar_DataTable()
        {
            // Adicionar colunas necessárias ao DataTable
            myFonte_Dados.Columns.Add("Participacao", typeof(double));
            // Ranking is 1-based and follows Ocorrencias descending, the order of the loop below.
            myFonte_Dados.Columns.Add("Ranking", typeof(int));
            // DataColumnCollection.Add rejects a duplicate name. The incoming table must therefore
            // not already hold any of these five columns, and the table must already have
            // Ocorrencias and Nome columns.
            myFonte_Dados.Columns.Add("Ocorrencias_Acumulado", typeof(double));
            myFonte_Dados.Columns.Add("Percentual_Acumulado", typeof(double));
            myFonte_Dados.Columns.Add("Curva_ABC", typeof(string));

            // Ordenar pela coluna Ocorrencias de forma decrescente
            myFonte_Dados.DefaultView.Sort = "Ocorrencias DESC";

            // Variáveis de Controle
            int iRankingAtual = 0;
            // Running sum of Ocorrencias over the rows taken in descending order. Its final value
            // equals the total.
            decimal dOcorrenciasAcumuladoAtual = 0;

            // On an empty table these columns exist but no row is filled. Calcular_ABC then loops
            // over nothing.
            if (myFonte_Dados.Rows.Count > 0)
            {
                // Calcular total da coluna Ocorrencias
                decimal dTotalOcorrencias = Convert.ToInt32(myFonte_Dados.Compute("SUM(Ocorrencias)", string.Empty));

                // Laço de repetição para percorrer cada linha do DataTable
                foreach (DataRow objRowCabecalho in myFonte_Dados.Select(string.Empty, "Ocorrencias DESC"))
                {
                    // Calcular Participacao
                    if (dTotalOcorrencias > 0)
                        objRowCabecalho["Participacao"] = Math.Round(Convert.ToDecimal(objRowCabecalho["Ocorrencias"]) / dTotalOcorrencias * 100, 2);
                    else
                        objRowCabecalho["Participacao"] = 0;

                    // Calcular Ranking
                    objRowCabecalho["Ranking"] = ++iRankingAtual;

                    // Calcular Ocorrencias_Acumulado
                    dOcorrenciasAcumuladoAtual += Convert.ToDecimal(objRowCabecalho["Ocorrencias"]);
                    // For Ocorrencias 50, 30 and 20 (total 100), the accumulated values are 50, 80
                    // and 100 and Percentual_Acumulado is 50, 80 and 100. When the total is 0,
                    // both percentage columns are set to 0 instead of dividing.
                    objRowCabecalho["Ocorrencias_Acumulado"] = dOcorrenciasAcumuladoAtual;

                    // Calcular Percentual_Acumulado
                    if (dTotalOcorrencias > 0)
                        objRowCabecalho["Percentual_Acumulado"] = Math.Round(dOcorrenciasAcumuladoAtual / dTotalOcorrencias * 100, 2);
                    else
                        objRowCabecalho["Percentual_Acumulado"] = 0;
                }
            }

            // Classes the rows right away so that the Curva_ABC column is filled before the grid
            // and charts read it.
            Calcular_ABC();
        }

        private void Calcular_ABC()
        {
            // The running share is tested before the current row's Participacao is added. So the
            // first row is always A, and a row that crosses a boundary keeps the lower class. With
            // thumbs at 20 and 50 and shares of 50, 30 and 20, the rows see 0, 50 and 80 and are
            // classed A, B and C.
            decimal dPercentualAtualAcumulado = 0;
            // Walks the rows by Ocorrencias descending, the same order used for the ranking.
            foreach (DataRow objRowCabecalho in myFonte_Dados.Select(string.Empty, "Ocorrencias DESC"))
            {
                // The sum adds the rounded Participacao values, not Percentual_Acumulado, so it
                // can differ from that column by rounding.
                if (dPercentualAtualAcumulado <= Curva_A)
                    objRowCabecalho["Curva_ABC"] = "A";
                else if (dPercentualAtualAcumulado <= Curva_B)
                    objRowCabecalho["Curva_ABC"] = "B";
                else
                    objRowCabecalho["Curva_ABC"] = "C";

                dPercentualAtualAcumulado += Convert.ToDecimal(objRowCabecalho["Participacao"]);
            }
        }

        private void Atualizar_Grid()
        {
            // Binds the table itself, so the grid shows the new columns and classes.
            // DefaultView.Sort was set to Ocorrencias DESC in Preparar_DataTable.
            gridControl_Curva_ABC.DataSource = myFonte_Dados;
        }

        private void Atualizar_Chart()
        {
            // Both charts are cleared and rebuilt from the table on each call.
            Atualizar_Chart_01();
            Atualizar_Chart_02();

            // Processes pending window messages so the rebuilt charts are painted before control
            // returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Curva ABC por Colunas
        /// </summary>
        private void Atualizar_Chart_01()
        {
            // The title text is set below, but this object is not added to the chart's Titles.
            ChartTitle objChartTitle = new ChartTitle();

            // Criar 3 series (A, B e C)
            this.chartControl_01.Series.Clear();

            // Three bar series, one per class. Each row lands in exactly one of them, because
            // Calcular_ABC gives every row A, B or C.
            this.chartControl_01.Series.Add("Curva A", ViewType.Bar);
            var oSeriesCurvaA = this.chartControl_01.GetSeriesByName("Curva A");
            oSeriesCurvaA.CrosshairLabelPattern = "{A}: {V:N2}";
            oSeriesCurvaA.Label.TextPattern = "{V:N0}";
            oSeriesCurvaA.LabelsVisibility = DefaultBoolean.True;


            this.chartControl_01.Series.Add("Curva B", ViewType.Bar);
            var oSeriesCurvaB = this.chartControl_01.GetSeriesByName("Curva B");
            oSeriesCurvaB.CrosshairLabelPattern = "{A}: {V:N2}";
            oSeriesCurvaB.Label.TextPattern = "{V:N0}";
            oSeriesCurvaB.LabelsVisibility = DefaultBoolean.True;

            this.chartControl_01.Series.Add("Curva C", ViewType.Bar);
            var oSeriesCurvaC = this.chartControl_01.GetSeriesByName("Curva C");
            oSeriesCurvaC.CrosshairLabelPattern = "{A}: {V:N2}";
            oSeriesCurvaC.Label.TextPattern = "{V:N0}";
            oSeriesCurvaC.LabelsVisibility = DefaultBoolean.True;

            this.chartControl_01.Titles.Clear();
            objChartTitle.Text = "Distribuição por " + myCurva_ABC_Nome;
            objChartTitle.Font = new Font(objChartTitle.Font.FontFamily, 10);

            // Adding Bar series gives the chart an XY diagram. The Y axis labels use two decimals.
            XYDiagram objXYDiagram = this.chartControl_01.Diagram as XYDiagram;
            objXYDiagram.AxisY.Label.TextPattern = "{V:N2}";

            // Adicionar ao gráfico
            foreach (DataRow objRowCabecalho in myFonte_Dados.Rows)
            {
                // Points follow the table's row order, not the sorted view. "nome" finds the Nome
                // column because DataTable column lookup ignores case when only one column
                // matches.
                SeriesPoint objSeriesPoint = new SeriesPoint(objRowCabecalho["nome"].ToString().Trim().ToUpper(), Convert.ToDecimal(objRowCabecalho["Ocorrencias"]));
                if (objRowCabecalho["Curva_ABC"].ToString() == "A")
                {
                    oSeriesCurvaA.Points.Add(objSeriesPoint);
                }
                else if (objRowCabecalho["Curva_ABC"].ToString() == "B")
                {
                    oSeriesCurvaB.Points.Add(objSeriesPoint);
                }
                else if (objRowCabecalho["Curva_ABC"].ToString() == "C")
                {
                    oSeriesCurvaC.Points.Add(objSeriesPoint);
                }

            }
        }

        /// <summary>
        /// Curva ABC por Pizza
        /// </summary>
        private void Atualizar_Chart_02()
        {
            // Criar series com os pontos presentes no datatable
            this.chartControl_02.Series.Clear();
            // Recreated with the view chosen in the format combo, so a rebuild keeps the user's
            // choice.
            this.chartControl_02.Series.Add("Curva ABC", Pegar_Formato_Chart());

            var oSeriesCurvaABC = this.chartControl_02.Series["Curva ABC"];

            // {A} is the name, {VP:P2} the point's share of the series total as a percentage, and
            // {V:N0} the raw count.
            oSeriesCurvaABC.Label.TextPattern = "{A}: {VP:P2} ({V:N0})";
            oSeriesCurvaABC.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;

            // Reapplies the top-N choice to the series just created.
            Setar_Top_N_Chart();

            this.chartControl_02.Titles.Clear();
            ChartTitle objChartTitle = new ChartTitle();
            objChartTitle.Text = "Distribuição por " + myCurva_ABC_Nome;
            objChartTitle.Font = new Font(objChartTitle.Font.FontFamily, 10);

            // Adicionar ao gráfico
            foreach (DataRow objRowCabecalho in myFonte_Dados.Rows)
            {
                // Unlike the bar chart, the name is not trimmed here.
                SeriesPoint objSeriesPoint = new SeriesPoint(objRowCabecalho["nome"].ToString().ToUpper(), Convert.ToDecimal(objRowCabecalho["Ocorrencias"]));
                oSeriesCurvaABC.Points.Add(objSeriesPoint);

            }
        }

        #endregion

        #region Métodos Public

        /// <summary>
        /// Método para processar informações
        /// </summary>
        /// <param name="dtFonte_Dados">Tabela com dados que envolvem contagem (Group By)</param>
        public void Processar(DataTable dtFonte_Dados, string sNome_ABC)
        {
            // Sets the title text and the caption of the name column before the data is processed.
            myCurva_ABC_Nome = sNome_ABC;

            gridColumn_Nome.Caption = myCurva_ABC_Nome;

            // Keeps a reference to the caller's table. Preparar_DataTable then adds five columns
            // to it and fills them.
            myFonte_Dados = dtFonte_Dados;
            // Order matters here. Preparar_DataTable computes and classes the rows, then the grid
            // is bound, and then the charts read the filled columns.
            Preparar_DataTable();
            Atualizar_Grid();
            Atualizar_Chart();
        }

        /// <summary>
        /// Método para criar página nas propriedades da aba Design (topo)
        /// </summary>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Adds a "Fechar" group to the given ribbon page. Its close button is wired to the
            // handler below.
            var objRibbonPageGroup = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";

            var objBotao_Fechar = objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objBotao_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;
        }


        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the whole form that hosts this control, not just the control.
            this.ParentForm.Close();
        }
        #endregion
    }
}
