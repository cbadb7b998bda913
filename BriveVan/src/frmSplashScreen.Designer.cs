namespace BriveVan
{
    partial class frmSplashScreen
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
            this.labelCopyright = new DevExpress.XtraEditors.LabelControl();
            this.peImage = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl_Atmos = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox_ATMOS = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox_CALTARIX = new DevExpress.XtraEditors.SvgImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_ATMOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_CALTARIX)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCopyright
            // 
            this.labelCopyright.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelCopyright.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCopyright.Appearance.Options.UseBackColor = true;
            this.labelCopyright.Appearance.Options.UseFont = true;
            this.labelCopyright.Appearance.Options.UseTextOptions = true;
            this.labelCopyright.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCopyright.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelCopyright.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelCopyright.Location = new System.Drawing.Point(1, 410);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(681, 19);
            this.labelCopyright.TabIndex = 6;
            this.labelCopyright.Text = "1998 - 2026. Orbital Tecnologia S.A.";
            // 
            // peImage
            // 
            this.peImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.peImage.EditValue = BriveVan.Properties.Resources.ChatGPT_Image_Feb_16__2026__03_08_21_PM;
            this.peImage.Location = new System.Drawing.Point(0, 0);
            this.peImage.Name = "peImage";
            this.peImage.Properties.AllowFocused = false;
            this.peImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peImage.Properties.Appearance.Options.UseBackColor = true;
            this.peImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peImage.Properties.ShowMenu = false;
            this.peImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.peImage.Properties.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.peImage.Size = new System.Drawing.Size(683, 441);
            this.peImage.TabIndex = 9;
            // 
            // labelControl_Atmos
            // 
            this.labelControl_Atmos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl_Atmos.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Atmos.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Atmos.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelControl_Atmos.Appearance.Options.UseBackColor = true;
            this.labelControl_Atmos.Appearance.Options.UseFont = true;
            this.labelControl_Atmos.Appearance.Options.UseForeColor = true;
            this.labelControl_Atmos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Atmos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Atmos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Atmos.Location = new System.Drawing.Point(255, 266);
            this.labelControl_Atmos.Name = "labelControl_Atmos";
            this.labelControl_Atmos.Size = new System.Drawing.Size(172, 28);
            this.labelControl_Atmos.TabIndex = 12;
            this.labelControl_Atmos.Text = "ValnoTra 6.0 #ATMOS";
            // 
            // svgImageBox_ATMOS
            // 
            this.svgImageBox_ATMOS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.svgImageBox_ATMOS.Location = new System.Drawing.Point(255, 111);
            this.svgImageBox_ATMOS.Name = "svgImageBox_ATMOS";
            this.svgImageBox_ATMOS.Size = new System.Drawing.Size(172, 149);
            this.svgImageBox_ATMOS.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox_ATMOS.SvgImage = BriveVan.Properties.Resources.Atmos_Oficial_Novo;
            this.svgImageBox_ATMOS.TabIndex = 13;
            this.svgImageBox_ATMOS.Text = "svgImageBox1";
            // 
            // svgImageBox_CALTARIX
            // 
            this.svgImageBox_CALTARIX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.svgImageBox_CALTARIX.Location = new System.Drawing.Point(4, 362);
            this.svgImageBox_CALTARIX.Name = "svgImageBox_CALTARIX";
            this.svgImageBox_CALTARIX.Size = new System.Drawing.Size(675, 45);
            this.svgImageBox_CALTARIX.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox_CALTARIX.SvgImage = BriveVan.Properties.Resources.CALTARIX_Full_Rect_White;
            this.svgImageBox_CALTARIX.TabIndex = 14;
            this.svgImageBox_CALTARIX.Text = "svgImageBox1";
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 439);
            this.Controls.Add(this.svgImageBox_CALTARIX);
            this.Controls.Add(this.svgImageBox_ATMOS);
            this.Controls.Add(this.labelControl_Atmos);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.peImage);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplashScreen";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplashScreen";
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_ATMOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_CALTARIX)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelCopyright;
        private DevExpress.XtraEditors.PictureEdit peImage;
        private DevExpress.XtraEditors.LabelControl labelControl_Atmos;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_ATMOS;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_CALTARIX;
    }
}
