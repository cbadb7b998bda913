namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    partial class frmCentro_Custo
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Resumido;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Superior;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Superior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo_Resumido;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Resumido;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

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
            this.components = new System.ComponentModel.Container();

            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Codigo_Resumido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Superior = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Classificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Superior = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo_Resumido = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Resumido = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Resumido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Superior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Superior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Resumido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Resumido)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo_Resumido);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_Superior);
            this.layoutControl1.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(560, 116);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.checkEdit_Inativo.Location = new System.Drawing.Point(400, 12);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Caption = "Centro de Custo Inativo";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(148, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl1;
            this.checkEdit_Inativo.TabIndex = 3;

            this.textEdit_Codigo_Resumido.Location = new System.Drawing.Point(110, 84);
            this.textEdit_Codigo_Resumido.Name = "textEdit_Codigo_Resumido";
            this.textEdit_Codigo_Resumido.Properties.MaxLength = 10;
            this.textEdit_Codigo_Resumido.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Codigo_Resumido.StyleController = this.layoutControl1;
            this.textEdit_Codigo_Resumido.TabIndex = 2;

            this.textEdit_Nome.Location = new System.Drawing.Point(110, 60);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 40;
            this.textEdit_Nome.Size = new System.Drawing.Size(438, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 1;

            this.textEdit_Superior.Location = new System.Drawing.Point(110, 36);
            this.textEdit_Superior.Name = "textEdit_Superior";
            this.textEdit_Superior.Properties.ReadOnly = true;
            this.textEdit_Superior.Size = new System.Drawing.Size(438, 20);
            this.textEdit_Superior.StyleController = this.layoutControl1;
            this.textEdit_Superior.TabIndex = 6;
            this.textEdit_Superior.TabStop = false;

            this.textEdit_Classificacao.Location = new System.Drawing.Point(258, 12);
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.ReadOnly = true;
            this.textEdit_Classificacao.Size = new System.Drawing.Size(138, 20);
            this.textEdit_Classificacao.StyleController = this.layoutControl1;
            this.textEdit_Classificacao.TabIndex = 5;
            this.textEdit_Classificacao.TabStop = false;

            this.textEdit_Codigo.Location = new System.Drawing.Point(110, 12);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(66, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 4;
            this.textEdit_Codigo.TabStop = false;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Codigo,
                this.layoutControlItem_Classificacao,
                this.layoutControlItem_Inativo,
                this.layoutControlItem_Superior,
                this.layoutControlItem_Nome,
                this.layoutControlItem_Codigo_Resumido,
                this.emptySpaceItem_Resumido});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(560, 116);
            this.Root.TextVisible = false;

            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.MaxSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Codigo.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Codigo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(86, 13);

            this.layoutControlItem_Classificacao.Control = this.textEdit_Classificacao;
            this.layoutControlItem_Classificacao.Location = new System.Drawing.Point(168, 0);
            this.layoutControlItem_Classificacao.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Classificacao.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Classificacao.Name = "layoutControlItem_Classificacao";
            this.layoutControlItem_Classificacao.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Classificacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Classificacao.Text = "Classificação:";
            this.layoutControlItem_Classificacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Classificacao.TextSize = new System.Drawing.Size(74, 13);

            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(388, 0);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(152, 24);
            this.layoutControlItem_Inativo.TextVisible = false;

            this.layoutControlItem_Superior.Control = this.textEdit_Superior;
            this.layoutControlItem_Superior.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Superior.Name = "layoutControlItem_Superior";
            this.layoutControlItem_Superior.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Superior.Text = "Centro Superior:";
            this.layoutControlItem_Superior.TextSize = new System.Drawing.Size(86, 13);

            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(86, 13);

            this.layoutControlItem_Codigo_Resumido.Control = this.textEdit_Codigo_Resumido;
            this.layoutControlItem_Codigo_Resumido.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Codigo_Resumido.MaxSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Codigo_Resumido.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Codigo_Resumido.Name = "layoutControlItem_Codigo_Resumido";
            this.layoutControlItem_Codigo_Resumido.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Codigo_Resumido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo_Resumido.Text = "Código Resumido:";
            this.layoutControlItem_Codigo_Resumido.TextSize = new System.Drawing.Size(86, 13);

            this.emptySpaceItem_Resumido.Location = new System.Drawing.Point(222, 72);
            this.emptySpaceItem_Resumido.Name = "emptySpaceItem_Resumido";
            this.emptySpaceItem_Resumido.Size = new System.Drawing.Size(318, 24);

            this.caltarixValidacao.CALTARIX_ParentForm = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 116);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmCentro_Custo";
            this.Text = "Centro de Custo";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Resumido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Superior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Superior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Resumido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Resumido)).EndInit();

            this.ResumeLayout(false);
        }
    }
}
