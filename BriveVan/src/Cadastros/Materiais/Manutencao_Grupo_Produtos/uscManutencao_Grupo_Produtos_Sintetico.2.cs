/*
 * Shows the product group hierarchy as a read-only tree loaded from the database, with toolbar
 * buttons to collapse, expand, print and choose columns, and a right-click menu to create or edit
 * groups. Carregar must run first: Atualizar_Grid builds the columns, the key and parent binding
 * and the view options, while later reloads through Recarregar_Grid only swap the data source.
 * Each row carries an Id prefixed by its node type ("R" for the root, "G" for groups) and a
 * NodeType column. Together these drive the node icons, which menu items appear, and how the
 * numeric group ID is recovered. After a group dialog is confirmed, PreserveTreeListState reloads
 * the data while keeping expanded and focused nodes by their Id.
 */
using BriveVan.Cadastros.Materiais;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Materiais.Manutencao_Grupo_Produtos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Grupo_Produtos_Sintetico : UserControl
    {
        /// <summary>
        /// Ribbon that owns the page passed to Criar_Ribbon; it stays null until that method runs.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// False until the first Carregar finishes, so Inicializar_Componentes runs once while the
        /// grid is rebuilt on every call.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Grupo_Produtos_Sintetico()
        {
            // InitializeComponent must run first so the buttons and the tree exist before handlers
            // are attached to them.
            InitializeComponent();

            // Binds handlers to the toolbar buttons' Click events.
            this.simpleButton_Recolher.Click += (s, e) => treeList.CollapseToLevel(1);
            this.simpleButton_Expandir.Click += (s, e) => treeList.ExpandAll();
            this.simpleButton_Imprimir.Click += (s, e) => treeList.ShowRibbonPrintPreview();
            // Opens the column chooser at the fixed point (200, 200); the hidden columns added in
            // Atualizar_Grid are listed there for the user to show.
            this.simpleButton_Colunas.Click += (s, e) => treeList.ShowCustomization(new System.Drawing.Point(200, 200));
            // Reloading rebuilds the nodes, so the tree is expanded again after each change of the
            // selection.
            this.radioGroup_Situacao.EditValueChanged += (s, e) =>
            {
                Recarregar_Grid();
                treeList.ExpandAll();
            };

            // Customize how the Customization Form is invoked.
            this.treeList.ShowCustomizationForm += (s, e) => treeList.CustomizationForm.Show();

            // Assign a state image to each node according to the node type.
            this.treeList.GetStateImage += (s, e) =>
            {
                if (e.Node != null)
                {
                    // Convert.ToString turns a null or DBNull value into an empty string, which
                    // falls through to the default case.
                    string NodeType = Convert.ToString(e.Node.GetValue("NodeType"));
                    switch (NodeType)
                    {
                        case "R":
                            // Index 0 is the first image added to svgImageCollection (bo_address),
                            // used for the root.
                            e.NodeImageIndex = 0;
                            break;
                        case "G":
                            // Index 6 is the seventh image added (bo_category), used for groups.
                            e.NodeImageIndex = 6;
                            break;
                        default:
                            // -1 shows no state image for any other node type.
                            e.NodeImageIndex = -1;
                            break;
                    }

                }
            };

            // Focused node change event.
            this.treeList.FocusedNodeChanged += (s, e) => Gerenciar_Ribbon();

            // Assign a Menu to each node according to the node type.
            this.treeList.PopupMenuShowing += (s, e) =>
           {
               // Only node menus are handled; menus of any other kind pass through unchanged.
               if (e.Menu is TreeListNodeMenu nodeMenu)
               {
                   // The right-clicked node is focused first, so FocusedNodeChanged fires and the
                   // reads below use that node.
                   treeList.FocusedNode = nodeMenu.Node;

                   if (treeList.FocusedNode != null)
                   {
                       string myID = treeList.FocusedNode["Id"].ToString();
                       Item mySelectedItem = new Item();

                       // A root yields an Item with empty IDs and no parent; only its type is
                       // recorded.
                       if (treeList.FocusedNode["NodeType"].ToString() == "R")
                       {
                           mySelectedItem.ID = string.Empty;
                           mySelectedItem.Tipo = Item.nTipo.Root;
                           mySelectedItem.Parent_ID = string.Empty;
                           mySelectedItem.Parent_Tipo = Item.nTipo.Inexistente;
                       }
                       else
                       if (treeList.FocusedNode["NodeType"].ToString() == "G")
                       {
                           mySelectedItem.ID = treeList.FocusedNode["Id"].ToString();
                           mySelectedItem.Tipo = Item.nTipo.Grupo;
                           // The parent's Id keeps its prefix, so its first letter tells whether
                           // the group hangs off the root or another group, e.g. "G3" gives
                           // Parent_Tipo Grupo.
                           mySelectedItem.Parent_ID = treeList.FocusedNode.ParentNode["Id"].ToString();
                           if (mySelectedItem.Parent_ID.StartsWith("R"))
                               mySelectedItem.Parent_Tipo = Item.nTipo.Root;
                           else if (mySelectedItem.Parent_ID.StartsWith("G"))
                               mySelectedItem.Parent_Tipo = Item.nTipo.Grupo;
                       }

                       // Both items carry the same Item in Tag; Menu_Novo_Grupo and
                       // Menu_Detalhar_Grupo read it back from the sender.
                       DevExpress.Utils.Menu.DXMenuItem menuItem_NovoGrupo = new DevExpress.Utils.Menu.DXMenuItem($"Novo Grupo Abaixo", Menu_Novo_Grupo);
                       // Item images come from the named SVGs in svgImageCollection at 16x16
                       // through CALTARIX_FromSVG.
                       menuItem_NovoGrupo.Image = menuItem_NovoGrupo.Image.CALTARIX_FromSVG(svgImageCollection["snapinsertheader"], 16, 16);
                       menuItem_NovoGrupo.Tag = mySelectedItem;

                       DevExpress.Utils.Menu.DXMenuItem menuItem_Detalhar_Grupo = new DevExpress.Utils.Menu.DXMenuItem($"Alterar este Grupo", Menu_Detalhar_Grupo);
                       menuItem_Detalhar_Grupo.Image = menuItem_Detalhar_Grupo.Image.CALTARIX_FromSVG(svgImageCollection["security_visibility"], 16, 16);
                       menuItem_Detalhar_Grupo.Tag = mySelectedItem;


                       // The root offers only a new group below it, while a group also offers
                       // editing; nodes of any other type get no items added.
                       if (mySelectedItem.Tipo == Item.nTipo.Root)
                       {
                           nodeMenu.Items.Add(menuItem_NovoGrupo);
                       }
                       else
                       if (mySelectedItem.Tipo == Item.nTipo.Grupo)
                       {
                           nodeMenu.Items.Add(menuItem_NovoGrupo);
                           nodeMenu.Items.Add(menuItem_Detalhar_Grupo);
                       }
                   }
               }
           };
        }
        private void Menu_Novo_Grupo(object sender, EventArgs e)
        {
            // The Tag set in PopupMenuShowing holds the Item that describes the clicked node.
            Item mySelectedItem = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag as Item;

            frmGrupo_Produto frmGrupo = new frmGrupo_Produto();
            // A group node passes its own ID as the new group's parent. A root has a blank
            // Parent_ID and creates with null. The node Id carries the "G" prefix, which is
            // dropped before the conversion.
            if (!mySelectedItem.Parent_ID.IsNullOrWhiteSpace())
            {
                // For example an ID of "G15" gives Substring(1) = "15" and the integer 15.
                frmGrupo.Novo(new clsGrupo_Produto() { ID = Convert.ToInt32(mySelectedItem.ID.Substring(1)) });
            }
            else
                frmGrupo.Novo(null);

            // Only a confirmed dialog reloads the tree, and the reload keeps expanded and focused
            // nodes through PreserveTreeListState.
            if (frmGrupo.ShowDialog() == DialogResult.OK)
                PreserveTreeListState(this.treeList, Recarregar_Grid);
        }
        private void Menu_Detalhar_Grupo(object sender, EventArgs e)
        {
            Item mySelectedItem = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag as Item;

            frmGrupo_Produto frmGrupo = new frmGrupo_Produto();
            // The "G" prefix of the node Id is dropped. The root's empty ID never reaches here,
            // because roots get no edit item.
            frmGrupo.ID = Convert.ToInt32(mySelectedItem.ID.Substring(1));
            // Carregar runs after ID is assigned, so it works with the chosen group's ID.
            frmGrupo.Carregar();
            if (frmGrupo.ShowDialog() == DialogResult.OK)
                PreserveTreeListState(this.treeList, Recarregar_Grid);
        }
        private void Inicializar_Componentes()
        {
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// May be called repeatedly: the first call initializes, and every call rebuilds the tree
        /// from the database.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // State images are looked up by index in this collection, matching the indices chosen
            // in the GetStateImage handler.
            this.treeList.StateImageList = this.svgImageCollection;
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet myDataSet = clsGrupo_Produto.Pegar_Estrutura_Grupos(myConexao, "Grupo de Produtos");
            // The connection is closed once the DataSet is returned, before the tree is touched.
            myConexao.Fechar();

            // BeginUpdate holds repaints while columns and options change; the finally block makes
            // EndUpdate run even if column setup throws.
            this.treeList.BeginUpdate();
            try
            {
                this.treeList.DataSource = myDataSet.Tables[0];
                // Id and ParentId build the hierarchy; FindNodeByKeyID in PreserveTreeListState
                // looks nodes up by this Id key.
                this.treeList.KeyFieldName = "Id";
                this.treeList.ParentFieldName = "ParentId";
                // Columns are cleared so repeated Carregar calls don't stack duplicate columns.
                this.treeList.Columns.Clear();

                DevExpress.XtraTreeList.Columns.TreeListColumn myColumn_Completo = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Completo",
                    Caption = "Descrição",
                    Visible = true,
                    VisibleIndex = 0,
                };
                myColumn_Completo.OptionsColumn.FixedWidth = true;
                myColumn_Completo.Width = 300;
                this.treeList.Columns.Add(myColumn_Completo);

                DevExpress.XtraTreeList.Columns.TreeListColumn myColumn_Caminho = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Caminho", 
                    Caption = "Caminho",
                    Visible = true,
                    VisibleIndex = 0,
                };
                myColumn_Caminho.OptionsColumn.FixedWidth = true;
                myColumn_Caminho.Width = 500;
                this.treeList.Columns.Add(myColumn_Caminho);

                DevExpress.XtraTreeList.Columns.TreeListColumn myColumn_Qtde = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Qtde",
                    Caption = "Qtde Itens",
                    Visible = true,
                    VisibleIndex = 0,
                };
                myColumn_Qtde.OptionsColumn.FixedWidth = true;
                myColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
                myColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                myColumn_Qtde.AppearanceCell.Options.UseTextOptions = true;
                myColumn_Qtde.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                myColumn_Qtde.Width = 80;
                this.treeList.Columns.Add(myColumn_Qtde);

                DevExpress.XtraTreeList.Columns.TreeListColumn myColumn_Obs = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Obs",
                    Caption = "Observações",
                    Visible = true,
                    VisibleIndex = 2,
                };
                // Obs is the only visible column left without a fixed width.
                myColumn_Obs.OptionsColumn.FixedWidth = false;
                this.treeList.Columns.Add(myColumn_Obs); 


                // Todas as colunas
                this.treeList.Columns.Add(new TreeListColumn { FieldName = "Nome", Caption = "Nome", Visible = false });
                // These columns start hidden and can be shown from the Colunas customization form;
                // the icon and menu handlers read NodeType and Id from each node.
                this.treeList.Columns.Add(new TreeListColumn { FieldName = "Class", Caption = "Classificação", Visible = false });
                this.treeList.Columns.Add(new TreeListColumn { FieldName = "Code", Caption = "Código", Visible = false });
                this.treeList.Columns.Add(new TreeListColumn { FieldName = "NodeType", Caption = "Tipo", Visible = false });
                this.treeList.Columns.Add(new TreeListColumn { FieldName = "Id", Caption = "ID", Visible = false });

                this.treeList.OptionsBehavior.Editable = false;
                this.treeList.OptionsView.ShowIndicator = false;
                this.treeList.OptionsView.ShowColumns = true;
                this.treeList.OptionsView.ShowHorzLines = true;
                this.treeList.OptionsView.ShowVertLines = true;
                this.treeList.OptionsFind.AlwaysVisible = true;
                this.treeList.OptionsBehavior.PopulateServiceColumns = true;
                this.treeList.ExpandAll();
            }
            finally
            {
                this.treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Swaps only the data source, while the columns, key fields and options set by
        /// Atualizar_Grid stay in place, so Carregar must have run first.
        /// </summary>
        private void Recarregar_Grid()
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet myDataSet = clsGrupo_Produto.Pegar_Estrutura_Grupos(myConexao, "Grupo de Produtos");
            this.treeList.DataSource = myDataSet.Tables[0];
            myConexao.Fechar();
             
        }

        private void Gerenciar_Ribbon()
        {
           
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_DiplayOptions =
                objRibbonPage
                .CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_DiplayOptions.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myBtn_Fechar = 
                ribbonPageGroup_DiplayOptions
                .CALTARIX_Criar_Botao_Fechar();

            // Clicking the button closes the whole form that hosts this control.
            myBtn_Fechar.ItemClick += (e, s) =>
            { this.ParentForm.Close(); };


            // Ajustes finais
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Preserves which nodes are expanded and which node is focused.
        /// Works with SQL-bound TreeList.
        /// </summary>
        private void PreserveTreeListState(
            DevExpress.XtraTreeList.TreeList tree,
            Action reloadAction)
        {
            // 1) Save state
            string focusedKey = null;
            // Keys are saved as strings so they can be matched after the reload, which replaces
            // the node objects.
            if (tree.FocusedNode != null)
                focusedKey = Convert.ToString(
                    tree.FocusedNode.GetValue("Id")
                );

            // The HashSet constructor enumerates the lazy GetAllNodes sequence right away, so the
            // expanded set is captured before reloadAction changes the nodes; repeated keys
            // collapse into one.
            var expandedKeys = new HashSet<string>(
                GetAllNodes(tree)
                    .Where(n => n.Expanded)
                    .Select(n => Convert.ToString(
                               n.GetValue("Id")))
            );

            // 2) Reload data (may clear bindings)
            reloadAction();
            // RefreshDataSource makes the tree rebuild its nodes from the new source before they
            // are searched by key.
            tree.RefreshDataSource();

            // 3) Re-apply expansion state
            foreach (var key in expandedKeys)
            {
                // Keys of groups that are gone after the reload return null and are skipped.
                var node = tree.FindNodeByKeyID(key);
                if (node != null)
                    node.Expanded = true;
            }

            // 4) Restore focused node and make it visible
            if (!string.IsNullOrEmpty(focusedKey))
            {
                // If the focused group no longer exists, focus stays wherever the reload left it.
                var node = tree.FindNodeByKeyID(focusedKey);
                if (node != null)
                {
                    tree.FocusedNode = node;
                    treeList.MakeNodeVisible(node);
                }
            }

            // opcional: força a linha focada a ficar expandida
            if (tree.FocusedNode != null)
                tree.FocusedNode.Expanded = true;
        }

        /// <summary>
        /// Traverses all nodes (including children) in order.
        /// </summary>
        private IEnumerable<TreeListNode> GetAllNodes(
            DevExpress.XtraTreeList.TreeList treeList)
        {
            // Depth-first pre-order: each parent is yielded before its children, with root nodes
            // in their collection order.
            foreach (TreeListNode node in treeList.Nodes)
                foreach (var n in Traverse(node))
                    yield return n;
        }

        /// <summary>
        /// Recursion depth equals the tree depth, and the sequence is lazy, so nodes are read only
        /// as it is enumerated.
        /// </summary>
        private IEnumerable<TreeListNode> Traverse(TreeListNode node)
        {
            yield return node;
            foreach (TreeListNode child in node.Nodes)
                foreach (var n in Traverse(child))
                    yield return n;
        }

        /// <summary>
        /// Payload stored in menu item Tags, describing the clicked node and its parent; the
        /// defaults describe an empty, untyped node.
        /// </summary>
        private class Item
        {
            /// <summary>
            /// Inexistente is the root's Parent_Tipo and the default for any type left unset.
            /// </summary>
            public enum nTipo { Inexistente, Root, Grupo };

            public string ID { get; set; } = string.Empty;
            public nTipo Tipo { get; set; } = nTipo.Inexistente;
            public string Parent_ID { get; set; } = string.Empty;
            public nTipo Parent_Tipo { get; set; } = nTipo.Inexistente;
        }
    }
}
