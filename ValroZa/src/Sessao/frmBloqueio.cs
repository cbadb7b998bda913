using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using Util;

namespace ValroZa.Sessao
{
    public partial class frmBloqueio : DevExpress.XtraEditors.XtraForm
    {
        //* Até quantas erradas o balcão aceita antes de encerrar o BrinoBex.
        private const int cntTentativas_Maximo = 5;

        //* True quando a senha confere e a tela pode fechar; qualquer outro caminho trava o fechamento.
        private bool myLiberado = false;
        private int myTentativas = 0;

        //* Monta a tela que tampa o espaço de trabalho e fica esperando a senha do técnico.
        //* É quem liga os eventos: foco na senha ao abrir, conferência, encerramento e trava do X.
        public frmBloqueio()
        {
            InitializeComponent();
            Inicializar_Componentes();

            Shown += delegate(object sender, EventArgs e) { textEdit_Senha.Focus(); };
            Resize += delegate(object sender, EventArgs e) { Centralizar(); };

            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Only a close started by the user is blocked; closes from Application.Exit or
                // from Windows pass through even while the screen is locked.
                if (myLiberado == false && e.CloseReason == CloseReason.UserClosing)
                    e.Cancel = true; //* Só a senha confirmada libera.
            };

            textEdit_Senha.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                    simpleButton_Desbloquear.PerformClick(); //* Enter dispara o botão e segue o mesmo rito do clique.
            };

            simpleButton_Desbloquear.Click += delegate(object sender, EventArgs e) { Desbloquear(); };
            simpleButton_Encerrar.Click += delegate(object sender, EventArgs e) { Encerrar(); };
        }

        private void Inicializar_Componentes()
        {
            simpleButton_Desbloquear.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Ok);
            simpleButton_Encerrar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar);
            labelControl_Mensagem.Text = string.Format(
                "Sessão bloqueada às {0:HH:mm} de {1:dd/MM/yyyy} por {2}.\n\nPara continuar, digite a senha de {3}. Se você não é esse técnico, encerre o BrinoBex.",
                DateTime.Now, DateTime.Now, GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome, GlobalUtil.Logon.Usuario_Logado.Nome_Login);
            labelControl_Erro.Text = string.Empty;
            labelControl_Erro.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical; //* Avisos da conferência aparecem em vermelho.
        }

        //* Cobre com a tela o mesmo retângulo que envolve o que estiver aberto no espaço de trabalho.
        //* Sem nada aberto, cobre a área de trabalho da tela principal.
        internal void Cobrir(List<Form> listJanelas)
        {
            Rectangle retCobertura = Rectangle.Empty;
            foreach (Form frmJanela in listJanelas)
                if (frmJanela.WindowState != FormWindowState.Minimized)
                    retCobertura = retCobertura.IsEmpty ? frmJanela.Bounds : Rectangle.Union(retCobertura, frmJanela.Bounds);
            if (retCobertura.IsEmpty)
                retCobertura = Screen.PrimaryScreen.WorkingArea;
            Bounds = retCobertura;
            Centralizar();
        }

        private void Centralizar()
        {
            // Math.Max keeps the panel inside the form when the form is smaller than it. With the
            // designer's 800x510 client area, the panel lands at (170,135).
            panelControl_Centro.Location = new Point(
                Math.Max(0, (ClientSize.Width - panelControl_Centro.Width) / 2),
                Math.Max(0, (ClientSize.Height - panelControl_Centro.Height) / 2));
        }

        //* Confere a senha do técnico logado no CALTARIXAdmin, no servidor da CALTARIX Sistemas.
        //* Exige o mesmo usuário e acesso liberado: cumprido o teste, libera a tela.
        private void Desbloquear()
        {
            string strSenha = textEdit_Senha.Text;
            textEdit_Senha.Text = string.Empty; //* Senha em branco após a leitura, certo ou errado.
            if (string.IsNullOrEmpty(strSenha))
            {
                labelControl_Erro.Text = "Digite a senha.";
                textEdit_Senha.Focus();
                return;
            }
            UseWaitCursor = true;
            Application.DoEvents(); //* A ampulheta aparece antes da consulta sair.
            ConexaoSqlClient connAdmin = null;
            try
            {
                connAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                clsUsuario objUsuario = new clsUsuario(connAdmin);
                objUsuario.Nome_Login = GlobalUtil.Logon.Usuario_Logado.Nome_Login;
                objUsuario.Senha = strSenha;
                // The loaded ID must match the logged-in user, so a correct password for any other
                // account never unlocks this session.
                if (objUsuario.Carregar_Por_Login() == false || objUsuario.ID != GlobalUtil.Logon.Usuario_Logado.ID)
                {
                    //* Mensagem idêntica para senha errada e para usuário que não confere: não vaza que o login existe.
                    Registrar_Tentativa_Errada();
                    return;
                }

                //* Senha certa continua sujeita ao mesmo filtro do login.
                string strProblema = Logon.Verificar_Acesso(objUsuario);
                if (string.IsNullOrEmpty(strProblema) == false)
                {
                    // An access problem neither unlocks the screen nor counts as a wrong try.
                    labelControl_Erro.Text = strProblema.Replace("\n\n", " ") + " Encerre o BrinoBex.";
                    return;
                }

                // This must be set before DialogResult, because setting DialogResult closes the
                // form and the FormClosing handler checks this flag.
                myLiberado = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                labelControl_Erro.Text = "Não foi possível conferir a senha no servidor da CALTARIX Sistemas. Tente de novo em instantes. " + ex.Message;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns.
                connAdmin?.Fechar_e_Rollback(); //* Consultas, nunca alterações.
                UseWaitCursor = false;
                if (myLiberado == false)
                    textEdit_Senha.Focus(); //* Toda tentativa frustrada devolve o cursor para a senha.
            }
        }

        private void Registrar_Tentativa_Errada()
        {
            myTentativas = myTentativas + 1;
            // Five tries in all: after the fourth wrong password the message says 1 remains, and
            // the fifth closes the tool. Only a failed login lookup or an ID mismatch counts;
            // empty input, server errors and access denials never add to the count.
            if (myTentativas >= cntTentativas_Maximo)
            {
                // Marking the screen as released keeps the finally block in Desbloquear from
                // putting focus back on the password box while the tool exits.
                myLiberado = true;
                Application.Exit();
                return;
            }
            labelControl_Erro.Text = string.Format("Senha incorreta. Restam {0} tentativas antes de o BrinoBex ser encerrado.", cntTentativas_Maximo - myTentativas);
        }

        //* Somente após a confirmação do técnico, encerra o BrinoBex inteiro.
        private void Encerrar()
        {
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Encerrar o BrinoBex?\n\nTudo o que estiver aberto nele será fechado sem salvar.", this) == DialogResult.No)
                return;
            myLiberado = true;
            Application.Exit();
        }
    }
}
