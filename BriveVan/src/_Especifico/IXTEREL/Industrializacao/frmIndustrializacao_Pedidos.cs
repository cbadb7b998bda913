/*
 * Runs a two-step screen. First, an order is looked up by number in the current branch, and each
 * of its items gets a list of components with total quantities; marking saves that list. Second,
 * the lower grid lists marked items waiting for shipment and turns a selection into
 * industrialization processes. Every database call goes through _Executar, which opens a
 * connection, lends it to myMarcacao for that one call and then takes it back. The component grid
 * is bound to myComponentes, which holds only the focused item's list. myAlterado tracks unsaved
 * edits, so searching, leaving the row or closing asks before they are discarded. After marking,
 * unmarking or generating, Recarregar searches the order again, refocuses an item and refreshes
 * the waiting list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    public partial class frmIndustrializacao_Pedidos : XtraForm
    {
        /// <summary>
        /// Shared by every database operation on this form; _Executar assigns its Conexao before
        /// each call and clears it afterwards, so it must not be used outside _Executar.
        /// </summary>
        private readonly clsIndustrializacao_Pedido_Item myMarcacao =
            new clsIndustrializacao_Pedido_Item(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// Components of every item of the loaded order; each item's own list is picked out of it
        /// with Componentes_Do_Item using the item's seli_pkey, and it is null when no order is
        /// loaded.
        /// </summary>
        private DataTable myItens_Componentes;
        /// <summary>
        /// Components of the rows in the waiting grid, handed to Montar_Remessas together with the
        /// selected rows.
        /// </summary>
        private DataTable myAguardando_Componentes;
        /// <summary>
        /// Trimmed number of the loaded order, kept so Recarregar can search it again; empty when
        /// no order is loaded, which makes Recarregar skip the search.
        /// </summary>
        private string myPedido_Numero = string.Empty;
        /// <summary>
        /// Working copy of the focused item's components. It is bound to the component grid, so
        /// adding or removing here shows up there at once.
        /// </summary>
        private readonly BindingList<clsIndustrializacao_Pedido_Item.Componente> myComponentes =
            new BindingList<clsIndustrializacao_Pedido_Item.Componente>();
        /// <summary>
        /// seli_pkey of the focused item, or empty when no item is focused; Adicionar_Componente
        /// and Marcar refuse to act while it is empty.
        /// </summary>
        private string myItem_ID = string.Empty;
        /// <summary>
        /// Dirty flag for myComponentes. It is set by any add, remove, copy or cell edit, and
        /// cleared on reload, after a successful mark or unmark, or when the user agrees to
        /// discard.
        /// </summary>
        private bool myAlterado;
        /// <summary>
        /// Snapshot of the last successfully marked item, taken in Marcar and preferred by
        /// Copiar_Anterior over scanning earlier rows in the grid.
        /// </summary>
        private List<clsIndustrializacao_Pedido_Item.Componente> myUltimo_Componentes;
        private decimal myUltimo_Quantidade;
        private string myUltimo_Codigo = string.Empty;

        /// <summary>
        /// Filled only when a single shipment is opened in the editor, saved there and then linked
        /// successfully; it stays empty after batch generation.
        /// </summary>
        public string ID_Processo_Gerado { get; private set; } = string.Empty;

        public frmIndustrializacao_Pedidos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skips the database calls when the form is opened in the designer.
            if (Program.IsInDesignMode(this)) return;

            // Runs with no order loaded, so it finds no focused row and leaves the component
            // editing controls disabled until an order is searched.
            Carregar_Componentes_Do_Item();
            Atualizar_Aguardando();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing is cancelled when there are unmarked component edits and the user declines
            // to discard them.
            if (!Pode_Descartar())
            {
                e.Cancel = true;
                return;
            }

            base.OnFormClosing(e);
        }

        private void Inicializar_Componentes()
        {
            // Only the waiting grid gets the selection checkboxes that Gerar_Remessa reads, and
            // only the component grid is editable.
            Ajustar_Grid(gridView_Itens, false, false);
            Ajustar_Grid(gridView_Aguardando, true, false);
            Ajustar_Grid(gridView_Componentes, false, true);

            // Of the component columns, only Quantidade may be edited in the grid; code,
            // description and unit come from the chosen product.
            gridView_Componentes.CALTARIX_Definir_Campos_Editaveis("Quantidade");

            repositoryItemTextEdit_Componente_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");

            textEdit_Componente_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");

            gridControl_Componentes.DataSource = myComponentes;

            //--------------------------------------------------------------------
            // Eventos da tela.
            //--------------------------------------------------------------------
            simpleButton_Buscar.Click += (s, e) => Buscar_Pedido(textEdit_Pedido.Text);

            textEdit_Pedido.KeyDown += (s, e) =>
                               {
                                   if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; Buscar_Pedido(textEdit_Pedido.Text); }
                               };

            // Any change of focused item reloads the component list from myItens_Componentes and
            // throws away unmarked edits, so BeforeLeaveRow below must approve the change first.
            gridView_Itens.FocusedRowChanged += (s, e) => Carregar_Componentes_Do_Item();

            gridView_Itens.BeforeLeaveRow += (s, e) =>
                                     {
                                         // Keeps focus on the current item when the user refuses
                                         // to discard its unmarked edits.
                                         if (!Pode_Descartar())
                                             e.Allow = false;
                                     };

            // Quantity edits typed into the grid count as unsaved changes just like adds and
            // removes.
            gridView_Componentes.CellValueChanged += (s, e) => myAlterado = true;

            // Once a product is loaded in the component filter, focus moves to the quantity box,
            // so the user can type the amount and press Enter to add it.
            caltarixFiltro_Produto_C.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou +=
                (s, e) => Focar_Campo(textEdit_Componente_Quantidade);

            textEdit_Componente_Quantidade.KeyDown += (s, e) =>
                                                {
                                                    if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; Adicionar_Componente(); }
                                                };

            simpleButton_Componente_Adicionar.Click += (s, e) => Adicionar_Componente();
            simpleButton_Remover_Componente.Click += (s, e) => Remover_Componente();
            simpleButton_Copiar_Anterior.Click += (s, e) => Copiar_Anterior();
            simpleButton_Marcar.Click += (s, e) => Marcar();
            simpleButton_Desmarcar.Click += (s, e) => Desmarcar();

            simpleButton_Atualizar.Click += (s, e) => Atualizar_Aguardando();
            simpleButton_Gerar_Remessa.Click += (s, e) => Gerar_Remessa();
            simpleButton_Fechar.Click += (s, e) => Close();
        }

        private void Ajustar_Grid(GridView objGridView,
                                  bool bCheckbox,
                                  bool bEditavel)
        {
            // bCheckbox turns on both the auto-filter row and the selection checkboxes; bEditavel
            // controls whether cells can be edited at all.
            objGridView.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = bEditavel ? DefaultBoolean.True : DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = bCheckbox ? DefaultBoolean.True : DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = bCheckbox,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });
        }

        private void Focar_Campo(Control objCampo)
        {
            // BeginInvoke needs a window handle, so focus requests made before the form is created
            // are ignored.
            if (!IsHandleCreated) return;

            // Deferred through the message queue so the focus change happens after the current
            // event, such as the filter's load event or a button click, has finished handling.
            BeginInvoke((Action)(() =>
                        {
                            objCampo.Focus();
                            if (objCampo is TextEdit) ((TextEdit)objCampo).SelectAll();
                        }));
        }

        //--------------------------------------------------------------------
        // Busca do pedido: itens + componentes ja remetidos.
        //--------------------------------------------------------------------
        private void Buscar_Pedido(string sNumero)
        {
            // Searching replaces the items and components, so unmarked edits must be approved for
            // discard first.
            if (!Pode_Descartar()) return;

            DataTable dtPedido = null;
            DataTable dtItens = null;
            DataTable dtComponentes = null;

            // With no current branch the search runs with an empty branch ID.
            string sFilial_ID = Util.Logon.Filial_Atual?.ID ?? string.Empty;

            // Fills the three tables through out parameters; on error _Executar has already shown
            // the message and the screen keeps its previous order.
            if (!_Executar(() => myMarcacao.Buscar_Pedido(sNumero, sFilial_ID,
                                                          out dtPedido, out dtItens, out dtComponentes)))
                return;

            // An order not found in this branch clears everything tied to the previous order,
            // including myItens_Componentes, before warning, so no stale items stay editable.
            if (dtPedido.Rows.Count == 0)
            {
                myPedido_Numero = string.Empty;
                myItens_Componentes = null;
                textEdit_Cliente.Text = string.Empty;
                gridControl_Itens.DataSource = null;
                Carregar_Componentes_Do_Item();
                Util.Mensagem.Exibir_Aviso("O pedido de venda " + sNumero.Trim() +
                                           " não foi encontrado na filial " + sFilial_ID +
                                           ". Confira o número e a filial em que você está.");
                return;
            }

            // The number is read back from the found row and written into the text box, so later
            // reloads use the stored form of the number rather than what was typed.
            myPedido_Numero = dtPedido.Rows[0]["selo_docu_numb"].ToString().Trim();
            textEdit_Pedido.Text = myPedido_Numero;
            textEdit_Cliente.Text = string.Format("{0}   (emissão {1:dd/MM/yyyy})",
                                                  dtPedido.Rows[0]["Cliente"],
                                                  Convert.ToDateTime(dtPedido.Rows[0]["selo_regi_date"]));

            // The components table is set before the grid source, so when the grid's focus
            // changes, the FocusedRowChanged handler already filters the new order's components.
            myItens_Componentes = dtComponentes;
            gridControl_Itens.DataSource = dtItens;

            Carregar_Componentes_Do_Item();
        }

        //--------------------------------------------------------------------
        // Alreraiza a grade de componentes com o item em foco no pedido.
        //--------------------------------------------------------------------
        private void Carregar_Componentes_Do_Item()
        {
            // Returns null when no order is loaded or the grid is empty.
            DataRow drLinha = gridView_Itens.GetFocusedDataRow();

            // Clearing happens before the null check, so moving to no item also empties the
            // component grid and resets the dirty flag.
            myComponentes.Clear();
            myAlterado = false;

            if (drLinha == null)
            {
                myItem_ID = string.Empty;
                groupControl_Componentes.Text = "Componentes Remetidos ao Fornecedor (busque o pedido e escolha o item)";
                Habilitar_Edicao(false);
                return;
            }

            myItem_ID = drLinha["seli_pkey"].ToString();

            foreach (clsIndustrializacao_Pedido_Item.Componente objComponente
                     in clsIndustrializacao_Pedido_Item.Componentes_Do_Item(myItens_Componentes, myItem_ID))
                myComponentes.Add(objComponente);

            // Livre false means the item has already gone out in a shipment; its components are
            // then shown read-only and the caption says so.
            bool bLivre = Convert.ToBoolean(drLinha["Livre"]);

            // For example, item 1234 with quantity 12.5 in KG shows "(12.500 KG)"; the read-only
            // note is appended only when Livre is false.
            groupControl_Componentes.Text =
                string.Format("Componentes Remetidos do Item {0} - {1} ({2:N3} {3}): quantidade total da remessa",
                              drLinha["Codigo"], drLinha["Descricao"],
                              Convert.ToDecimal(drLinha["Quantidade"]), drLinha["Unidade"]) +
                (bLivre ? string.Empty : "   [já saiu em remessa: só consulta]");

            Habilitar_Edicao(bLivre);
        }

        /// <summary>
        /// Covers adding, copying, removing, marking and unmarking, plus in-grid quantity edits;
        /// Atualizar, Gerar Remessa and Fechar stay enabled.
        /// </summary>
        private void Habilitar_Edicao(bool bEditavel)
        {
            panelControl_Componente_Adicionar.Enabled = bEditavel;
            simpleButton_Copiar_Anterior.Enabled = bEditavel;
            simpleButton_Remover_Componente.Enabled = bEditavel;
            simpleButton_Marcar.Enabled = bEditavel;
            simpleButton_Desmarcar.Enabled = bEditavel;
            gridView_Componentes.OptionsBehavior.Editable = bEditavel;
        }

        // Retorna false se existem alteracoes nao marcadas e o usuario cancela o descarte.
        private bool Pode_Descartar()
        {
            // Returns true at once when nothing is pending, so callers only prompt when there are
            // real unsaved edits.
            if (!myAlterado) return true;

            DataRow drLinha = gridView_Itens.GetFocusedDataRow();
            string sItem = drLinha == null ? string.Empty : string.Format(" do item {0}", drLinha["Codigo"]);

            // When the user answers Yes, the assignment clears myAlterado and the comparison
            // yields true, so the caller may proceed without asking again. When the answer is No,
            // short-circuit evaluation skips the assignment and the flag stays set.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao("Os componentes" + sItem +
                                                         " foram alterados e ainda não foram marcados. Descartar as alterações?",
                                                         this) == DialogResult.Yes &&
                   (myAlterado = false) == false;
        }

        //--------------------------------------------------------------------
        // Manutencao da lista de componentes do item em foco.
        //--------------------------------------------------------------------
        private void Adicionar_Componente()
        {
            if (string.IsNullOrWhiteSpace(myItem_ID))
            {
                Util.Mensagem.Exibir_Aviso("Busque o pedido de venda e escolha na grade o item que vai para industrialização.");
                return;
            }

            BriveVan.Objetos.clsProduto objProduto = caltarixFiltro_Produto_C.CALTARIX_Produto;
            decimal nQuantidade = textEdit_Componente_Quantidade.CALTARIX_ToDecimal(0);

            if (objProduto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o componente que vai ao fornecedor.");
                Focar_Campo(caltarixFiltro_Produto_C.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
                return;
            }

            if (nQuantidade <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade total do componente que vai ao fornecedor, maior que zero.");
                Focar_Campo(textEdit_Componente_Quantidade);
                return;
            }

            // A product may appear only once per item; Produto_ID and Pkey are compared trimmed
            // and without regard to case.
            if (myComponentes.Any(x => string.Equals(x.Produto_ID.Trim(), objProduto.Pkey.Trim(),
                                                     StringComparison.OrdinalIgnoreCase)))
            {
                Util.Mensagem.Exibir_Aviso("O componente " + objProduto.Codigo?.Trim() +
                                           " já está na lista. Para mudar a quantidade, digite direto na grade.");
                return;
            }

            myComponentes.Add(new clsIndustrializacao_Pedido_Item.Componente()
                              {
                                  Produto_ID = objProduto.Pkey,
                                  Codigo = objProduto.Codigo?.Trim() ?? string.Empty,
                                  Descricao = objProduto.Descricao?.Trim() ?? string.Empty,
                                  Unidade = objProduto.Unidade_Medida?.ID?.Trim() ?? string.Empty,
                                  Quantidade = nQuantidade
                              });

            // The addition exists only in memory until Marcar saves the whole list.
            myAlterado = true;

            // Resetting the filter and the quantity to zero, then focusing the code box, prepares
            // for entering the next component.
            caltarixFiltro_Produto_C.Limpar();
            textEdit_Componente_Quantidade.EditValue = 0m;
            Focar_Campo(caltarixFiltro_Produto_C.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
        }

        private void Remover_Componente()
        {
            var objSelecionado = gridView_Componentes.GetFocusedRow() as clsIndustrializacao_Pedido_Item.Componente;

            if (objSelecionado == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha na grade o componente a remover.");
                return;
            }

            myComponentes.Remove(objSelecionado);
            myAlterado = true;
        }

        private void Copiar_Anterior()
        {
            DataRow drLinha = gridView_Itens.GetFocusedDataRow();

            if (drLinha == null)
            {
                Util.Mensagem.Exibir_Aviso("Busque o pedido de venda e escolha na grade o item que vai para industrialização.");
                return;
            }

            List<clsIndustrializacao_Pedido_Item.Componente> list = null;
            decimal nQuantidade_Origem = 0;
            string sCodigo_Origem = string.Empty;

            // Preferencia pela sessao: o item anterior que o consultor acabou de marcar.
            if (myUltimo_Componentes != null && myUltimo_Componentes.Count > 0)
            {
                list = myUltimo_Componentes;
                nQuantidade_Origem = myUltimo_Quantidade;
                sCodigo_Origem = myUltimo_Codigo;
            }
            else
            {
                // Without a session snapshot, the grid is scanned upward from the row just above
                // the focused one, and the nearest earlier item that already has components is
                // used.
                for (int i = gridView_Itens.FocusedRowHandle - 1; i >= 0; i--)
                {
                    DataRow drAnterior = gridView_Itens.GetDataRow(i);
                    List<clsIndustrializacao_Pedido_Item.Componente> listAnterior =
                        clsIndustrializacao_Pedido_Item.Componentes_Do_Item(myItens_Componentes,
                                                                            drAnterior["seli_pkey"].ToString());

                    if (listAnterior.Count > 0)
                    {
                        list = listAnterior;
                        nQuantidade_Origem = Convert.ToDecimal(drAnterior["Quantidade"]);
                        sCodigo_Origem = drAnterior["Codigo"].ToString();
                        break;
                    }
                }
            }

            if (list == null)
            {
                Util.Mensagem.Exibir_Aviso("Não há item anterior com componentes para copiar. Informe os componentes deste item.");
                return;
            }

            // Asks before replacing only when the current item already has components; an empty
            // list is filled without a question.
            if (myComponentes.Count > 0 &&
                Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Trocar os {0} componentes deste item pelos do item {1}?",
                                                                    myComponentes.Count, sCodigo_Origem), this) != DialogResult.Yes)
                return;

            // Mesma quantidade: cola igual. Diferente: escala proporcional para o consultor conferir.
            decimal nQuantidade_Item_Atual = Convert.ToDecimal(drLinha["Quantidade"]);
            // Scale factor is current quantity over source quantity, e.g. source 100 and current
            // 250 give 2.5, passed to Copiar for each component. A source quantity of 0 falls back
            // to 1.
            decimal nRazao = nQuantidade_Origem > 0 ? nQuantidade_Item_Atual / nQuantidade_Origem : 1;

            // The current list is replaced rather than merged, so components already entered for
            // this item are dropped.
            myComponentes.Clear();

            foreach (clsIndustrializacao_Pedido_Item.Componente objOrigem in list)
                myComponentes.Add(objOrigem.Copiar(nRazao));

            myAlterado = true;

            // Any scale other than 1 is noted in the group caption with both quantities, e.g.
            // 250.000 / 100.000, so the copied amounts are checked before marking.
            if (nRazao != 1)
                groupControl_Componentes.Text += string.Format("   [copiado do item {0}, quantidades na proporção {1:N3} / {2:N3}: confira]",
                                                               sCodigo_Origem, nQuantidade_Item_Atual, nQuantidade_Origem);
        }

        //--------------------------------------------------------------------
        // Marca (grava todos os componentes do item) e desmarca.
        //--------------------------------------------------------------------
        private void Marcar()
        {
            // Commit da edicao em andamento na grade antes de gravar.
            gridView_Componentes.CloseEditor();
            // Without committing, a quantity still being typed in the grid would not be in
            // myComponentes when the list is copied for saving.
            gridView_Componentes.UpdateCurrentRow();

            DataRow drLinha = gridView_Itens.GetFocusedDataRow();

            if (drLinha == null || string.IsNullOrWhiteSpace(myItem_ID))
            {
                Util.Mensagem.Exibir_Aviso("Busque o pedido de venda e escolha na grade o item que vai para industrialização.");
                return;
            }

            // A copy is passed, so the saved list is independent of later edits to the bound list.
            List<clsIndustrializacao_Pedido_Item.Componente> listComponentes = myComponentes.ToList();

            if (!_Executar(() => myMarcacao.Marcar(myItem_ID, listComponentes)))
                return;

            // Cola para o proximo item: copia dos componentes marcados.
            myUltimo_Componentes = listComponentes.Select(x => x.Copiar(1)).ToList();
            // Stored with the snapshot so a later Copiar_Anterior can scale from this item's
            // quantity and name it by code.
            myUltimo_Quantidade = Convert.ToDecimal(drLinha["Quantidade"]);
            myUltimo_Codigo = drLinha["Codigo"].ToString();
            // Must be cleared before Recarregar, because its Buscar_Pedido and the refocusing both
            // call Pode_Descartar and would otherwise prompt.
            myAlterado = false;

            // Focus moves to the next item in grid order; on the last row it stays on the item
            // just marked.
            int i_proximo_item = gridView_Itens.FocusedRowHandle + 1;
            string sProximo_Item = gridView_Itens.IsValidRowHandle(i_proximo_item) ?
                                   gridView_Itens.GetDataRow(i_proximo_item)["seli_pkey"].ToString() :
                                   myItem_ID;

            Recarregar(sProximo_Item);
            Focar_Campo(caltarixFiltro_Produto_C.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
        }

        private void Desmarcar()
        {
            DataRow drLinha = gridView_Itens.GetFocusedDataRow();

            // The Componentes column of the item row acts as the marked indicator; zero means
            // there is nothing to unmark.
            if (drLinha == null || Convert.ToInt32(drLinha["Componentes"]) == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha um item marcado para desmarcar.");
                return;
            }

            // Captured before the call because Recarregar reloads the grid, which resets
            // myItem_ID, while the original ID is still needed to refocus the same item.
            var sItem_ID = myItem_ID;

            if (!_Executar(() => myMarcacao.Desmarcar(sItem_ID)))
                return;

            myAlterado = false;

            Recarregar(sItem_ID);
        }

        // Recarrega pedido e lista de aguardando e reposiciona no item informado.
        private void Recarregar(string sItem_ID)
        {
            // With no order loaded, only the waiting list is refreshed.
            if (!string.IsNullOrWhiteSpace(myPedido_Numero))
            {
                Buscar_Pedido(myPedido_Numero);

                // Rows are matched by seli_pkey regardless of case; if the item is no longer in
                // the grid, focus stays where the reload left it.
                for (int i = 0; i < gridView_Itens.RowCount; i++)
                    if (string.Equals(gridView_Itens.GetRowCellValue(i, "seli_pkey").ToString(), sItem_ID,
                                      StringComparison.OrdinalIgnoreCase))
                    {
                        // Setting the focus raises FocusedRowChanged, which loads that item's
                        // components into the lower grid.
                        gridView_Itens.FocusedRowHandle = i;
                        break;
                    }
            }

            Atualizar_Aguardando();
        }

        //--------------------------------------------------------------------
        // Lista de itens aguardando remessa e geracao dos processos.
        //--------------------------------------------------------------------
        private void Atualizar_Aguardando()
        {
            DataTable dtItens = null;
            DataTable dtComponentes = null;

            // The items table and its components table are replaced together, so selections are
            // always resolved against matching data.
            if (!_Executar(() => myMarcacao.Buscar_Aguardando_Remessa(out dtItens, out dtComponentes)))
                return;

            myAguardando_Componentes = dtComponentes;
            gridControl_Aguardando.DataSource = dtItens;
        }

        private void Gerar_Remessa()
        {
            var lstLinhas_Selecionadas = new List<DataRow>();
            // Negative handles are group rows rather than data rows and are skipped below.
            int[] lstIndices = gridView_Aguardando.GetSelectedRows();

            foreach (int i in lstIndices)
                if (i >= 0) lstLinhas_Selecionadas.Add(gridView_Aguardando.GetDataRow(i));

            List<clsIndustrializacao_Pedido_Item.Remessa> lst_Remessas;
            // Called directly rather than through _Executar, so no connection is assigned for this
            // step; an error is shown and nothing is generated.
            Exception objErro = myMarcacao.Montar_Remessas(lstLinhas_Selecionadas, myAguardando_Componentes,
                                                           out lst_Remessas);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(objErro, this);
                return;
            }

            // A single shipment opens the full editor; any other count goes to batch generation.
            if (lst_Remessas.Count == 1)
                Gerar_Remessa_Editor(lst_Remessas[0]);
            else
                Gerar_Remessa_Lote(lst_Remessas);

            // Refreshes both grids whether or not a process was created, so the items are shown in
            // their new state.
            Recarregar(myItem_ID);
        }

        private void Gerar_Remessa_Editor(clsIndustrializacao_Pedido_Item.Remessa objRemessa)
        {
            var frm = new frmIndustrializacao(objRemessa);

            // A cancelled editor leaves the shipment unlinked and its items still waiting.
            if (frm.ShowDialog() != DialogResult.OK) return;

            string sProcesso_ID = frm.ID_Gravado;

            // The new process ID is exposed to the caller only if linking the shipment to it
            // succeeds.
            if (_Executar(() => myMarcacao.Vincular_Processo(objRemessa, sProcesso_ID)))
                ID_Processo_Gerado = sProcesso_ID;
        }

        private void Gerar_Remessa_Lote(List<clsIndustrializacao_Pedido_Item.Remessa> listRemessas)
        {
            clsIndustrializacao_Pedido_Item.Dados_Remessa objDados =
                frmIndustrializacao_Pedidos_Remessa.Exibir(this, listRemessas.Count);

            // A null result means the batch dialog was cancelled, and nothing is created.
            if (objDados == null) return;

            List<string> listNumeros = null;
            int iLote = 0;

            // Creates one process per shipment and returns their numbers and the batch number
            // through out parameters.
            if (!_Executar(() => myMarcacao.Gerar_Processos(listRemessas, objDados, out listNumeros, out iLote)))
                return;

            // The batch number is padded to five digits, e.g. 42 shows as 00042, and the first and
            // last returned numbers give the range created.
            Util.Mensagem.Exibir_Informacao(string.Format(
                "{0} processos de industrialização criados em Envio Pendente, no lote {1:00000}: {2} a {3}.\n\n" +
                "Para informar peso e preço por kg do serviço e enviar, abra cada processo na lista de industrializações.",
                listNumeros.Count, iLote, listNumeros.First(), listNumeros.Last()), this);
        }

        //-----------------------------------------------------------------------------------------
        // Executa o acesso ao banco dentro de uma conexao, com tratamento de erro.
        //-----------------------------------------------------------------------------------------
        private bool _Executar(Func<Exception> fOperacao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Shows the busy indicator for the length of the operation; the finally block
                // always turns it off again.
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The operation's lambda reaches the connection through this property rather than
                // as an argument, so it must be set before fOperacao runs.
                myMarcacao.Conexao = objConexao;

                // Operations report failure by returning an Exception instead of throwing; thrown
                // exceptions are handled the same way in the catch below.
                Exception objErro = fOperacao();

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro_Flyout(objErro, this);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(ex, this);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it is still open, and the property is cleared
                // so myMarcacao never keeps a connection between operations.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myMarcacao.Conexao = null;
            }
        }
    }
}
