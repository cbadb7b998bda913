namespace BriveVan.Consultas.Vendas
{
    partial class uscPedidos_Fornecedor_Preferencial_Anal
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            components = new System.ComponentModel.Container();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            simpleButton_Limpar_Filtros = new DevExpress.XtraEditors.SimpleButton();
            objFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            objFiltro_Tipo_Produto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            objFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            objFiltro_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            objFiltro_Vendedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Tipo_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descr_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            dockPanel1.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            SuspendLayout();
            // 
            // dockManager1
            // 
            dockManager1.Form = this;
            dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
            // 
            // dockPanel1
            // 
            dockPanel1.Controls.Add(dockPanel1_Container);
            dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            dockPanel1.ID = new System.Guid("c74c2cd6-013e-4c9f-96a8-344517e3322e");
            dockPanel1.Location = new System.Drawing.Point(0, 0);
            dockPanel1.Name = "dockPanel1";
            dockPanel1.OriginalSize = new System.Drawing.Size(200, 108);
            dockPanel1.Size = new System.Drawing.Size(960, 108);
            dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(simpleButton_Limpar_Filtros);
            dockPanel1_Container.Controls.Add(objFiltro_Fornecedor);
            dockPanel1_Container.Controls.Add(objFiltro_Tipo_Produto);
            dockPanel1_Container.Controls.Add(labelControl5);
            dockPanel1_Container.Controls.Add(labelControl4);
            dockPanel1_Container.Controls.Add(labelControl3);
            dockPanel1_Container.Controls.Add(labelControl2);
            dockPanel1_Container.Controls.Add(objFiltro_Filial);
            dockPanel1_Container.Controls.Add(labelControl1);
            dockPanel1_Container.Controls.Add(objFiltro_Periodo);
            dockPanel1_Container.Controls.Add(objFiltro_Vendedor);
            dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(952, 80);
            dockPanel1_Container.TabIndex = 0;
            // 
            // simpleButton_Limpar_Filtros
            // 
            simpleButton_Limpar_Filtros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Limpar_Filtros.Appearance.Options.UseTextOptions = true;
            simpleButton_Limpar_Filtros.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            simpleButton_Limpar_Filtros.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            simpleButton_Limpar_Filtros.Location = new System.Drawing.Point(879, 7);
            simpleButton_Limpar_Filtros.Name = "simpleButton_Limpar_Filtros";
            simpleButton_Limpar_Filtros.Size = new System.Drawing.Size(70, 67);
            simpleButton_Limpar_Filtros.TabIndex = 6;
            simpleButton_Limpar_Filtros.TabStop = false;
            simpleButton_Limpar_Filtros.Text = "Limpar Filtros";
            // 
            // objFiltro_Fornecedor
            // 
            objFiltro_Fornecedor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            objFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            objFiltro_Fornecedor.Location = new System.Drawing.Point(538, 30);
            objFiltro_Fornecedor.Name = "objFiltro_Fornecedor";
            objFiltro_Fornecedor.Size = new System.Drawing.Size(335, 20);
            objFiltro_Fornecedor.TabIndex = 14;
            // 
            // objFiltro_Tipo_Produto
            // 
            objFiltro_Tipo_Produto.Location = new System.Drawing.Point(86, 54);
            objFiltro_Tipo_Produto.Margin = new System.Windows.Forms.Padding(2);
            objFiltro_Tipo_Produto.Name = "objFiltro_Tipo_Produto";
            objFiltro_Tipo_Produto.Size = new System.Drawing.Size(382, 20);
            objFiltro_Tipo_Produto.TabIndex = 13;
            objFiltro_Tipo_Produto.Tipo_Produto_Pkey = null;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(2, 57);
            labelControl5.Margin = new System.Windows.Forms.Padding(2);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(80, 13);
            labelControl5.TabIndex = 9;
            labelControl5.Text = "Tipo de Produto:";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(4, 34);
            labelControl4.Margin = new System.Windows.Forms.Padding(2);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(50, 13);
            labelControl4.TabIndex = 9;
            labelControl4.Text = "Vendedor:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(475, 34);
            labelControl3.Margin = new System.Windows.Forms.Padding(2);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(59, 13);
            labelControl3.TabIndex = 9;
            labelControl3.Text = "Fornecedor:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(475, 10);
            labelControl2.Margin = new System.Windows.Forms.Padding(2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(40, 13);
            labelControl2.TabIndex = 10;
            labelControl2.Text = "Período:";
            // 
            // objFiltro_Filial
            // 
            objFiltro_Filial.Filial = null;
            objFiltro_Filial.Location = new System.Drawing.Point(86, 6);
            objFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            objFiltro_Filial.Name = "objFiltro_Filial";
            objFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
            objFiltro_Filial.Size = new System.Drawing.Size(382, 20);
            objFiltro_Filial.TabIndex = 6;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(4, 10);
            labelControl1.Margin = new System.Windows.Forms.Padding(2);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(24, 13);
            labelControl1.TabIndex = 11;
            labelControl1.Text = "Filial:";
            // 
            // objFiltro_Periodo
            // 
            objFiltro_Periodo.CALTARIX_Data_Final = new System.DateTime(2019, 1, 30, 23, 59, 59, 0);
            objFiltro_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2019, 1, 30, 0, 0, 0, 0);
            objFiltro_Periodo.CALTARIX_Exibir_CheckEdit = false;
            objFiltro_Periodo.Location = new System.Drawing.Point(538, 8);
            objFiltro_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            objFiltro_Periodo.Name = "objFiltro_Periodo";
            objFiltro_Periodo.Size = new System.Drawing.Size(169, 20);
            objFiltro_Periodo.TabIndex = 7;
            // 
            // objFiltro_Vendedor
            // 
            objFiltro_Vendedor.Location = new System.Drawing.Point(86, 30);
            objFiltro_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            objFiltro_Vendedor.Name = "objFiltro_Vendedor";
            objFiltro_Vendedor.Size = new System.Drawing.Size(382, 20);
            objFiltro_Vendedor.TabIndex = 8;
            objFiltro_Vendedor.CALTARIX_Vendedor = null;
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 108);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.Size = new System.Drawing.Size(960, 472);
            gridControl_Consulta.TabIndex = 1;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Fornecedor, gridColumn_Qtde, gridColumn2, gridColumn_Tipo_Produto, gridColumn_Vendedor, gridColumn_Filial, gridColumn_Total, gridColumn8, gridColumn9, gridColumn10, gridColumn1, gridColumn_Descr_Fornecedor, gridColumn3 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Item", gridColumn_Total, "c2"), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "seli_qty", gridColumn_Qtde, "") });
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsBehavior.Editable = false;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Fornecedor
            // 
            gridColumn_Fornecedor.Caption = "Fornecedor";
            gridColumn_Fornecedor.FieldName = "dist_alia";
            gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            gridColumn_Fornecedor.Visible = true;
            gridColumn_Fornecedor.VisibleIndex = 1;
            // 
            // gridColumn_Qtde
            // 
            gridColumn_Qtde.Caption = "Qtde";
            gridColumn_Qtde.DisplayFormat.FormatString = "N2";
            gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde.FieldName = "seli_qty";
            gridColumn_Qtde.Name = "gridColumn_Qtde";
            gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn_Qtde.Visible = true;
            gridColumn_Qtde.VisibleIndex = 3;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Nome do Produto";
            gridColumn2.FieldName = "prext_varchar_01";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            // 
            // gridColumn_Tipo_Produto
            // 
            gridColumn_Tipo_Produto.Caption = "Tipo de Produto";
            gridColumn_Tipo_Produto.FieldName = "Tipo_Produto";
            gridColumn_Tipo_Produto.Name = "gridColumn_Tipo_Produto";
            gridColumn_Tipo_Produto.Visible = true;
            gridColumn_Tipo_Produto.VisibleIndex = 5;
            // 
            // gridColumn_Vendedor
            // 
            gridColumn_Vendedor.Caption = "Vendedor";
            gridColumn_Vendedor.FieldName = "Vendedor";
            gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            gridColumn_Vendedor.Visible = true;
            gridColumn_Vendedor.VisibleIndex = 6;
            // 
            // gridColumn_Filial
            // 
            gridColumn_Filial.Caption = "Filial";
            gridColumn_Filial.FieldName = "site_alia";
            gridColumn_Filial.Name = "gridColumn_Filial";
            gridColumn_Filial.Visible = true;
            gridColumn_Filial.VisibleIndex = 7;
            // 
            // gridColumn_Total
            // 
            gridColumn_Total.Caption = "Total Produto";
            gridColumn_Total.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total.FieldName = "Total_Item";
            gridColumn_Total.Name = "gridColumn_Total";
            gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Item", "{0:C2}") });
            gridColumn_Total.Visible = true;
            gridColumn_Total.VisibleIndex = 8;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Cod Forn";
            gridColumn8.FieldName = "dist_code";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Cod Filial";
            gridColumn9.FieldName = "selo_site";
            gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Produto";
            gridColumn10.FieldName = "seli_prod_desc";
            gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Ref. do Fornecedor";
            gridColumn1.FieldName = "Referencia";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 4;
            // 
            // gridColumn_Descr_Fornecedor
            // 
            gridColumn_Descr_Fornecedor.Caption = "Descrição Fornecedor";
            gridColumn_Descr_Fornecedor.FieldName = "disp_prod_desc";
            gridColumn_Descr_Fornecedor.Name = "gridColumn_Descr_Fornecedor";
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Total Custo";
            gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Total_Custo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Custo", "{0:C2}") });
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 9;
            // 
            // uscPedidos_Fornecedor_Preferencial_Anal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Consulta);
            Controls.Add(dockPanel1);
            Name = "uscPedidos_Fornecedor_Preferencial_Anal";
            Size = new System.Drawing.Size(960, 580);
            Load += uscPedidos_Fornecedor_Preferencial_Anal_Load;
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            dockPanel1.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit objFiltro_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo objFiltro_Periodo;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit objFiltro_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descr_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit objFiltro_Tipo_Produto;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single objFiltro_Fornecedor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar_Filtros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
