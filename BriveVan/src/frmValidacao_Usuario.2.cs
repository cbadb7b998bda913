/*
 * Asks for a login name and password in a modal window and checks them in two steps:
 * clsUsuario.Carregar_Por_Login looks the user up with the typed values, then
 * Util.Logon.Verificar_Situacao_Acesso decides whether that user may get in. The Validar button,
 * or Enter in the password box, runs both steps. The loaded user is kept in myUsuario and exposed
 * through Usuario, which every failure path resets to null, so a caller should read Usuario only
 * after a DialogResult of OK.
 */
using DevExpress.XtraEditors;
using System;

namespace BriveVan
{
    /// <summary>
    /// Modal sign-in dialog. It returns OK only after both the login and the access-status check
    /// pass; the control box is hidden, so the buttons are the way out.
    /// </summary>
    public class frmValidacao_Usuario : XtraForm
    {
        #region Componentes

        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox_Imagem;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Login;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// This container owns imageList1, which is created with it, and Dispose releases that list
        /// through this field.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Componentes

        #region Propriedades Públicas

        /// <summary>
        /// Usuario has no setter, so it changes only when the login handler assigns or clears
        /// myUsuario.
        /// </summary>
        public Objetos.clsUsuario Usuario
        {
            get
            {
                return this.myUsuario;
            }
        }

        #endregion Propriedades Públicas

        #region Propriedades Privadas

        private Objetos.clsUsuario myUsuario = null;

        #endregion Propriedades Privadas

        #region Construtores

        public frmValidacao_Usuario()
        {
            this.InitializeComponent();
        }

        #endregion Construtores

        #region Eventos

        /// <summary>
        /// InitializeComponent wires this handler to Load; it is the only event the designer code
        /// attaches.
        /// </summary>
        private void XtraForm1_Load(object sender, System.EventArgs e)
        {
            // Handlers are attached on Load rather than in the designer code, so they are live
            // only once the form has been loaded.
            this.textEdit_Usuario.KeyDown += this.textEdit_Usuario_KeyDown;
			this.textEdit_Senha.KeyDown += this.textEdit_Senha_KeyDown;
			this.simpleButton_Login.Click += this.simpleButton_Login_Click;
            this.simpleButton_Cancelar.Click += this.simpleButton_Cancelar_Click;

			this.Inicializa_Componentes();
        }

        private void textEdit_Senha_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the password box runs the same checks as the Validar button.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) this.simpleButton_Login_Click(this.simpleButton_Login, new System.EventArgs());
        }

        private void textEdit_Usuario_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the user box only moves focus to the password box; it does not try to log
            // in.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) this.textEdit_Senha.Focus();
        }

        private void simpleButton_Login_Click(object sender, System.EventArgs e)
        {
            // Text that is empty or only whitespace in either box stops the attempt here, before
            // any user object is built or any lookup runs.
            if (System.String.IsNullOrWhiteSpace(this.textEdit_Usuario.Text) || System.String.IsNullOrWhiteSpace(this.textEdit_Senha.Text))
            {
                Util.Mensagem.Exibir_Aviso("Usuário e Senha não podem ser vazios.");
            } 
            else
            {
                // Each attempt builds a fresh user object, so nothing from a failed attempt
                // carries over; the login name is trimmed but the password is passed exactly as
                // typed.
                this.myUsuario = new Objetos.clsUsuario(Util.Logon.String_Conexao);
                this.myUsuario.Nome_Login = this.textEdit_Usuario.Text.Trim();
                this.myUsuario.Senha = this.textEdit_Senha.Text;

                // A false result means the lookup found no match for that login and password; the
                // else branch below handles it.
                if (this.myUsuario.Carregar_Por_Login())
                {
                    String sErro = Util.Logon.Verificar_Situacao_Acesso(this.myUsuario);

                    // An empty message means access is allowed. Any other text is shown to the
                    // user and the user is cleared, so Usuario stays null unless the dialog closes
                    // with OK.
                    if (sErro != System.String.Empty)
                    {
                        // Callers read Usuario after the dialog closes; clearing it here keeps a
                        // user who exists but is blocked from passing as validated.
                        this.myUsuario = null;
                        Util.Mensagem.Exibir_Aviso(sErro);
                    }
                    else
                    {
                        // DialogResult is set to OK before Close, so the caller's ShowDialog
                        // reports OK and not the default Cancel.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    this.myUsuario = null;
                    Util.Mensagem.Exibir_Aviso("Usuário ou Senha inválidos.");
                }
            }
        }

        private void simpleButton_Cancelar_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, and Usuario is left as it was: null,
            // unless an earlier attempt loaded a user and then failed the access check, which also
            // sets it back to null.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion Eventos

        #region Métodos Privados

        /// <summary>
        /// The icons are assigned on Load, after InitializeComponent has created the controls. They
        /// come from CALTARIX.Resources.Icones_32 for the picture box and Icones_16 for the two
        /// buttons.
        /// </summary>
        private void Inicializa_Componentes()
        {
			this.pictureBox_Imagem.Image = CALTARIX.Resources.Icones_32.Usuario_Senha;
			this.simpleButton_Login.Image = CALTARIX.Resources.Icones_16.Usuario_Senha;
			this.simpleButton_Cancelar.Image = CALTARIX.Resources.Icones_16.Fechar;

			return;
        }

        #endregion Métodos Privados

        #region Designer

        /// <summary>
        /// components holds only imageList1. The other controls are children of the form, and
        /// base.Dispose releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with the control box off and a fixed tool-window border. Their
        /// TabIndex values make tabbing go user, password, Validar, then Cancelar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox_Imagem = new System.Windows.Forms.PictureBox();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Login = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Imagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Entre com usuário e senha para liberar a operação:";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(343, 41);
            this.evranoPainelInfo1.TabIndex = 0;
            this.evranoPainelInfo1.TabStop = false;
            // 
            // textEdit_Usuario
            // 
            this.textEdit_Usuario.Location = new System.Drawing.Point(109, 49);
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Usuario.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(63, 52);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Usuário:";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox_Imagem
            // 
            this.pictureBox_Imagem.Location = new System.Drawing.Point(12, 50);
            this.pictureBox_Imagem.Name = "pictureBox_Imagem";
            this.pictureBox_Imagem.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Imagem.TabIndex = 3;
            this.pictureBox_Imagem.TabStop = false;
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(235, 107);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(96, 30);
            this.simpleButton_Cancelar.TabIndex = 3;
            this.simpleButton_Cancelar.Text = "&Cancelar";
            // 
            // simpleButton_Login
            // 
            this.simpleButton_Login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Login.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Login.Appearance.Options.UseFont = true;
            this.simpleButton_Login.Location = new System.Drawing.Point(133, 107);
            this.simpleButton_Login.Name = "simpleButton_Login";
            this.simpleButton_Login.Size = new System.Drawing.Size(96, 30);
            this.simpleButton_Login.TabIndex = 2;
            this.simpleButton_Login.Text = "&Validar";
            // 
            // textEdit_Senha
            // 
            this.textEdit_Senha.Location = new System.Drawing.Point(109, 75);
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.PasswordChar = '*';
            this.textEdit_Senha.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Senha.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(63, 78);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Senha:";
            // 
            // frmValidacao_Usuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 149);
            this.ControlBox = false;
            this.Controls.Add(this.simpleButton_Login);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.Controls.Add(this.pictureBox_Imagem);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit_Senha);
            this.Controls.Add(this.textEdit_Usuario);
            this.Controls.Add(this.evranoPainelInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmValidacao_Usuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validação de Usuário";
            this.Load += new System.EventHandler(this.XtraForm1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Imagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
