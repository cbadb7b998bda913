/*
 * Runs the login dialog. On load it fills the language list, reads the database entries from an
 * XML file next to the executable, and restores the last company and user from the registry, with
 * values passed to the constructor taking precedence. Logging in can happen through the button,
 * the Enter key in the password box, or automatically once the form is shown if a user and
 * password are already filled in. A successful login sets DialogResult to OK. Changing the
 * language sets it to Retry instead. Picking a token file can also end the dialog with OK.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using BriveVan.Global;
using CALTARIX.Winforms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using System.Globalization;
using System.Threading;

namespace BriveVan
{
    public partial class frmLogin : XtraForm
    {
        /// <summary>
        /// True while Inicializar_Componentes fills and selects the language list. While it is set,
        /// the language SelectedIndexChanged handler returns at once, so it does not change the
        /// culture or set DialogResult.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// The suggested values are stored before InitializeComponent runs. frmLogin_Load reads
        /// them after the registry values have been restored, so they override those values.
        /// </summary>
        public frmLogin(clsDatabase database, string user, string pass)
        {
            myDatabaseSugerido = database;
            myUserSugerido     = user;
            myPassSugerido     = pass;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The company SelectedIndexChanged handler is attached before
        /// Carregar_Banco_Dados, so each index set while loading copies that entry into the SQL
        /// fields on the connection tab.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();



            // If a user name is already filled in, the caret goes to the password box so the user
            // only has to type the password.
            this.Activated += (s, _) =>
            {
                if (!string.IsNullOrWhiteSpace(textEdit_Usuario.Text))
                    textEdit_Senha.Focus();
                else
                    textEdit_Usuario.Focus();
            };

            // This auto-login runs only when both boxes are filled, for example when the
            // constructor received both a user and a password. A saved user name alone does not
            // trigger it.
            this.Shown += (s, _) =>
            {
                if (!string.IsNullOrWhiteSpace(textEdit_Usuario.Text) && !string.IsNullOrWhiteSpace(textEdit_Senha.Text))
                    Efetuar_Login();
            };
            textEdit_Usuario.KeyDown += (s, _) =>
            {
                // A KeyValue of 13 is the Enter key. Enter moves from the company list to the user
                // box, then to the password box, and in the password box it submits the login.
                if (_.KeyValue == 13)
                    textEdit_Senha.Focus();
            };
            textEdit_Senha.KeyDown += (s, _) =>
            {
                if (_.KeyValue == 13)
                    Efetuar_Login();
            };
            comboBoxEdit_Empresa.KeyDown += (s, _) =>
            {
                if (_.KeyValue == 13)
                    textEdit_Usuario.Focus();
            };

            simpleButton_Login.Click += (s, _) => Efetuar_Login();
            // Exits the whole application rather than only closing the dialog. The designer also
            // makes this the form's CancelButton, so Escape clicks it.
            simpleButton_Sair.Click += (s, _) => Application.Exit();
            simpleButton_Token.Click += (s, _) =>
            {
                xtraOpenFileDialog_Token.Filter = "CALTARIX Token (*.cpdtoken)|*.cpdtoken";
                xtraOpenFileDialog_Token.Title = BriveVan.Idiomas.Mensagens_Telas.frmLogin___Token_Titulo;
                xtraOpenFileDialog_Token.FileName = string.Empty;
                if (xtraOpenFileDialog_Token.ShowDialog() == DialogResult.OK)
                {
                    // The dialog closes with OK only when the token logon reports success. If it
                    // fails, or the file dialog is cancelled, the form stays open.
                    if (Util.Logon.Registrar_Logon_Token_Interativo(xtraOpenFileDialog_Token.FileName))
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            };
            comboBoxEdit_Empresa.SelectedIndexChanged += comboBoxEdit_Empresa_SelectedIndexChanged;
            imageComboBoxEdit_Idioma.SelectedIndexChanged += (_ ,  ee) =>
            {
                if (myCarregando)
                    return;

                // EditValue holds the culture name given to each item in Inicializar_Componentes,
                // such as "en".
                CultureInfo culture = CultureInfo.GetCultureInfo(imageComboBoxEdit_Idioma.EditValue.ToString());

                // Update the current threads culture
                Thread.CurrentThread.CurrentUICulture = culture;
                // Update the default culture of newly created threads
                CultureInfo.DefaultThreadCurrentUICulture = culture;
                // Update the culture of the currently running application
                CultureInfo.CurrentUICulture = culture;

                // The chosen culture is saved to the registry. For a modally shown form, assigning
                // Retry closes the dialog and returns Retry to the caller.
                Registro.Setar("ATMOS_CurrentUICulture", imageComboBoxEdit_Idioma.EditValue.ToString());
                this.DialogResult = DialogResult.Retry;
            };
            Carregar_Banco_Dados();
            #region Valores iniciais

            try
            {
                // The saved index comes back as text. Conversion failures, such as a missing
                // value, are swallowed and leave the index set by Carregar_Banco_Dados.
                comboBoxEdit_Empresa.SelectedIndex = Convert.ToInt16(Registro.Pegar(this.Name + ".comboBoxEdit_Empresa.SelectedIndex"));
            }
            catch { }

            #region Caso não tenha anteriormente
            // Covers a stored value of -1, which would otherwise leave no company selected even
            // though entries exist.
            if (comboBoxEdit_Empresa.SelectedIndex == -1 && comboBoxEdit_Empresa.Properties.Items.Count > 0)
            {
                comboBoxEdit_Empresa.SelectedIndex = 0;
            }
            #endregion
            try
            {
                textEdit_Usuario.Text = Registro.Pegar(this.Name + ".textEdit_Usuario.textEdit_Usuario");
            }
            catch { }

            if (myDatabaseSugerido != null)
            {
                // Entries are matched by database name only. If no entry has that name, the
                // restored or default selection is kept.
                int index = comboBoxEdit_Empresa.Properties.Items.Cast<clsDatabase>().ToList().FindIndex((x) => x.BancoDados == myDatabaseSugerido.BancoDados);
                if (index >= 0)
                {
                    comboBoxEdit_Empresa.SelectedIndex = index;
                }
            }

            if (!myUserSugerido.IsNullOrWhiteSpace())
                textEdit_Usuario.Text = myUserSugerido;
            if (!myPassSugerido.IsNullOrWhiteSpace())
                textEdit_Senha.Text = myPassSugerido;
            #endregion
        }
        /// <summary>
        /// Suggested database, user and password from the constructor. Only non-empty values are
        /// applied during load.
        /// </summary>
        private clsDatabase myDatabaseSugerido;
        private string myUserSugerido;
        private string myPassSugerido;
        /// <summary>
        /// Copies the selected entry's connection data into the connection tab. Efetuar_Login reads
        /// those text boxes, not the entry itself, so edits made on that tab are the values used to
        /// connect.
        /// </summary>
        private void comboBoxEdit_Empresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsDatabase item = comboBoxEdit_Empresa.SelectedItem as clsDatabase;
            if (item != null)
            {
                textEdit_SQL_Database.Text = item.BancoDados;
                textEdit_SQL_Server.Text = item.Servidor;
                textEdit_SQL_User.Text = item.Usuario;
                textEdit_SQL_Pass.Text = item.Senha;
            }
        }
        /// <summary>
        /// An entry with a Hostname is listed only if that text contains this computer's name,
        /// ignoring case. For example, Hostname "PC01;PC02" on computer "pc02" is kept, while on
        /// "PC03" it is dropped. An entry with an empty Hostname is always listed.
        /// </summary>
        private void Carregar_Banco_Dados()
        {
            List<clsDatabase> lista = GlobalUtil.Logon.Ler_XML(Application.StartupPath);
            comboBoxEdit_Empresa.Properties.Items.BeginUpdate();
            comboBoxEdit_Empresa.Properties.Items.Clear();
            foreach (clsDatabase item in lista)
            {
                bool valido = true;
                if (!item.Hostname.IsNullOrWhiteSpace())
                {
                    if (item.Hostname.ToUpper().IndexOf(SystemInformation.ComputerName.ToUpper()) < 0) valido = false;
                }
                if (valido) comboBoxEdit_Empresa.Properties.Items.Add(item);
            }
            comboBoxEdit_Empresa.Properties.Items.EndUpdate();
            if (comboBoxEdit_Empresa.Properties.Items.Count > 0)
                comboBoxEdit_Empresa.SelectedIndex = 0;
        }
        /// <summary>
        /// The language items are added here and not in the designer, so their captions come from
        /// the current resource culture.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.myCarregando = true;
            #region Visuais
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_32.Atmos_1.GetHicon());
            pictureBox1.Image = Properties.Resources.Atmos_1_48x48;
            this.Text = BriveVan.Idiomas.Mensagens_Telas.frmLogin___Titulo_Janela;
 
            textEdit_Host.Text = SystemInformation.ComputerName + " | " + WindowsIdentity.GetCurrent().Name;

            marqueeProgressBarControl_Login.Properties.Stopped = true;

            labelControl_Titulo.Text = GlobalUtil.Titulo_Sistema;
            labelControl_Compilacao.Text = GlobalUtil.Compilacao;

            xtraTabPage_Login.Image = CALTARIX.Resources.Icones_16.Usuario_Senha;

            simpleButton_Token.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Token_1, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            pictureBox_CALTARIX.Image = CALTARIX.Resources.Icones_Diversos.Logo_Full_Color_120x27;

            imageComboBoxEdit_Idioma.Properties.SmallImages = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            imageComboBoxEdit_Idioma.Properties.Items.Add(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00043, "pt-BR", 165);
            imageComboBoxEdit_Idioma.Properties.Items.Add(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00044, "en"   , 167);
            imageComboBoxEdit_Idioma.Properties.Items.Add(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00079, "es"   , 166);

            // Only exact culture names match. A UI culture of "en-US" matches none of the three
            // names, so the first item stays selected.
            imageComboBoxEdit_Idioma.SelectedIndex = 0;
            if (    Thread.CurrentThread.CurrentUICulture.Name == "pt-BR") imageComboBoxEdit_Idioma.SelectedIndex = 0;
            if (    Thread.CurrentThread.CurrentUICulture.Name == "en"   ) imageComboBoxEdit_Idioma.SelectedIndex = 1;
            if (    Thread.CurrentThread.CurrentUICulture.Name == "es"   ) imageComboBoxEdit_Idioma.SelectedIndex = 2;
            this.myCarregando = false;
            #endregion
        }
        /// <summary>
        /// Every exit path stops the marquee and calls CALTARIX_Trabalho_Descansar, undoing the two
        /// calls at the start. Only the success path sets DialogResult.
        /// </summary>
        private void Efetuar_Login()
        {
            this.CALTARIX_Trabalho_Iniciar();
            marqueeProgressBarControl_Login.Properties.Stopped = false;

            // Lets the form repaint, so the progress marquee shows before the blocking connection
            // and logon calls.
            Application.DoEvents();
            if (!Validar_Campos())
            {
                marqueeProgressBarControl_Login.Properties.Stopped = true;
                this.CALTARIX_Trabalho_Descansar();
                return;
            }
            try
            {
                try
                {
                    // The company index and user name are saved before the credentials are
                    // checked. They are therefore stored even when the login then fails.
                    Registro.Setar(this.Name + ".comboBoxEdit_Empresa.SelectedIndex", comboBoxEdit_Empresa.SelectedIndex.ToString());
                }
                catch { }
                try
                {
                    Registro.Setar(this.Name + ".textEdit_Usuario.textEdit_Usuario", textEdit_Usuario.Text);
                }
                catch { }

                // These four values are copied onto Util.Logon before String_Conexao is read on
                // the next step.
                Util.Logon.SQL_Banco_Dados = textEdit_SQL_Database.Text;
                Util.Logon.SQL_Servidor = textEdit_SQL_Server.Text;
                Util.Logon.SQL_Usuario = textEdit_SQL_User.Text;
                Util.Logon.SQL_Senha = textEdit_SQL_Pass.Text;

                #region Cria conexão para verificação do usuário e senha

                CALTARIX.ConexaoSqlClient cn = null;
                try
                {
                    cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                }
                catch (Exception expSQL)
                {
                    Util.Mensagem.Exibir_Erro(string.Format("{0}\n\n{1}", BriveVan.Idiomas.Mensagens_Telas.frmLogin___SemConexao, expSQL.Message));
                    marqueeProgressBarControl_Login.Properties.Stopped = true;
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }

                #endregion

                string mensagem;
                // The user name and password are trimmed before they are checked. If the logon
                // returns no message, a generic invalid-credentials text is shown, with "\n\n"
                // filled into its placeholder.
                if (!Util.Logon.Registrar_Logon(cn, textEdit_Usuario.Text.Trim(), textEdit_Senha.Text.Trim(), out mensagem))
                {
                    if (mensagem != string.Empty)
                        Util.Mensagem.Exibir_Aviso(mensagem);
                    else
                        Util.Mensagem.Exibir_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.frmLogin___UsuarioSenhaInvalido, "\n\n"));
                    marqueeProgressBarControl_Login.Properties.Stopped = true;
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }

                #region Verificação se o sistema está autorizado a execução pelas restrições

                // This check runs after a successful logon. A non-null result blocks entry, shows
                // its HTML message, and logs the session off again.
                var restricao = Util.Seguranca.Verificar_Autorizacao_Por_Build(cn);

                if (restricao != null)
                {
                    string Titulo = BriveVan.Idiomas.Mensagens_Telas.frmLogin___Restricao_Titulo;
                    string Instrucoes = BriveVan.Idiomas.Mensagens_Telas.frmLogin___Restricao_Instrucoes;
                    caltarixFormularios.CALTARIX_Exibir_Janela_HTML(Titulo, Instrucoes, restricao.Mensagem_Admin_HTML);
                    marqueeProgressBarControl_Login.Properties.Stopped = true;
                    Util.Logon.Logoff();
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }
                #endregion

                // The connection is closed here, on the success path, before the dialog closes
                // with OK.
                cn.Fechar();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception not handled above, whether from the registry writes, the logon or
                // the restriction check, is shown as a connection error. The form stays open so
                // the user can try again.
                Util.Mensagem.Exibir_Erro(string.Format("{0}\n\n{1}", BriveVan.Idiomas.Mensagens_Telas.frmLogin___SemConexao,ex.Message));
                marqueeProgressBarControl_Login.Properties.Stopped = true;
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Both boxes are always checked, so both can show an error icon at the same time. Errors
        /// from a previous attempt are cleared first.
        /// </summary>
        private bool Validar_Campos()
        {
            bool valido = true;
            dxErrorProvider_Login.ClearErrors();
            if (string.IsNullOrWhiteSpace(textEdit_Usuario.Text))
            {
                dxErrorProvider_Login.SetIconAlignment(textEdit_Usuario, ErrorIconAlignment.MiddleLeft);
                dxErrorProvider_Login.SetError(textEdit_Usuario, Idiomas.Mensagens_Telas.frmLogin___CampoVazio, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                valido = false;
            }
            if (string.IsNullOrWhiteSpace(textEdit_Senha.Text))
            {
                dxErrorProvider_Login.SetIconAlignment(textEdit_Senha, ErrorIconAlignment.MiddleLeft);
                dxErrorProvider_Login.SetError(textEdit_Senha, Idiomas.Mensagens_Telas.frmLogin___CampoVazio, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                valido = false;
            }
            return valido;
        }
    }
}
