namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Impostos_Despesas
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Seguro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Despesas_Acessorias = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Despesas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Seguro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Despesas_Acessorias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas_Acessorias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Acessorias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Frete);
            this.layoutControl1.Controls.Add(this.textEdit_Seguro);
            this.layoutControl1.Controls.Add(this.textEdit_Despesas_Acessorias);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(400, 76);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Frete.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Frete.Properties.ReadOnly = true;
            this.textEdit_Frete.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Frete.StyleController = this.layoutControl1;
            this.textEdit_Frete.TabIndex = 4;
            this.textEdit_Frete.TabStop = false;
            // 
            // textEdit_Seguro
            // 
            this.textEdit_Seguro.Location = new System.Drawing.Point(202, 25);
            this.textEdit_Seguro.Name = "textEdit_Seguro";
            this.textEdit_Seguro.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Seguro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Seguro.Properties.ReadOnly = true;
            this.textEdit_Seguro.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Seguro.StyleController = this.layoutControl1;
            this.textEdit_Seguro.TabIndex = 5;
            this.textEdit_Seguro.TabStop = false;
            // 
            // textEdit_Despesas_Acessorias
            // 
            this.textEdit_Despesas_Acessorias.Location = new System.Drawing.Point(7, 49);
            this.textEdit_Despesas_Acessorias.Name = "textEdit_Despesas_Acessorias";
            this.textEdit_Despesas_Acessorias.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Despesas_Acessorias.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Despesas_Acessorias.Properties.ReadOnly = true;
            this.textEdit_Despesas_Acessorias.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Despesas_Acessorias.StyleController = this.layoutControl1;
            this.textEdit_Despesas_Acessorias.TabIndex = 6;
            this.textEdit_Despesas_Acessorias.TabStop = false;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(202, 49);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto.Properties.ReadOnly = true;
            this.textEdit_Desconto.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            this.textEdit_Desconto.TabIndex = 7;
            this.textEdit_Desconto.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Despesas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(400, 76);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Despesas
            // 
            this.layoutControlGroup_Despesas.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Despesas.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Despesas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Frete,
            this.layoutControlItem_Seguro,
            this.layoutControlItem_Despesas_Acessorias,
            this.layoutControlItem_Desconto});
            this.layoutControlGroup_Despesas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Despesas.Name = "layoutControlGroup_Despesas";
            this.layoutControlGroup_Despesas.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Despesas.Size = new System.Drawing.Size(400, 76);
            this.layoutControlGroup_Despesas.Text = "Frete, Desconto, Seguro e Despesas Acessórias";
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.textEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Frete.Text = "Frete:";
            // 
            // layoutControlItem_Seguro
            // 
            this.layoutControlItem_Seguro.Control = this.textEdit_Seguro;
            this.layoutControlItem_Seguro.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem_Seguro.Name = "layoutControlItem_Seguro";
            this.layoutControlItem_Seguro.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Seguro.Text = "Seguro:";
            // 
            // layoutControlItem_Despesas_Acessorias
            // 
            this.layoutControlItem_Despesas_Acessorias.Control = this.textEdit_Despesas_Acessorias;
            this.layoutControlItem_Despesas_Acessorias.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Despesas_Acessorias.Name = "layoutControlItem_Despesas_Acessorias";
            this.layoutControlItem_Despesas_Acessorias.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Despesas_Acessorias.Text = "Desp. Acessórias:";
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(195, 24);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Desconto.Text = "Desconto:";
            // 
            // uscNota_Fiscal_Propria_Impostos_Despesas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_Despesas";
            this.Size = new System.Drawing.Size(400, 76);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas_Acessorias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Acessorias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_Despesas_Acessorias;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Despesas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Seguro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas_Acessorias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
    }
}
