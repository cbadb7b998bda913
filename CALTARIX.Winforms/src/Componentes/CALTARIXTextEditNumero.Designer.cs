namespace CALTARIX.Winforms.Componentes
{
    partial class CALTARIXTextEditNumero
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
            this.textEdit_Usc = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Usc
            // 
            this.textEdit_Usc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Usc.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Usc.Margin = new System.Windows.Forms.Padding(2);
            this.textEdit_Usc.Name = "textEdit_Usc";
            this.textEdit_Usc.Size = new System.Drawing.Size(167, 20);
            this.textEdit_Usc.TabIndex = 0;
            // 
            // CALTARIXTextEditNumero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit_Usc);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXTextEditNumero";
            this.Size = new System.Drawing.Size(167, 101);
            this.Load += new System.EventHandler(this.EVRANOTextEditNumero_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usc.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEdit_Usc;
    }
}
