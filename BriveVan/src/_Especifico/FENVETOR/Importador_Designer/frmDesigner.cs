// Written from its callers (no part holds it): frmImportador_Designer opens it empty from "Novo" and, from
// "Detalhes", with the focused row's Nome, Nome_Loja_Virtual and URL_Loja_Virtual set before Carregar; on OK the
// list reloads. It edits one row of FENVETOR_Designer, the table the importer fills (artdes_nome is the key the
// list deletes by).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.FENVETOR.Importador_Designer
{
    public class frmDesigner : XtraForm
    {
        /// <summary>
        /// The caller sets these before Carregar and reads them after an OK close, when Salvar has
        /// written back the trimmed values it saved.
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        public string Nome_Loja_Virtual { get; set; } = string.Empty;
        public string URL_Loja_Virtual { get; set; } = string.Empty;

        /// <summary>Name of the row being edited; null while the form adds a new designer.</summary>
        private string myNome_Carregado;

        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly TextEdit textEdit_Nome_Loja_Virtual = new TextEdit();
        private readonly TextEdit textEdit_URL_Loja_Virtual = new TextEdit();

        public frmDesigner()
        {
            Text = "Designer";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 150);
            Adicionar_Campo("Nome", textEdit_Nome, 12);
            Adicionar_Campo("Nome na loja virtual", textEdit_Nome_Loja_Virtual, 52);
            Adicionar_Campo("URL na loja virtual", textEdit_URL_Loja_Virtual, 92);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        /// <summary>
        /// Each field takes 40 pixels: the caption sits at iTopo and its box at iTopo + 16, so the
        /// URL field at 92 puts its box at 108. A width of 436 leaves a 12-pixel margin on each
        /// side of the 460-wide client area.
        /// </summary>
        private void Adicionar_Campo(string sTitulo, TextEdit objTexto, int iTopo)
        {
            Controls.Add(new LabelControl { Text = sTitulo, Location = new Point(12, iTopo) });
            objTexto.Location = new Point(12, iTopo + 16);
            objTexto.Width = 436;
            Controls.Add(objTexto);
        }

        /// <summary>Shows the designer set in the properties; saving then updates that row.</summary>
        public void Carregar()
        {
            // Keeping the loaded name makes Salvar update instead of insert, and keeps the old key
            // so a renamed designer still finds its row. If Carregar is never called this stays
            // null and saving inserts a new row.
            myNome_Carregado = Nome;
            textEdit_Nome.Text = Nome;
            textEdit_Nome_Loja_Virtual.Text = Nome_Loja_Virtual;
            textEdit_URL_Loja_Virtual.Text = URL_Loja_Virtual;
        }

        private void Salvar()
        {
            // A blank or whitespace-only name stops the save before any database work, and the
            // form stays open.
            string sNome = textEdit_Nome.Text.Trim();
            if (sNome.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe o nome do designer.");
                return;
            }

            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    using (var cmd = objConexao.Conexao.CreateCommand())
                    {
                        // The update finds the row by the name as loaded, so @nome may change the
                        // key itself.
                        cmd.CommandText = myNome_Carregado == null
                            ? "INSERT INTO FENVETOR_Designer (artdes_nome, artdes_nome_loja_virtual, artdes_url_loja_virtual) VALUES (@nome, @nome_loja_virtual, @url_loja_virtual)"
                            : "UPDATE FENVETOR_Designer SET artdes_nome = @nome, artdes_nome_loja_virtual = @nome_loja_virtual, artdes_url_loja_virtual = @url_loja_virtual WHERE artdes_nome = @nome_carregado";
                        cmd.Parameters.AddWithValue("@nome", sNome);
                        cmd.Parameters.AddWithValue("@nome_loja_virtual", textEdit_Nome_Loja_Virtual.Text.Trim());
                        cmd.Parameters.AddWithValue("@url_loja_virtual", textEdit_URL_Loja_Virtual.Text.Trim());
                        // Only the UPDATE text refers to @nome_carregado, so it is added only in
                        // that case.
                        if (myNome_Carregado != null) cmd.Parameters.AddWithValue("@nome_carregado", myNome_Carregado);
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    // This runs in finally so the connection is closed even when the command
                    // throws; the exception then reaches the catch below.
                    objConexao.Fechar();
                }

                // This is reached only after ExecuteNonQuery returns, so the caller reads back
                // exactly what was written.
                Nome = sNome;
                Nome_Loja_Virtual = textEdit_Nome_Loja_Virtual.Text.Trim();
                URL_Loja_Virtual = textEdit_URL_Loja_Virtual.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any failure while connecting, executing or closing ends here. DialogResult is
                // not set to OK, so the form stays open for another try.
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}
