/*
 * Loads one batch of analytic results into a grid. Carregar picks a stored procedure from
 * CALTARIX_Tipo_Periodo, runs it on a pool thread through Carregar_Stored_Procedure with the batch
 * id and the zero-null flag, then binds the first returned table. _Ajustar_Grid then captions and
 * hides the six fixed dimension columns, appends one numeric column per other result column
 * through AddNumericColumn, and can group by one dimension. The flags myCarregado and
 * myGridAjustado make loading and grid shaping happen once. The CALTARIX_ properties must
 * therefore be set before the first successful Carregar, because later changes to names, hide
 * flags or grouping are ignored.
 */
namespace BriveVan.Componentes.CALTARIXAnalytics
{
    using CALTARIX;
    using BriveVan.Componentes.CALTARIXErro;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Global;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscCALTARIXAnalytics_Grid : XtraUserControl
    {
        /// <summary>
        /// Disposed in Dispose; it owns the popup container that InitializeComponent creates with
        /// it.
        /// </summary>
        private IContainer components = null;
        private CheckEdit checkEdit_Zerar_Null;
        /// <summary>
        /// Inicializar_Componentes points this options bar at gridView_Consulta and shows only its
        /// export and print buttons.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Six designer columns bound to qryms_varchar_01 through 06, fixed at the left at visible
        /// indexes 0 to 5; _Ajustar_Grid sets their captions and visibility.
        /// </summary>
        private GridColumn gridColumn_varchar_01;
        private GridColumn gridColumn_varchar_02;
        private GridColumn gridColumn_varchar_03;
        private GridColumn gridColumn_varchar_04;
        private GridColumn gridColumn_varchar_05;
        private GridColumn gridColumn_varchar_06;
        private GridView gridView_Consulta;
        private GridControl gridControl_Consulta;
        private PanelControl panelControl_Opcoes_Grid;
        private PopupControlContainer popupControlContainer_Layout;

        public uscCALTARIXAnalytics_Grid()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it configures the view and options bar that
            // InitializeComponent creates.
            this.Inicializar_Componentes();
            // In this file, toggling the check box is the only path that reloads after a
            // successful load.
            this.checkEdit_Zerar_Null.CheckedChanged += (s, e) => {
                // The check box value is sent to the procedure as @zerar_null, so the flag is
                // cleared first; otherwise Carregar would return at once.
                this.myCarregado = false;
                this.Carregar();
            };
        }

        private void Inicializar_Componentes()
        {
            // The grid is read-only, with auto filter, search panel, footer and zebra rows, and no
            // group panel; _Ajustar_Grid turns the group panel on only when it groups.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos { Editavel = DefaultBoolean.False, Quebrar_Linha_Header = DefaultBoolean.True, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.True, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True, Exibir_Rodape = DefaultBoolean.True, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = true, Permitir_Filtrar_Coluna = true };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, atributos);

            // The options bar acts on this view, so its export and print buttons work on the
            // loaded data.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// This is async void, so callers cannot await it; errors go to caltarixErro and are not
        /// thrown. The flag myCarregado makes later calls do nothing until the check box clears it.
        /// </summary>
        public async void Carregar()
        {
            // A failed load leaves myCarregado false, so a second call retries the query.
            if (this.myCarregado)
                return;

            // The finally block always hides this panel again, whether the load succeeds, the
            // worker reports an error or something throws here.
            this.gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);

            try
            {
                // If CALTARIX_Tipo_Periodo matches no branch, the procedure name stays empty.
                string sSP = string.Empty;

                // Every period kind uses the same two parameters and differs only in the procedure
                // name.
                if (this.CALTARIX_Tipo_Periodo == eTipoPeriodo.Anual)
                    sSP = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Ano";

                else if (this.CALTARIX_Tipo_Periodo == eTipoPeriodo.Anual_Mensal)
                    sSP = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_AnoMes";

                else if (this.CALTARIX_Tipo_Periodo == eTipoPeriodo.Semestral)
                    sSP = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Semestre";

                else if (this.CALTARIX_Tipo_Periodo == eTipoPeriodo.Trimestral)
                    sSP = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Trimestre";

                else if (this.CALTARIX_Tipo_Periodo == eTipoPeriodo.Bimestral)
                    sSP = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Bimestre";

                // The procedure object is built here on the calling thread and filled by the
                // worker; Carregar reads its Retorno_DataSet only after the await.
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure(sSP);    
                objSP.Adicionar_Parametro("@batch_id", System.Data.SqlDbType.UniqueIdentifier, this.CALTARIX_ID_Batch, false);
                // The check box state is read at call time, so each toggle sends its new value.
                objSP.Adicionar_Parametro("@zerar_null", System.Data.SqlDbType.Bit, this.checkEdit_Zerar_Null.Checked, false);
                
                // The query runs off the UI thread. The worker returns the exception instead of
                // throwing it, and the grid is only changed after the await, back on the calling
                // thread.
                Exception threadException = await Task.Run(() =>  this.Carregar_Stored_Procedure(objSP));

                // A null result is the worker's signal that the procedure ran without error.
                if (threadException == null)
                {
                    // Only the first table of the result is used.
                    DataTable dt = objSP.Retorno_DataSet.Tables[0];
                    this.gridControl_Consulta.DataSource = dt;
                    // Runs after DataSource is set and receives dt so it can list the result
                    // columns and add matching numeric fields.
                    this._Ajustar_Grid(dt);
                    this.gridControl_Consulta.RefreshDataSource();
                    // Resizes the visible columns to their loaded content, after the refresh so
                    // real values are measured.
                    this.gridView_Consulta.BestFitColumns();
                    // Set only here, so the flag is true only after a successful bind.
                    this.myCarregado = true;
                }
                else
                {
                    // Errors the worker returns go to the same handler as errors thrown here, with
                    // this control passed as the owner.
                    caltarixErro erro = new caltarixErro();
                    erro.CALTARIX_Processar_Erro(threadException, this);
                }
            }
            catch (Exception ex)
            {
                // Catches failures in building the procedure or in binding and shaping the result.
                caltarixErro erro = new caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                this.gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Runs on a pool thread. It returns null on success or the caught exception, and it closes
        /// the connection only if the connection is open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Starts as null so the finally block can tell whether a connection object was ever
            // created.
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                // The connection string comes from the current logon in GlobalUtil.
                conexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Fills objSP.Retorno_DataSet, which Carregar reads after the await.
                conexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only an open connection is closed, so a failed open does not cause a second
                // error inside finally.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }
        }

        /// <summary>
        /// int.MinValue means "no grouping", since only 1 to 6 is acted on.
        /// </summary>
        public int CALTARIX_Agrupar_Dimensao { get; set; } = -2147483648;
        /// <summary>
        /// The six hide flags are applied in _Ajustar_Grid after the name-based visibility, and
        /// only on the first adjustment.
        /// </summary>
        public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; } = false;
        public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; } = false;
        public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; } = false;
        public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; } = false;
        public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; } = false;
        public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; } = false;
        public System.Guid CALTARIX_ID_Batch { get; set; }
        /// <summary>
        /// Until it is set, this holds Anual, the enum's first member and default value.
        /// </summary>
        public uscCALTARIXAnalytics_Grid.eTipoPeriodo CALTARIX_Tipo_Periodo { get; set; }
        /// <summary>
        /// Captions for dimension columns 01 to 06; for 03 to 06, a null or blank name also hides
        /// the column.
        /// </summary>
        public string CALTARIX_Dimensao_Nome_01 { get; set; }
        public string CALTARIX_Dimensao_Nome_02 { get; set; }
        public string CALTARIX_Dimensao_Nome_03 { get; set; }
        public string CALTARIX_Dimensao_Nome_04 { get; set; }
        public string CALTARIX_Dimensao_Nome_05 { get; set; }
        public string CALTARIX_Dimensao_Nome_06 { get; set; }
        /// <summary>
        /// Cleared only by the check box handler.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Never cleared, so numeric columns and grouping are built from the first successful
        /// result only.
        /// </summary>
        private bool myGridAjustado = false;

        private void _Ajustar_Grid(System.Data.DataTable dt)
        {
            // On a reload, the existing columns are reused and bind to the new table by FieldName.
            if (this.myGridAjustado)
                return;

            this.gridColumn_varchar_01.Caption = this.CALTARIX_Dimensao_Nome_01;
            this.gridColumn_varchar_02.Caption = this.CALTARIX_Dimensao_Nome_02;
            this.gridColumn_varchar_03.Caption = this.CALTARIX_Dimensao_Nome_03;
            this.gridColumn_varchar_04.Caption = this.CALTARIX_Dimensao_Nome_04;
            this.gridColumn_varchar_05.Caption = this.CALTARIX_Dimensao_Nome_05;
            this.gridColumn_varchar_06.Caption = this.CALTARIX_Dimensao_Nome_06;

            // Columns 3 to 6 show only when a name is given. Columns 1 and 2 stay visible unless
            // hidden by a flag, even with an empty caption.
            this.gridColumn_varchar_03.Visible = !String.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_03);
            this.gridColumn_varchar_04.Visible = !String.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_04);
            this.gridColumn_varchar_05.Visible = !String.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_05);
            this.gridColumn_varchar_06.Visible = !String.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_06);

            // The hide flags run after the name checks, so they always win over a present name.
            if (this.CALTARIX_Esconder_Coluna_Dimensao_01) this.gridColumn_varchar_01.Visible = false;
            if (this.CALTARIX_Esconder_Coluna_Dimensao_02) this.gridColumn_varchar_02.Visible = false;
            if (this.CALTARIX_Esconder_Coluna_Dimensao_03) this.gridColumn_varchar_03.Visible = false;
            if (this.CALTARIX_Esconder_Coluna_Dimensao_04) this.gridColumn_varchar_04.Visible = false;
            if (this.CALTARIX_Esconder_Coluna_Dimensao_05) this.gridColumn_varchar_05.Visible = false;
            if (this.CALTARIX_Esconder_Coluna_Dimensao_06) this.gridColumn_varchar_06.Visible = false;

            // Indexes 0 to 5 belong to the six designer dimension columns, so the numeric columns
            // start right after them in result-set order.
            int iVisibleIndex = 6;
            // Columns are read in result-set order, which sets their left-to-right order in the
            // grid.
            foreach(System.Data.DataColumn col in dt.Columns) 
            {
                // Every result column whose caption does not start with "qryms_varchar_" becomes a
                // numeric column; the dimension columns already exist in the designer and must not
                // be added again.
                if (!col.Caption.StartsWith("qryms_varchar_"))
                {
                    DevExpress.Data.SummaryItemType eSummaryType = DevExpress.Data.SummaryItemType.Sum;
                    string col_caption = col.Caption;

                    // "TotalGeral" and "Percentual" are matched by exact caption; any other
                    // numeric column keeps its raw caption and a Sum footer.
                    if (col.Caption == "TotalGeral")
                    {
                        col_caption = "TOTAL";
                    }
                    else if (col.Caption == "Percentual")
                    {
                        // A sum of percentages has no meaning, so this column gets no footer
                        // total.
                        eSummaryType = DevExpress.Data.SummaryItemType.None;
                        col_caption = "Participação";
                    }    

                    // Columns are added only on the first successful load, because myGridAjustado
                    // stops this method from running again.
                    GridColumn gridColumn_Added = uscCALTARIXAnalytics_Grid.AddNumericColumn(this.gridView_Consulta, col.Caption, col_caption, iVisibleIndex, "n2", 100, eSummaryType);
                    iVisibleIndex++;

                    // This overrides the "n2" format that AddNumericColumn set, so the value shows
                    // with a percent sign.
                    if (col.Caption == "Percentual")
                        gridColumn_Added.DisplayFormat.FormatString = "{0:N2}%";
                }
            }

            // Only values 1 to 6 group; the default int.MinValue and any other value leave the
            // grid ungrouped.
            if (this.CALTARIX_Agrupar_Dimensao >= 1 && this.CALTARIX_Agrupar_Dimensao <= 6)
            {
                // BeginUpdate and EndUpdate in the finally block batch the grouping changes into
                // one redraw, even if a column lookup throws.
                this.gridView_Consulta.BeginUpdate();

                try
                {
                    // Removes any earlier grouping so the chosen dimension is the only group
                    // level.
                    this.gridView_Consulta.ClearGrouping();

                    // The format "00" pads the dimension number, so 3 gives "qryms_varchar_03" and
                    // matches the designer FieldName.
                    string coluna_qryms = $"qryms_varchar_{this.CALTARIX_Agrupar_Dimensao:00}";
                    // The grouped dimension is hidden because its value already shows in the group
                    // row.
                    this.gridView_Consulta.Columns[coluna_qryms].Visible = false;
                    // GroupIndex 0 makes this column the outermost, and here the only, group.
                    this.gridView_Consulta.Columns[coluna_qryms].GroupIndex = 0;
                    this.gridView_Consulta.Columns[coluna_qryms].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

                    this.gridView_Consulta.OptionsView.ShowGroupPanel = true;
                    // Expands every group so all rows show after grouping.
                    this.gridView_Consulta.ExpandAllGroups();

                    this.gridView_Consulta.OptionsView.ShowFooter = true;
                    // VisibleAlways shows a footer under every group, where the TotalGeral sum
                    // appears.
                    this.gridView_Consulta.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;

                    // Group footers total only "TotalGeral"; the other numeric columns keep just
                    // their overall footer sum.
                    GridColumn col = this.gridView_Consulta.Columns["TotalGeral"];
                    // Clearing first leaves exactly one group summary item.
                    this.gridView_Consulta.GroupSummary.Clear();
                    // The "{0:n2}" format matches the two-decimal column footers.
                    this.gridView_Consulta.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, col.FieldName, col, "{0:n2}");
                }
                finally
                {
                    this.gridView_Consulta.EndUpdate();
                }
            }

            // Set whether or not grouping ran, which makes the method a one-time step.
            this.myGridAjustado = true;
        }

        /// <summary>
        /// Adds a right-aligned numeric column at visibleIndex and turns the view footer on. A
        /// footer summary with the same format is added only when summaryType is not None.
        /// </summary>
        public static GridColumn AddNumericColumn(GridView view, string fieldName, string caption, int visibleIndex, string displayFormat, int width = 100, DevExpress.Data.SummaryItemType summaryType = DevExpress.Data.SummaryItemType.None)
        {
            // View
            view.OptionsView.ShowFooter = true;

            // Colunas
            GridColumn col = view.Columns.AddField(fieldName);
            col.Caption = caption;
            col.Visible = true;
            // Setting VisibleIndex places the column at that position and moves the columns after
            // it one place right.
            col.VisibleIndex = visibleIndex;
            col.Width = width;

            // Alinhamentos
            col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // Formatação
            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // For example, "n2" shows 1234.5 as 1,234.50 with the separators of the current
            // culture.
            col.DisplayFormat.FormatString = displayFormat;

            // Resumo de coluna
            col.Summary.Clear();

            if (summaryType != DevExpress.Data.SummaryItemType.None)
                col.Summary.Add(new DevExpress.XtraGrid.GridColumnSummaryItem(summaryType, fieldName, "{0:" + displayFormat + "}"));

            return col;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Child controls are disposed by the base class; components covers items created
                // with it, such as the popup container.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a panel docked at the top holds the check box on the left and the
        /// options bar on the right, and the grid fills the rest. Only the six dimension columns
        /// are defined here; the BeginInit and EndInit pairs bracket the property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Zerar_Null = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_varchar_01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_06 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zerar_Null.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Zerar_Null);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(797, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 6;
            // 
            // checkEdit_Zerar_Null
            // 
            this.checkEdit_Zerar_Null.Dock = DockStyle.Left;
            this.checkEdit_Zerar_Null.Location = new System.Drawing.Point(2, 2);
            this.checkEdit_Zerar_Null.Name = "checkEdit_Zerar_Null";
            this.checkEdit_Zerar_Null.Properties.Caption = "Exibir valores ausentes como zerados no grid.";
            this.checkEdit_Zerar_Null.Size = new System.Drawing.Size(360, 32);
            this.checkEdit_Zerar_Null.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(428, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(797, 340);
            this.gridControl_Consulta.TabIndex = 7;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_varchar_01,
            this.gridColumn_varchar_02,
            this.gridColumn_varchar_03,
            this.gridColumn_varchar_04,
            this.gridColumn_varchar_05,
            this.gridColumn_varchar_06});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_varchar_01
            // 
            this.gridColumn_varchar_01.Caption = "qryms_varchar_01";
            this.gridColumn_varchar_01.FieldName = "qryms_varchar_01";
            this.gridColumn_varchar_01.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_01.Name = "gridColumn_varchar_01";
            this.gridColumn_varchar_01.Visible = true;
            this.gridColumn_varchar_01.VisibleIndex = 0;
            // 
            // gridColumn_varchar_02
            // 
            this.gridColumn_varchar_02.Caption = "qryms_varchar_02";
            this.gridColumn_varchar_02.FieldName = "qryms_varchar_02";
            this.gridColumn_varchar_02.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_02.Name = "gridColumn_varchar_02";
            this.gridColumn_varchar_02.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "qryms_varchar_02", "{0} Registros...")});
            this.gridColumn_varchar_02.Visible = true;
            this.gridColumn_varchar_02.VisibleIndex = 1;
            this.gridColumn_varchar_02.Width = 250;
            // 
            // gridColumn_varchar_03
            // 
            this.gridColumn_varchar_03.Caption = "qryms_varchar_03";
            this.gridColumn_varchar_03.FieldName = "qryms_varchar_03";
            this.gridColumn_varchar_03.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_03.Name = "gridColumn_varchar_03";
            this.gridColumn_varchar_03.Visible = true;
            this.gridColumn_varchar_03.VisibleIndex = 2;
            this.gridColumn_varchar_03.Width = 120;
            // 
            // gridColumn_varchar_04
            // 
            this.gridColumn_varchar_04.Caption = "qryms_varchar_04";
            this.gridColumn_varchar_04.FieldName = "qryms_varchar_04";
            this.gridColumn_varchar_04.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_04.Name = "gridColumn_varchar_04";
            this.gridColumn_varchar_04.Visible = true;
            this.gridColumn_varchar_04.VisibleIndex = 3;
            this.gridColumn_varchar_04.Width = 120;
            // 
            // gridColumn_varchar_05
            // 
            this.gridColumn_varchar_05.Caption = "qryms_varchar_05";
            this.gridColumn_varchar_05.FieldName = "qryms_varchar_05";
            this.gridColumn_varchar_05.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_05.Name = "gridColumn_varchar_05";
            this.gridColumn_varchar_05.Visible = true;
            this.gridColumn_varchar_05.VisibleIndex = 4;
            this.gridColumn_varchar_05.Width = 120;
            // 
            // gridColumn_varchar_06
            // 
            this.gridColumn_varchar_06.Caption = "qryms_varchar_06";
            this.gridColumn_varchar_06.FieldName = "qryms_varchar_06";
            this.gridColumn_varchar_06.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_06.Name = "gridColumn_varchar_06";
            this.gridColumn_varchar_06.Visible = true;
            this.gridColumn_varchar_06.VisibleIndex = 5;
            this.gridColumn_varchar_06.Width = 120;
            // 
            // uscCALTARIXAnalytics_Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscCALTARIXAnalytics_Grid";
            this.Size = new System.Drawing.Size(797, 376);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zerar_Null.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Chooses which stored procedure Carregar calls, one for each period granularity.
        /// </summary>
        public enum eTipoPeriodo
        {
            /// <summary>
            /// Each member selects one procedure in Carregar; by suffix they are Ano, AnoMes,
            /// Semestre, Trimestre and Bimestre.
            /// </summary>
            Anual,
            Anual_Mensal,
            Semestral,
            Trimestral,
            Bimestral
        }
    }
}
