namespace BriveVan._Frente_Loja
{
    partial class uscFL_Documento_Geral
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
            // uscFL_Documento_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscFL_Documento_Geral";
            this.Size = new System.Drawing.Size(936, 573);
            this.ResumeLayout(false);
        }
    }
}
