/*
 * Wraps three views of one DataTable in tabs: a plain grid, a pivot table with an optional footer
 * chart, and a chart tab whose chart reads its data from the pivot grid. Carregar_Campos copies
 * the table, binds the copy to the grid and the pivot, and renames, captions and formats each
 * column from the optional formatted-name lookup. The Load handler wires the option check boxes,
 * pushes their designer defaults into the pivot, binds the chart to the pivot and then hides the
 * footer chart once. Hiding the grid tab before a load skips all grid work in the loaders. The
 * remaining public members pass settings and layout calls through to the child controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using BriveVan.Objetos;
using System.Collections.Generic;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    public partial class CALTARIXPivotTable : UserControl
    {
        #region Const SelectedText

        private const String cntTAG_Soma = "{SUM}";
        private const String cntTAG_Media = "{AVG}";
        private const String cntTAG_Max = "{MAX}";
        private const String cntTAG_Min = "{MIN}";
        private const String cntTAG_Count = "{COUNT}";

        #endregion

        #region Variáveis Globais

        /// <summary>
        /// Set the first time Inicializar_Grafico_Rodape_Oculto runs, so its show-then-hide
        /// sequence runs at most once per instance.
        /// </summary>
        private Boolean bChartInicializado = false;

        #endregion

        #region Propriedades 

        /// <summary>
        /// Hidden from the designer property grid and read-only. It passes through to the pivot
        /// grid's DataSource, which the loaders set to their working copy of the table.
        /// </summary>
        [Browsable(false)]
        public Object CALTARIX_DataSource { get { return this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource; } }

        #endregion

        #region Propriedades Gridview

        /// <summary>
        /// This property and the ones after it pass straight through to the data grid view's
        /// options, so each value is read back from the view and nothing is stored in this control.
        /// </summary>
        public Boolean CALTARIX_GridView_Aparencia_Exibir_AutoFiltro
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowAutoFilterRow;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowAutoFilterRow = value;
            }
        }

        /// <summary>
        /// True keeps the grid's find panel shown at all times instead of opening it on demand.
        /// </summary>
        public Boolean CALTARIX_GridView_Aparencia_Exibir_PainelBusca
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsFind.AlwaysVisible;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsFind.AlwaysVisible = value;
            }
        }

        public Boolean CALTARIX_GridView_Aparencia_Exibir_PainelGrupo
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowGroupPanel;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowGroupPanel = value;
            }
        }

        /// <summary>
        /// Uses DefaultBoolean, not bool, so Default hands the vertical-line choice back to the
        /// view's own setting.
        /// </summary>
        public DevExpress.Utils.DefaultBoolean CALTARIX_GridView_Aparencia_Exibir_LinhaVertical
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowVerticalLines;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowVerticalLines = value;
            }
        }

        /// <summary>
        /// Same three-state rule as the vertical lines, for horizontal row lines.
        /// </summary>
        public DevExpress.Utils.DefaultBoolean CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowHorizontalLines;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ShowHorizontalLines = value;
            }
        }

        /// <summary>
        /// Switches on the even-row appearance, which gives alternate rows a different look.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_Zebrar
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.EnableAppearanceEvenRow;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.EnableAppearanceEvenRow = value;
            }
        }

        /// <summary>
        /// When true the columns share the grid width. The loaders read this flag and only call
        /// BestFitColumns when it is false.
        /// </summary>
        public bool CALTARIX_GridView_Aparencia_LarguraAuto
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth;
            }
            set
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth = value;
            }
        }

        /// <summary>
        /// Hands out the live view, so callers can change it directly. Columns a caller changes are
        /// removed by the Columns.Clear in the next load that runs while the grid tab is visible.
        /// </summary>
        public GridView CALTARIX_GridView
        {
            get
            {
                return this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta;
            }
        }

        #endregion

        #region Inicialização

        /// <summary>
        /// Only builds the designer layout. Event wiring and chart binding wait until Load.
        /// </summary>
        public CALTARIXPivotTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Check-box handlers are wired here, after InitializeComponent has applied the designer
        /// values, so those initial EditValue settings raise no handler. The order matters: wire
        /// the handlers, push the option values into the pivot and bind the chart, and only then
        /// run the footer-chart setup, which relies on CheckEdit_Exibir_Chart_CheckedChanged being
        /// usable.
        /// </summary>
        private void uscConsulta_Pivot_Completo_Load(object sender, EventArgs e)
        {
            this.checkEdit_Chart_Series.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_Chart_Totalizador_Linha.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_Chart_Totalizador_Coluna.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_Chart_Selecao.CheckedChanged += checkEdit_CheckedChanged;
            // The show-chart box gets its own handler because it toggles control visibility
            // instead of pivot options.
            this.checkEdit_Exibir_Chart.CheckedChanged += CheckEdit_Exibir_Chart_CheckedChanged;
            this.checkEdit_ShowColumnTotals.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_ShowColumnGrandTotals.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_ShowRowTotals.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEdit_ShowRowGrandTotals.CheckedChanged += checkEdit_CheckedChanged;
            // Switching to the pivot tab also calls the one-time footer-chart setup. The flag
            // makes this a no-op once Load has run it.
            this.xtraTabControl_Consulta.SelectedPageChanged += XtraTabControl_Consulta_SelectedPageChanged;
            this.Inicializar_Componentes();
            this.Inicializar_Grafico_Rodape_Oculto();
        }

        /// <summary>
        /// Shows the pivot's footer chart and then hides it again, once only, leaving the chart
        /// hidden and the four chart option boxes invisible.
        /// </summary>
        private void Inicializar_Grafico_Rodape_Oculto()
        {
            if (this.bChartInicializado)
            {
                return;
            }

            this.bChartInicializado = true;

            // The footer chart is shown first, and only hidden at the end of this method.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Exibir_Grafico_Dinamico();
            // Processes queued window messages between the show and the hide, so the show is
            // handled by the message loop before the hide begins.
            Application.DoEvents();

            // The designer leaves this box unchecked, so setting false raises no CheckedChanged.
            // The explicit handler call on the next line is what actually runs the hide.
            this.checkEdit_Exibir_Chart.Checked = false;
            // Null sender and args are fine because the handler reads only the check box state.
            this.CheckEdit_Exibir_Chart_CheckedChanged(null, null);
        }

        /// <summary>
        /// Runs the one-time footer-chart setup when the pivot page becomes the selected page.
        /// </summary>
        private void XtraTabControl_Consulta_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == this.xtraTabPage_Pivot)
            {
                this.Inicializar_Grafico_Rodape_Oculto();
            }
        }

        /// <summary>
        /// Unlike CALTARIX_Acionar_Tab, choosing the pivot here also runs the one-time footer-chart
        /// setup, and values outside the enum change nothing.
        /// </summary>
        public void CALTARIX_Selecionar_Tab(eTAB_Selecionado aba)
        {
            switch (aba)
            {
                case eTAB_Selecionado.TAB_PivotTable:
                    this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Pivot;
                    this.Inicializar_Grafico_Rodape_Oculto();
                    break;
                case eTAB_Selecionado.TAB_Chart:
                    this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Chart;
                    break;
                case eTAB_Selecionado.TAB_Grid:
                    this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Grid;
                    break;
            }
        }

        /// <summary>
        /// Keeps the footer chart and its four option boxes in step with the show-chart box. When
        /// unchecked, the chart is hidden and the boxes too; when checked, all are shown. The
        /// show-chart box itself always stays visible.
        /// </summary>
        private void CheckEdit_Exibir_Chart_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkEdit_Exibir_Chart.Checked)
            {
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Esconder_Grafico_Dinamico();

                this.checkEdit_Chart_Selecao.Visible = false;
                this.checkEdit_Chart_Totalizador_Coluna.Visible = false;
                this.checkEdit_Chart_Totalizador_Linha.Visible = false;
                this.checkEdit_Chart_Series.Visible = false;

                return;
            }

            // Checked path: shows the footer chart and makes its option boxes visible again.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Exibir_Grafico_Dinamico();

            this.checkEdit_Chart_Selecao.Visible = true;
            this.checkEdit_Chart_Totalizador_Coluna.Visible = true;
            this.checkEdit_Chart_Totalizador_Linha.Visible = true;
            this.checkEdit_Chart_Series.Visible = true;
        }


        /// <summary>
        /// Shared by all eight option boxes. It ignores the sender and copies every box's current
        /// state into the pivot on every call. That means any one change, or a call with nulls,
        /// brings the pivot fully in line with the boxes.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // These four settings shape the data the pivot hands to charts: only the selected
            // cells, whether column and row grand totals are included, and whether series come
            // from columns instead of rows. The designer defaults are totals on, selection off and
            // series off.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource.SelectionOnly = checkEdit_Chart_Selecao.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource.ProvideColumnGrandTotals = checkEdit_Chart_Totalizador_Coluna.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource.ProvideRowGrandTotals = checkEdit_Chart_Totalizador_Linha.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsChartDataSource.ProvideDataByColumns = checkEdit_Chart_Series.Checked;

            // These four only change what the pivot table shows on screen: subtotals and grand
            // totals for columns and rows. All of them start checked in the designer.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView.ShowColumnTotals = checkEdit_ShowColumnTotals.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView.ShowColumnGrandTotals = checkEdit_ShowColumnGrandTotals.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView.ShowRowTotals = checkEdit_ShowRowTotals.Checked;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.OptionsView.ShowRowGrandTotals = checkEdit_ShowRowGrandTotals.Checked;
        }

        /// <summary>
        /// Sets up the chart tab. It runs once from Load, after the handlers are wired.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Called with nulls so the designer defaults of the option boxes reach the pivot
            // before the user touches any box.
            this.checkEdit_CheckedChanged(null, null);
            // The chart on the chart tab takes the pivot grid itself as its data source. It
            // therefore follows the pivot layout and the OptionsChartDataSource settings made
            // above.
            this.uscConsulta_Pivot_Grafico_Consulta.ChartControl_Consulta.DataSource = this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta;
        }

        #endregion

        /// <summary>
        /// Loads a table into the grid and the pivot. Each column then gets a field name, caption,
        /// folder tag and format, taken from the formatted-name lookup or from type-based defaults.
        /// Every numeric column also gets four hidden extra pivot fields. Only the first
        /// iQtde_Colunas_Visiveis_GridView grid columns stay visible. All grid work is skipped
        /// while the grid tab is hidden, and in that case the grid keeps its previous data.
        /// </summary>
        public void Carregar_Campos(DataTable dsTabela_Original, Int32 iQtde_Colunas_Visiveis_GridView)
        {
            // Work on a copy so the column renames further down never touch the caller's table.
            // The pivot and the grid both bind to this copy, so CALTARIX_DataSource returns
            // renamed columns, not the caller's original names.
            DataTable dsTabela = dsTabela_Original.Copy();

            // Clearing the data source and the columns before rebinding makes the view build a
            // fresh column set from the copy, named after the copy's columns. Later lookups by
            // dtColuna.ColumnName depend on those names.
            if (this.xtraTabPage_Grid.PageVisible)
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = null;
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns.Clear();
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = dsTabela;
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.RefreshDataSource();
            }

            // The pivot is rebound on every call, whatever the grid tab's visibility.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource = dsTabela;
            // Creates one field per table column in the filter area, not visible, so the pivot
            // starts empty until the user drags fields into it.
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.RetrieveFields(PivotArea.FilterArea, false);

            EVRANOPivotTable_Util.EVRANOPivotTable_Formato objFormato;
            // Columns are handled in table order, and the same order decides which grid columns
            // stay visible.
            foreach (DataColumn dtColuna in dsTabela.Columns)
            {
                if (this.xtraTabPage_Grid.PageVisible)
                {
                    // The parameter is a local copy used as a countdown. Example: with 5 columns
                    // and a count of 2, columns 1 and 2 stay visible and columns 3 to 5 are
                    // hidden. A count of 0 or less hides every grid column.
                    if (iQtde_Colunas_Visiveis_GridView > 0)
                    {
                        iQtde_Colunas_Visiveis_GridView--;
                    }
                    else
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[dtColuna.ColumnName].Visible = false;
                    }
                }
                
                //Resolver XML
                objFormato = EVRANOPivotTable_Util.Resolver_XML_Campo_Formatado(dtColuna.ColumnName);
                // No lookup result means the defaults apply: the name is kept, the caption is the
                // name, and there is no folder. The format is chosen by column type.
                if (objFormato == null)
                {
                    objFormato = new EVRANOPivotTable_Util.EVRANOPivotTable_Formato();
                    objFormato.Pastas = String.Empty;
                    objFormato.Fieldname = dtColuna.ColumnName;
                    objFormato.Caption = dtColuna.ColumnName;
                    // DateTime gets the custom pattern. The numeric types listed in Eh_Numerico
                    // get the two-decimal composite format. Any other type gets an empty format.
                    if (dtColuna.DataType == typeof(System.DateTime))
                        objFormato.FormatString = "dd/MM/yyyy HH:mm";
                    else if (this.Eh_Numerico(dtColuna))
                        objFormato.FormatString = "{0:N2}";
                    else
                        objFormato.FormatString = String.Empty;
                }

                //Renomear Campo
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[dtColuna.ColumnName].FieldName = objFormato.Fieldname;
                // From this point the pivot field is found by its new name. The lookup on the line
                // above had to use the old column name, because the field was still bound under
                // that name.
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].Tag = objFormato.Pastas;
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].Caption = objFormato.Caption;
                
                //Renomear Grid
                if (this.xtraTabPage_Grid.PageVisible)
                {
                    // The grid column is renamed in the same way, old name first and then new
                    // name. Both renames must happen before dtColuna.ColumnName changes, or the
                    // old-name lookups would fail.
                    this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[dtColuna.ColumnName].FieldName = objFormato.Fieldname;
                    this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Caption = objFormato.Caption;
                }
                // Renaming the copied column keeps the table, the pivot field and the grid column
                // on one name. Without it, the renamed fields would no longer match any column of
                // the data source.
                dtColuna.ColumnName = objFormato.Fieldname;

                //Formatar Data
                if (dtColuna.DataType == typeof(System.DateTime))
                {
                    //Formatar PivotTable
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    // The same format string goes to the pivot cells and, when the tab is visible,
                    // to the grid display.
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatString = objFormato.FormatString;

                    //Formatar Grid
                    if (this.xtraTabPage_Grid.PageVisible) 
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatString = objFormato.FormatString;
                    }
                }

                //Formatar Numérico
                if (this.Eh_Numerico(dtColuna))
                {
                    //Formatar PivotTable
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatString = objFormato.FormatString;
                    // Two separate texts: "-" fills pivot cells that have no data, and "<SEM
                    // VALOR>" labels empty values.
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].EmptyCellText = "-";
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].EmptyValueText = "<SEM VALOR>";

                    //Formatar Grid
                    if (this.xtraTabPage_Grid.PageVisible)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatString = objFormato.FormatString;

                        // Right-aligns numeric headers so they line up with the right-aligned
                        // numbers below them.
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].AppearanceHeader.Options.UseTextOptions = true;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                        // Each flag adds its own footer summary on the column, and a column can
                        // carry several. Example with the default "{0:N2}": a column holding 1000
                        // and 234.5 shows a sum of 1234.5 with two decimals and culture grouping.
                        // With the average flag, the same column shows the average after the
                        // "Média=" prefix.
                        if (objFormato.Subtotal_Soma) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Sum, objFormato.Fieldname, objFormato.FormatString); }
                        if (objFormato.Subtotal_Media) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Average, objFormato.Fieldname, "Média=" + objFormato.FormatString); }
                        if (objFormato.Subtotal_Maximo) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Max, objFormato.Fieldname, "Máx=" + objFormato.FormatString); }
                        if (objFormato.Subtotal_Minimo) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Min, objFormato.Fieldname, "Min=" + objFormato.FormatString); }
                    }

                    //PivotTable ExtraFields Colunas
                    PivotGridField dtPivotGridFieldSummaryDisplayTypeColumn = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeColumn.Caption = String.Format("↕% {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeColumn.DisplayFolder = "• Participação na Vertical";
                    dtPivotGridFieldSummaryDisplayTypeColumn.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeColumn.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.PercentOfColumn;
                    dtPivotGridFieldSummaryDisplayTypeColumn.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeColumn.Visible = false; //Mudar no Runtime
                    // Each extra field reuses the base field's FieldName but shows a different
                    // calculation of it. Here it is the value's share of its column total.
                    // Example: 25 in a column totalling 100 shows 25%.
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeColumn);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeRow = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeRow.Caption = String.Format("↔% {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeRow.DisplayFolder = "• Participação na Horizontal";
                    dtPivotGridFieldSummaryDisplayTypeRow.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeRow.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.PercentOfRow;
                    dtPivotGridFieldSummaryDisplayTypeRow.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeRow.Visible = false; //Mudar no Runtime
                    // Row counterpart: the value's share of its row total.
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeRow);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeTopNColumn = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Caption = String.Format("▲TOP {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.DisplayFolder = "• TOP N na Vertical";
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.FieldName = objFormato.Fieldname;
                    // Ranks the values within each column, largest first, so the largest value is
                    // 1. The row field after it ranks within each row.
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.RankInColumnLargestToSmallest;
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Visible = false; //Mudar no Runtime
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeTopNColumn);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeTopNRow = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Caption = String.Format("◄ TOP {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.DisplayFolder = "• TOP N na Horizontal";
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.RankInRowLargestToSmallest;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Visible = false; //Mudar no Runtime
                    // Each numeric column thus adds four fields. Example: 6 columns of which 2 are
                    // numeric give the pivot 6 + 8 = 14 fields, all starting in the filter area.
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeTopNRow);
                }

                //Formatar Global
                if (this.xtraTabPage_Grid.PageVisible)
                {
                    // The count summary sits outside the numeric block, so it can apply to a
                    // column of any type.
                    if (objFormato.Subtotal_Contagem) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Count, objFormato.Fieldname, "{0} Registros"); }

                    // Int32.MinValue marks that no fixed width was given. Any other value locks
                    // the column to that width.
                    if (objFormato.FixedWidth != System.Int32.MinValue)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].OptionsColumn.FixedWidth = true;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Width = objFormato.FixedWidth;
                    }
                }
            }

            if (this.xtraTabPage_Grid.PageVisible)
            {
                if (this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource != null)
                {
                    // Auto width already sizes the columns, so best fit only runs when auto width
                    // is off.
                    if (!this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.BestFitColumns();
                    }
                }
                // Alreraizar_Botoes_Grid runs after the columns are rebuilt, so it reflects the
                // new grid.
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.Alreraizar_Botoes_Grid();
            }
        }

        /// <summary>
        /// Follows the same load steps as Carregar_Campos, with four differences. It opens the
        /// grid's column customization window after binding. Its numeric defaults also switch the
        /// sum summary on. It adds the count summary only for numeric columns. It does not apply
        /// FixedWidth.
        /// </summary>
        public void Teste(DataTable dsTabela_Original, Int32 iQtde_Colunas_Visiveis_GridView)
        {
            DataTable dsTabela = dsTabela_Original.Copy();

            if (this.xtraTabPage_Grid.PageVisible)
            {
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = null;
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns.Clear();
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource = dsTabela;
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.RefreshDataSource();
                // Opens the column chooser while the columns have their original names and before
                // any are hidden.
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.ShowCustomization();
            }

            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.DataSource = dsTabela;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.RetrieveFields(PivotArea.FilterArea, false);

            EVRANOPivotTable_Util.EVRANOPivotTable_Formato objFormato;
            foreach (DataColumn dtColuna in dsTabela.Columns)
            {
                if (this.xtraTabPage_Grid.PageVisible)
                {
                    if (iQtde_Colunas_Visiveis_GridView > 0)
                    {
                        iQtde_Colunas_Visiveis_GridView--;
                    }
                    else
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[dtColuna.ColumnName].Visible = false;
                    }
                }

                //Resolver XML
                objFormato = EVRANOPivotTable_Util.Resolver_XML_Campo_Formatado(dtColuna.ColumnName);
                if (objFormato == null)
                {
                    objFormato = new EVRANOPivotTable_Util.EVRANOPivotTable_Formato();
                    objFormato.Pastas = String.Empty;
                    objFormato.Fieldname = dtColuna.ColumnName;
                    objFormato.Caption = dtColuna.ColumnName;
                    if (dtColuna.DataType == typeof(System.DateTime))
                        objFormato.FormatString = "dd/MM/yyyy HH:mm";
                    else if (this.Eh_Numerico(dtColuna))
                    {
                        objFormato.FormatString = "{0:N2}";
                        // Only this method turns on the sum for numeric columns that have no
                        // lookup entry. In Carregar_Campos such columns get only the format.
                        objFormato.Subtotal_Soma = true;
                    }
                    else objFormato.FormatString = String.Empty;
                }

                //Renomear Campo
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[dtColuna.ColumnName].FieldName = objFormato.Fieldname;
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].Tag = objFormato.Pastas;
                this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].Caption = objFormato.Caption;

                //Renomear Grid
                if (this.xtraTabPage_Grid.PageVisible) {
                    this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[dtColuna.ColumnName].FieldName = objFormato.Fieldname;
                    this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Caption = objFormato.Caption;
                }
                dtColuna.ColumnName = objFormato.Fieldname;

                //Formatar Data
                if (dtColuna.DataType == typeof(System.DateTime))
                {
                    //Formatar PivotTable
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatString = objFormato.FormatString;

                    //Formatar Grid
                    if (this.xtraTabPage_Grid.PageVisible)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatString = objFormato.FormatString;
                    }
                }

                //Formatar Numérico
                if (this.Eh_Numerico(dtColuna))
                {
                    //Formatar PivotTable
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].CellFormat.FormatString = objFormato.FormatString;
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].EmptyCellText = "-";
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[objFormato.Fieldname].EmptyValueText = "<SEM VALOR>";

                    //Formatar Grid
                    if (this.xtraTabPage_Grid.PageVisible)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].DisplayFormat.FormatString = objFormato.FormatString;

                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].AppearanceHeader.Options.UseTextOptions = true;
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                        if (objFormato.Subtotal_Soma) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Sum, objFormato.Fieldname, objFormato.FormatString); }
                        if (objFormato.Subtotal_Media) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Average, objFormato.Fieldname, "Média=" + objFormato.FormatString); }
                        if (objFormato.Subtotal_Maximo) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Max, objFormato.Fieldname, "Máx=" + objFormato.FormatString); }
                        if (objFormato.Subtotal_Minimo) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Min, objFormato.Fieldname, "Min=" + objFormato.FormatString); }
                        // Unlike Carregar_Campos, the count summary here sits inside the numeric
                        // block.
                        if (objFormato.Subtotal_Contagem) { this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[objFormato.Fieldname].Summary.Add(DevExpress.Data.SummaryItemType.Count, objFormato.Fieldname, "{0} Registros"); }
                    }

                    //PivotTable ExtraFields Colunas
                    PivotGridField dtPivotGridFieldSummaryDisplayTypeColumn = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeColumn.Caption = String.Format("↕% {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeColumn.DisplayFolder = "• Participação na Vertical";
                    dtPivotGridFieldSummaryDisplayTypeColumn.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeColumn.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.PercentOfColumn;
                    dtPivotGridFieldSummaryDisplayTypeColumn.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeColumn.Visible = false; //Mudar no Runtime
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeColumn);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeRow = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeRow.Caption = String.Format("↔% {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeRow.DisplayFolder = "• Participação na Horizontal";
                    dtPivotGridFieldSummaryDisplayTypeRow.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeRow.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.PercentOfRow;
                    dtPivotGridFieldSummaryDisplayTypeRow.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeRow.Visible = false; //Mudar no Runtime
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeRow);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeTopNColumn = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Caption = String.Format("▲TOP {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.DisplayFolder = "• TOP N na Vertical";
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.RankInColumnLargestToSmallest;
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeTopNColumn.Visible = false; //Mudar no Runtime
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeTopNColumn);

                    PivotGridField dtPivotGridFieldSummaryDisplayTypeTopNRow = new PivotGridField();
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Caption = String.Format("◄ TOP {0}", objFormato.Caption);
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.FieldName = objFormato.Fieldname;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.DisplayFolder = "• TOP N na Horizontal";
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.SummaryDisplayType = DevExpress.Data.PivotGrid.PivotSummaryDisplayType.RankInRowLargestToSmallest;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Area = PivotArea.FilterArea;
                    dtPivotGridFieldSummaryDisplayTypeTopNRow.Visible = false; //Mudar no Runtime
                    this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields.Add(dtPivotGridFieldSummaryDisplayTypeTopNRow);
                }
            }

            if (this.xtraTabPage_Grid.PageVisible)
            {
                if (this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridControl_Consulta.DataSource != null)
                {
                    if (!this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.OptionsView.ColumnAutoWidth)
                    {
                        this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.BestFitColumns();
                    }
                }
                this.uscConsulta_Pivot_Fonte_Dados_Consulta.Alreraizar_Botoes_Grid();
            }
        }

        /// <summary>
        /// Sets the column's default summary item, separate from those added with Summary.Add. The
        /// name must be the column's current field name, so after a load that means the renamed
        /// Fieldname.
        /// </summary>
        public void GridView_Setar_Sumario(String sFieldName, DevExpress.Data.SummaryItemType SummaryType, String sDisplayFormat)
        {
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[sFieldName].SummaryItem.SummaryType = SummaryType;
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.GridView_Consulta.Columns[sFieldName].SummaryItem.DisplayFormat = sDisplayFormat;
        }

        /// <summary>
        /// Changes how the named pivot field shows its summary and forces a numeric cell format.
        /// The existing format string is kept.
        /// </summary>
        public void PivotGridControl_Setar_Sumario(String sFieldName, DevExpress.Data.PivotGrid.PivotSummaryDisplayType SummaryDisplayType)
        {
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].SummaryDisplayType = SummaryDisplayType;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }

        /// <summary>
        /// Sets both the format type and the format string of the named pivot field's cells.
        /// </summary>
        public void PivotGridControl_Setar_Campo(String sFieldName, DevExpress.Utils.FormatType Formato, String sFormatString)
        {
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatType = Formato;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.PivotGridControl_Consulta.Fields[sFieldName].CellFormat.FormatString = sFormatString;
        }

        /// <summary>
        /// Only selects a page and does not touch PageVisible, nor does it run the footer-chart
        /// setup.
        /// </summary>
        public void CALTARIX_Acionar_Tab(eTAB_Selecionado Tab_Alvo)
        {
            switch (Tab_Alvo)
            {
                case eTAB_Selecionado.TAB_PivotTable: this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Pivot; break;
                case eTAB_Selecionado.TAB_Chart: this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Chart; break;
                case eTAB_Selecionado.TAB_Grid: this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Grid; break;
                // Any value outside the enum selects the pivot page. CALTARIX_Selecionar_Tab
                // ignores such values instead.
                default: this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Pivot;break;
            }
        }

        /// <summary>
        /// Hides a tab page. When the hidden page is the selected one, selection moves first: the
        /// pivot goes to the grid, and the chart or the grid goes to the pivot. A hidden grid page
        /// also makes the loaders skip all grid work.
        /// </summary>
        public void CALTARIX_Esconder_Tab(eTAB_Selecionado Tab_Alvo)
        {
            switch (Tab_Alvo)
            {
                case eTAB_Selecionado.TAB_PivotTable:
                    if (this.xtraTabControl_Consulta.SelectedTabPage == this.xtraTabPage_Pivot) 
                    {
                        // Selection moves before PageVisible changes, so the tab control never has
                        // the hidden page as its selection.
                        this.CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_Grid);
                    }
                    this.xtraTabPage_Pivot.PageVisible = false;
                    break;
                case eTAB_Selecionado.TAB_Chart:
                    if (this.xtraTabControl_Consulta.SelectedTabPage == this.xtraTabPage_Chart)
                    {
                        this.CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_PivotTable);
                    }
                    this.xtraTabPage_Chart.PageVisible = false;
                    break;
                case eTAB_Selecionado.TAB_Grid:
                    if (this.xtraTabControl_Consulta.SelectedTabPage == this.xtraTabPage_Grid)
                    {
                        this.CALTARIX_Acionar_Tab(eTAB_Selecionado.TAB_PivotTable);
                    }
                    this.xtraTabPage_Grid.PageVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Passes through to the grid child control.
        /// </summary>
        public void CALTARIX_Esconder_Botoes_Opcoes_Grid()
        {
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.CALTARIX_Esconder_Botoes_Opcoes_Grid();
        }

        /// <summary>
        /// Only makes the page visible again and leaves the selection as it is. A grid shown this
        /// way keeps whatever data it held before it was hidden, until the next load.
        /// </summary>
        public void CALTARIX_Exibir_Tab(eTAB_Selecionado Tab_Alvo)
        {
            switch (Tab_Alvo)
            {
                case eTAB_Selecionado.TAB_PivotTable: this.xtraTabPage_Pivot.PageVisible = true; break;
                case eTAB_Selecionado.TAB_Chart: this.xtraTabPage_Chart.PageVisible = true; break;
                case eTAB_Selecionado.TAB_Grid: this.xtraTabPage_Grid.PageVisible = true; break;
            }
        }

        /// <summary>
        /// Decides numeric handling in the loaders from the column's exact DataType.
        /// </summary>
        private Boolean Eh_Numerico(DataColumn dtColuna)
        {
            // The array is rebuilt on every call and lists the eleven primitive numeric types plus
            // Decimal.
            Type[] numerictypes = new Type[] { typeof(Byte), typeof(Decimal), typeof(Double),
                                                typeof(Int16), typeof(Int32), typeof(Int64), typeof(SByte),
                                                typeof(Single), typeof(UInt16), typeof(UInt32), typeof(UInt64)};

            // A null column counts as non-numeric instead of throwing.
            if (dtColuna == null)
            {
                return false;
            }

            // Exact type match: Int32 and Decimal give true, while DateTime, String and Boolean
            // give false.
            return Array.IndexOf(numerictypes, dtColuna.DataType) >= 0;
        }

        #region CRUD Repositorio / Armazenar Layout de Consulta
        /// <summary>
        /// Passes through to the pivot child control and returns its list unchanged.
        /// </summary>
        public List<CALTARIXOpcoesGridView_Layout> CALTARIX_Pegar_Layouts_PivotTable()
        {
            return this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.Pegar_Layouts();
        }

        /// <summary>
        /// Passes the component id and user straight to the pivot child control.
        /// </summary>
        public void CALTARIX_Carregar_Layouts_PivotTable(Guid objComponente_Id,clsUsuario objUsuario)
        {
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }

        /// <summary>
        /// Hands the given control to the pivot child control.
        /// </summary>
        public void CALTARIX_Setar_Painel_Filtro(Control controlPainelInfo)
        {
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.CALTARIX_Setar_Painel_Filtro(controlPainelInfo);
        }
        #endregion

        #region CRUD Repositorio / Armazenar Layout GridView
        /// <summary>
        /// Grid counterpart of CALTARIX_Pegar_Layouts_PivotTable, served by the grid child control.
        /// </summary>
        public List<CALTARIXOpcoesGridView_Layout> CALTARIX_Pegar_Layouts_GridView()
        {
            return this.uscConsulta_Pivot_Fonte_Dados_Consulta.Pegar_Layouts();
        }

        /// <summary>
        /// Grid counterpart of CALTARIX_Carregar_Layouts_PivotTable, with the same id and user
        /// passed through.
        /// </summary>
        public void CALTARIX_Carregar_Layouts_GridView(Guid objComponente_Id, clsUsuario objUsuario)
        {
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }
        #endregion
    }
}
