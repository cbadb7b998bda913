namespace BriveVan
{
    partial class frmLogin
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.simpleButton_Login = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Sair = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel_Titulo = new System.Windows.Forms.Panel();
            this.labelControl_Compilacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox_CALTARIX = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboBoxEdit_Empresa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel_Marquee = new System.Windows.Forms.Panel();
            this.marqueeProgressBarControl_Login = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.panel_Corpo = new System.Windows.Forms.Panel();
            this.xtraTabControl_Login = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Login = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Tab = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Host = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Idioma = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Conexao = new DevExpress.XtraTab.XtraTabPage();
            this.textEdit_SQL_Database = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SQL_Pass = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SQL_User = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_SQL_Server = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Token = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider_Login = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.xtraOpenFileDialog_Token = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.panel_Titulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CALTARIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Empresa.Properties)).BeginInit();
            this.panel_Marquee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Login.Properties)).BeginInit();
            this.panel_Corpo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Login)).BeginInit();
            this.xtraTabControl_Login.SuspendLayout();
            this.xtraTabPage_Login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tab)).BeginInit();
            this.panelControl_Tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Idioma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            this.xtraTabPage_Conexao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Database.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_User.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Server.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Login)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Login
            // 
            resources.ApplyResources(this.simpleButton_Login, "simpleButton_Login");
            this.simpleButton_Login.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Login.Appearance.Font")));
            this.simpleButton_Login.Appearance.Options.UseFont = true;
            this.simpleButton_Login.ImageOptions.ImageKey = resources.GetString("simpleButton_Login.ImageOptions.ImageKey");
            this.simpleButton_Login.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Login.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Login.ImageOptions.SvgImage")));
            this.simpleButton_Login.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Login.Name = "simpleButton_Login";
            // 
            // simpleButton_Sair
            // 
            resources.ApplyResources(this.simpleButton_Sair, "simpleButton_Sair");
            this.simpleButton_Sair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Sair.ImageOptions.ImageKey = resources.GetString("simpleButton_Sair.ImageOptions.ImageKey");
            this.simpleButton_Sair.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Sair.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Sair.ImageOptions.SvgImage")));
            this.simpleButton_Sair.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Sair.Name = "simpleButton_Sair";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // panel_Titulo
            // 
            resources.ApplyResources(this.panel_Titulo, "panel_Titulo");
            this.panel_Titulo.BackColor = System.Drawing.Color.White;
            this.panel_Titulo.Controls.Add(this.labelControl_Compilacao);
            this.panel_Titulo.Controls.Add(this.labelControl_Titulo);
            this.panel_Titulo.Controls.Add(this.pictureBox_CALTARIX);
            this.panel_Titulo.Controls.Add(this.pictureBox1);
            this.panel_Titulo.Name = "panel_Titulo";
            // 
            // labelControl_Compilacao
            // 
            resources.ApplyResources(this.labelControl_Compilacao, "labelControl_Compilacao");
            this.labelControl_Compilacao.Name = "labelControl_Compilacao";
            // 
            // labelControl_Titulo
            // 
            resources.ApplyResources(this.labelControl_Titulo, "labelControl_Titulo");
            this.labelControl_Titulo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Titulo.Appearance.Font")));
            this.labelControl_Titulo.Appearance.Options.UseFont = true;
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            // 
            // pictureBox_CALTARIX
            // 
            resources.ApplyResources(this.pictureBox_CALTARIX, "pictureBox_CALTARIX");
            this.pictureBox_CALTARIX.Name = "pictureBox_CALTARIX";
            this.pictureBox_CALTARIX.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // comboBoxEdit_Empresa
            // 
            resources.ApplyResources(this.comboBoxEdit_Empresa, "comboBoxEdit_Empresa");
            this.comboBoxEdit_Empresa.Name = "comboBoxEdit_Empresa";
            this.comboBoxEdit_Empresa.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBoxEdit_Empresa.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_Empresa.Properties.Appearance.Font")));
            this.comboBoxEdit_Empresa.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_Empresa.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Empresa.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Empresa.Properties.AutoHeight")));
            this.comboBoxEdit_Empresa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Empresa.Properties.Buttons"))))});
            this.comboBoxEdit_Empresa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // panel_Marquee
            // 
            resources.ApplyResources(this.panel_Marquee, "panel_Marquee");
            this.panel_Marquee.Controls.Add(this.marqueeProgressBarControl_Login);
            this.panel_Marquee.Name = "panel_Marquee";
            // 
            // marqueeProgressBarControl_Login
            // 
            resources.ApplyResources(this.marqueeProgressBarControl_Login, "marqueeProgressBarControl_Login");
            this.marqueeProgressBarControl_Login.Name = "marqueeProgressBarControl_Login";
            this.marqueeProgressBarControl_Login.Properties.AutoHeight = ((bool)(resources.GetObject("marqueeProgressBarControl_Login.Properties.AutoHeight")));
            this.marqueeProgressBarControl_Login.Properties.MarqueeAnimationSpeed = 40;
            // 
            // panel_Corpo
            // 
            resources.ApplyResources(this.panel_Corpo, "panel_Corpo");
            this.panel_Corpo.Controls.Add(this.xtraTabControl_Login);
            this.panel_Corpo.Name = "panel_Corpo";
            // 
            // xtraTabControl_Login
            // 
            resources.ApplyResources(this.xtraTabControl_Login, "xtraTabControl_Login");
            this.xtraTabControl_Login.Name = "xtraTabControl_Login";
            this.xtraTabControl_Login.SelectedTabPage = this.xtraTabPage_Login;
            this.xtraTabControl_Login.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Login,
            this.xtraTabPage_Conexao});
            this.xtraTabControl_Login.TabStop = false;
            // 
            // xtraTabPage_Login
            // 
            resources.ApplyResources(this.xtraTabPage_Login, "xtraTabPage_Login");
            this.xtraTabPage_Login.Controls.Add(this.panelControl_Tab);
            this.xtraTabPage_Login.Name = "xtraTabPage_Login";
            // 
            // panelControl_Tab
            // 
            resources.ApplyResources(this.panelControl_Tab, "panelControl_Tab");
            this.panelControl_Tab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Tab.Controls.Add(this.textEdit_Host);
            this.panelControl_Tab.Controls.Add(this.imageComboBoxEdit_Idioma);
            this.panelControl_Tab.Controls.Add(this.labelControl8);
            this.panelControl_Tab.Controls.Add(this.textEdit_Senha);
            this.panelControl_Tab.Controls.Add(this.textEdit_Usuario);
            this.panelControl_Tab.Controls.Add(this.comboBoxEdit_Empresa);
            this.panelControl_Tab.Controls.Add(this.labelControl3);
            this.panelControl_Tab.Controls.Add(this.labelControl10);
            this.panelControl_Tab.Controls.Add(this.labelControl9);
            this.panelControl_Tab.Controls.Add(this.labelControl2);
            this.panelControl_Tab.Controls.Add(this.labelControl1);
            this.panelControl_Tab.Name = "panelControl_Tab";
            // 
            // textEdit_Host
            // 
            resources.ApplyResources(this.textEdit_Host, "textEdit_Host");
            this.textEdit_Host.Name = "textEdit_Host";
            this.textEdit_Host.Properties.ReadOnly = true;
            // 
            // imageComboBoxEdit_Idioma
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Idioma, "imageComboBoxEdit_Idioma");
            this.imageComboBoxEdit_Idioma.Name = "imageComboBoxEdit_Idioma";
            this.imageComboBoxEdit_Idioma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Idioma.Properties.Buttons"))))});
            this.imageComboBoxEdit_Idioma.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Idioma.Properties.GlyphAlignment")));
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // textEdit_Senha
            // 
            resources.ApplyResources(this.textEdit_Senha, "textEdit_Senha");
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.PasswordChar = '*';
            this.textEdit_Senha.Tag = "#V#";
            // 
            // textEdit_Usuario
            // 
            resources.ApplyResources(this.textEdit_Usuario, "textEdit_Usuario");
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.Tag = "#V#";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // xtraTabPage_Conexao
            // 
            resources.ApplyResources(this.xtraTabPage_Conexao, "xtraTabPage_Conexao");
            this.xtraTabPage_Conexao.Controls.Add(this.textEdit_SQL_Database);
            this.xtraTabPage_Conexao.Controls.Add(this.textEdit_SQL_Pass);
            this.xtraTabPage_Conexao.Controls.Add(this.textEdit_SQL_User);
            this.xtraTabPage_Conexao.Controls.Add(this.labelControl4);
            this.xtraTabPage_Conexao.Controls.Add(this.textEdit_SQL_Server);
            this.xtraTabPage_Conexao.Controls.Add(this.labelControl7);
            this.xtraTabPage_Conexao.Controls.Add(this.labelControl5);
            this.xtraTabPage_Conexao.Controls.Add(this.labelControl6);
            this.xtraTabPage_Conexao.Name = "xtraTabPage_Conexao";
            // 
            // textEdit_SQL_Database
            // 
            resources.ApplyResources(this.textEdit_SQL_Database, "textEdit_SQL_Database");
            this.textEdit_SQL_Database.Name = "textEdit_SQL_Database";
            // 
            // textEdit_SQL_Pass
            // 
            resources.ApplyResources(this.textEdit_SQL_Pass, "textEdit_SQL_Pass");
            this.textEdit_SQL_Pass.Name = "textEdit_SQL_Pass";
            this.textEdit_SQL_Pass.Properties.PasswordChar = '*';
            // 
            // textEdit_SQL_User
            // 
            resources.ApplyResources(this.textEdit_SQL_User, "textEdit_SQL_User");
            this.textEdit_SQL_User.Name = "textEdit_SQL_User";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEdit_SQL_Server
            // 
            resources.ApplyResources(this.textEdit_SQL_Server, "textEdit_SQL_Server");
            this.textEdit_SQL_Server.Name = "textEdit_SQL_Server";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // panelControl_Rodape
            // 
            resources.ApplyResources(this.panelControl_Rodape, "panelControl_Rodape");
            this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Token);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Login);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Sair);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            // 
            // simpleButton_Token
            // 
            resources.ApplyResources(this.simpleButton_Token, "simpleButton_Token");
            this.simpleButton_Token.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Token.Appearance.Font")));
            this.simpleButton_Token.Appearance.Options.UseFont = true;
            this.simpleButton_Token.ImageOptions.ImageKey = resources.GetString("simpleButton_Token.ImageOptions.ImageKey");
            this.simpleButton_Token.Name = "simpleButton_Token";
            // 
            // dxErrorProvider_Login
            // 
            this.dxErrorProvider_Login.ContainerControl = this;
            // 
            // xtraOpenFileDialog_Token
            // 
            resources.ApplyResources(this.xtraOpenFileDialog_Token, "xtraOpenFileDialog_Token");
            // 
            // frmLogin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Sair;
            this.ControlBox = false;
            this.Controls.Add(this.panel_Corpo);
            this.Controls.Add(this.panelControl_Rodape);
            this.Controls.Add(this.panel_Marquee);
            this.Controls.Add(this.panel_Titulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmLogin";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.panel_Titulo.ResumeLayout(false);
            this.panel_Titulo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CALTARIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Empresa.Properties)).EndInit();
            this.panel_Marquee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Login.Properties)).EndInit();
            this.panel_Corpo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Login)).EndInit();
            this.xtraTabControl_Login.ResumeLayout(false);
            this.xtraTabPage_Login.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tab)).EndInit();
            this.panelControl_Tab.ResumeLayout(false);
            this.panelControl_Tab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Idioma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            this.xtraTabPage_Conexao.ResumeLayout(false);
            this.xtraTabPage_Conexao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Database.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_User.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SQL_Server.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider_Login)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Login;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Sair;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel_Titulo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Empresa;
        private System.Windows.Forms.Panel panel_Marquee;
        private System.Windows.Forms.Panel panel_Corpo;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl_Login;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Login;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Login;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Conexao;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl_Compilacao;
        private System.Windows.Forms.PictureBox pictureBox_CALTARIX;
        private DevExpress.XtraEditors.PanelControl panelControl_Tab;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_SQL_Database;
        private DevExpress.XtraEditors.TextEdit textEdit_SQL_Pass;
        private DevExpress.XtraEditors.TextEdit textEdit_SQL_User;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_SQL_Server;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider_Login;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Token;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog_Token;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Idioma;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit_Host;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
    }
}
