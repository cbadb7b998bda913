namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    partial class CALTARIXExtensaoCadastral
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
            // CALTARIXExtensaoCadastral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CALTARIXExtensaoCadastral";
            this.Size = new System.Drawing.Size(792, 425);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
