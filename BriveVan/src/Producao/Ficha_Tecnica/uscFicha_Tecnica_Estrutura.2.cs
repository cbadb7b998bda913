/*
 * Shows a product's technical sheet as a tree, with an embedded items panel for the node the user
 * selects. Carregar reloads the product on a new connection and asks clsFicha_Tecnica_TreeList to
 * build the tree; the handler for its add-node event appends one row per event under the parent it
 * names. A loading flag stops selection changes during a rebuild from reaching the items panel.
 * Selecting a node copies its key cells into that panel, and a structure change reported by the
 * panel reloads the whole tree. The mode property is stored on the items control and sets the tree
 * caption and its colour. Produto must be set before Carregar or either advanced button is used.
 */
#region [Using]
using CALTARIX;
using CALTARIX.Constants;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using System.Data.SqlClient;
using BriveVan.Objetos;
using BriveVan.Cadastros.Produto;
using DevExpress.XtraBars;
using CALTARIX.Extensions;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Global;
using DevExpress.XtraBars.Ribbon;
#endregion [Using]

namespace BriveVan.Producao.Ficha_Tecnica
{
    [ToolboxItem(false)]
    public partial class uscFicha_Tecnica_Estrutura : UserControl
    {
        #region [Variáveis]
        /// <summary>
        /// Produto de origem dos dados
        /// </summary>
        public clsProduto Produto { get; set; }

        /// <summary>
        /// Created in Inicializar_Componentes; Modo_Ficha_Tecnica reads and writes through it, so
        /// it must exist before that property is touched.
        /// </summary>
        uscFicha_Tecnica_Estrutura_Itens myFicha_Tecnica_Estrutura_Itens = null;

        /// <summary>
        /// Once a defined mode is stored, later defined values are ignored until Modo_Indefinido is
        /// assigned again. Example: Indefinido then Online gives a green caption; a later Offline
        /// is ignored, and Limpar resets it to Indefinido.
        /// </summary>
        private clsProduto_Ficha_Tecnica_Item.eModo_FT Modo_Ficha_Tecnica
        {
            get { return myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica; }
            set {
                bool v_Atualiza_Tela = false;

                // A reset to the undefined mode is always accepted.
                if (value == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido )
                {
                    myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica = value;
                    v_Atualiza_Tela = true;
                }
                else if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido )
                {
                    // Only the first defined mode after a reset is stored.
                    myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica = value;
                    v_Atualiza_Tela = true;
                }

                // The caption is redrawn only when the stored mode actually changed.
                if (v_Atualiza_Tela)
                {
                    if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido )
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Indefinido;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Empty;
                    }
                    else if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Online ;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Green;
                    }
                    else if (myFicha_Tecnica_Estrutura_Itens.myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline)
                    {
                        treeList_Ficha.Caption = Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Modo_Offline ;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Any other enum value leaves the tree without a caption or colour.
                        treeList_Ficha.Caption = string.Empty;
                        treeList_Ficha.Appearance.Caption.ForeColor = Color.Empty;
                    }
                }
            }
        }
        private bool myAlteracao_Habilitada = false;
        /// <summary>
        /// True while Carregar rebuilds the tree, so focus changes caused by clearing and appending
        /// nodes do not reload the items panel.
        /// </summary>
        private bool myCarreganddo_TreeList = false;
        #endregion [Variáveis]

        #region [Construtor / Destrutor]

        public uscFicha_Tecnica_Estrutura()
        {
            InitializeComponent();

            // Runs before the handlers below are attached, because it creates the items control
            // that the focus handler uses.
            this.Inicializar_Componentes();

            this.treeList_Ficha.FocusedNodeChanged += new FocusedNodeChangedEventHandler(TreeList_Ficha_FocusedNodeChanged);
            // After a filter change, all nodes are expanded so that matches at any depth can be
            // seen.
            this.treeList_Ficha.ColumnFilterChanged += (s, e) => { this.treeList_Ficha.ExpandAll(); };
            // Only child rows are tinted: light green when prmi_offline_prmo_fkey is blank and
            // light pink when it holds a value. The root row keeps the default colour, and any
            // exception while reading the cell leaves the row unpainted.
            this.treeList_Ficha.NodeCellStyle += (s, e) => { try { if (e.Node.ParentNode != null) { if (e.Node["prmi_offline_prmo_fkey"].ToString().IsNullOrWhiteSpace()) e.Appearance.BackColor = Color.LightGreen; else e.Appearance.BackColor = Color.LightPink; } } catch { } };

            this.barButtonItem_Atualizar_Arvore.ItemClick += (s, e) => 
            {
                this.Carregar();
            };

            this.barButtonItem_Atualizar_Custo_Estrutura.ItemClick += this.BarButtonItem_Atualizar_Custo_Estrutura_ItemClick;

            // Shows the cost log for Produto.Pkey as a modal dialog and disposes it once closed.
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ItemClick += (s, e) =>
            {
                frmCadastro_Produto_Log_Custo frm = new frmCadastro_Produto_Log_Custo();
                frm.Prod_Pkey = this.Produto.Pkey;
                frm.ShowDialog();
                frm.Dispose();
            };


            //Expande os itens selecaionados do combo...
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Apos_Clique_Botao += (s, e) =>
            {
                // The Expand button opens only the first root node, and does nothing on an empty
                // tree.
                if (e.Botao_Clicado == CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Expandir && this.treeList_Ficha.Nodes.Count > 0)
                    this.treeList_Ficha.Nodes[0].Expanded = true;
            };
        }

        private void BarButtonItem_Atualizar_Custo_Estrutura_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Presets the options dialog. Composite final items are forced on and price update
            // forced off, and the user cannot change either. The three ignore and skip options
            // start on and can be changed.
            frmAtualizar_Custo_Estrutura_Opcoes frm_Opcoes = new frmAtualizar_Custo_Estrutura_Opcoes();

            frm_Opcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Selecionado = true;
            frm_Opcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Disponivel = false;

            frm_Opcoes.CALTARIX_Atualizar_Preco_Venda_Selecionado = false;
            frm_Opcoes.CALTARIX_Atualizar_Preco_Venda_Disponivel = false;

            frm_Opcoes.CALTARIX_Ignorar_Servicos_Selecionado = true;
            frm_Opcoes.CALTARIX_Ignorar_Servicos_Disponivel = true;

            frm_Opcoes.CALTARIX_Ignorar_Produto_Descartavel_Selecionado = true;
            frm_Opcoes.CALTARIX_Ignorar_Produto_Descartavel_Disponivel = true;

            frm_Opcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Selecionado = true;
            frm_Opcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Disponivel = true;

            // Only Cancel aborts; any other dialog result goes on to the update.
            if (frm_Opcoes.ShowDialog() == DialogResult.Cancel) return;

            Util.Trabalho.Iniciar();

            // The first argument names the caller, e.g.
            // "BriveVan.Producao.Ficha_Tecnica.uscFicha_Tecnica_Estrutura.BarButtonItem_Atualizar_Custo_Estrutura_ItemClick()".
            Atualizar_Custo_Recursivo_Params v_Params = new Atualizar_Custo_Recursivo_Params(this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", "Atualizado via Tela de Ficha Técnica (Estrutura do Produto) - Opção de Atualização Recursiva", GlobalUtil.Compilacao);

            // Copies the user's final choices from the dialog into the parameters.
            v_Params.Atualizar_Itens_Compostos_Finais = frm_Opcoes.CALTARIX_Atualizar_Itens_Compostos_Finais_Selecionado;
            v_Params.Atualizar_Preco_Venda = frm_Opcoes.CALTARIX_Atualizar_Preco_Venda_Selecionado;
            v_Params.Ignorar_Servicos = frm_Opcoes.CALTARIX_Ignorar_Servicos_Selecionado;
            v_Params.Ignorar_Produto_Descartavel = frm_Opcoes.CALTARIX_Ignorar_Produto_Descartavel_Selecionado;
            v_Params.Nao_Atualizar_Custo_Reposicao_Zerado = frm_Opcoes.CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Selecionado;

            ConexaoSqlClient v_Conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Negocios.Producao.Estrutura.Estrutura v_Encargos = new BriveVan.Negocios.Producao.Estrutura.Estrutura(Util.Sessao.Sessao_Atual, v_Conn, Produto);

            // Errors come back as a returned Exception rather than being thrown; null means
            // success.
            Exception v_Err = v_Encargos.Atualizar_Custo_Reposicao_Recursivo(v_Params);

            // The connection is closed before the result is checked, so both outcomes release it.
            v_Conn.Fechar();

            Util.Trabalho.Descansar();

            if (v_Err == null)
            {
                // On success the tree is rebuilt so the updated costs are shown.
                this.Carregar();
            }
            else
            {
                Util.Erros.Processar_Erro(v_Err, null);
            }
        }

        private void TreeList_Ficha_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Ignores focus changes while Carregar is rebuilding the tree.
            if ( myCarreganddo_TreeList) return;

            // The panel is cleared first, so losing focus (null node) leaves it empty.
            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Limpar();

            if (e.Node != null)
            {
                // Cells are read by column field name; their values come from the array positions
                // filled in the add-node handler.
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Pkey = e.Node["prmo_pkey"].ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey = e.Node["prmi_offline_prmo_fkey"].ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey = e.Node["prmi_prod_fkey"].ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Codigo = e.Node["Código"].ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Descricao = e.Node["Descrição"].ToString();
                myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmi_Pkey = e.Node["prmi_pkey"].ToString();

                // Label in the form "Código - Descrição", passed to the items panel.
                string prod = string.Format("{0} - {1}", e.Node["Código"], e.Node["Descrição"]);

                // A non-blank offline structure key takes precedence. With prmi_offline_prmo_fkey
                // blank, the panel loads from prmo_pkey instead.
                if (!myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace())
                    myFicha_Tecnica_Estrutura_Itens.CALTARIX_Carregar(myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Offline_Pkey, myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey, prod);
                else
                    myFicha_Tecnica_Estrutura_Itens.CALTARIX_Carregar(myFicha_Tecnica_Estrutura_Itens.Selecionado_Prmo_Pkey, myFicha_Tecnica_Estrutura_Itens.Selecionado_Prod_Pkey, prod);
            }
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            // Stays hidden until Carregar finds inactive items.
            this.simpleLabelItem_Msg_Inativo.Visibility = LayoutVisibility.Never;

            //TreeList

            this.treeList_Ficha.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            // The tree is read-only, and sorting is off so nodes keep the order in which they were
            // appended. Filtering is allowed without the auto filter row.
            this.treeList_Ficha.OptionsBehavior.Editable = false;
            this.treeList_Ficha.OptionsBehavior.EnableFiltering = true;
            this.treeList_Ficha.OptionsView.ShowAutoFilterRow = false;
            this.treeList_Ficha.OptionsView.ShowIndicator = false;
            this.treeList_Ficha.OptionsCustomization.AllowSort = false;
            this.treeList_Ficha.OptionsFind.AlwaysVisible = false;
            this.treeList_Ficha.ViewStyle = TreeListViewStyle.TreeView;

            // Binds the options bar to this tree and shows only the columns, expand, collapse,
            // export and print buttons.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = this.treeList_Ficha;

            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = true;

            //Itens da estrutura selecionados...

            myFicha_Tecnica_Estrutura_Itens = new uscFicha_Tecnica_Estrutura_Itens();
            myFicha_Tecnica_Estrutura_Itens.Dock = DockStyle.Fill;

            // Any structure change reported by the items panel reloads the whole tree.
            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Mudou_Estrutura += (s, e) =>   { this.Carregar(); };
          

            // The host is emptied before the panel is added, so it holds just this one items
            // control.
            this.xtraUserControl_Itens.Controls.Clear();

            this.xtraUserControl_Itens.Controls.Add(myFicha_Tecnica_Estrutura_Itens);

            // Starts in the undefined mode; this line must follow the creation of the items
            // control, because the setter reads it.
            this.Modo_Ficha_Tecnica = clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;
        }


        //Limpa os dados do form...
        public void Limpar()
        {
            // Resetting the mode lets the next load store a new one.
            this.Modo_Ficha_Tecnica = clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;

            this.treeList_Ficha.Nodes.Clear();
            // Overwrites the undefined-mode caption the setter just wrote, leaving the caption
            // blank after Limpar.
            this.treeList_Ficha.Caption = string.Empty;
            this.treeList_Ficha.Appearance.Caption.ForeColor = System.Drawing.Color.Empty;
            this.simpleLabelItem_Msg_Inativo.Visibility = LayoutVisibility.Never;

            myFicha_Tecnica_Estrutura_Itens.CALTARIX_Limpar();
        }

        //Carrega os dados no form...
        public void Carregar()
        {
            // Carregar depends on Produto.Pkey and reloads the product from the database instead
            // of using the Produto instance.
            this.CALTARIX_Trabalho_Iniciar();
            
            this.myCarreganddo_TreeList = true; 

            // The mode is not reset here, so the caption keeps the first mode stored since the
            // last reset.
            this.treeList_Ficha.Nodes.Clear();

            ConexaoSqlClient v_Conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto v_Obj = new clsProduto(Util.Sessao.Sessao_Atual, v_Conn);
            v_Obj.Pkey = Produto.Pkey;

            // If the product does not load, the tree stays empty and the inactive message keeps
            // its previous visibility.
            if (v_Obj.Carregar())
            {
                clsFicha_Tecnica_TreeList v_Obj_FT_TreeList = new clsFicha_Tecnica_TreeList();

                // The handler is attached before loading starts so that every node the loader
                // reports is appended to this tree.
                v_Obj_FT_TreeList.CALTARIX_Adicionar_Node += ObjFicha_Tecnica_TreeList_CALTARIX_Adicionar_Node;
                v_Obj_FT_TreeList.Carregar_TreeList(v_Obj, 1);

                treeList_Ficha.Nodes[0].Expand(); // O primeiro nó raiz, sempre tem que estar sempre aberto...

                // Example: 1234 inactive items are formatted with N0 as "1,234" (grouping follows
                // the current culture) and shown in the red banner.
                if (v_Obj_FT_TreeList.Quantidade_Itens_Inativos > 0)
                {
                    this.simpleLabelItem_Msg_Inativo.Text = String.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_MSG01,  v_Obj_FT_TreeList.Quantidade_Itens_Inativos.ToString("N0") );
                    this.simpleLabelItem_Msg_Inativo.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    this.simpleLabelItem_Msg_Inativo.Visibility = LayoutVisibility.Never;
                }
            }

            // Closed whether or not the product loaded.
            v_Conn.Fechar();
            v_Conn = null;

            // Cleared before focus is set below, so that focus change does reach the items panel.
            myCarreganddo_TreeList = false;

            // Essa linha preserva o scroll
            this.treeList_Ficha.FocusedNode = null;
            // Focus is set to null first, so assigning the root is always a change and loads the
            // root's items.
            if (treeList_Ficha.Nodes.Count > 0)
                this.treeList_Ficha.FocusedNode = treeList_Ficha.Nodes[0];

            this.CALTARIX_Trabalho_Descansar();
        }

        private void ObjFicha_Tecnica_TreeList_CALTARIX_Adicionar_Node(object sender, CALTARIX_AddNode_EventArgs e)
        {
            // Each node is appended inside its own unbound-load block, ended by EndUnboundLoad at
            // the end of this handler.
            treeList_Ficha.BeginUnboundLoad();

            // The positions must match the tree's column order: Descrição, Código, UN, Quantidade,
            // Total Requerido, prmi_pkey, prmo_pkey, prmi_offline_prmo_fkey, prmi_prod_fkey,
            // Produto_Ativo. A Produto_Ativo of 0 triggers the row format rule that marks inactive
            // products.
            object[] v_Array_Item = new object[] { e.Ficha_Tecnica_Item.Produto.Descricao
                                                 , e.Ficha_Tecnica_Item.Produto.Codigo
                                                 , e.Ficha_Tecnica_Item.Produto.Unidade_Medida.ID
                                                 , e.Ficha_Tecnica_Item.Quantidade 
                                                 , e.Quantidade_Total_Requerida
                                                 , e.Ficha_Tecnica_Item.ID
                                                 , e.Ficha_Tecnica_Item.Produto.Prod_Prmo_Fkey
                                                 , e.Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey
                                                 , e.Ficha_Tecnica_Item.Produto.Pkey
                                                 , e.Produto_Ativo
                                                 };

            // A null parent appends a root node.
            TreeListNode tn = treeList_Ficha.AppendNode(v_Array_Item, e.Node_Pai);

            tn.ImageIndex = e.Icone_Indice;
            tn.SelectImageIndex = e.Icone_Indice;
            tn.StateImageIndex = e.Icone_Indice;

            // Only child items set the mode, so the root's own mode is never used; given the
            // setter, the first child's mode is kept.
            if (e.Node_Pai != null)
            {
                this.Modo_Ficha_Tecnica = e.Ficha_Tecnica_Item.Modo_Ficha_Tecnica;
            }

            // The new node is handed back through the event arguments, where the raiser can read
            // it as the parent for later nodes.
            e.Node_Pai = tn;

            treeList_Ficha.EndUnboundLoad();
        }
        #endregion [Construtor / Destrutor]


        #region [Métodos Públicos]
        /// <summary>
        /// Procedimento responsável por criar o Ribbon do Formulário.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Adds a Fechar group to the host's ribbon page, whose button closes the form that
            // contains this control.
            RibbonPageGroup v_RibbonGroup = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            v_RibbonGroup.Tag = "##";

            BarButtonItem v_Button_Fechar = v_RibbonGroup.CALTARIX_Criar_Botao_Fechar(null);

            v_Button_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        #endregion [Métodos Públicos]

    }
}
