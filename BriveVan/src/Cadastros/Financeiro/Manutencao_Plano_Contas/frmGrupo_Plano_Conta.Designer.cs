namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    partial class frmGrupo_Plano_Conta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Nivel_Superior = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Natureza = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nivel_Superior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Nivel_Superior);
            this.layoutControl1.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl1.Controls.Add(this.radioGroup_Natureza);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1208, -448, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(587, 221);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(426, 12);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Grupo Inativo";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(149, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl1;
            this.checkEdit_Inativo.TabIndex = 10;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(100, 146);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(475, 63);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Nivel_Superior
            // 
            this.textEdit_Nivel_Superior.Location = new System.Drawing.Point(100, 60);
            this.textEdit_Nivel_Superior.Name = "textEdit_Nivel_Superior";
            this.textEdit_Nivel_Superior.Properties.ReadOnly = true;
            this.textEdit_Nivel_Superior.Size = new System.Drawing.Size(475, 20);
            this.textEdit_Nivel_Superior.StyleController = this.layoutControl1;
            this.textEdit_Nivel_Superior.TabIndex = 8;
            // 
            // textEdit_Classificacao
            // 
            this.textEdit_Classificacao.Location = new System.Drawing.Point(100, 84);
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.MaxLength = 120;
            this.textEdit_Classificacao.Size = new System.Drawing.Size(221, 20);
            this.textEdit_Classificacao.StyleController = this.layoutControl1;
            this.textEdit_Classificacao.TabIndex = 7;
            // 
            // radioGroup_Natureza
            // 
            this.radioGroup_Natureza.Location = new System.Drawing.Point(100, 108);
            this.radioGroup_Natureza.Name = "radioGroup_Natureza";
            this.radioGroup_Natureza.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("INGRESSO", "Ingresso"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DESEMBOLSO", "Desembolso")});
            this.radioGroup_Natureza.Size = new System.Drawing.Size(475, 34);
            this.radioGroup_Natureza.StyleController = this.layoutControl1;
            this.radioGroup_Natureza.TabIndex = 6;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(100, 36);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(475, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 5;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(100, 12);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(87, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(587, 221);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(179, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Código:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(179, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(235, 24);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Descricao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(567, 24);
            this.layoutControlItem2.Text = "Nome:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioGroup_Natureza;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(131, 38);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(567, 38);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Natureza:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Classificacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(313, 24);
            this.layoutControlItem4.Text = "Classificação:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(76, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(313, 72);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(254, 24);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Nivel_Superior;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(567, 24);
            this.layoutControlItem5.Text = "Grupo Superior:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Observacoes;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 134);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(567, 67);
            this.layoutControlItem6.Text = "Observações:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_Inativo;
            this.layoutControlItem7.Location = new System.Drawing.Point(414, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(153, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmGrupo_Plano_Conta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 221);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmGrupo_Plano_Conta";
            this.Text = "Plano de Conta - Grupo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nivel_Superior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nivel_Superior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
