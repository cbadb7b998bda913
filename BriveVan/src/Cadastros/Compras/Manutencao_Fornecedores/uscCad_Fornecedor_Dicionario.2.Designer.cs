namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    partial class uscCad_Fornecedor_Dicionario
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
            // uscCad_Fornecedor_Dicionario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscCad_Fornecedor_Dicionario";
            this.Size = new System.Drawing.Size(716, 488);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
