namespace BriveVan.Integracoes.Importacao_Dados
{
	partial class frmImportacao_Dados_Detalhe
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private uscMapeamento myMapeamento;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Imp = new DevExpress.XtraLayout.LayoutControl();
			this.xtraUserControl_Mapeamento = new DevExpress.XtraEditors.XtraUserControl();
			this.comboBoxEdit_Tabela = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Separador = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.uscSessao_Detalhe1 = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
			this.uscSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
			this.memoEdit_Obs = new DevExpress.XtraEditors.MemoEdit();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Mapeamento = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Imp)).BeginInit();
			this.layoutControl_Imp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabela.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Separador.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Mapeamento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Imp
			// 
			this.layoutControl_Imp.Controls.Add(this.xtraUserControl_Mapeamento);
			this.layoutControl_Imp.Controls.Add(this.comboBoxEdit_Tabela);
			this.layoutControl_Imp.Controls.Add(this.textEdit_Separador);
			this.layoutControl_Imp.Controls.Add(this.comboBoxEdit_Tipo);
			this.layoutControl_Imp.Controls.Add(this.uscSessao_Detalhe1);
			this.layoutControl_Imp.Controls.Add(this.uscSessao_Detalhe_Criacao);
			this.layoutControl_Imp.Controls.Add(this.memoEdit_Obs);
			this.layoutControl_Imp.Controls.Add(this.textEdit_Nome);
			this.layoutControl_Imp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Imp.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Imp.Name = "layoutControl_Imp";
			this.layoutControl_Imp.Root = this.Root;
			this.layoutControl_Imp.Size = new System.Drawing.Size(1108, 690);
			this.layoutControl_Imp.TabIndex = 0;
			this.layoutControl_Imp.Text = "layoutControl1";
			// 
			// xtraUserControl_Mapeamento
			// 
			this.xtraUserControl_Mapeamento.Location = new System.Drawing.Point(8, 180);
			this.xtraUserControl_Mapeamento.Name = "xtraUserControl_Mapeamento";
			this.xtraUserControl_Mapeamento.Size = new System.Drawing.Size(1092, 454);
			this.xtraUserControl_Mapeamento.TabIndex = 14;
			// 
			// comboBoxEdit_Tabela
			// 
			this.comboBoxEdit_Tabela.Location = new System.Drawing.Point(96, 29);
			this.comboBoxEdit_Tabela.Name = "comboBoxEdit_Tabela";
			this.comboBoxEdit_Tabela.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tabela.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Tabela.Size = new System.Drawing.Size(512, 20);
			this.comboBoxEdit_Tabela.StyleController = this.layoutControl_Imp;
			this.comboBoxEdit_Tabela.TabIndex = 13;
			// 
			// textEdit_Separador
			// 
			this.textEdit_Separador.EditValue = ";";
			this.textEdit_Separador.Location = new System.Drawing.Point(522, 53);
			this.textEdit_Separador.Name = "textEdit_Separador";
			this.textEdit_Separador.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Separador.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Separador.Properties.MaxLength = 1;
			this.textEdit_Separador.Size = new System.Drawing.Size(86, 20);
			this.textEdit_Separador.StyleController = this.layoutControl_Imp;
			this.textEdit_Separador.TabIndex = 11;
			// 
			// comboBoxEdit_Tipo
			// 
			this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(96, 53);
			this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
			this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(331, 20);
			this.comboBoxEdit_Tipo.StyleController = this.layoutControl_Imp;
			this.comboBoxEdit_Tipo.TabIndex = 10;
			// 
			// uscSessao_Detalhe1
			// 
			this.uscSessao_Detalhe1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uscSessao_Detalhe1.CALTARIX_Data = new System.DateTime(((long)(0)));
			this.uscSessao_Detalhe1.CALTARIX_Sessao = null;
			this.uscSessao_Detalhe1.Location = new System.Drawing.Point(96, 641);
			this.uscSessao_Detalhe1.Name = "uscSessao_Detalhe1";
			this.uscSessao_Detalhe1.Size = new System.Drawing.Size(1007, 20);
			this.uscSessao_Detalhe1.TabIndex = 9;
			// 
			// uscSessao_Detalhe_Criacao
			// 
			this.uscSessao_Detalhe_Criacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uscSessao_Detalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
			this.uscSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
			this.uscSessao_Detalhe_Criacao.Location = new System.Drawing.Point(96, 665);
			this.uscSessao_Detalhe_Criacao.Name = "uscSessao_Detalhe_Criacao";
			this.uscSessao_Detalhe_Criacao.Size = new System.Drawing.Size(1007, 20);
			this.uscSessao_Detalhe_Criacao.TabIndex = 8;
			// 
			// memoEdit_Obs
			// 
			this.memoEdit_Obs.Location = new System.Drawing.Point(96, 77);
			this.memoEdit_Obs.Name = "memoEdit_Obs";
			this.memoEdit_Obs.Size = new System.Drawing.Size(1007, 75);
			this.memoEdit_Obs.StyleController = this.layoutControl_Imp;
			this.memoEdit_Obs.TabIndex = 7;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point(96, 5);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Size = new System.Drawing.Size(512, 20);
			this.textEdit_Nome.StyleController = this.layoutControl_Imp;
			this.textEdit_Nome.TabIndex = 4;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem8,
            this.layoutControlGroup_Mapeamento});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.Root.Size = new System.Drawing.Size(1108, 690);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.textEdit_Nome;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(607, 24);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(607, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(607, 24);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Nome:";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.comboBoxEdit_Tipo;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(426, 24);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(426, 24);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(426, 24);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "Tipo de Arquivo:";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.memoEdit_Obs;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 79);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(96, 79);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(1102, 79);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "Observações:";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.textEdit_Separador;
			this.layoutControlItem3.Location = new System.Drawing.Point(426, 48);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(181, 24);
			this.layoutControlItem3.Text = "Separador:";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(79, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(607, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(495, 72);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.comboBoxEdit_Tabela;
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(607, 24);
			this.layoutControlItem8.Text = "Tabela:";
			this.layoutControlItem8.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlGroup_Mapeamento
			// 
			this.layoutControlGroup_Mapeamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
			this.layoutControlGroup_Mapeamento.Location = new System.Drawing.Point(0, 151);
			this.layoutControlGroup_Mapeamento.Name = "layoutControlGroup_Mapeamento";
			this.layoutControlGroup_Mapeamento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup_Mapeamento.Size = new System.Drawing.Size(1102, 485);
			this.layoutControlGroup_Mapeamento.Text = "Mapeamento de Campos";
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.xtraUserControl_Mapeamento;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(1096, 458);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.uscSessao_Detalhe_Criacao;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 660);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(186, 24);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(1102, 24);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.Text = "Alteração:";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.uscSessao_Detalhe1;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 636);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(186, 24);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(1102, 24);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "Criação:";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(79, 13);
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmImportacao_Dados_Detalhe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1108, 690);
			this.Controls.Add(this.layoutControl_Imp);
			this.Name = "frmImportacao_Dados_Detalhe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Esquema de Importação";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Imp)).EndInit();
			this.layoutControl_Imp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabela.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Separador.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Mapeamento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl_Imp;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Obs;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe1;
		private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Criacao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.TextEdit textEdit_Separador;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tabela;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private Componentes.CALTARIXValidacao caltarixValidacao;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Mapeamento;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Mapeamento;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
	}
}
