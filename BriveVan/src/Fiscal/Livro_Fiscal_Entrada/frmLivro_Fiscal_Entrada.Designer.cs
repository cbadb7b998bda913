namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    partial class frmLivro_Fiscal_Entrada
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
            this.SuspendLayout();
            // 
            // frmLivro_Fiscal_Entrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1275, 645);
            this.Name = "frmLivro_Fiscal_Entrada";
            this.Text = "SPED - Livro Fiscal de Entrada - Auditoria e Validação";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
