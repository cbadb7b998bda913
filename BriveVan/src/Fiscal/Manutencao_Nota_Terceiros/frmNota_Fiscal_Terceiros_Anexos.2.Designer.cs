namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    partial class frmNota_Fiscal_Terceiros_Anexos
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
            // frmNota_Fiscal_Terceiros_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Name = "frmNota_Fiscal_Terceiros_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anexos da Nota Fiscal de Terceiros";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
