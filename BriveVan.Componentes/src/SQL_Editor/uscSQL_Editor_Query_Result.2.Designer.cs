namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Query_Result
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Query_Result));
            this.xtraTabControl_Principal = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Saida_Tabelas = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Execucao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Erros = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Saida_Mensagens = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).BeginInit();
            this.xtraTabControl_Principal.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Principal
            // 
            this.xtraTabControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Principal.Name = "xtraTabControl_Principal";
            this.xtraTabControl_Principal.SelectedTabPage = this.xtraTabPage_Saida_Tabelas;
            this.xtraTabControl_Principal.Size = new System.Drawing.Size(805, 456);
            this.xtraTabControl_Principal.TabIndex = 0;
            this.xtraTabControl_Principal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Saida_Tabelas,
            this.xtraTabPage_Saida_Mensagens,
            this.xtraTabPage_Execucao,
            this.xtraTabPage_Erros});
            // 
            // xtraTabPage_Saida_Tabelas
            // 
            this.xtraTabPage_Saida_Tabelas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Saida.ImageOptions.SvgImage")));
            this.xtraTabPage_Saida_Tabelas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Saida_Tabelas.Name = "xtraTabPage_Saida_Tabelas";
            this.xtraTabPage_Saida_Tabelas.Size = new System.Drawing.Size(803, 428);
            this.xtraTabPage_Saida_Tabelas.Text = "Tabelas";
            // 
            // xtraTabPage_Execucao
            // 
            this.xtraTabPage_Execucao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Execucao.ImageOptions.SvgImage")));
            this.xtraTabPage_Execucao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Execucao.Name = "xtraTabPage_Execucao";
            this.xtraTabPage_Execucao.Size = new System.Drawing.Size(803, 428);
            this.xtraTabPage_Execucao.Text = "Execução";
            // 
            // xtraTabPage_Erros
            // 
            this.xtraTabPage_Erros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Erros.ImageOptions.SvgImage")));
            this.xtraTabPage_Erros.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Erros.Name = "xtraTabPage_Erros";
            this.xtraTabPage_Erros.Size = new System.Drawing.Size(803, 428);
            this.xtraTabPage_Erros.Text = "Erros";
            // 
            // xtraTabPage_Saida_Mensagens
            // 
            this.xtraTabPage_Saida_Mensagens.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Saida_Mensagens.ImageOptions.SvgImage")));
            this.xtraTabPage_Saida_Mensagens.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Saida_Mensagens.Name = "xtraTabPage_Saida_Mensagens";
            this.xtraTabPage_Saida_Mensagens.Size = new System.Drawing.Size(0, 0);
            this.xtraTabPage_Saida_Mensagens.Text = "Mensagens";
            // 
            // uscSQL_Editor_Query_Result
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Principal);
            this.Name = "uscSQL_Editor_Query_Result";
            this.Size = new System.Drawing.Size(805, 456);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).EndInit();
            this.xtraTabControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Principal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Saida_Tabelas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Execucao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Erros;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Saida_Mensagens;
    }
}
