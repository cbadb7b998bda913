/*
 * A borderless form that blocks the application until the logged-in user types their password
 * again or chooses to quit. Load reads the desktop wallpaper through WallpaperHelper. OnPaint
 * draws that wallpaper, or a dark overlay, and centres the login panel, which the designer leaves
 * hidden. The unlock handler checks the password through clsUsuario and then Logon's access rules.
 * OnFormClosing cancels every close unless DialogResult is OK, so each exit path sets it first.
 * Three wrong passwords end the application.
 */
using BriveVan.Objetos;
using DevExpress.Utils;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle
{
    public partial class frmLock_Screen : DevExpress.XtraEditors.XtraForm
    {
        #region Membros
        private Image _backgroundImage;
        /// <summary>
        /// Attempts left, counted down before each warning: failures show 2, 1 and then 0, and at 0
        /// the application exits.
        /// </summary>
        private int myTentativas = 3;
        #endregion

        #region Init
        public frmLock_Screen()
        {
            InitializeComponent();
            Load += (s, e) =>
            {
                try
                {
                    string xPath = WallpaperHelper.GetWallpaperPath();
                    if (System.IO.File.Exists(xPath))
                        _backgroundImage = Image.FromFile(xPath);
                }
                catch { _backgroundImage = null; }
            };
            Shown += (s, e) => textEdit_Pass.Focus();

            Inicializar_Componentes();

            //  Entrar
            simpleButton_Desbloquear.Click += (s, e) =>
            {
                // A blank password is rejected without using up an attempt.
                if (string.IsNullOrWhiteSpace(textEdit_Pass.Text))
                {
                    Util.Mensagem.Exibir_Aviso("Senha inválida.");
                    return;
                }

                //  Carregar Usuário
                clsUsuario xUsr = new clsUsuario(Util.Logon.String_Conexao);
                // The login comes from the current session, not from the read-only user box, so
                // only the password is checked against it.
                xUsr.Nome_Login = Util.Logon.Usuario_Logado.Nome_Login;
                xUsr.Senha = textEdit_Pass.Text;
                
                //  Carregar informações
                bool xRes_Login = xUsr.Carregar_Por_Login();
                
                //  Credenciais inválidas
                if (xRes_Login == false)
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Senha inválida (tentativas restantes: {0}", --myTentativas));
                    if (myTentativas == 0)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                        Application.Exit();
                    }

                    return;
                }

                string xAux;

                // A non-empty result is treated as a message that blocks access: it is shown and
                // the application exits even though the password matched.
                xAux = Util.Logon.Verificar_Situacao_Acesso(xUsr);

                if (xAux != string.Empty)
                {
                    Util.Mensagem.Exibir_Aviso(xAux);

                    DialogResult = DialogResult.OK;
                    Close();
                    Application.Exit();

                    return;
                }

                // Only this path closes the lock form alone and keeps the application running.
                DialogResult = DialogResult.OK;
                Close();
            };
            simpleButton_Encerrar.Click += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma encerramento?") == DialogResult.No)
                    return;

                DialogResult = DialogResult.OK;
                Close();
                Application.Exit();
            };
        }
        private void Inicializar_Componentes()
        {
            //  UI
            AcceptButton = simpleButton_Desbloquear;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;

            labelControl_Topo.Text = string.Format(labelControl_Topo.Text, Util.Logon.Usuario_Logado.Nome, DateTime.Now.ToShortTimeString());
            labelControl_CALTARIX.Text = string.Format(labelControl_CALTARIX.Text, CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(DateTime.Now.Year.ToString()));

            textEdit_User.Text = Util.Logon.Usuario_Logado.Nome_Login;
        }
        #endregion

        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_backgroundImage != null)
            {
                // The wallpaper is stretched to the whole client area.
                e.Graphics.DrawImage(_backgroundImage, this.ClientRectangle);
            }

            if (_backgroundImage == null)
            {
                // Alpha 150 of 255 gives a half-transparent black fill.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, Color.Black)))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }

            // Centring runs on every paint, so the panel follows resizes. With the designer sizes,
            // Left = (1015 - 788) / 2 = 113 and Top = (433 - 236) / 2 = 98.
            this.panelLogin.Left = (this.ClientSize.Width - this.panelLogin.Width) / 2;
            this.panelLogin.Top = (this.ClientSize.Height - this.panelLogin.Height) / 2;
            this.panelLogin.Visible = true;
            this.textEdit_Pass.Focus();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                // Closes started without DialogResult.OK, including those from Application.Exit,
                // are cancelled. Because of this, every handler sets DialogResult before it calls
                // Close or Exit.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+F4 is reported as handled, so it never reaches the form's close handling.
            if (keyData == (Keys.F4 | Keys.Alt)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }


    public static class WallpaperHelper
    {
        #region Constantes
        private const int SPI_GETDESKWALLPAPER = 0x0073;
        #endregion

        #region DLL Imports
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, StringBuilder lpvParam, int fuWinIni);
        #endregion
        
        public static string GetWallpaperPath()
        {
            // The capacity is passed as the buffer length so that the call knows how many
            // characters it may write.
            StringBuilder path = new StringBuilder(260);
            SystemParametersInfo(SPI_GETDESKWALLPAPER, path.Capacity, path, 0);
            return path.ToString();
        }
    }
}
