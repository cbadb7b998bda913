/*
 * Backs a quote's item grid: Carregar takes an Orcamento, pulls its grid rows and binds them, then
 * applies column rules and the discount readout. Ribbon buttons and dialogs edit the Orcamento
 * directly; most of them then call Carregar again and raise CALTARIX_Itens_Alterados, while the
 * inline grid editor and the spreadsheet editor refresh the existing rows instead. The helper
 * objects built in the constructor (grid editing, row ordering, the advanced menu and the optional
 * TALBELOR factor) read myOrcamento and myLinhas through lambdas, so each reload is visible to
 * them without rewiring. A second view groups the rows by an unbound column filled from a per-item
 * ambiente lookup.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan._Especifico.Renlatra.Formacao_Preco;
using BriveVan._Especifico.Dalsalin.Grade;
using BriveVan._Especifico.BRIRETO.Formacao_Preco;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using static BriveVan.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Itens : XtraUserControl
    {
        /// <summary>
        /// Parsed into a Guid and passed to CALTARIX_Adicionar_Funcoes_Grid as the identifier of
        /// this grid's saved layout.
        /// </summary>
        private const string myGrid_Layout_ID = "6DC8BDCD-E934-4ABA-9EF7-73D770ABC15C";

        /// <summary>
        /// Set by Carregar and null until then; every action handler returns early while it is
        /// null.
        /// </summary>
        private BriveVan.Negocios.Vendas.Orcamento.Orcamento? myOrcamento = null;
        private BriveVan.Componentes.CALTARIXOpcoesGridView? myOpcoes = null;

        private bool myEditavel = false;
        /// <summary>
        /// Toggles the editing buttons and the helpers together. Row ordering also stays off while
        /// the grouped ambiente view is active. The setter dereferences myAvancado, myEdicao_Grade
        /// and myOrdem, so it can only run after the constructor.
        /// </summary>
        public bool Editavel
        { 
            get => myEditavel;
            set { myEditavel = value;
                barButtonItem_Editar_Itens.Enabled = value;
                barButtonItem_Editar_Planilha.Enabled = value;
                barButtonItem_Dalsalin_Grade.Enabled = value;
                barButtonItem_Desconto_Lote.Enabled = value;
                barButtonItem_Importar_Itens.Enabled = value;
                myAvancado.Editavel = value;
                myEdicao_Grade.Editavel = value;
                myOrdem.Editavel = value && !Por_Ambiente;
            }
        }
        /// <summary>
        /// Created in Inicializar_Componentes; each helper gets myOrcamento through a lambda and
        /// sees the current value on every call.
        /// </summary>
        private Venda_Grade_Edicao<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>? myEdicao_Grade = null;
        private Venda_Grade_Ordem<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>? myOrdem = null;
        private Venda_Itens_Avancado? myAvancado = null;
        private Venda_Itens_Fator_TALBELOR<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>? myFator_TALBELOR = null;

        /// <summary>
        /// FieldName of the unbound column that holds each row's ambiente group text.
        /// </summary>
        private const string cntCOLUNA_GRUPO_AMBIENTE = "Grupo_Ambiente_Calculado";

        private bool myPor_Ambiente = false;
        private bool Por_Ambiente => myPor_Ambiente;
        /// <summary>
        /// The rows bound to the grid. Carregar replaces the whole list, and myOrdem reads it
        /// through a lambda, so it always works on the current list.
        /// </summary>
        private List<BriveVan.Negocios.Vendas.Venda_Grade_Item> myLinhas = new List<BriveVan.Negocios.Vendas.Venda_Grade_Item>();
        /// <summary>
        /// Keyed by each row's Origem object. The unbound column looks up rows here, and
        /// Calcular_Grupos_Ambiente rebuilds it.
        /// </summary>
        private Dictionary<object, string> myGrupos_Ambiente = new Dictionary<object, string>();

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes wires handlers onto
        /// the designer-created controls.
        /// </summary>
        public uscOrcamento_Itens()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False });
            gridView_Itens.OptionsCustomization.AllowSort = false;
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            // After any saved layout is applied, the column rules are run again on top of it, so
            // restored visibility does not override the currency and free-field rules.
            myOpcoes = ribbonControl1.CALTARIX_Adicionar_Funcoes_Grid(gridView_Itens, Guid.Parse(myGrid_Layout_ID), false);
            myOpcoes.CALTARIX_Layout_Aplicado += (s, e) =>
                                            {
                                                Aplicar_Regras_Colunas();
                                            };
            // Reads the free-field captions once, at construction time.
            Ajustar_Legendas_Campos_Livres();
            textEdit_Desconto_Medio.TabStop = false;

            // Enabled here regardless of Editavel, because the tax summary only reads the quote.
            barButtonItem_Resumo_Tributos.Enabled = true;
            barButtonItem_Resumo_Tributos.ItemClick += (s, e) =>
            {
                if (myOrcamento != null)
                {
                    frmVenda_Resumo_Tributos.Exibir(myOrcamento);
                }
            };

            barButtonItem_Central_Produto.Enabled = true;
            barButtonItem_Central_Produto.ItemClick += (s, e) =>
            {
                // Each cast in the chain falls back to null, so a missing focused row, an
                // unexpected Origem or an item with no product ends in the whitespace check below.
                string? sProdutoId = ((gridView_Itens.GetFocusedRow() as BriveVan.Negocios.Vendas.Venda_Grade_Item)?.Origem as BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item)?.Item?.Produto_ID;
                if (string.IsNullOrWhiteSpace(sProdutoId))
                    return;

                try
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProdutoId, true);
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex, null);
                }
            };

            barButtonItem_Editar_Itens.Enabled = myEditavel;
            // Passing null opens the item editor with no item selected, while a double-click
            // passes the focused row's item.
            barButtonItem_Editar_Itens.ItemClick += (s, e) =>
            {
                Editar_Itens(null);
            };

            gridView_Itens.DoubleClick += (s, e) =>
            {
                if (gridView_Itens.GetFocusedRow() is BriveVan.Negocios.Vendas.Venda_Grade_Item linha)
                {
                    Editar_Itens(linha.Origem as BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item);
                }
            };

            myEdicao_Grade = new Venda_Grade_Edicao<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(gridView_Itens, () => { return myOrcamento; }, "Entrega_Dias");
            myEdicao_Grade.Editavel = myEditavel;
            // After an inline cell edit the rows are not reloaded; only the average discount text
            // and the TALBELOR factor are refreshed before listeners are notified.
            myEdicao_Grade.CALTARIX_Celula_Alterada += (s, e) =>
            {
                textEdit_Desconto_Medio.Text = $"{myOrcamento!.Percentual_Desconto_Documento():N2}%";
                myFator_TALBELOR?.Atualizar();
                CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };

            barButtonItem_Editar_Planilha.Enabled = myEditavel;
            barButtonItem_Editar_Planilha.ItemClick += (s, e) =>
            {
                Editar_Planilha();
            };

            // Visibility follows the Dalsalin flag. Enabled still follows Editavel.
            barButtonItem_Dalsalin_Grade.Visibility = BriveVan.Negocios.Vendas.Orcamento.Orcamento.Especifico_Dalsalin ? BarItemVisibility.Always : BarItemVisibility.Never;
            barButtonItem_Dalsalin_Grade.Enabled = myEditavel;
            barButtonItem_Dalsalin_Grade.ItemClick += (s, e) =>
            {
                Dalsalin_Grade();
            };

            barButtonItem_Desconto_Lote.Enabled = myEditavel;
            // Desconto_Lote is handed over as the callback; the bool it receives selects a
            // percentage or value discount.
            frmVenda_Desconto_Lote.Ligar_Botao(barButtonItem_Desconto_Lote, ribbonControl1, components, Desconto_Lote);

            myAvancado = new Venda_Itens_Avancado(barButtonItem_Avancado, ribbonControl1, components) { Editavel = myEditavel };
            // Extra advanced-menu entries are added only when the matching specific flags are set.
            if (BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Especifico_Renlatra)
                myAvancado.Adicionar("Formação de Preço em Lote", "barButtonItem_Renlatra_Formacao_Lote", Renlatra_Formacao_Lote);
            if (BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Especifico_BRIRETO)
                myAvancado.Adicionar("Formação de Preço", "barButtonItem_BRIRETO_Formacao", BRIRETO_Formacao);
            // myFator_TALBELOR is only created when this feature is active. Everywhere else it is
            // used through ?. or a null check.
            if (Venda_Itens_Fator_TALBELOR<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Ativo)
            {
                myFator_TALBELOR = new Venda_Itens_Fator_TALBELOR<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(layoutControl1, layoutControlItem_Desconto_Medio, DevExpress.XtraLayout.Utils.InsertType.Right, () => { return myOrcamento; });
                myAvancado.Adicionar("Alterar Fator de Acréscimo", "barButtonItem_TALBELOR_Fator", TALBELOR_Alterar_Fator);
            }

            // Both import entries share Importar and differ only in which dialog the callback
            // opens; each dialog receives the owner window and the document label.
            barButtonItem_Importar_Planilha.ItemClick += (s, e) =>
            {
                Importar((owner, sDocumento) =>
                {
                    return frmVenda_Itens_Importacao.Exibir<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(owner, myOrcamento!, myOrcamento!.Cabecalho.Orcamento.Cliente_ID, sDocumento);
                });
            };

            barButtonItem_Importar_Documento.ItemClick += (s, e) =>
            {
                Importar((owner, sDocumento) =>
                {
                    return frmVenda_Itens_Documento.Exibir<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(owner, myOrcamento!, sDocumento);
                });
            };

            barButtonItem_Importar_Itens.Enabled = myEditavel;

            // Uses the Subir/Descer buttons together with the current quote and row list, and
            // reports each move as an item change.
            myOrdem = new Venda_Grade_Ordem<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(gridView_Itens, simpleButton_Subir, simpleButton_Descer, () => { return myOrcamento; }, () => { return myLinhas; });
            myOrdem.Editavel = myEditavel;
            myOrdem.CALTARIX_Itens_Movidos += (s, e) =>
            {
                CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };

            barButtonItem_Ambientes_Separacao.ItemClick += (s, e) =>
            {
                Separar_Ambientes();
            };

            // The two check items share GroupIndex 1, so checking one unchecks the other. Both
            // handlers ignore the uncheck event, so each switch runs Aplicar_Visualizacao once.
            barCheckItem_Visualizacao_Padrao.CheckedChanged += (s, e) =>
            {
                if (!barCheckItem_Visualizacao_Padrao.Checked)
                    return;

                myPor_Ambiente = false;
                Aplicar_Visualizacao();
            };

            barCheckItem_Visualizacao_Ambiente.CheckedChanged += (s, e) =>
            {
                if (!barCheckItem_Visualizacao_Ambiente.Checked)
                    return;

                myPor_Ambiente = true;
                Aplicar_Visualizacao();
            };

            // Fills the ambiente column on read. Rows with no Origem or no entry in
            // myGrupos_Ambiente get an empty string instead of null.
            gridView_Itens.CustomUnboundColumnData += (s, e) =>
            {
                if (e.Column != null &&
                    e.Column.FieldName == cntCOLUNA_GRUPO_AMBIENTE &&
                    e.IsGetData &&
                    e.Row is BriveVan.Negocios.Vendas.Venda_Grade_Item linha &&
                    linha.Origem != null &&
                    myGrupos_Ambiente.TryGetValue(linha.Origem, out string? sGrupo))
                {
                    e.Value = sGrupo;
                }
                else if (e.Column != null && e.Column.FieldName == cntCOLUNA_GRUPO_AMBIENTE && e.IsGetData)
                {
                    e.Value = string.Empty;
                }
            };

            // Creates the hidden group column up front, so Aplicar_Visualizacao can group on it
            // later.
            Garantir_Coluna_Grupo_Ambiente();
        }

        /// <summary>
        /// Returns the existing column when it is already present, so repeated calls never add a
        /// duplicate. It is left out of the customization form, so users cannot show or move it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Garantir_Coluna_Grupo_Ambiente()
        {
            DevExpress.XtraGrid.Columns.GridColumn? oColuna = gridView_Itens.Columns[cntCOLUNA_GRUPO_AMBIENTE];

            if (oColuna == null)
            {
                oColuna = new DevExpress.XtraGrid.Columns.GridColumn
                {
                    FieldName = cntCOLUNA_GRUPO_AMBIENTE,
                    Name = "gridColumn_Grupo_Ambiente",
                    Caption = "Ambiente",
                    UnboundType = DevExpress.Data.UnboundColumnType.String,
                    Visible = false
                };
                oColuna.OptionsColumn.ShowInCustomizationForm = false;
                gridView_Itens.Columns.Add(oColuna);
            }

            return oColuna;
        }

        /// <summary>
        /// Builds the map from scratch on every call. With no quote it stays empty, and every row
        /// then shows an empty ambiente.
        /// </summary>
        private void Calcular_Grupos_Ambiente()
        {
            myGrupos_Ambiente = new Dictionary<object, string>();

            if (myOrcamento == null)
                return;

            List<Venda_Ambiente> ambientes = myOrcamento.Ambientes();
            // The order number is zero-padded to at least two digits, so the text order of group
            // captions follows Ordem. With 5 ambientes the width is 2 and Ordem 3 becomes "03 -
            // ..."; with 120 ambientes the width is 3 and it becomes "003 - ...".
            int iTamanho_Ordem = Math.Max(2, ambientes.Count.ToString().Length);
            // Ambiente names are matched case-insensitively. If two ambientes share a name, the
            // later one overwrites the caption.
            Dictionary<string, string> grupos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (Venda_Ambiente oAmbiente in ambientes)
            {
                grupos[oAmbiente.Nome] = $"{oAmbiente.Ordem.ToString().PadLeft(iTamanho_Ordem, '0')} - {oAmbiente.Exibicao}";
            }

            foreach (Venda_Ambiente_Item oItem in myOrcamento.Itens_Ambiente())
            {
                // Items whose ambiente name has no match are grouped under "Sem ambiente". If an
                // Origem repeats, its last entry wins.
                myGrupos_Ambiente[oItem.Origem] = grupos.TryGetValue(oItem.Ambiente, out string? sGrupo) ? sGrupo : "Sem ambiente";
            }
        }

        /// <summary>
        /// Switches between the flat list and grouping by ambiente, inside BeginUpdate/EndUpdate so
        /// the grid redraws once.
        /// </summary>
        private void Aplicar_Visualizacao()
        {
            var oColunaGrupo = Garantir_Coluna_Grupo_Ambiente();
            var oColunaItem = gridView_Itens.Columns["Item"];

            gridView_Itens.BeginUpdate();

            try
            {
                if (Por_Ambiente)
                {
                    // The map is rebuilt and RefreshData is called before grouping, so the unbound
                    // column is read with current values.
                    Calcular_Grupos_Ambiente();
                    gridView_Itens.RefreshData();
                    oColunaGrupo.GroupIndex = 0;
                    // Groups are sorted by the zero-padded caption, and rows inside each group are
                    // sorted by Item. Leaving this view clears both the grouping and the sort.
                    if (oColunaItem != null)
                        oColunaItem.SortIndex = 0;
                }
                else
                {
                    oColunaGrupo.GroupIndex = -1;
                    if (oColunaItem != null)
                        oColunaItem.SortIndex = -1;
                }
            }
            finally
            {
                gridView_Itens.EndUpdate();
            }

            if (Por_Ambiente)
            {
                // Expanded after EndUpdate, once the groups exist.
                gridView_Itens.ExpandAllGroups();
            }

            // Row moves are turned off in the grouped view, where the grid's visible order no
            // longer matches the list order.
            myOrdem.Editavel = myEditavel && !Por_Ambiente;
        }

        private void Separar_Ambientes()
        {
            if (myOrcamento == null)
                return;

            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;
            // An ID of int.MinValue marks an unsaved quote, shown as "Orçamento novo"; otherwise
            // the label uses the trimmed Numero.
            string sDocumento = oOrcamento.ID != int.MinValue ? $"Orçamento {oOrcamento.Numero.Trim()}" : "Orçamento novo";

            // The ambiente dialog opens even in read-only mode, receiving myEditavel; a reload
            // happens only when it reports a change.
            bool bAlterado = frmVenda_Ambientes.Exibir(this.FindForm(), myOrcamento, sDocumento, myEditavel);
            if (!bAlterado)
                return;

            Util.Trabalho.Iniciar(true);
            // A reload error is reported, but the change event is still raised, because the quote
            // itself was altered by the dialog.
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared flow for both import dialogs: exibir gets the owner form and document label, and
        /// returns true when items were added. Only then does the grid reload and notify.
        /// </summary>
        private void Importar(Func<IWin32Window, string, bool> exibir)
        {
            if (myOrcamento == null || !myEditavel) return;

            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;
            string sDocumento = oOrcamento.ID != int.MinValue ? $"Orçamento {oOrcamento.Numero.Trim()}" : "Orçamento novo";
            if (!exibir(this.FindForm(), sDocumento)) return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void Dalsalin_Grade()
        {
            if (myOrcamento == null || !myEditavel) return;

            if (!clsGrade_Orcamento.Escolher(myOrcamento, out clsGrade_Orcamento.Escolha? oEscolha)) return;

            Util.Trabalho.Iniciar(true);
            // The grid choice is applied, and the grid is reloaded even if applying failed, so it
            // reflects whatever state the quote is in.
            Exception? oErro = myOrcamento.Dalsalin_Aplicar_Grade(oEscolha.Escolhidos, oEscolha.Produtos_Grade, oEscolha.Prazo_Entrega_Dias, oEscolha.Remover_Fora_Grade, out int iQuantidade, out var lRegras, out var lAlertas);
            Exception? oErroRecarga = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            // Listeners are notified before any error is shown. If both calls failed, only the
            // apply error is reported.
            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);

            if (oErro != null || oErroRecarga != null)
            {
                Util.Erros.Processar_Erro(oErro ?? oErroRecarga, null);
                return;
            }

            if (lRegras.Count == 0 && lAlertas.Count == 0)
            {
                this.CALTARIX_Exibir_Toast($"{iQuantidade} itens aplicados pela grade.", 2);
                return;
            }

            // The summary line comes first. Rules that will need authorization, each prefixed with
            // "- ", and plain alerts follow, each block set off by a blank line.
            List<string> lMensagens = new List<string> { $"{iQuantidade} itens aplicados pela grade." };
            if (lRegras.Count > 0)
            {
                lMensagens.Add(string.Empty);
                lMensagens.Add("Estas regras vão pedir autorização ao salvar:");
                lMensagens.AddRange(lRegras.Select(r => "- " + r.Descricao));
            }

            if (lAlertas.Count > 0)
            {
                lMensagens.Add(string.Empty);
                lMensagens.AddRange(lAlertas);
            }

            Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, lMensagens));
        }

        private void Desconto_Lote(bool bPercentual)
        {
            if (myOrcamento == null || !myEditavel) return;

            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;
            bool bSalvo = oOrcamento.ID != int.MinValue;
            string sDocumento = bSalvo ? $"Orçamento {oOrcamento.Numero.Trim()}" : "Orçamento novo";

            // The ID is passed as text only for a saved quote; a new quote gets an empty string.
            if (!frmVenda_Desconto_Lote.Exibir(this.FindForm(), myOrcamento, bPercentual, sDocumento, bSalvo ? oOrcamento.ID.ToString() : string.Empty))
                return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void BRIRETO_Formacao()
        {
            if (myOrcamento == null || !myEditavel) return;

            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;
            bool bSalvo = oOrcamento.ID != int.MinValue;
            string sDocumento = bSalvo ? $"Orçamento {oOrcamento.Numero.Trim()}" : "Orçamento novo";

            if (!frmFormacao_Preco_BRIRETO.Exibir(this.FindForm(), myOrcamento, null, sDocumento, bSalvo ? oOrcamento.ID.ToString() : string.Empty)) return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void TALBELOR_Alterar_Fator()
        {
            // myFator_TALBELOR is null when the feature is not active.
            if (myOrcamento == null || !myEditavel || myFator_TALBELOR == null) return;

            // Alterar returns false when nothing was changed, and then no reload happens.
            if (!myFator_TALBELOR.Alterar()) return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void Renlatra_Formacao_Lote()
        {
            if (myOrcamento == null || !myEditavel) return;

            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;
            bool bSalvo = oOrcamento.ID != int.MinValue;
            string sDocumento = bSalvo ? $"Orçamento {oOrcamento.Numero.Trim()}" : "Orçamento novo";

            if (!frmFormacao_Preco_Renlatra_Lote.Exibir(this.FindForm(), myOrcamento, sDocumento, bSalvo ? oOrcamento.ID.ToString() : string.Empty)) return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised after any change to the items: dialog edits, inline edits, row moves, imports and
        /// ambiente changes.
        /// </summary>
        public event EventHandler? CALTARIX_Itens_Alterados;

        private void Editar_Itens(BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item? item)
        {
            if (myOrcamento == null || !myEditavel) return;

            if (!frmOrcamento_Itens_Editor.Exibir(myOrcamento, item)) return;

            Util.Trabalho.Iniciar(true);
            Exception? oErro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (oErro != null)
                Util.Erros.Processar_Erro(oErro, null);

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void Editar_Planilha()
        {
            if (myOrcamento == null || !myEditavel) return;

            // The spreadsheet editor works on the rows already bound, so only RefreshData is
            // needed rather than a full Carregar.
            if (!Venda_Grade_Planilha.Exibir(gridView_Itens, myOrcamento)) return;

            gridView_Itens.RefreshData();
            textEdit_Desconto_Medio.Text = $"{myOrcamento.Percentual_Desconto_Documento():N2}%";
            myFator_TALBELOR?.Atualizar();
            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// For each of the 20 free-field columns, reads a parameter whose key is a fixed prefix
        /// plus the two-digit index. A blank or missing value keeps the designer caption "Campo
        /// Livre NN".
        /// </summary>
        private void Ajustar_Legendas_Campos_Livres()
        {
            CALTARIX.ConexaoSqlClient? oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                for (int i = 1; i <= 20; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn? oColuna = gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                    string sCaption = (clsParametro.Pegar(oConexao, string.Format("ERP_SEBI_SELI_JOKE_{0:00}", i), string.Empty).Valor ?? string.Empty).Trim();

                    if (oColuna != null && sCaption != string.Empty)
                        oColuna.Caption = sCaption;
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop, so later columns keep their default captions; the
                // connection is still closed in finally if it is open.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (oConexao is not null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
            }
        }

        /// <summary>
        /// Reports failures by returning the exception rather than throwing, and returns null on
        /// success. myOrcamento is replaced first, so it points at the new quote even if loading
        /// fails.
        /// </summary>
        public Exception? Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            try
            {
                myOrcamento = orcamento;

                List<BriveVan.Negocios.Vendas.Venda_Grade_Item> lLinhas;
                Exception? oErro = orcamento.Grade_Itens(out lLinhas);

                if (oErro is not null)
                    return oErro;

                // myLinhas must be set before Aplicar_Regras_Colunas, which scans it to decide
                // which free-field columns to show.
                myLinhas = lLinhas;
                gridControl_Itens.DataSource = lLinhas;
                Aplicar_Regras_Colunas();

                // Editing is bound only after the data source and the column rules are in place.
                oErro = myEdicao_Grade!.Ligar();

                if (oErro is not null)
                    return oErro;

                textEdit_Desconto_Medio.Text = $"{orcamento.Percentual_Desconto_Documento():N2}%";
                myFator_TALBELOR?.Atualizar();
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Rules only hide the currency columns and the cancelled quantity, and only reveal free
        /// fields, so a column shown by the user or a layout is never hidden here.
        /// </summary>
        private void Aplicar_Regras_Colunas()
        {
            if (myOrcamento == null)
                return;

            // Foreign-price and exchange-rate columns are hidden when the quote has no foreign
            // currency. Nothing here shows them again for a quote that does have one.
            if (string.IsNullOrWhiteSpace(myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira_ID))
            {
                gridColumn_Preco_Moeda_Estrangeira.Visible = false;
                gridColumn_Cotacao_Moeda.Visible = false;
            }

            gridColumn_Quantidade_Cancelada.Visible = false;
            Renlatra_Grade_Itens.Ligar_Subtotal_Custo_NET(gridView_Itens);

            for (int i = 1; i <= 20; i++)
            {
                var oColuna = gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                var objCampo = typeof(BriveVan.Negocios.Vendas.Venda_Grade_Item).GetProperty(string.Format("Campo_Livre_{0:00}", i));

                // A hidden free-field column becomes visible when any row holds a value above
                // zero, e.g. one row with Campo_Livre_03 = 1.5 reveals column 03.
                if (oColuna != null && !oColuna.Visible && myLinhas.Any(l => (decimal)objCampo.GetValue(l) > 0))
                    oColuna.Visible = true;
            }

            // Aplicar_Visualizacao dereferences myOrdem, so the view is reapplied only once the
            // ordering helper exists.
            if (myOrdem != null)
                Aplicar_Visualizacao();
        }
    }
}
