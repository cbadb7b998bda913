/*
 * Drives a pick-list dialog, two search look-up filters, and the memo and number question dialogs
 * on shown forms. Each test either presses the confirm button or sets EditValue in code, then
 * reads the properties the control exposes. Warnings raised through GlobalUtil.Mensagem are caught
 * by Avisos, which hooks the warning event for exactly one action, so each warning assertion
 * covers one click only. Every form is created in a using block, and each test checks both the
 * DialogResult and the values handed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios.Busca;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The search dialogs and search look-up filters that receive their rows (pick lists) and the generic question dialogs.</summary>
    public class BuscaGenericosTests
    {
        /// <summary>
        /// Returns the text of the last warning raised while acao ran, or null if none was raised,
        /// since each warning overwrites sAviso. The handler is removed in finally, so an action
        /// that throws does not leave it attached to the shared static event for later tests.
        /// </summary>
        private static string Avisos(Action acao)
        {
            string sAviso = null;
            EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHost = (s, e) => sAviso = e.Mensagem;
            GlobalUtil.Mensagem.Executar_Exibir_Aviso += objHost;
            try { acao(); }
            finally { GlobalUtil.Mensagem.Executar_Exibir_Aviso -= objHost; }
            return sAviso;
        }

        [Fact]
        public void The_movement_type_pick_list_returns_the_rows_marked_and_refuses_to_confirm_none()
        {
            var lItens = new List<Manutencao_Tipos_Movimento_GridCol>
            {
                new Manutencao_Tipos_Movimento_GridCol { GridCol_Pkey = "P1", GridCol_Codigo = "5102", GridCol_Nome = "Venda" },
                new Manutencao_Tipos_Movimento_GridCol { GridCol_Pkey = "P2", GridCol_Codigo = "1102", GridCol_Nome = "Compra" },
                new Manutencao_Tipos_Movimento_GridCol { GridCol_Pkey = "P3", GridCol_Codigo = "5202", GridCol_Nome = "Devolução" }
            };
            using (var frm = new frmBuscar_Tipo_Movimento(lItens, true))
            {
                frm.Show();
                // Find searches child controls recursively and returns an array, so [0] throws an
                // IndexOutOfRangeException if the grid is renamed.
                var objView = (GridView)((GridControl)frm.Controls.Find("gridControl_Itens", true)[0]).MainView;
                SimpleButton objConfirmar = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm);

                objConfirmar.PerformClick();   // nothing marked
                // Confirming with nothing marked must keep DialogResult at None so the dialog
                // stays open. The selection must also be an empty list rather than null, because
                // Assert.Empty throws on null.
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Empty(frm.Tipo_Movimento_Selecionados);

                // Rows 0 and 2 are marked and P2 is skipped. The sequence comparison below
                // therefore checks both that only marked rows come back and that they keep grid
                // order.
                objView.SelectRow(0);
                objView.SelectRow(2);
                objConfirmar.PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // Joining Pkey, Codigo and Nome lets one comparison cover the three fields taken
                // from GridCol_Pkey, GridCol_Codigo and GridCol_Nome.
                Assert.Equal(new[] { "P1:5102:Venda", "P3:5202:Devolução" }, frm.Tipo_Movimento_Selecionados.Select(t => t.Pkey + ":" + t.Codigo + ":" + t.Nome));
            }
        }

        [Fact]
        public void The_invoice_filter_reads_the_row_of_the_key_set_in_code_with_the_popup_never_opened()
        {
            var dtbNotas = new System.Data.DataTable();
            foreach (string sCampo in new[] { "ID", "Completo", "Pkey", "Numero", "Tipo", "Serie", "Destinatario_Emitente" })
                dtbNotas.Columns.Add(sCampo, typeof(string));
            // Emissao and Total get typed columns, so the filter's date and number properties are
            // compared as DateTime and double, not as text.
            dtbNotas.Columns.Add("Emissao", typeof(DateTime));
            dtbNotas.Columns.Add("Total", typeof(double));
            dtbNotas.Rows.Add("P1", "NF 1", "K1", "0000000001", "Própria", "1", "Ana", new DateTime(2024, 1, 2), 10.5);
            dtbNotas.Rows.Add("T2", "NF 2", "K2", "0000000002", "Terceiros", "2", "Bruno", new DateTime(2024, 3, 4), 20.0);
            using (var frm = new Form())
            {
                var objFiltro = new Filtros.CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit();
                frm.Controls.Add(objFiltro);
                frm.Show();
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.DisplayMember = "Completo";
                // ValueMember is ID, so the EditValue set below is matched against the ID column,
                // not against Pkey.
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.ValueMember = "ID";
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource = dtbNotas;

                // Only EditValue changes and the popup is never opened. Every CALTARIX_ property
                // must therefore be filled from the matching data-source row; for the row with ID
                // T2 the test expects CALTARIX_ID to be 2.
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.EditValue = "T2";

                Assert.Equal(2, objFiltro.CALTARIX_ID);
                Assert.Equal("K2", objFiltro.CALTARIX_Pkey);
                Assert.Equal("0000000002", objFiltro.CALTARIX_Numero);
                Assert.Equal("Bruno", objFiltro.CALTARIX_Emitente_Destinatario);
                Assert.Equal(new DateTime(2024, 3, 4), objFiltro.CALTARIX_Emissao);
                Assert.Equal(20.0, objFiltro.CALTARIX_Total);
            }
        }

        [Fact]
        public void The_movement_type_filter_gives_the_ID_of_the_row_whose_Pkey_was_set_in_code()
        {
            var lItens = new List<Manutencao_Tipos_Movimento_GridCol>
            {
                new Manutencao_Tipos_Movimento_GridCol { GridCol_ID = 1, GridCol_Pkey = "P1", GridCol_Completo = "5102 - Venda" },
                new Manutencao_Tipos_Movimento_GridCol { GridCol_ID = 2, GridCol_Pkey = "P2", GridCol_Completo = "1102 - Compra" }
            };
            using (var frm = new Form())
            {
                var objFiltro = new Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
                frm.Controls.Add(objFiltro);
                frm.Show();
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.DisplayMember = "GridCol_Completo";
                // Unlike the invoice filter, ValueMember here is GridCol_Pkey. EditValue P2
                // therefore picks the second item, and CALTARIX_Tipo_Movimento must carry its
                // GridCol_ID of 2.
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.ValueMember = "GridCol_Pkey";
                objFiltro.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource = lItens;

                objFiltro.CALTARIX_Controle_SearchLookUpEdit.EditValue = "P2";

                Assert.Equal("P2", objFiltro.CALTARIX_Tipo_Movimento.Pkey);
                Assert.Equal(2, objFiltro.CALTARIX_Tipo_Movimento.ID);
            }
        }

        [Fact]
        public void The_memo_answer_is_required_when_asked_and_keeps_its_leading_spaces_only_when_asked()
        {
            // The answer is required and holds only three spaces; the warning expected below shows
            // that whitespace-only text counts as empty.
            using (var frm = new frmGenerico_MemoEdit { CALTARIX_Instrucoes = "Descreva", CALTARIX_Preenchimento_Obrigatorio = true, CALTARIX_Observacoes = "   " })
            {
                frm.Show();
                SimpleButton objConfirmar = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm);

                Assert.NotNull(Avisos(() => objConfirmar.PerformClick()));
                Assert.Equal(DialogResult.None, frm.DialogResult);

                frm.CALTARIX_Observacoes = "  linha 1\n  linha 2  ";
                // A real answer passes with no warning and sets DialogResult to OK.
                Assert.Null(Avisos(() => objConfirmar.PerformClick()));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // By default the leading and trailing spaces of the whole text are dropped, while
                // the line break and the inner spaces before linha 2 stay.
                Assert.Equal("linha 1\n  linha 2", frm.CALTARIX_Observacoes);
                frm.CALTARIX_Preservar_Espacos_Inicio = true;
                // Turning CALTARIX_Preservar_Espacos_Inicio on after confirming brings the two
                // leading spaces back, so the raw text is kept and trimmed when read. Trailing
                // spaces are dropped either way.
                Assert.Equal("  linha 1\n  linha 2", frm.CALTARIX_Observacoes);
            }
        }

        [Fact]
        public void The_number_dialog_refuses_negative_and_zero_unless_allowed()
        {
            using (var frm = new frmGenerico_Numero { Titulo = "Quantidade", Valor = -2.5m })
            {
                frm.Show();
                SimpleButton objConfirmar = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm);

                // -2.5 must raise a warning, and 0 must too while Permitir_Zero is off; neither
                // confirms the dialog.
                Assert.NotNull(Avisos(() => objConfirmar.PerformClick()));
                frm.Valor = 0m;
                Assert.NotNull(Avisos(() => objConfirmar.PerformClick()));
                Assert.Equal(DialogResult.None, frm.DialogResult);

                frm.Permitir_Zero = true;
                // With Permitir_Zero on, the same 0 passes with no warning and is handed back
                // unchanged as 0m.
                Assert.Null(Avisos(() => objConfirmar.PerformClick()));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(0m, frm.Valor);
            }
        }
    }
}
