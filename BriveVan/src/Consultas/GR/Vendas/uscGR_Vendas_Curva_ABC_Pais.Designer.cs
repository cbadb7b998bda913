namespace BriveVan.Consultas.GR.Vendas
{
    partial class uscGR_Vendas_Curva_ABC_Pais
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
            // uscGR_Vendas_Curva_ABC_Cidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscGR_Vendas_Curva_ABC_Cidade";
            this.Size = new System.Drawing.Size(763, 366);
            this.Load += new System.EventHandler(this.uscGR_Vendas_Curva_ABC_Cidade_Load);
            this.ResumeLayout(false);
        }
    }
}
