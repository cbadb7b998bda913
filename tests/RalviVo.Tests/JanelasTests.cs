using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace RalviVo.Tests
{
    // The connections editor: its start, and its connections list edited without any server.
    public class JanelasTests
    {
        private static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control f in Todos(c)) yield return f;
            }
        }

        // Program.Main runs mdiPrincipal, which lists the connections of databases.xml beside the
        // program: started as the README does (under the same Xvfb), it stays up with its window.
        [Fact]
        public void Programa_Abre_A_Janela_Principal()
        {
            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalviVo.exe");
            ProcessStartInfo objInicio = new ProcessStartInfo("mono", "\"" + sExe + "\"") { UseShellExecute = false, RedirectStandardError = true };
            objInicio.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process objPrograma = Process.Start(objInicio))
            {
                bool bSaiu = objPrograma.WaitForExit(8000);
                if (!bSaiu) objPrograma.Kill();

                Assert.False(bSaiu, bSaiu ? objPrograma.StandardError.ReadToEnd() : string.Empty);
            }
        }

        // Conectar with no server (databases.xml beside the running program names this machine, with a short connect
        // timeout): the activity log lists the attempt and its failure, newest first, each with its icon, a picture
        // drawn in the first column and not the name of its type.
        [Fact]
        public void Conectar_Sem_Servidor_Lista_As_Atividades_Com_Seus_Icones()
        {
            string sArquivo = Path.Combine(Application.StartupPath, "databases.xml");
            File.WriteAllText(sArquivo, "<Databases><Database Nome=\"Local\" Servidor=\"localhost;Connect Timeout=1\" BancoDados=\"BriveVan\" Usuario=\"sa\" Senha=\"\" /></Databases>");
            try
            {
                using (mdiPrincipal form = new mdiPrincipal())
                {
                    form.Show();
                    Application.DoEvents();
                    var conectar = (DevExpress.XtraBars.BarButtonItem)typeof(mdiPrincipal).GetField("barButtonItem_Conectar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    conectar.PerformClick();
                    Application.DoEvents();

                    DataGridView tabela = Todos(form).OfType<GridControl>().Single(g => g.Name == "gridControl_Log").Controls.OfType<DataGridView>().Single();
                    Assert.Equal(2, tabela.RowCount);
                    Assert.StartsWith("Conectando-se a BriveVan", (string)tabela.Rows[1].Cells[2].FormattedValue);
                    Assert.All(tabela.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(string.Empty, r.Cells[0].FormattedValue));
                }
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }

        // The editor's list when no databases.xml stands beside the running program (here the test
        // host's folder): the empty list with its five columns; a new entry goes into it and is
        // deleted after the question is answered Yes.
        [Fact]
        public void Conexoes_Sem_Arquivo_Novo_E_Exclusao()
        {
            using (frmEditar_Conexoes form = new frmEditar_Conexoes())
            {
                GridControl grid = Todos(form).OfType<GridControl>().Single();
                DataTable dados = (DataTable)grid.DataSource;
                Assert.Equal(new[] { "Nome", "Servidor", "BancoDados", "Usuario", "Senha" }, dados.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Empty(dados.Rows);

                form.Show();
                Todos(form).OfType<SimpleButton>().Single(b => b.Name == "simpleButton_Novo").PerformClick();
                Assert.Single(dados.Rows);

                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form pergunta = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                    if (pergunta != null) pergunta.DialogResult = DialogResult.Yes;
                };
                timer.Start();
                Todos(form).OfType<SimpleButton>().Single(b => b.Name == "simpleButton_Excluir").PerformClick();
                timer.Stop();

                Assert.Empty(dados.Rows);
            }
        }
    }
}
