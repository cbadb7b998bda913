/*
 * Exercises four UI parts on real, shown forms. The first is the grid options bar (mark, unmark,
 * cancelable clicks, edit mode). The second is the pivot table's field load from a DataTable whose
 * column names carry format settings. The third is the generic modal text dialog, answered through
 * a timer. The fourth is the barcode setup form with its width check. Warnings are caught by
 * handlers attached to the static GlobalUtil.Mensagem.Executar_Exibir_Aviso event, and those
 * handlers are always removed in finally so they do not leak into other tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXBarcode;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.BarCode;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The grid options bar on a grid given a DataTable, the pivot table's field load and the generic text dialog.</summary>
    public class OpcoesPivotFormulariosTests
    {
        private static DataTable Tabela()
        {
            var dtb = new DataTable("Itens");
            // The bool column is named Sel, the name the options bar marks and unmarks.
            dtb.Columns.Add("Sel", typeof(bool));
            dtb.Columns.Add("Nome", typeof(string));
            dtb.Columns.Add("Valor", typeof(decimal));
            dtb.Rows.Add(false, "Ana", 10m);
            dtb.Rows.Add(false, "Bruno", 30m);
            return dtb;
        }

        /// <summary>
        /// Buttons are found by control name in a recursive search and clicked through
        /// PerformClick, which fires their Click handlers.
        /// </summary>
        private static void Clicar(Control objPai, string sNome) => ((SimpleButton)objPai.Controls.Find(sNome, true)[0]).PerformClick();

        [Fact]
        public void The_options_bar_marks_and_unmarks_the_Sel_column_and_opens_editing_only_for_the_fields_named()
        {
            using (var frm = new Form())
            {
                var objGrid = new GridControl { Dock = DockStyle.Fill };
                var objView = new GridView();
                objGrid.MainView = objView;
                var objOpcoes = new CALTARIXOpcoesGridView { Dock = DockStyle.Top };
                frm.Controls.Add(objGrid);
                frm.Controls.Add(objOpcoes);
                objView.CALTARIX_Adicionar_Coluna("Sel", "Sel");
                objView.CALTARIX_Adicionar_Coluna("Nome", "Nome");
                DataTable dtb = Tabela();
                objGrid.DataSource = dtb;
                // The controlled view is assigned after the grid is bound to the table.
                objOpcoes.CALTARIX_GridView_Controlado = objView;
                frm.Show();

                bool bCancelar = true;
                // The flag is read on every click, so the same handler first cancels and later
                // allows the action.
                objOpcoes.CALTARIX_Antes_Clique_Botao += (s, e) => e.Cancelar = bCancelar;
                Clicar(objOpcoes, "simpleButton_Marcar");
                // With the click cancelled, no row is marked.
                Assert.All(dtb.Rows.Cast<DataRow>(), r => Assert.False((bool)r["Sel"]));

                bCancelar = false;
                Clicar(objOpcoes, "simpleButton_Marcar");
                Assert.All(dtb.Rows.Cast<DataRow>(), r => Assert.True((bool)r["Sel"]));
                Clicar(objOpcoes, "simpleButton_Desmarcar");
                Assert.All(dtb.Rows.Cast<DataRow>(), r => Assert.False((bool)r["Sel"]));

                // Naming an editable field shows the Editar button but leaves the view read-only
                // until that button is clicked.
                objOpcoes.CALTARIX_Definir_Campos_Editaveis("Sel");
                Assert.True(objOpcoes.CALTARIX_Exibir_Botao_Editar);
                Assert.False(objView.OptionsBehavior.Editable);
                Clicar(objOpcoes, "simpleButton_Editar");
                Assert.True(objView.OptionsBehavior.Editable);

                // Passing Guid.Empty with a null second argument throws the base Exception.
                Assert.Throws<Exception>(() => objOpcoes.CALTARIX_Carregar_Layouts(Guid.Empty, null));
            }
        }

        [Fact]
        public void The_pivot_table_loads_a_copy_of_the_table_with_formats_named_in_the_column_and_hides_the_grid_columns_past_the_count()
        {
            var dtb = new DataTable();
            dtb.Columns.Add("Cliente", typeof(string));
            // The format settings are encoded into the column name, and Carregar_Campos decodes
            // them back into the field's caption, format and summary.
            string sFormatada = EVRANOPivotTable_Util.Pegar_XML_Campo_Formatado(new EVRANOPivotTable_Util.EVRANOPivotTable_Formato
            { Fieldname = "Valor", Caption = "Total", FormatString = "N3", Subtotal_Soma = true });
            dtb.Columns.Add(sFormatada, typeof(decimal));
            dtb.Columns.Add("Emissao", typeof(DateTime));
            dtb.Rows.Add("Ana", 10m, new DateTime(2024, 1, 2));

            using (var frm = new Form())
            {
                var objPivot = new CALTARIXPivotTable.CALTARIXPivotTable { Dock = DockStyle.Fill };
                frm.Controls.Add(objPivot);
                frm.Show();
                // The 2 is the number of grid columns left visible: Cliente and Valor stay shown
                // and Emissao is hidden.
                objPivot.Carregar_Campos(dtb, 2);

                Assert.Equal(sFormatada, dtb.Columns[1].ColumnName);   // the caller's table is left as it was
                // The loaded table is a copy, and its column carries the plain field name Valor in
                // place of the encoded one.
                var dtbCarregada = (DataTable)objPivot.CALTARIX_DataSource;
                Assert.Equal(new[] { "Cliente", "Valor", "Emissao" }, dtbCarregada.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

                var objPivotGrid = (PivotGridControl)objPivot.Controls.Find("pivotGridControl_Consulta", true)[0];
                PivotGridField objValor = objPivotGrid.Fields["Valor"];
                Assert.Equal("Total", objValor.Caption);
                // The bare format string N3 is wrapped as a composite format, {0:N3}.
                Assert.Equal("{0:N3}", objValor.CellFormat.FormatString);
                // A DateTime column with no format of its own gets day/month/year with hours and
                // minutes.
                Assert.Equal("dd/MM/yyyy HH:mm", objPivotGrid.Fields["Emissao"].CellFormat.FormatString);
                Assert.Equal(4, objPivotGrid.Fields.Cast<PivotGridField>().Count(f => f.FieldName == "Valor" && f != objValor));   // shares and ranks

                GridView objGrade = objPivot.CALTARIX_GridView;
                Assert.True(objGrade.Columns["Valor"].Visible);
                Assert.False(objGrade.Columns["Emissao"].Visible);
                Assert.Equal("Total", objGrade.Columns["Valor"].Caption);
                // Subtotal_Soma gives the grid column exactly one summary item.
                Assert.Single(objGrade.Columns["Valor"].Summary);
            }
        }

        [Fact]
        public void The_generic_text_dialog_returns_what_was_typed_warns_when_required_and_empty_and_keeps_the_suggestion_on_cancel()
        {
            // No form is built here. The dialog is opened modally by
            // CALTARIX_Exibir_Janela_TextEdit.
            var objForms = new CALTARIXFormularios.CALTARIXFormularios();
            string sAviso = null;
            EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHost = (s, e) => sAviso = e.Mensagem;
            GlobalUtil.Mensagem.Executar_Exibir_Aviso += objHost;
            try
            {
                string sTexto = "sugestão";
                // The responder must be armed before the modal call, because that call blocks
                // until the dialog closes. The timer then ticks inside the dialog's message loop.
                Responder(frm =>
                {
                    frm.Controls.Find("textEdit_Texto", true)[0].Text = "  ";
                    ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm).PerformClick();   // required: warns and stays open
                    frm.Controls.Find("textEdit_Texto", true)[0].Text = " Layout de vendas ";
                    ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm).PerformClick();
                });
                // The arguments are the title, the label, whether the text is required, and the
                // text by ref, which holds the suggestion on entry. The typed text comes back
                // trimmed and the call returns true.
                Assert.True(objForms.CALTARIX_Exibir_Janela_TextEdit("Salvar", "Nome do layout", true, ref sTexto));
                Assert.NotNull(sAviso);
                Assert.Equal("Layout de vendas", sTexto);

                Responder(frm =>
                {
                    frm.Controls.Find("textEdit_Texto", true)[0].Text = "outro";
                    ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(frm).PerformClick();
                });
                // On cancel the call returns false and leaves the ref text as it was, even though
                // other text was typed.
                Assert.False(objForms.CALTARIX_Exibir_Janela_TextEdit("Salvar", "", false, ref sTexto));
                Assert.Equal("Layout de vendas", sTexto);
            }
            finally { GlobalUtil.Mensagem.Executar_Exibir_Aviso -= objHost; }
        }

        [Fact]
        public void The_barcode_setup_comes_back_as_loaded_once_saved_and_a_zero_width_is_refused()
        {
            string sAviso = null;
            EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHost = (s, e) => sAviso = e.Mensagem;
            GlobalUtil.Mensagem.Executar_Exibir_Aviso += objHost;
            try
            {
                using (var frm = new frmBarcode())
                {
                    frm.Show();
                    // The setup is loaded into the editors, then read back only when Salvar
                    // succeeds.
                    frm.Carregar(new Barcode_Setup { BarCodeSymbology = "QRCode", QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.H, Width = 300, Height = 120, ShowText = false });
                    SimpleButton objSalvar = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(frm);

                    ((TextEdit)frm.Controls.Find("textEdit_Largura", true)[0]).EditValue = 0;
                    // A zero width raises a warning, and the form keeps no CALTARIX_Barcode.
                    objSalvar.PerformClick();
                    Assert.NotNull(sAviso);
                    Assert.Null(frm.CALTARIX_Barcode);

                    ((TextEdit)frm.Controls.Find("textEdit_Largura", true)[0]).EditValue = 300;
                    // With a valid width the form closes with OK, and every loaded setting comes
                    // back unchanged.
                    objSalvar.PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Barcode_Setup objSetup = frm.CALTARIX_Barcode;
                    Assert.Equal("QRCode", objSetup.BarCodeSymbology);
                    Assert.Equal(QRCodeErrorCorrectionLevel.H, objSetup.QRCode_ErrorCorrectionLevel);
                    Assert.Equal(new[] { 300, 120 }, new[] { objSetup.Width, objSetup.Height });
                    Assert.False(objSetup.ShowText);
                }
            }
            finally { GlobalUtil.Mensagem.Executar_Exibir_Aviso -= objHost; }
        }

        /// <summary>Acts on the modal text dialog once it is open (a timer ticks inside its message loop).</summary>
        private static void Responder(Action<frmGenerico_TextEdit> acao)
        {
            // This is the WinForms Timer, so Tick runs on the UI thread through whichever message
            // loop is running, here the modal dialog's loop.
            var objTimer = new Timer { Interval = 100 };
            objTimer.Tick += (s, e) =>
            {
                // Ticks return without acting until a visible instance of the dialog exists.
                var frm = Application.OpenForms.OfType<frmGenerico_TextEdit>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                // The timer is stopped and disposed before acting, so the action runs only once
                // even if it closes the dialog.
                objTimer.Stop();
                objTimer.Dispose();
                acao(frm);
            };
            objTimer.Start();
        }
    }
}
