/*
 * Previews and applies a batch discount or surcharge across the items of a sales document, either
 * as a percentage over each item's list price or by spreading a money value over the items. Exibir
 * checks a restriction, asks the document for a preview, and opens the form only when at least one
 * item can take part. It hands the form two closures over the document, one that simulates and one
 * that applies, and both receive the set of items the user excluded. The form re-simulates
 * whenever the type, the value or a row's Aplicar check changes. Aplicar commits through the
 * second closure and closes with OK. Exibir then reports any part of a spread value that no item
 * absorbed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using static BriveVan.Negocios.Vendas.Venda_Desconto;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas.Fluxo_Vendas {
    public partial class frmVenda_Desconto_Lote : XtraForm
    {
        /// <summary>
        /// These are the values of the radioGroup_Tipo items. Valor_Com_Sinal turns Acréscimo into
        /// a negative amount, so the document methods receive a surcharge as a negative discount.
        /// </summary>
        private const int cntDesconto = 0;
        private const int cntAcrescimo = 1;

        /// <summary>
        /// true = aplica o percentual sobre o preço de lista (substitui o desconto) / false = rateia o valor (acerta o unitário).
        /// </summary>
        private bool myPercentual;

        /// <summary>
        /// Holds the Origem objects of rows the user unchecked, and is passed to every simulate and
        /// apply call. It outlives each simulation, because myLinhas is rebuilt from scratch every
        /// time.
        /// </summary>
        private readonly HashSet<object> myRetirados = new HashSet<object>();
        /// <summary>
        /// Holds the rows of the latest simulation that returned rows. A simulation returning null
        /// rows leaves the previous rows on screen.
        /// </summary>
        private List<Linha_Lote> myLinhas = new List<Linha_Lote>();
        /// <summary>
        /// Exibir sets this before Preparar runs. While it is null, Simular does nothing.
        /// </summary>
        private Func<bool, decimal, ICollection<object>, Tuple<Exception, List<Linha_Lote>, Resumo_Lote>> mySimular;
        private Func<bool, decimal, ICollection<object>, Tuple<Exception, Resumo_Lote>> myAplicar;
        /// <summary>
        /// Filled only by a successful Aplicar. Exibir_Resultado reads it after the dialog has
        /// closed.
        /// </summary>
        private Resumo_Lote myResumo;
        /// <summary>
        /// Starts true so the EditValueChanged handlers do not simulate before the grid columns
        /// exist, including when Preparar itself sets EditValue. Preparar clears it and then runs
        /// the first simulation.
        /// </summary>
        private bool myCarregando = true;

        public frmVenda_Desconto_Lote()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            // Wires the confirmation button to Aplicar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Aplicar, true);

            radioGroup_Tipo.EditValueChanged += (s, e) => Simular();
            textEdit_Valor.EditValueChanged += (s, e) => Simular();
        }

        /// <summary>
        /// Transforma o botão informado em um botão com menu (percentual ou rateio).
        /// </summary>
        public static void Ligar_Botao(BarButtonItem botao, RibbonControl ribbon, IContainer components, Action<bool> acao)
        {
            // acao receives true from the percentage item and false from the spread item, matching
            // the bPercentual flag used by Exibir and the form.
            BarButtonItem bPercentual = new BarButtonItem { Caption = "Aplicar % sobre a Lista", Name = "barButtonItem_Desconto_Lista" };
            BarButtonItem bRateio = new BarButtonItem { Caption = "Ratear Valor de Desconto", Name = "barButtonItem_Ratear_Desconto" };

            ribbon.Items.AddRange(new BarItem[] { bPercentual, bRateio });

            bPercentual.ItemClick += (s, e) => acao(true);
            bRateio.ItemClick += (s, e) => acao(false);

            // The menu is created with the caller's components container, so it is disposed
            // together with that container.
            PopupMenu menu = new PopupMenu(components) { Ribbon = ribbon };
            menu.AddItem(bPercentual);
            menu.AddItem(bRateio);

            // Clicking the original button now opens the two-item menu.
            botao.ButtonStyle = BarButtonStyle.DropDown;
            botao.ActAsDropDown = true;
            botao.DropDownControl = menu;
        }

        /// <summary>
        /// Abre o desconto em lote sobre a prévia informada. Retorna true se algo foi aplicado.
        /// </summary>
        public static bool Exibir<TItem>(IWin32Window owner, Venda_Documento<TItem> documento, bool bPercentual, string sDocumento, string sChave) where TItem : class
        {
            // A null document returns false without showing any message.
            if (documento == null)
                return false;

            // The restriction check runs before any preview is computed. If Validar refuses, this
            // method shows nothing further and returns false.
            BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(new List<BriveVan.Objetos.clsRestricoes_Item>
            {
                Restricao_Lote()
            });

            if (!oRestricoes.Validar(sDocumento, sChave, typeof(frmVenda_Desconto_Lote).FullName + ".Exibir()"))
                return false;

            // The preview decides which items can take part. When none can, the reasons from
            // Itens_Fora are listed one per line after a blank line, and the form never opens.
            Resumo_Lote oPrevia = documento.Previa_Lote(bPercentual);

            if (oPrevia.Itens_Aplicados == 0)
            {
                string sMotivos = oPrevia.Itens_Fora.Count == 0 ? string.Empty : Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, oPrevia.Itens_Fora);
                Util.Mensagem.Exibir_Aviso_Longo("Nenhum item pode receber " + (bPercentual ? "o percentual" : "o rateio") + "." + sMotivos);
                return false;
            }

            // The using block disposes the form only after Exibir_Resultado has read myResumo.
            using (frmVenda_Desconto_Lote oForm = new frmVenda_Desconto_Lote())
            {
                oForm.myPercentual = bPercentual;
                // The closures turn the document's out parameters into tuples, because Func
                // delegates cannot declare out parameters.
                oForm.mySimular = (bPct, dValor, retirados) =>
                {
                    List<Linha_Lote> oLinhas;
                    Resumo_Lote oResumo;
                    Exception oErro = documento.Simular_Lote(bPct, dValor, retirados, out oLinhas, out oResumo);

                    return Tuple.Create(oErro, oLinhas, oResumo);
                };
                oForm.myAplicar = (bPct, dValor, retirados) =>
                {
                    Resumo_Lote oResumo;
                    Exception oErro = documento.Aplicar_Lote(bPct, dValor, retirados, out oResumo);

                    return Tuple.Create(oErro, oResumo);
                };
                // This must come after both closures are assigned, because Preparar ends by
                // calling Simular.
                oForm.Preparar();

                // Cancelling or closing the window returns false. Only a successful Aplicar sets
                // OK.
                if (oForm.ShowDialog(owner) != DialogResult.OK)
                    return false;

                oForm.Exibir_Resultado();

                return true;
            }
        }

        private void Preparar()
        {
            // The percentage mode gets a smaller numeric mask, and the money mode a wider one.
            if (myPercentual)
            {
                this.Text = "Aplicar % sobre a Lista";
                labelControl_Explicacao.Text = "O percentual é aplicado sobre o <b>preço de lista</b> de cada item e substitui o desconto que o item já tem. Confira o DEPOIS antes de confirmar.";
                layoutControlItem_Valor.Text = "Percentual (%):";
                textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00");
            }
            else
            {
                this.Text = "Ratear Valor de Desconto";
                labelControl_Explicacao.Text = "O valor é repartido entre os itens pelo <b>total de cada um</b>, e o unitário de cada item é acertado. Confira o DEPOIS antes de confirmar.";
                layoutControlItem_Valor.Text = "Valor (R$):";
                textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }

            // Always starts as a discount. Because myCarregando is still true, the change event
            // raised here does not simulate.
            radioGroup_Tipo.EditValue = cntDesconto;

            Montar_Grade();

            myCarregando = false;
            Simular();
        }

        private void Montar_Grade()
        {
            // The quantity and unit-price masks come from the rounding settings.
            Venda_Arredondamento oArredondamento = Venda_Arredondamento.Carregar(null);

            bandedGridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
            bandedGridView_Itens.OptionsCustomization.AllowSort = false;
            // The footer is needed to show the Sum summaries of the two Total columns.
            bandedGridView_Itens.OptionsView.ShowFooter = true;

            GridBand bandItem = bandedGridView_Itens.Bands.AddBand("ITEM");
            GridBand bandAntes = bandedGridView_Itens.Bands.AddBand("ANTES");
            GridBand bandDepois = bandedGridView_Itens.Bands.AddBand("DEPOIS");
            GridBand bandAplicacao = bandedGridView_Itens.Bands.AddBand("SITUAÇÃO");

            // Posting the checkbox value immediately makes CellValueChanged fire on the click
            // itself, so the simulation follows each toggle.
            RepositoryItemCheckEdit repoCheck = new RepositoryItemCheckEdit { InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.True };
            gridControl_Itens.RepositoryItems.Add(repoCheck);

            Adicionar_Coluna(bandItem, "Aplicar", "Aplicar", null, 55).ColumnEdit = repoCheck;
            Adicionar_Coluna(bandItem, "Codigo", "Código", null, 110);
            Adicionar_Coluna(bandItem, "Descricao", "Descrição", null, 240);
            Adicionar_Coluna(bandItem, "Quantidade", "Qtde", oArredondamento.Mascara_Quantidade, 70);
            Adicionar_Coluna(bandItem, "Lista", "Lista", oArredondamento.Mascara_Unitario, 90);

            Adicionar_Coluna(bandAntes, "Unitario_Antes", "Unitário", oArredondamento.Mascara_Unitario, 90);
            Adicionar_Coluna(bandAntes, "Percentual_Antes", "% Desc.", "#,##0.00", 65);
            Adicionar_Coluna(bandAntes, "Total_Antes", "Total", "#,##0.00", 95).Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Antes", "{0:n2}");

            Adicionar_Coluna(bandDepois, "Unitario_Depois", "Unitário", oArredondamento.Mascara_Unitario, 90);
            Adicionar_Coluna(bandDepois, "Percentual_Depois", "% Desc.", "#,##0.00", 65);
            Adicionar_Coluna(bandDepois, "Total_Depois", "Total", "#,##0.00", 95).Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Depois", "{0:n2}");

            Adicionar_Coluna(bandAplicacao, "Motivo", "Fora do lote", null, 220);

            ExtGridView.CALTARIX_Definir_Campos_Editaveis(bandedGridView_Itens, new[] { "Aplicar" });

            // Rows whose Pode_Aplicar is false never open an editor, so their check cannot be
            // toggled.
            bandedGridView_Itens.ShowingEditor += (s, e) =>
            {
                Linha_Lote l = bandedGridView_Itens.GetFocusedRow() as Linha_Lote;

                if (l == null || !l.Pode_Aplicar)
                    e.Cancel = true;
            };
            bandedGridView_Itens.CellValueChanged += (s, e) =>
            {
                Linha_Lote l = bandedGridView_Itens.GetRow(e.RowHandle) as Linha_Lote;

                // Only Aplicar toggles update the exclusion set, which is keyed by Origem because
                // the row objects are replaced on every simulation.
                if (l == null || e.Column.FieldName != "Aplicar")
                    return;

                if (l.Aplicar)
                    myRetirados.Remove(l.Origem);
                else
                    myRetirados.Add(l.Origem);

                // Queued with BeginInvoke so Simular runs after this event finishes, instead of
                // replacing the DataSource while the grid is still handling the edit.
                BeginInvoke(new Action(Simular));
            };
            bandedGridView_Itens.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they are skipped.
                if (e.RowHandle < 0)
                    return;

                Linha_Lote l = bandedGridView_Itens.GetRow(e.RowHandle) as Linha_Lote;

                // Unchecked rows are drawn in grey text.
                if (l != null && !l.Aplicar)
                    e.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            };
            bandedGridView_Itens.RowCellStyle += (s, e) =>
            {
                Linha_Lote l = bandedGridView_Itens.GetRow(e.RowHandle) as Linha_Lote;

                // Bolds only the DEPOIS cells of rows whose values changed.
                if (l != null && l.Mudou && (e.Column as BandedGridColumn)?.OwnerBand == bandDepois)
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            };
        }

        /// <summary>
        /// Binds a column by Linha_Lote property name. A null format leaves the value unformatted.
        /// The column is returned so callers can attach an editor or a summary.
        /// </summary>
        private BandedGridColumn Adicionar_Coluna(GridBand band, string sCampo, string sTitulo, string sFormato, int iLargura)
        {
            BandedGridColumn oColuna = bandedGridView_Itens.Columns.AddField(sCampo);

            oColuna.OwnerBand = band;
            oColuna.Caption = sTitulo;
            oColuna.Width = iLargura;
            oColuna.Visible = true;

            if (sFormato != null)
            {
                oColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                oColuna.DisplayFormat.FormatString = sFormato;
            }

            return oColuna;
        }

        private decimal Valor_Com_Sinal()
        {
            // The typed sign is ignored and the radio group decides it. For example, typing -5
            // gives 5 under Desconto and -5 under Acréscimo.
            decimal d = Math.Abs(textEdit_Valor.CALTARIX_ToDecimal(0));

            return radioGroup_Tipo.EditValue is int && (int)radioGroup_Tipo.EditValue == cntAcrescimo ? -d : d;
        }

        private void Simular()
        {
            if (myCarregando || mySimular == null)
                return;

            // myPercentual is fixed for the lifetime of the form, so only the value and the
            // exclusions vary between calls.
            Tuple<Exception, List<Linha_Lote>, Resumo_Lote> oResultado = mySimular(myPercentual, Valor_Com_Sinal(), myRetirados);

            if (oResultado.Item2 != null)
                myLinhas = oResultado.Item2;

            // The grid is refreshed before the error check, so it shows the latest rows even when
            // the simulation reports a problem.
            gridControl_Itens.DataSource = myLinhas;
            bandedGridView_Itens.RefreshData();

            // A MensagemInformativa_Exception is not treated as an error: the summary is still
            // built and its message is appended under "Não aplicável". Any other error is
            // processed and leaves the old summary text in place.
            if (oResultado.Item1 != null && !(oResultado.Item1 is MensagemInformativa_Exception))
            {
                Util.Erros.Processar_Erro(oResultado.Item1);
                return;
            }

            // The totals sum every row, checked or not, while the count covers only checked rows.
            // For example, with 3 rows and 2 checked, the text reads "2 itens recebem".
            decimal dAntes = myLinhas.Sum(l => l.Total_Antes);
            decimal dDepois = myLinhas.Sum(l => l.Total_Depois);
            int iAplicados = myLinhas.Count(l => l.Aplicar);
            string sTexto = iAplicados == 1 ? "1 item recebe" : string.Format("{0} itens recebem", iAplicados);

            List<string> lblResumo = new List<string> { string.Format("{0}. Total dos produtos: antes <b>R$ {1:N2}</b>, depois <b>R$ {2:N2}</b>, diferença <b>R$ {3:N2}</b>.", sTexto, dAntes, dDepois, dDepois - dAntes) };

            // In spread mode, a nonzero Valor_Faltante means part of the requested amount found no
            // item to absorb it. Amounts are shown as absolute values, so a surcharge also reads
            // as positive.
            if (oResultado.Item1 != null)
                lblResumo.Add("<b>Não aplicável:</b> " + oResultado.Item1.Message);
            else if (!myPercentual && oResultado.Item3 != null && oResultado.Item3.Valor_Faltante != 0)
                lblResumo.Add(string.Format("Rateado R$ {0:N2} de R$ {1:N2}. Nenhum item consegue absorver a diferença.", Math.Abs(oResultado.Item3.Valor_Aplicado), Math.Abs(oResultado.Item3.Valor_Pedido)));

            // The label accepts HTML, so the lines are joined with <br>.
            labelControl_Resumo.Text = string.Join("<br>", lblResumo);
        }

        private void Aplicar()
        {
            // Commits any pending checkbox edit before the rows and exclusions are read.
            bandedGridView_Itens.CloseEditor();

            decimal d = Valor_Com_Sinal();

            // A zero value blocks applying, and this includes an empty field.
            if (d == 0)
            {
                Util.Mensagem.Exibir_Aviso(myPercentual ? "Informe o percentual." : "Informe o valor.");
                return;
            }

            // The count comes from the last simulation. For example, -10 in percentage mode asks
            // to confirm an acréscimo of 10% over the list.
            int iQtde = myLinhas.Count(l => l.Aplicar);
            string sOperacao = d < 0 ? "acréscimo" : "desconto";
            string sForma = myPercentual ? string.Format("{0:N2}% sobre a lista", Math.Abs(d)) : string.Format("R$ {0:N2} rateado", Math.Abs(d));
            string sItens = iQtde == 1 ? "1 item" : string.Format("{0} itens", iQtde);

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o " + sOperacao + " de " + sForma + " em " + sItens + "?") != DialogResult.Yes)
                return;

            // Shows the busy indicator while the document applies the lot.
            Util.Trabalho.Iniciar(true);
            Tuple<Exception, Resumo_Lote> oResultado = myAplicar(myPercentual, d, myRetirados);
            Util.Trabalho.Descansar();

            // On either kind of error the form stays open, so the user can adjust the value and
            // try again.
            if (oResultado.Item1 != null)
            {
                if (oResultado.Item1 is MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Aviso(oResultado.Item1.Message);
                else
                    Util.Erros.Processar_Erro(oResultado.Item1);

                return;
            }

            // This is the only place that sets OK, which is what makes Exibir return true.
            myResumo = oResultado.Item2;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Exibir_Resultado()
        {
            // Only spread mode with a leftover amount shows this report. Percentage mode and a
            // fully absorbed spread show nothing.
            if (myResumo == null || myPercentual || myResumo.Valor_Faltante == 0)
                return;

            Util.Mensagem.Exibir_Informacao_Longa(string.Format("Rateado R$ {0:N2} de R$ {1:N2}. Nenhum item conseguiu absorver a diferença de R$ {2:N2}. Se quiser, lance a diferença no desconto do documento.", Math.Abs(myResumo.Valor_Aplicado), Math.Abs(myResumo.Valor_Pedido), Math.Abs(myResumo.Valor_Faltante)));
        }
    }
}
