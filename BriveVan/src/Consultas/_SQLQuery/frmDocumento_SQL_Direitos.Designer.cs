namespace BriveVan.Consultas._SQLQuery
{
    partial class frmDocumento_SQL_Direitos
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
            this.xtraTabControl_Direito = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Direito = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Direito)).BeginInit();
            this.xtraTabControl_Direito.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Direito
            // 
            this.xtraTabControl_Direito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Direito.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Direito.Name = "xtraTabControl_Direito";
            this.xtraTabControl_Direito.SelectedTabPage = this.xtraTabPage_Direito;
            this.xtraTabControl_Direito.Size = new System.Drawing.Size(483, 558);
            this.xtraTabControl_Direito.TabIndex = 0;
            this.xtraTabControl_Direito.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Direito});
            // 
            // xtraTabPage_Direito
            // 
            this.xtraTabPage_Direito.Name = "xtraTabPage_Direito";
            this.xtraTabPage_Direito.Size = new System.Drawing.Size(477, 530);
            this.xtraTabPage_Direito.Text = "Geral";
            // 
            // frmDocumento_SQL_Direitos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 558);
            this.Controls.Add(this.xtraTabControl_Direito);
            this.Name = "frmDocumento_SQL_Direitos";
            this.Text = "Direitos de Acesso";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Direito)).EndInit();
            this.xtraTabControl_Direito.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Direito;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Direito;
    }
}
