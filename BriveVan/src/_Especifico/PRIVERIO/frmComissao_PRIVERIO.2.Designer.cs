namespace BriveVan._Especifico.PRIVERIO
{
  partial class frmComissao_PRIVERIO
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
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ribbonControl_Comissao = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Apurar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Gerar_Financeiro = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
      this.uscFiltro_Vendedor_Consulta = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
      this.evranoPeriodo_Comissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
      this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_ValorRecebido = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_ValorComissao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Comissao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
      this.panelControl_Cabecalho.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControl_Comissao
      // 
      this.ribbonControl_Comissao.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
      this.ribbonControl_Comissao.ExpandCollapseItem.Id = 0;
      this.ribbonControl_Comissao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Comissao.ExpandCollapseItem,
            this.barButtonItem_Apurar,
            this.barButtonItem_Gerar_Financeiro});
      this.ribbonControl_Comissao.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl_Comissao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ribbonControl_Comissao.MaxItemId = 3;
      this.ribbonControl_Comissao.Name = "ribbonControl_Comissao";
      this.ribbonControl_Comissao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
      this.ribbonControl_Comissao.Size = new System.Drawing.Size(813, 143);
      this.ribbonControl_Comissao.StatusBar = this.ribbonStatusBar;
      // 
      // barButtonItem_Apurar
      // 
      this.barButtonItem_Apurar.Caption = "Apurar Comissão";
      this.barButtonItem_Apurar.Id = 1;
      this.barButtonItem_Apurar.Name = "barButtonItem_Apurar";
      // 
      // barButtonItem_Gerar_Financeiro
      // 
      this.barButtonItem_Gerar_Financeiro.Caption = "Gerar Financeiro";
      this.barButtonItem_Gerar_Financeiro.Id = 2;
      this.barButtonItem_Gerar_Financeiro.Name = "barButtonItem_Gerar_Financeiro";
      // 
      // ribbonPage1
      // 
      this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
      this.ribbonPage1.Name = "ribbonPage1";
      this.ribbonPage1.Text = "Comissão";
      // 
      // ribbonPageGroup1
      // 
      this.ribbonPageGroup1.AllowTextClipping = false;
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Apurar);
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Gerar_Financeiro);
      this.ribbonPageGroup1.Name = "ribbonPageGroup1";
      this.ribbonPageGroup1.Text = "Comissão";
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
      this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbonControl_Comissao;
      this.ribbonStatusBar.Size = new System.Drawing.Size(813, 31);
      // 
      // panelControl_Cabecalho
      // 
      this.panelControl_Cabecalho.Controls.Add(this.uscFiltro_Vendedor_Consulta);
      this.panelControl_Cabecalho.Controls.Add(this.evranoPeriodo_Comissao);
      this.panelControl_Cabecalho.Controls.Add(this.labelControl1);
      this.panelControl_Cabecalho.Controls.Add(this.labelControl2);
      this.panelControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Cabecalho.Location = new System.Drawing.Point(0, 143);
      this.panelControl_Cabecalho.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
      this.panelControl_Cabecalho.Size = new System.Drawing.Size(813, 32);
      this.panelControl_Cabecalho.TabIndex = 5;
      // 
      // uscFiltro_Vendedor_Consulta
      // 
      this.uscFiltro_Vendedor_Consulta.Location = new System.Drawing.Point(346, 6);
      this.uscFiltro_Vendedor_Consulta.Margin = new System.Windows.Forms.Padding(2);
      this.uscFiltro_Vendedor_Consulta.Name = "uscFiltro_Vendedor_Consulta";
      this.uscFiltro_Vendedor_Consulta.Size = new System.Drawing.Size(413, 20);
      this.uscFiltro_Vendedor_Consulta.TabIndex = 17;
      this.uscFiltro_Vendedor_Consulta.Vendedor = null;
      // 
      // evranoPeriodo_Comissao
      // 
      this.evranoPeriodo_Comissao.CALTARIX_Data_Final = new System.DateTime(2013, 12, 16, 23, 59, 59, 0);
      this.evranoPeriodo_Comissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 12, 16, 0, 0, 0, 0);
      this.evranoPeriodo_Comissao.Location = new System.Drawing.Point(56, 6);
      this.evranoPeriodo_Comissao.Margin = new System.Windows.Forms.Padding(2);
      this.evranoPeriodo_Comissao.Name = "evranoPeriodo_Comissao";
      this.evranoPeriodo_Comissao.Size = new System.Drawing.Size(201, 20);
      this.evranoPeriodo_Comissao.TabIndex = 16;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(290, 10);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(50, 13);
      this.labelControl1.TabIndex = 12;
      this.labelControl1.Text = "Vendedor:";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(9, 10);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(40, 13);
      this.labelControl2.TabIndex = 12;
      this.labelControl2.Text = "Período:";
      // 
      // gridControl_Consulta
      // 
      this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Consulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gridControl_Consulta.Location = new System.Drawing.Point(0, 175);
      this.gridControl_Consulta.MainView = this.gridView_Consulta;
      this.gridControl_Consulta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gridControl_Consulta.Name = "gridControl_Consulta";
      this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Sel});
      this.gridControl_Consulta.Size = new System.Drawing.Size(813, 273);
      this.gridControl_Consulta.TabIndex = 10;
      this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
      // 
      // gridView_Consulta
      // 
      this.gridView_Consulta.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gridView_Consulta.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn16,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_ValorRecebido,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn_ValorComissao,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn12,
            this.gridColumn15});
      this.gridView_Consulta.GridControl = this.gridControl_Consulta;
      this.gridView_Consulta.GroupCount = 1;
      this.gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Recebido", this.gridColumn_ValorRecebido, "{0:C}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Comissao", this.gridColumn_ValorComissao, "{0:C}")});
      this.gridView_Consulta.Name = "gridView_Consulta";
      this.gridView_Consulta.OptionsBehavior.AutoExpandAllGroups = true;
      this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
      this.gridView_Consulta.OptionsView.ShowFooter = true;
      this.gridView_Consulta.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
      // 
      // gridColumn7
      // 
      this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn7.Caption = "Sel";
      this.gridColumn7.ColumnEdit = this.repositoryItemCheckEdit_Sel;
      this.gridColumn7.FieldName = "Sel";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 0;
      this.gridColumn7.Width = 41;
      // 
      // repositoryItemCheckEdit_Sel
      // 
      this.repositoryItemCheckEdit_Sel.AutoHeight = false;
      this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
      // 
      // gridColumn1
      // 
      this.gridColumn1.Caption = "Vendedor";
      this.gridColumn1.FieldName = "Vendedor";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 1;
      // 
      // gridColumn2
      // 
      this.gridColumn2.Caption = "OC";
      this.gridColumn2.FieldName = "OC";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 1;
      // 
      // gridColumn16
      // 
      this.gridColumn16.Caption = "Cliente";
      this.gridColumn16.FieldName = "cust_alia";
      this.gridColumn16.Name = "gridColumn16";
      this.gridColumn16.Visible = true;
      this.gridColumn16.VisibleIndex = 3;
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "Documento";
      this.gridColumn3.FieldName = "Documento";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 2;
      // 
      // gridColumn4
      // 
      this.gridColumn4.Caption = "Vencimento";
      this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn4.FieldName = "Vencimento";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 4;
      // 
      // gridColumn5
      // 
      this.gridColumn5.Caption = "Data Liberação";
      this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn5.FieldName = "Data_Liberacao";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.Visible = true;
      this.gridColumn5.VisibleIndex = 5;
      // 
      // gridColumn6
      // 
      this.gridColumn6.Caption = "Data Pagto";
      this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn6.FieldName = "Data_Pagto";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.Visible = true;
      this.gridColumn6.VisibleIndex = 6;
      // 
      // gridColumn_ValorRecebido
      // 
      this.gridColumn_ValorRecebido.Caption = "Valor Recebido";
      this.gridColumn_ValorRecebido.DisplayFormat.FormatString = "c";
      this.gridColumn_ValorRecebido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_ValorRecebido.FieldName = "Valor_Recebido";
      this.gridColumn_ValorRecebido.Name = "gridColumn_ValorRecebido";
      this.gridColumn_ValorRecebido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Recebido", "{0:C}")});
      this.gridColumn_ValorRecebido.Visible = true;
      this.gridColumn_ValorRecebido.VisibleIndex = 7;
      // 
      // gridColumn8
      // 
      this.gridColumn8.Caption = "Frete";
      this.gridColumn8.DisplayFormat.FormatString = "c";
      this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn8.FieldName = "Frete";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 8;
      // 
      // gridColumn9
      // 
      this.gridColumn9.Caption = "ICMS-ST";
      this.gridColumn9.DisplayFormat.FormatString = "c";
      this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn9.FieldName = "ICMS_ST";
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.Visible = true;
      this.gridColumn9.VisibleIndex = 9;
      // 
      // gridColumn10
      // 
      this.gridColumn10.Caption = "Base Comissão";
      this.gridColumn10.DisplayFormat.FormatString = "c";
      this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn10.FieldName = "Base_Comissao";
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.Visible = true;
      this.gridColumn10.VisibleIndex = 10;
      // 
      // gridColumn11
      // 
      this.gridColumn11.Caption = "%Comiss";
      this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn11.FieldName = "cdmc_aliquota";
      this.gridColumn11.Name = "gridColumn11";
      this.gridColumn11.Visible = true;
      this.gridColumn11.VisibleIndex = 11;
      // 
      // gridColumn_ValorComissao
      // 
      this.gridColumn_ValorComissao.Caption = "Valor da Comissão";
      this.gridColumn_ValorComissao.DisplayFormat.FormatString = "c";
      this.gridColumn_ValorComissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_ValorComissao.FieldName = "Valor_Comissao";
      this.gridColumn_ValorComissao.Name = "gridColumn_ValorComissao";
      this.gridColumn_ValorComissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Comissao", "{0:C}")});
      this.gridColumn_ValorComissao.Visible = true;
      this.gridColumn_ValorComissao.VisibleIndex = 12;
      // 
      // gridColumn13
      // 
      this.gridColumn13.Caption = "Vencto Pagamento";
      this.gridColumn13.FieldName = "Vencto_Pagamento";
      this.gridColumn13.Name = "gridColumn13";
      this.gridColumn13.Visible = true;
      this.gridColumn13.VisibleIndex = 13;
      // 
      // gridColumn14
      // 
      this.gridColumn14.Caption = "Doc Pagamento";
      this.gridColumn14.FieldName = "Doc_Pagto";
      this.gridColumn14.Name = "gridColumn14";
      this.gridColumn14.Visible = true;
      this.gridColumn14.VisibleIndex = 14;
      // 
      // gridColumn12
      // 
      this.gridColumn12.Caption = "cdmc_pkey";
      this.gridColumn12.FieldName = "cdmc_pkey";
      this.gridColumn12.Name = "gridColumn12";
      // 
      // gridColumn15
      // 
      this.gridColumn15.Caption = "cdmc_topa_fkey";
      this.gridColumn15.FieldName = "cdmc_topa_fkey";
      this.gridColumn15.Name = "gridColumn15";
      // 
      // frmComissao_PRIVERIO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(813, 479);
      this.Controls.Add(this.gridControl_Consulta);
      this.Controls.Add(this.panelControl_Cabecalho);
      this.Controls.Add(this.ribbonStatusBar);
      this.Controls.Add(this.ribbonControl_Comissao);
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "frmComissao_PRIVERIO";
      this.Ribbon = this.ribbonControl_Comissao;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Comissão Olaria Horizonte";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.frmComissao_PRIVERIO_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Comissao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
      this.panelControl_Cabecalho.ResumeLayout(false);
      this.panelControl_Cabecalho.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Comissao;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraGrid.GridControl gridControl_Consulta;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ValorRecebido;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ValorComissao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar;
    private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Comissao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Financeiro;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_Consulta;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
  }
}
