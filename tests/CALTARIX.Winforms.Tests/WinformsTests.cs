/*
 * Tests the WinForms controls on shown forms and DevExpress grids. Covered are the numeric
 * editor's pt-BR display and parsing, Funcoes_GridView.Pegar_Chaves over a bound GridView, the
 * Cadastro ribbon page, the combo and simple persistence controls with their search events, and
 * EVRANOCadastro's required-field check. Controls are added to a form and shown before use, and
 * Application.DoEvents runs before a value is set where a test calls it.
 */
using System;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CALTARIX.Winforms.Tests
{
    public class WinformsTests
    {
        static CultureInfo PtBr() { return new CultureInfo("pt-BR"); }

        [Fact]
        public void TextEditNumero_on_a_form_shows_the_value_it_was_given_and_reads_it_back()
        {
            // pt-BR uses '.' for thousands and ',' for decimals, so 1234.56 shows as 1.234,56.
            Thread.CurrentThread.CurrentCulture = PtBr();
            using (var form = new Form())
            {
                var numero = new CALTARIXTextEditNumero();
                form.Controls.Add(numero);
                form.Show();
                // DoEvents lets the shown form process its pending messages before the value is
                // set.
                Application.DoEvents();

                numero.Valor = 1234.56m;

                Assert.Equal("1.234,56", numero.Text);
                Assert.Equal(1234.56m, numero.Valor);
            }
        }

        [Fact]
        public void TextEditNumero_reading_text_that_is_no_number_gives_0_and_resets_the_editor()
        {
            Thread.CurrentThread.CurrentCulture = PtBr();
            using (var form = new Form())
            {
                var numero = new CALTARIXTextEditNumero();
                form.Controls.Add(numero);
                form.Show();
                Application.DoEvents();

                // "doze" is not a number, so reading Valor gives 0 and also puts 0 back into the
                // inner editor.
                numero.Text = "doze";

                Assert.Equal(0m, numero.Valor);
                Assert.Equal(0m, numero.Controle_TextEdit.EditValue);
            }
        }

        /// <summary>
        /// Binds the table to a new GridControl with a GridView as main view; the grid comes back
        /// through out so the caller holds it along with the view.
        /// </summary>
        static GridView Grade(DataTable tabela, out GridControl grid)
        {
            grid = new GridControl();
            var view = new GridView();
            grid.MainView = view;
            grid.DataSource = tabela;
            return view;
        }

        /// <summary>
        /// Three rows: ID 10 unmarked, IDs 20 and 30 marked. Marcado is the selection column and ID
        /// the key column passed to Pegar_Chaves.
        /// </summary>
        static DataTable Tabela()
        {
            var t = new DataTable();
            t.Columns.Add("Marcado", typeof(bool));
            t.Columns.Add("ID", typeof(int));
            t.Rows.Add(false, 10);
            t.Rows.Add(true, 20);
            t.Rows.Add(true, 30);
            return t;
        }

        [Fact]
        public void Pegar_Chaves_returns_the_keys_of_the_marked_rows()
        {
            GridControl grid;
            var view = Grade(Tabela(), out grid);

            // Keys come back as strings in row order, 20 then 30.
            var chaves = Util.Funcoes_GridView.Pegar_Chaves(view, "Marcado", "ID");

            Assert.Equal(new[] { "20", "30" }, chaves);
        }

        [Fact]
        public void Pegar_Chaves_with_no_row_marked_returns_the_focused_row_key()
        {
            var tabela = Tabela();
            foreach (DataRow r in tabela.Rows) r["Marcado"] = false;
            GridControl grid;
            var view = Grade(tabela, out grid);
            // Handle 2 is the third row, ID 30, which is returned when no row is marked.
            view.FocusedRowHandle = 2;

            Assert.Equal(new[] { "30" }, Util.Funcoes_GridView.Pegar_Chaves(view, "Marcado", "ID"));
            // A blank selection column name gives an empty result rather than the focused key.
            Assert.Empty(Util.Funcoes_GridView.Pegar_Chaves(view, " ", "ID"));
        }

        [Fact]
        public void Pegar_Chaves_rethrows_when_a_selection_cell_holds_no_bool()
        {
            var tabela = Tabela();
            // DBNull in the selection column is not a bool, and the error reaches the caller
            // instead of the row being skipped.
            tabela.Rows[1]["Marcado"] = DBNull.Value;
            GridControl grid;
            var view = Grade(tabela, out grid);

            Assert.ThrowsAny<Exception>(() => Util.Funcoes_GridView.Pegar_Chaves(view, "Marcado", "ID"));
        }

        [Fact]
        public void Montar_RibbonControl_builds_the_register_page_with_its_buttons()
        {
            var ribbon = new RibbonControl();

            Util.Montar_RibbonControl(ribbon);

            var pagina = Assert.Single(ribbon.Pages.Cast<RibbonPage>());
            Assert.Equal("Cadastro", pagina.Text);
            Assert.Equal(2, pagina.Groups.Count);
            var crud = pagina.Groups[0];
            Assert.Equal("CRUD", crud.Text);
            Assert.Equal(new[] { "Novo", "Editar", "Salvar", "Excluir" }, crud.ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption));
            Assert.Equal((int)Util.eIcones_ImageIndex_16_32.Salvar, crud.ItemLinks[2].Item.ImageIndex);
            Assert.Equal("Fechar", pagina.Groups[1].ItemLinks[0].Item.Caption);
            // A null ribbon raises a plain Exception.
            Assert.Throws<Exception>(() => Util.Montar_RibbonControl(null));
        }

        [Fact]
        public void Persistencia_Combo_keeps_each_record_once_gives_quoted_keys_and_adds_what_a_search_finds()
        {
            using (var form = new Form())
            {
                var combo = new CALTARIXPersistencia_Combo();
                form.Controls.Add(combo);
                form.Show();

                combo.Adicionar_Valor("K1", "001", "Acme");
                combo.Adicionar_Valor("O'B", "002", "O'Brien");
                // Adding K1 again leaves the count at 2.
                combo.Adicionar_Valor("K1", "001", "Acme");   // the same record again
                Assert.Equal(2, combo.CALTARIX_Count);
                // Keys are quoted, and the apostrophe is doubled, so O'B becomes 'O''B'.
                Assert.Equal("'K1','O''B'", combo.CALTARIX_Chaves_SQL_IN_Com_Aspa);

                // A search by typed code that finds several records adds them all to the list.
                CALTARIXPesistencia_Combo_ProcurarEventArgs pedido = null;
                // The handler fills e.Chaves, and every entry it adds joins the combo after the
                // existing ones, in the order given.
                combo.CALTARIX_Procurar += (s, e) =>
                {
                    pedido = e;
                    e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves { Chave_Primaria = "K3", Codigo = "003", Descricao = "Beta" });
                    e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves { Chave_Primaria = "K4", Codigo = "004", Descricao = "Gama" });
                };
                // The combo's inner simple control is found by name. Loading code "3" through it
                // raises CALTARIX_Procurar with origin Enter.
                var simples = (CALTARIXPersistencia_Simples)combo.Controls.Find("caltarixPersistencia_Simples", true)[0];
                // Zero completion is off, and the code reaches the search as typed, "3".
                simples.CALTARIX_Completar_Zeros = false;
                simples.CALTARIX_Carregar("3");

                Assert.Equal(CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER, pedido.Origem_Solicitacao);
                Assert.Equal("3", pedido.Codigo_Digitado);
                Assert.Equal(new[] { "K1", "O'B", "K3", "K4" }, combo.CALTARIX_Chaves);

                // Limpar empties the list, and the IN text becomes an empty string.
                combo.Limpar();
                Assert.Equal(0, combo.CALTARIX_Count);
                Assert.Equal(string.Empty, combo.CALTARIX_Chaves_SQL_IN_Com_Aspa);
            }
        }

        [Fact]
        public void Persistencia_Simples_search_that_finds_nothing_unloads_the_loaded_record_with_Descarregar()
        {
            using (var form = new Form())
            {
                var simples = new CALTARIXPersistencia_Simples();
                form.Controls.Add(simples);
                form.Show();
                Application.DoEvents();
                // Carregar sets code, description and primary key K1, so the control starts
                // loaded.
                simples.Carregar("001", "Acme", "K1");

                string anterior = null;
                simples.Descarregar += (s, e) => anterior = e.Chave_Primaria_Anterior;
                // The handler picks nothing, so CALTARIX_Carregar unloads the record and raises
                // Descarregar with the previous key.
                simples.Procurar += (s, e) => { };   // the search window closed without a choice
                simples.CALTARIX_Carregar();

                Assert.False(simples.CALTARIX_Carregado);
                Assert.Equal("K1", anterior);
            }
        }

        [Fact]
        public void EVRANOCadastro_check_marks_an_empty_required_number_instead_of_throwing()
        {
            Thread.CurrentThread.CurrentCulture = PtBr();
            using (var form = new DevExpress.XtraEditors.XtraForm())
            using (var cadastro = new EVRANOCadastro())
            {
                var numero = new CALTARIXTextEditNumero();
                form.Controls.Add(numero);
                form.Show();
                Application.DoEvents();
                // The form is set first, then the numeric editor is registered as a field to
                // validate.
                cadastro.Setar_Form_Controlado(form);
                cadastro.Adicionar_Controle_Validado(numero);

                numero.Controle_TextEdit.Text = string.Empty;   // as a new record leaves it
                Assert.False(cadastro.Executar_Validar_Cadastro(false));

                // With a value set, the same check passes.
                numero.Valor = 12.5m;
                Assert.True(cadastro.Executar_Validar_Cadastro(false));
            }
        }
    }
}
