/*
 * Opens the connections editor form for real against a databases.xml the test writes first, then
 * checks the grid and the saved file. Controls are found by walking the form's control tree, so
 * only the save button is picked by its Name. A timer answers the modal question raised by the
 * save button. Each test removes the file in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BriveVan.Global;
using DevExpress.XtraEditors;
using Xunit;

namespace RalviVo.Tests
{
    // The connections editor over a databases.xml beside the running program (the test host's folder): its grid lists
    // the file's databases under the columns' captions, a server typed into a cell is ciphered as it is committed, and
    // "Salvar e Fechar" writes the edited list back over the file.
    public class EditorConexoesTests
    {
        /// <summary>
        /// Walks the tree depth first, yielding each control before its children, so grids and
        /// buttons nested in panels are found too.
        /// </summary>
        private static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control f in Todos(c)) yield return f;
            }
        }

        [Fact]
        public void Lista_Os_Bancos_Do_Arquivo_E_Salva_O_Editado()
        {
            // The editor reads the file from the running program's folder, so it must be written
            // there before the form is created.
            string sArquivo = Path.Combine(Application.StartupPath, "databases.xml");
            File.WriteAllText(sArquivo,
                "<Databases>" +
                "<Database Nome=\"Matriz\" Servidor=\"srv01\" BancoDados=\"BriveVan\" Usuario=\"sa\" Senha=\"\" />" +
                "<Database Nome=\"Filial\" Servidor=\"srv01\" BancoDados=\"Filial\" Usuario=\"sa\" Senha=\"\" />" +
                "</Databases>");
            try
            {
                using (frmEditar_Conexoes form = new frmEditar_Conexoes())
                {
                    form.Show();
                    // DoEvents lets the handlers queued by Show run, so the grid is filled before
                    // it is read.
                    Application.DoEvents();
                    DataGridView tabela = Todos(form).OfType<DataGridView>().Single();

                    Assert.Equal(new[] { "Nome", "Servidor", "Banco de Dados", "Usuário", "Senha" }, tabela.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // Two rows for the two Database elements, in file order.
                    Assert.Equal(2, tabela.RowCount);
                    Assert.Equal(new[] { "Matriz", "Filial" }, tabela.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
                    Assert.Equal("srv01", tabela.Rows[1].Cells[1].FormattedValue);

                    tabela.CurrentCell = tabela.Rows[1].Cells[1];
                    Assert.True(tabela.BeginEdit(true));
                    // The spaces around the typed value are dropped before ciphering: the cell
                    // shows the cipher of "srv02".
                    tabela.EditingControl.Text = " srv02 ";
                    Assert.True(tabela.EndEdit());
                    string sCifrado = GlobalUtil.Logon.Criptografar("srv02");
                    Assert.Equal(sCifrado, tabela.Rows[1].Cells[1].FormattedValue);

                    // Clicking save opens a modal question, and its loop blocks PerformClick; this
                    // WinForms timer ticks inside that loop every 100 ms and closes the question
                    // with Yes.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        Form pergunta = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                        if (pergunta != null) pergunta.DialogResult = DialogResult.Yes;
                    };
                    timer.Start();
                    Todos(form).OfType<SimpleButton>().Single(b => b.Name == "simpleButton_Salvar").PerformClick();
                    timer.Stop();

                    // OK shows the form closed itself after saving.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    var bancos = XDocument.Load(sArquivo).Root.Elements("Database").ToList();
                    Assert.Equal(new[] { "Matriz", "Filial" }, bancos.Select(b => (string)b.Attribute("Nome")));
                    // The untouched row keeps its plain server text, while the edited row is
                    // written with the cipher the grid showed.
                    Assert.Equal(new[] { "srv01", sCifrado }, bancos.Select(b => (string)b.Attribute("Servidor")));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the next test writes its own file.
                File.Delete(sArquivo);
            }
        }

        // "Salvar e Fechar" on an emptied list writes the root alone; opened again, the editor shows the empty list
        // under its columns.
        [Fact]
        public void Abre_O_Arquivo_Salvo_Sem_Bancos()
        {
            string sArquivo = Path.Combine(Application.StartupPath, "databases.xml");
            // An XML declaration followed by an empty root element.
            File.WriteAllText(sArquivo, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Databases />");
            try
            {
                using (frmEditar_Conexoes form = new frmEditar_Conexoes())
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView tabela = Todos(form).OfType<DataGridView>().Single();

                    Assert.Equal(new[] { "Nome", "Servidor", "Banco de Dados", "Usuário", "Senha" }, tabela.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // The new-row placeholder is left out of the count; no data rows remain.
                    Assert.Equal(0, tabela.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                }
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
