namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
  partial class frmRegras_Atribuicao_MP
  {
    /// <summary>
    /// Variável de designer necessária.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraGrid.GridControl gridControl_Regras;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Regras;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Ordem;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Condicao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Operacoes;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Materiais;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Ativa;

    /// <summary>
    /// Limpar os recursos que estão sendo usados.
    /// </summary>
    /// <param name="disposing">true se os recursos gerenciados devem ser descartados; caso contrário, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Código gerado pelo Windows Form Designer

    /// <summary>
    /// Método necessário para suporte do Designer - não modifique 
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    private void InitializeComponent()
      {
        ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
        ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
        ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
        gridControl_Regras = new DevExpress.XtraGrid.GridControl();
        gridView_Regras = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridColumn_Regra_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn_Regra_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn_Regra_Condicao = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn_Regra_Operacoes = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn_Regra_Materiais = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn_Regra_Ativa = new DevExpress.XtraGrid.Columns.GridColumn();

        ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl_Regras).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView_Regras).BeginInit();
        SuspendLayout();

        ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
        ribbon_Principal.ExpandCollapseItem.Id = 0;
        ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
        ribbon_Principal.Location = new System.Drawing.Point(0, 0);
        ribbon_Principal.MaxItemId = 1;
        ribbon_Principal.Name = "ribbon_Principal";
        ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
        ribbon_Principal.Size = new System.Drawing.Size(1100, 143);
        ribbon_Principal.StatusBar = ribbonStatusBar;

        ribbonPage_Principal.Name = "ribbonPage_Principal";
        ribbonPage_Principal.Text = "Principal";

        ribbonStatusBar.Location = new System.Drawing.Point(0, 569);
        ribbonStatusBar.Name = "ribbonStatusBar";
        ribbonStatusBar.Ribbon = ribbon_Principal;
        ribbonStatusBar.Size = new System.Drawing.Size(1100, 31);

        gridControl_Regras.Dock = System.Windows.Forms.DockStyle.Fill;
        gridControl_Regras.Location = new System.Drawing.Point(0, 143);
        gridControl_Regras.MainView = gridView_Regras;
        gridControl_Regras.Name = "gridControl_Regras";
        gridControl_Regras.Size = new System.Drawing.Size(1100, 426);
        gridControl_Regras.TabIndex = 0;
        gridControl_Regras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Regras });

        gridView_Regras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Regra_Ordem,
        gridColumn_Regra_Descricao,
        gridColumn_Regra_Condicao,
        gridColumn_Regra_Operacoes,
        gridColumn_Regra_Materiais,
        gridColumn_Regra_Ativa });
        gridView_Regras.GridControl = gridControl_Regras;
        gridView_Regras.Name = "gridView_Regras";

        gridColumn_Regra_Ordem.Caption = "Ordem";
        gridColumn_Regra_Ordem.FieldName = "GridCol_Ordem";
        gridColumn_Regra_Ordem.Name = "gridColumn_Regra_Ordem";
        gridColumn_Regra_Ordem.OptionsColumn.FixedWidth = true;
        gridColumn_Regra_Ordem.Visible = true;
        gridColumn_Regra_Ordem.VisibleIndex = 0;
        gridColumn_Regra_Ordem.Width = 60;

        gridColumn_Regra_Descricao.Caption = "Descrição";
        gridColumn_Regra_Descricao.FieldName = "GridCol_Descricao";
        gridColumn_Regra_Descricao.Name = "gridColumn_Regra_Descricao";
        gridColumn_Regra_Descricao.Visible = true;
        gridColumn_Regra_Descricao.VisibleIndex = 1;
        gridColumn_Regra_Descricao.Width = 260;

        gridColumn_Regra_Condicao.Caption = "Condição da OP";
        gridColumn_Regra_Condicao.FieldName = "GridCol_Condicao";
        gridColumn_Regra_Condicao.Name = "gridColumn_Regra_Condicao";
        gridColumn_Regra_Condicao.OptionsColumn.FixedWidth = true;
        gridColumn_Regra_Condicao.Visible = true;
        gridColumn_Regra_Condicao.VisibleIndex = 2;
        gridColumn_Regra_Condicao.Width = 110;

        gridColumn_Regra_Operacoes.Caption = "Operações";
        gridColumn_Regra_Operacoes.FieldName = "GridCol_Operacoes";
        gridColumn_Regra_Operacoes.Name = "gridColumn_Regra_Operacoes";
        gridColumn_Regra_Operacoes.Visible = true;
        gridColumn_Regra_Operacoes.VisibleIndex = 3;
        gridColumn_Regra_Operacoes.Width = 300;

        gridColumn_Regra_Materiais.Caption = "Materiais";
        gridColumn_Regra_Materiais.FieldName = "GridCol_Materiais";
        gridColumn_Regra_Materiais.Name = "gridColumn_Regra_Materiais";
        gridColumn_Regra_Materiais.Visible = true;
        gridColumn_Regra_Materiais.VisibleIndex = 4;
        gridColumn_Regra_Materiais.Width = 300;

        gridColumn_Regra_Ativa.Caption = "Ativa";
        gridColumn_Regra_Ativa.FieldName = "GridCol_Ativa";
        gridColumn_Regra_Ativa.Name = "gridColumn_Regra_Ativa";
        gridColumn_Regra_Ativa.OptionsColumn.FixedWidth = true;
        gridColumn_Regra_Ativa.Visible = true;
        gridColumn_Regra_Ativa.VisibleIndex = 5;
        gridColumn_Regra_Ativa.Width = 60;

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1100, 600);
        Controls.Add(gridControl_Regras);
        Controls.Add(ribbonStatusBar);
        Controls.Add(ribbon_Principal);
        Name = "frmRegras_Atribuicao_MP";
        Ribbon = ribbon_Principal;
        StatusBar = ribbonStatusBar;
        Text = "Regras de Atribuição de Matéria-Prima na Rota";

        ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl_Regras).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView_Regras).EndInit();
        ResumeLayout(false);
        PerformLayout();
      }

    #endregion
  }
}
