/*
 * Collects a server, credentials and a starting database and turns them into a connection string
 * template. Conectar, registered as the Ok action, checks the fields and builds the string with
 * SqlConnectionStringBuilder, using "#DB" as the database. It then stores Servidor, Banco_Dados
 * and StringConexao and closes with DialogResult.OK. Until then the three properties stay empty,
 * so a cancelled dialog leaves them empty.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// The SQL editor's login: server, Windows or SQL Server authentication, and the database to start in. StringConexao
    /// is the editor's template, with "#DB" where each query puts its database.
    /// </summary>
    public class frmSQL_Editor_Login : XtraForm
    {
        private readonly TextEdit textEdit_Servidor = new TextEdit { Name = "textEdit_Servidor" };
        private readonly CheckEdit checkEdit_Autenticacao_Windows = new CheckEdit { Name = "checkEdit_Autenticacao_Windows", Text = "Autenticação do Windows" };
        private readonly TextEdit textEdit_Usuario = new TextEdit { Name = "textEdit_Usuario" };
        private readonly TextEdit textEdit_Senha = new TextEdit { Name = "textEdit_Senha" };
        /// <summary>
        /// Starts as master, the same default used when the field is left blank.
        /// </summary>
        private readonly TextEdit textEdit_Banco_Dados = new TextEdit { Name = "textEdit_Banco_Dados", Text = "master" };

        public string Servidor { get; private set; } = string.Empty;
        public string Banco_Dados { get; private set; } = string.Empty;
        public string StringConexao { get; private set; } = string.Empty;

        public frmSQL_Editor_Login()
        {
            Text = "Conectar";
            textEdit_Senha.Properties.UseSystemPasswordChar = true;
            // User and password are disabled while Windows authentication is checked; it starts
            // unchecked, so both start enabled.
            checkEdit_Autenticacao_Windows.CheckedChanged += (s, e) => { textEdit_Usuario.Enabled = textEdit_Senha.Enabled = !checkEdit_Autenticacao_Windows.Checked; };

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "tableLayoutPanel_Campos" };
            // The empty title keeps the check box in the second column, so every editor lines up
            // with its label.
            foreach (var (sTitulo, objCampo) in new (string, Control)[] { ("Servidor", textEdit_Servidor), ("", checkEdit_Autenticacao_Windows), ("Usuário", textEdit_Usuario),
                                                                           ("Senha", textEdit_Senha), ("Banco de dados", textEdit_Banco_Dados) })
            {
                objCampo.Dock = DockStyle.Fill;
                tableLayoutPanel_Campos.Controls.Add(new Label { Text = sTitulo, AutoSize = true, Anchor = AnchorStyles.Left });
                tableLayoutPanel_Campos.Controls.Add(objCampo);
            }
            Controls.Add(tableLayoutPanel_Campos);
            Size = new System.Drawing.Size(420, 240);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Conectar);
        }

        private void Conectar()
        {
            // The server is always required, and a user only without Windows authentication; the
            // password may be blank.
            if (string.IsNullOrWhiteSpace(textEdit_Servidor.Text) || (!checkEdit_Autenticacao_Windows.Checked && string.IsNullOrWhiteSpace(textEdit_Usuario.Text)))
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Informe o servidor e, sem a autenticação do Windows, o usuário.");
                return;
            }

            // The database is the literal "#DB" rather than the chosen one, so StringConexao stays
            // a template.
            SqlConnectionStringBuilder objConexao = new SqlConnectionStringBuilder { DataSource = textEdit_Servidor.Text.Trim(), InitialCatalog = "#DB" };
            if (checkEdit_Autenticacao_Windows.Checked)
            {
                // Integrated security sets no user or password, so any typed values are ignored.
                objConexao.IntegratedSecurity = true;
            }
            else
            {
                objConexao.UserID = textEdit_Usuario.Text.Trim();
                // The password is kept as typed, without trimming, unlike the user.
                objConexao.Password = textEdit_Senha.Text;
            }

            // Read back from the builder, so it holds the trimmed server name.
            Servidor = objConexao.DataSource;
            // A blank field falls back to master; for example, "  " gives master and " Vendas "
            // gives Vendas.
            Banco_Dados = string.IsNullOrWhiteSpace(textEdit_Banco_Dados.Text) ? "master" : textEdit_Banco_Dados.Text.Trim();
            StringConexao = objConexao.ConnectionString;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
