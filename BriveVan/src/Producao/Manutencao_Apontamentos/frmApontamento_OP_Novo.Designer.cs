namespace BriveVan.Producao.Manutencao_Apontamentos
{
    partial class frmApontamento_OP_Novo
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
            // frmApontamento_OP_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 232);
            this.Name = "frmApontamento_OP_Novo";
            this.Text = "Novo Apontamento";
            this.ResumeLayout(false);
        }
    }
}
