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
            this.comboBoxEdit_Barcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Barcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Barcode
            // 
            this.comboBoxEdit_Barcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEdit_Barcode.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Barcode.Name = "comboBoxEdit_Barcode";
            this.comboBoxEdit_Barcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Barcode.Size = new System.Drawing.Size(462, 20);
            this.comboBoxEdit_Barcode.TabIndex = 0;
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Novo.Location = new System.Drawing.Point(537, 0);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(75, 69);
            this.simpleButton_Novo.TabIndex = 1;
            this.simpleButton_Novo.Text = "Novo";
            // 
            // simpleButton_Editar
            // 
            this.simpleButton_Editar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Editar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Editar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Editar.ImageOptions.SvgImage")));
            this.simpleButton_Editar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Editar.Location = new System.Drawing.Point(462, 0);
            this.simpleButton_Editar.Name = "simpleButton_Editar";
            this.simpleButton_Editar.Size = new System.Drawing.Size(75, 69);
            this.simpleButton_Editar.TabIndex = 2;
            this.simpleButton_Editar.Text = "Editar";
            // 
            // CALTARIXBarcode_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Barcode);
            this.Controls.Add(this.simpleButton_Editar);
            this.Controls.Add(this.simpleButton_Novo);
            this.Name = "CALTARIXBarcode_Setup";
            this.Size = new System.Drawing.Size(612, 69);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Barcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Barcode;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Editar;
    }
}
