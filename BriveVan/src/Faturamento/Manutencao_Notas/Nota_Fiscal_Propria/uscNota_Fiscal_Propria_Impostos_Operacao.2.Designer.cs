namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Impostos_Operacao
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

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Natureza = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tipo_Movimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Despesas_Importacao = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Operacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Despesas_Importacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas_Importacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Importacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Serie);
            this.layoutControl1.Controls.Add(this.textEdit_IE_ST);
            this.layoutControl1.Controls.Add(this.textEdit_Natureza);
            this.layoutControl1.Controls.Add(this.textEdit_Tipo_Movimento);
            this.layoutControl1.Controls.Add(this.textEdit_Despesas_Importacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(400, 124);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Serie
            // 
            this.textEdit_Serie.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Serie.Name = "textEdit_Serie";
            this.textEdit_Serie.Properties.ReadOnly = true;
            this.textEdit_Serie.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Serie.StyleController = this.layoutControl1;
            this.textEdit_Serie.TabIndex = 4;
            this.textEdit_Serie.TabStop = false;
            // 
            // textEdit_IE_ST
            // 
            this.textEdit_IE_ST.Location = new System.Drawing.Point(202, 25);
            this.textEdit_IE_ST.Name = "textEdit_IE_ST";
            this.textEdit_IE_ST.Properties.ReadOnly = true;
            this.textEdit_IE_ST.Size = new System.Drawing.Size(191, 20);
            this.textEdit_IE_ST.StyleController = this.layoutControl1;
            this.textEdit_IE_ST.TabIndex = 5;
            this.textEdit_IE_ST.TabStop = false;
            // 
            // textEdit_Natureza
            // 
            this.textEdit_Natureza.Location = new System.Drawing.Point(7, 49);
            this.textEdit_Natureza.Name = "textEdit_Natureza";
            this.textEdit_Natureza.Properties.ReadOnly = true;
            this.textEdit_Natureza.Size = new System.Drawing.Size(386, 20);
            this.textEdit_Natureza.StyleController = this.layoutControl1;
            this.textEdit_Natureza.TabIndex = 6;
            this.textEdit_Natureza.TabStop = false;
            // 
            // textEdit_Tipo_Movimento
            // 
            this.textEdit_Tipo_Movimento.Location = new System.Drawing.Point(7, 73);
            this.textEdit_Tipo_Movimento.Name = "textEdit_Tipo_Movimento";
            this.textEdit_Tipo_Movimento.Properties.ReadOnly = true;
            this.textEdit_Tipo_Movimento.Size = new System.Drawing.Size(386, 20);
            this.textEdit_Tipo_Movimento.StyleController = this.layoutControl1;
            this.textEdit_Tipo_Movimento.TabIndex = 7;
            this.textEdit_Tipo_Movimento.TabStop = false;
            // 
            // textEdit_Despesas_Importacao
            // 
            this.textEdit_Despesas_Importacao.Location = new System.Drawing.Point(7, 97);
            this.textEdit_Despesas_Importacao.Name = "textEdit_Despesas_Importacao";
            this.textEdit_Despesas_Importacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Despesas_Importacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Despesas_Importacao.Properties.ReadOnly = true;
            this.textEdit_Despesas_Importacao.Size = new System.Drawing.Size(386, 20);
            this.textEdit_Despesas_Importacao.StyleController = this.layoutControl1;
            this.textEdit_Despesas_Importacao.TabIndex = 8;
            this.textEdit_Despesas_Importacao.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Operacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(400, 124);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Operacao
            // 
            this.layoutControlGroup_Operacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Operacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Operacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Serie,
            this.layoutControlItem_IE_ST,
            this.layoutControlItem_Natureza,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Despesas_Importacao});
            this.layoutControlGroup_Operacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Operacao.Name = "layoutControlGroup_Operacao";
            this.layoutControlGroup_Operacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Operacao.Size = new System.Drawing.Size(400, 124);
            this.layoutControlGroup_Operacao.Text = "Operação";
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.textEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Serie.Text = "Série Interna:";
            // 
            // layoutControlItem_IE_ST
            // 
            this.layoutControlItem_IE_ST.Control = this.textEdit_IE_ST;
            this.layoutControlItem_IE_ST.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem_IE_ST.Name = "layoutControlItem_IE_ST";
            this.layoutControlItem_IE_ST.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_IE_ST.Text = "IE ST:";
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.textEdit_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem_Natureza.Text = "CFOP e Natureza:";
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.textEdit_Tipo_Movimento;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            // 
            // layoutControlItem_Despesas_Importacao
            // 
            this.layoutControlItem_Despesas_Importacao.Control = this.textEdit_Despesas_Importacao;
            this.layoutControlItem_Despesas_Importacao.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Despesas_Importacao.Name = "layoutControlItem_Despesas_Importacao";
            this.layoutControlItem_Despesas_Importacao.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem_Despesas_Importacao.Text = "Total Despesas com Importação:";
            // 
            // uscNota_Fiscal_Propria_Impostos_Operacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_Operacao";
            this.Size = new System.Drawing.Size(400, 124);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas_Importacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Importacao)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_IE_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_Natureza;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Movimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Despesas_Importacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas_Importacao;
    }
}
