namespace BriveVan.Producao.Manutencao_OP
{
    partial class uscOP_Apontamentos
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOP_Apontamentos));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Rota = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Apontamentos = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Rota;
            this.xtraTabControl1.Size = new System.Drawing.Size(973, 549);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Rota,
            this.xtraTabPage_Apontamentos});
            // 
            // xtraTabPage_Rota
            // 
            this.xtraTabPage_Rota.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Rota.ImageOptions.SvgImage")));
            this.xtraTabPage_Rota.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Rota.Name = "xtraTabPage_Rota";
            this.xtraTabPage_Rota.Size = new System.Drawing.Size(971, 517);
            this.xtraTabPage_Rota.Text = "Apontamentos Resumidos por Rota";
            // 
            // xtraTabPage_Apontamentos
            // 
            this.xtraTabPage_Apontamentos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Apontamentos.ImageOptions.SvgImage")));
            this.xtraTabPage_Apontamentos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Apontamentos.Name = "xtraTabPage_Apontamentos";
            this.xtraTabPage_Apontamentos.Size = new System.Drawing.Size(1155, 550);
            this.xtraTabPage_Apontamentos.Text = "Todos os Apontamentos";
            // 
            // uscOP_Apontamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "uscOP_Apontamentos";
            this.Size = new System.Drawing.Size(973, 549);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Rota;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Apontamentos;
    }
}
