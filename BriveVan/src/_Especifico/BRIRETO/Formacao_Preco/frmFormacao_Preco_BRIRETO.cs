/*
 * Shows a sales document's item prices in a dialog, computes them from header tax and expense
 * rates plus per-item list, margin, purchase IPI, ICMS and DIFAL, and can write them back to the
 * document. Exibir checks a restriction, loads a formation from the document and opens the form in
 * editing mode, with a delegate that applies the result to that same document. Exibir_Consulta
 * opens an existing formation read-only. Each entry point must set myFormacao (and, for editing,
 * myAplicar) before calling Preparar, and Preparar must run before ShowDialog. Preparar maps the
 * header fields to formation properties and builds the grid, then enables Recalcular, which every
 * header or cell change triggers. On OK, Levar_Resultado commits pending input, recalculates, asks
 * for confirmation and applies the formation, closing with OK only when no exception came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;


namespace BriveVan._Especifico.BRIRETO.Formacao_Preco
{
    /// <summary>
    /// Formação de Preço de Venda. Feita a conta, os preços gravam-se no documento.
    /// </summary>
    public class frmFormacao_Preco_BRIRETO : DevExpress.XtraEditors.XtraForm
    {
        #region Declarações

        #region Variáveis

        /// <summary>
        /// Documento corrente.
        /// </summary>
        private Negocios.Vendas.Venda_BRIRETO_Formacao_Preco myFormacao = null;

        /// <summary>
        /// Aplicação. Devolve exceção (ou <c>null</c>) e um código do documento.
        /// </summary>
        private Func<Negocios.Vendas.Venda_BRIRETO_Formacao_Preco, Tuple<Exception, int>> myAplicar = null;

        /// <summary>
        /// Quando <c>true</c> a tela apenas mostra a última formação e nada é gravado.
        /// </summary>
        private Boolean myConsulta = false;

        /// <summary>
        /// Campos do cabeçalho com os respectivos pontos de leitura e escrita.
        /// </summary>
        private List<Tuple<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>> myCabecalho = null;

        /// <summary>
        /// Enquanto <c>true</c> a formação não é recalculada.
        /// </summary>
        private Boolean myCarregando = true;

        #endregion

        #region Ctor

        /// <summary>
        /// Tela para novo documento.
        /// </summary>
        public frmFormacao_Preco_BRIRETO() : this(false)
        {
        }

        /// <summary>
        /// Tela de formação ou de consulta.
        /// </summary>
        private frmFormacao_Preco_BRIRETO(Boolean bConsulta)
        {
            // This creates the header fields, grid and labels. It has to run first, because
            // everything after it, including Preparar, reads or configures those controls.
            InitializeComponent();
            // Preparar and Montar_Grade read this flag later, so it must be set before either of
            // them runs.
            myConsulta = bConsulta;

            ((DevExpress.XtraEditors.XtraForm)this).CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            // Consulta mode gets only a close button. Formation mode gets OK, which runs
            // Levar_Resultado.
            if (myConsulta)
                ((DevExpress.XtraEditors.XtraForm)this).CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(ExtXtraForm.eTP_Des.Fechar, true);
            else
                ((DevExpress.XtraEditors.XtraForm)this).CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Levar_Resultado, true);
        }

        #endregion

        #endregion

        #region Métodos

        #region Públicos

        /// <summary>
        /// Consulta a última formação de preço de um documento já aplicado. Não permite alteração.
        /// </summary>
        public static void Exibir_Consulta(System.Windows.Forms.IWin32Window owner, Venda_BRIRETO_Formacao_Preco formacao,
                                           String sProduto, String sChave)
        {
            // With no formation or no lines, nothing is shown and no message is given.
            if (formacao == null || formacao.Linhas.Count == 0)
                return;

            // If the restriction check fails, the method returns silently.
            clsRestricoes oValidacao = new clsRestricoes();
            // The only restriction checked for a consulta is the one supplied by the formation
            // type itself.
            oValidacao.Adicionar(new List<Objetos.clsRestricoes_Item>() { Venda_BRIRETO_Formacao_Preco.Restricao() });
            // The last argument names the calling method, built from this type's full name.
            if (oValidacao.Validar(sProduto, sChave, typeof(frmFormacao_Preco_BRIRETO).FullName + ".Exibir_Consulta()", "", null) == false)
                return;

            // The using block disposes the form once the dialog returns. Dispose below releases
            // only the form's own components, not the formation passed in.
            using (frmFormacao_Preco_BRIRETO form = new frmFormacao_Preco_BRIRETO(true))
            {
                // The field is assigned before Preparar, because Preparar reads myFormacao
                // immediately (Consumidor_Final, Linhas). Calling it first would fail on a null
                // formation.
                form.myFormacao = formacao;
                // myAplicar stays null here. That is consistent with the consulta layout, which
                // has no OK button to reach Levar_Resultado.
                form.Preparar();
                // The dialog result is ignored, since nothing can be changed in this mode.
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Forma o preço dos itens do documento.
        /// </summary>
        public static Boolean Exibir<TItem>(System.Windows.Forms.IWin32Window owner,
                                            Venda_Documento<TItem> documento, IList<TItem> itens, String sDocumento, String sChave) where TItem : class
        {
            // A null document returns false before the restriction check, so no message is shown.
            if (documento == null)
                return false;

            // If the restriction check fails, Exibir returns false without opening the form.
            clsRestricoes oValidacao = new clsRestricoes();
            // The restriction comes from the generic document type, so each kind of document can
            // supply its own.
            oValidacao.Adicionar(new List<Objetos.clsRestricoes_Item>() { Venda_Documento<TItem>.BRIRETO_Restricao() });
            // The last argument names the calling method, built from this type's full name.
            if (oValidacao.Validar(sDocumento, sChave, typeof(frmFormacao_Preco_BRIRETO).FullName + ".Exibir()", "", null) == false)
                return false;

            // The busy state covers only loading the formation. It ends before any message or the
            // form appears.
            Util.Trabalho.Iniciar(true);
            // Failures come back as a returned exception rather than being thrown. formacao is
            // used only when ex is null.
            Exception ex = documento.BRIRETO_Abrir_Formacao(itens, out Venda_BRIRETO_Formacao_Preco formacao);
            Util.Trabalho.Descansar();

            // On a load error, the error goes to the common handler and the form is never opened.
            if (ex != null)
            {
                // formacao is not read on this path.
                Util.Erros.Processar_Erro(ex);
                return false;
            }

            // The form opens if at least one line can be applied. The other lines stay in the
            // grid, greyed out and read-only, with their reason in the Motivo column.
            if (formacao.Linhas.Any(l => l.Pode_Aplicar) == false)
            {
                // This builds one line per item in the form "Codigo Motivo", so the user can see
                // why every item was left out.
                String sMotivos = String.Join(Environment.NewLine, formacao.Linhas.Select(l => l.Codigo + " " + l.Motivo));
                // The long warning is used because the text has one line per item and can grow
                // with the document.
                Util.Mensagem.Exibir_Aviso_Longo("Nenhum item pode ter o preço formado."
                                                + Environment.NewLine + Environment.NewLine + sMotivos);
                // Nothing was changed, so the caller gets false just as for a cancel.
                return false;
            }

            // The public constructor chains to this(false), so this is the formation mode with the
            // OK button.
            using (frmFormacao_Preco_BRIRETO form = new frmFormacao_Preco_BRIRETO())
            {
                // The field is set before Preparar for the same reason as in Exibir_Consulta.
                form.myFormacao = formacao;
                // The closure captures documento, so applying always writes to the document the
                // formation was opened from. iOrcamento is returned alongside any exception.
                form.myAplicar = f => { Exception aux = documento.BRIRETO_Aplicar_Formacao(f, out Int32 iOrcamento);
                                        // Nothing is caught here. Exceptions returned by
                                        // BRIRETO_Aplicar_Formacao are handed back in the tuple,
                                        // and Levar_Resultado decides how to show them.
                                        return new Tuple<Exception, Int32>(aux, iOrcamento); };
                // Both fields are already assigned when Preparar builds the screen.
                form.Preparar();
                // The caller gets true only when the user confirmed and the prices were written,
                // because Levar_Resultado sets DialogResult to OK only on success. Cancelling or
                // closing the form returns false.
                return form.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
            }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Monta o <i>layout</i>, as colunas da grade e carrega os valores padrão do documento.
        /// </summary>
        private void Preparar()
        {
            // The text depends on whether the customer is a final consumer. That decides whether
            // the price with or without DIFAL applies.
            labelControl_Explicacao.Text = "As alíquotas do cabeçalho valem para todos os itens. Na grade, a <b>lista</b> troca a"
                                         + " margem para a da lista, e a margem, o %IPI de compra, o ICMS e o DIFAL são de cada item. "
                                         + (myFormacao.Consumidor_Final ? "Cliente consumidor final: o preço é o <b>com DIFAL</b>."
                                                                        : "Cliente contribuinte: o preço é o <b>sem DIFAL</b>.")
                                         + (myConsulta ? " <b>Consulta:</b> nada é gravado." : String.Empty);

            // The notice shows, in bold, the name of the procedure given as the source of the
            // default values.
            labelControl_Aviso.Text = "Valores padrão: procedure <b>sp_Negocios_Venda_BRIRETO_Formacao_Preco_Base</b>.";

            // Cabeçalho
            myCabecalho = new List<Tuple<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>>()
            {
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_IRPJ, () => myFormacao.IRPJ, v => myFormacao.IRPJ = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_CSLL, () => myFormacao.CSLL, v => myFormacao.CSLL = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_PIS, () => myFormacao.PIS, v => myFormacao.PIS = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_COFINS, () => myFormacao.COFINS, v => myFormacao.COFINS = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_CPP, () => myFormacao.CPP, v => myFormacao.CPP = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_IPI, () => myFormacao.IPI, v => myFormacao.IPI = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_Comissoes, () => myFormacao.Comissoes, v => myFormacao.Comissoes = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_Financeiro, () => myFormacao.Financeiro, v => myFormacao.Financeiro = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_Frete, () => myFormacao.Frete, v => myFormacao.Frete = v),
                Tuple.Create<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>>(textEdit_Desp_Adm, () => myFormacao.Desp_Adm, v => myFormacao.Desp_Adm = v),
            };

            // Each tuple holds the editor, a getter and a setter for the matching formation
            // property. Adding a header rate therefore needs only one more tuple here, plus its
            // editor and layout item.
            foreach (Tuple<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>> campo in myCabecalho)
            {
                // In .NET custom format terms, the mask shows at least two and at most four
                // decimal places.
                campo.Item1.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00##");
                // The fields start with the formation's current values, which are the defaults
                // loaded with the document.
                campo.Item1.EditValue = campo.Item2();
                // Validated fires when the field is left after a successful validation, so typing
                // alone does not recalculate. Each field triggers its own recalculation.
                campo.Item1.Validated += (s, e) => Recalcular();
            }

            // The grid is built while myCarregando is still true, so binding the data source
            // cannot start a calculation.
            Montar_Grade();
            // The Validated handlers above were attached while myCarregando was true. Setting
            // EditValue during loading therefore never triggered a calculation.
            myCarregando = false;           // Daqui a diante Recalcular pode ser chamado à vontade
            // This first calculation fills the computed columns, the Total footer and the summary
            // label before the dialog is shown.
            Recalcular();
        }

        /// <summary>
        /// Monta as colunas da grade.
        /// </summary>
        private void Montar_Grade()
        {
            // The quantity and unit-price masks come from the sales rounding settings, so they
            // match how the document displays those values.
            Negocios.Vendas.Venda_Arredondamento oArredondamento = Negocios.Vendas.Venda_Arredondamento.Carregar();

            // The grid is made editable as a whole. The editable-fields call and ShowingEditor
            // below narrow which cells can actually be edited.
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
            });

            // With sorting off, rows stay in the order of myFormacao.Linhas.
            gridView_Itens.OptionsCustomization.AllowSort = false;
            // The footer must be visible for the Total sum added below to appear.
            gridView_Itens.OptionsView.ShowFooter = true;
            // With auto width off, the widths passed below are kept. They add up to 1455 pixels
            // (1190 in consulta, without the last two columns), wider than the 1156-pixel grid, so
            // the grid scrolls horizontally.
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            // Each field name has to match a property of the line objects in myFormacao.Linhas.
            // AddField binds by name, so a misspelled name gives an empty column.
            Adicionar_Coluna("Codigo", "Código", null, 100);
            Adicionar_Coluna("Descricao", "Descrição", null, 220);
            Adicionar_Coluna("Quantidade", "Qtde", oArredondamento.Mascara_Quantidade, 65);
            // The "0" format shows the list as a whole number, matching the integer check in
            // ValidatingEditor.
            Adicionar_Coluna("Lista", "Lista", "0", 45);
            Adicionar_Coluna("Margem", "%Margem", "#,##0.00", 65);
            Adicionar_Coluna("Preco_Tabela", "Tabela", "#,##0.00##", 80);
            Adicionar_Coluna("IPI_Compra", "%IPI Compra", "#,##0.00", 70);
            Adicionar_Coluna("Custo", "Custo", "#,##0.00##", 80);
            Adicionar_Coluna("ICMS", "%ICMS", "#,##0.00", 60);
            // DIFAL is the only rate shown with four decimals. The other percentages use two.
            Adicionar_Coluna("DIFAL", "%DIFAL", "#,##0.0000", 65);
            Adicionar_Coluna("Preco_Sem_DIFAL", "Preço S/ DIFAL", "#,##0.00", 85);
            Adicionar_Coluna("Preco_Com_DIFAL", "Preço C/ DIFAL", "#,##0.00", 85);
            // The price column is kept in a variable so RowCellStyle can compare columns by
            // reference instead of by field name.
            GridColumn colPreco = Adicionar_Coluna("Preco", "Preço", "#,##0.00", 80);
            // The footer sums Total over every row, greyed-out lines included, formatted with two
            // decimals.
            Adicionar_Coluna("Total", "Total", "#,##0.00", 90)
                .Summary.Add(SummaryItemType.Sum, "Total", "{0:n2}");
            // "Unitário Antes" and the exclusion reason are shown only when forming prices. In
            // consulta mode both columns are hidden.
            Adicionar_Coluna("Preco_Antes", "Unitário Antes", oArredondamento.Mascara_Unitario, 85).Visible = !myConsulta;
            // Motivo holds the reason a line was left out of the formation. Lines that can be
            // applied show it empty.
            Adicionar_Coluna("Motivo", "Fora da formação", null, 180).Visible = !myConsulta;

            // Only these five per-item fields are editable. Everything else in the grid is
            // computed or read-only.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Lista", "Margem", "IPI_Compra", "ICMS", "DIFAL");

            // This runs before any cell editor opens, so read-only lines cannot be edited even in
            // the five editable columns.
            gridView_Itens.ShowingEditor += (s, e) =>
            {
                // Lines that cannot be applied cannot be edited, and neither can any focused row
                // that is not a Linha.
                if (!(gridView_Itens.GetFocusedRow() is Negocios.Vendas.Venda_BRIRETO_Formacao_Preco.Linha l) || l.Pode_Aplicar == false)
                    e.Cancel = true;
            };
            // This runs when an edited value is committed, before it reaches the line object.
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                // Only the Lista column is checked here. The other editable columns are accepted
                // as typed.
                if (gridView_Itens.FocusedColumn?.FieldName != "Lista")
                    return;

                // Only integers found in myFormacao.Listas are accepted. Null and non-numeric
                // input are rejected as well. For example, with Listas {1, 2}, typing 3 shows "As
                // listas válidas são: 1, 2."
                if (e.Value == null || Int32.TryParse(e.Value.ToString(), out Int32 iLista) == false || myFormacao.Listas.Contains(iLista) == false)
                {
                    // Marking the value invalid keeps the old list on the line and raises
                    // InvalidValueException below.
                    e.Valid = false;
                    // The message lists the lists the formation offers, in the order of
                    // myFormacao.Listas.
                    e.ErrorText = "As listas válidas são: " + String.Join(", ", myFormacao.Listas) + ".";
                }
            };
            // This handles the rejection raised by the Lista check above, and any invalid value
            // the grid itself detects.
            gridView_Itens.InvalidValueException += (s, e) =>
            {
                // NoAction suppresses the grid's built-in error handling, and the error text is
                // shown in the application's own warning instead. The busy state is ended first,
                // so it does not stay on behind the message.
                e.ExceptionMode = ExceptionMode.NoAction;
                // Ending the busy state here has no effect on the data. It only guarantees that
                // the indicator is off while the warning is shown.
                Util.Trabalho.Descansar();
                // The user sees only ErrorText, which for a list error is the message built in
                // ValidatingEditor.
                Util.Mensagem.Exibir_Aviso(e.ErrorText);
            };
            // A troca de lista traz a margem da lista para a linha; qualquer troca recalcula a formação.
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                // The row is looked up by the handle of the changed cell rather than the focused
                // row, so the handler acts on the line that actually changed.
                if (!(gridView_Itens.GetRow(e.RowHandle) is Negocios.Vendas.Venda_BRIRETO_Formacao_Preco.Linha l))
                    return;

                // Changing the list replaces the line's margin with that list's margin, so any
                // margin typed by hand on that line is lost.
                if (e.Column.FieldName == "Lista")
                    l.Margem = myFormacao.Margem_Da_Lista(l.Lista);

                // The recalculation is queued with BeginInvoke, so it runs after this handler and
                // the grid's own handling of the edit have finished. Recalcular then calls
                // RefreshData on a committed row, not on the edit that is still in progress.
                BeginInvoke(new Action(Recalcular));
            };
            // Itens que ficaram de fora da fórmula aparecem apagados.
            gridView_Itens.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they have no Linha to inspect.
                if (e.RowHandle < 0)
                    return;
                // Rows that cannot be applied use the system grey text color. This matches
                // ShowingEditor, which blocks editing them.
                if (gridView_Itens.GetRow(e.RowHandle) is Negocios.Vendas.Venda_BRIRETO_Formacao_Preco.Linha l && l.Pode_Aplicar == false)
                    e.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            };
            // This runs for every cell, but only the price column gets bold text.
            gridView_Itens.RowCellStyle += (s, e) =>
            {
                // The final price column is shown in bold so it stands out from the intermediate
                // prices.
                if (e.Column == colPreco)
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            };

            // The data source is bound last, after the columns and event handlers exist.
            gridControl_Itens.DataSource = myFormacao.Linhas;
        }

        /// <summary>
        /// Adiciona uma coluna à grade.
        /// </summary>
        private GridColumn Adicionar_Coluna(String sCampo, String sTitulo, String sFormato, Int32 iLargura)
        {
            // AddField creates the column and binds it to the property named by sCampo.
            GridColumn oColuna = gridView_Itens.Columns.AddField(sCampo);
            oColuna.Caption = sTitulo;
            oColuna.Width = iLargura;
            // Columns start visible. Callers can hide one through the returned column, as done for
            // the formation-only columns.
            oColuna.Visible = true;
            // With a null format, the value keeps its default display, which suits the text
            // columns Codigo, Descricao and Motivo.
            if (sFormato != null)
            {
                oColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                oColuna.DisplayFormat.FormatString = sFormato;
            }
            // Returning the column lets callers chain Summary and Visible settings or keep a
            // reference, as with colPreco.
            return oColuna;
        }

        /// <summary>
        /// Refaz a formação de preço. Antes lê os cabeçalhos.
        /// </summary>
        private void Recalcular()
        {
            // The guard blocks calls made before Preparar has filled myCabecalho and bound the
            // grid.
            if (myCarregando || myFormacao == null)
                return;

            // Each header field is copied into the formation before every calculation. A header
            // edit therefore takes effect on the next recalculation, even when that is triggered
            // by a grid change. The 0M is passed as the conversion default.
            foreach (Tuple<DevExpress.XtraEditors.TextEdit, Func<Decimal>, Action<Decimal>> campo in myCabecalho)
                campo.Item3(campo.Item1.CALTARIX_ToDecimal(0M));

            // Calcular works on the whole formation at once, so one edited line or rate recomputes
            // every line and the totals.
            myFormacao.Calcular();
            // RefreshData makes the grid show the values Calcular just computed.
            gridView_Itens.RefreshData();

            // A null percentage is shown as "sem total" instead of a number.
            Decimal? dLiquida = myFormacao.Margem_Liquida_Percentual;
            // The label renders the b tags because AllowHtmlString is set in InitializeComponent.
            // N2 formats each amount with two decimals using the current culture.
            labelControl_Resumo.Text = String.Format("Custo das mercadorias <b>R$ {0:N2}</b>. Total <b>R$ {1:N2}</b>. ",
                                                     myFormacao.Custo_Total, myFormacao.Total)
                                     + String.Format("Margem <b>R$ {0:N2}</b>, margem líquida <b>{1}</b>.",
                                                     myFormacao.Margem_Total, dLiquida.HasValue ? String.Format("{0:N2}%", dLiquida.Value) : "sem total");
        }

        /// <summary>
        /// Leva o resultado da formação para o pedido ou para a cotação.
        /// </summary>
        private void Levar_Resultado()
        {
            // These calls commit a value still being typed in a cell. Recalcular then includes it,
            // so the prices written match what the grid shows.
            gridView_Itens.CloseEditor();
            // UpdateCurrentRow commits the focused row's pending changes to its line object before
            // Recalcular reads it.
            gridView_Itens.UpdateCurrentRow();
            // This runs even if nothing changed since the last calculation, so the values written
            // always come from a fresh calculation.
            Recalcular();

            // Any answer but Yes leaves the form open, with the recalculated values still shown
            // and nothing written.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma substituição dos preços e parâmetros?") != System.Windows.Forms.DialogResult.Yes)
                return;

            // The busy state covers only the write. It is ended before any message is shown.
            Util.Trabalho.Iniciar(true);
            // myAplicar is set only by Exibir. Levar_Resultado is wired to the OK button only when
            // the form is not in consulta mode, so this delegate is never null here.
            Tuple<Exception, Int32> oResultado = myAplicar(myFormacao);
            // The tuple's second item, the document code, is not used by this form.
            Util.Trabalho.Descansar();

            // A non-null first item means the write failed.
            if (oResultado.Item1 != null)
            {
                // An informative exception is only a message for the user. Any other exception
                // goes to the error handler. In both cases the form stays open, so the user can
                // adjust the values and try again.
                if (oResultado.Item1 is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Aviso(oResultado.Item1.Message);
                else
                    Util.Erros.Processar_Erro(oResultado.Item1);
                // DialogResult stays unset on this path, so closing the form afterwards makes
                // Exibir return false.
                return;
            }
            
            // OK is the value Exibir compares against to return true to its caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Dispose releases this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// All visible controls are hosted by this layout control, and Root arranges them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.TextEdit textEdit_IRPJ;
        private DevExpress.XtraEditors.TextEdit textEdit_CSLL;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS;
        private DevExpress.XtraEditors.TextEdit textEdit_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_CPP;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Financeiro;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_Desp_Adm;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        /// <summary>
        /// Each layout item places one control. The header items form two rows of five fields, each
        /// 200 pixels wide, at heights 17 and 43.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explicacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IRPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CSLL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CPP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Financeiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desp_Adm;
        /// <summary>
        /// Each empty space starts at x 1000 and is 160 pixels wide, so with the five 200-pixel
        /// fields every header row fills the 1160-pixel width of Root.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_2;
        /// <summary>
        /// The grid item takes the 420-pixel band between the header rows and the two bottom
        /// labels.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;

        /// <summary>
        /// This releases the components container and then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call touches managed components. A finalizer call skips this step.
            if (disposing && (components != null))
                components.Dispose();
            // The base call disposes the child controls, including the grid and the layout
            // control.
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit, EndInit and the Suspend and Resume pairs delay layout until every property is
        /// set. The header labels share a TextSize of 95 so the fields line up in columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_IRPJ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CSLL = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CPP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comissoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Financeiro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desp_Adm = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explicacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IRPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CSLL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CPP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desp_Adm = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Linha_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Linha_2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IRPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CSLL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Financeiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desp_Adm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IRPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CSLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desp_Adm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Explicacao);
            this.layoutControl1.Controls.Add(this.textEdit_IRPJ);
            this.layoutControl1.Controls.Add(this.textEdit_CSLL);
            this.layoutControl1.Controls.Add(this.textEdit_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_CPP);
            this.layoutControl1.Controls.Add(this.textEdit_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_Comissoes);
            this.layoutControl1.Controls.Add(this.textEdit_Financeiro);
            this.layoutControl1.Controls.Add(this.textEdit_Frete);
            this.layoutControl1.Controls.Add(this.textEdit_Desp_Adm);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Controls.Add(this.labelControl_Aviso);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1180, 543);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AllowHtmlString = true;
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Explicacao.StyleController = this.layoutControl1;
            this.labelControl_Explicacao.TabIndex = 20;
            this.labelControl_Explicacao.Text = "Explicação";
            // 
            // textEdit_IRPJ
            // 
            this.textEdit_IRPJ.Location = new System.Drawing.Point(117, 31);
            this.textEdit_IRPJ.Name = "textEdit_IRPJ";
            this.textEdit_IRPJ.Size = new System.Drawing.Size(90, 20);
            this.textEdit_IRPJ.StyleController = this.layoutControl1;
            this.textEdit_IRPJ.TabIndex = 0;
            // 
            // textEdit_CSLL
            // 
            this.textEdit_CSLL.Location = new System.Drawing.Point(317, 31);
            this.textEdit_CSLL.Name = "textEdit_CSLL";
            this.textEdit_CSLL.Size = new System.Drawing.Size(90, 20);
            this.textEdit_CSLL.StyleController = this.layoutControl1;
            this.textEdit_CSLL.TabIndex = 1;
            // 
            // textEdit_PIS
            // 
            this.textEdit_PIS.Location = new System.Drawing.Point(517, 31);
            this.textEdit_PIS.Name = "textEdit_PIS";
            this.textEdit_PIS.Size = new System.Drawing.Size(90, 20);
            this.textEdit_PIS.StyleController = this.layoutControl1;
            this.textEdit_PIS.TabIndex = 2;
            // 
            // textEdit_COFINS
            // 
            this.textEdit_COFINS.Location = new System.Drawing.Point(717, 31);
            this.textEdit_COFINS.Name = "textEdit_COFINS";
            this.textEdit_COFINS.Size = new System.Drawing.Size(90, 20);
            this.textEdit_COFINS.StyleController = this.layoutControl1;
            this.textEdit_COFINS.TabIndex = 3;
            // 
            // textEdit_CPP
            // 
            this.textEdit_CPP.Location = new System.Drawing.Point(917, 31);
            this.textEdit_CPP.Name = "textEdit_CPP";
            this.textEdit_CPP.Size = new System.Drawing.Size(90, 20);
            this.textEdit_CPP.StyleController = this.layoutControl1;
            this.textEdit_CPP.TabIndex = 4;
            // 
            // textEdit_IPI
            // 
            this.textEdit_IPI.Location = new System.Drawing.Point(117, 57);
            this.textEdit_IPI.Name = "textEdit_IPI";
            this.textEdit_IPI.Size = new System.Drawing.Size(90, 20);
            this.textEdit_IPI.StyleController = this.layoutControl1;
            this.textEdit_IPI.TabIndex = 5;
            // 
            // textEdit_Comissoes
            // 
            this.textEdit_Comissoes.Location = new System.Drawing.Point(317, 57);
            this.textEdit_Comissoes.Name = "textEdit_Comissoes";
            this.textEdit_Comissoes.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Comissoes.StyleController = this.layoutControl1;
            this.textEdit_Comissoes.TabIndex = 6;
            // 
            // textEdit_Financeiro
            // 
            this.textEdit_Financeiro.Location = new System.Drawing.Point(517, 57);
            this.textEdit_Financeiro.Name = "textEdit_Financeiro";
            this.textEdit_Financeiro.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Financeiro.StyleController = this.layoutControl1;
            this.textEdit_Financeiro.TabIndex = 7;
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(717, 57);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Frete.StyleController = this.layoutControl1;
            this.textEdit_Frete.TabIndex = 8;
            // 
            // textEdit_Desp_Adm
            // 
            this.textEdit_Desp_Adm.Location = new System.Drawing.Point(917, 57);
            this.textEdit_Desp_Adm.Name = "textEdit_Desp_Adm";
            this.textEdit_Desp_Adm.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Desp_Adm.StyleController = this.layoutControl1;
            this.textEdit_Desp_Adm.TabIndex = 9;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(14, 83);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1156, 416);
            this.gridControl_Itens.TabIndex = 10;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 501);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 21;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AllowHtmlString = true;
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Aviso.Location = new System.Drawing.Point(12, 518);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl1;
            this.labelControl_Aviso.TabIndex = 22;
            this.labelControl_Aviso.Text = "Aviso";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Explicacao,
                this.layoutControlItem_IRPJ,
                this.layoutControlItem_CSLL,
                this.layoutControlItem_PIS,
                this.layoutControlItem_COFINS,
                this.layoutControlItem_CPP,
                this.layoutControlItem_IPI,
                this.layoutControlItem_Comissoes,
                this.layoutControlItem_Financeiro,
                this.layoutControlItem_Frete,
                this.layoutControlItem_Desp_Adm,
                this.emptySpaceItem_Linha_1,
                this.emptySpaceItem_Linha_2,
                this.layoutControlItem_Itens,
                this.layoutControlItem_Resumo,
                this.layoutControlItem_Aviso});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1180, 543);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explicacao
            // 
            this.layoutControlItem_Explicacao.Control = this.labelControl_Explicacao;
            this.layoutControlItem_Explicacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Explicacao.Name = "layoutControlItem_Explicacao";
            this.layoutControlItem_Explicacao.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Explicacao.TextVisible = false;
            // 
            // layoutControlItem_IRPJ
            // 
            this.layoutControlItem_IRPJ.Control = this.textEdit_IRPJ;
            this.layoutControlItem_IRPJ.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_IRPJ.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IRPJ.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IRPJ.Name = "layoutControlItem_IRPJ";
            this.layoutControlItem_IRPJ.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IRPJ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IRPJ.Text = "IRPJ (%):";
            this.layoutControlItem_IRPJ.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_CSLL
            // 
            this.layoutControlItem_CSLL.Control = this.textEdit_CSLL;
            this.layoutControlItem_CSLL.Location = new System.Drawing.Point(200, 17);
            this.layoutControlItem_CSLL.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CSLL.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CSLL.Name = "layoutControlItem_CSLL";
            this.layoutControlItem_CSLL.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CSLL.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CSLL.Text = "CSLL (%):";
            this.layoutControlItem_CSLL.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_PIS
            // 
            this.layoutControlItem_PIS.Control = this.textEdit_PIS;
            this.layoutControlItem_PIS.Location = new System.Drawing.Point(400, 17);
            this.layoutControlItem_PIS.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_PIS.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_PIS.Name = "layoutControlItem_PIS";
            this.layoutControlItem_PIS.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_PIS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_PIS.Text = "PIS (%):";
            this.layoutControlItem_PIS.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_COFINS
            // 
            this.layoutControlItem_COFINS.Control = this.textEdit_COFINS;
            this.layoutControlItem_COFINS.Location = new System.Drawing.Point(600, 17);
            this.layoutControlItem_COFINS.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_COFINS.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_COFINS.Name = "layoutControlItem_COFINS";
            this.layoutControlItem_COFINS.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_COFINS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_COFINS.Text = "COFINS (%):";
            this.layoutControlItem_COFINS.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_CPP
            // 
            this.layoutControlItem_CPP.Control = this.textEdit_CPP;
            this.layoutControlItem_CPP.Location = new System.Drawing.Point(800, 17);
            this.layoutControlItem_CPP.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CPP.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CPP.Name = "layoutControlItem_CPP";
            this.layoutControlItem_CPP.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_CPP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CPP.Text = "CPP (%):";
            this.layoutControlItem_CPP.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_IPI
            // 
            this.layoutControlItem_IPI.Control = this.textEdit_IPI;
            this.layoutControlItem_IPI.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem_IPI.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IPI.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            this.layoutControlItem_IPI.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_IPI.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IPI.Text = "IPI (%):";
            this.layoutControlItem_IPI.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Comissoes
            // 
            this.layoutControlItem_Comissoes.Control = this.textEdit_Comissoes;
            this.layoutControlItem_Comissoes.Location = new System.Drawing.Point(200, 43);
            this.layoutControlItem_Comissoes.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Comissoes.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Comissoes.Name = "layoutControlItem_Comissoes";
            this.layoutControlItem_Comissoes.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Comissoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Comissoes.Text = "Comissões (%):";
            this.layoutControlItem_Comissoes.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Financeiro
            // 
            this.layoutControlItem_Financeiro.Control = this.textEdit_Financeiro;
            this.layoutControlItem_Financeiro.Location = new System.Drawing.Point(400, 43);
            this.layoutControlItem_Financeiro.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Financeiro.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Financeiro.Name = "layoutControlItem_Financeiro";
            this.layoutControlItem_Financeiro.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Financeiro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Financeiro.Text = "Financeiro (%):";
            this.layoutControlItem_Financeiro.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.textEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(600, 43);
            this.layoutControlItem_Frete.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Frete.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Frete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Frete.Text = "Frete (%):";
            this.layoutControlItem_Frete.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Desp_Adm
            // 
            this.layoutControlItem_Desp_Adm.Control = this.textEdit_Desp_Adm;
            this.layoutControlItem_Desp_Adm.Location = new System.Drawing.Point(800, 43);
            this.layoutControlItem_Desp_Adm.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Desp_Adm.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Desp_Adm.Name = "layoutControlItem_Desp_Adm";
            this.layoutControlItem_Desp_Adm.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Desp_Adm.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desp_Adm.Text = "Desp. Adm. (%):";
            this.layoutControlItem_Desp_Adm.TextSize = new System.Drawing.Size(95, 13);
            // 
            // emptySpaceItem_Linha_1
            // 
            this.emptySpaceItem_Linha_1.Location = new System.Drawing.Point(1000, 17);
            this.emptySpaceItem_Linha_1.Name = "emptySpaceItem_Linha_1";
            this.emptySpaceItem_Linha_1.Size = new System.Drawing.Size(160, 26);
            // 
            // emptySpaceItem_Linha_2
            // 
            this.emptySpaceItem_Linha_2.Location = new System.Drawing.Point(1000, 43);
            this.emptySpaceItem_Linha_2.Name = "emptySpaceItem_Linha_2";
            this.emptySpaceItem_Linha_2.Size = new System.Drawing.Size(160, 26);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1160, 420);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 489);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 506);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // frmFormacao_Preco_BRIRETO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 543);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmFormacao_Preco_BRIRETO";
            this.Text = "Formação de Preço de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IRPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CSLL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Financeiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desp_Adm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IRPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CSLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desp_Adm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
