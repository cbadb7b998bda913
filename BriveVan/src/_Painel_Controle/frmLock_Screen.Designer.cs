namespace BriveVan._Painel_Controle
{
    partial class frmLock_Screen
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLock_Screen));
            this.simpleButton_Encerrar = new DevExpress.XtraEditors.SimpleButton();
            this.panelLogin = new DevExpress.XtraEditors.PanelControl();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.labelControl_CALTARIX = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Desbloquear = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Pass = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_User = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Topo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).BeginInit();
            this.panelLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_User.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Encerrar
            // 
            this.simpleButton_Encerrar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Encerrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Encerrar.ImageOptions.SvgImage")));
            this.simpleButton_Encerrar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Encerrar.Location = new System.Drawing.Point(397, 127);
            this.simpleButton_Encerrar.Name = "simpleButton_Encerrar";
            this.simpleButton_Encerrar.Size = new System.Drawing.Size(126, 38);
            this.simpleButton_Encerrar.TabIndex = 2;
            this.simpleButton_Encerrar.Text = "Encerrar Aplicação";
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.svgImageBox2);
            this.panelLogin.Controls.Add(this.panelControl1);
            this.panelLogin.Controls.Add(this.simpleButton_Desbloquear);
            this.panelLogin.Controls.Add(this.textEdit_Pass);
            this.panelLogin.Controls.Add(this.textEdit_User);
            this.panelLogin.Controls.Add(this.labelControl_Topo);
            this.panelLogin.Controls.Add(this.simpleButton_Encerrar);
            this.panelLogin.Location = new System.Drawing.Point(78, 102);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(788, 236);
            this.panelLogin.TabIndex = 1;
            this.panelLogin.Visible = false;
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Location = new System.Drawing.Point(139, 55);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(70, 65);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox2.SvgImage = global::BriveVan.Properties.Resources.Atmos_Oficial_Novo;
            this.svgImageBox2.TabIndex = 8;
            this.svgImageBox2.Text = "svgImageBox2";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.svgImageBox1);
            this.panelControl1.Controls.Add(this.labelControl_CALTARIX);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 178);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(784, 56);
            this.panelControl1.TabIndex = 7;
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.svgImageBox1.Location = new System.Drawing.Point(0, 8);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(784, 25);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox1.SvgImage = global::BriveVan.Properties.Resources.CALTARIX_Full_Rect_Color1;
            this.svgImageBox1.TabIndex = 4;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // labelControl_CALTARIX
            // 
            this.labelControl_CALTARIX.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_CALTARIX.Appearance.Options.UseFont = true;
            this.labelControl_CALTARIX.Appearance.Options.UseTextOptions = true;
            this.labelControl_CALTARIX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_CALTARIX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_CALTARIX.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_CALTARIX.Location = new System.Drawing.Point(0, 33);
            this.labelControl_CALTARIX.Name = "labelControl_CALTARIX";
            this.labelControl_CALTARIX.Size = new System.Drawing.Size(784, 23);
            this.labelControl_CALTARIX.TabIndex = 3;
            this.labelControl_CALTARIX.Text = "Empresa Exemplo 1998 - {0}";
            // 
            // simpleButton_Desbloquear
            // 
            this.simpleButton_Desbloquear.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Desbloquear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Desbloquear.ImageOptions.SvgImage")));
            this.simpleButton_Desbloquear.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton_Desbloquear.Location = new System.Drawing.Point(265, 127);
            this.simpleButton_Desbloquear.Name = "simpleButton_Desbloquear";
            this.simpleButton_Desbloquear.Size = new System.Drawing.Size(126, 38);
            this.simpleButton_Desbloquear.TabIndex = 1;
            this.simpleButton_Desbloquear.Text = "Desbloquear";
            // 
            // textEdit_Pass
            // 
            this.textEdit_Pass.Location = new System.Drawing.Point(215, 91);
            this.textEdit_Pass.Name = "textEdit_Pass";
            this.textEdit_Pass.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Pass.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Pass.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pass.Properties.PasswordChar = '*';
            this.textEdit_Pass.Size = new System.Drawing.Size(358, 30);
            this.textEdit_Pass.TabIndex = 0;
            // 
            // textEdit_User
            // 
            this.textEdit_User.Location = new System.Drawing.Point(215, 55);
            this.textEdit_User.Name = "textEdit_User";
            this.textEdit_User.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_User.Properties.Appearance.Options.UseFont = true;
            this.textEdit_User.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_User.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_User.Properties.ReadOnly = true;
            this.textEdit_User.Size = new System.Drawing.Size(358, 30);
            this.textEdit_User.TabIndex = 4;
            this.textEdit_User.TabStop = false;
            // 
            // labelControl_Topo
            // 
            this.labelControl_Topo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Topo.Appearance.Options.UseFont = true;
            this.labelControl_Topo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Topo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Topo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Topo.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Topo.Name = "labelControl_Topo";
            this.labelControl_Topo.Size = new System.Drawing.Size(784, 31);
            this.labelControl_Topo.TabIndex = 1;
            this.labelControl_Topo.Text = "Bloqueado por {0} às {1}";
            // 
            // frmLock_Screen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1015, 433);
            this.Controls.Add(this.panelLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLock_Screen";
            this.ShowInTaskbar = false;
            this.Text = "frmLock_Screen";
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).EndInit();
            this.panelLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_User.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Encerrar;
        private DevExpress.XtraEditors.PanelControl panelLogin;
        private DevExpress.XtraEditors.LabelControl labelControl_Topo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desbloquear;
        private DevExpress.XtraEditors.TextEdit textEdit_Pass;
        private DevExpress.XtraEditors.TextEdit textEdit_User;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl labelControl_CALTARIX;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
    }
}
