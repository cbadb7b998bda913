/*
 * Exercises the SQL editor's script handling from parsing to running. Separar_Lotes turns a script
 * into batches, each with its text, its first editor line and its repeat count. Executar_Script
 * runs those batches over a connection wrapper, stops at the first failure and fills
 * Resultado_Erros and Resultado_Log_Execucao; a SQLRun_Cancelar handler that sets Cancelar stops
 * it before the first batch. The login form builds the connection template the editor uses, with
 * #DB standing for the database, and the procedure editor splits its text into batches when it
 * saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using BriveVan.Componentes.SQL_Editor;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The SQL editor's script runner: batches split at GO, errors mapped back to editor lines.</summary>
    public class SqlEditorTests
    {
        [Fact]
        public void Script_is_split_into_batches_at_GO_lines()
        {
            string sScript = "SELECT 1\r\nSELECT 2\r\nGO\r\nPRINT 'x'\r\ngo 3 -- three times\r\nUPDATE t SET a = 1\r\nGO 0";

            var lLotes = SQLRun.Separar_Lotes(sScript);

            Assert.Equal(4, lLotes.Count);
            Assert.Equal("SELECT 1\r\nSELECT 2", lLotes[0].Texto);
            Assert.Equal(1, lLotes[0].Linha_Inicial);
            Assert.Equal("PRINT 'x'", lLotes[1].Texto);
            Assert.Equal(4, lLotes[1].Linha_Inicial);
            Assert.Equal(3, lLotes[1].Repeticoes);
            Assert.Equal(6, lLotes[2].Linha_Inicial);
            Assert.Equal(1, lLotes[2].Repeticoes);   // GO 0 runs once
            Assert.Equal(string.Empty, lLotes[3].Texto);
        }

        [Fact]
        public void GO_inside_text_comments_or_brackets_does_not_split()
        {
            string sScript = string.Join("\n",
                "SELECT 'a",
                "GO",
                "b' AS [x",
                "GO",
                "y]",
                "/* outer /* inner */",
                "GO",
                "*/",
                "SELECT 1 -- GO",
                "GO");

            var lLotes = SQLRun.Separar_Lotes(sScript);

            Assert.Equal(2, lLotes.Count);
            // The input uses bare \n, yet the batch text splits on \r\n into 9 lines, so the lines
            // are rejoined with CRLF.
            Assert.Equal(9, lLotes[0].Texto.Split(new[] { "\r\n" }, StringSplitOptions.None).Length);
            Assert.Equal(11, lLotes[1].Linha_Inicial);
        }

        [Fact]
        public void Blank_lines_at_the_start_of_a_batch_are_kept_so_its_lines_match_the_editor()
        {
            var lLotes = SQLRun.Separar_Lotes("SELECT 1\r\nGO\r\n\r\nSELECT 2");

            Assert.Equal(3, lLotes[1].Linha_Inicial);
            Assert.Equal("\r\nSELECT 2", lLotes[1].Texto);
        }

        [Fact]
        public void A_batch_that_cannot_run_stops_the_script_and_is_reported_at_its_editor_line()
        {
            // The connection is never opened: the first batch fails with a non-server error.
            var objConexao = new CALTARIX.ConexaoSqlClient(new SqlConnection("Server=localhost;Connect Timeout=1"));
            // CALTARIX_Linha_Inicial_Editor is the editor line the script text begins on, and it
            // is added to batch-relative line numbers.
            var objRun = new SQLRun(objConexao) { CALTARIX_Linha_Inicial_Editor = 10 };

            Exception exRetorno = objRun.Executar_Script("\r\nGO\r\n\r\nSELECT 1\r\nGO\r\nSELECT 2");

            // A failing batch does not make Executar_Script return an exception; the failure goes
            // into Resultado_Erros instead.
            Assert.Null(exRetorno);
            var oErro = Assert.Single(objRun.Resultado_Erros);
            Assert.Equal(2, oErro.Lote);
            Assert.Equal(12, oErro.Linha);   // editor line 10 + batch start 3 - 1
            // An error that did not come from the server carries number 0.
            Assert.Equal(0, oErro.Numero);
            Assert.Contains(objRun.Resultado_Log_Execucao, e => !e.Sucesso);
            // Nothing after the failing batch runs, so SELECT 2 never reaches the execution log.
            Assert.DoesNotContain(objRun.Resultado_Log_Execucao, e => e.Script == "SELECT 2");
        }

        [Fact]
        public void A_cancel_asked_before_the_first_batch_runs_nothing()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(new SqlConnection("Server=localhost;Connect Timeout=1"));
            var objRun = new SQLRun(objConexao);
            objRun.SQLRun_Cancelar += (s, e) => e.Cancelar = true;

            objRun.Executar_Script("SELECT 1\r\nGO\r\nSELECT 2");

            // A cancel from the handler marks the run Cancelado and leaves both result lists
            // empty.
            Assert.True(objRun.Cancelado);
            Assert.Empty(objRun.Resultado_Erros);
            Assert.Empty(objRun.Resultado_Log_Execucao);
        }

        [Fact]
        public void The_login_builds_the_editors_connection_template_and_refuses_a_missing_server_or_user()
        {
            // The form is driven through its named fields and its confirmation button. Warnings
            // arrive through the global Executar_Exibir_Aviso event, which is hooked here and
            // unhooked in finally because GlobalUtil is process-wide.
            using (var frm = new frmSQL_Editor_Login())
            {
                frm.Show();
                Control Campo(string sNome) => frm.Controls.Find(sNome, true)[0];
                SimpleButton objConectar = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm);
                string sAviso = null;
                EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHost = (s, e) => sAviso = e.Mensagem;
                GlobalUtil.Mensagem.Executar_Exibir_Aviso += objHost;
                try
                {
                    Campo("textEdit_Servidor").Text = "localhost";
                    objConectar.PerformClick();   // SQL Server authentication without a user
                    Assert.NotNull(sAviso);
                    // A refused login leaves DialogResult at None, so the form stays open for
                    // correction.
                    Assert.Equal(DialogResult.None, frm.DialogResult);

                    Campo("textEdit_Usuario").Text = "sa";
                    // The password holds ";" and "'", so reading it back intact proves it was
                    // quoted into the connection string instead of splitting it.
                    Campo("textEdit_Senha").Text = "s;e'nha";
                    Campo("textEdit_Banco_Dados").Text = "BriveVan";
                    objConectar.PerformClick();
                }
                finally
                {
                    GlobalUtil.Mensagem.Executar_Exibir_Aviso -= objHost;
                }
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("BriveVan", frm.Banco_Dados);
                // StringConexao keeps #DB in place of the catalog; after replacing it,
                // SqlConnectionStringBuilder parses out each value.
                var objConexao = new SqlConnectionStringBuilder(frm.StringConexao.Replace("#DB", "BriveVan"));
                Assert.Equal("localhost", objConexao.DataSource);
                Assert.Equal("BriveVan", objConexao.InitialCatalog);
                Assert.Equal("s;e'nha", objConexao.Password);
                Assert.False(objConexao.IntegratedSecurity);
            }
        }

        [Fact]
        public void The_procedure_editor_saves_the_text_as_ALTER_split_at_GO_leaving_comments_and_strings_alone()
        {
            var objSP = new BriveVan.Componentes.CALTARIXStoredProcedure.uscSP();
            var objTSQL = (uscSQL_Editor_Query_TSQL)objSP.Controls.Find("uscSQL_Editor_Query_TSQL_SP", true)[0];
            // On save, the leading comment and the string 'CREATE PROCEDURE' stay untouched. Only
            // the real "create   PROC" keyword becomes ALTER, and its spacing is kept. The text is
            // split at GO, and unlike Separar_Lotes the trailing GO leaves no empty batch here.
            objTSQL.TSQL = "-- create procedure is written below\r\ncreate   PROC dbo.sp_x AS\r\nSELECT 'CREATE PROCEDURE'\r\nGO\r\nGRANT EXEC ON dbo.sp_x TO app\r\nGO";

            var lLotes = objSP.Pegar_TSQL_Criacao_Procedure();

            Assert.Equal(2, lLotes.Count);
            Assert.Equal("-- create procedure is written below\r\nALTER   PROC dbo.sp_x AS\r\nSELECT 'CREATE PROCEDURE'", lLotes[0].ToString());
            Assert.Equal("GRANT EXEC ON dbo.sp_x TO app", lLotes[1].ToString());
        }
    }
}
