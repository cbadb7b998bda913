/*
 * Builds, draws and handles the navigation tree of the main MDI form. Carregar_Menu starts the
 * form's background worker, and backgroundWorker_Menu_DoWork calls treeList_Menu_Carregar_Novo.
 * That loader queries the database on the worker thread and routes tree changes through Invoke,
 * between treeList_Menu_Configurar_Antes and treeList_Menu_Configurar_Depois. Each node keeps the
 * form to open in Tag, replaced by the text "DISABLE" when the user lacks access, and its columns
 * hold description, namespace and menu ID. Clicks pass those values to Abrir_Opcao_Menu, and the
 * context menu adds or removes favourites, after which the whole tree is reloaded.
 */
using System;
using System.Globalization;

using System.Windows.Forms;
using System.Drawing;

using DevExpress.Utils;

using DevExpress.Utils.Menu;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Menu;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Idiomas;
using BriveVan.Objetos;

using System.Data;
using System.Collections.Generic;

namespace BriveVan
{
    /// <summary>
    /// Holds no state of its own; every member works on the mdiPrincipal instance or the sender it
    /// is given.
    /// </summary>
    public static class mdiPrincipal_Menu
    {
        /// <summary>
        /// Paints the cells of nodes tagged "DISABLE" gray on light gray, so entries the user
        /// cannot open stay visible but look inactive; all other nodes keep the default appearance.
        /// </summary>
        internal static void TreeList_Menu_CustomDrawNodeCelll(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.ToString() == "DISABLE")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        internal static void TreeList_Menu_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {
        }

        /// <summary>
        /// Opens the focused node's entry only when its Tag is non-null, not "DISABLE" and not
        /// blank, so group nodes, whose Tag is an empty form name, and disabled entries do nothing
        /// on click.
        /// </summary>
        internal static void TreeList_Menu_Click(mdiPrincipal mdiPrincipal)
        {
            if (mdiPrincipal.treeList_Menu.FocusedNode != null)
            {
                if (mdiPrincipal.treeList_Menu.FocusedNode.Tag != null)
                {
                    if (mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString() != "DISABLE")
                    {
                        if (!string.IsNullOrWhiteSpace(mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString()))
                        {
                            // Column 1 holds the namespace and column 2 the menu ID, in the order
                            // the loaders pass node data to AppendNode; all three values are read
                            // before focus is cleared below, because FocusedNode is null
                            // afterwards.
                            string sNamespace = mdiPrincipal.treeList_Menu.FocusedNode[1].ToString();
                            string sForm = mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString();
                            string sMenu_ID = mdiPrincipal.treeList_Menu.FocusedNode[2].ToString();

                            mdiPrincipal.treeList_Menu.FocusedNode = null;

                            Abrir_Opcao_Menu(mdiPrincipal,
                                             sNamespace,
                                             sForm,
                                             sMenu_ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses how to open the entry from the first character of sForm: "#" hands the whole
        /// string to Painel_Util.Abrir_Formulario, "!" and "*" strip the prefix and call
        /// Util.Abrir_Formulario with true or false plus the menu ID, and any other name goes to
        /// Abrir_Formulario_Filho. For example "!frmX" opens "frmX" with true. An empty sForm
        /// throws from Substring and ends in the catch.
        /// </summary>
        internal static void Abrir_Opcao_Menu(mdiPrincipal mdiPrincipal, string sNamespace, string sForm, string sMenu_ID)
        {
            // Iniciar and Descansar bracket the work; because the catch absorbs the exception,
            // Descansar is still reached after a caught failure.
            Util.Trabalho.Iniciar(true);
            try
            {
                if (sForm.Substring(0, 1) == "#")
                {
                    _Painel_Controle.Painel_Util.Abrir_Formulario(sForm);
                }
                else if (sForm.Substring(0, 1) == "!")
                {
                    Util.Abrir_Formulario(mdiPrincipal, sNamespace, sForm.Substring(1), true, sMenu_ID);
                }
                else if (sForm.Substring(0, 1) == "*")
                {
                    Util.Abrir_Formulario(mdiPrincipal, sNamespace, sForm.Substring(1), false, sMenu_ID);
                }
                else
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, sNamespace, sForm, false);
                }
                // When the menu panel is in auto-hide mode, reapplying AutoHide and calling
                // HideImmediately inside one dock-manager update closes the slid-out panel at once
                // after an entry is opened.
                if (mdiPrincipal.dockPanel_Menu.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
                {
                    mdiPrincipal.dockManager.BeginUpdate();
                    mdiPrincipal.dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    mdiPrincipal.dockPanel_Menu.HideImmediately();
                    mdiPrincipal.dockManager.EndUpdate();
                }                
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Root nodes have no parent and are skipped, so schema roots keep the icon chosen at load
        /// time; every deeper node shows image 28 while expanded.
        /// </summary>
        internal static void TreeList_Menu_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 28;
                e.Node.SelectImageIndex = 28;
                e.Node.StateImageIndex = 28;
            }
        }
        /// <summary>
        /// Counterpart of the expand handler: deeper nodes return to image 34, the same index the
        /// loaders give to nodes without a form.
        /// </summary>
        internal static void TreeList_Menu_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 34;
                e.Node.SelectImageIndex = 34;
                e.Node.StateImageIndex = 34;
            }
        }

        /// <summary>
        /// Expands every node after a column filter changes, so nodes matching the filter text are
        /// shown even when their parents were collapsed.
        /// </summary>
        internal static void TreeList_Menu_ColumnFilterChanged(object sender, EventArgs e)
        {
            TreeList treeList = (TreeList)sender;

            treeList.ExpandAll();
        }

        /// <summary>
        /// Clicking the node image toggles expansion of nodes that have children; leaf nodes are
        /// left untouched.
        /// </summary>
        internal static void TreeList_Menu_SelectImageClick(object sender, NodeClickEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                if (e.Node.Expanded)
                {
                    e.Node.Expanded = false;
                }
                else
                {
                    e.Node.Expanded = true;
                }                
            }
        }
        
        /// <summary>
        /// Adds the favourite commands to a node's context menu. The right-clicked node is focused
        /// first so the same Tag and column checks as a click can run on it; only enabled entries
        /// with a form and a non-blank menu ID in column 2 get the items.
        /// </summary>
        internal static void TreeList_Menu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TreeList oTreeList_Menu = (TreeList)sender;

            if (e.Menu is TreeListNodeMenu)
            {
                oTreeList_Menu.FocusedNode = ((TreeListNodeMenu)e.Menu).Node;

                if (oTreeList_Menu.FocusedNode != null)
                {
                    if (oTreeList_Menu.FocusedNode.Tag != null && oTreeList_Menu.FocusedNode.Tag.ToString() != "DISABLE")
                    {
                        if (!oTreeList_Menu.FocusedNode.Tag.ToString().IsNullOrWhiteSpace())
                        {
                            if (!oTreeList_Menu.FocusedNode[2].ToString().IsNullOrWhiteSpace())
                            {
                                string sMenu_ID = oTreeList_Menu.FocusedNode[2].ToString();

                                // Each item carries the menu ID in its Tag, which the handler
                                // reads back, so the handlers need no reference to the node. Both
                                // items are added whether or not the entry is already a favourite.
                                DXMenuItem oAdicionar_Favoritos = new DXMenuItem(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00001,
                                                                                 new EventHandler(PopupMenu_Favoritos_Adicionar));
                                oAdicionar_Favoritos.Image = CALTARIX.Resources.Icones_16.Favorito_4;
                                oAdicionar_Favoritos.Tag = sMenu_ID;
                                ((DXSubMenuItem)e.Menu).Items.Add(oAdicionar_Favoritos);

                                DXMenuItem oRemover_Favoritos = new DXMenuItem(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00002,
                                                                               new EventHandler(PopupMenu_Favoritos_Remover));
                                oRemover_Favoritos.Image = CALTARIX.Resources.Icones_16.Favorito_4;
                                oRemover_Favoritos.Tag = sMenu_ID;
                                ((DXSubMenuItem)e.Menu).Items.Add(oRemover_Favoritos);

                                // Focus is cleared again once the items are built, leaving no node
                                // focused while the menu is shown.
                                oTreeList_Menu.FocusedNode = null;
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Adds or removes the menu identified by sID as a favourite of the logged-on user on its
        /// own connection, then reloads the whole tree through Carregar_Menu so the favourites
        /// branch shows the change. sID must parse as a Guid; Guid.Parse runs before the try and
        /// throws otherwise.
        /// </summary>
        private static void Favoritar_Menu(string sID, bool bIncluir)
        {
            ConexaoSqlClient oSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsMenu oMenu = new clsMenu(Util.Sessao.Sessao_Atual, oSql);

            oMenu.ID = Guid.Parse(sID);

            // Any exception from the add or remove call is discarded; the connection is still
            // closed and the tree still reloaded.
            try
            {
                if (bIncluir)
                {
                    oMenu.Adicionar_Favorito(Util.Logon.Usuario_Logado);
                }
                else
                {
                    oMenu.Remover_Favorito(Util.Logon.Usuario_Logado);
                }
            }
            catch
            { }

            oSql.Fechar();

            // Carregar_Menu does nothing while the worker is busy, so a change made during a
            // running load appears only at the next reload.
            Carregar_Menu(Util.FormularioMDI);
        }

        /// <summary>
        /// Context-menu handler; sender is the DXMenuItem built in TreeList_Menu_PopupMenuShowing,
        /// whose Tag holds the menu ID.
        /// </summary>
        private static void PopupMenu_Favoritos_Adicionar(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            Favoritar_Menu((sender as DXMenuItem).Tag.ToString(), true);
            Util.Trabalho.Descansar();
        }

        private static void PopupMenu_Favoritos_Remover(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            Favoritar_Menu((sender as DXMenuItem).Tag.ToString(), false);
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Resets the tree: filter cleared, everything collapsed, then only the second root
        /// expanded. In the order used by treeList_Menu_Carregar_Novo, root 0 is the favourites
        /// node and root 1 is the first schema in its fixed ID list. The tree needs at least two
        /// roots or Nodes[1] throws.
        /// </summary>
        internal static void Recolher_TreeList_Menu(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.treeList_Menu.ClearColumnsFilter();
            mdiPrincipal.treeList_Menu.CollapseAll();
            mdiPrincipal.treeList_Menu.Nodes[1].Expanded = true;
        }

        /// <summary>
        /// Starts an asynchronous reload unless one is already running; a request arriving while
        /// the worker is busy is dropped, not queued. The progress panel fills the menu area until
        /// backgroundWorker_Menu_RunWorkerCompleted hides it.
        /// </summary>
        internal static void Carregar_Menu(mdiPrincipal mdiPrincipal)
        {
            if (!mdiPrincipal.backgroundWorker_Menu.IsBusy)
            {
                mdiPrincipal.progressPanel_Menu.Dock = DockStyle.Fill;
                mdiPrincipal.progressPanel_Menu.Visible = true;
                mdiPrincipal.backgroundWorker_Menu.RunWorkerAsync();
            }
        }

        internal static void backgroundWorker_Menu_RunWorkerCompleted(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.progressPanel_Menu.Visible = false;
        }

        /// <summary>
        /// Delegate types that let the worker-thread loaders call these methods through
        /// Control.Invoke, which needs a concrete delegate.
        /// </summary>
        delegate void delegate_Invoke_treeList_Menu(mdiPrincipal mdiPrincipal);
        /// <summary>
        /// Runs on the UI thread through Invoke before loading: hides the tree, assigns the image
        /// collection, makes it read-only, enables smart filtering with a "contains" match on the
        /// description column, then clears the nodes and opens an unbound load. Each call must be
        /// followed by treeList_Menu_Configurar_Depois, which ends that load and shows the tree
        /// again.
        /// </summary>
        internal static void treeList_Menu_Configurar_Antes(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.treeList_Menu.Visible = false;
            mdiPrincipal.treeList_Menu.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            mdiPrincipal.treeList_Menu.OptionsBehavior.Editable = false;
            mdiPrincipal.treeList_Menu.OptionsBehavior.EnableFiltering = true;
            mdiPrincipal.treeList_Menu.OptionsView.ShowAutoFilterRow = false;
            mdiPrincipal.treeList_Menu.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            mdiPrincipal.treeList_Menu.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            
            mdiPrincipal.treeList_Menu.Nodes.Clear();
            mdiPrincipal.treeList_Menu.BeginUnboundLoad();
        }

        internal static void treeList_Menu_Configurar_Depois(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.treeList_Menu.EndUnboundLoad();
            mdiPrincipal.treeList_Menu.Visible = true;
        }

        delegate TreeListNode delegate_Invoke_treeList_Menu_AppendNode(mdiPrincipal mdiPrincipal, object nodeData, DevExpress.XtraTreeList.Nodes.TreeListNode parentNodeId);
        /// <summary>
        /// Wrapper run on the UI thread; nodeData is an object array whose elements fill the
        /// columns in order, and a null parent appends a root node. Invoke returns the new node as
        /// object, which callers cast back with as.
        /// </summary>
        internal static TreeListNode treeList_Menu_AppendNode(mdiPrincipal mdiPrincipal, object nodeData, DevExpress.XtraTreeList.Nodes.TreeListNode parentNodeId)
        {
            return mdiPrincipal.treeList_Menu.AppendNode(nodeData, parentNodeId);   
        }

        /// <summary>
        /// Runs on the worker thread: rebuilds the tree with the row-based loader, then re-checks
        /// rights on the ribbon buttons through mdiPrincipal_RibbonForm.
        /// </summary>
        internal static void backgroundWorker_Menu_DoWork(mdiPrincipal mdiPrincipal)
        {
            treeList_Menu_Carregar_Novo(mdiPrincipal);

            mdiPrincipal_RibbonForm.Verificar_Direitos_BarButtonItem(mdiPrincipal);
        }

        /// <summary>
        /// Object-based loader: loads each schema through clsMenu_Esquema and walks its clsMenu
        /// children with treeList_Menu_Carregar_Recursivo. Nodes get only description and namespace
        /// columns, and no favourites branch is built; backgroundWorker_Menu_DoWork uses
        /// treeList_Menu_Carregar_Novo instead.
        /// </summary>
        internal static void treeList_Menu_Carregar(mdiPrincipal mdiPrincipal)
        {
            ConexaoSqlClient oSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Antes), new object[] { mdiPrincipal });

            try
            {
                // Three fixed schema IDs, loaded in this order so they become the first roots.
                List<string> lsMenus_Esquema = new List<string>();
                lsMenus_Esquema.Add("10000000-0000-0000-0000-000000000000");
                lsMenus_Esquema.Add("20000000-0000-0000-0000-000000000000");
                lsMenus_Esquema.Add("00000000-0000-0000-0000-000000000000");

                foreach (string sID in lsMenus_Esquema)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode oNode_Esquema;

                    clsMenu_Esquema oMenu_Esquema = new clsMenu_Esquema(Util.Sessao.Sessao_Atual, oSql);

                    oMenu_Esquema.ID = Guid.Parse(sID);
                    oMenu_Esquema.Carregar();

                    oNode_Esquema = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { oMenu_Esquema.Nome }, null }) as TreeListNode;

                    Int16 iIcone = 104;

                    // Icone_ID is text; a value that does not parse as a 16-bit integer keeps the
                    // default 104.
                    if (Int16.TryParse(oMenu_Esquema.Icone_ID, out short i))
                    {
                        iIcone = i;
                    }

                    oNode_Esquema.ImageIndex = iIcone;
                    oNode_Esquema.SelectImageIndex = iIcone;
                    oNode_Esquema.StateImageIndex = iIcone;

                    foreach (clsMenu oMenu in oMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(mdiPrincipal, oNode_Esquema, oMenu);
                    }

                    // The first two fixed schemas stay collapsed; every other schema root, here
                    // the third, is expanded.
                    if (sID != "10000000-0000-0000-0000-000000000000" && sID != "20000000-0000-0000-0000-000000000000")
                    {
                        oNode_Esquema.Expanded = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // An error shows a message but does not end the method: the additional schemas
                // below are still loaded and the tree is still shown.
                Util.Mensagem.Exibir_Erro($"{Mensagens_Telas.mdiPrincipal___Menu_Erro_Inicializar}\n\n{ex.Message}");                
            }

            // Additional schemas come from this procedure's first table, and each row's menes_id
            // must parse as a Guid. A schema is added only when Carregar returns true, always with
            // icon 104 and expanded. This part lies outside the try, so its exceptions are not
            // caught here.
            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");
            oSql.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);

            foreach (System.Data.DataRow oRow in oSP.Retorno_DataSet.Tables[0].Rows)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode_Esquema;

                clsMenu_Esquema oMenu_Esquema = new clsMenu_Esquema(Util.Sessao.Sessao_Atual, oSql);

                oMenu_Esquema.ID = Guid.Parse(oRow["menes_id"].ToString());

                if (oMenu_Esquema.Carregar())
                {
                    oNode_Esquema = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { oMenu_Esquema.Nome }, null }) as TreeListNode;

                    oNode_Esquema.ImageIndex = 104;
                    oNode_Esquema.SelectImageIndex = 104;
                    oNode_Esquema.StateImageIndex = 104;

                    foreach (clsMenu oMenu in oMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(mdiPrincipal, oNode_Esquema, oMenu);
                    }

                    oNode_Esquema.Expanded = true;
                }
            }

            // Ends the unbound load opened in treeList_Menu_Configurar_Antes and makes the tree
            // visible.
            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Depois), new object[] { mdiPrincipal });

            oSP = null;
            oSql.Fechar();
            oSql = null;            
        }

        /// <summary>
        /// Appends one clsMenu under objNode_Pai and then, if the user may access it, its children
        /// depth first. The form comes from Pagina_Alvo, else Pagina_Alternativa, else stays empty.
        /// </summary>
        internal static void treeList_Menu_Carregar_Recursivo(mdiPrincipal mdiPrincipal, DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, clsMenu objMenu)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode;

            string sNamespace = string.Empty;
            string sFormulario = string.Empty;

            if (objMenu.Pagina_Alvo != null)
            {
                sFormulario = objMenu.Pagina_Alvo.Pagina;
                sNamespace = objMenu.Pagina_Alvo.Namespace;
            }
            else if (objMenu.Pagina_Alternativa != null)
            {
                sFormulario = objMenu.Pagina_Alternativa.Pagina;
                sNamespace = objMenu.Pagina_Alternativa.Namespace;
            }
            else
            {
                sFormulario = string.Empty;
                sNamespace = string.Empty;
            }

            string sDescricao;
            // The description is looked up by the current UI culture name, for example "en-US";
            // any exception from that lookup falls back to the "pt-BR" entry.
            try
            {
                sDescricao = objMenu.Descricao[CultureInfo.CurrentUICulture.ToString()].Nome;
            }
            catch
            {
                sDescricao = objMenu.Descricao["pt-BR"].Nome;
            }
            
            objNode = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, 
                                                                                                                                                  new object[] { sDescricao, sNamespace },
                                                                                                                                                  objNode_Pai }) as TreeListNode;
            objNode.Tag = sFormulario;

            // An empty form name marks a group node and gets image 34; entries with a form use
            // Icone_ID or the default 35.
            if (string.IsNullOrEmpty(objNode.Tag.ToString()))
            {
                objNode.ImageIndex = 34;
                objNode.SelectImageIndex = 34;
                objNode.StateImageIndex = 34;
            }
            else
            {
                Int16 iIcone = 35;

                if (Int16.TryParse(objMenu.Icone_ID, out short i))
                {
                    iIcone = i;
                }

                objNode.ImageIndex = iIcone;
                objNode.SelectImageIndex = iIcone;
                objNode.StateImageIndex = iIcone;
            }

            // Without access the node stays in the tree but is tagged "DISABLE", which replaces
            // the form name, and none of its children are added, so a blocked branch shows as one
            // gray node.
            if (Util.Logon.Possui_Acesso(objMenu))
            {
                foreach (clsMenu objMenu_Filho in objMenu.Menus)
                {
                    treeList_Menu_Carregar_Recursivo(mdiPrincipal, objNode, objMenu_Filho);
                }
            }
            else
            {
                objNode.Tag = "DISABLE";               
            }            
        }

        /// <summary>
        /// Row-based loader used by backgroundWorker_Menu_DoWork. It builds a favourites root, then
        /// one root per schema from the fixed IDs plus those returned by the additional-schemas
        /// procedure, each from a flat result set keyed by dotted classification. Every node gets
        /// three columns, description, namespace and menu ID, which the click and context-menu
        /// handlers read by index.
        /// </summary>
        internal static void treeList_Menu_Carregar_Novo(mdiPrincipal mdiPrincipal)
        {
            ConexaoSqlClient oSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Antes), new object[] { mdiPrincipal });

            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode;

                // Appended first, so it is root 0, with blank namespace and menu ID. This method
                // never sets its Tag, so the click and context-menu handlers ignore it.
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode_Favoritos = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { Mensagens_Telas.mdiPrincipal___Meus_Favoritos, string.Empty, string.Empty }, null }) as TreeListNode;
                Definir_Imagem_Nodo(mdiPrincipal, oNode_Favoritos, 141);

                // The favourites procedure is filtered by UI culture name and logged-on user ID;
                // each row becomes a flat child of the favourites root.
                Stored_Procedure oSP_Favoritos = new Stored_Procedure("sp_mdiPrincipal_Inicializar_TreeList_Favoritos");
                oSP_Favoritos.Adicionar_Parametro("@cultura", SqlDbType.VarChar, CultureInfo.CurrentUICulture.ToString(), false);
                oSP_Favoritos.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Util.Logon.Usuario_Logado.ID, false);

                oSql.Carregar_Stored_Procedure(oSP_Favoritos, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);

                foreach (System.Data.DataRow oRow in oSP_Favoritos.Retorno_DataSet.Tables[0].Rows)
                {                    
                    string sNamespace = string.Empty;
                    string sFormulario = string.Empty;
                                        
                    // The principal page wins over the alternative page; a row with neither gets
                    // an empty form and so opens nothing on click.
                    if (!oRow["Pag_Principal_Alvo"].ToString().IsNullOrWhiteSpace())
                    {
                        sFormulario = oRow["Pag_Principal_Alvo"].ToString();
                        sNamespace = oRow["Pag_Principal_Namespace"].ToString();
                    }
                    else if (!oRow["Pag_Alternativa_Alvo"].ToString().IsNullOrWhiteSpace())
                    {
                        sFormulario = oRow["Pag_Alternativa_Alvo"].ToString();
                        sNamespace = oRow["Pag_Alternativa_Namespace"].ToString();
                    }
                    else
                    {
                        sFormulario = string.Empty;
                        sNamespace = string.Empty;
                    }
                    
                    string sDescricao = CultureInfo.CurrentUICulture.ToString().ToUpper();
                    // Descricao is the text for the requested culture; when it is blank the
                    // Descricao_PT_BR column is shown instead.
                    sDescricao = oRow["Descricao"].ToString();

                    if (sDescricao.IsNullOrWhiteSpace())
                        sDescricao = oRow["Descricao_PT_BR"].ToString();

                    oNode = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { sDescricao, sNamespace, oRow["awrmn_id"].ToString() }, oNode_Favoritos }) as TreeListNode;
                    // Tag changes go through Invoke because this code runs on the worker thread.
                    mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { oNode.Tag = sFormulario; });

                    Int16 iIcone = 35;

                    if (Int16.TryParse(oRow["awrmn_icon_id"].ToString(), out short i))
                    {
                        iIcone = i;
                    }

                    Definir_Imagem_Nodo(mdiPrincipal, oNode, iIcone);
                    
                    // Access through either the direct or the group flag is enough; only when both
                    // are 0 is the form name replaced by "DISABLE".
                    if (Convert.ToInt32(oRow["Acesso_Direto"]) == 0 && Convert.ToInt32(oRow["Acesso_Grupo"]) == 0)
                    {
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { oNode.Tag = "DISABLE"; });
                    }
                }                

                // Schema order: the three fixed IDs, then the additional schemas in the
                // procedure's row order.
                List<string> lsMenus_Esquema = new List<string>();
                lsMenus_Esquema.Add("10000000-0000-0000-0000-000000000000");
                lsMenus_Esquema.Add("20000000-0000-0000-0000-000000000000");
                lsMenus_Esquema.Add("00000000-0000-0000-0000-000000000000");

                Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");
                oSql.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);

                foreach (System.Data.DataRow oRow in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    lsMenus_Esquema.Add(oRow["menes_id"].ToString());
                }

                foreach (string sID in lsMenus_Esquema)
                {                    
                    // Pegar_Menus_Completo returns the schema's whole menu as rows; row 0 also
                    // supplies the schema name and icon, so an empty result throws here and the
                    // catch ends loading of all remaining schemas.
                    System.Data.DataSet dsMenu = clsMenu_Esquema.Pegar_Menus_Completo(oSql, sID, CultureInfo.CurrentUICulture.ToString(), Util.Logon.Usuario_Logado.ID);

                    oNode = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { dsMenu.Tables[0].Rows[0]["menes_nome"].ToString(), string.Empty, string.Empty }, null }) as TreeListNode;

                    Int16 iIcone = 104;

                    if (Int16.TryParse(dsMenu.Tables[0].Rows[0]["menes_icon_id"].ToString(), out short i))
                    {
                        iIcone = i;
                    }

                    Definir_Imagem_Nodo(mdiPrincipal, oNode, iIcone);

                    // Maps a classification string to the node created for it so later rows can
                    // find their parent; it is rebuilt per schema, so parents are found only
                    // within the same schema.
                    Dictionary<string, TreeListNode> odNode = new Dictionary<string, TreeListNode>();

                    foreach (System.Data.DataRow oRow in dsMenu.Tables[0].Rows)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai;
                        // A classification without a dot, such as "03", hangs under the schema
                        // root; "03.01" hangs under the node stored for "03". Parent rows must
                        // come before their children, or the dictionary lookup throws and loading
                        // stops in the catch.
                        if (oRow["awrmn_classificacao"].ToString().IndexOf('.') < 0)
                        {
                            objNode_Pai = oNode;
                        }
                        else
                        {
                            string sIndice_Pai = Pegar_Classificacao_Pai(oRow["awrmn_classificacao"].ToString());
                            
                            objNode_Pai = odNode[sIndice_Pai] as DevExpress.XtraTreeList.Nodes.TreeListNode;
                        }

                        string sNamespace = string.Empty;
                        string sFormulario = string.Empty;

                        if (!oRow["Pag_Principal_Alvo"].ToString().IsNullOrWhiteSpace())
                        {
                            sFormulario = oRow["Pag_Principal_Alvo"].ToString();
                            sNamespace = oRow["Pag_Principal_Namespace"].ToString();
                        }
                        else if (!oRow["Pag_Alternativa_Alvo"].ToString().IsNullOrWhiteSpace())
                        {
                            sFormulario = oRow["Pag_Alternativa_Alvo"].ToString();
                            sNamespace = oRow["Pag_Alternativa_Namespace"].ToString();
                        }
                        else
                        {
                            sFormulario = string.Empty;
                            sNamespace = string.Empty;
                        }

                        string sDescricao = CultureInfo.CurrentUICulture.ToString().ToUpper();
                        sDescricao = oRow["Descricao"].ToString();

                        if (sDescricao.IsNullOrWhiteSpace())
                            sDescricao = oRow["Descricao_PT_BR"].ToString();

                        DevExpress.XtraTreeList.Nodes.TreeListNode objNode = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { mdiPrincipal, new object[] { sDescricao, sNamespace, oRow["awrmn_id"].ToString() }, objNode_Pai }) as TreeListNode;
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { objNode.Tag = sFormulario; });
                        
                        // Unlike favourites, rows without a form get image 34 here; rows with one
                        // use awrmn_icon_id or the default 35.
                        if (string.IsNullOrEmpty(sFormulario))
                        {
                            Definir_Imagem_Nodo(mdiPrincipal, objNode, 34);
                        }
                        else
                        {
                            Int16 iIcone2 = 35;

                            if (Int16.TryParse(oRow["awrmn_icon_id"].ToString(), out short i2))
                            {
                                iIcone2 = i2;
                            }

                            Definir_Imagem_Nodo(mdiPrincipal, objNode, iIcone2);
                        }

                        if (Convert.ToInt32(oRow["Acesso_Direto"]) == 0 && Convert.ToInt32(oRow["Acesso_Grupo"]) == 0)
                        {
                            mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { objNode.Tag = "DISABLE"; });
                        }

                        // A repeated classification replaces the earlier entry, so later children
                        // attach to the most recent node with that key.
                        if (odNode.ContainsKey(oRow["awrmn_classificacao"].ToString()))
                        {
                            odNode.Remove(oRow["awrmn_classificacao"].ToString());
                        }

                        odNode.Add(oRow["awrmn_classificacao"].ToString(), objNode);
                    }
                    
                    // As in the object-based loader, the first two fixed schemas stay collapsed
                    // and every other schema root expands.
                    if (sID != "10000000-0000-0000-0000-000000000000" && sID != "20000000-0000-0000-0000-000000000000")
                    {
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { oNode.Expanded = true; });
                    }

                    // Set on every pass, so the favourites root is open after the first schema is
                    // built; an exception before that point leaves it collapsed.
                    mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { oNode_Favoritos.Expanded = true; });
                }                
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro($"{Mensagens_Telas.mdiPrincipal___Menu_Erro_Inicializar}\n\n{ex.Message}");
            }

            // Outside the try, so the unbound load is ended and the tree shown again even after a
            // caught error, with whatever nodes were built so far.
            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Depois), new object[] { mdiPrincipal });
            oSql.Fechar();
        }

        /// <summary>
        /// Sets the node's three image indexes on the tree's own thread, because the menu loads
        /// on the background worker.
        /// </summary>
        private static void Definir_Imagem_Nodo(mdiPrincipal mdiPrincipal, TreeListNode objNode, int iImageIndex)
        {
            mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate
            {
                objNode.ImageIndex = iImageIndex;
                objNode.SelectImageIndex = iImageIndex;
                objNode.StateImageIndex = iImageIndex;
            });
        }

        /// <summary>
        /// Gives the parent's classification for odNode. For "01.02.03" the loop joins every part
        /// but the last as "01.02.", then passes length minus one, 5, to CALTARIX_Pegar_Esquerda.
        /// It is called only for classifications that contain a dot, so the loop always adds at
        /// least one segment.
        /// </summary>
        private static string Pegar_Classificacao_Pai(string sClassificacao)
        {
            string[] s_split_old = sClassificacao.Split(new char[] { '.' });
            string sIndice = string.Empty;
            for (int i = 0; i < s_split_old.Length - 1; i++)
            {
                sIndice += s_split_old[i] + ".";
            }
            return sIndice.CALTARIX_Pegar_Esquerda(sIndice.Length - 1);
        }
    }
}
