/*
 * Presents a single DataTable in three tab pages: a raw data grid, a pivot grid with table and
 * footer chart option panels, and a chart whose data source is the pivot grid itself. On Load the
 * option check boxes and the tab change event are subscribed, the boxes' current values are pushed
 * into the pivot grid's view and chart options, and a one-time setup shows and then hides the
 * footer chart. Carregar_Campos copies the caller's table and binds the copy to both the grid and
 * the pivot. It then renames, captions and formats every column from a per-column lookup or from
 * type-based defaults, and adds hidden percentage and rank fields for numeric columns. The
 * remaining public members select, hide or show pages and forward layout and panel calls to the
 * child controls.
 */
using BriveVan.Objetos;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    public partial class CALTARIXPivotTable : UserControl
    {
        #region Declarações

        /// <summary>
        /// Selects a page in CALTARIX_Selecionar_Tab, CALTARIX_Acionar_Tab, CALTARIX_Esconder_Tab
        /// and CALTARIX_Exibir_Tab.
        /// </summary>
        public enum eTAB_Selecionado { TAB_PivotTable, TAB_Chart, TAB_Grid }

        private const string cntTAG_Soma = "{SUM}";
        private const string cntTAG_Media = "{AVG}";
        private const string cntTAG_Max = "{MAX}";
        private const string cntTAG_Min = "{MIN}";
        private const string cntTAG_Count = "{COUNT}";

        /// <summary>
        /// Kept out of the designer's property grid. The value is read from the pivot grid on every
        /// call, so after Carregar_Campos it is the copied and renamed table, not the table the
        /// caller passed in.
        /// </summary>
        [Browsable(false)]
        public object CALTARIX_DataSource
        {
            get
            {
                return uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource;
            }
        }

        /// <summary>
        /// This and the following appearance properties have no backing field: each get and set
        /// goes straight to the data grid's view, so a change shows at once and a read reflects
        /// changes made through CALTARIX_GridView as well.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_Exibir_AutoFiltro
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowAutoFilterRow; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowAutoFilterRow = value; }
        }

        /// <summary>
        /// When true, the view's find panel stays visible instead of being opened on demand.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_Exibir_PainelBusca
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsFind.AlwaysVisible; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsFind.AlwaysVisible = value; }
        }

        public bool CALTARIX_GridView_Aparencia_Exibir_PainelGrupo
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowGroupPanel; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowGroupPanel = value; }
        }

        /// <summary>
        /// DefaultBoolean rather than bool, so DefaultBoolean.Default leaves the decision to the
        /// view's own defaults.
        /// </summary>
        public DefaultBoolean CALTARIX_GridView_Aparencia_Exibir_LinhaVertical
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowVerticalLines; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowVerticalLines = value; }
        }

        public DefaultBoolean CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowHorizontalLines; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowHorizontalLines = value; }
        }

        /// <summary>
        /// Turns on the even-row appearance, which gives the alternating row shading.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_Zebrar
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.EnableAppearanceEvenRow; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.EnableAppearanceEvenRow = value; }
        }

        /// <summary>
        /// Also decides column sizing in Carregar_Campos: BestFitColumns runs there only while this
        /// is false.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_LarguraAuto
        {
            get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth; }
            set { uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth = value; }
        }

        /// <summary>
        /// Exposes the view itself for any setting the forwarding properties above do not cover.
        /// </summary>
        public GridView CALTARIX_GridView { get { return uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta; } }

        /// <summary>
        /// Guard for Inicializar_Grafico_Rodape_Oculto. Nothing in this class resets it, so the
        /// footer chart setup runs once per control instance.
        /// </summary>
        private bool bChartInicializado = false;

        #endregion

        #region Construtores

        /// <summary>
        /// Only builds the controls. The designer gives the check boxes their starting values here,
        /// but the CheckedChanged handlers are attached later in Load, so none of them fires during
        /// construction.
        /// </summary>
        public CALTARIXPivotTable()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Order matters: handlers are subscribed first, then Inicializar_Componentes copies the
        /// check box values into the pivot options, and only then is the footer chart set up and
        /// hidden.
        /// </summary>
        private void uscConsulta_Pivot_Completo_Load(object sender, EventArgs e)
        {
            #region Painel do gráfico no rodapé

            // Every table and chart option box except checkEdit_Exibir_Chart shares one handler.
            // That handler re-reads all of the boxes, so a single change rewrites all seven pivot
            // options at once.
            checkEdit_Chart_Series.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_Chart_Totalizador_Linha.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_Chart_Totalizador_Coluna.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_Chart_Selecao.CheckedChanged += checkEdit_CheckedChanged;
            // The show-chart box gets its own handler because it toggles visibility rather than an
            // option value.
            checkEdit_Exibir_Chart.CheckedChanged += CheckEdit_Exibir_Chart_CheckedChanged;
            checkEdit_ShowColumnTotals.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_ShowColumnGrandTotals.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_ShowRowTotals.CheckedChanged += checkEdit_CheckedChanged;
            checkEdit_ShowRowGrandTotals.CheckedChanged += checkEdit_CheckedChanged;

            #endregion

            // A change to the pivot page is one of the triggers for the one-time footer chart
            // setup.
            xtraTabControl_Consulta.SelectedPageChanged += XtraTabControl_Consulta_SelectedPageChanged;

            // Runs before the chart setup so the pivot options and the chart tab binding are in
            // place when the footer chart is first shown.
            Inicializar_Componentes();
            // Runs the setup right away at load, so later calls from the tab change handler or
            // CALTARIX_Selecionar_Tab return at the flag check.
            Inicializar_Grafico_Rodape_Oculto();
        }

        /// <summary>
        /// Configura o grafico do rodape uma unica vez e o deixa escondido.
        /// </summary>
        private void Inicializar_Grafico_Rodape_Oculto()
        {
            // The flag is set before any work so that re-entry returns immediately. That covers
            // re-entry through DoEvents, through the tab change handler or through
            // CALTARIX_Selecionar_Tab. The setup therefore runs at most once per instance.
            if (bChartInicializado) return;
            bChartInicializado = true;

            // Dispara os eventos que expoem os paineis (configura o chart).
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Exibir_Grafico_Dinamico();
            // Processes pending window messages raised by showing the chart before the next lines
            // hide it again.
            Application.DoEvents();

            // Desmarca e esconde paineis/checkboxes auxiliares.
            checkEdit_Exibir_Chart.Checked = false;
            // The designer starts this box at false, so assigning false above raises no
            // CheckedChanged. The handler is therefore called directly to hide the chart and its
            // option boxes.
            CheckEdit_Exibir_Chart_CheckedChanged(null, null);
        }

        /// <summary>
        /// Only the pivot page triggers anything. Selecting the grid or chart page does nothing
        /// here.
        /// </summary>
        private void XtraTabControl_Consulta_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPage_Pivot)
            {
                Inicializar_Grafico_Rodape_Oculto();
            }
        }

        /// <summary>
        /// Seleciona uma aba especifica (PivotTable, Chart ou Grid), para uso externo ao componente.
        /// </summary>
        public void CALTARIX_Selecionar_Tab(eTAB_Selecionado aba)
        {
            // An enum value outside the three cases falls through the switch and leaves the
            // selection unchanged.
            switch (aba)
            {
                case eTAB_Selecionado.TAB_PivotTable:
                    xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Pivot;
                    // Also fires through SelectedPageChanged when the page actually changes. The
                    // second call is harmless because the flag is already set.
                    Inicializar_Grafico_Rodape_Oculto();
                    break;
                case eTAB_Selecionado.TAB_Chart:
                    xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Chart;
                    break;
                case eTAB_Selecionado.TAB_Grid:
                    xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Grid;
                    break;
            }
        }

        /// <summary>
        /// Neither sender nor e is read, which is why Inicializar_Grafico_Rodape_Oculto can call
        /// this with nulls.
        /// </summary>
        private void CheckEdit_Exibir_Chart_CheckedChanged(object sender, EventArgs e)
        {
            // Only the four chart option boxes are hidden. checkEdit_Exibir_Chart and its label
            // stay visible, so the user can turn the chart back on.
            if (checkEdit_Exibir_Chart.Checked == false)
            {
                // Esconde o painel ChartControl para poder interagir com a fileira do grid ou tabela normal
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Esconder_Grafico_Dinamico();

                // Esconde as opções para não desorientar os usuários
                checkEdit_Chart_Selecao.Visible = false;
                checkEdit_Chart_Totalizador_Coluna.Visible = false;
                checkEdit_Chart_Totalizador_Linha.Visible = false;
                checkEdit_Chart_Series.Visible = false;
            }
            else
            {
                // Exibir o painel ChartControl para poder interagir com a fileira do grid ou tabela normal
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Exibir_Grafico_Dinamico();
                
                // Exibir as opções para não desorientar os usuários
                checkEdit_Chart_Selecao.Visible = true;
                checkEdit_Chart_Totalizador_Coluna.Visible = true;
                checkEdit_Chart_Totalizador_Linha.Visible = true;
                checkEdit_Chart_Series.Visible = true;
            }
        }

        /// <summary>
        /// Eventos gerais de todos os checkBoxes
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Regra para selecionar Linha/Coluna das tabelas
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource.SelectionOnly = checkEdit_Chart_Selecao.Checked;

            // Regra para Totais de Coluna do Grafixo
            ((PivotGridOptionsChartDataSourceBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource).ProvideColumnGrandTotals = checkEdit_Chart_Totalizador_Coluna.Checked;

            // Regra de Totais de Linha do Gráfico
            ((PivotGridOptionsChartDataSourceBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource).ProvideRowGrandTotals = checkEdit_Chart_Totalizador_Linha.Checked;

            // Regra do Inverter do gráfico entre Linha e Coluna
            ((PivotGridOptionsChartDataSourceBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource).ProvideDataByColumns = checkEdit_Chart_Series.Checked;

            // Tabela
            ((PivotGridOptionsViewBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView).ShowColumnTotals = checkEdit_ShowColumnTotals.Checked;
            ((PivotGridOptionsViewBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView).ShowColumnGrandTotals = checkEdit_ShowColumnGrandTotals.Checked;
            ((PivotGridOptionsViewBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView).ShowRowTotals = checkEdit_ShowRowTotals.Checked;
            ((PivotGridOptionsViewBase)uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView).ShowRowGrandTotals = checkEdit_ShowRowGrandTotals.Checked;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Calling the shared handler with nulls pushes the designer defaults into the pivot grid:
        /// all four table totals on, both chart grand totals on, selection-only off and series
        /// inversion off. The chart tab is then bound to the pivot grid control, so it reads the
        /// data shaped by those OptionsChartDataSource settings.
        /// </summary>
        private void Inicializar_Componentes()
        {
            checkEdit_CheckedChanged(null, null);

            // Liga o gráfico da aba Gráfico à tabela dinâmica
            uscConsulta_Pivot_Grafico_Consulta.ChartControl_Consulta.DataSource =  uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta;
        }

        /// <summary>
        /// Loads a table into the grid and the pivot, formatting each column.
        /// iQtde_Colunas_Visiveis_GridView is how many leading grid columns stay visible. When the
        /// grid page is hidden, every grid step is skipped and only the pivot is loaded.
        /// </summary>
        public void Carregar_Campos(DataTable dsTabela_Original, int iQtde_Colunas_Visiveis_GridView)
        {
            DataTable dsTabela = new DataTable();
            // Works on a copy because step 609 renames the columns, and the caller's table must
            // keep its own names. The DataTable created on the line above is replaced at once.
            dsTabela = dsTabela_Original.Copy();
            if (xtraTabPage_Grid.PageVisible)
            {
                // Unbinding and clearing removes the previous table's columns. The lookups by
                // column name below rely on the view having built columns for the new table once
                // it is rebound.
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = null;
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns.Clear();
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = dsTabela;
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.RefreshDataSource();
            }

            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource = dsTabela;
            // Creates one pivot field per column, placed in the filter area and hidden, so the
            // user chooses what to show from the field list.
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.RetrieveFields(PivotArea.FilterArea, false);

            foreach (DataColumn colunaDT in dsTabela.Columns)
            {
                if (xtraTabPage_Grid.PageVisible)
                {
                    // A countdown: the first N columns stay visible and every later one is hidden.
                    // With N = 2 and five columns, columns 1 and 2 show and columns 3 to 5 are
                    // hidden. N of 0 or less hides all of them.
                    if (iQtde_Colunas_Visiveis_GridView > 0)
                        iQtde_Colunas_Visiveis_GridView -= 1;
                    else
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[colunaDT.ColumnName].Visible = false;
                    }
                }

                // Looks up a stored format by the original column name. Null means none was found,
                // and defaults are built from the column type.
                EVRANOPivotTable_Formato Formato = Resolver_XML_Campo_Formatado(colunaDT.ColumnName);
                if (Formato == null)
                {
                    Formato = new EVRANOPivotTable_Formato();
                    Formato.Pastas = string.Empty;
                    Formato.Fieldname = colunaDT.ColumnName;
                    Formato.Caption = colunaDT.ColumnName;
                    // Defaults: dates as day/month/year with hours and minutes, and numbers with
                    // two decimals, so 1234.5 shows as 1,234.50 in an English culture. Other types
                    // get no format string. No subtotal flag is set here.
                    if (colunaDT.DataType == typeof(System.DateTime))
                        Formato.FormatString = "dd/MM/yyyy HH:mm";
                    else if (Eh_Numerico(colunaDT))
                    { Formato.FormatString = "{0:N2}"; }
                    else Formato.FormatString = string.Empty;
                }

                // The field is found by the original name and given the new name. Every later
                // lookup uses Formato.Fieldname, so this line must come before them.
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[colunaDT.ColumnName].FieldName = Formato.Fieldname;
                // The field's Tag carries the Pastas value from the format.
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].Tag = Formato.Pastas;
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].Caption = Formato.Caption;

                if (xtraTabPage_Grid.PageVisible)
                {
                    // Same rename-then-lookup order as on the pivot side, for the grid column.
                    uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[colunaDT.ColumnName].FieldName = Formato.Fieldname;
                    uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Caption = Formato.Caption;
                }

                // Renames the copy's column so that the data column matches the field and grid
                // column renamed above. The type checks below read DataType, which the rename does
                // not change.
                colunaDT.ColumnName = Formato.Fieldname;

                if (colunaDT.DataType == typeof(System.DateTime))
                {
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatType = FormatType.DateTime;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatString = Formato.FormatString;
                    if (xtraTabPage_Grid.PageVisible)
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatType = FormatType.DateTime;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatString = Formato.FormatString;
                    }
                }
                else if (Eh_Numerico(colunaDT))
                {
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatType = FormatType.Numeric;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatString = Formato.FormatString;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].EmptyCellText = "-"; // Valores nulos na dimensão MxN com NA esvaziando
                    // EmptyValueText is the text used for a null field value, while EmptyCellText
                    // on the line above covers cells that have no data.
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].EmptyValueText = "<SEM VALOR>";

                    if (xtraTabPage_Grid.PageVisible)
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatType = FormatType.Numeric;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatString = Formato.FormatString;
                        // Right-aligns the header of a numeric column.
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].AppearanceHeader.Options.UseTextOptions = true;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;

                        // Each enabled flag adds a grid footer summary. Sum uses the bare format,
                        // while the others add a label, so an average of 1234.5 with "{0:N2}"
                        // reads "Média=1,234.50".
                        if (Formato.Subtotal_Soma) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Sum, Formato.Fieldname, Formato.FormatString);
                        if (Formato.Subtotal_Media) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Average, Formato.Fieldname, "Média=" + Formato.FormatString);
                        if (Formato.Subtotal_Maximo) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Max, Formato.Fieldname, "Máx=" + Formato.FormatString);
                        if (Formato.Subtotal_Minimo) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Min, Formato.Fieldname, "Min=" + Formato.FormatString);
                    }

                    //↕% = Participação na Vertical
                    PivotGridField Vertical = new PivotGridField();
                    // The four fields added below all bind to this same column but show a
                    // different calculation. They start hidden in the filter area, grouped by
                    // DisplayFolder in the field list. This one shows each cell as a share of its
                    // column total, so 30 in a column totalling 120 shows 25%.
                    Vertical.Caption = string.Format("↕% {0}", Formato.Caption);
                    Vertical.DisplayFolder = "• Participação na Vertical";
                    Vertical.FieldName = Formato.Fieldname;
                    Vertical.SummaryDisplayType = PivotSummaryDisplayType.PercentOfColumn;
                    Vertical.Area = PivotArea.FilterArea;
                    Vertical.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(Vertical);

                    //↔% = Participação na Horizontal
                    PivotGridField Horizontal = new PivotGridField();
                    // Share of the row total: 30 in a row totalling 60 shows 50%.
                    Horizontal.Caption = string.Format("↔% {0}", Formato.Caption);
                    Horizontal.DisplayFolder = "• Participação na Horizontal";
                    Horizontal.FieldName = Formato.Fieldname;
                    Horizontal.SummaryDisplayType = PivotSummaryDisplayType.PercentOfRow;
                    Horizontal.Area = PivotArea.FilterArea;
                    Horizontal.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(Horizontal);

                    //▲Top = Top em decrescente de cima para baixo
                    PivotGridField TOP_Vertical = new PivotGridField();
                    // Ranks values inside each column from largest to smallest, so the largest
                    // value gets rank 1.
                    TOP_Vertical.Caption = string.Format("▲TOP {0}", Formato.Caption);
                    TOP_Vertical.DisplayFolder = "• TOP N na Vertical";
                    TOP_Vertical.FieldName = Formato.Fieldname;
                    TOP_Vertical.SummaryDisplayType = PivotSummaryDisplayType.RankInColumnLargestToSmallest;
                    TOP_Vertical.Area = PivotArea.FilterArea;
                    TOP_Vertical.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(TOP_Vertical);

                    //◄Top = Top em decrescente dá direita para esquerda
                    PivotGridField TOP_Horizontal = new PivotGridField();
                    // Same ranking, but across each row.
                    TOP_Horizontal.Caption = string.Format("◄ TOP {0}", Formato.Caption);
                    TOP_Horizontal.DisplayFolder = "• TOP N na Horizontal";
                    TOP_Horizontal.FieldName = Formato.Fieldname;
                    TOP_Horizontal.SummaryDisplayType = PivotSummaryDisplayType.RankInRowLargestToSmallest;
                    TOP_Horizontal.Area = PivotArea.FilterArea;
                    TOP_Horizontal.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(TOP_Horizontal);
                }
                // Unlike the summaries above, the count summary and the fixed width apply to every
                // column type, not only numeric ones.
                if (xtraTabPage_Grid.PageVisible)
                {
                    // The count fills the format, so 42 rows show as "42 Registros".
                    if (Formato.Subtotal_Contagem) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Count, Formato.Fieldname, "{0} Registros");

                    // int.MinValue marks "no fixed width". Any other value, such as 120, locks the
                    // column to that many pixels.
                    if (Formato.FixedWidth != int.MinValue)
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].OptionsColumn.FixedWidth = true;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Width = Formato.FixedWidth;
                    }
                }
            }

            if (xtraTabPage_Grid.PageVisible)
            {
                if (uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource != null) //Não está sendo chamado na carga inicial
                    if (uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth == false) //Para evitar Warning, somente chamamos o BestFit sem Column Auto Width
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.BestFitColumns();
                // Runs last, after the grid's columns, captions, summaries and widths are final.
                uscConsulta_Pivot_Fonte_Dados_Consulta.Alreraizar_Botoes_Grid();
            }
        }

        /// <summary>
        /// Follows the same steps as Carregar_Campos with four differences: it opens the grid's
        /// column customization window, the numeric fallback turns on the sum summary, the count
        /// summary is added only for numeric columns, and no fixed widths are applied.
        /// </summary>
        public void Teste(DataTable dsTabela_Original, int iQtde_Colunas_Visiveis_GridView)
        {
            DataTable dsTabela = new DataTable();
            dsTabela = dsTabela_Original.Copy();
            if (xtraTabPage_Grid.PageVisible)
            {
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = null;
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns.Clear();
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = dsTabela;
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.RefreshDataSource();
                // ShowCustomization opens the view's column chooser right after binding.
                uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.ShowCustomization();
            }

            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource = dsTabela;
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.RetrieveFields(PivotArea.FilterArea, false);

            foreach (DataColumn colunaDT in dsTabela.Columns)
            {
                if (xtraTabPage_Grid.PageVisible)
                {
                    if (iQtde_Colunas_Visiveis_GridView > 0)
                        iQtde_Colunas_Visiveis_GridView -= 1;
                    else
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[colunaDT.ColumnName].Visible = false;
                    }
                }

                EVRANOPivotTable_Formato Formato = Resolver_XML_Campo_Formatado(colunaDT.ColumnName);
                if (Formato == null)
                {
                    Formato = new EVRANOPivotTable_Formato();
                    Formato.Pastas = string.Empty;
                    Formato.Fieldname = colunaDT.ColumnName;
                    Formato.Caption = colunaDT.ColumnName;
                    // Same defaults as in Carregar_Campos, except that a numeric column without a
                    // stored format also gets Subtotal_Soma, so its grid footer shows a sum.
                    if (colunaDT.DataType == typeof(System.DateTime))
                        Formato.FormatString = "dd/MM/yyyy HH:mm";
                    else if (Eh_Numerico(colunaDT))
                    { Formato.FormatString = "{0:N2}"; Formato.Subtotal_Soma = true; }
                    else Formato.FormatString = string.Empty;
                }

                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[colunaDT.ColumnName].FieldName = Formato.Fieldname;
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].Tag = Formato.Pastas;
                uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].Caption = Formato.Caption;

                if (xtraTabPage_Grid.PageVisible)
                {
                    uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[colunaDT.ColumnName].FieldName = Formato.Fieldname;
                    uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Caption = Formato.Caption;
                }

                colunaDT.ColumnName = Formato.Fieldname;

                if (colunaDT.DataType == typeof(System.DateTime))
                {
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatType = FormatType.DateTime;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatString = Formato.FormatString;
                    if (xtraTabPage_Grid.PageVisible)
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatType = FormatType.DateTime;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatString = Formato.FormatString;
                    }
                }
                else if (Eh_Numerico(colunaDT))
                {
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatType = FormatType.Numeric;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].CellFormat.FormatString = Formato.FormatString;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].EmptyCellText = "-"; // Valores nulos na dimensão MxN com NA esvaziando
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[Formato.Fieldname].EmptyValueText = "<SEM VALOR>";

                    if (xtraTabPage_Grid.PageVisible)
                    {
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatType = FormatType.Numeric;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].DisplayFormat.FormatString = Formato.FormatString;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].AppearanceHeader.Options.UseTextOptions = true;
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;

                        if (Formato.Subtotal_Soma) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Sum, Formato.Fieldname, Formato.FormatString);
                        if (Formato.Subtotal_Media) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Average, Formato.Fieldname, "Média=" + Formato.FormatString);
                        if (Formato.Subtotal_Maximo) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Max, Formato.Fieldname, "Máx=" + Formato.FormatString);
                        if (Formato.Subtotal_Minimo) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Min, Formato.Fieldname, "Min=" + Formato.FormatString);
                        // Here the count summary sits inside the numeric branch, so date and text
                        // columns never get one.
                        if (Formato.Subtotal_Contagem) uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[Formato.Fieldname].Summary.Add(SummaryItemType.Count, Formato.Fieldname, "{0} Registros");
                    }

                    //↕% = Participação na Vertical
                    PivotGridField Vertical = new PivotGridField();
                    Vertical.Caption = string.Format("↕% {0}", Formato.Caption);
                    Vertical.DisplayFolder = "• Participação na Vertical";
                    Vertical.FieldName = Formato.Fieldname;
                    Vertical.SummaryDisplayType = PivotSummaryDisplayType.PercentOfColumn;
                    Vertical.Area = PivotArea.FilterArea;
                    Vertical.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(Vertical);

                    //↔% = Participação na Horizontal
                    PivotGridField Horizontal = new PivotGridField();
                    Horizontal.Caption = string.Format("↔% {0}", Formato.Caption);
                    Horizontal.DisplayFolder = "• Participação na Horizontal";
                    Horizontal.FieldName = Formato.Fieldname;
                    Horizontal.SummaryDisplayType = PivotSummaryDisplayType.PercentOfRow;
                    Horizontal.Area = PivotArea.FilterArea;
                    Horizontal.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(Horizontal);

                    //▲Top = Top em decrescente de cima para baixo
                    PivotGridField TOP_Vertical = new PivotGridField();
                    TOP_Vertical.Caption = string.Format("▲TOP {0}", Formato.Caption);
                    TOP_Vertical.DisplayFolder = "• TOP N na Vertical";
                    TOP_Vertical.FieldName = Formato.Fieldname;
                    TOP_Vertical.SummaryDisplayType = PivotSummaryDisplayType.RankInColumnLargestToSmallest;
                    TOP_Vertical.Area = PivotArea.FilterArea;
                    TOP_Vertical.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(TOP_Vertical);

                    //◄Top = Top em decrescente dá direita para esquerda
                    PivotGridField TOP_Horizontal = new PivotGridField();
                    TOP_Horizontal.Caption = string.Format("◄ TOP {0}", Formato.Caption);
                    TOP_Horizontal.DisplayFolder = "• TOP N na Horizontal";
                    TOP_Horizontal.FieldName = Formato.Fieldname;
                    TOP_Horizontal.SummaryDisplayType = PivotSummaryDisplayType.RankInRowLargestToSmallest;
                    TOP_Horizontal.Area = PivotArea.FilterArea;
                    TOP_Horizontal.Visible = false;
                    uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(TOP_Horizontal);
                }
            }

            // Same finishing steps as Carregar_Campos. There is no fixed-width step before it.
            if (xtraTabPage_Grid.PageVisible)
            {
                if (uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource != null) //Não está sendo chamado na carga inicial
                    if (uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth == false) //Para evitar Warning, somente chamamos o BestFit sem Column Auto Width
                        uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.BestFitColumns();
                uscConsulta_Pivot_Fonte_Dados_Consulta.Alreraizar_Botoes_Grid();
            }
        }

        /// <summary>
        /// The column is found by its final name, which is Formato.Fieldname after Carregar_Campos
        /// has run, not the source table's column name.
        /// </summary>
        public void GridView_Setar_Sumario(string sFieldName, DevExpress.Data.SummaryItemType SummaryType, string sDisplayFormat)
        {
            uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[sFieldName].SummaryItem.SummaryType = SummaryType;
            uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[sFieldName].SummaryItem.DisplayFormat = sDisplayFormat;
        }

        /// <summary>
        /// Also forces the Numeric format type while keeping the existing format string, since
        /// percentage and rank display types produce numbers.
        /// </summary>
        public void PivotGridControl_Setar_Sumario(string sFieldName, PivotSummaryDisplayType SummaryDisplayType)
        {
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].SummaryDisplayType = SummaryDisplayType;
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatType = FormatType.Numeric;
        }

        /// <summary>
        /// Call after Carregar_Campos, because loading rewrites the cell format of date and numeric
        /// fields.
        /// </summary>
        public void PivotGridControl_Setar_Campo(string sFieldName, FormatType Formato, string sFormatString)
        {
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatType = Formato;
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatString = sFormatString;
        }

        /// <summary>
        /// Only selects a page and does not call the footer chart setup directly, although choosing
        /// a different page still fires SelectedPageChanged. A value outside the enum, such as
        /// (eTAB_Selecionado)5, falls to the last branch and selects the pivot page.
        /// </summary>
        public void CALTARIX_Acionar_Tab(eTAB_Selecionado Tab_Alvo)
        {
            //eTAB_Selecionado.TAB_PivotTable
            if (Tab_Alvo == eTAB_Selecionado.TAB_PivotTable) xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Pivot;

            //eTAB_Selecionado.TAB_Chart
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Chart) xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Chart;

            //eTAB_Selecionado.TAB_Grid
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Grid) xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Grid;

            //Valor Padrão
            else xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Pivot;
        }

        /// <summary>
        /// If the page being hidden is the selected one, another page is selected first. Hiding the
        /// pivot moves to the grid, and hiding the chart or the grid moves to the pivot. Hiding the
        /// grid page also makes Carregar_Campos skip all grid work.
        /// </summary>
        public void CALTARIX_Esconder_Tab(eTAB_Selecionado Tab_Alvo)
        {
            //eTAB_Selecionado.TAB_PivotTable
            if (Tab_Alvo == eTAB_Selecionado.TAB_PivotTable)
            {
                // Moving to the grid first leaves a visible page selected after the pivot page is
                // hidden.
                if (xtraTabControl_Consulta.SelectedTabPage == xtraTabPage_Pivot) CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_Grid);
                xtraTabPage_Pivot.PageVisible = false;
            }

            //eTAB_Selecionado.TAB_Chart
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Chart)
            {
                // Selecting the pivot page can also trigger the footer chart setup through
                // SelectedPageChanged.
                if (xtraTabControl_Consulta.SelectedTabPage == xtraTabPage_Chart) CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_PivotTable);
                xtraTabPage_Chart.PageVisible = false;
            }

            //eTAB_Selecionado.TAB_Grid
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Grid)
            {
                // The pivot page is the fallback here, even if it has itself been hidden.
                if (xtraTabControl_Consulta.SelectedTabPage == xtraTabPage_Grid) CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_PivotTable);
                xtraTabPage_Grid.PageVisible = false;
            }
        }

        /// <summary>
        /// Forwards to the data grid child control.
        /// </summary>
        public void CALTARIX_Esconder_Botoes_Opcoes_Grid()
        {
            uscConsulta_Pivot_Fonte_Dados_Consulta.CALTARIX_Esconder_Botoes_Opcoes_Grid();
        }

        /// <summary>
        /// Showing a page does not select it. Use CALTARIX_Acionar_Tab for that.
        /// </summary>
        public void CALTARIX_Exibir_Tab(eTAB_Selecionado Tab_Alvo)
        {
            //eTAB_Selecionado.TAB_PivotTable
            if (Tab_Alvo == eTAB_Selecionado.TAB_PivotTable) xtraTabPage_Pivot.PageVisible = true;

            //eTAB_Selecionado.TAB_Chart
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Chart) xtraTabPage_Chart.PageVisible = true;

            //eTAB_Selecionado.TAB_Grid
            else if (Tab_Alvo == eTAB_Selecionado.TAB_Grid) xtraTabPage_Grid.PageVisible = true;
        }

        /// <summary>
        /// Treats eleven integer and floating types as numeric, Decimal included. Boolean, Char,
        /// DateTime and TimeSpan are not numeric here, and a null column returns false. The type
        /// array is rebuilt on every call.
        /// </summary>
        private bool Eh_Numerico(DataColumn dtColuna)
        {
            Type[] Alvo = new Type[] { typeof(System.Byte), typeof(System.Decimal), typeof(System.Double), typeof(System.Int16), typeof(System.Int32), typeof(System.Int64), typeof(System.SByte), typeof(System.Single), typeof(System.UInt16), typeof(System.UInt32), typeof(System.UInt64) };

            // Verificar se a lista não é nula e conter o tipo
            if (dtColuna == null) return false;
            else return Alvo.Contains(dtColuna.DataType);
        }

        /// <summary>
        /// Layouts come from the pivot child control.
        /// </summary>
        public List<CALTARIXOpcoesGridView_Layout> CALTARIX_Pegar_Layouts_PivotTable()
        {
            return uscConsulta_Pivot_Tabela_Dinamica_Consulta.Pegar_Layouts();
        }

        /// <summary>
        /// Passes the component id and the user on to the pivot child, which does the loading.
        /// </summary>
        public void CALTARIX_Carregar_Layouts_PivotTable(Guid objComponente_Id, clsUsuario objUsuario)
        {
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }

        /// <summary>
        /// Hands the given control to the pivot child control.
        /// </summary>
        public void CALTARIX_Setar_Painel_Filtro(Control controlPainelInfo)
        {
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Setar_Painel_Filtro(controlPainelInfo);
        }

        /// <summary>
        /// Layouts come from the data grid child control.
        /// </summary>
        public List<CALTARIXOpcoesGridView_Layout> CALTARIX_Pegar_Layouts_GridView()
        {
            return uscConsulta_Pivot_Fonte_Dados_Consulta.Pegar_Layouts();
        }

        /// <summary>
        /// Passes the component id and the user on to the data grid child, which does the loading.
        /// </summary>
        public void CALTARIX_Carregar_Layouts_GridView(Guid objComponente_Id, clsUsuario objUsuario)
        {
            uscConsulta_Pivot_Fonte_Dados_Consulta.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }

        #endregion
    }
}
