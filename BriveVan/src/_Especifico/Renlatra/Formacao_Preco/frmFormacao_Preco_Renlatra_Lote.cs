/*
 * Lets the user change the price-formation inputs (quote, import factor, markup, negotiation, two
 * commissions, registered NET cost) for many items of a sales document at once, preview the new
 * prices and then apply them. Exibir loads the batch from the document, refuses to open when no
 * line can be applied, and hands the form two callbacks bound to the typed document, one for
 * restrictions and one for applying. Preparar builds the grid and only then clears the loading
 * flag. From then on every change to a checkbox, a value or a row's Aplicar mark runs Simular,
 * which recomputes the batch from the current Alteracao and refreshes the grid and the summary.
 * Aplicar simulates again, checks restrictions, asks for confirmation and runs the apply callback.
 */
using CALTARIX.Exceptions;
using CALTARIX.Resources;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.Renlatra.Formacao_Preco
{
    public partial class frmFormacao_Preco_Renlatra_Lote : XtraForm
    {
        // --------------------------------------------------------------------
        // Estado
        // --------------------------------------------------------------------

        private Venda_Renlatra_Formacao_Lote myLote;

        /// <summary>
        /// Passed to clsRestricoes.Validar as the document and key; Exibir turns null arguments
        /// into empty strings.
        /// </summary>
        private string myDocumento = string.Empty;
        private string myChave = string.Empty;

        /// <summary>
        /// Both callbacks are set only by Exibir and Aplicar calls them without a null check, so
        /// the form has to be opened through Exibir.
        /// </summary>
        private Func<Venda_Renlatra_Formacao_Lote, Tuple<Exception, int>> myAplicar;
        private Func<Venda_Renlatra_Formacao_Lote, List<clsRestricoes_Item>> myRestricoes;

        /// <summary>
        /// Each checkbox paired with the text field it unlocks; the constructor wires every pair
        /// the same way.
        /// </summary>
        private List<Tuple<CheckEdit, TextEdit>> myCampos;

        /// <summary>
        /// Kept so RowCellStyle can pick out the new-price column and the formation band by
        /// reference.
        /// </summary>
        private BandedGridColumn myColuna_Preco_Depois;
        private GridBand myBanda_Formacao;

        /// <summary>
        /// Starts true so events raised while the form is built and the grid is set up do not call
        /// Simular; Preparar clears it once the grid is bound.
        /// </summary>
        private bool myCarregando = true;

        // --------------------------------------------------------------------
        // Construtor e exibição
        // --------------------------------------------------------------------

        public frmFormacao_Preco_Renlatra_Lote()
        {
            // Has to run first, since everything below touches the designer controls.
            InitializeComponent();

            this.CALTARIX_Ajustar_Icone(Icones_SVG.Atmos);
            // Aplicar is handed to the form extension as the Processar action, so that button is
            // the only path to applying.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Aplicar);

            myCampos = new List<Tuple<CheckEdit, TextEdit>>
            {
                Tuple.Create(checkEdit_Cotacao, textEdit_Cotacao),
                Tuple.Create(checkEdit_Fator, textEdit_Fator),
                Tuple.Create(checkEdit_Markup, textEdit_Markup),
                Tuple.Create(checkEdit_Negociacao, textEdit_Negociacao),
                Tuple.Create(checkEdit_Comissao_1, textEdit_Comissao_1),
                Tuple.Create(checkEdit_Comissao_2, textEdit_Comissao_2),
            };

            // The quote keeps four decimals; the percentage fields below show two to four.
            textEdit_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.0000");
            foreach (TextEdit objValor in new[] { textEdit_Fator, textEdit_Markup, textEdit_Negociacao, textEdit_Comissao_1, textEdit_Comissao_2 })
            {
                objValor.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00##");
            }

            // Cada caixa só libera seu campo. Quando marca, sugere o valor padrão da formação
            foreach (Tuple<CheckEdit, TextEdit> objPar in myCampos)
            {
                CheckEdit objCaixa = objPar.Item1;
                TextEdit objValor = objPar.Item2;

                // A value field stays locked until its checkbox is checked.
                objValor.Enabled = false;

                // Unchecking leaves the typed text in place, but Valor then returns null for it,
                // so that input drops out of the change.
                objCaixa.CheckedChanged += (s, e) =>
                {
                    objValor.Enabled = objCaixa.Checked;

                    if (objCaixa.Checked)
                    {
                        // Filling the field raises EditValueChanged, which also calls Simular, so
                        // one click can simulate twice.
                        Sugerir_Valor(objCaixa, objValor);
                        objValor.Focus();
                    }

                    Simular();
                };

                // Every edit recalculates the preview.
                objValor.EditValueChanged += (s, e) => Simular();
            }

            checkEdit_Custo_Cadastro.CheckedChanged += (s, e) => Simular();

            simpleButton_Cotacao_Dia.Click += (s, e) =>
            {
                // myLote is assigned by Exibir after construction, so the button does nothing
                // before that.
                if (myLote == null) return;

                checkEdit_Cotacao.Checked = true;
                // Checking the box may first suggest a value through CheckedChanged; this
                // assignment then sets the day's quote either way.
                textEdit_Cotacao.EditValue = myLote.Cotacao_Do_Dia;
            };

            simpleButton_Marcar.Click += (s, e) => Marcar(true);
            simpleButton_Desmarcar.Click += (s, e) => Marcar(false);
        }

        public static bool Exibir<TItem>(IWin32Window owner, Venda_Documento<TItem> documento, string sDocumento, string sChave)
            where TItem : class
        {
            // A null document returns false without showing any message.
            if (documento == null) return false;

            Util.Trabalho.Iniciar(true);

            // The busy indicator wraps only the load; it is released before any error is shown.
            Exception objErro = documento.Renlatra_Abrir_Lote(out Venda_Renlatra_Formacao_Lote objLote);

            Util.Trabalho.Descansar();

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);

                return false;
            }

            // When no line can be applied, the warning lists each line's code and reason.
            if (!objLote.Linhas.Any(l => l.Pode_Aplicar))
            {
                List<string> listaCodigos = objLote.Linhas.Select(l => l.Codigo + " " + l.Motivo).ToList();

                // With lines A1 and B2, the detail is a blank line followed by "A1 <reason>" and
                // "B2 <reason>" on separate lines; with no lines at all, only the first sentence
                // is shown.
                string sDetalhe = listaCodigos.Count == 0
                    ? string.Empty
                    : Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, listaCodigos);

                Util.Mensagem.Exibir_Aviso_Longo("Nenhum item pode ter a formação de preço refeita." + sDetalhe);

                return false;
            }

            // The using block disposes the form once ShowDialog returns.
            using (frmFormacao_Preco_Renlatra_Lote objFrm = new frmFormacao_Preco_Renlatra_Lote())
            {
                objFrm.myLote = objLote;
                objFrm.myDocumento = sDocumento ?? string.Empty;
                objFrm.myChave = sChave ?? string.Empty;

                // Restrictions come from a static on the generic document type and are computed at
                // apply time from the current batch.
                objFrm.myRestricoes = l => Venda_Documento<TItem>.Renlatra_Restricoes_Lote(l);
                // The lambda captures the typed document, so the non-generic form can apply
                // without knowing TItem and gets back the error and the count applied.
                objFrm.myAplicar = l =>
                {
                    Exception objErroAplicar = documento.Renlatra_Aplicar_Lote(l, out int iAplicados);

                    return new Tuple<Exception, int>(objErroAplicar, iAplicados);
                };

                // Preparar must run before ShowDialog so visibility, grid and the first simulation
                // are ready when the form appears.
                objFrm.Preparar();

                // True only when Aplicar set OK, which includes a partial apply that raised an
                // error.
                return objFrm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        // --------------------------------------------------------------------
        // Tela
        // --------------------------------------------------------------------

        private void Preparar()
        {
            // In export mode the quote, factor and negotiation inputs are hidden here, and
            // Montar_Grade leaves out their columns.
            bool bExport = myLote.Exportacao;

            this.Text = bExport ? "Formação de Preço em Lote - Exportação" : "Formação de Preço em Lote";

            labelControl_Explicacao.Text = "Marque o que muda e informe o valor. Na grade, marque em <b>Aplicar</b> os itens que recebem a mudança. "
                + "Cada item é refeito pela mesma conta da formação de um item, e o <b>desconto dele volta a zero</b>. "
                + "Item que nunca passou pela formação começa desmarcado."
                + "<br>Valores padrão: procedure <b>sp_Negocios_Venda_Renlatra_Formacao_Preco_Base</b>.";

            // Cotação, fator e negociação não existem em exportação
            DevExpress.XtraLayout.Utils.LayoutVisibility objVisibilidadeExport = bExport
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            foreach (DevExpress.XtraLayout.LayoutControlItem objItem in new[] { layoutControlItem_chk_Cotacao, layoutControlItem_txt_Cotacao, layoutControlItem_btn_Cotacao_Dia, layoutControlItem_chk_Fator, layoutControlItem_txt_Fator, layoutControlItem_chk_Negociacao, layoutControlItem_txt_Negociacao })
            {
                objItem.Visibility = objVisibilidadeExport;
            }

            // The day-quote button is disabled when the batch's day quote is zero or negative.
            simpleButton_Cotacao_Dia.Enabled = myLote.Cotacao_Do_Dia > 0;

            Montar_Grade();

            // Cleared only after the grid is bound, so the first Simular has rows to refresh.
            myCarregando = false;

            Simular();
        }

        private void Montar_Grade()
        {
            // The rounding rules supply the masks for quantity and unit-price columns.
            Venda_Arredondamento objRegrasArredondamento = Venda_Arredondamento.Carregar();

            bool bExport = myLote.Exportacao;

            bandedGridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            // Sorting is off, so rows stay in the order of myLote.Linhas.
            bandedGridView_Itens.OptionsCustomization.AllowSort = false;
            bandedGridView_Itens.OptionsView.ShowFooter = true;

            // Bands appear left to right in the order they are added.
            GridBand objBandaItem = bandedGridView_Itens.Bands.AddBand("ITEM");
            myBanda_Formacao = bandedGridView_Itens.Bands.AddBand("FORMAÇÃO");
            GridBand objBandaPreco = bandedGridView_Itens.Bands.AddBand(bExport ? "PREÇO EM MOEDA" : "PREÇO");
            GridBand objBandaStatus = bandedGridView_Itens.Bands.AddBand("SITUAÇÃO");

            RepositoryItemCheckEdit objCaixa = new RepositoryItemCheckEdit();
            // Posts the checkbox value at click time, so Aplicar changes without leaving the cell.
            objCaixa.InplaceModeImmediatePostChanges = DefaultBoolean.True;

            gridControl_Itens.RepositoryItems.Add(objCaixa);

            // The field name is the literal "Aplicar", matching the name passed to
            // CALTARIX_Definir_Campos_Editaveis below.
            Adicionar_Coluna(objBandaItem, "Aplicar", "Aplicar", null, 55).ColumnEdit = objCaixa;
            Adicionar_Coluna(objBandaItem, nameof(Venda_Renlatra_Formacao_Lote.Linha.Codigo), "Código", null, 110);
            Adicionar_Coluna(objBandaItem, nameof(Venda_Renlatra_Formacao_Lote.Linha.Descricao), "Descrição", null, 220);
            Adicionar_Coluna(objBandaItem, nameof(Venda_Renlatra_Formacao_Lote.Linha.Quantidade), "Qtde", objRegrasArredondamento.Mascara_Quantidade, 70);
            Adicionar_Coluna(objBandaItem, nameof(Venda_Renlatra_Formacao_Lote.Linha.Formado), "Formado", null, 60);

            Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Custo_NET), "Custo NET", "#,##0.00##", 85);

            if (!bExport)
            {
                Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Fator_Importacao), "Fator (%)", "#,##0.00", 65);
                Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Cotacao), "Cotação", "#,##0.0000", 70);
            }

            Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Markup), "Markup (%)", "#,##0.00", 70);

            if (!bExport)
            {
                Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Negociacao), "Negoc. (%)", "#,##0.00", 65);
            }

            Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Comissao_1), "Com. 1 (%)", "#,##0.00", 65);
            Adicionar_Coluna(myBanda_Formacao, nameof(Venda_Renlatra_Formacao_Lote.Linha.Comissao_2), "Com. 2 (%)", "#,##0.00", 65);

            Adicionar_Coluna(objBandaPreco, nameof(Venda_Renlatra_Formacao_Lote.Linha.Preco_Antes), "Antes", objRegrasArredondamento.Mascara_Unitario, 85);

            // Kept so RowCellStyle can bold the new price on every changed row.
            myColuna_Preco_Depois = Adicionar_Coluna(objBandaPreco, nameof(Venda_Renlatra_Formacao_Lote.Linha.Preco_Depois), "Depois", objRegrasArredondamento.Mascara_Unitario, 85);

            // Footer sums cover all rows, including unmarked ones.
            Adicionar_Coluna(objBandaPreco, nameof(Venda_Renlatra_Formacao_Lote.Linha.Total_Antes), "Total Antes", "#,##0.00", 95).Summary.Add(DevExpress.Data.SummaryItemType.Sum, nameof(Venda_Renlatra_Formacao_Lote.Linha.Total_Antes), "{0:n2}");
            Adicionar_Coluna(objBandaPreco, nameof(Venda_Renlatra_Formacao_Lote.Linha.Total_Depois), "Total Depois", "#,##0.00", 95).Summary.Add(DevExpress.Data.SummaryItemType.Sum, nameof(Venda_Renlatra_Formacao_Lote.Linha.Total_Depois), "{0:n2}");

            Adicionar_Coluna(objBandaStatus, nameof(Venda_Renlatra_Formacao_Lote.Linha.Motivo), "Fora do lote", null, 200);

            // Only the Aplicar column accepts edits.
            bandedGridView_Itens.CALTARIX_Definir_Campos_Editaveis("Aplicar");

            // Item que não pode receber a mudança não abre a caixa
            bandedGridView_Itens.ShowingEditor += (s, e) =>
            {
                // Cancels the editor when the focused row is not a batch line or cannot be
                // applied, so those rows stay unmarked by hand; Marcar skips them too.
                if (!(bandedGridView_Itens.GetFocusedRow() is Venda_Renlatra_Formacao_Lote.Linha objLinha) || !objLinha.Pode_Aplicar)
                {
                    e.Cancel = true;
                }
            };

            bandedGridView_Itens.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName != nameof(Venda_Renlatra_Formacao_Lote.Linha.Aplicar)) return;

                // Queued on the message loop, so Simular runs after the grid has finished handling
                // the cell change.
                this.BeginInvoke(new Action(Simular));
            };

            bandedGridView_Itens.RowStyle += (s, e) =>
            {
                // Negative row handles are not data rows, so they keep the default look.
                if (e.RowHandle < 0) return;

                if (bandedGridView_Itens.GetRow(e.RowHandle) is Venda_Renlatra_Formacao_Lote.Linha objLinha && !objLinha.Aplicar)
                {
                    // Rows left out of the change are shown in grey text.
                    e.Appearance.ForeColor = SystemColors.GrayText;
                }
            };

            bandedGridView_Itens.RowCellStyle += (s, e) =>
            {
                // Only rows whose simulation changed something get bold cells.
                if (!(bandedGridView_Itens.GetRow(e.RowHandle) is Venda_Renlatra_Formacao_Lote.Linha objLinha) || !objLinha.Mudou) return;

                BandedGridColumn objColuna = e.Column as BandedGridColumn;

                // && binds tighter than ||, so the new price is always bold on a changed row,
                // while a formation column is bold only when that field changed.
                if (objColuna == myColuna_Preco_Depois || objColuna?.OwnerBand == myBanda_Formacao && objLinha.Campo_Mudou(e.Column.FieldName))
                {
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            };

            // The grid shows the batch's own list; Simular updates those objects in place and
            // RefreshData redraws them.
            gridControl_Itens.DataSource = myLote.Linhas;
        }

        private BandedGridColumn Adicionar_Coluna(GridBand band, string sCampo, string sTitulo, string sFormato, int iLargura)
        {
            // AddField creates a column bound by field name.
            BandedGridColumn objColuna = bandedGridView_Itens.Columns.AddField(sCampo);

            objColuna.OwnerBand = band;
            objColuna.Caption = sTitulo;
            objColuna.Width = iLargura;
            objColuna.Visible = true;

            // A null format keeps the grid's default display.
            if (sFormato != null)
            {
                objColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.DisplayFormat.FormatString = sFormato;
            }

            return objColuna;
        }

        // --------------------------------------------------------------------
        // Campos da mudança
        // --------------------------------------------------------------------

        // Os mesmos valores que abrem a formação de um item
        private void Sugerir_Valor(CheckEdit objCaixa, TextEdit objValor)
        {
            // A value already typed is kept, so unchecking and checking again does not overwrite
            // it.
            if (objValor.EditValue != null && objValor.EditValue != DBNull.Value && objValor.EditValue.ToString().Trim() != string.Empty) return;

            if (objCaixa == checkEdit_Cotacao)
            {
                // The quote comes from the batch, not from a line.
                objValor.EditValue = myLote.Cotacao_Do_Dia;

                return;
            }

            Venda_Renlatra_Formacao_Lote.Linha objLinha = myLote.Linhas.FirstOrDefault(l => l.Pode_Aplicar && l.Aplicar) ?? myLote.Linhas.FirstOrDefault(l => l.Pode_Aplicar);

            // No applicable line means the field stays empty.
            if (objLinha == null) return;

            decimal? oSugerido = null;

            if (objCaixa == checkEdit_Fator) oSugerido = objLinha.Fator_Importacao;
            else if (objCaixa == checkEdit_Markup) oSugerido = objLinha.Markup;
            else if (objCaixa == checkEdit_Negociacao) oSugerido = objLinha.Negociacao;
            else if (objCaixa == checkEdit_Comissao_1) oSugerido = objLinha.Comissao_1;
            else if (objCaixa == checkEdit_Comissao_2) oSugerido = objLinha.Comissao_2;

            // A line with no value for that field leaves the field empty.
            if (oSugerido.HasValue) objValor.EditValue = oSugerido.Value;
        }

        private static decimal? Valor(CheckEdit objCaixa, TextEdit objValor)
        {
            // An unchecked box yields null whatever text its field holds.
            return objCaixa.Checked ? objValor.CALTARIX_ToDecimal() : (decimal?)null;
        }

        private Venda_Renlatra_Formacao_Lote.Alteracao Alteracao()
        {
            // Built fresh on every simulation from what is on screen.
            return new Venda_Renlatra_Formacao_Lote.Alteracao
            {
                Cotacao = Valor(checkEdit_Cotacao, textEdit_Cotacao),
                Fator_Importacao = Valor(checkEdit_Fator, textEdit_Fator),
                Markup = Valor(checkEdit_Markup, textEdit_Markup),
                Negociacao = Valor(checkEdit_Negociacao, textEdit_Negociacao),
                Comissao_1 = Valor(checkEdit_Comissao_1, textEdit_Comissao_1),
                Comissao_2 = Valor(checkEdit_Comissao_2, textEdit_Comissao_2),
                Custo_Cadastro = checkEdit_Custo_Cadastro.Checked,
            };
        }

        /// <summary>
        /// Marks or unmarks every applicable line in one step.
        /// </summary>
        private void Marcar(bool bMarcar)
        {
            // Commits any open cell edit first, so it cannot overwrite the bulk change afterwards.
            bandedGridView_Itens.CloseEditor();

            foreach (Venda_Renlatra_Formacao_Lote.Linha objLinha in myLote.Linhas.Where(l => l.Pode_Aplicar))
            {
                objLinha.Aplicar = bMarcar;
            }

            Simular();
        }

        // --------------------------------------------------------------------
        // Simulação
        // --------------------------------------------------------------------

        private void Simular()
        {
            // Skipped during loading and before Exibir sets the batch.
            if (myCarregando || myLote == null) return;

            myLote.Simular(Alteracao());

            bandedGridView_Itens.RefreshData();

            // The count in the summary comes from the lines the batch reports as changing.
            List<Venda_Renlatra_Formacao_Lote.Linha> listaMudam = myLote.Linhas_A_Aplicar();

            // Totals are summed over all lines, so the difference comes only from lines that
            // change: before 100 + 50 and after 90 + 50 gives a difference of -10.00.
            decimal dAntes = myLote.Linhas.Sum(l => l.Total_Antes);
            decimal dDepois = myLote.Linhas.Sum(l => l.Total_Depois);

            // No currency prefix in export mode; otherwise "R$ ".
            string sMoeda = myLote.Exportacao ? string.Empty : "R$ ";

            // Exactly one item gets singular wording, and any other count, zero included, gets
            // plural.
            string sQuantidade = listaMudam.Count == 1 ? "1 item muda" : $"{listaMudam.Count} itens mudam";

            labelControl_Resumo.Text = $"{sQuantidade}. Total dos produtos: antes <b>{sMoeda}{dAntes:N2}</b>, depois <b>{sMoeda}{dDepois:N2}</b>, diferença <b>{sMoeda}{(dDepois - dAntes):N2}</b>.";
        }

        // --------------------------------------------------------------------
        // Aplicação - validação, confirmação e execução
        // --------------------------------------------------------------------

        private void Aplicar()
        {
            // Commits the open edit and simulates again, so the list below reflects the last
            // change on screen.
            bandedGridView_Itens.CloseEditor();

            Simular();

            List<Venda_Renlatra_Formacao_Lote.Linha> listaMudam = myLote.Linhas_A_Aplicar();

            // Nothing changing means nothing is sent to the document.
            if (listaMudam.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum item marcado muda de formação. Marque o que muda, informe o valor e marque os itens em Aplicar.");

                return;
            }

            List<clsRestricoes_Item> listaRestricoes = myRestricoes(myLote);

            // Validar runs only when restrictions exist, and returning false stops the apply.
            if (listaRestricoes.Count > 0)
            {
                clsRestricoes objRestricoes = new clsRestricoes();

                objRestricoes.Adicionar(listaRestricoes);

                // The form's full type name plus ".Aplicar()" is passed as the caller identifier.
                if (!objRestricoes.Validar(myDocumento, myChave, typeof(frmFormacao_Preco_Renlatra_Lote).FullName + ".Aplicar()"))
                {
                    return;
                }
            }

            string sQuantidade = listaMudam.Count == 1 ? "1 item" : $"{listaMudam.Count} itens";

            // Anything other than Yes cancels without applying.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a nova formação de preço em {sQuantidade}? O desconto desses itens volta a zero.") != DialogResult.Yes)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Applies through the callback Exibir bound to the typed document.
            Tuple<Exception, int> oResultado = myAplicar(myLote);

            Util.Trabalho.Descansar();

            if (oResultado.Item1 != null)
            {
                // Informational exceptions are shown as warnings; any other error goes to the
                // error handler.
                if (oResultado.Item1 is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(oResultado.Item1.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(oResultado.Item1);
                }

                // When some items were applied before the error, the form still closes with OK, so
                // Exibir reports true.
                if (oResultado.Item2 > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // A clean apply always closes with OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
