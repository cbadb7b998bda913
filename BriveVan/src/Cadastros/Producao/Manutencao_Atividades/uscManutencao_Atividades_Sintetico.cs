/*
 * Shows the activity and factory-operation hierarchy as a tree, built from the first table that
 * clsOperacao_Fabril.Pegar_Estrutura_Grupos returns, where "R" rows are roots and "G" rows are
 * groups. Carregar must run first: Atualizar_Grid binds the data and defines every column, and the
 * later reloads in Recarregar_Grid only swap the data source and rely on that setup.
 * Right-clicking a node builds an Item from its row and stores it in the Tag of each menu entry,
 * and the menu handlers read it to open frmAtividade for a new or existing activity. When the
 * dialog returns OK, PreserveTreeListState reloads the data and restores the expanded nodes and
 * the focused node by their Id values. Criar_Ribbon attaches a close button on a host ribbon page.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using CALTARIX.Extensions;
using DevExpress.Utils.Serializing;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Atividades_Sintetico : UserControl
    {
        /// <summary>
        /// Set in Criar_Ribbon from the page's owning ribbon; the rest of this class only stores
        /// it.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// False until the first Carregar finishes, so Inicializar_Componentes runs on the first
        /// load only, while the grid is rebuilt on every load.
        /// </summary>
        bool myCarregado;

        public uscManutencao_Atividades_Sintetico()
        {
            InitializeComponent();

            simpleButton_Recolher.Click += (s, e) => {treeList.CollapseToLevel(1);};
            simpleButton_Expandir.Click += (s, e) => {treeList.ExpandAll();};
            simpleButton_Imprimir.Click += (s, e) => {treeList.ShowRibbonPrintPreview();};
            simpleButton_Colunas.Click += (s, e) => {treeList.ShowCustomization(new Point(200,200));};

            // Changing the option reloads the data and then expands every node of the new data.
            radioGroup_Situacao.EditValueChanged += (s, e) => {Recarregar_Grid(); treeList.ExpandAll();};

            treeList.ShowCustomizationForm += (s, e) =>{treeList.CustomizationForm.Show();};

            // The index points into svgImageCollection, which Atualizar_Grid assigns as
            // StateImageList, in the order the designer adds images. "R" gets 0 (bo_address); a
            // "G" node with children gets 6 (inserttreeview) and a childless one gets 7
            // (actions_options); any other type gets -1, meaning no image.
            treeList.GetStateImage += (s, e) =>
            {
                if (e.Node == null) return;
                switch (Convert.ToString(e.Node.GetValue("NodeType")))
                {
                    case "R":
                        e.NodeImageIndex = 0;
                        break;
                    case "G":
                        if (e.Node.HasChildren)
                            e.NodeImageIndex = 6;
                        else
                            e.NodeImageIndex = 7;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            };

            treeList.FocusedNodeChanged += (s, e) =>{Gerenciar_Ribbon();};

            // Only node menus are handled; column-header and empty-area menus pass through
            // unchanged.
            treeList.PopupMenuShowing += (s, e) =>{
                if (e.Menu is TreeListNodeMenu)
                {
                    // The right-clicked node is focused first, so the FocusedNode reads below and
                    // the focus-change handler see that node.
                    treeList.FocusedNode = ((TreeListNodeMenu)e.Menu).Node;
                    if (treeList.FocusedNode == null) return;
                    string folder_id = treeList.FocusedNode["Id"].ToString();

                    // Built fresh for each popup; its defaults leave both IDs empty and both types
                    // Inexistente, which stays the state for nodes that are neither "R" nor "G".
                    var item = new Item();

                    if (treeList.FocusedNode["NodeType"].ToString() == "R")
                    {
                        // A root carries no ID or parent, so Menu_Novo_Grupo later sees the empty
                        // Parent_ID and creates the activity with no parent.
                        item.ID = string.Empty;
                        item.Tipo = Item.nTipo.Root;
                        item.Parent_ID = string.Empty;
                        item.Parent_Tipo = Item.nTipo.Inexistente;
                    }
                    else if (treeList.FocusedNode["NodeType"].ToString() == "G")
                    {
                        // The ID keeps its prefix, e.g. "G12", and the handlers strip it. The
                        // parent is read through ParentNode, so a "G" node is expected to sit
                        // under another node.
                        item.ID = treeList.FocusedNode["Id"].ToString();
                        item.Tipo = Item.nTipo.Grupo;
                        item.Parent_ID = treeList.FocusedNode.ParentNode["Id"].ToString();

                        // The parent kind comes from the first letter of the parent's Id; any
                        // other prefix leaves Parent_Tipo as Inexistente.
                        if (item.Parent_ID.StartsWith("R"))
                            item.Parent_Tipo = Item.nTipo.Root;
                        else if (item.Parent_ID.StartsWith("G"))
                            item.Parent_Tipo = Item.nTipo.Grupo;
                    }

                    // Both entries share the same Item through their Tag, so each handler gets the
                    // identity of the clicked node.
                    DXMenuItem MenuItem_Novo_Grupo = new DXMenuItem("Nova Atividade Abaixo", Menu_Novo_Grupo);
                    MenuItem_Novo_Grupo.Image = ExtImage.CALTARIX_FromSVG(MenuItem_Novo_Grupo.Image, svgImageCollection["snapinsertheader"], 16, 16);
                    MenuItem_Novo_Grupo.Tag = item;

                    DXMenuItem MenuItem_Detalhar = new DXMenuItem("Alterar esta Atividade", Menu_Detalhar_Grupo);
                    MenuItem_Detalhar.Image = ExtImage.CALTARIX_FromSVG(MenuItem_Detalhar.Image, svgImageCollection["security_visibility"], 16, 16);
                    MenuItem_Detalhar.Tag = item;

                    // Roots offer only the new-activity entry, groups offer new and edit, and any
                    // other node type adds nothing to the menu.
                    if (item.Tipo == Item.nTipo.Root)
                    {
                        e.Menu.Items.Add(MenuItem_Novo_Grupo);
                    }
                    else if (item.Tipo == Item.nTipo.Grupo)
                    {
                        e.Menu.Items.Add(MenuItem_Novo_Grupo);
                        e.Menu.Items.Add(MenuItem_Detalhar);
                    }
                }
            };

            // Only the Situacao cells are colored, and the color comes from the hidden
            // oper_inativo column: true gives maroon bold text on a pink background, false gives
            // dark green bold text on a pale green one.
            treeList.NodeCellStyle += (s, e) =>
            {
                if (e.Column.FieldName != "Situacao") return;

                bool inativo = Convert.ToBoolean(e.Node.GetValue("oper_inativo"));

                if (inativo)
                {
                    e.Appearance.BackColor = Color.MistyRose;
                    e.Appearance.ForeColor = Color.Maroon;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                    e.Appearance.Options.UseBackColor = true;
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.Options.UseFont = true;
                }
                else
                {
                    e.Appearance.BackColor = Color.Honeydew;
                    e.Appearance.ForeColor = Color.DarkGreen;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                    e.Appearance.Options.UseBackColor = true;
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.Options.UseFont = true;
                }
            };
        }
        /// <summary>
        /// For a group, Parent_ID is filled, and the new activity's parent is that group's own
        /// number. TrimStart removes the leading 'G' characters before parsing, so "G12" becomes
        /// 12, and a value that is not numeric after that makes Convert.ToInt32 throw. A root has
        /// an empty Parent_ID, so Novo gets null.
        /// </summary>
        private void Menu_Novo_Grupo(object sender, EventArgs e)
        {
            var item = (sender as DXMenuItem).Tag as Item;

            frmAtividade frm = new frmAtividade();

            if (item.Parent_ID.IsNullOrWhiteSpace() == false)
            {
                frm.Novo(new clsOperacao_Fabril(null) { ID = Convert.ToInt32(item.ID.TrimStart('G')) });
            }
            else
            {
                frm.Novo(null);
            }

            // The reload runs only when the dialog returns OK; cancelling leaves the tree and its
            // expansion untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        /// <summary>
        /// Offered only on "G" nodes, so the ID has the 'G' prefix that is stripped here, e.g. "G7"
        /// becomes frmAtividade.ID 7.
        /// </summary>
        private void Menu_Detalhar_Grupo(object sender, EventArgs e)
        {
            var item = (sender as DXMenuItem).Tag as Item;

            frmAtividade frm = new frmAtividade() { ID = Convert.ToInt32(item.ID.TrimStart('G')) };

            // Carregar runs before ShowDialog, so the form is filled from the given ID before it
            // appears.
            frm.Carregar();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        private void Inicializar_Componentes()
        {
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Public entry point for the host; calling it again rebuilds the tree from the database
        /// each time.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado == false)
            {
                Inicializar_Componentes();
            }
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// The connection is closed as soon as the DataSet is filled, and binding works from that
        /// in-memory data. BeginUpdate is matched by EndUpdate in the finally block, so the tree
        /// redraws again even if building the columns throws.
        /// </summary>
        private void Atualizar_Grid()
        {
            treeList.StateImageList = svgImageCollection;

            CALTARIX.ConexaoSqlClient myConexaoComandos = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet myDataset = clsOperacao_Fabril.Pegar_Estrutura_Grupos(myConexaoComandos, "Atividades e Operações Fabris");

            myConexaoComandos.Fechar();

            treeList.BeginUpdate();

            try
            {
                treeList.DataSource = myDataset.Tables[0];
                // Id and ParentId define the hierarchy, and Id is also the key that
                // FindNodeByKeyID matches in PreserveTreeListState.
                treeList.KeyFieldName = "Id";
                treeList.ParentFieldName = "ParentId";

                // Clearing first keeps repeated Carregar calls from adding a second set of
                // columns.
                treeList.Columns.Clear();

                TreeListColumn column1 = new TreeListColumn { FieldName = "Completo" };
                column1.Caption = "Descrição";
                column1.Visible = true;
                column1.VisibleIndex = 0;
                column1.OptionsColumn.FixedWidth = true;
                column1.Width = 400;
                treeList.Columns.Add(column1);

                TreeListColumn column2 = new TreeListColumn { FieldName = "Situacao" };
                column2.Caption = "Situação";
                column2.Visible = true;
                column2.VisibleIndex = 1;
                column2.OptionsColumn.FixedWidth = true;
                column2.AppearanceHeader.Options.UseTextOptions = true;
                column2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column2.AppearanceCell.Options.UseTextOptions = true;
                column2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column2.Width = 70;
                treeList.Columns.Add(column2);

                TreeListColumn column3 = new TreeListColumn { FieldName = "Bloqueio" };
                column3.Caption = "Bloqueio";
                column3.Visible = true;
                column3.VisibleIndex = 2;
                column3.OptionsColumn.FixedWidth = true;
                column3.AppearanceHeader.Options.UseTextOptions = true;
                column3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column3.AppearanceCell.Options.UseTextOptions = true;
                column3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column3.Width = 70;
                treeList.Columns.Add(column3);

                TreeListColumn column4 = new TreeListColumn { FieldName = "Interrupcao" };
                column4.Caption = "Interrupção";
                column4.Visible = true;
                column4.VisibleIndex = 3;
                column4.OptionsColumn.FixedWidth = true;
                column4.AppearanceHeader.Options.UseTextOptions = true;
                column4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column4.AppearanceCell.Options.UseTextOptions = true;
                column4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column4.Width = 70;
                treeList.Columns.Add(column4);

                TreeListColumn column5 = new TreeListColumn { FieldName = "Nao_Produtivo" };
                column5.Caption = "Não Produtivo";
                column5.Visible = true;
                column5.VisibleIndex = 4;
                column5.OptionsColumn.FixedWidth = true;
                column5.AppearanceHeader.Options.UseTextOptions = true;
                column5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column5.AppearanceCell.Options.UseTextOptions = true;
                column5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column5.Width = 90;
                treeList.Columns.Add(column5);

                TreeListColumn column6 = new TreeListColumn { FieldName = "Livre" };
                column6.Caption = "Livre";
                column6.Visible = true;
                column6.VisibleIndex = 5;
                column6.OptionsColumn.FixedWidth = true;
                column6.AppearanceHeader.Options.UseTextOptions = true;
                column6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column6.AppearanceCell.Options.UseTextOptions = true;
                column6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column6.Width = 70;
                treeList.Columns.Add(column6);

                TreeListColumn column7 = new TreeListColumn { FieldName = "Abrir_OS" };
                column7.Caption = "Abre OS Interna";
                column7.Visible = true;
                column7.VisibleIndex = 6;
                column7.OptionsColumn.FixedWidth = true;
                column7.AppearanceHeader.Options.UseTextOptions = true;
                column7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column7.AppearanceCell.Options.UseTextOptions = true;
                column7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                column7.Width = 100;
                treeList.Columns.Add(column7);

                TreeListColumn column8 = new TreeListColumn { FieldName = "oper_memo" };
                column8.Caption = "Observações";
                column8.Visible = true;
                column8.VisibleIndex = 7;
                treeList.Columns.Add(column8);

                // The hidden columns keep raw fields on the grid; oper_inativo drives the Situacao
                // colors, and NodeType and Id drive the icons, the context menu and the state
                // restore.
                TreeListColumn column9 = new TreeListColumn { FieldName = "oper_inativo" };
                column9.Caption = "oper_inativo";
                column9.Visible = false;
                treeList.Columns.Add(column9);

                TreeListColumn column10 = new TreeListColumn { FieldName = "oper_bloqueio" };
                column10.Caption = "oper_bloqueio";
                column10.Visible = false;
                treeList.Columns.Add(column10);

                TreeListColumn column11 = new TreeListColumn { FieldName = "oper_operacao_nao_produtiva" };
                column11.Caption = "oper_operacao_nao_produtiva";
                column11.Visible = false;
                treeList.Columns.Add(column11);

                TreeListColumn column12 = new TreeListColumn { FieldName = "oper_apontamento_livre" };
                column12.Caption = "oper_apontamento_livre";
                column12.Visible = false;
                treeList.Columns.Add(column12);

                TreeListColumn column13 = new TreeListColumn { FieldName = "oper_abrir_os_interna" };
                column13.Caption = "oper_abrir_os_interna";
                column13.Visible = false;
                treeList.Columns.Add(column13);

                TreeListColumn column14 = new TreeListColumn { FieldName = "Nome" };
                column14.Caption = "Nome";
                column14.Visible = false;
                treeList.Columns.Add(column14);

                TreeListColumn column15 = new TreeListColumn { FieldName = "Class" };
                column15.Caption = "Classificação";
                column15.Visible = false;
                treeList.Columns.Add(column15);

                TreeListColumn column16 = new TreeListColumn { FieldName = "NodeType" };
                column16.Caption = "Tipo";
                column16.Visible = false;
                treeList.Columns.Add(column16);

                TreeListColumn column17 = new TreeListColumn { FieldName = "Id" };
                column17.Caption = "ID";
                column17.Visible = false;
                treeList.Columns.Add(column17);

                treeList.OptionsBehavior.Editable = false;
                treeList.OptionsView.ShowIndicator = false;
                treeList.OptionsView.ShowColumns = true;
                treeList.OptionsView.ShowHorzLines = true;
                treeList.OptionsView.ShowVertLines = true;
                treeList.OptionsFind.AlwaysVisible = true;
                treeList.OptionsBehavior.PopulateServiceColumns = true;

                treeList.ExpandAll();
            }
            finally
            {
                treeList.EndUpdate();
            }
        }
        /// <summary>
        /// Replaces only the DataSource; columns, options and state images stay as Atualizar_Grid
        /// set them. Unlike Atualizar_Grid, it binds before closing the connection and does not
        /// expand nodes itself.
        /// </summary>
        private void Recarregar_Grid()
        {
            CALTARIX.ConexaoSqlClient myConexaoComandos = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet myDataset = clsOperacao_Fabril.Pegar_Estrutura_Grupos(myConexaoComandos, "Atividades e Operações Fabris");

            treeList.DataSource = myDataset.Tables[0];

            myConexaoComandos.Fechar();
        }

        private void Gerenciar_Ribbon()
        {
        }

        /// <summary>
        /// Expects a page that already belongs to a ribbon, since the page's Ribbon is stored
        /// before the group is created. The close button closes whichever form hosts this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //Estabelecer vinculo do RibbonControl
            this.myRibbonControl = objRibbonPage.Ribbon;

            //Ribbon - Grupo Fechar
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true).ItemClick += delegate (object s1, DevExpress.XtraBars.ItemClickEventArgs e1)
            {
                this.ParentForm.Close();
            };

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Node references do not survive a reload, so state is saved as Id strings. For example,
        /// with "R1" and "G3" expanded and "G5" focused, both nodes are expanded again after the
        /// reload and "G5" is refocused and scrolled into view.
        /// </summary>
        private void PreserveTreeListState(TreeList tree, Action reloadAction)
        {
            // Salvar o nó focado
            string focusedKey = null;
            if (tree.FocusedNode != null)
            {
                focusedKey = Convert.ToString(tree.FocusedNode.GetValue("Id"));
            }

            // Salvar nós expandidos
            var expandedKeys = new HashSet<string>(
                GetAllNodes(tree)
                    .Where(n => n.Expanded)
                    .Select(n => Convert.ToString(n.GetValue("Id")))
            );

            // Recarrega dados
            reloadAction();

            // Força atualização da lista
            tree.RefreshDataSource();

            // Restaurar expandidos
            foreach (var key in expandedKeys)
            {
                // An Id missing from the reloaded data, such as a deleted group, is skipped
                // without error.
                var node = tree.FindNodeByKeyID(key);
                if (node != null)
                    node.Expanded = true;
            }

            // Retormar o nó focado
            if (!string.IsNullOrEmpty(focusedKey))
            {
                var node = tree.FindNodeByKeyID(focusedKey);
                if (node != null)
                {
                    tree.FocusedNode = node;
                    treeList.MakeNodeVisible(node);
                }
            }

            // This runs whether or not the old focus was found, so when it was not, the node the
            // tree focuses after the reload is the one that gets expanded.
            if (tree.FocusedNode != null)
            {
                tree.FocusedNode.Expanded = true;
            }
        }
        /// <summary>
        /// Walks all nodes depth-first in parent-before-child order, lazily, starting from each
        /// top-level node, and includes the children of collapsed nodes.
        /// </summary>
        private IEnumerable<TreeListNode> GetAllNodes(TreeList treeList)
        {
            foreach (TreeListNode root in treeList.Nodes)
            {
                foreach (var node in Traverse(root))
                {
                    yield return node;
                }
            }
        }

        /// <summary>
        /// Recursive, so the call depth grows with the depth of the tree, not with the number of
        /// nodes.
        /// </summary>
        private IEnumerable<TreeListNode> Traverse(TreeListNode node)
        {
            yield return node;

            foreach (TreeListNode child in node.Nodes)
            {
                foreach (var descendant in Traverse(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// A snapshot of the clicked node, carried to the menu handlers through DXMenuItem.Tag.
        /// </summary>
        private class Item
        {
            public string ID { get; set; } = string.Empty;
            public string Parent_ID { get; set; } = string.Empty;
            public nTipo Tipo { get; set; }
            public nTipo Parent_Tipo { get; set; }

            public enum nTipo
            {
                /// <summary>
                /// The default value, used for a root's parent and for a parent whose Id prefix is
                /// neither "R" nor "G".
                /// </summary>
                Inexistente = 0,
                Root = 1,
                Grupo = 2,
            }
        }
    }
}
