namespace BriveVan.Producao.Manutencao_OP
{
    partial class frmOP_Apontamentos_Rota_Geral_Apont_Lote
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 128);
            this.Name = "frmOP_Apontamentos_Rota_Geral_Apont_Lote";
            this.Text = "Apontamento Múltiplo Baseado em Rota";
            this.ResumeLayout(false);
        }
    }
}
