/*
 * Shows a borderless, always-on-top lock form over the user's windows and keeps it open until the
 * logged-in user's password is confirmed or the program is closed. Cobrir sizes the form over the
 * non-minimized windows, and Centralizar keeps the panel centred on every resize. Desbloquear
 * checks the password through a central server connection, then checks that the user still has
 * access. Wrong passwords count toward a limit of five, after which the application exits.
 * myLiberado tells the FormClosing handler when closing is allowed.
 */
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValroZa.Sessao
{
    public class frmBloqueio : XtraForm
    {
        #region Elementos de Controle

        private PanelControl panelControl_Centro;
        private LabelControl labelControl_Titulo;
        private LabelControl labelControl_Mensagem;
        private TextEdit textEdit_Senha;
        private LabelControl labelControl_Erro;
        private SimpleButton simpleButton_Encerrar;
        private SimpleButton simpleButton_Desbloquear;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Membros

        /// <summary>
        /// Set to true before every intended close (unlock, attempt limit, Encerrar), because
        /// FormClosing cancels user closes while this is false.
        /// </summary>
        private bool myLiberado = false;
        /// <summary>
        /// Wrong-password count for the form's lifetime; nothing in this class resets it.
        /// </summary>
        private int myTentativas = 0;
        private const int cntTentativas_Maximo = 5;

        #endregion

        #region Construtor

        public frmBloqueio()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Puts focus in the password box once the form is displayed, so the user can type
            // right away.
            this.Shown += (s, e) => { textEdit_Senha.Focus(); };
            this.Resize += (s, e) => { Centralizar(); };
            // Only UserClosing is cancelled, so closes started by Application.Exit still go
            // through.
            this.FormClosing += (s, e) =>
                {
                    // Só sai com a senha certa
                    if (!myLiberado && e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
                };

            textEdit_Senha.KeyDown += (s, e) =>
                {
                    // Enter runs the same path as clicking Desbloquear.
                    if (e.KeyCode == Keys.Return) simpleButton_Desbloquear.PerformClick();
                };

            simpleButton_Desbloquear.Click += (s, e) => Desbloquear();
            simpleButton_Encerrar.Click += (s, e) => Encerrar();
        }

        #endregion

        #region Métodos/Rotinas

        private void Inicializar_Componentes()
        {
            simpleButton_Desbloquear.CALTARIX_Ajustar_Icone(Icones_16.Ok);
            simpleButton_Encerrar.CALTARIX_Ajustar_Icone(Icones_16.Fechar);

            // Both date placeholders take the moment the form is built, so the message shows when
            // the lock began.
            labelControl_Mensagem.Text = string.Format(
                "Sessão bloqueada às {0:HH:mm} de {1:dd/MM/yyyy} por {2}.\n\nPara continuar, digite a senha de {3}. Se você não é esse técnico, encerre o BrinoBex.",
                DateTime.Now, DateTime.Now, GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome, GlobalUtil.Logon.Usuario_Logado.Nome_Login);

            labelControl_Erro.Text = string.Empty;
            labelControl_Erro.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
        }

        internal void Cobrir(List<Form> listJanelas)
        {
            // Cobre as telas onde o Diag estava trabalhando
            Rectangle retBounds = Rectangle.Empty;

            foreach (Form frmItem in listJanelas)
            {
                // Janela minimizada não conta como área de trabalho
                if (frmItem.WindowState == FormWindowState.Minimized) continue;

                // Example: windows at (0,0,800,600) and (800,0,1024,768) join into (0,0,1824,768).
                retBounds = retBounds.IsEmpty ? frmItem.Bounds : Rectangle.Union(retBounds, frmItem.Bounds);
            }

            // If the list is empty or every window is minimized, the primary screen's working area
            // is covered instead.
            if (retBounds.IsEmpty) retBounds = Screen.PrimaryScreen.WorkingArea;

            this.Bounds = retBounds;
            Centralizar();
        }

        private void Centralizar()
        {
            // For an 800-wide client area: (800-460)/2 = 170, which matches the designer position.
            // Math.Max stops negative offsets when the form is smaller than the panel, for example
            // (400-460)/2 = -30 becomes 0.
            panelControl_Centro.Location = new Point(
                Math.Max(0, (this.ClientSize.Width - panelControl_Centro.Width) / 2),
                Math.Max(0, (this.ClientSize.Height - panelControl_Centro.Height) / 2));
        }

        private void Desbloquear()
        {
            string strSenha = textEdit_Senha.Text;

            // The box is cleared before any check, so the typed text is kept on no path.
            textEdit_Senha.Text = string.Empty;

            // An empty entry shows a hint and does not count as an attempt.
            if (string.IsNullOrEmpty(strSenha))
            {
                labelControl_Erro.Text = "Digite a senha.";
                textEdit_Senha.Focus();
                return;
            }

            this.UseWaitCursor = true;
            // Lets the wait cursor appear before the blocking server call.
            Application.DoEvents();

            // Confere a senha direto no servidor central
            CALTARIX.ConexaoSqlClient cnxCPDSERVER = null;

            try
            {
                cnxCPDSERVER = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                clsUsuario usuSenhaAtual = new clsUsuario(cnxCPDSERVER);

                usuSenhaAtual.Nome_Login = GlobalUtil.Logon.Usuario_Logado.Nome_Login;
                usuSenhaAtual.Senha = strSenha;

                // A failed load, or a login that resolves to a different user ID, counts as a
                // wrong attempt.
                if (!usuSenhaAtual.Carregar_Por_Login() || usuSenhaAtual.ID != GlobalUtil.Logon.Usuario_Logado.ID)
                {
                    Registrar_Tentativa_Errada();
                    return;
                }

                // Senha certa: confere se o técnico ainda tem acesso
                string strErroDessen = Util.Logon.Verificar_Acesso(usuSenhaAtual);

                // The password was right, but access was refused. This is not counted as an
                // attempt, and the form stays locked.
                if (!string.IsNullOrEmpty(strErroDessen))
                {
                    labelControl_Erro.Text = strErroDessen.Replace("\n\n", " ") + " Encerre o BrinoBex.";
                    return;
                }

                // myLiberado is set before DialogResult closes the form, so the FormClosing
                // handler does not cancel the close.
                myLiberado = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                labelControl_Erro.Text = "Não foi possível conferir a senha no servidor da CALTARIX Sistemas. Tente de novo em instantes. " + ex.Message;
            }
            finally
            {
                // Runs on every path, including the early returns, so the connection is always
                // closed with a rollback.
                if (cnxCPDSERVER != null) cnxCPDSERVER.Fechar_e_Rollback();

                this.UseWaitCursor = false;
                if (!myLiberado) textEdit_Senha.Focus();
            }
        }

        private void Registrar_Tentativa_Errada()
        {
            myTentativas++;

            // Esgotadas as tentativas, o programa é encerrado
            if (myTentativas >= cntTentativas_Maximo)
            {
                myLiberado = true;
                Application.Exit();
                return;
            }

            labelControl_Erro.Text = string.Format("Senha incorreta. Restam {0} tentativas antes de o BrinoBex ser encerrado.", cntTentativas_Maximo - myTentativas);
        }

        private void Encerrar()
        {
            // Answering No keeps the lock in place.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Encerrar o BrinoBex?\n\nTudo o que estiver aberto nele será fechado sem salvar.", this) == DialogResult.No) return;

            myLiberado = true;
            Application.Exit();
        }

        #endregion

        #region Gerado pelo Designer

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
            panelControl_Centro = new PanelControl();
            labelControl_Titulo = new LabelControl();
            labelControl_Mensagem = new LabelControl();
            textEdit_Senha = new TextEdit();
            labelControl_Erro = new LabelControl();
            simpleButton_Encerrar = new SimpleButton();
            simpleButton_Desbloquear = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)panelControl_Centro).BeginInit();
            panelControl_Centro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Centro
            // 
            panelControl_Centro.Controls.Add(labelControl_Titulo);
            panelControl_Centro.Controls.Add(labelControl_Mensagem);
            panelControl_Centro.Controls.Add(textEdit_Senha);
            panelControl_Centro.Controls.Add(labelControl_Erro);
            panelControl_Centro.Controls.Add(simpleButton_Encerrar);
            panelControl_Centro.Controls.Add(simpleButton_Desbloquear);
            panelControl_Centro.Location = new Point(170, 135);
            panelControl_Centro.Name = "panelControl_Centro";
            panelControl_Centro.Size = new Size(460, 240);
            panelControl_Centro.TabIndex = 0;
            // 
            // labelControl_Titulo
            // 
            labelControl_Titulo.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            labelControl_Titulo.Appearance.Options.UseFont = true;
            labelControl_Titulo.Location = new Point(20, 16);
            labelControl_Titulo.Name = "labelControl_Titulo";
            labelControl_Titulo.Size = new Size(180, 23);
            labelControl_Titulo.TabIndex = 0;
            labelControl_Titulo.Text = "BrinoBex bloqueado";
            // 
            // labelControl_Mensagem
            // 
            labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Mensagem.Location = new Point(20, 52);
            labelControl_Mensagem.Name = "labelControl_Mensagem";
            labelControl_Mensagem.Size = new Size(420, 52);
            labelControl_Mensagem.TabIndex = 1;
            labelControl_Mensagem.Text = "Sessão bloqueada.";
            // 
            // textEdit_Senha
            // 
            textEdit_Senha.Location = new Point(20, 130);
            textEdit_Senha.Name = "textEdit_Senha";
            textEdit_Senha.Properties.NullValuePrompt = "Senha";
            textEdit_Senha.Properties.UseSystemPasswordChar = true;
            textEdit_Senha.Size = new Size(420, 20);
            textEdit_Senha.TabIndex = 2;
            // 
            // labelControl_Erro
            // 
            labelControl_Erro.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Erro.Location = new Point(20, 158);
            labelControl_Erro.Name = "labelControl_Erro";
            labelControl_Erro.Size = new Size(420, 26);
            labelControl_Erro.TabIndex = 3;
            // 
            // simpleButton_Encerrar
            // 
            simpleButton_Encerrar.Location = new Point(20, 196);
            simpleButton_Encerrar.Name = "simpleButton_Encerrar";
            simpleButton_Encerrar.Size = new Size(160, 28);
            simpleButton_Encerrar.TabIndex = 5;
            simpleButton_Encerrar.Text = "Encerrar o BrinoBex";
            // 
            // simpleButton_Desbloquear
            // 
            simpleButton_Desbloquear.Location = new Point(310, 196);
            simpleButton_Desbloquear.Name = "simpleButton_Desbloquear";
            simpleButton_Desbloquear.Size = new Size(130, 28);
            simpleButton_Desbloquear.TabIndex = 4;
            simpleButton_Desbloquear.Text = "Desbloquear";
            // 
            // frmBloqueio
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 510);
            ControlBox = false;
            Controls.Add(panelControl_Centro);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBloqueio";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "BrinoBex bloqueado";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)panelControl_Centro).EndInit();
            panelControl_Centro.ResumeLayout(false);
            panelControl_Centro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
