using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using ValroZa.Sessao;

namespace ValroZa.Login
{
    /// <summary>
    /// Missing from the first commit (written from frmPrincipal, frmBloqueio and clsMaquina_Segura):
    /// the logon panel frmPrincipal shows at start. The technician's login and password are checked
    /// in CALTARIXAdmin (clsUsuario.Carregar_Por_Login), then the same access filter frmBloqueio
    /// applies (Util.Logon.Verificar_Acesso); the session is opened there and CALTARIX_Logon hands
    /// frmPrincipal the rights of the user and whether this is his secure machine.
    /// </summary>
    public class uscLogin : XtraUserControl
    {
        public event EventHandler<Direitos_EventArgs> CALTARIX_Logon;

        private readonly TextEdit textEdit_Usuario = new TextEdit { Name = "textEdit_Usuario" };
        private readonly TextEdit textEdit_Senha = new TextEdit { Name = "textEdit_Senha" };
        private readonly SimpleButton simpleButton_Entrar = new SimpleButton { Name = "simpleButton_Entrar", Text = "Entrar" };
        private readonly LabelControl labelControl_Aviso = new LabelControl { Name = "labelControl_Aviso" };
        private readonly LabelControl labelControl_Erro = new LabelControl { Name = "labelControl_Erro" };

        public uscLogin()
        {
            textEdit_Senha.Properties.UseSystemPasswordChar = true;
            labelControl_Erro.Appearance.ForeColor = Color.Red;

            TableLayoutPanel tabela = new TableLayoutPanel { Name = "tableLayoutPanel_Login", ColumnCount = 2, AutoSize = true, Anchor = AnchorStyles.None };
            tabela.Controls.Add(new LabelControl { Text = "Usuário:" }, 0, 0);
            tabela.Controls.Add(textEdit_Usuario, 1, 0);
            tabela.Controls.Add(new LabelControl { Text = "Senha:" }, 0, 1);
            tabela.Controls.Add(textEdit_Senha, 1, 1);
            tabela.Controls.Add(simpleButton_Entrar, 1, 2);
            tabela.Controls.Add(labelControl_Aviso, 1, 3);
            tabela.Controls.Add(labelControl_Erro, 1, 4);
            textEdit_Usuario.Width = textEdit_Senha.Width = 220;
            Controls.Add(tabela);
            Resize += (s, e) => tabela.Location = new Point(Math.Max(0, (Width - tabela.Width) / 2), Math.Max(0, (Height - tabela.Height) / 2));

            textEdit_Senha.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) simpleButton_Entrar.PerformClick(); };
            simpleButton_Entrar.Click += (s, e) => Entrar();

            // A secure machine, or a pending request for one, is told before the password.
            Load += (s, e) => labelControl_Aviso.Text = clsMaquina_Segura.Aviso_Login(out string _);
        }

        private void Entrar()
        {
            labelControl_Erro.Text = string.Empty;
            if (textEdit_Usuario.Text.Trim() == string.Empty || textEdit_Senha.Text == string.Empty)
            {
                labelControl_Erro.Text = "Digite o usuário e a senha.";
                return;
            }

            Direitos_EventArgs objDireitos;
            ConexaoSqlClient connAdmin = null;
            UseWaitCursor = true;
            try
            {
                connAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                clsUsuario objUsuario = new clsUsuario(connAdmin)
                {
                    Nome_Login = textEdit_Usuario.Text.Trim(),
                    Senha = textEdit_Senha.Text
                };
                textEdit_Senha.Text = string.Empty;

                if (objUsuario.Carregar_Por_Login() == false)
                {
                    labelControl_Erro.Text = "Usuário ou senha inválidos.";
                    return;
                }

                string sProblema = Util.Logon.Verificar_Acesso(objUsuario);
                if (string.IsNullOrEmpty(sProblema) == false)
                {
                    labelControl_Erro.Text = sProblema;
                    return;
                }

                objDireitos = Util.Logon.Pegar_Direitos(objUsuario);
                // The caption of the main window reads the employee after this connection closes.
                _ = objUsuario.Funcionario;

                GlobalUtil.Logon.Usuario_Logado = objUsuario;
                GlobalUtil.Sessao.Criar_Sessao(connAdmin, null, true, Environment.MachineName);
                connAdmin.Fechar();
                connAdmin = null;
            }
            catch (Exception ex)
            {
                labelControl_Erro.Text = "Não foi possível entrar no servidor da CALTARIX Sistemas. " + ex.Message;
                return;
            }
            finally
            {
                // A refused logon only read: nothing of it stays.
                connAdmin?.Fechar_e_Rollback();
                UseWaitCursor = false;
            }

            objDireitos.Maquina_Segura = clsMaquina_Segura.Avaliar_Login();
            CALTARIX_Logon?.Invoke(this, objDireitos);
        }
    }
}
