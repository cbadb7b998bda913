/*
 * Screen-level tests that build each grid screen or panel in memory, feed its grid a small
 * DataTable in place of a server read, and then act as a user would. Each test shows the form,
 * pumps the message loop with Application.DoEvents so layout and binding finish, finds the grid by
 * type or by name, and then selects a cell, tries to edit it or double-clicks it. Protected
 * handlers are raised through reflection. The last test points the shared logon at an unreachable
 * server and restores it afterwards, because the panel's own load still runs.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Faturamento.Manutencao_Faturamento;
using DevExpress.XtraGrid;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// A grid screen given its rows (the numbering-gap chooser, which lists the skipped numbers handed to it): the grid shows
    /// each row under the columns' captions, takes no typing where the screen made it read-only, and a row the user picks in
    /// it and double-clicks is the one the screen hands back.
    /// </summary>
    public class GridTests
    {
        [Fact]
        public void A_grade_mostra_as_linhas_dadas_e_a_linha_escolhida_volta()
        {
            // Only the numbers and their reason are given; the chooser builds its columns from
            // this table's columns, in this order.
            DataTable dt = new DataTable();
            dt.Columns.Add("Numero", typeof(int));
            dt.Columns.Add("Motivo", typeof(string));
            dt.Rows.Add(101, "Cancelada");
            dt.Rows.Add(105, "Saltado");

            // The second argument is passed straight to the chooser's constructor; only the grid
            // and the chosen number are checked here.
            using (var frm = new frmSalto_Numeracao_Escolher(dt, "NF 110"))
            {
                frm.Show();
                // Show alone leaves binding pending until the message queue is pumped, so without
                // DoEvents the grid would still have no rows.
                Application.DoEvents();
                var grade = frm.Controls.OfType<GridControl>().Single();
                // The assertions read the DataGridView inside the grid control, since that is the
                // control holding the bound rows and their formatted cell text.
                var tabela = grade.Controls.OfType<DataGridView>().Single();

                Assert.Equal(new[] { "Numero", "Motivo" }, tabela.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // FormattedValue turns the int 101 into the text "101", so this compares what the
                // user sees rather than the stored value.
                Assert.Equal(new[] { "101", "105" }, tabela.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
                Assert.Equal("Saltado", tabela.Rows[1].Cells[1].FormattedValue);

                tabela.CurrentCell = tabela.Rows[1].Cells[1];
                // BeginEdit returns false when the current cell cannot enter edit mode, which is
                // how the read-only setting is observed without typing.
                Assert.False(tabela.BeginEdit(true));

                // OnDoubleClick is protected on Control, so it is called by reflection on the
                // inner table; this raises the same DoubleClick handlers a real double-click
                // would, with row 1 (number 105) current.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { System.EventArgs.Empty });
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(105, frm.Numero_Escolhido);
            }
        }

        [Fact]
        public void Bordero_novo_deixa_zerar_o_valor_a_liquidar_de_um_titulo()
        {
            DataTable dt = new DataTable();
            // The four text columns and the typed columns below carry the names that
            // Carregar_Candidato reads from a candidate row.
            foreach (string sColuna in new[] { "GridCol_Pkey", "GridCol_Documento", "GridCol_Beneficiario", "GridCol_Conflito_Bordero" }) dt.Columns.Add(sColuna, typeof(string));
            dt.Columns.Add("GridCol_Vencimento", typeof(System.DateTime));
            dt.Columns.Add("GridCol_Valor_Liquido", typeof(decimal));
            dt.Columns.Add("GridCol_Conflito_Emissao", typeof(System.DateTime));
            dt.Columns.Add("GridCol_Conflito_Aprovado", typeof(bool));
            // The conflict issue date is DBNull and approval is false, so the title is a plain
            // candidate with no conflict against another bordero.
            dt.Rows.Add("P1", "NF 10", "Fornecedor", "", new System.DateTime(2027, 1, 15), 250m, System.DBNull.Value, false);

            // A null session is enough here because nothing in this test reaches the database.
            var objBordero = new BriveVan.Negocios.Financeiro.Bordero.Bordero((BriveVan.Objetos.clsSessao)null);
            var objTitulo = new BriveVan.Negocios.Financeiro.Bordero.Bordero_Titulo();
            objTitulo.Carregar_Candidato(dt.Rows[0]);
            objBordero.Itens.Add(objTitulo);

            using (var frm = new BriveVan.Financeiro.Bordero.frmBordero_Novo(objBordero))
            {
                frm.Show();
                Application.DoEvents();
                var tabela = frm.Controls.Find("gridControl_Bordero", true).Single().Controls.OfType<DataGridView>().Single();
                // The column is looked up by its caption rather than by position, so reordering
                // the columns does not break the test.
                var coluna = tabela.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Valor a Liquidar");

                tabela.CurrentCell = tabela.Rows[0].Cells[coluna.Index];
                // True here shows the value column, unlike the chooser's grid, accepts editing.
                Assert.True(tabela.BeginEdit(true));
                tabela.EditingControl.Text = "0";
                // EndEdit commits the typed "0" through the binding into the title object; the
                // assertion then reads it from GridCol_Valor_Liberado, the field behind the
                // caption "Valor a Liquidar".
                tabela.EndEdit();
                Assert.Equal(0m, objTitulo.GridCol_Valor_Liberado);
            }
        }

        [Fact]
        public void Saldo_sem_tipo_abre_o_extrato_da_conta_corrente()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GridCol_Tipo_ID", typeof(int));
            dt.Columns.Add("GridCol_Conta_ID", typeof(int));
            // A DBNull type ID with account 12 is the case under test: a balance row that has no
            // type.
            dt.Rows.Add(System.DBNull.Value, 12);

            using (var objPainel = new BriveVan.Financeiro.Extrato_Bancario.uscManutencao_Extrato_Bancario_Saldos())
            {
                BriveVan.Financeiro.Extrato_Bancario.Abrir_Extrato_Saldos_EventArgs objAberto = null;
                // The handler keeps the last event arguments raised, so objAberto stays null, and
                // the next assertions throw, if a double-click opens nothing.
                objPainel.CALTARIX_Abrir_Extrato += (s, e) => objAberto = e;
                var grade = (GridControl)objPainel.Controls.Find("gridControl_Saldos", true).Single();
                grade.DataSource = dt;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grade.MainView).FocusedRowHandle = 0;

                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grade, new object[] { System.EventArgs.Empty });
                // The DBNull type reaches the event as 0, and the account ID passes through
                // unchanged as 12.
                Assert.Equal(0, objAberto.Tipo_ID);
                Assert.Equal(12, objAberto.Conta_ID);
            }
        }

        [Fact]
        public void Lista_de_lancamentos_de_contrato_nao_aceita_digitacao()
        {
            // The shared logon server is saved so the finally block can restore it for the tests
            // that follow.
            string sServidor = BriveVan.Global.GlobalUtil.Logon.SQL_Servidor;
            // Appending "Connect Timeout=1" to the host makes the failed connection give up after
            // about a second instead of the default wait.
            BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";
            // The error screen of the load (no SQL Server here) is closed as it appears.
            Timer fechar = new Timer { Interval = 200 };
            using (Form frm = new Form())
            using (var objPainel = new BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.uscCALTARIX_Lancamentos { Dock = DockStyle.Fill })
            {
                fechar.Tick += (s, e) =>
                {
                    // The list is copied with ToList before the loop, because closing a form
                    // changes Application.OpenForms while it is being enumerated.
                    foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                        if (aberto != frm) aberto.Close();
                };
                try
                {
                    frm.Controls.Add(objPainel);
                    frm.Show();
                    fechar.Start();
                    // As the contracts window opens its entries panel: the grid is set up and loaded.
                    objPainel.Carregar();
                    var relogio = System.Diagnostics.Stopwatch.StartNew();
                    // Waits for the panel's load to finish, pumping messages so the timer can
                    // close the error screen, but gives up after 15 seconds.
                    while (objPainel.CALTARIX_Trabalhando && relogio.ElapsedMilliseconds < 15000)
                        Application.DoEvents();
                    // The timer is stopped before the test's own checks so it cannot close
                    // anything the assertions still need.
                    fechar.Stop();

                    DataTable dt = new DataTable();
                    dt.Columns.Add("clanc_id", typeof(string));
                    dt.Columns.Add("Cliente", typeof(string));
                    dt.Rows.Add("7", "Cliente A");
                    var grade = (GridControl)objPainel.Controls.Find("gridControl_Sintetico", true).Single();
                    // The table is bound only after the failed load, so these rows are the only
                    // ones the grid holds.
                    grade.DataSource = dt;
                    Application.DoEvents();
                    var tabela = grade.Controls.OfType<DataGridView>().Single();

                    var coluna = tabela.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Cliente");
                    tabela.CurrentCell = tabela.Rows[0].Cells[coluna.Index];
                    // False means the "Cliente" cell refuses edit mode, which is what the test
                    // name asserts for the entries list.
                    Assert.False(tabela.BeginEdit(true));
                }
                finally
                {
                    fechar.Dispose();
                    BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = sServidor;
                }
            }
        }
    }
}
