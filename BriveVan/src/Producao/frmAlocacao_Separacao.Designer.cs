namespace BriveVan.Producao {
  partial class frmAlocacao_Separacao {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.ribbon_Separacao = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Alterar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.gridControl_Localizacao = new DevExpress.XtraGrid.GridControl();
      this.gridView_Localizacao = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemDateEdit_Liberacao = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.gridControl_Localizacao_Detalhe = new DevExpress.XtraGrid.GridControl();
      this.gridView_Localizacao_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Separacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Localizacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Localizacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Liberacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Liberacao.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Localizacao_Detalhe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Localizacao_Detalhe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon_Separacao
      // 
      this.ribbon_Separacao.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
      this.ribbon_Separacao.ExpandCollapseItem.Id = 0;
      this.ribbon_Separacao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Separacao.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Alterar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Fechar});
      this.ribbon_Separacao.Location = new System.Drawing.Point(0, 0);
      this.ribbon_Separacao.MaxItemId = 5;
      this.ribbon_Separacao.Name = "ribbon_Separacao";
      this.ribbon_Separacao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
      this.ribbon_Separacao.Size = new System.Drawing.Size(789, 144);
      this.ribbon_Separacao.StatusBar = this.ribbonStatusBar;
      // 
      // barButtonItem_Novo
      // 
      this.barButtonItem_Novo.Caption = "Novo";
      this.barButtonItem_Novo.Id = 1;
      this.barButtonItem_Novo.Name = "barButtonItem_Novo";
      // 
      // barButtonItem_Alterar
      // 
      this.barButtonItem_Alterar.Caption = "Alterar";
      this.barButtonItem_Alterar.Id = 2;
      this.barButtonItem_Alterar.Name = "barButtonItem_Alterar";
      // 
      // barButtonItem_Excluir
      // 
      this.barButtonItem_Excluir.Caption = "Excluir";
      this.barButtonItem_Excluir.Id = 3;
      this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
      // 
      // barButtonItem_Fechar
      // 
      this.barButtonItem_Fechar.Caption = "Fechar";
      this.barButtonItem_Fechar.Id = 4;
      this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
      // 
      // ribbonPage1
      // 
      this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
      this.ribbonPage1.Name = "ribbonPage1";
      this.ribbonPage1.Text = "Separação";
      // 
      // ribbonPageGroup1
      // 
      this.ribbonPageGroup1.AllowTextClipping = false;
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Alterar);
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
      this.ribbonPageGroup1.Name = "ribbonPageGroup1";
      this.ribbonPageGroup1.Text = "Separação";
      // 
      // ribbonPageGroup2
      // 
      this.ribbonPageGroup2.AllowTextClipping = false;
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
      this.ribbonPageGroup2.Name = "ribbonPageGroup2";
      this.ribbonPageGroup2.Text = "Fechar";
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 566);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbon_Separacao;
      this.ribbonStatusBar.Size = new System.Drawing.Size(789, 31);
      // 
      // gridControl_Localizacao
      // 
      this.gridControl_Localizacao.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Localizacao.Location = new System.Drawing.Point(0, 144);
      this.gridControl_Localizacao.MainView = this.gridView_Localizacao;
      this.gridControl_Localizacao.Name = "gridControl_Localizacao";
      this.gridControl_Localizacao.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit_Liberacao});
      this.gridControl_Localizacao.Size = new System.Drawing.Size(317, 422);
      this.gridControl_Localizacao.TabIndex = 6;
      this.gridControl_Localizacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Localizacao});
      // 
      // gridView_Localizacao
      // 
      this.gridView_Localizacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8});
      this.gridView_Localizacao.GridControl = this.gridControl_Localizacao;
      this.gridView_Localizacao.Name = "gridView_Localizacao";
      this.gridView_Localizacao.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn7
      // 
      this.gridColumn7.Caption = "Localização / Box";
      this.gridColumn7.FieldName = "pmhs_localizacao";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 0;
      // 
      // gridColumn8
      // 
      this.gridColumn8.Caption = "Data Liberação";
      this.gridColumn8.ColumnEdit = this.repositoryItemDateEdit_Liberacao;
      this.gridColumn8.DisplayFormat.FormatString = "d";
      this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn8.FieldName = "pmhs_data_liberacao";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 1;
      // 
      // repositoryItemDateEdit_Liberacao
      // 
      this.repositoryItemDateEdit_Liberacao.AutoHeight = false;
      this.repositoryItemDateEdit_Liberacao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemDateEdit_Liberacao.Name = "repositoryItemDateEdit_Liberacao";
      this.repositoryItemDateEdit_Liberacao.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      // 
      // gridControl_Localizacao_Detalhe
      // 
      this.gridControl_Localizacao_Detalhe.Dock = System.Windows.Forms.DockStyle.Right;
      this.gridControl_Localizacao_Detalhe.Location = new System.Drawing.Point(317, 144);
      this.gridControl_Localizacao_Detalhe.MainView = this.gridView_Localizacao_Detalhe;
      this.gridControl_Localizacao_Detalhe.Name = "gridControl_Localizacao_Detalhe";
      this.gridControl_Localizacao_Detalhe.Size = new System.Drawing.Size(462, 422);
      this.gridControl_Localizacao_Detalhe.TabIndex = 4;
      this.gridControl_Localizacao_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Localizacao_Detalhe});
      // 
      // gridView_Localizacao_Detalhe
      // 
      this.gridView_Localizacao_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
      this.gridView_Localizacao_Detalhe.GridControl = this.gridControl_Localizacao_Detalhe;
      this.gridView_Localizacao_Detalhe.Name = "gridView_Localizacao_Detalhe";
      this.gridView_Localizacao_Detalhe.OptionsBehavior.Editable = false;
      this.gridView_Localizacao_Detalhe.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn1
      // 
      this.gridColumn1.Caption = "Código";
      this.gridColumn1.FieldName = "prod_bar__code";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 0;
      this.gridColumn1.Width = 126;
      // 
      // gridColumn2
      // 
      this.gridColumn2.Caption = "Descrição";
      this.gridColumn2.FieldName = "prod_desc";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 1;
      this.gridColumn2.Width = 210;
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "Qtde";
      this.gridColumn3.DisplayFormat.FormatString = "N3";
      this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn3.FieldName = "pmhs_qtde";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 2;
      this.gridColumn3.Width = 108;
      // 
      // panelControl1
      // 
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelControl1.Location = new System.Drawing.Point(779, 144);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(10, 422);
      this.panelControl1.TabIndex = 9;
      // 
      // frmAlocacao_Separacao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(789, 597);
      this.ControlBox = false;
      this.Controls.Add(this.gridControl_Localizacao);
      this.Controls.Add(this.gridControl_Localizacao_Detalhe);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.ribbon_Separacao);
      this.Controls.Add(this.ribbonStatusBar);
      this.Name = "frmAlocacao_Separacao";
      this.Ribbon = this.ribbon_Separacao;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Separação de Componentes Alocados";
      this.Load += new System.EventHandler(this.frmAlocacao_Separacao_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Separacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Localizacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Localizacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Liberacao.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Liberacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Localizacao_Detalhe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Localizacao_Detalhe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Separacao;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
    private DevExpress.XtraGrid.GridControl gridControl_Localizacao;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Localizacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.GridControl gridControl_Localizacao_Detalhe;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Localizacao_Detalhe;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_Liberacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraEditors.PanelControl panelControl1;
  }
}
