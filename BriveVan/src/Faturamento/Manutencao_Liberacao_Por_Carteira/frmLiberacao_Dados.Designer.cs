namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    partial class frmLiberacao_Dados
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
            this.SuspendLayout();
            // 
            // frmLiberacao_Dados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 328);
            this.Name = "frmLiberacao_Dados";
            this.Text = "Dados da Liberação";
            this.ResumeLayout(false);
        }
    }
}
