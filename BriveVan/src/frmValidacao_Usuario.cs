/*
 * Modal dialog that asks for a login and password and checks them against the database. On success
 * it sets DialogResult to OK and exposes the loaded user through Usuario. On any failure, Usuario
 * is null and a warning is shown.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan
{
    public partial class frmValidacao_Usuario : DevExpress.XtraEditors.XtraForm
    {
        private clsUsuario myUsuario;

        public clsUsuario Usuario { get { return myUsuario; } }

        public frmValidacao_Usuario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key and click handlers are attached here on Load; the designer wires only this Load
        /// handler.
        /// </summary>
        private void XtraForm1_Load(object sender, EventArgs e)
        {
            textEdit_Usuario.KeyDown += textEdit_Usuario_KeyDown;
            textEdit_Senha.KeyDown += textEdit_Senha_KeyDown;
            simpleButton_Login.Click += simpleButton_Login_Click;
            simpleButton_Cancelar.Click += simpleButton_Cancelar_Click;
            Inicializa_Componentes();
        }

        /// <summary>
        /// Enter in the password box runs the same validation as the button.
        /// </summary>
        private void textEdit_Senha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                simpleButton_Login_Click(simpleButton_Login, new EventArgs());
            }
        }

        /// <summary>
        /// Enter in the user box only moves focus to the password box.
        /// </summary>
        private void textEdit_Usuario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textEdit_Senha.Focus();
            }
        }

        private void simpleButton_Login_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textEdit_Usuario.Text) ||
                string.IsNullOrWhiteSpace(textEdit_Senha.Text))
            {
                Util.Mensagem.Exibir_Aviso("Usuário e Senha não podem ser vazios.");
                return;
            }

            // The login is trimmed but the password is used exactly as typed.
            myUsuario = new clsUsuario(Util.Logon.String_Conexao);
            myUsuario.Nome_Login = textEdit_Usuario.Text.Trim();
            myUsuario.Senha = textEdit_Senha.Text;
            if (myUsuario.Carregar_Por_Login())
            {
                // A non-empty string from the access check is the reason for refusal, so the user
                // is cleared and the message is shown.
                string sAcesso = Util.Logon.Verificar_Situacao_Acesso(myUsuario);
                if(sAcesso != string.Empty)
                {
                    myUsuario = null;
                    Util.Mensagem.Exibir_Aviso(sAcesso);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                myUsuario = null;
                Util.Mensagem.Exibir_Aviso("Usuário ou Senha inválidos.");
            }
        }

        private void simpleButton_Cancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it, so no Close call is needed.
            DialogResult = DialogResult.Cancel;
        }

        private void Inicializa_Componentes()
        {
            pictureBox_Imagem.Image = CALTARIX.Resources.Icones_32.Usuario_Senha;
            simpleButton_Login.Image = CALTARIX.Resources.Icones_16.Usuario_Senha;
            simpleButton_Cancelar.Image = CALTARIX.Resources.Icones_16.Fechar;
        }
    }
}
