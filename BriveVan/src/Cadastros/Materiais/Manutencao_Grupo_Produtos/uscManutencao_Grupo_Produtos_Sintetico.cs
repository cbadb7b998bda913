using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Materiais.Manutencao_Grupo_Produtos {
    public partial class uscManutencao_Grupo_Produtos_Sintetico : UserControl {
        private global::DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        public uscManutencao_Grupo_Produtos_Sintetico() {
            InitializeComponent();
            //Botões de ferramentas------------------------------------------------------------------------
            simpleButton_Recolher.Click += (s, e) => {
                // This collapses the tree down to level 1, so the tree shows only the top levels.
                treeList.CollapseToLevel(1);
            };

            simpleButton_Expandir.Click += (s, e) => {
                treeList.ExpandAll();
            };

            simpleButton_Imprimir.Click += (s, e) => {
                treeList.ShowRibbonPrintPreview();
            };

            simpleButton_Colunas.Click += (s, e) => {
                treeList.ShowCustomization(new Point(200, 200));
            };

            // Changing the situation reloads the data and expands every node, while menu actions
            // keep the previous expanded state through PreserveTreeListState.
            radioGroup_Situacao.EditValueChanged += (s, e) => {
                Recarregar_Grid();
                treeList.ExpandAll();
            };
            //---------------------------------------------------------------------------------------------

            //Configurar menu de contexto
            //Evento que ao ocorrer, mostrará o formulario de colunas como popup
            treeList.ShowCustomizationForm += (s, e) => {
                treeList.CustomizationForm.Show();
            };

            //Configurar ícones do TreeList
            treeList.GetStateImage += (s, e) => {
                if (e.Node == null) return;

                // NodeImageIndex is a position in svgImageCollection, which is assigned as
                // StateImageList in Atualizar_Grid. With the Add order in InitializeComponent, 0
                // is "bo_address" and 6 is "bo_category", so reordering those Add calls changes
                // these icons. Any other NodeType gets -1, which shows no icon.
                switch (Convert.ToString(e.Node.GetValue("NodeType"))) {
                    case "R":
                        e.NodeImageIndex = 0;
                        break;
                    case "G":
                        e.NodeImageIndex = 6;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            };
            
            treeList.FocusedNodeChanged += (s, e) => {
                Gerenciar_Ribbon();
            };

            treeList.PopupMenuShowing += (s, e) => {
                //Se o menu sendo mostrado for o de contexto do nó
                if (e.Menu is TreeListNodeMenu menu) {
                    // Focus moves to the right-clicked node before its values are read, so the Tag
                    // and FocusedNodeChanged both refer to the node under the mouse rather than
                    // the one focused earlier.
                    treeList.FocusedNode = menu.Node;
                    if (treeList.FocusedNode == null) return;

                    //o ID aqui é do Nó da treeList, e não o ID propriamente dito
                    string node_ID = treeList.FocusedNode["Id"].ToString();

                    //Instanciar o item selecionado na memória
                    var node_Item = new uscManutencao_Grupo_Produtos_Sintetico.Item();

                    //Se clicar no ROOT da negociação
                    if (treeList.FocusedNode["NodeType"].ToString() == "R") {
                        node_Item.ID                = string.Empty;
                        node_Item.Tipo              = uscManutencao_Grupo_Produtos_Sintetico.Item.nTipo.Root;

                        node_Item.Parent_ID         = string.Empty;
                        node_Item.Parent_Tipo       = uscManutencao_Grupo_Produtos_Sintetico.Item.nTipo.Inexistente;
                    }
                    //Se clicar num GRUPO
                    else if (treeList.FocusedNode["NodeType"].ToString() == "G") {
                        node_Item.ID                = treeList.FocusedNode["Id"].ToString();
                        node_Item.Tipo              = uscManutencao_Grupo_Produtos_Sintetico.Item.nTipo.Grupo;

                        // Parent_Tipo is taken from the first letter of the parent node's Id, so
                        // "R…" gives Root and "G…" gives Grupo. Any other prefix leaves it
                        // Inexistente.
                        node_Item.Parent_ID         = treeList.FocusedNode.ParentNode["Id"].ToString();

                        if (node_Item.Parent_ID.StartsWith("R")) { node_Item.Parent_Tipo = uscManutencao_Grupo_Produtos_Sintetico.Item.nTipo.Root;  } 
                        else if (node_Item.Parent_ID.StartsWith("G")) { node_Item.Parent_Tipo = uscManutencao_Grupo_Produtos_Sintetico.Item.nTipo.Grupo; } 
                    }
                    //--------------------------------------------------------------------------------------------
                    //Opção de menu Novo Grupo
                    var menuItem_Novo_Grupo = new DXMenuItem("Novo Grupo Abaixo", this.Menu_Novo_Grupo) {
                        Image = BriveVan.Componentes.Extensoes.ExtImage.CALTARIX_FromSVG(null, this.svgImageCollection["snapinsertheader"], 16, 16),

                        //Objeto tipado para mandar para o evento
                        Tag = node_Item
                    };

                    var menuItem_Alterar_Grupo = new DXMenuItem("Alterar este Grupo", this.Menu_Detalhar_Grupo) {
                        Image = BriveVan.Componentes.Extensoes.ExtImage.CALTARIX_FromSVG(null, this.svgImageCollection["security_visibility"], 16, 16),

                        //Objeto tipado para mandar para o evento
                        Tag = node_Item
                    };

                    // A root node offers only "Novo Grupo Abaixo" and a group offers both items.
                    // Nodes of any other type keep Tipo Inexistente and get no extra menu items.
                    if (node_Item.Tipo == Item.nTipo.Root) {
                        ((DXSubMenuItem)e.Menu).Items.Add(menuItem_Novo_Grupo);

                    } else if (node_Item.Tipo == Item.nTipo.Grupo) {
                        ((DXSubMenuItem)e.Menu).Items.Add(menuItem_Novo_Grupo);
                        ((DXSubMenuItem)e.Menu).Items.Add(menuItem_Alterar_Grupo);
                    }
                }
            };
        }

        //Classe interna para identificar o nó selecionado na estrutura de grupos
        //todas as propriedades devem ter um getter e um setter
        private class Item {
            /// <summary>
            /// An Item built without assignments has Tipo Inexistente, which gets no menu options.
            /// </summary>
            public nTipo Tipo { get; set; } = nTipo.Inexistente;

            //Enum
            public enum nTipo {
                Inexistente,
                Root,
                Grupo
            };

            public string ID { get; set; } = string.Empty;
            public string Parent_ID { get; set; } = string.Empty;

            public nTipo Parent_Tipo { get; set; } = nTipo.Inexistente;

        }

        //Metodo para mostrar o formulario de Grupo de Produtos para cadastrar novo.
        private void Menu_Novo_Grupo(object sender, EventArgs e) {
            var menuItem_Acao = (sender as DXMenuItem);
            //Desserializar o item que foi armazenado na TAG
            var item = menuItem_Acao.Tag as Item;

            //Alimentar o formulario de Grupo de Produtos com o Item da Estrutura Atual
            var frm_Grupo_Produto = new frmGrupo_Produto();
            // Parent_ID is empty only for the root, so the root calls Novo(null). A group passes
            // an object carrying the clicked group's ID.
            if (!item.Parent_ID.IsNullOrWhiteSpace()) {
                frm_Grupo_Produto.Novo(new clsGrupo_Produto((clsSessao)null) { ID = Convert.ToInt32( item.ID.Substring(1)) });
            } else {
                frm_Grupo_Produto.Novo(null);
            }
            
            //------------------------------------------------------------
            //Mostrar o Form
            if (frm_Grupo_Produto.ShowDialog() == DialogResult.OK) {
                //Recarregar o grid
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        private void Menu_Detalhar_Grupo(object sender, EventArgs e) {
            var menuItem_Acao = (sender as DXMenuItem);
            //Desserializar o item que foi armazenado na TAG
            var item = menuItem_Acao.Tag as Item;

            //Alimentar o formulario de Grupo de Produtos com o Item da Estrutura Atual
            var frm_Grupo_Produto = new frmGrupo_Produto();
            // This handler is reached only from group nodes, so item.ID always comes from a group
            // node here.
            frm_Grupo_Produto.ID = Convert.ToInt32(item.ID.Substring(1));
            frm_Grupo_Produto.Carregar();

            //------------------------------------------------------------
            //Mostrar o Form
            if (frm_Grupo_Produto.ShowDialog() == DialogResult.OK) {
                //Recarregar o grid
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        private void Inicializar_Componentes() {
            Gerenciar_Ribbon();
        }

        //Método obrigatório para chamar no evento OnLoad
        public void Carregar() {
            // Inicializar_Componentes runs only on the first Carregar, while the grid is rebuilt
            // on every call.
            if (myCarregado == false) {
                Inicializar_Componentes();
            }

            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid() {
            //Se o StateImageList for null, aí deu erro no GetStateImages
            treeList.StateImageList = this.svgImageCollection;

            //Passar os dados para o Grid
            ConexaoSqlClient SQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = clsGrupo_Produto.Pegar_Estrutura_Grupos(SQL, "Grupo de Produtos");
            
            
            // The connection is closed right after the fetch. The grid binds to the DataSet, which
            // holds its rows in memory.
            SQL.Fechar();

            //------------------------------------------------------------
            treeList.BeginUpdate();
            try {
                // BeginUpdate and EndUpdate are paired in try/finally, so the tree is unlocked
                // even when binding or column setup throws.
                treeList.DataSource = objDataSet.Tables[0];

                //Configurações obrigatórias - Pois sem elas não fica Hierárquico o TreeList
                treeList.KeyFieldName = "Id"; treeList.ParentFieldName = "ParentId";

                //adicionar colunas para serem exibidas no TreeList
                treeList.Columns.Clear();

                //COLUNA 1 - Descrição
                var tlc_Descricao = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Descricao.FieldName = "Completo";
                tlc_Descricao.Caption = "Descrição";
                tlc_Descricao.Visible = true;
                tlc_Descricao.VisibleIndex = 0;

                tlc_Descricao.OptionsColumn.FixedWidth = true;
                tlc_Descricao.Width = 300;
                treeList.Columns.Add(tlc_Descricao);

                //NOVA COLUNA 2 - Caminho
                var tlc_Caminho = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Caminho.FieldName = "Caminho";
                tlc_Caminho.Caption = "Caminho";
                tlc_Caminho.Visible = true;
                tlc_Caminho.VisibleIndex = 0;

                tlc_Caminho.OptionsColumn.FixedWidth = true;
                tlc_Caminho.Width = 500;
                treeList.Columns.Add(tlc_Caminho);

                //NOVA COLUNA 5
                var tlc_Qtde = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Qtde.FieldName = "Qtde";
                tlc_Qtde.Caption = "Qtde Itens";
                tlc_Qtde.Visible = true;
                tlc_Qtde.VisibleIndex = 0;
                tlc_Qtde.OptionsColumn.FixedWidth = true;
                tlc_Qtde.AppearanceHeader.Options.UseTextOptions = true;
                tlc_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                tlc_Qtde.AppearanceCell.Options.UseTextOptions = true;
                tlc_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                tlc_Qtde.Width = 80;
                treeList.Columns.Add(tlc_Qtde);

                //COLUNA 3 - Observação
                var tlc_Obs = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Obs.FieldName = "Obs";
                tlc_Obs.Caption = "Observações";
                tlc_Obs.Visible = true;
                tlc_Obs.VisibleIndex = 2;
                tlc_Obs.OptionsColumn.FixedWidth = false;

                //COLUNA 4
                var tlc_Nome = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Nome.FieldName = "Nome";
                tlc_Nome.Caption = "Nome";
                // The hidden columns stay bound, so the user can bring them back from the column
                // customization form.
                tlc_Nome.Visible = false;

                //COLUNA 6
                var tlc_Class = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Class.FieldName = "Class";
                tlc_Class.Caption = "Classificação";
                tlc_Class.Visible = false;

                //COLUNA 7
                var tlc_Code = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_Code.FieldName = "Code";
                tlc_Code.Caption = "Código";
                tlc_Code.Visible = false;

                //COLUNA 9
                var tlc_NodeType = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlc_NodeType.FieldName = "NodeType";
                tlc_NodeType.Caption = "Tipo";
                tlc_NodeType.Visible = false;

                //COLUNA 10
                var tlg_ID = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
                tlg_ID.FieldName = "Id";
                tlg_ID.Caption = "ID";
                tlg_ID.Visible = false;



                //Adicionar as outras colunas
                
                treeList.Columns.Add(tlc_Obs);
                
                treeList.Columns.Add(tlc_Nome);
                
                treeList.Columns.Add(tlc_Class);
                treeList.Columns.Add(tlc_Code);
                
                treeList.Columns.Add(tlc_NodeType);
                treeList.Columns.Add(tlg_ID);

                //Outras configurações

                //Grid somente para consulta, sem edição
                treeList.OptionsBehavior.Editable = false;

                //Col "Indicator", retirar a primeira coluna do grid
                treeList.OptionsView.ShowIndicator = false;
                treeList.OptionsView.ShowColumns = true;
                treeList.OptionsView.ShowHorzLines = true;
                treeList.OptionsView.ShowVertLines = true;

                treeList.OptionsFind.AlwaysVisible = true;

                //Exibir as colunas do banco (accessKey, DbKeyValue)
                treeList.OptionsBehavior.PopulateServiceColumns = true;

                //expandir
                treeList.ExpandAll();
            } finally {
                treeList.EndUpdate();
            }
            
        }

        /// <summary>
        /// Only the DataSource is replaced here. Columns, key and parent fields and view options
        /// come from Atualizar_Grid, so that method must have run first.
        /// </summary>
        private void Recarregar_Grid() {
            //Passar os dados para o Grid
            ConexaoSqlClient SQL = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet objDataSet = clsGrupo_Produto.Pegar_Estrutura_Grupos(SQL, "Grupo de Produtos");
            treeList.DataSource = objDataSet.Tables[0];

            SQL.Fechar();
        }

        private Boolean myCarregado = false;
        private void Gerenciar_Ribbon() {
        }

        //Método que cria e gerencia os botões da Ribbon
        public void Criar_Ribbon(global::DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage) {
            this.myRibbonControl = objRibbonPage.Ribbon;

            //ADICIONAR GRUPO FECHAR ------------------------------------------------
            var objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";

            //Referência    
            var bt_ribbon_Fechar = objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(null);
            //Evento
            bt_ribbon_Fechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => {
                // The Fechar button closes the form that hosts this control.
                ParentForm.Close();
            };
            //-------------------------------------------------
            Gerenciar_Ribbon();
        }

        // Preserva o estado do TreeList (nós expandidos e foco)
        private void PreserveTreeListState(TreeList tree, Action reloadAction) {
            // Captura o ID do nó focado
            string focusedId = null;
            if (tree.FocusedNode != null) {
                // focusedId stays null when no node is focused, and then the focus restore below
                // is skipped.
                focusedId = Convert.ToString(tree.FocusedNode.GetValue("Id"));
            }

            // Captura os IDs dos nós expandidos
            var expandedNodes = new HashSet<string>(
                GetAllNodes(tree)
                    .Where(n => n.Expanded)
                    .Select(n => Convert.ToString(n.GetValue("Id")))
            );

            // Recarrega os dados
            reloadAction();

            // Restaura nós expandidos após atualizar o DataSource
            // Invocar RefreshDataSource garante que TreeList reconstrua a hierarquia
            tree.RefreshDataSource();

            // Ids are captured before reloadAction because the reload rebuilds every node. Ids
            // that no longer exist after the reload are skipped.
            foreach (var id in expandedNodes) {
                var nodeToExpand = tree.FindNodeByKeyID(id);
                if (nodeToExpand != null)
                    nodeToExpand.Expanded = true;
            }

            // Restaura foco e garante visibilidade
            if (!string.IsNullOrEmpty(focusedId)) {
                // After a successful save the same group stays selected and is scrolled into view,
                // provided its Id still exists.
                var nodeToFocus = tree.FindNodeByKeyID(focusedId);
                if (nodeToFocus != null) {
                    tree.FocusedNode = nodeToFocus;
                    treeList.MakeNodeVisible(nodeToFocus);
                }
            }

            // Garante que o nó focado esteja expandido
            // (não força expandir todos os nós)
            if (tree.FocusedNode != null) {
                // The focused node is always expanded, even if it was collapsed before. For
                // example, if group G5 was focused and collapsed, it reopens after the reload.
                tree.FocusedNode.Expanded = true;
            }
        }


        // Retorna todos os nós de forma recursiva
        private IEnumerable<TreeListNode> GetAllNodes(TreeList treeList) {
            // This walks every node depth-first, children of collapsed nodes included, so expanded
            // descendants under a collapsed parent are captured too. Recursion depth equals tree
            // depth.
            foreach (TreeListNode rootNode in treeList.Nodes) {
                foreach (var node in Traverse(rootNode)) {
                    yield return node;
                }
            }
        }

        private IEnumerable<TreeListNode> Traverse(TreeListNode node) {
            yield return node;
            foreach (TreeListNode child in node.Nodes) {
                foreach (var childNode in Traverse(child)) {
                    yield return childNode;
                }
            }
        }
    }
}
