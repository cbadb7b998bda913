using BriveVan.Componentes.Extensoes;
namespace BriveVan.Cadastros.Financeiro.Manutencao_Administradora_Cartao
{
  partial class uscManutencao_Administradora_Cartao_Sintetico
  {
    public bool CALTARIX_Trabalhando
    {
      get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
      set
      {
        if (value == true) { gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(BriveVan.Componentes.Extensoes.ExtControl.eTransparencia.Transparente_25); }
        else { gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) { components.Dispose(); }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
      this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
      this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
      this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
      this.panelControl_Opcoes_Grid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
      this.SuspendLayout();
      // 
      // panelControl_Opcoes_Grid
      // 
      this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
      this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
      this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
      this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
      this.panelControl_Opcoes_Grid.TabIndex = 5;
      // 
      // caltarixOpcoesGridView_Principal
      // 
      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
      this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
      this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
      this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
      this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
      this.caltarixOpcoesGridView_Principal.TabIndex = 0;
      // 
      // gridControl_Sintetico
      // 
      this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
      this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
      this.gridControl_Sintetico.Name = "gridControl_Sintetico";
      this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
      this.gridControl_Sintetico.TabIndex = 6;
      this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
      // 
      // gridView_Sintetico
      // 
      this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Fantasia,
            this.gridColumn_Razao_Social,
            this.gridColumn_CNPJ});
      this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
      this.gridView_Sintetico.Name = "gridView_Sintetico";
      this.gridView_Sintetico.OptionsView.ShowFooter = true;
      // 
      // gridColumn_ID
      // 
      this.gridColumn_ID.Caption = "ID";
      this.gridColumn_ID.FieldName = "crdmg_id";
      this.gridColumn_ID.Name = "gridColumn_ID";
      this.gridColumn_ID.OptionsColumn.FixedWidth = true;
      this.gridColumn_ID.Width = 60;
      // 
      // gridColumn_Fantasia
      // 
      this.gridColumn_Fantasia.Caption = "Nome fantasia";
      this.gridColumn_Fantasia.FieldName = "Fantasia";
      this.gridColumn_Fantasia.Name = "gridColumn_Fantasia";
      this.gridColumn_Fantasia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Fantasia", "{0} Registros encontrados")});
      this.gridColumn_Fantasia.Visible = true;
      this.gridColumn_Fantasia.VisibleIndex = 0;
      this.gridColumn_Fantasia.Width = 240;
      // 
      // gridColumn_Razao_Social
      // 
      this.gridColumn_Razao_Social.Caption = "Razão social";
      this.gridColumn_Razao_Social.FieldName = "Razao_Social";
      this.gridColumn_Razao_Social.Name = "gridColumn_Razao_Social";
      this.gridColumn_Razao_Social.Visible = true;
      this.gridColumn_Razao_Social.VisibleIndex = 1;
      this.gridColumn_Razao_Social.Width = 360;
      // 
      // gridColumn_CNPJ
      // 
      this.gridColumn_CNPJ.Caption = "CNPJ";
      this.gridColumn_CNPJ.FieldName = "CNPJ";
      this.gridColumn_CNPJ.Name = "gridColumn_CNPJ";
      this.gridColumn_CNPJ.OptionsColumn.FixedWidth = true;
      this.gridColumn_CNPJ.Visible = true;
      this.gridColumn_CNPJ.VisibleIndex = 2;
      this.gridColumn_CNPJ.Width = 130;
      // 
      // uscManutencao_Administradora_Cartao_Sintetico
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Sintetico);
      this.Controls.Add(this.panelControl_Opcoes_Grid);
      this.Name = "uscManutencao_Administradora_Cartao_Sintetico";
      this.Size = new System.Drawing.Size(1050, 488);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
      this.panelControl_Opcoes_Grid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
      this.ResumeLayout(false);
    }

    // Atributos
    private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
    private bool myCarregado;
    private System.ComponentModel.IContainer components;

    // Objetos
    private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
    private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fantasia;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Razao_Social;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CNPJ;
  }
}
