namespace BriveVan.Componentes.CALTARIXBarcode
{
    partial class CALTARIXBarcode_Setup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXBarcode_Setup));
            this.textEdit_Resumo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Configurar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Resumo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Resumo
            // 
            this.textEdit_Resumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Resumo.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Resumo.Name = "textEdit_Resumo";
            this.textEdit_Resumo.Properties.ReadOnly = true;
            this.textEdit_Resumo.Size = new System.Drawing.Size(447, 20);
            this.textEdit_Resumo.TabIndex = 0;
            this.textEdit_Resumo.TabStop = false;
            // 
            // simpleButton_Configurar
            // 
            this.simpleButton_Configurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Configurar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Configurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Configurar.ImageOptions.SvgImage")));
            this.simpleButton_Configurar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Configurar.Location = new System.Drawing.Point(447, 0);
            this.simpleButton_Configurar.Name = "simpleButton_Configurar";
            this.simpleButton_Configurar.Size = new System.Drawing.Size(90, 69);
            this.simpleButton_Configurar.TabIndex = 1;
            this.simpleButton_Configurar.Text = "Configurar";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(537, 0);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(75, 69);
            this.simpleButton_Limpar.TabIndex = 2;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // CALTARIXBarcode_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit_Resumo);
            this.Controls.Add(this.simpleButton_Configurar);
            this.Controls.Add(this.simpleButton_Limpar);
            this.Name = "CALTARIXBarcode_Setup";
            this.Size = new System.Drawing.Size(612, 69);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Resumo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEdit_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Configurar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
    }
}
