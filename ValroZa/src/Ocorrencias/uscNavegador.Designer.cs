namespace ValroZa.Ocorrencias
{
    partial class uscNavegador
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNavegador));
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Ocorrencias = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Ocorrencias;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(960, 548);
            this.xtraTabControl_Main.TabIndex = 0;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Ocorrencias});
            // 
            // xtraTabPage_Ocorrencias
            // 
            this.xtraTabPage_Ocorrencias.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Ocorrencias.ImageOptions.SvgImage")));
            this.xtraTabPage_Ocorrencias.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Ocorrencias.Name = "xtraTabPage_Ocorrencias";
            this.xtraTabPage_Ocorrencias.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabPage_Ocorrencias.Size = new System.Drawing.Size(958, 520);
            this.xtraTabPage_Ocorrencias.Text = "Ocorrências";
            // 
            // uscNavegador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Main);
            this.Name = "uscNavegador";
            this.Size = new System.Drawing.Size(960, 548);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Ocorrencias;
    }
}
