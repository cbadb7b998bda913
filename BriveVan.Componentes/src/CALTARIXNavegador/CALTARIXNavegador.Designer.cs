namespace BriveVan.Componentes.CALTARIXNavegador
{
    partial class CALTARIXNavegador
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXNavegador));
            this.simpleButton_Primeiro = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ultimo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Proximo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // simpleButton_Primeiro
            // 
            this.simpleButton_Primeiro.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Primeiro.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Primeiro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Primeiro.ImageOptions.SvgImage")));
            this.simpleButton_Primeiro.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Primeiro.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Primeiro.Name = "simpleButton_Primeiro";
            this.simpleButton_Primeiro.Size = new System.Drawing.Size(60, 30);
            this.simpleButton_Primeiro.TabIndex = 0;
            // 
            // simpleButton_Anterior
            // 
            this.simpleButton_Anterior.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Anterior.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Anterior.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anterior.ImageOptions.SvgImage")));
            this.simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Anterior.Location = new System.Drawing.Point(60, 0);
            this.simpleButton_Anterior.Name = "simpleButton_Anterior";
            this.simpleButton_Anterior.Size = new System.Drawing.Size(60, 30);
            this.simpleButton_Anterior.TabIndex = 1;
            // 
            // simpleButton_Ultimo
            // 
            this.simpleButton_Ultimo.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Ultimo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Ultimo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Ultimo.ImageOptions.SvgImage")));
            this.simpleButton_Ultimo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Ultimo.Location = new System.Drawing.Point(313, 0);
            this.simpleButton_Ultimo.Name = "simpleButton_Ultimo";
            this.simpleButton_Ultimo.Size = new System.Drawing.Size(60, 30);
            this.simpleButton_Ultimo.TabIndex = 2;
            // 
            // simpleButton_Proximo
            // 
            this.simpleButton_Proximo.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Proximo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Proximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Proximo.ImageOptions.SvgImage")));
            this.simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Proximo.Location = new System.Drawing.Point(253, 0);
            this.simpleButton_Proximo.Name = "simpleButton_Proximo";
            this.simpleButton_Proximo.Size = new System.Drawing.Size(60, 30);
            this.simpleButton_Proximo.TabIndex = 3;
            // 
            // labelControl
            // 
            this.labelControl.Appearance.Options.UseTextOptions = true;
            this.labelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl.Location = new System.Drawing.Point(120, 0);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(133, 30);
            this.labelControl.TabIndex = 4;
            this.labelControl.Text = "Item {0} de {1}";
            // 
            // CALTARIXNavegador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.simpleButton_Proximo);
            this.Controls.Add(this.simpleButton_Ultimo);
            this.Controls.Add(this.simpleButton_Anterior);
            this.Controls.Add(this.simpleButton_Primeiro);
            this.Name = "CALTARIXNavegador";
            this.Size = new System.Drawing.Size(373, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Primeiro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anterior;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ultimo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Proximo;
        private DevExpress.XtraEditors.LabelControl labelControl;
    }
}
