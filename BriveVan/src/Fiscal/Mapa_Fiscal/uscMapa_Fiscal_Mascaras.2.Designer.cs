namespace BriveVan.Fiscal.Mapa_Fiscal
{
    partial class uscMapa_Fiscal_Mascaras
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
            this.SuspendLayout();
            // 
            // uscMapa_Fiscal_Mascaras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscMapa_Fiscal_Mascaras";
            this.Size = new System.Drawing.Size(777, 478);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
