namespace BriveVan.Consultas.GR.Vendas
{
    partial class uscGR_Vendas_Curva_ABC_Ramo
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
            // uscGR_Vendas_Curva_ABC_Ramo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscGR_Vendas_Curva_ABC_Ramo";
            this.Size = new System.Drawing.Size(531, 302);
            this.Load += new System.EventHandler(this.uscGR_Vendas_Curva_ABC_Ramo_Load);
            this.ResumeLayout(false);
        }
    }
}
