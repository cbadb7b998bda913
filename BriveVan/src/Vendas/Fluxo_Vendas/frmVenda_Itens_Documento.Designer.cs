namespace BriveVan.Vendas.Fluxo_Vendas {
  partial class frmVenda_Itens_Documento {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Origem;
    private DevExpress.XtraEditors.LabelControl labelControl_Documento;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar;
    private DevExpress.XtraGrid.GridControl gridControl_Itens;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
    private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Origem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Busca;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Marcar;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desmarcar;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
      this.xtraUserControl_Origem = new DevExpress.XtraEditors.XtraUserControl();
      this.labelControl_Documento = new DevExpress.XtraEditors.LabelControl();
      this.simpleButton_Marcar = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
      this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
      this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem_Origem = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem_Busca = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Marcar = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Desmarcar = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit_Origem.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.gridControl_Itens).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.gridView_Itens).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Origem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Origem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Busca).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Documento).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Marcar).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Desmarcar).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Resumo).BeginInit();
      this.SuspendLayout();
      // layoutControl1
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
      this.layoutControl1.Controls.Add(this.xtraUserControl_Origem);
      this.layoutControl1.Controls.Add(this.labelControl_Documento);
      this.layoutControl1.Controls.Add(this.simpleButton_Marcar);
      this.layoutControl1.Controls.Add(this.simpleButton_Desmarcar);
      this.layoutControl1.Controls.Add(this.gridControl_Itens);
      this.layoutControl1.Controls.Add(this.labelControl_Resumo);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(1000, 620);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // comboBoxEdit_Origem
      this.comboBoxEdit_Origem.Location = new System.Drawing.Point(55, 12);
      this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
      this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Origem.Size = new System.Drawing.Size(363, 20);
      this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
      this.comboBoxEdit_Origem.TabIndex = 0;
      // xtraUserControl_Origem
      this.xtraUserControl_Origem.Location = new System.Drawing.Point(12, 36);
      this.xtraUserControl_Origem.Name = "xtraUserControl_Origem";
      this.xtraUserControl_Origem.Size = new System.Drawing.Size(976, 60);
      this.xtraUserControl_Origem.TabIndex = 1;
      // labelControl_Documento
      this.labelControl_Documento.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl_Documento.Location = new System.Drawing.Point(12, 100);
      this.labelControl_Documento.Name = "labelControl_Documento";
      this.labelControl_Documento.Size = new System.Drawing.Size(976, 13);
      this.labelControl_Documento.StyleController = this.layoutControl1;
      this.labelControl_Documento.TabIndex = 2;
      this.labelControl_Documento.Text = "Nenhum documento localizado.";
      // simpleButton_Marcar
      this.simpleButton_Marcar.Location = new System.Drawing.Point(12, 117);
      this.simpleButton_Marcar.Name = "simpleButton_Marcar";
      this.simpleButton_Marcar.Size = new System.Drawing.Size(115, 22);
      this.simpleButton_Marcar.StyleController = this.layoutControl1;
      this.simpleButton_Marcar.TabIndex = 3;
      this.simpleButton_Marcar.Text = "Marcar Todos";
      // simpleButton_Desmarcar
      this.simpleButton_Desmarcar.Location = new System.Drawing.Point(131, 117);
      this.simpleButton_Desmarcar.Name = "simpleButton_Desmarcar";
      this.simpleButton_Desmarcar.Size = new System.Drawing.Size(115, 22);
      this.simpleButton_Desmarcar.StyleController = this.layoutControl1;
      this.simpleButton_Desmarcar.TabIndex = 4;
      this.simpleButton_Desmarcar.Text = "Desmarcar Todos";
      // gridControl_Itens
      this.gridControl_Itens.Location = new System.Drawing.Point(12, 161);
      this.gridControl_Itens.MainView = this.gridView_Itens;
      this.gridControl_Itens.Name = "gridControl_Itens";
      this.gridControl_Itens.Size = new System.Drawing.Size(976, 430);
      this.gridControl_Itens.TabIndex = 5;
      this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
      // gridView_Itens
      this.gridView_Itens.GridControl = this.gridControl_Itens;
      this.gridView_Itens.Name = "gridView_Itens";
      // labelControl_Resumo
      this.labelControl_Resumo.AllowHtmlString = true;
      this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl_Resumo.Location = new System.Drawing.Point(12, 595);
      this.labelControl_Resumo.Name = "labelControl_Resumo";
      this.labelControl_Resumo.Size = new System.Drawing.Size(976, 13);
      this.labelControl_Resumo.StyleController = this.layoutControl1;
      this.labelControl_Resumo.TabIndex = 6;
      this.labelControl_Resumo.Text = "Resumo";
      // Root
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.emptySpaceItem_Origem,
            this.layoutControlItem_Busca,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Marcar,
            this.layoutControlItem_Desmarcar,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Resumo});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(1000, 620);
      this.Root.TextVisible = false;
      // layoutControlItem_Origem
      this.layoutControlItem_Origem.Control = this.comboBoxEdit_Origem;
      this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
      this.layoutControlItem_Origem.Size = new System.Drawing.Size(410, 24);
      this.layoutControlItem_Origem.Text = "Origem:";
      this.layoutControlItem_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(38, 13);
      this.layoutControlItem_Origem.TextToControlDistance = 5;
      // emptySpaceItem_Origem
      this.emptySpaceItem_Origem.Location = new System.Drawing.Point(410, 0);
      this.emptySpaceItem_Origem.Name = "emptySpaceItem_Origem";
      this.emptySpaceItem_Origem.Size = new System.Drawing.Size(570, 24);
      // layoutControlItem_Busca
      this.layoutControlItem_Busca.Control = this.xtraUserControl_Origem;
      this.layoutControlItem_Busca.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Busca.MaxSize = new System.Drawing.Size(0, 64);
      this.layoutControlItem_Busca.MinSize = new System.Drawing.Size(104, 64);
      this.layoutControlItem_Busca.Name = "layoutControlItem_Busca";
      this.layoutControlItem_Busca.Size = new System.Drawing.Size(980, 64);
      this.layoutControlItem_Busca.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Busca.TextVisible = false;
      // layoutControlItem_Documento
      this.layoutControlItem_Documento.Control = this.labelControl_Documento;
      this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 88);
      this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
      this.layoutControlItem_Documento.Size = new System.Drawing.Size(980, 17);
      this.layoutControlItem_Documento.TextVisible = false;
      // layoutControlItem_Marcar
      this.layoutControlItem_Marcar.Control = this.simpleButton_Marcar;
      this.layoutControlItem_Marcar.Location = new System.Drawing.Point(0, 105);
      this.layoutControlItem_Marcar.Name = "layoutControlItem_Marcar";
      this.layoutControlItem_Marcar.Size = new System.Drawing.Size(119, 26);
      this.layoutControlItem_Marcar.TextVisible = false;
      // layoutControlItem_Desmarcar
      this.layoutControlItem_Desmarcar.Control = this.simpleButton_Desmarcar;
      this.layoutControlItem_Desmarcar.Location = new System.Drawing.Point(119, 105);
      this.layoutControlItem_Desmarcar.Name = "layoutControlItem_Desmarcar";
      this.layoutControlItem_Desmarcar.Size = new System.Drawing.Size(119, 26);
      this.layoutControlItem_Desmarcar.TextVisible = false;
      // emptySpaceItem_Botoes
      this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(238, 105);
      this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
      this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(742, 26);
      // layoutControlItem_Itens
      this.layoutControlItem_Itens.Control = this.gridControl_Itens;
      this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 131);
      this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
      this.layoutControlItem_Itens.Size = new System.Drawing.Size(980, 452);
      this.layoutControlItem_Itens.Text = "Itens da origem (desmarque o que não deve entrar):";
      this.layoutControlItem_Itens.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem_Itens.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(254, 13);
      this.layoutControlItem_Itens.TextToControlDistance = 5;
      // layoutControlItem_Resumo
      this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
      this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 583);
      this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
      this.layoutControlItem_Resumo.Size = new System.Drawing.Size(980, 17);
      this.layoutControlItem_Resumo.TextVisible = false;
      // frmVenda_Itens_Documento
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1000, 620);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmVenda_Itens_Documento";
      this.Text = "Importar Itens de Outro Documento";
      ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit_Origem.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.gridControl_Itens).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.gridView_Itens).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Origem).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Origem).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Busca).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Documento).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Marcar).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Desmarcar).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Resumo).EndInit();
      this.ResumeLayout(false);
    }
  }
}
