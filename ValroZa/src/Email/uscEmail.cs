/*
 * Builds a small SMTP test form: six editors and a button are laid out in a two-column table. The
 * button runs Enviar, which reads the fields at click time, sends one message and reports success
 * or the exception's text through Util.Mensagem. No field is checked before sending, so an empty
 * host or address shows up as an exception caught in Enviar.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using BriveVan.Global;
using DevExpress.XtraEditors;

namespace ValroZa.Email
{
    /// <summary>
    /// Missing from the first commit (frmPrincipal's "Teste de E-mail" panel, behind
    /// Acesso_Teste_Email): sends a test message through an SMTP account.
    /// </summary>
    public class uscEmail : XtraUserControl
    {
        private readonly TextEdit textEdit_Host = new TextEdit { Name = "textEdit_Host" };
        private readonly SpinEdit spinEdit_Porta = new SpinEdit { Name = "spinEdit_Porta" };
        private readonly TextEdit textEdit_Usuario = new TextEdit { Name = "textEdit_Usuario" };
        private readonly TextEdit textEdit_Senha = new TextEdit { Name = "textEdit_Senha" };
        private readonly TextEdit textEdit_Origem = new TextEdit { Name = "textEdit_Origem" };
        private readonly TextEdit textEdit_Destino = new TextEdit { Name = "textEdit_Destino" };
        private readonly SimpleButton simpleButton_Enviar = new SimpleButton { Name = "simpleButton_Enviar", Text = "Enviar teste" };

        public uscEmail()
        {
            // The spin editor holds a decimal, so the default port is given as 587m; Enviar
            // converts Value back to int.
            spinEdit_Porta.EditValue = 587m;
            textEdit_Senha.Properties.UseSystemPasswordChar = true;
            TableLayoutPanel tabela = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            Adicionar(tabela, "Servidor SMTP:", textEdit_Host);
            Adicionar(tabela, "Porta:", spinEdit_Porta);
            Adicionar(tabela, "Usuário:", textEdit_Usuario);
            Adicionar(tabela, "Senha:", textEdit_Senha);
            Adicionar(tabela, "De:", textEdit_Origem);
            Adicionar(tabela, "Para:", textEdit_Destino);
            // After the six Adicionar calls RowCount is 6, so the button goes to column 1 of row
            // index 6, just under the last editor.
            tabela.Controls.Add(simpleButton_Enviar, 1, tabela.RowCount);
            Controls.Add(tabela);
            simpleButton_Enviar.Click += (s, e) => Enviar();
        }

        private static void Adicionar(TableLayoutPanel tabela, string sRotulo, Control objCampo)
        {
            objCampo.Width = 300;
            // Each call puts its label and field on row RowCount and then increments it, so the
            // calls stack in order: the first goes to row 0, the next to row 1, and so on.
            tabela.Controls.Add(new LabelControl { Text = sRotulo }, 0, tabela.RowCount);
            tabela.Controls.Add(objCampo, 1, tabela.RowCount);
            tabela.RowCount++;
        }

        private void Enviar()
        {
            try
            {
                // The client and the message are both disposed when the block ends, before the
                // success message is shown. An address that MailMessage cannot parse makes the
                // constructor throw, which lands in the catch.
                using (SmtpClient objCliente = new SmtpClient(textEdit_Host.Text.Trim(), Convert.ToInt32(spinEdit_Porta.Value)))
                using (MailMessage objMensagem = new MailMessage(textEdit_Origem.Text.Trim(), textEdit_Destino.Text.Trim()))
                {
                    objMensagem.Subject = "Teste de e-mail";
                    objMensagem.Body = $"Teste de e-mail enviado pelo {GlobalUtil.Titulo_Sistema} em {DateTime.Now:dd/MM/yyyy HH:mm:ss}.";
                    // The user name is trimmed but the password is passed as typed.
                    objCliente.Credentials = new NetworkCredential(textEdit_Usuario.Text.Trim(), textEdit_Senha.Text);
                    // SSL is always on, so the server must accept a secure connection on the
                    // chosen port.
                    objCliente.EnableSsl = true;
                    objCliente.Send(objMensagem);
                }
                Util.Mensagem.Exibir_Informacao("E-mail de teste enviado para " + textEdit_Destino.Text.Trim() + ".", this);
            }
            catch (Exception ex)
            {
                // Any failure, such as connection, authentication or address format, is shown with
                // the exception's own text, and nothing is rethrown.
                Util.Mensagem.Exibir_Erro("O e-mail de teste não foi enviado. " + ex.Message, this);
            }
        }
    }
}
