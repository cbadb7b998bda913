/*
 * Shows a preferred-supplier summary report as a read-only grid under a filter panel with branch,
 * period and supplier reference. On load it makes the column headers grow to fit their captions,
 * loads the branch list and sets the period to the last 30 days. The grid stays empty until a
 * caller runs Atualizar_Grid. That method sends the current filter values to a stored procedure
 * and binds the first table it returns. GridView_Consulta gives outside code the same view the
 * designer built.
 */
namespace BriveVan.Consultas.Compras
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using CALTARIX;
    using static CALTARIX.Winforms.Util.Funcoes_GridView;
    using DevExpress.Data;
    using DevExpress.Utils;
    using static BriveVan.Util;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Keeps the control out of the Visual Studio toolbox, so it is placed from code rather than
    /// dragged onto forms.
    /// </summary>
    [ToolboxItem(false)]
    public class uscPC_Fornecedor_Preferencial_Sint : UserControl
    {
        /// <summary>
        /// Assigned in the Load handler, so it is null until the control has loaded.
        /// </summary>
        private AutoHeightHelper GridHelper;
        private PanelControl panelControl2;
        private GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private PanelControl panelControl_Filtros;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit objFiltro_Filial;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo objFiltro_Periodo;
        private TextEdit textEdit_Ref_Fornecedor;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private IContainer components = null;

        public uscPC_Fornecedor_Preferencial_Sint()
        {
            InitializeComponent();
        }

        private void uscFornecedor_Preferencial_Sint_Load(object sender, EventArgs e)
        {
            // Column headers grow in height to fit long captions; the grid is read-only because it
            // only displays the report.
            GridHelper = new AutoHeightHelper(gridView_Consulta);
            GridHelper.EnableColumnPanelAutoHeight();
            gridView_Consulta.OptionsBehavior.Editable = false;

            // Runs after InitializeComponent, so the period set there replaces the designer's
            // fixed dates.
            Inicializar_Filtros();
        }

        private void Inicializar_Filtros()
        {
            // The connection is only needed while the branch list loads and is closed right after.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            objFiltro_Filial.Carregar(objConexao);

            objConexao.Fechar();

            // Overrides the designer's fixed period so each load opens on the last 30 days up to
            // now, e.g. opened at noon covers noon thirty days ago to noon today.
            objFiltro_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            objFiltro_Periodo.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>
        /// Opens its own connection on each call, so it can run repeatedly. Each call replaces the
        /// grid's data source with a fresh table built from the filters on screen at that moment.
        /// </summary>
        public void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_uscPC_Fornecedor_Preferencial_Sint_Atualizar_Grid");

            #region Lista de Parametros

            // Filtros de filial
            if (objFiltro_Filial.Filial != null)
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, objFiltro_Filial.Filial.ID, false);
            else
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // Both dates are sent with their time parts. With the default period, the start
            // carries the clock time of the load rather than midnight.
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Final, false);

            // Filtro referencia do fornecedor
            if (textEdit_Ref_Fornecedor.Text.Trim() != string.Empty)
            {
                // A non-blank reference is sent trimmed, so leading or trailing spaces typed by
                // the user never reach the procedure.
                objSP.Adicionar_Parametro("@Referencia_Fornecedor", SqlDbType.Char, textEdit_Ref_Fornecedor.Text.Trim(), false);
            }
            else
            {
                // A blank or whitespace-only reference is sent as an empty string rather than
                // DBNull, unlike the branch filter above.
                objSP.Adicionar_Parametro("@Referencia_Fornecedor", SqlDbType.Char, String.Empty, false);
            }

            #endregion


            // Runs the procedure and asks for a table as the result. The rows are then read from
            // objSP.Retorno_DataSet rather than returned by this call.
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            // The first table of the returned DataSet becomes the grid source; the grid keeps
            // using it after the DataSet is disposed and the connection is closed on the next
            // lines.
            gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];

            objSP.Retorno_DataSet.Dispose();
            objConexao.Fechar();
        }

        /// <summary>
        /// Returns the designer's view instance itself, so changes made through it show in this
        /// control's grid.
        /// </summary>
        public GridView GridView_Consulta
        {
            get { return gridView_Consulta; }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column FieldNames must match the procedure's result columns: Ranking, dist_code,
        /// dist_alia, Total, Perc and Qtde_Total. A name with no matching column shows blank cells.
        /// Only Total and Qtde_Total have footer sums. Perc is shown without a summary, with two
        /// decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new PanelControl();
            this.gridControl_Consulta = new GridControl();
            this.gridView_Consulta = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.panelControl_Filtros = new PanelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.textEdit_Ref_Fornecedor = new TextEdit();
            this.objFiltro_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.objFiltro_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((ISupportInitialize)(this.panelControl_Filtros)).BeginInit();
            this.panelControl_Filtros.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_Ref_Fornecedor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gridControl_Consulta);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 53);
            this.panelControl2.Margin = new Padding(2, 2, 2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(713, 416);
            this.panelControl2.TabIndex = 2;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = DockStyle.Fill;
            this.gridControl_Consulta.EmbeddedNavigator.Margin = new Padding(2, 2, 2, 2);
            this.gridControl_Consulta.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Margin = new Padding(2, 2, 2, 2);
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(709, 412);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ranking";
            this.gridColumn1.FieldName = "Ranking";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Cod. Forn.";
            this.gridColumn2.FieldName = "dist_code";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 77;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fornecedor Preferencial";
            this.gridColumn3.FieldName = "dist_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 582;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Total Vendido";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C}";
            this.gridColumn4.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn4.FieldName = "Total";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, "Total", "{0:C}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 158;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "%";
            this.gridColumn5.DisplayFormat.FormatString = "#0.00";
            this.gridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn5.FieldName = "Perc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 56;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn6.Caption = "Qtde Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn6.FieldName = "Qtde_Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, "Qtde_Total", "{0:N2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 167;
            // 
            // panelControl_Filtros
            // 
            this.panelControl_Filtros.Controls.Add(this.labelControl4);
            this.panelControl_Filtros.Controls.Add(this.labelControl2);
            this.panelControl_Filtros.Controls.Add(this.labelControl1);
            this.panelControl_Filtros.Controls.Add(this.textEdit_Ref_Fornecedor);
            this.panelControl_Filtros.Controls.Add(this.objFiltro_Periodo);
            this.panelControl_Filtros.Controls.Add(this.objFiltro_Filial);
            this.panelControl_Filtros.Dock = DockStyle.Top;
            this.panelControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtros.Margin = new Padding(2, 2, 2, 2);
            this.panelControl_Filtros.Name = "panelControl_Filtros";
            this.panelControl_Filtros.Size = new System.Drawing.Size(713, 53);
            this.panelControl_Filtros.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(433, 7);
            this.labelControl4.Margin = new Padding(2, 2, 2, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(98, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Ref. do Fornecedor:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 28);
            this.labelControl2.Margin = new Padding(2, 2, 2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Período:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 7);
            this.labelControl1.Margin = new Padding(2, 2, 2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Filial:";
            // 
            // textEdit_Ref_Fornecedor
            // 
            this.textEdit_Ref_Fornecedor.Location = new System.Drawing.Point(531, 5);
            this.textEdit_Ref_Fornecedor.Margin = new Padding(2, 2, 2, 2);
            this.textEdit_Ref_Fornecedor.Name = "textEdit_Ref_Fornecedor";
            this.textEdit_Ref_Fornecedor.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Ref_Fornecedor.TabIndex = 4;
            // 
            // objFiltro_Periodo
            // 
            this.objFiltro_Periodo.CALTARIX_Data_Final = new DateTime(2017, 2, 2, 23, 59, 59, 0);
            this.objFiltro_Periodo.CALTARIX_Data_Inicial = new DateTime(2017, 2, 2, 0, 0, 0, 0);
            this.objFiltro_Periodo.CALTARIX_Exibir_CheckEdit = false;
            this.objFiltro_Periodo.Location = new System.Drawing.Point(68, 28);
            this.objFiltro_Periodo.Margin = new Padding(2, 2, 2, 2);
            this.objFiltro_Periodo.Name = "objFiltro_Periodo";
            this.objFiltro_Periodo.Size = new System.Drawing.Size(169, 20);
            this.objFiltro_Periodo.TabIndex = 2;
            // 
            // objFiltro_Filial
            // 
            this.objFiltro_Filial.Filial = null;
            this.objFiltro_Filial.Location = new System.Drawing.Point(68, 5);
            this.objFiltro_Filial.Margin = new Padding(2);
            this.objFiltro_Filial.Name = "objFiltro_Filial";
            this.objFiltro_Filial.Permitir_Opcao_Todos = true;
            this.objFiltro_Filial.Size = new System.Drawing.Size(352, 20);
            this.objFiltro_Filial.TabIndex = 0;
            // 
            // uscPC_Fornecedor_Preferencial_Sint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl_Filtros);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "uscPC_Fornecedor_Preferencial_Sint";
            this.Size = new System.Drawing.Size(713, 469);
            this.Load += new EventHandler(this.uscFornecedor_Preferencial_Sint_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((ISupportInitialize)(this.panelControl_Filtros)).EndInit();
            this.panelControl_Filtros.ResumeLayout(false);
            this.panelControl_Filtros.PerformLayout();
            ((ISupportInitialize)(this.textEdit_Ref_Fornecedor.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
