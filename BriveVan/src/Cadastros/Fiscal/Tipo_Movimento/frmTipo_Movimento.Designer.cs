namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
	partial class frmTipo_Movimento
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraEditors.TextEdit textEdit_Tipo;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Gera_Nota;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Movimenta_Estoque;
		private DevExpress.XtraEditors.PanelControl panelControl_Custo;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gera_Nota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimenta_Estoque;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Identificacao;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Abas;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Custo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_Gera_Nota = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_Movimenta_Estoque = new DevExpress.XtraEditors.CheckEdit();
			this.panelControl_Custo = new DevExpress.XtraEditors.PanelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Gera_Nota = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Movimenta_Estoque = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Identificacao = new DevExpress.XtraLayout.EmptySpaceItem();
			this.tabbedControlGroup_Abas = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroup_Custo = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Custo = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gera_Nota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Movimenta_Estoque.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Custo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gera_Nota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimenta_Estoque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Identificacao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Custo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Tipo);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Gera_Nota);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Movimenta_Estoque);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Custo);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(784, 641);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// textEdit_Codigo
			// 
			this.textEdit_Codigo.Location = new System.Drawing.Point(48, 4);
			this.textEdit_Codigo.Name = "textEdit_Codigo";
			this.textEdit_Codigo.Properties.ReadOnly = true;
			this.textEdit_Codigo.Size = new System.Drawing.Size(80, 20);
			this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
			this.textEdit_Codigo.TabIndex = 0;
			this.textEdit_Codigo.TabStop = false;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point(176, 4);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Properties.ReadOnly = true;
			this.textEdit_Nome.Size = new System.Drawing.Size(440, 20);
			this.textEdit_Nome.StyleController = this.layoutControl_Principal;
			this.textEdit_Nome.TabIndex = 1;
			this.textEdit_Nome.TabStop = false;
			// 
			// textEdit_Tipo
			// 
			this.textEdit_Tipo.Location = new System.Drawing.Point(664, 4);
			this.textEdit_Tipo.Name = "textEdit_Tipo";
			this.textEdit_Tipo.Properties.ReadOnly = true;
			this.textEdit_Tipo.Size = new System.Drawing.Size(116, 20);
			this.textEdit_Tipo.StyleController = this.layoutControl_Principal;
			this.textEdit_Tipo.TabIndex = 2;
			this.textEdit_Tipo.TabStop = false;
			// 
			// checkEdit_Gera_Nota
			// 
			this.checkEdit_Gera_Nota.Location = new System.Drawing.Point(4, 28);
			this.checkEdit_Gera_Nota.Name = "checkEdit_Gera_Nota";
			this.checkEdit_Gera_Nota.Properties.Caption = "Gera nota fiscal";
			this.checkEdit_Gera_Nota.Properties.ReadOnly = true;
			this.checkEdit_Gera_Nota.Size = new System.Drawing.Size(150, 20);
			this.checkEdit_Gera_Nota.StyleController = this.layoutControl_Principal;
			this.checkEdit_Gera_Nota.TabIndex = 3;
			this.checkEdit_Gera_Nota.TabStop = false;
			// 
			// checkEdit_Movimenta_Estoque
			// 
			this.checkEdit_Movimenta_Estoque.Location = new System.Drawing.Point(158, 28);
			this.checkEdit_Movimenta_Estoque.Name = "checkEdit_Movimenta_Estoque";
			this.checkEdit_Movimenta_Estoque.Properties.Caption = "Movimenta estoque";
			this.checkEdit_Movimenta_Estoque.Properties.ReadOnly = true;
			this.checkEdit_Movimenta_Estoque.Size = new System.Drawing.Size(150, 20);
			this.checkEdit_Movimenta_Estoque.StyleController = this.layoutControl_Principal;
			this.checkEdit_Movimenta_Estoque.TabIndex = 4;
			this.checkEdit_Movimenta_Estoque.TabStop = false;
			// 
			// panelControl_Custo
			// 
			this.panelControl_Custo.Location = new System.Drawing.Point(5, 79);
			this.panelControl_Custo.Name = "panelControl_Custo";
			this.panelControl_Custo.Size = new System.Drawing.Size(774, 557);
			this.panelControl_Custo.TabIndex = 5;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Gera_Nota,
            this.layoutControlItem_Movimenta_Estoque,
            this.emptySpaceItem_Identificacao,
            this.tabbedControlGroup_Abas});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(784, 641);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Codigo
			// 
			this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
			this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
			this.layoutControlItem_Codigo.Size = new System.Drawing.Size(128, 24);
			this.layoutControlItem_Codigo.Text = "Código:";
			this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(40, 13);
			// 
			// layoutControlItem_Nome
			// 
			this.layoutControlItem_Nome.Control = this.textEdit_Nome;
			this.layoutControlItem_Nome.Location = new System.Drawing.Point(128, 0);
			this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
			this.layoutControlItem_Nome.Size = new System.Drawing.Size(488, 24);
			this.layoutControlItem_Nome.Text = "Nome:";
			this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(40, 13);
			// 
			// layoutControlItem_Tipo
			// 
			this.layoutControlItem_Tipo.Control = this.textEdit_Tipo;
			this.layoutControlItem_Tipo.Location = new System.Drawing.Point(616, 0);
			this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
			this.layoutControlItem_Tipo.Size = new System.Drawing.Size(164, 24);
			this.layoutControlItem_Tipo.Text = "Tipo:";
			this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(40, 13);
			// 
			// layoutControlItem_Gera_Nota
			// 
			this.layoutControlItem_Gera_Nota.Control = this.checkEdit_Gera_Nota;
			this.layoutControlItem_Gera_Nota.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Gera_Nota.Name = "layoutControlItem_Gera_Nota";
			this.layoutControlItem_Gera_Nota.Size = new System.Drawing.Size(154, 24);
			this.layoutControlItem_Gera_Nota.TextVisible = false;
			// 
			// layoutControlItem_Movimenta_Estoque
			// 
			this.layoutControlItem_Movimenta_Estoque.Control = this.checkEdit_Movimenta_Estoque;
			this.layoutControlItem_Movimenta_Estoque.Location = new System.Drawing.Point(154, 24);
			this.layoutControlItem_Movimenta_Estoque.Name = "layoutControlItem_Movimenta_Estoque";
			this.layoutControlItem_Movimenta_Estoque.Size = new System.Drawing.Size(154, 24);
			this.layoutControlItem_Movimenta_Estoque.TextVisible = false;
			// 
			// emptySpaceItem_Identificacao
			// 
			this.emptySpaceItem_Identificacao.Location = new System.Drawing.Point(308, 24);
			this.emptySpaceItem_Identificacao.Name = "emptySpaceItem_Identificacao";
			this.emptySpaceItem_Identificacao.Size = new System.Drawing.Size(472, 24);
			// 
			// tabbedControlGroup_Abas
			// 
			this.tabbedControlGroup_Abas.Location = new System.Drawing.Point(0, 48);
			this.tabbedControlGroup_Abas.Name = "tabbedControlGroup_Abas";
			this.tabbedControlGroup_Abas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.tabbedControlGroup_Abas.SelectedTabPage = this.layoutControlGroup_Custo;
			this.tabbedControlGroup_Abas.Size = new System.Drawing.Size(780, 589);
			this.tabbedControlGroup_Abas.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Custo});
			// 
			// layoutControlGroup_Custo
			// 
			this.layoutControlGroup_Custo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Custo});
			this.layoutControlGroup_Custo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Custo.Name = "layoutControlGroup_Custo";
			this.layoutControlGroup_Custo.Size = new System.Drawing.Size(774, 557);
			this.layoutControlGroup_Custo.Text = "Custo e Preço";
			// 
			// layoutControlItem_Custo
			// 
			this.layoutControlItem_Custo.Control = this.panelControl_Custo;
			this.layoutControlItem_Custo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Custo.Name = "layoutControlItem_Custo";
			this.layoutControlItem_Custo.Size = new System.Drawing.Size(774, 557);
			this.layoutControlItem_Custo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Custo.TextVisible = false;
			// 
			// frmTipo_Movimento
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 780);
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmTipo_Movimento";
			this.Text = "Tipo de Movimento";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gera_Nota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Movimenta_Estoque.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Custo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gera_Nota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimenta_Estoque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Identificacao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Custo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
