/*
 * Shows a product's technical-sheet structure as an unbound DevExpress tree, with an items panel
 * below it for whichever node has the focus. Carregar reloads the product and lets
 * clsFicha_Tecnica_TreeList append one node per sheet item through an event. It then fills each
 * node's per-unit net and bruto weight bottom-up from its children, its product record, its
 * service flag or a KG unit. Focusing a node passes its keys and its children's weights to the
 * items panel, and clicking a weight cell explains how that value was reached. The same weight
 * rules feed a flat export table and a command that writes summed weights back to product records,
 * and other commands run a recursive replacement-cost update or open the cost log. A loading flag
 * shared by the event handlers, and a mode that only the first child with a defined mode can set,
 * keep the panel and the caption consistent during a load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Kept out of the designer toolbox by the attribute. A host sets Produto, then calls Carregar;
    /// with CALTARIX_Carga_Silenciosa off, it can listen to CALTARIX_Estrutura_Carregada to know
    /// when the tree is ready.
    /// </summary>
    [ToolboxItem(false)]
    public class uscFicha_Tecnica_Estrutura : UserControl
    {
        /// <summary>
        /// These values only label the weight source. The precedence between them is set by
        /// Apurar_Peso, where the service check comes before KG.
        /// </summary>
        private enum eOrigem_Peso
        {
            /// <summary>
            /// Chosen when the children's quantity-weighted sum is above zero; the node then
            /// carries that sum.
            /// </summary>
            Soma_Filhos,
            /// <summary>
            /// Chosen when the children give nothing and the node's own _Direto cell, taken from
            /// the product record, is above zero.
            /// </summary>
            Cadastro,
            /// <summary>
            /// Gives 1 per unit, so a product measured in KG with no record weight counts one unit
            /// as one kilogram.
            /// </summary>
            Unidade_KG,
            /// <summary>
            /// Gives 0. It is not counted as "without weight" by the explanation or by the write
            /// command.
            /// </summary>
            Servico,
            /// <summary>
            /// Fallback that gives 0. It is the only origin counted as a child without weight in
            /// Exibir_Origem_Peso and in the write command.
            /// </summary>
            Sem_Peso
        }

        private bool myAlteracao_Habilitada;
        /// <summary>
        /// Created in Inicializar_Componentes. It also stores the sheet mode that
        /// Modo_Ficha_Tecnica reads and writes, so it must exist before that property is used.
        /// </summary>
        private uscFicha_Tecnica_Estrutura_Itens myFicha_Tecnica_Estrutura_Itens;
        /// <summary>
        /// Set at the start of Carregar and cleared only on the non-silent path, after the whole
        /// tree and its weights are built.
        /// </summary>
        private bool myCarreganddo_TreeList;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Unbound tree whose cells are read and written by field name everywhere in this class.
        /// Its column order fixes the order of the value array in the add-node handler.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList_Ficha;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Toolbar of grid options bound to treeList_Ficha in Inicializar_Componentes. Its expand
        /// button is extended in the constructor.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Opcoes;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Ficha;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        /// <summary>
        /// Host into which the items panel is placed in code. Its designer children are cleared
        /// first.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_De_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Arvore;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Custo_Estrutura;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exibir_Log_Custo_Reposicao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gravar_Peso_Cadastro;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Produto_Ativo;
        /// <summary>
        /// The two _Direto columns hold the product record's weights as appended. The two _Filhos
        /// columns are appended as 0 and later hold the computed weight per one unit of the node.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Peso_Liquido_Direto;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Peso_Liquido_Filhos;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Peso_Bruto_Direto;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Peso_Bruto_Filhos;
        /// <summary>
        /// Holds the product's service flag. It is hidden from column customization and read by
        /// Apurar_Peso.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Servico;
        /// <summary>
        /// Hidden by default. Carregar shows it only when the loader reports inactive items, and
        /// Limpar hides it again.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Msg_Inativo;

        /// <summary>
        /// Must be set before Carregar, the cost-log button or the cost update run. Carregar reads
        /// only its Pkey and reloads a fresh copy, while the cost update passes this object itself.
        /// </summary>
        public Objetos.clsProduto Produto { get; set; }

        /// <summary>
        /// The value lives in the items panel rather than in this control, so the panel and the
        /// tree caption always refer to the same mode.
        /// </summary>
        private Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT Modo_Ficha_Tecnica
        {
            get
            {
                return myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica;
            }
            // Only Indefinido can overwrite an existing mode. Any other value takes effect only
            // while the current mode is Indefinido, so during a load the first item's mode wins.
            // The caption and colour are repainted only when the mode actually changes.
            set
            {
                bool bAtualizar_Caption = false;

                if (value == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido)
                {
                    myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica = value;
                    bAtualizar_Caption = true;
                }
                else
                {
                    if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido)
                    {
                        myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica = value;
                        bAtualizar_Caption = true;
                    }
                }

                if (bAtualizar_Caption)
                {
                    // The stored value is read back, so the caption shows the mode now held, not
                    // merely the value passed in. Setting Online while Offline is already held
                    // leaves the caption unchanged.
                    if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido)
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Indefinido;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Empty;
                    }
                    else if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Online;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Green;
                    }
                    else if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline)
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Offline;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Any mode other than the three named ones clears the caption and its
                        // colour.
                        treeList_Ficha.Caption = string.Empty;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, which configures the
        /// controls the designer created. The handlers are attached only after both have run.
        /// </summary>
        public uscFicha_Tecnica_Estrutura()
        {
            InitializeComponent();
            Inicializar_Componentes();

            treeList_Ficha.FocusedNodeChanged += TreeList_Ficha_FocusedNodeChanged;
            // Expands everything after a filter, so matches deep in the structure become visible.
            treeList_Ficha.ColumnFilterChanged += (s, e) => { treeList_Ficha.ExpandAll(); };
            treeList_Ficha.MouseUp += TreeList_Ficha_MouseUp;
            treeList_Ficha.NodeCellStyle += (s, e) =>
            {
                // The underline marks the columns that open the weight explanation on click.
                if (e.Column == treeListColumn_Peso_Liquido_Filhos || e.Column == treeListColumn_Peso_Bruto_Filhos)
                {
                    e.Appearance.FontStyleDelta = FontStyle.Underline;
                }
                
                try
                {
                    // The root row keeps the default colour. Children are green when they have no
                    // offline sheet and pink when they do.
                    if (e.Node.ParentNode != null)
                    {
                        // An exception while reading this cell, for example a null value, is
                        // swallowed by the catch below, and the row keeps its default background.
                        if (((object)e.Node["prmi_offline_prmo_fkey"]).ToString().IsNullOrWhiteSpace())
                            e.Appearance.BackColor = Color.LightGreen;
                        else
                            e.Appearance.BackColor = Color.LightPink;
                    }
                }
                catch 
                {                   
                }
            };
            // A refresh rebuilds the whole tree and recomputes every weight from the database.
            barButtonItem_Atualizar_Arvore.ItemClick += (s, e) => { Carregar(); };
            barButtonItem_Atualizar_Custo_Estrutura.ItemClick += BarButtonItem_Atualizar_Custo_Estrutura_ItemClick;
            barButtonItem_Gravar_Peso_Cadastro.ItemClick += BarButtonItem_Gravar_Peso_Cadastro_ItemClick;
            barButtonItem_Exibir_Log_Custo_Reposicao.ItemClick += (s, e) =>
            {
                // The log form is modal and is disposed as soon as it closes.
                Cadastros.Produto.frmCadastro_Produto_Log_Custo objLog_Custo = new Cadastros.Produto.frmCadastro_Produto_Log_Custo();
                // The log form is opened for the product currently shown, so Produto must already
                // be assigned.
                objLog_Custo.Prod_Pkey = Produto.Pkey;
                objLog_Custo.ShowDialog();
                objLog_Custo.Dispose();
            };
            evranoOpcoesGridView_Opcoes.CALTARIX_Apos_Clique_Botao += (s, e) =>
            {
                // Expands only the root level, not the whole tree.
                if (e.Botao_Clicado == Componentes.CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Expandir && treeList_Ficha.Nodes.Count > 0)
                    treeList_Ficha.Nodes[0].Expanded = true;
            };
        }

        /// <summary>
        /// The options dialog forces final composite items to be updated and keeps sale-price
        /// updating off. Neither choice can be changed by the user. The tree reloads only when the
        /// recursive update returns no error.
        /// </summary>
        private void BarButtonItem_Atualizar_Custo_Estrutura_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmAtualizar_Custo_Estrutura_Opcoes objOpcoes = new frmAtualizar_Custo_Estrutura_Opcoes();
            objOpcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Selecionado = true;
            objOpcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Disponivel = false;
            objOpcoes.CALTARIX_Atualizar_Preco_Venda_Selecionado = false;
            objOpcoes.CALTARIX_Atualizar_Preco_Venda_Disponivel = false;
            // These three options start checked, but the user can still change them. Only the two
            // forced options above are locked.
            objOpcoes.CALTARIX_Ignorar_Servicos_Selecionado = true;
            objOpcoes.CALTARIX_Ignorar_Servicos_Disponivel = true;
            objOpcoes.CALTARIX_Ignorar_Produto_Descartavel_Selecionado = true;
            objOpcoes.CALTARIX_Ignorar_Produto_Descartavel_Disponivel = true;
            objOpcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Selecionado = true;
            objOpcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Disponivel = true;
            // Only Cancel aborts. Any other dialog result goes on to the update.
            if (objOpcoes.ShowDialog() == DialogResult.Cancel)
                return;

            // Busy indicator. It is turned off below, before the result is handled.
            Util.Trabalho.Iniciar(true);

            // The log source is built as "FullTypeName.MethodName()", followed by a fixed
            // observation text and the value of Global.GlobalUtil.Compilacao.
            Negocios.Producao.Estrutura.Atualizar_Custo_Recursivo_Params objParams =
                new Negocios.Producao.Estrutura.Atualizar_Custo_Recursivo_Params(GetType().FullName + "." + (System.Reflection.MethodBase.GetCurrentMethod().Name + "()"),
                                                                                  "Atualizado via Tela de Ficha Técnica (Estrutura do Produto) - Opção de Atualização Recursiva",
                                                                                  Global.GlobalUtil.Compilacao);
            // Copies the dialog's final checkbox states, including the two that the dialog cannot
            // change.
            objParams.Atualizar_Itens_Compostos_Finais = objOpcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Selecionado;
            objParams.Atualizar_Preco_Venda = objOpcoes.CALTARIX_Atualizar_Preco_Venda_Selecionado;
            objParams.Ignorar_Servicos = objOpcoes.CALTARIX_Ignorar_Servicos_Selecionado;
            objParams.Ignorar_Produto_Descartavel = objOpcoes.CALTARIX_Ignorar_Produto_Descartavel_Selecionado;
            objParams.Nao_Atualizar_Custo_Reposicao_Zerado = objOpcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Selecionado;

            CALTARIX.ConexaoSqlClient objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The failure is returned as an Exception rather than thrown, so a null result means
            // success.
            Exception objErro = new Negocios.Producao.Estrutura.Estrutura(Util.Sessao.Sessao_Atual, objConn, Produto).Atualizar_Custo_Reposicao_Recursivo(objParams);
            // The connection is closed before the result is checked, so it is released on both
            // outcomes.
            objConn.Fechar();
            Util.Trabalho.Descansar();

            if (objErro == null)
                Carregar();
            else
                Util.Erros.Processar_Erro(objErro);
        }

        /// <summary>
        /// Each focus change reloads the items panel for the new node. It is skipped entirely while
        /// a load is in progress.
        /// </summary>
        private void TreeList_Ficha_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (myCarreganddo_TreeList)
                return;

            // Runs even when the new node is null, so losing focus leaves the items panel empty.
            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Limpar();
            if (e.Node != null)
            {
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Pkey = ((object)e.Node["prmo_pkey"]).ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey = ((object)e.Node["prmi_offline_prmo_fkey"]).ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey = ((object)e.Node["prmi_prod_fkey"]).ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Codigo = ((object)e.Node["Código"]).ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Descricao = ((object)e.Node["Descrição"]).ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmi_Pkey = ((object)e.Node["prmi_pkey"]).ToString();
                // Built from the raw cell values, without the Trim used elsewhere in this class.
                string sCodigo_Descricao = string.Format("{0} - {1}", e.Node["Código"], e.Node["Descrição"]);

                // An item with an offline sheet is loaded from that sheet's key instead of the
                // product's own prmo_pkey.
                if (!myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace())
                    myFicha_Tecnica_Estrutura_Itens.CALTARIX_Carregar(myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey,
                                                                 myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey,
                                                                 sCodigo_Descricao);
                else
                    myFicha_Tecnica_Estrutura_Itens.CALTARIX_Carregar(myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Pkey,
                                                                 myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey,
                                                                 sCodigo_Descricao);

                // The items panel receives each direct child's stored weights. These values are
                // only meaningful after Calcular_Peso_Filhos has filled the "_Filhos" cells.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode_Filho in e.Node.Nodes)
                {
                    myFicha_Tecnica_Estrutura_Itens.CALTARIX_Informar_Pesos(((object)oNode_Filho["prmi_pkey"]).ToString(),
                                                                       Convert.ToDecimal(oNode_Filho["Peso_Liquido_Direto"]),
                                                                       Convert.ToDecimal(oNode_Filho["Peso_Liquido_Filhos"]),
                                                                       Convert.ToDecimal(oNode_Filho["Peso_Bruto_Direto"]),
                                                                       Convert.ToDecimal(oNode_Filho["Peso_Bruto_Filhos"]));
                }
            }
        }


        /// <summary>
        /// Runs once, from the constructor. Settings made here override the designer's values.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;
            simpleLabelItem_Msg_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Icon indices assigned in the add-node handler refer to this image collection.
            treeList_Ficha.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            // Cells are read-only. Weight cells are changed only in code, through SetRowCellValue.
            treeList_Ficha.OptionsBehavior.Editable = false;
            treeList_Ficha.OptionsBehavior.EnableFiltering = true;
            treeList_Ficha.OptionsView.ShowAutoFilterRow = false;
            treeList_Ficha.OptionsView.ShowIndicator = false;
            // Sorting is off, so sibling rows stay in the order the loader appended them.
            treeList_Ficha.OptionsCustomization.AllowSort = false;
            treeList_Ficha.OptionsFind.AlwaysVisible = false;
            treeList_Ficha.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
                        
            // Binds the options toolbar to the tree and shows only columns, expand, collapse,
            // export and print.
            evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = treeList_Ficha;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = true;

            // Created before the Modo_Ficha_Tecnica assignment at the end of this method, because
            // that property stores its value in this panel.
            myFicha_Tecnica_Estrutura_Itens = new uscFicha_Tecnica_Estrutura_Itens();
            myFicha_Tecnica_Estrutura_Itens.Dock = DockStyle.Fill;
            // Whenever the panel reports a structure change, the whole tree is reloaded, so
            // weights and keys never stay stale.
            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Mudou_Estrutura += (s, e) => { Carregar(); };
            xtraUserControl_Itens.Controls.Clear();
            xtraUserControl_Itens.Controls.Add(myFicha_Tecnica_Estrutura_Itens);
            // Setting Indefinido always repaints the caption, so the tree starts with the
            // undefined-mode caption.
            Modo_Ficha_Tecnica = Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;
        }

        /// <summary>
        /// Empties the tree and the items panel. Produto is left untouched, so a later Carregar
        /// reloads the same product.
        /// </summary>
        public void Limpar()
        {
            // Resetting the mode lets the next load set it again from its first item.
            Modo_Ficha_Tecnica = Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;
            treeList_Ficha.Nodes.Clear();
            // Runs after the setter above has painted the undefined-mode caption, so after Limpar
            // the caption is empty rather than showing that text.
            treeList_Ficha.Caption = string.Empty;
            treeList_Ficha.Appearance.Caption.ForeColor = Color.Empty;
            simpleLabelItem_Msg_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Limpar();
        }

        /// <summary>
        /// Indica se o carregamento da ficha técnica deve ocorrer de maneira silenciosa, sem exibir as mensagens de carregamento, "disparar o evento CALTARIX_Estrutura_Carregada", dentre outras coisas.
        /// </summary>
        public Boolean CALTARIX_Carga_Silenciosa { get; set; }

        /// <summary>
        /// The connection is opened here and closed before the silent-load check, so both silent
        /// and normal loads release it.
        /// </summary>
        public void Carregar()
        {
            if (!CALTARIX_Carga_Silenciosa)
                this.CALTARIX_Trabalho_Iniciar();
            // While this flag is set, FocusedNodeChanged and MouseUp do nothing. This stops the
            // items panel from reloading for every node appended during the load.
            myCarreganddo_TreeList = true;
            // Old nodes are dropped before loading. If the product fails to load, the tree stays
            // empty.
            treeList_Ficha.Nodes.Clear();

            CALTARIX.ConexaoSqlClient objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // A new product object is loaded on the new connection from Produto.Pkey. Only this
            // copy feeds the tree.
            Objetos.clsProduto objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConn);
            objProduto.Pkey = Produto.Pkey;
            // When the product does not load, the weight passes and the inactive-item message are
            // skipped. A non-silent load still refocuses, turns the indicator off and raises the
            // event.
            if (objProduto.Carregar())
            {
                clsFicha_Tecnica_TreeList objFicha_Tecnica_TreeList = new clsFicha_Tecnica_TreeList();
                // The loader is told not to load route quantities.
                objFicha_Tecnica_TreeList.Carregar_Qtde_Rotas = false;
                // Every item the loader finds reaches the tree only through this handler, starting
                // with the root.
                objFicha_Tecnica_TreeList.CALTARIX_Adicionar_Node += ObjFicha_Tecnica_TreeList_CALTARIX_Adicionar_Node;
                objFicha_Tecnica_TreeList.Carregar_TreeList(objProduto, 1);
                // Weights are computed inside one unbound-load block, after the loader has
                // appended every node. The net pass and the bruto pass are independent.
                treeList_Ficha.BeginUnboundLoad();
                // Nodes[0] is the product itself, and both passes recurse from it through every
                // branch. Each pass reads back the _Filhos cells it has just written on the
                // children.
                Calcular_Peso_Filhos(treeList_Ficha.Nodes[0], "Peso_Liquido_Direto", "Peso_Liquido_Filhos");
                Calcular_Peso_Filhos(treeList_Ficha.Nodes[0], "Peso_Bruto_Direto", "Peso_Bruto_Filhos");
                treeList_Ficha.EndUnboundLoad();

                // Expand(false) opens only the root's own level.
                treeList_Ficha.Nodes[0].Expand(false);

                // The count comes from the loader and is written into the message with the "N0"
                // format.
                if (objFicha_Tecnica_TreeList.Quantidade_Itens_Inativos > 0)
                {
                    simpleLabelItem_Msg_Inativo.Text = string.Format(Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_MSG01, objFicha_Tecnica_TreeList.Quantidade_Itens_Inativos.ToString("N0"));
                    simpleLabelItem_Msg_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                    simpleLabelItem_Msg_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            objConn.Fechar();
            objConn = null;

            // A silent load stops here. The root is not refocused, the items panel is not reloaded
            // and CALTARIX_Estrutura_Carregada is not raised.
            if (CALTARIX_Carga_Silenciosa)
                return;
            // Cleared before the focus changes below, so the FocusedNodeChanged handler is no
            // longer blocked and reloads the items panel.
            myCarreganddo_TreeList = false;
            // Clearing the focus first forces FocusedNodeChanged even when the root was already
            // focused, so the items panel always reloads after a refresh.
            treeList_Ficha.FocusedNode = null;
            if (treeList_Ficha.Nodes.Count > 0)
                treeList_Ficha.FocusedNode = treeList_Ficha.Nodes[0];
            this.CALTARIX_Trabalho_Descansar();

            // Raised last, after the focus is set and the busy indicator is off, so listeners see
            // a finished tree.
            CALTARIX_Estrutura_Carregada?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised at the end of every non-silent Carregar, including one in which the product
        /// failed to load.
        /// </summary>
        public event EventHandler CALTARIX_Estrutura_Carregada;

        /// <summary>
        /// Builds one flat row per tree node, in depth-first order. Each row carries the parent
        /// reference, the per-unit and total weights, and a text explaining where each weight came
        /// from.
        /// </summary>
        public DataTable Pegar_Estrutura_Explodida()
        {
            // The column names here differ from the tree's field names, for example
            // Total_Requerido instead of "Total Requerido" and Codigo instead of "Código".
            DataTable dtEstrutura = new DataTable();
            dtEstrutura.Columns.Add("Ordem", typeof(Int32));
            dtEstrutura.Columns.Add("Nivel", typeof(String));
            dtEstrutura.Columns.Add("Profundidade", typeof(Int32));
            dtEstrutura.Columns.Add("Nivel_Pai", typeof(String));
            dtEstrutura.Columns.Add("Codigo_Pai", typeof(String));
            dtEstrutura.Columns.Add("Descricao_Pai", typeof(String));
            dtEstrutura.Columns.Add("prod_pkey", typeof(String));
            dtEstrutura.Columns.Add("Codigo", typeof(String));
            dtEstrutura.Columns.Add("Descricao", typeof(String));
            dtEstrutura.Columns.Add("UN", typeof(String));
            dtEstrutura.Columns.Add("Quantidade", typeof(Decimal));
            dtEstrutura.Columns.Add("Total_Requerido", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Liquido_Direto", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Liquido_Filhos", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Liquido_Total", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Bruto_Direto", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Bruto_Filhos", typeof(Decimal));
            dtEstrutura.Columns.Add("Peso_Bruto_Total", typeof(Decimal));
            dtEstrutura.Columns.Add("Origem_Peso_Liquido", typeof(String));
            dtEstrutura.Columns.Add("Origem_Peso_Bruto", typeof(String));
            dtEstrutura.Columns.Add("Composto", typeof(String));
            dtEstrutura.Columns.Add("Ficha", typeof(String));

            // An empty tree yields an empty table that still has every column.
            if (treeList_Ficha.Nodes.Count > 0)
                Adicionar_Linha_Explodida(dtEstrutura, treeList_Ficha.Nodes[0], null, "0", string.Empty, 0);

            return dtEstrutura;
        }

        /// <summary>
        /// Pre-order recursion: sNivel is the dotted path of this node, sNivel_Pai is its parent's
        /// path, and iProfundidade is 0 for the root.
        /// </summary>
        private void Adicionar_Linha_Explodida(DataTable dtEstrutura, DevExpress.XtraTreeList.Nodes.TreeListNode objNode, DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, string sNivel, string sNivel_Pai, int iProfundidade)
        {
            // Read from the tree field "Total Requerido", with a space, which the loader filled
            // from Quantidade_Total_Requerida.
            Decimal dTotal_Requerido = Convert.ToDecimal(objNode["Total Requerido"]);
            Decimal dPeso_Liquido_Filhos = Convert.ToDecimal(objNode["Peso_Liquido_Filhos"]);
            Decimal dPeso_Bruto_Filhos = Convert.ToDecimal(objNode["Peso_Bruto_Filhos"]);
            // Drives the Composto column and the wording of the origin texts. A childless node
            // never gets the text about children without weight.
            bool bPossui_Filhos = objNode.Nodes.Count > 0;

            eOrigem_Peso tOrigem_Peso_Liquido;
            // The origin is recomputed from the stored child values, so the exported text matches
            // what Exibir_Origem_Peso shows for the same node.
            Apurar_Peso(objNode, "Peso_Liquido_Direto", Somar_Peso_Filhos(objNode, "Peso_Liquido_Filhos"), out tOrigem_Peso_Liquido);
            eOrigem_Peso tOrigem_Peso_Bruto;
            Apurar_Peso(objNode, "Peso_Bruto_Direto", Somar_Peso_Filhos(objNode, "Peso_Bruto_Filhos"), out tOrigem_Peso_Bruto);

            DataRow objRow = dtEstrutura.NewRow();
            // 1-based position in a depth-first, parent-before-children order, because the row is
            // counted before it is added.
            objRow["Ordem"] = dtEstrutura.Rows.Count + 1;
            objRow["Nivel"] = sNivel;
            objRow["Profundidade"] = iProfundidade;
            objRow["Nivel_Pai"] = sNivel_Pai;
            // The root row has no parent, so its parent code and description are empty strings.
            objRow["Codigo_Pai"] = objNode_Pai == null ? string.Empty : ((object)objNode_Pai["Código"]).ToString().Trim();
            objRow["Descricao_Pai"] = objNode_Pai == null ? string.Empty : ((object)objNode_Pai["Descrição"]).ToString().Trim();
            // The product key comes from prmi_prod_fkey, the same cell the write command uses as
            // its dictionary key.
            objRow["prod_pkey"] = ((object)objNode["prmi_prod_fkey"]).ToString();
            objRow["Codigo"] = ((object)objNode["Código"]).ToString().Trim();
            objRow["Descricao"] = ((object)objNode["Descrição"]).ToString().Trim();
            objRow["UN"] = ((object)objNode["UN"]).ToString().Trim();
            objRow["Quantidade"] = Convert.ToDecimal(objNode["Quantidade"]);
            objRow["Total_Requerido"] = dTotal_Requerido;
            objRow["Peso_Liquido_Direto"] = Convert.ToDecimal(objNode["Peso_Liquido_Direto"]);
            objRow["Peso_Liquido_Filhos"] = dPeso_Liquido_Filhos;
            // The total is the required quantity times the per-unit weight. Example: Total
            // Requerido 10 × 0.400 per unit = 4.000.
            objRow["Peso_Liquido_Total"] = dTotal_Requerido * dPeso_Liquido_Filhos;
            objRow["Peso_Bruto_Direto"] = Convert.ToDecimal(objNode["Peso_Bruto_Direto"]);
            objRow["Peso_Bruto_Filhos"] = dPeso_Bruto_Filhos;
            // Computed the same way as the net total. Example: Total Requerido 10 × 0.520 per unit
            // = 5.200.
            objRow["Peso_Bruto_Total"] = dTotal_Requerido * dPeso_Bruto_Filhos;
            // The origin texts start in lowercase and are capitalized only for this export.
            objRow["Origem_Peso_Liquido"] = Primeira_Maiuscula(Descrever_Origem_Peso(tOrigem_Peso_Liquido, bPossui_Filhos));
            objRow["Origem_Peso_Bruto"] = Primeira_Maiuscula(Descrever_Origem_Peso(tOrigem_Peso_Bruto, bPossui_Filhos));
            // Literal Portuguese values, chosen only by whether the node has children.
            objRow["Composto"] = bPossui_Filhos ? "Sim" : "Não";
            // The root has no sheet status. A child without an offline key is reported as
            // "Online", the same rule that colours it green in the grid.
            if (objNode_Pai == null)
                objRow["Ficha"] = string.Empty;
            else if (((object)objNode["prmi_offline_prmo_fkey"]).ToString().IsNullOrWhiteSpace())
                objRow["Ficha"] = "Online";
            else
                objRow["Ficha"] = "Offline";
            dtEstrutura.Rows.Add(objRow);

            // Restarts at 0 for each parent, so siblings are numbered 1, 2, 3 under their own
            // parent's path.
            int iPosicao = 0;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode.Nodes)
            {
                iPosicao++;
                // Level paths grow from "0" for the root, to "0.1" and "0.2" for its children,
                // then "0.1.1" and so on. Positions follow the order of the node collection.
                Adicionar_Linha_Explodida(dtEstrutura, objNode_Filho, objNode, sNivel + "." + iPosicao, sNivel, iProfundidade + 1);
            }
        }

        /// <summary>
        /// Null or empty text is returned as is. Only the first character changes.
        /// </summary>
        private string Primeira_Maiuscula(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;
            // Only the first character is upper-cased with the current culture. The rest is kept
            // as is.
            return char.ToUpper(sTexto[0]) + sTexto.Substring(1);
        }




        /// <summary>
        /// Called by the loader once per item, with the root first, because e.Node_Pai is null only
        /// for the root. Each call is its own unbound-load block.
        /// </summary>
        private void ObjFicha_Tecnica_TreeList_CALTARIX_Adicionar_Node(object sender, CALTARIX_AddNode_EventArgs e)
        {
            treeList_Ficha.BeginUnboundLoad();
            // The order of these values must match the column order in treeList_Ficha.Columns.
            // That order is Descrição, Código, UN, Quantidade, Total Requerido, prmi_pkey,
            // prmo_pkey, prmi_offline_prmo_fkey, prmi_prod_fkey, Produto_Ativo, then the four
            // weight columns, then Servico. The two 0m values are the "_Filhos" cells, which
            // Calcular_Peso_Filhos fills after the load.
            object[] arrObjects = { e.Ficha_Tecnica_Item.Produto.Descricao
                                          , e.Ficha_Tecnica_Item.Produto.Codigo
                                          , e.Ficha_Tecnica_Item.Produto.Unidade_Medida.ID
                                          , e.Ficha_Tecnica_Item.Quantidade
                                          , e.Quantidade_Total_Requerida
                                          , e.Ficha_Tecnica_Item.ID
                                          , e.Ficha_Tecnica_Item.Produto.Prod_Prmo_Fkey
                                          , e.Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey
                                          , e.Ficha_Tecnica_Item.Produto.Pkey
                                          , e.Produto_Ativo
                                          , e.Ficha_Tecnica_Item.Produto.Peso_Liquido
                                          , 0m
                                          , e.Ficha_Tecnica_Item.Produto.Peso_Bruto
                                          , 0m
                                          , e.Ficha_Tecnica_Item.Produto.Eh_Servico
                                    };
            // A null parent makes the new node a root. The loader passes the returned node back as
            // the parent of later items.
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Novo = treeList_Ficha.AppendNode(arrObjects, e.Node_Pai);
            // The same icon is used for the normal, selected and state images, so the icon does
            // not change on focus.
            objNode_Novo.ImageIndex = e.Icone_Indice;
            objNode_Novo.SelectImageIndex = e.Icone_Indice;
            objNode_Novo.StateImageIndex = e.Icone_Indice;
            // The root node does not set the mode. The first child appended sets it, and the
            // setter ignores later values until it is reset to Indefinido.
            if (e.Node_Pai != null)
                Modo_Ficha_Tecnica = e.Ficha_Tecnica_Item.Modo_Ficha_Tecnica;
            // Hands the new node back through the event args, replacing the parent that came in.
            e.Node_Pai = objNode_Novo;
            treeList_Ficha.EndUnboundLoad();
        }

        /// <summary>
        /// Recursive and bottom-up: each node's "_Filhos" cell ends up holding its weight per one
        /// unit of the node. Children are scaled by their own Quantidade, which is per unit of the
        /// parent, not by Total Requerido. Example: child A has Quantidade 2 and weight 0.5, and
        /// child B has Quantidade 3, UN "KG" and no weight. The parent gets 2 × 0.5 + 3 × 1 =
        /// 4.000. Run it only after every node has been appended, and run it once per weight kind,
        /// because the parent value is read back from the children's cells.
        /// </summary>
        private Decimal Calcular_Peso_Filhos(DevExpress.XtraTreeList.Nodes.TreeListNode objNode, string sCampo_Direto, string sCampo_Filhos)
        {
            // A leaf has no children, so its sum stays 0 and Apurar_Peso decides from the record
            // weight, the service flag or the KG rule.
            Decimal dSoma = 0;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode.Nodes)
                dSoma += Convert.ToDecimal(objNode_Filho["Quantidade"]) * Calcular_Peso_Filhos(objNode_Filho, sCampo_Direto, sCampo_Filhos);

            eOrigem_Peso tOrigem;
            Decimal dFilhos = Apurar_Peso(objNode, sCampo_Direto, dSoma, out tOrigem);
            // Writing the result into the cell lets the grid, the explanation and the export read
            // it later without recursing. The return value feeds the parent's sum.
            treeList_Ficha.SetRowCellValue(objNode, sCampo_Filhos, dFilhos);
            return dFilhos;
        }

        /// <summary>
        /// Fixed precedence: a positive sum of the children wins, then a positive record weight,
        /// then service (0), then UN "KG" (1 per KG), otherwise 0. A zero or negative sum falls
        /// through to the record weight. Because service is checked before KG, a service measured
        /// in KG weighs 0. A service that has a record weight still uses that weight.
        /// </summary>
        private Decimal Apurar_Peso(DevExpress.XtraTreeList.Nodes.TreeListNode objNode, string sCampo_Direto, Decimal dSoma_Filhos, out eOrigem_Peso Origem)
        {
            if (dSoma_Filhos > 0)
            {
                Origem = eOrigem_Peso.Soma_Filhos;
                return dSoma_Filhos;
            }

            // Read from the _Direto cell named by the caller, so the net and bruto passes share
            // this method.
            Decimal dDireto = Convert.ToDecimal(objNode[sCampo_Direto]);
            if (dDireto > 0)
            {
                Origem = eOrigem_Peso.Cadastro;
                return dDireto;
            }

            if (Convert.ToBoolean(objNode["Servico"]))
            {
                Origem = eOrigem_Peso.Servico;
                return 0;
            }

            // Case-insensitive and trimmed, so "kg" or "KG " also counts as KG.
            if (((object)objNode["UN"]).ToString().Trim().ToUpper() == "KG")
            {
                Origem = eOrigem_Peso.Unidade_KG;
                return 1;
            }

            Origem = eOrigem_Peso.Sem_Peso;
            return 0;
        }

        /// <summary>
        /// Not recursive: it only reads the "_Filhos" cells that Calcular_Peso_Filhos already
        /// stored on the direct children. Callers that pass this into Apurar_Peso therefore get the
        /// same value and origin the grid shows, provided Calcular_Peso_Filhos has run since the
        /// last load.
        /// </summary>
        private Decimal Somar_Peso_Filhos(DevExpress.XtraTreeList.Nodes.TreeListNode objNode, string sCampo_Filhos)
        {
            Decimal dSoma = 0;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode.Nodes)
            {
                // Example: children with Quantidade 2 and a stored 0.500 and with Quantidade 3 and
                // a stored 1.000 give 1.000 + 3.000 = 4.000.
                dSoma += Convert.ToDecimal(objNode_Filho["Quantidade"]) * Convert.ToDecimal(objNode_Filho[sCampo_Filhos]);
            }
            return dSoma;
        }

        /// <summary>
        /// The texts start in lowercase because they are also used mid-sentence. Primeira_Maiuscula
        /// capitalizes them for the export. The "1,000 por KG" text matches the value 1 returned by
        /// Apurar_Peso for the KG rule.
        /// </summary>
        private string Descrever_Origem_Peso(eOrigem_Peso Origem, bool bPossui_Filhos)
        {
            switch (Origem)
            {
                case eOrigem_Peso.Soma_Filhos:
                    return "soma dos filhos";
                case eOrigem_Peso.Cadastro:
                    // Having children changes only the wording. The weight is the record weight in
                    // both cases.
                    return bPossui_Filhos ? "peso do cadastro do produto, porque os filhos não têm peso" : "peso do cadastro do produto";
                case eOrigem_Peso.Unidade_KG:
                    return "produto em KG sem peso no cadastro, considerado 1,000 por KG";
                case eOrigem_Peso.Servico:
                    return "serviço, não entra no peso";
                default:
                    return bPossui_Filhos ? "sem peso no cadastro do produto e nos filhos" : "sem peso no cadastro do produto";
            }
        }

        /// <summary>
        /// The explanation can be opened only by clicking a cell, not through a keyboard path.
        /// </summary>
        private void TreeList_Ficha_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left click on a cell of one of the two "_Filhos" columns opens the
            // explanation. Clicks during a load are ignored.
            if (e.Button != MouseButtons.Left || myCarreganddo_TreeList)
                return;

            // The hit test turns the mouse position into a node and a column.
            DevExpress.XtraTreeList.TreeListHitInfo objHit = treeList_Ficha.CalcHitInfo(e.Location);
            // Clicks on headers, empty space or anything other than a row cell are ignored.
            if (!objHit.InRowCell || objHit.Node == null)
                return;

            // Compares column objects, not field names. A click on any other cell does nothing.
            if (objHit.Column == treeListColumn_Peso_Liquido_Filhos)
                Exibir_Origem_Peso(objHit.Node, "Peso_Liquido_Direto", "Peso_Liquido_Filhos", treeListColumn_Peso_Liquido_Filhos.Caption);
            else if (objHit.Column == treeListColumn_Peso_Bruto_Filhos)
                Exibir_Origem_Peso(objHit.Node, "Peso_Bruto_Direto", "Peso_Bruto_Filhos", treeListColumn_Peso_Bruto_Filhos.Caption);
        }

        /// <summary>
        /// Shows the weight per one unit of the node, followed by one "quantity × weight =
        /// subtotal" line per direct child. Example: 2 UN × 0.500 = 1.000. Children without weight
        /// add zero to the sum and are counted in a note at the end.
        /// </summary>
        private void Exibir_Origem_Peso(DevExpress.XtraTreeList.Nodes.TreeListNode objNode, string sCampo_Direto, string sCampo_Filhos, string sTitulo_Coluna)
        {
            bool bPossui_Filhos = objNode.Nodes.Count > 0;
            eOrigem_Peso tOrigem;
            // Recomputed from the children's stored _Filhos cells, so the value matches the grid
            // cell the user clicked.
            Decimal dValor = Apurar_Peso(objNode, sCampo_Direto, Somar_Peso_Filhos(objNode, sCampo_Filhos), out tOrigem);

            System.Text.StringBuilder objMensagem = new System.Text.StringBuilder();
            objMensagem.AppendLine(((object)objNode["Código"]).ToString().Trim() + " - " + ((object)objNode["Descrição"]).ToString().Trim());
            // The weight is shown with the "N3" format, for one unit of the node's UN.
            objMensagem.AppendLine(sTitulo_Coluna + ": " + dValor.ToString("N3") + " por 1 " + ((object)objNode["UN"]).ToString().Trim());
            // Shown even when the origin is not Cadastro, so the user can see the record weight
            // that was passed over.
            objMensagem.AppendLine("Peso no cadastro do produto: " + Convert.ToDecimal(objNode[sCampo_Direto]).ToString("N3"));
            objMensagem.AppendLine("Origem do valor: " + Descrever_Origem_Peso(tOrigem, bPossui_Filhos) + ".");

            if (bPossui_Filhos)
            {
                objMensagem.AppendLine();
                objMensagem.AppendLine("Filhos (quantidade x peso = subtotal):");
                int iSem_Peso = 0;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode.Nodes)
                {
                    Decimal dQuantidade = Convert.ToDecimal(objNode_Filho["Quantidade"]);
                    eOrigem_Peso tOrigem_Filho;
                    // Each child's weight is recomputed the same way from its own children's
                    // stored cells, so it equals that child's _Filhos cell.
                    Decimal dPeso_Filho = Apurar_Peso(objNode_Filho, sCampo_Direto, Somar_Peso_Filhos(objNode_Filho, sCampo_Filhos), out tOrigem_Filho);

                    // Only Sem_Peso children are counted. A service child also adds zero but is
                    // not reported as missing a weight.
                    if (tOrigem_Filho == eOrigem_Peso.Sem_Peso)
                        iSem_Peso++;

                    objMensagem.AppendLine(((object)objNode_Filho["Código"]).ToString().Trim() + " - " + ((object)objNode_Filho["Descrição"]).ToString().Trim());
                    // The quantity uses "#,##0.######", showing up to six decimals without
                    // trailing zeros, so 2 prints as "2".
                    objMensagem.AppendLine("    " + dQuantidade.ToString("#,##0.######") + " " + ((object)objNode_Filho["UN"]).ToString().Trim() + " x " + dPeso_Filho.ToString("N3") + " = " + (dQuantidade * dPeso_Filho).ToString("N3") + " (" + Descrever_Origem_Peso(tOrigem_Filho, objNode_Filho.Nodes.Count > 0) + ")");
                }
                if (iSem_Peso > 0)
                {
                    objMensagem.AppendLine();
                    objMensagem.AppendLine("Filhos sem peso: " + iSem_Peso.ToString("N0") + ". Eles entram com zero na soma. Para contarem, informe o peso no cadastro do produto.");
                }
            }

            // The message is shown only at the end. Nothing is written to the grid or the
            // database.
            Util.Mensagem.Exibir_Informacao_Longa(objMensagem.ToString());
        }

        /// <summary>
        /// Grava o peso apurado pela estrutura no cadastro do produto. O objetivo eh a nota fiscal: o calculo
        /// de peso da nota usa o campo de peso do cadastro do produto e nao recalcula por composto. Esta gravacao
        /// nao muda o calculo, apenas leva automaticamente o valor que a tela ja mostra na coluna de pesos para o cadastro.
        /// </summary>
        private void BarButtonItem_Gravar_Peso_Cadastro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Works from the focused node. Without a focused node nothing happens.
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = treeList_Ficha.FocusedNode;
            if (objNode == null)
                return;

            // Two edit restrictions are registered and then checked by Validar. If the check
            // fails, the command ends before the dialog opens.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new _Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_GRAVAR_PESO_CADASTRO");
            objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADPROD_EDITAR");
            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ""))
                return;

            // The options dialog shows the focused item's code and description as context.
            frmFicha_Tecnica_Gravar_Peso_Opcoes objOpcoes = new frmFicha_Tecnica_Gravar_Peso_Opcoes();
            objOpcoes.CALTARIX_Item_Selecionado = "Item selecionado: " + ((object)objNode["Código"]).ToString().Trim() + " - " + ((object)objNode["Descrição"]).ToString().Trim();
            // Anything other than OK cancels. The dialog is disposed on both paths.
            if (objOpcoes.ShowDialog() != DialogResult.OK)
            {
                objOpcoes.Dispose();
                return;
            }
            // The choices are copied into locals before the dialog is disposed.
            bool bGravar_Peso_Liquido = objOpcoes.CALTARIX_Gravar_Peso_Liquido;
            bool bGravar_Peso_Bruto = objOpcoes.CALTARIX_Gravar_Peso_Bruto;
            bool bIncluir_Compostos_Abaixo = objOpcoes.CALTARIX_Incluir_Compostos_Abaixo;
            bool bSobrescrever = objOpcoes.CALTARIX_Sobrescrever;
            objOpcoes.Dispose();

            // Com a opcao de incluir os compostos abaixo, cada item com filho dentro do ramo selecionado vira uma linha.
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> objNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            // Without the "include composites below" option, a selected node that has no children
            // leaves the list empty. The "no children" message below depends on that empty list.
            if (bIncluir_Compostos_Abaixo)
                Coletar_Nodes_Compostos(objNode, objNodes);
            else if (objNode.Nodes.Count > 0)
                objNodes.Add(objNode);

            // A chave eh o pkey do produto, porque o mesmo item pode entrar varias vezes na estrutura.
            Dictionary<string, Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Item> objItens = new Dictionary<string, Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Item>();
            // Each set holds product keys: products seen with different weights, products skipped
            // because the record already has the requested weight, and products with a child that
            // has no weight.
            HashSet<string> objConflitantes = new HashSet<string>();
            HashSet<string> objJa_Preenchidos = new HashSet<string>();
            HashSet<string> objPesos_Incompletos = new HashSet<string>();
            // Nodes are walked in pre-order, so for a repeated product the first occurrence in the
            // tree is the one compared against later ones.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Composto in objNodes)
            {
                string sProd_Pkey = ((object)objNode_Composto["prmi_prod_fkey"]).ToString();
                // Uses the raw sum of the children, not Apurar_Peso. The value written therefore
                // never falls back to the product's own record weight or to the KG rule. Rounding
                // to 3 decimals also makes occurrences such as 1.2344 and 1.2341 compare equal
                // (1.234) in the conflict check below.
                Decimal dPeso_Liquido = Math.Round(Somar_Peso_Filhos(objNode_Composto, "Peso_Liquido_Filhos"), 3);
                Decimal dPeso_Bruto = Math.Round(Somar_Peso_Filhos(objNode_Composto, "Peso_Bruto_Filhos"), 3);
                // A weight counts only when it was requested and its sum is positive. It must also
                // either replace an existing weight (bSobrescrever) or fill a record weight that
                // is still zero.
                bool bLiquido_Valido = bGravar_Peso_Liquido && dPeso_Liquido > 0 && (bSobrescrever || Convert.ToDecimal(objNode_Composto["Peso_Liquido_Direto"]) == 0);
                bool bBruto_Valido = bGravar_Peso_Bruto && dPeso_Bruto > 0 && (bSobrescrever || Convert.ToDecimal(objNode_Composto["Peso_Bruto_Direto"]) == 0);
                // Example: only net is requested, the sum is 1.200, the record already has 0.900,
                // and overwrite is off. The item is skipped and counted as already filled.
                if (!bLiquido_Valido && !bBruto_Valido)
                {
                    // "Ja preenchido" eh quando o cadastro ja traz o peso do campo pedido e nao vai ser substituido. "Sem valor" eh quando a soma dos filhos nao deu.
                    if ((bGravar_Peso_Liquido && dPeso_Liquido > 0) || (bGravar_Peso_Bruto && dPeso_Bruto > 0))
                        objJa_Preenchidos.Add(sProd_Pkey);
                    continue;
                }
                // The first occurrence of a product is kept. A later occurrence with a different
                // net or bruto value marks the product as conflicting, and it is removed from the
                // write after the loop. Both weights are compared, even when only one of them was
                // requested.
                if (objItens.ContainsKey(sProd_Pkey))
                {
                    if (objItens[sProd_Pkey].Peso_Liquido != dPeso_Liquido || objItens[sProd_Pkey].Peso_Bruto != dPeso_Bruto)
                        objConflitantes.Add(sProd_Pkey);
                    continue;
                }

                // Both rounded weights are stored even when only one was requested. The params
                // below tell the service which ones to write.
                Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Item objItem = new Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Item();
                objItem.Prod_Pkey = sProd_Pkey;
                objItem.Peso_Liquido = dPeso_Liquido;
                objItem.Peso_Bruto = dPeso_Bruto;
                objItens.Add(sProd_Pkey, objItem);
                // Marca quando algum filho desse composto ficou sem peso, porque aí o pai sai por menos do que o peso real do ramo.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode_Composto.Nodes)
                {
                    eOrigem_Peso tOrigem;
                    Apurar_Peso(objNode_Filho, "Peso_Liquido_Direto", Somar_Peso_Filhos(objNode_Filho, "Peso_Liquido_Filhos"), out tOrigem);
                    if (tOrigem == eOrigem_Peso.Sem_Peso)
                    {
                        objPesos_Incompletos.Add(sProd_Pkey);
                        break;
                    }
                }
            }

            // Produtos com pesos diferentes na estrutura nao entram: o peso de cadastro eh um so e nao cabe escolher qual.
            foreach (string sProd_Pkey_Conflitante in objConflitantes)
            {
                objItens.Remove(sProd_Pkey_Conflitante);
                objPesos_Incompletos.Remove(sProd_Pkey_Conflitante);
            }

            // Nothing valid is left. The message lists each reason that applies, then the command
            // ends without asking for confirmation.
            if (objItens.Count == 0)
            {
                System.Text.StringBuilder objNada = new System.Text.StringBuilder("Nenhum produto para gravar.");
                if (objNodes.Count == 0)
                    objNada.Append(" O item selecionado não tem filhos, então não há peso apurado pela estrutura.");
                if (objJa_Preenchidos.Count > 0)
                    objNada.Append(" Produtos que já têm peso no cadastro: " + objJa_Preenchidos.Count.ToString("N0") + ". Para substituir, marque a opção de substituir o peso existente.");
                if (objConflitantes.Count > 0)
                    objNada.Append(" Produtos que aparecem na estrutura com pesos diferentes: " + objConflitantes.Count.ToString("N0") + ".");
                // The zero-sum hint appears only when there were composites and no other reason
                // explains the empty result.
                if (objNodes.Count > 0 && objJa_Preenchidos.Count == 0 && objConflitantes.Count == 0)
                    objNada.Append(" A soma dos filhos deu zero.");
                Util.Mensagem.Exibir_Aviso(objNada.ToString());
                return;
            }

            System.Text.StringBuilder objPergunta = new System.Text.StringBuilder();
            if (objItens.Count == 1)
                objPergunta.Append("1 produto terá o peso gravado no cadastro");
            else
                objPergunta.Append(objItens.Count.ToString("N0") + " produtos terão o peso gravado no cadastro");
            // The else branch means bruto only. A non-empty item list requires at least one of the
            // two weights to have been requested.
            if (bGravar_Peso_Liquido && bGravar_Peso_Bruto)
                objPergunta.Append(" (líquido e bruto)");
            else if (bGravar_Peso_Liquido)
                objPergunta.Append(" (líquido)");
            else
                objPergunta.Append(" (bruto)");
            objPergunta.Append(", com o valor apurado pela soma dos filhos.");
            // With overwrite on, the already-filled count stays empty, so only one of these two
            // sentences appears.
            if (bSobrescrever)
                objPergunta.Append(" O peso já informado no cadastro será substituído.");
            else if (objJa_Preenchidos.Count > 0)
                objPergunta.Append(" Produtos que já têm peso e não serão alterados: " + objJa_Preenchidos.Count.ToString("N0") + ".");
            if (objPesos_Incompletos.Count > 0)
                objPergunta.Append(" Produtos com algum filho sem peso, em que o valor gravado pode ficar abaixo do real: " + objPesos_Incompletos.Count.ToString("N0") + ".");
            if (objConflitantes.Count > 0)
                objPergunta.Append(" Produtos que aparecem na estrutura com pesos diferentes e ficam de fora: " + objConflitantes.Count.ToString("N0") + ".");
            objPergunta.Append(" O peso do cadastro é usado no cálculo de peso da nota fiscal.");

            // A single product needs only a yes/no answer. Several products go through the
            // critical confirmation form.
            if (objItens.Count == 1)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("{0} Confirma?", objPergunta)) != DialogResult.Yes)
                    return;
            }
            else
            {
                Componentes.CALTARIXFormularios.CALTARIXFormularios objFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Gravar peso no cadastro", objPergunta.ToString()))
                    return;
            }

            // Busy indicator for the write. It is turned off before any error is processed.
            Util.Trabalho.Iniciar(true);
            Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Params objParams = new Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Params();
            objParams.Gravar_Peso_Liquido = bGravar_Peso_Liquido;
            objParams.Gravar_Peso_Bruto = bGravar_Peso_Bruto;
            objParams.Sobrescrever = bSobrescrever;
            // The log source is built as "FullTypeName.MethodName()", and the observation names
            // the focused item's code.
            objParams.LOG_Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
            objParams.LOG_Observacoes = "Via Tela de Ficha Técnica, a partir do item " + ((object)objNode["Código"]).ToString().Trim();
            Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Resultado objResultado = new Negocios.Producao.Estrutura.Gravar_Peso_Cadastro_Resultado();
            // Static call that returns an Exception instead of throwing. The result object reports
            // how many products were changed and how many were left as they were.
            Exception erro = Negocios.Producao.Estrutura.Estrutura.Gravar_Peso_Cadastro(objItens.Values.ToList(), objParams, out objResultado);
            Util.Trabalho.Descansar();
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            // Reloads so that the "_Direto" columns and the recomputed weights reflect what was
            // just written before the result is shown.
            Carregar();
            // A non-zero unchanged count gets an information message with both counts. Otherwise a
            // short toast reports the number changed.
            if (objResultado.Produtos_Nao_Alterados > 0)
                Util.Mensagem.Exibir_Informacao("Produtos com o peso gravado: " + objResultado.Produtos_Alterados.ToString("N0") + ". Produtos que ficaram como estavam, porque o cadastro mudou depois da carga desta tela: " + objResultado.Produtos_Nao_Alterados.ToString("N0") + ".");
            else
                this.CALTARIX_Exibir_Toast("Peso gravado no cadastro. Produtos alterados: " + objResultado.Produtos_Alterados.ToString("N0") + ".", 2);
        }

        /// <summary>
        /// Pre-order walk that includes the starting node itself when it has children. A product
        /// used in several branches is collected once per occurrence, which is why the caller
        /// deduplicates by product key.
        /// </summary>
        private void Coletar_Nodes_Compostos(DevExpress.XtraTreeList.Nodes.TreeListNode objNode, List<DevExpress.XtraTreeList.Nodes.TreeListNode> listNodes)
        {
            // Item sem filho eh materia prima e nao entra no peso do ramo.
            if (objNode.Nodes.Count == 0)
                return;
            // The node is added before its children, so parents come before the composites beneath
            // them.
            listNodes.Add(objNode);
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode.Nodes)
                Coletar_Nodes_Compostos(objNode_Filho, listNodes);
        }


        #region Criar_Ribbon([DevExpress.XtraBars.Ribbon.RibbonPage]) [Public, Void]
        /// <summary>
        /// Adds a close group to a page of the host's ribbon. Its button closes the hosting form.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo.Tag = "##";
            var objItem = objGrupo.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control, not only the control itself.
            objItem.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        #endregion

        /// <summary>
        /// base.Dispose also disposes the child controls, including the items panel added in
        /// Inicializar_Componentes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the options and ribbon strip at the top, the tree, the inactive-items
        /// label, a splitter, then the items host. The columns are added to the tree in the order
        /// the add-node handler's value array follows, and a format rule gives rows whose
        /// Produto_Ativo is 0 a red fore colour and a resource font.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Estrutura));
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule1 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.treeListColumn_Produto_Ativo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList_Ficha = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Peso_Liquido_Direto = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Peso_Liquido_Filhos = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Peso_Bruto_Direto = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Peso_Bruto_Filhos = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Servico = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Importar_De_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Arvore = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Atualizar_Custo_Estrutura = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exibir_Log_Custo_Reposicao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gravar_Peso_Cadastro = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.evranoOpcoesGridView_Opcoes = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.layoutControl_Ficha = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Itens = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Msg_Inativo = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Ficha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Ficha)).BeginInit();
            this.layoutControl_Ficha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Msg_Inativo)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumn_Produto_Ativo
            // 
            resources.ApplyResources(this.treeListColumn_Produto_Ativo, "treeListColumn_Produto_Ativo");
            this.treeListColumn_Produto_Ativo.FieldName = "Produto_Ativo";
            this.treeListColumn_Produto_Ativo.Name = "treeListColumn_Produto_Ativo";
            this.treeListColumn_Produto_Ativo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeList_Ficha
            // 
            this.treeList_Ficha.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn1,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn_Produto_Ativo,
            this.treeListColumn_Peso_Liquido_Direto,
            this.treeListColumn_Peso_Liquido_Filhos,
            this.treeListColumn_Peso_Bruto_Direto,
            this.treeListColumn_Peso_Bruto_Filhos,
            this.treeListColumn_Servico});
            this.treeList_Ficha.Cursor = System.Windows.Forms.Cursors.Default;
            treeListFormatRule1.ApplyToRow = true;
            treeListFormatRule1.Column = this.treeListColumn_Produto_Ativo;
            treeListFormatRule1.ColumnApplyTo = this.treeListColumn_Produto_Ativo;
            treeListFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            formatConditionRuleExpression1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            formatConditionRuleExpression1.Appearance.Options.UseFont = true;
            formatConditionRuleExpression1.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression1.Expression = "[Produto_Ativo] = 0";
            treeListFormatRule1.Rule = formatConditionRuleExpression1;
            this.treeList_Ficha.FormatRules.Add(treeListFormatRule1);
            resources.ApplyResources(this.treeList_Ficha, "treeList_Ficha");
            this.treeList_Ficha.Name = "treeList_Ficha";
            this.treeList_Ficha.OptionsView.AutoWidth = false;
            this.treeList_Ficha.OptionsView.ShowCaption = true;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Descrição";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Código";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "UN";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "Quantidade";
            this.treeListColumn4.Format.FormatString = "{0:N6}";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "Total Requerido";
            this.treeListColumn5.Format.FormatString = "{0:N6}";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "prmi_pkey";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "prmo_pkey";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "prmi_offline_prmo_fkey";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "prmi_prod_fkey";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Peso_Liquido_Direto
            // 
            this.treeListColumn_Peso_Liquido_Direto.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Liquido_Direto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Peso_Liquido_Direto.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Liquido_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn_Peso_Liquido_Direto, "treeListColumn_Peso_Liquido_Direto");
            this.treeListColumn_Peso_Liquido_Direto.FieldName = "Peso_Liquido_Direto";
            this.treeListColumn_Peso_Liquido_Direto.Format.FormatString = "{0:N3}";
            this.treeListColumn_Peso_Liquido_Direto.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Peso_Liquido_Direto.Name = "treeListColumn_Peso_Liquido_Direto";
            // 
            // treeListColumn_Peso_Liquido_Filhos
            // 
            this.treeListColumn_Peso_Liquido_Filhos.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Liquido_Filhos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Peso_Liquido_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Liquido_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn_Peso_Liquido_Filhos, "treeListColumn_Peso_Liquido_Filhos");
            this.treeListColumn_Peso_Liquido_Filhos.FieldName = "Peso_Liquido_Filhos";
            this.treeListColumn_Peso_Liquido_Filhos.Format.FormatString = "{0:N3}";
            this.treeListColumn_Peso_Liquido_Filhos.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Peso_Liquido_Filhos.Name = "treeListColumn_Peso_Liquido_Filhos";
            // 
            // treeListColumn_Peso_Bruto_Direto
            // 
            this.treeListColumn_Peso_Bruto_Direto.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Bruto_Direto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Peso_Bruto_Direto.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Bruto_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn_Peso_Bruto_Direto, "treeListColumn_Peso_Bruto_Direto");
            this.treeListColumn_Peso_Bruto_Direto.FieldName = "Peso_Bruto_Direto";
            this.treeListColumn_Peso_Bruto_Direto.Format.FormatString = "{0:N3}";
            this.treeListColumn_Peso_Bruto_Direto.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Peso_Bruto_Direto.Name = "treeListColumn_Peso_Bruto_Direto";
            // 
            // treeListColumn_Peso_Bruto_Filhos
            // 
            this.treeListColumn_Peso_Bruto_Filhos.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Bruto_Filhos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Peso_Bruto_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Peso_Bruto_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn_Peso_Bruto_Filhos, "treeListColumn_Peso_Bruto_Filhos");
            this.treeListColumn_Peso_Bruto_Filhos.FieldName = "Peso_Bruto_Filhos";
            this.treeListColumn_Peso_Bruto_Filhos.Format.FormatString = "{0:N3}";
            this.treeListColumn_Peso_Bruto_Filhos.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Peso_Bruto_Filhos.Name = "treeListColumn_Peso_Bruto_Filhos";
            // 
            // treeListColumn_Servico
            // 
            resources.ApplyResources(this.treeListColumn_Servico, "treeListColumn_Servico");
            this.treeListColumn_Servico.FieldName = "Servico";
            this.treeListColumn_Servico.Name = "treeListColumn_Servico";
            this.treeListColumn_Servico.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ribbonControl_Itens);
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Opcoes);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            resources.ApplyResources(this.ribbonControl_Itens, "ribbonControl_Itens");
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Importar_De_Produto,
            this.barButtonItem2,
            this.barButtonItem_Atualizar_Arvore,
            this.barSubItem_Avancado,
            this.barButtonItem_Atualizar_Custo_Estrutura,
            this.barButtonItem_Exibir_Log_Custo_Reposicao,
            this.barButtonItem_Gravar_Peso_Cadastro});
            this.ribbonControl_Itens.MaxItemId = 52;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            resources.ApplyResources(this.barEditItem_Conexao, "barEditItem_Conexao");
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Importar_De_Produto
            // 
            resources.ApplyResources(this.barButtonItem_Importar_De_Produto, "barButtonItem_Importar_De_Produto");
            this.barButtonItem_Importar_De_Produto.Id = 35;
            this.barButtonItem_Importar_De_Produto.Name = "barButtonItem_Importar_De_Produto";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem_Atualizar_Arvore
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar_Arvore, "barButtonItem_Atualizar_Arvore");
            this.barButtonItem_Atualizar_Arvore.Id = 45;
            this.barButtonItem_Atualizar_Arvore.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar_Arvore.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar_Arvore.Name = "barButtonItem_Atualizar_Arvore";
            // 
            // barSubItem_Avancado
            // 
            resources.ApplyResources(this.barSubItem_Avancado, "barSubItem_Avancado");
            this.barSubItem_Avancado.Id = 46;
            this.barSubItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Avancado.ImageOptions.SvgImage")));
            this.barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Atualizar_Custo_Estrutura),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exibir_Log_Custo_Reposicao, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Gravar_Peso_Cadastro, true)});
            this.barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Atualizar_Custo_Estrutura
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar_Custo_Estrutura, "barButtonItem_Atualizar_Custo_Estrutura");
            this.barButtonItem_Atualizar_Custo_Estrutura.Id = 48;
            this.barButtonItem_Atualizar_Custo_Estrutura.Name = "barButtonItem_Atualizar_Custo_Estrutura";
            // 
            // barButtonItem_Exibir_Log_Custo_Reposicao
            // 
            resources.ApplyResources(this.barButtonItem_Exibir_Log_Custo_Reposicao, "barButtonItem_Exibir_Log_Custo_Reposicao");
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Id = 50;
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Name = "barButtonItem_Exibir_Log_Custo_Reposicao";
            // 
            // barButtonItem_Gravar_Peso_Cadastro
            // 
            resources.ApplyResources(this.barButtonItem_Gravar_Peso_Cadastro, "barButtonItem_Gravar_Peso_Cadastro");
            this.barButtonItem_Gravar_Peso_Cadastro.Id = 51;
            this.barButtonItem_Gravar_Peso_Cadastro.Name = "barButtonItem_Gravar_Peso_Cadastro";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar_Arvore);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem_Avancado);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // evranoOpcoesGridView_Opcoes
            // 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.evranoOpcoesGridView_Opcoes, "evranoOpcoesGridView_Opcoes");
            this.evranoOpcoesGridView_Opcoes.Name = "evranoOpcoesGridView_Opcoes";
            // 
            // layoutControl_Ficha
            // 
            this.layoutControl_Ficha.Controls.Add(this.xtraUserControl_Itens);
            this.layoutControl_Ficha.Controls.Add(this.panelControl1);
            this.layoutControl_Ficha.Controls.Add(this.treeList_Ficha);
            resources.ApplyResources(this.layoutControl_Ficha, "layoutControl_Ficha");
            this.layoutControl_Ficha.Name = "layoutControl_Ficha";
            this.layoutControl_Ficha.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(611, 241, 738, 525);
            this.layoutControl_Ficha.Root = this.Root;
            // 
            // xtraUserControl_Itens
            // 
            resources.ApplyResources(this.xtraUserControl_Itens, "xtraUserControl_Itens");
            this.xtraUserControl_Itens.Name = "xtraUserControl_Itens";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.splitterItem1,
            this.layoutControlItem2,
            this.simpleLabelItem_Msg_Inativo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1078, 663);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Ficha;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1078, 272);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 39);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1078, 39);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 335);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(1078, 10);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Itens;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 345);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(1078, 318);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleLabelItem_Msg_Inativo
            // 
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Msg_Inativo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Msg_Inativo.ImageOptions.SvgImage")));
            this.simpleLabelItem_Msg_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleLabelItem_Msg_Inativo.Location = new System.Drawing.Point(0, 311);
            this.simpleLabelItem_Msg_Inativo.MaxSize = new System.Drawing.Size(0, 24);
            this.simpleLabelItem_Msg_Inativo.MinSize = new System.Drawing.Size(195, 24);
            this.simpleLabelItem_Msg_Inativo.Name = "simpleLabelItem_Msg_Inativo";
            this.simpleLabelItem_Msg_Inativo.Size = new System.Drawing.Size(1078, 24);
            this.simpleLabelItem_Msg_Inativo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Msg_Inativo, "simpleLabelItem_Msg_Inativo");
            this.simpleLabelItem_Msg_Inativo.TextSize = new System.Drawing.Size(61, 20);
            // 
            // uscFicha_Tecnica_Estrutura
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Ficha);
            this.Name = "uscFicha_Tecnica_Estrutura";
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Ficha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Ficha)).EndInit();
            this.layoutControl_Ficha.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Msg_Inativo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
