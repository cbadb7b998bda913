namespace BriveVan.Financeiro.Desconto_Titulo
{
    partial class frmProcesso_Desconto
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private uscProcesso_Desconto_Operacao uscOperacao;
        private uscProcesso_Desconto_Lancamentos uscLancamentos;
        private uscProcesso_Desconto_Encargos uscEncargos;
        private uscProcesso_Desconto_Titulos uscTitulos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lancamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Encargos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Operacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lancamentos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Encargos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulos;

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
            this.uscOperacao = new BriveVan.Financeiro.Desconto_Titulo.uscProcesso_Desconto_Operacao();
            this.uscLancamentos = new BriveVan.Financeiro.Desconto_Titulo.uscProcesso_Desconto_Lancamentos();
            this.uscEncargos = new BriveVan.Financeiro.Desconto_Titulo.uscProcesso_Desconto_Encargos();
            this.uscTitulos = new BriveVan.Financeiro.Desconto_Titulo.uscProcesso_Desconto_Titulos();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Operacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Operacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Lancamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Lancamentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Encargos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Encargos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Titulos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Operacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Operacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Lancamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Lancamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Encargos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Encargos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Observacoes).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.uscOperacao);
            this.layoutControl_Principal.Controls.Add(this.uscLancamentos);
            this.layoutControl_Principal.Controls.Add(this.uscEncargos);
            this.layoutControl_Principal.Controls.Add(this.uscTitulos);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1400, 316, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 602);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // uscOperacao
            //
            this.uscOperacao.Location = new System.Drawing.Point(7, 28);
            this.uscOperacao.Name = "uscOperacao";
            this.uscOperacao.Size = new System.Drawing.Size(886, 100);
            this.uscOperacao.TabIndex = 0;
            //
            // uscLancamentos
            //
            this.uscLancamentos.Location = new System.Drawing.Point(7, 159);
            this.uscLancamentos.Name = "uscLancamentos";
            this.uscLancamentos.Size = new System.Drawing.Size(886, 78);
            this.uscLancamentos.TabIndex = 1;
            //
            // uscEncargos
            //
            this.uscEncargos.Location = new System.Drawing.Point(7, 268);
            this.uscEncargos.Name = "uscEncargos";
            this.uscEncargos.Size = new System.Drawing.Size(886, 32);
            this.uscEncargos.TabIndex = 2;
            //
            // uscTitulos
            //
            this.uscTitulos.Location = new System.Drawing.Point(7, 331);
            this.uscTitulos.Name = "uscTitulos";
            this.uscTitulos.Size = new System.Drawing.Size(886, 183);
            this.uscTitulos.TabIndex = 3;
            //
            // memoEdit_Observacoes
            //
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(4, 537);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(892, 61);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 4;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Operacao,
            this.layoutControlGroup_Lancamentos,
            this.layoutControlGroup_Encargos,
            this.layoutControlGroup_Titulos,
            this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 602);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup_Operacao
            //
            this.layoutControlGroup_Operacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Operacao});
            this.layoutControlGroup_Operacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Operacao.Name = "layoutControlGroup_Operacao";
            this.layoutControlGroup_Operacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Operacao.Size = new System.Drawing.Size(896, 131);
            this.layoutControlGroup_Operacao.Text = "Operação";
            //
            // layoutControlItem_Operacao
            //
            this.layoutControlItem_Operacao.Control = this.uscOperacao;
            this.layoutControlItem_Operacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Operacao.MaxSize = new System.Drawing.Size(0, 104);
            this.layoutControlItem_Operacao.MinSize = new System.Drawing.Size(200, 104);
            this.layoutControlItem_Operacao.Name = "layoutControlItem_Operacao";
            this.layoutControlItem_Operacao.Size = new System.Drawing.Size(890, 104);
            this.layoutControlItem_Operacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Operacao.TextVisible = false;
            //
            // layoutControlGroup_Lancamentos
            //
            this.layoutControlGroup_Lancamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Lancamentos});
            this.layoutControlGroup_Lancamentos.Location = new System.Drawing.Point(0, 131);
            this.layoutControlGroup_Lancamentos.Name = "layoutControlGroup_Lancamentos";
            this.layoutControlGroup_Lancamentos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Lancamentos.Size = new System.Drawing.Size(896, 109);
            this.layoutControlGroup_Lancamentos.Text = "Lançamentos";
            //
            // layoutControlItem_Lancamentos
            //
            this.layoutControlItem_Lancamentos.Control = this.uscLancamentos;
            this.layoutControlItem_Lancamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Lancamentos.MaxSize = new System.Drawing.Size(0, 82);
            this.layoutControlItem_Lancamentos.MinSize = new System.Drawing.Size(200, 82);
            this.layoutControlItem_Lancamentos.Name = "layoutControlItem_Lancamentos";
            this.layoutControlItem_Lancamentos.Size = new System.Drawing.Size(890, 82);
            this.layoutControlItem_Lancamentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Lancamentos.TextVisible = false;
            //
            // layoutControlGroup_Encargos
            //
            this.layoutControlGroup_Encargos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Encargos});
            this.layoutControlGroup_Encargos.Location = new System.Drawing.Point(0, 240);
            this.layoutControlGroup_Encargos.Name = "layoutControlGroup_Encargos";
            this.layoutControlGroup_Encargos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Encargos.Size = new System.Drawing.Size(896, 63);
            this.layoutControlGroup_Encargos.Text = "Encargos";
            //
            // layoutControlItem_Encargos
            //
            this.layoutControlItem_Encargos.Control = this.uscEncargos;
            this.layoutControlItem_Encargos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Encargos.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Encargos.MinSize = new System.Drawing.Size(104, 36);
            this.layoutControlItem_Encargos.Name = "layoutControlItem_Encargos";
            this.layoutControlItem_Encargos.Size = new System.Drawing.Size(890, 36);
            this.layoutControlItem_Encargos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Encargos.TextVisible = false;
            //
            // layoutControlGroup_Titulos
            //
            this.layoutControlGroup_Titulos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Titulos});
            this.layoutControlGroup_Titulos.Location = new System.Drawing.Point(0, 303);
            this.layoutControlGroup_Titulos.Name = "layoutControlGroup_Titulos";
            this.layoutControlGroup_Titulos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulos.Size = new System.Drawing.Size(896, 214);
            this.layoutControlGroup_Titulos.Text = "Títulos";
            //
            // layoutControlItem_Titulos
            //
            this.layoutControlItem_Titulos.Control = this.uscTitulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Titulos.MinSize = new System.Drawing.Size(200, 150);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(890, 187);
            this.layoutControlItem_Titulos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Titulos.TextVisible = false;
            //
            // layoutControlItem_Observacoes
            //
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 517);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(896, 81);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(67, 13);
            //
            // frmProcesso_Desconto
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 602);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmProcesso_Desconto";
            this.Text = "Processo de Desconto de Títulos";

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Operacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Operacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Lancamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Lancamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Encargos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Encargos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Observacoes).EndInit();
            this.ResumeLayout(false);
        }
    }
}
