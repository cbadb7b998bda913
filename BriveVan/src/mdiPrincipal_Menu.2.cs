/*
 * Builds and runs the main form's navigation tree. Carregar_Menu shows a progress panel and starts
 * backgroundWorker_Menu, whose work step calls treeList_Menu_Carregar_Novo to query the database
 * and add nodes; that method routes each tree change through Control.Invoke onto the UI thread,
 * between treeList_Menu_Configurar_Antes and treeList_Menu_Configurar_Depois. Nodes it builds hold
 * caption, namespace and menu ID in columns 0 to 2, and hold in their Tag either the target form
 * name or the marker "DISABLE" when the user lacks access. The tree's event handlers read that Tag
 * to gray out, ignore or open entries, and the context menu adds or removes favorites and then
 * reloads the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using CALTARIX.Winforms;

using BriveVan.Idiomas;
using BriveVan.Objetos;

using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

using CALTARIX_Stored_Procedure = CALTARIX.Stored_Procedure;

namespace BriveVan
{
    /// <summary>
    /// Classe que implementa funções de apoio ao módulo mdiPrincipal
    /// </summary>
    public static class mdiPrincipal_Menu
    {
        #region Controle Eventos TreeList_Menu

        /// <summary>
        /// Evendo ocorrido para customizar a visualização
        /// </summary>
        /// <param name="sender">Objeto remetente</param>
        /// <param name="e">Parâmetros com valores do evento</param>
        internal static void TreeList_Menu_CustomDrawNodeCelll(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Root nodes and group nodes may have a null Tag, so the null check comes before
            // ToString.
            if (e.Node.Tag != null)
            {
                // "DISABLE" is the Tag written by the loaders when neither direct nor group access
                // was granted; such nodes are drawn grayed out but stay visible.
                if (e.Node.Tag.ToString() == "DISABLE")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        internal static void TreeList_Menu_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.ToString() == "DISABLE")
                {
                }
            }
        }

        /// <summary>
        /// Evento para mudar a seleção do método do Treelist de HyperLink para Click uma vez
        /// </summary>
        /// <param name="mdiPrincipal">Formulário principal</param>
        internal static void TreeList_Menu_Click(mdiPrincipal mdiPrincipal)
        {
            // Acts on the focused node, so the selection must already be set when this runs; a
            // null focus or null Tag means nothing to open.
            if (mdiPrincipal.treeList_Menu.FocusedNode != null)
                if (mdiPrincipal.treeList_Menu.FocusedNode.Tag != null)
                {
                    // Denied entries ignore clicks entirely, in line with their gray drawing.
                    if (mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString() == "DISABLE")
                        return;
                    // An empty or blank Tag marks a folder-like node with no form; it only expands
                    // or collapses, so nothing is opened.
                    if (!string.IsNullOrWhiteSpace(mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString()))
                    {
                        // Column 1 holds the namespace and column 2 the menu ID, matching the
                        // three-value node data appended by treeList_Menu_Carregar_Novo.
                        var sNamespace = mdiPrincipal.treeList_Menu.FocusedNode[1].ToString();
                        var sForm = mdiPrincipal.treeList_Menu.FocusedNode.Tag.ToString();
                        var sMenu_ID = mdiPrincipal.treeList_Menu.FocusedNode[2].ToString();

                        // All values are read before focus is cleared, because FocusedNode is null
                        // from here on.
                        mdiPrincipal.treeList_Menu.FocusedNode = null;

                        // By this point sForm is non-blank, which the prefix checks in
                        // Abrir_Opcao_Menu rely on when they take its first character.
                        Abrir_Opcao_Menu(mdiPrincipal, sNamespace, sForm, sMenu_ID);
                    }
                }
        }

        /// <summary>
        /// Routes by the first character of sForm: "#" goes to the control-panel helper with the
        /// full string, "!" and "*" strip the prefix and call Util.Abrir_Formulario with true and
        /// false respectively, and any other value opens a child form. For example "!frmX" opens
        /// "frmX" with the flag set to true.
        /// </summary>
        internal static void Abrir_Opcao_Menu(mdiPrincipal mdiPrincipal, string sNamespace, string sForm, string sMenu_ID)
        {
            // Iniciar and Descansar bracket the work; because the catch swallows the exception,
            // Descansar is reached on failure as well.
            Util.Trabalho.Iniciar(true);
            try
            {
                if (sForm.Substring(0, 1) == "#")
                    BriveVan._Painel_Controle.Painel_Util.Abrir_Formulario(sForm);
                else if (sForm.Substring(0, 1) == "!")
                    Util.Abrir_Formulario(mdiPrincipal, sNamespace, sForm.Substring(1), true, sMenu_ID);
                else if (sForm.Substring(0, 1) == "*")
                    Util.Abrir_Formulario(mdiPrincipal, sNamespace, sForm.Substring(1), false, sMenu_ID);
                else
                    Util.Abrir_Formulario_Filho(mdiPrincipal, sNamespace, sForm, false);

                // When the menu panel is set to auto-hide, it is hidden at once after an option
                // opens, inside a dock manager update block, so the new form is not covered.
                if (mdiPrincipal.dockPanel_Menu.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
                {
                    mdiPrincipal.dockManager.BeginUpdate();
                    mdiPrincipal.dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    mdiPrincipal.dockPanel_Menu.HideImmediately();
                    mdiPrincipal.dockManager.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared handler and do not reach the tree event.
                Util.Erros.Processar_Erro(ex, null);
            }
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Only non-root nodes switch to image 28 when expanding; root modules keep the icon they
        /// were given at load.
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
        /// Collapsing non-root nodes restores image 34, the same index the loaders give nodes that
        /// have no form.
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
        /// After a filter change every node is expanded, so matches deep in the hierarchy are shown
        /// without manual expanding.
        /// </summary>
        internal static void TreeList_Menu_ColumnFilterChanged(object sender, EventArgs e)
        {
            (sender as TreeList).ExpandAll();
        }

        #region Gerenciamento Imagens Nodes
        /// <summary>
        /// Clicking a node's image toggles its expansion; leaf nodes are left alone.
        /// </summary>
        internal static void TreeList_Menu_SelectImageClick(object sender, NodeClickEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                if (e.Node.Expanded)
                    e.Node.Expanded = false;
                else
                    e.Node.Expanded = true;
            }
        }
        #endregion

        #region Menu Rápido
        /// <summary>
        /// A right-click does not move focus by itself, so focus is set to the node under the menu,
        /// tested, and cleared again at the end.
        /// </summary>
        internal static void TreeList_Menu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TreeList treeList_Menu = sender as TreeList;

            if (e.Menu is TreeListNodeMenu)
            {
                treeList_Menu.FocusedNode = (e.Menu as TreeListNodeMenu).Node;
                // Favorites actions are offered only for enabled nodes that carry a form name and
                // a menu ID in column 2; roots, folders and denied entries get no extra items.
                if ((treeList_Menu.FocusedNode != null) &&
                    (treeList_Menu.FocusedNode.Tag != null) &&
                    (treeList_Menu.FocusedNode.Tag.ToString() != "DISABLE") &&
                    (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(treeList_Menu.FocusedNode.Tag.ToString())) &&
                    (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(treeList_Menu.FocusedNode[2].ToString())))
                {
                    // The menu ID is stored in each item's Tag so the click handlers know which
                    // entry to change without relying on focus, which is cleared below.
                    var sMenu_ID = treeList_Menu.FocusedNode[2].ToString();

                    // Both add and remove are always shown together; the handler does not check
                    // whether the entry is already a favorite.
                    DXMenuItem mi_PopupMenu_Favoritos_Adicionar = new DXMenuItem(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00001, new EventHandler(PopupMenu_Favoritos_Adicionar));
                    mi_PopupMenu_Favoritos_Adicionar.Image = CALTARIX.Resources.Icones_16.Favorito_4;
                    mi_PopupMenu_Favoritos_Adicionar.Tag = sMenu_ID;
                    ((DXSubMenuItem)e.Menu).Items.Add(mi_PopupMenu_Favoritos_Adicionar);

                    DXMenuItem mi_PopupMenu_Favoritos_Remover = new DXMenuItem(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00002, new EventHandler(PopupMenu_Favoritos_Remover));
                    mi_PopupMenu_Favoritos_Remover.Image = CALTARIX.Resources.Icones_16.Favorito_4;
                    mi_PopupMenu_Favoritos_Remover.Tag = sMenu_ID;
                    ((DXSubMenuItem)e.Menu).Items.Add(mi_PopupMenu_Favoritos_Remover);

                    treeList_Menu.FocusedNode = null;
                }
            }
        }

        #region Métodos Comuns

        /// <summary>
        /// Opens a dedicated connection, sets the menu ID and adds or removes it for the logged-in
        /// user, then reloads the tree so the favorites branch reflects the change. Guid.Parse
        /// throws if the Tag text is not a GUID.
        /// </summary>
        private static void Favoritar_Menu(string sID, bool bIncluir)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsMenu objMenu = new clsMenu(Util.Sessao.Sessao_Atual, objConexao);

            objMenu.ID = Guid.Parse(sID);

            try
            {
                // Any database failure here is swallowed, so the tree is reloaded even when the
                // change did not happen.
                if (bIncluir)
                    objMenu.Adicionar_Favorito(Util.Logon.Usuario_Logado);
                else
                    objMenu.Remover_Favorito(Util.Logon.Usuario_Logado);
            }
            catch
            {
            }

            // The connection is closed before the reload, which opens its own connection on the
            // worker thread.
            objConexao.Fechar();

            //Carregar os Menu
            Carregar_Menu(Util.FormularioMDI);
        }

        /// <summary>
        /// Tag holds the menu ID set in TreeList_Menu_PopupMenuShowing.
        /// </summary>
        private static void PopupMenu_Favoritos_Adicionar(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // If the background worker is still busy, the reload requested inside Favoritar_Menu
            // is skipped by Carregar_Menu.
            Favoritar_Menu((sender as DXMenuItem).Tag.ToString(), true);
            Util.Trabalho.Descansar();
        }

        private static void PopupMenu_Favoritos_Remover(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // Same path as adding, with the include flag set to false.
            Favoritar_Menu((sender as DXMenuItem).Tag.ToString(), false);
            Util.Trabalho.Descansar();
        }
        #endregion

        #endregion

        #endregion

        #region Métodos Principais
        /// <summary>
        /// Clears any column filter, collapses everything and expands root index 1; with the order
        /// used by treeList_Menu_Carregar_Novo, index 0 is the favorites node and index 1 is the
        /// first fixed module. At least two root nodes must exist, or the index throws.
        /// </summary>
        internal static void Recolher_TreeList_Menu(mdiPrincipal mdiPrincipal)
        {
            //Inicializar Fitros e Estrutura
            mdiPrincipal.treeList_Menu.ClearColumnsFilter();
            mdiPrincipal.treeList_Menu.CollapseAll();
            mdiPrincipal.treeList_Menu.Nodes[1].Expanded = true;
        }

        internal static void Carregar_Menu(mdiPrincipal mdiPrincipal)
        {
            // A request made while a load is running is dropped rather than queued.
            if (!mdiPrincipal.backgroundWorker_Menu.IsBusy)
            {
                // The progress panel fills the menu area until
                // backgroundWorker_Menu_RunWorkerCompleted hides it.
                mdiPrincipal.progressPanel_Menu.Dock = DockStyle.Fill;
                mdiPrincipal.progressPanel_Menu.Visible = true;
                mdiPrincipal.backgroundWorker_Menu.RunWorkerAsync();
            }
        }

        internal static void backgroundWorker_Menu_RunWorkerCompleted(mdiPrincipal mdiPrincipal)
        {
            // Only the progress panel is handled here; the tree is made visible again by
            // treeList_Menu_Configurar_Depois.
            mdiPrincipal.progressPanel_Menu.Visible = false;
        }

        /// <summary>
        /// Must run on the UI thread and be paired with treeList_Menu_Configurar_Depois: it hides
        /// the tree, clears all nodes and opens an unbound load that only EndUnboundLoad closes.
        /// </summary>
        internal static void treeList_Menu_Configurar_Antes(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.treeList_Menu.Visible = false;

            // A fresh 16-pixel image collection is assigned on each load; the image indexes used
            // in this class refer to it.
            mdiPrincipal.treeList_Menu.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            //configurações iniciais
            mdiPrincipal.treeList_Menu.OptionsBehavior.Editable = false; //imposibilita as alterações
            mdiPrincipal.treeList_Menu.OptionsBehavior.EnableFiltering = true; //habilita a filtragem pelos títulos das colunas
            mdiPrincipal.treeList_Menu.OptionsView.ShowAutoFilterRow = false; //oculta a linha de filtragem automática
            mdiPrincipal.treeList_Menu.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart; //habilita a estrutura da hierarquia de pastas no filtro
            // Column 0 holds the caption, so typing in its filter matches captions that contain
            // the text.
            mdiPrincipal.treeList_Menu.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains; //Filtro contendo

            //Inicializar Fitros e Estrutura
            mdiPrincipal.treeList_Menu.Nodes.Clear();
            // BeginUnboundLoad suspends tree updates while many nodes are appended from the
            // worker.
            mdiPrincipal.treeList_Menu.BeginUnboundLoad();
        }

        internal static void treeList_Menu_Configurar_Depois(mdiPrincipal mdiPrincipal)
        {
            // Ends the batch load and shows the tree; both loaders call this after their catch, so
            // it runs even when loading fails.
            mdiPrincipal.treeList_Menu.EndUnboundLoad();
            mdiPrincipal.treeList_Menu.Visible = true;
        }

        /// <summary>
        /// Invoked through delegate_Invoke_treeList_Menu_AppendNode so the append runs on the UI
        /// thread; a null parent creates a root node, and nodeData is the array of column values.
        /// </summary>
        internal static TreeListNode treeList_Menu_AppendNode(mdiPrincipal mdiPrincipal, object nodeData, TreeListNode parentNodeId)
        {
            return mdiPrincipal.treeList_Menu.AppendNode(nodeData, parentNodeId);
        }

        internal static void backgroundWorker_Menu_DoWork(mdiPrincipal mdiPrincipal)
        {
            // Runs on the worker thread; the tree is built first, then the rights check on the
            // ribbon buttons runs.
            treeList_Menu_Carregar_Novo(mdiPrincipal);
            mdiPrincipal_RibbonForm.Verificar_Direitos_BarButtonItem(mdiPrincipal);
        }

        /// <summary>
        /// Builds the tree from menu schema objects: three fixed modules first, then the extra
        /// modules returned by the stored procedure, each filled recursively from its clsMenu
        /// children.
        /// </summary>
        internal static void treeList_Menu_Carregar(mdiPrincipal mdiPrincipal)
        {
            //Conectar ao BD
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Configurar_Antes must run before any node is appended, since it clears the tree and
            // starts the unbound load.
            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Antes), new Object[] { mdiPrincipal });
            try
            {

                //Carregar Modulos

                List<string> ar_Modulos_ID = new List<string>();
                // The fixed module IDs are loaded in this order, which fixes the order of root
                // nodes.
                ar_Modulos_ID.Add("10000000-0000-0000-0000-000000000000"); //Favoritos
                ar_Modulos_ID.Add("20000000-0000-0000-0000-000000000000");
                ar_Modulos_ID.Add("00000000-0000-0000-0000-000000000000");

                foreach (String sModulo in ar_Modulos_ID)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo;
                    //Pegar Nome do Item
                    clsMenu_Esquema objMenu_Esquema = new clsMenu_Esquema(Util.Sessao.Sessao_Atual, objConexao);
                    objMenu_Esquema.ID = Guid.Parse(sModulo);
                    objMenu_Esquema.Carregar();

                    // Root nodes get only a caption, so their namespace and ID columns stay empty
                    // and their Tag stays null.
                    _NovoNodo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { objMenu_Esquema.Nome }, null }) as TreeListNode;


                    // 104 is kept when the schema's icon ID does not parse as a short; a parsed
                    // value such as "12" replaces it.
                    int iImageIndex = 104;
                    {
                        if (short.TryParse(objMenu_Esquema.Icone_ID, out short iImageIndex_Temp)) { iImageIndex = iImageIndex_Temp; }
                    }
                    _NovoNodo.ImageIndex = iImageIndex;
                    _NovoNodo.SelectImageIndex = iImageIndex;
                    _NovoNodo.StateImageIndex = iImageIndex;

                    //Percorrer Recursivamente

                    foreach (clsMenu objMenu in objMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(mdiPrincipal, _NovoNodo, objMenu);

                    }

                    // The two IDs listed here stay collapsed; every other module is expanded after
                    // loading.
                    if ((sModulo != "10000000-0000-0000-0000-000000000000") && (sModulo != "20000000-0000-0000-0000-000000000000"))
                        _NovoNodo.Expanded = true;
                }

            }
            catch (Exception ex)
            {
                // An error here stops the fixed modules, but loading still continues with the
                // additional modules below.
                Util.Mensagem.Exibir_Erro(string.Format("{0}\n\n{1}", Mensagens_Telas.mdiPrincipal___Menu_Erro_Inicializar, ex.Message));
            }


            //Carregar Menus ADICIONAIS
            CALTARIX_Stored_Procedure objStored = new CALTARIX_Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");

            // The extra module list uses the same connection, which stays open until the end of
            // the method.
            objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow drwLinha in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo;
                clsMenu_Esquema objMenu_Esquema = new clsMenu_Esquema(Util.Sessao.Sessao_Atual, objConexao);
                objMenu_Esquema.ID = Guid.Parse(drwLinha["menes_id"].ToString());
                // Rows whose schema fails to load are skipped without adding a node.
                if (objMenu_Esquema.Carregar())
                {
                    _NovoNodo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { objMenu_Esquema.Nome }, null }) as TreeListNode;
                    // Additional modules always use image 104 and are always expanded.
                    _NovoNodo.ImageIndex = 104;
                    _NovoNodo.SelectImageIndex = 104;
                    _NovoNodo.StateImageIndex = 104;

                    foreach (clsMenu objMenu in objMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(mdiPrincipal, _NovoNodo, objMenu);

                    }

                    _NovoNodo.Expanded = true;
                }
            }

            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Depois), new Object[] { mdiPrincipal });
            objStored = null;
            objConexao.Fechar(); objConexao = null;
        }

        /// <summary>
        /// Adds one node for objMenu under objNode_Pai and then recurses into its submenus, giving
        /// a depth-first copy of the menu hierarchy.
        /// </summary>
        internal static void treeList_Menu_Carregar_Recursivo(mdiPrincipal mdiPrincipal, TreeListNode objNode_Pai, clsMenu objMenu)
        {

            DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo;
            string sNamespace = string.Empty;
            string sPagina = string.Empty;
            // The target page is preferred, then the alternative page; with neither, the node has
            // an empty form and acts as a folder.
            if (null != objMenu.Pagina_Alvo)
            {
                sPagina = objMenu.Pagina_Alvo.Pagina;
                sNamespace = objMenu.Pagina_Alvo.Namespace;
            }
            else
            {
                if (null != objMenu.Pagina_Alternativa)
                {
                    sPagina = objMenu.Pagina_Alternativa.Pagina;
                    sNamespace = objMenu.Pagina_Alternativa.Namespace;
                }
                else
                {
                    sPagina = string.Empty;
                    sNamespace = string.Empty;
                }
            }

            string sDescricao;

            try
            {
                // The description is looked up for the current UI culture; any failure in that
                // lookup falls back to the "pt-BR" entry, which must exist or the exception
                // propagates.
                sDescricao = objMenu.Descricao[CultureInfo.CurrentUICulture.ToString()].Nome;
            }
            catch
            {
                sDescricao = objMenu.Descricao["pt-BR"].Nome;
            }


            // Node data has two values here, caption and namespace, so column 2 has no menu ID and
            // the favorites items are not offered for these nodes.
            _NovoNodo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { sDescricao, sNamespace }, objNode_Pai }) as TreeListNode;
            _NovoNodo.Tag = sPagina;

            // An empty form name means a folder, shown with image 34; otherwise the menu's icon ID
            // is used, or 35 if it does not parse.
            if (string.IsNullOrEmpty(_NovoNodo.Tag.ToString()))
            {
                _NovoNodo.ImageIndex = 34;
                _NovoNodo.SelectImageIndex = 34;
                _NovoNodo.StateImageIndex = 34;
            }
            else
            {
                int iImageIndex = 35;
                {
                    if (short.TryParse(objMenu.Icone_ID, out short iImageIndex_Temp)) { iImageIndex = iImageIndex_Temp; }
                }
                _NovoNodo.ImageIndex = iImageIndex;
                _NovoNodo.SelectImageIndex = iImageIndex;
                _NovoNodo.StateImageIndex = iImageIndex;
            }

            // Without access the node is tagged "DISABLE" and its submenus are not loaded at all,
            // so the whole branch below it is cut off.
            if (Util.Logon.Possui_Acesso(objMenu))
            {
                foreach (clsMenu _Sub_Menu in objMenu.Menus)
                {
                    treeList_Menu_Carregar_Recursivo(mdiPrincipal, _NovoNodo, _Sub_Menu);
                }
            }
            else
            {
                _NovoNodo.Tag = "DISABLE";
            }
        }
        #endregion

        /// <summary>
        /// Used with Control.Invoke to run the configure steps on the UI thread.
        /// </summary>
        private delegate void delegate_Invoke_treeList_Menu(mdiPrincipal mdiPrincipal);

        /// <summary>
        /// Used with Control.Invoke so appended nodes are created on the UI thread and returned to
        /// the worker.
        /// </summary>
        private delegate DevExpress.XtraTreeList.Nodes.TreeListNode delegate_Invoke_treeList_Menu_AppendNode(mdiPrincipal mdiPrincipal, object nodeData, DevExpress.XtraTreeList.Nodes.TreeListNode parentNodeId);

        #region Rotina Nova

        /// <summary>
        /// Builds the tree from flat row sets instead of schema objects: a favorites root filled
        /// from its own stored procedure, then one root per module whose rows are nested by their
        /// dotted classification.
        /// </summary>
        internal static void treeList_Menu_Carregar_Novo(mdiPrincipal mdiPrincipal)
        {
            //Conectar ao BD
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Runs on the worker thread, so this and every later tree change below goes through
            // Invoke.
            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Antes), new Object[] { mdiPrincipal });

            //Carregar Itens Favoritos

            try
            {
                //Favoritos
                DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo_Favoritos;

                // The favorites root gets three empty-ish values and a null Tag, so it can't be
                // clicked to open anything and gets no context items.
                _NovoNodo_Favoritos = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { Mensagens_Telas.mdiPrincipal___Meus_Favoritos, string.Empty, string.Empty }, null }) as TreeListNode;
                Definir_Imagem_Nodo(mdiPrincipal, _NovoNodo_Favoritos, 141);

                CALTARIX_Stored_Procedure objStored = new CALTARIX_Stored_Procedure("sp_mdiPrincipal_Inicializar_TreeList_Favoritos");

                // The stored procedure receives the UI culture for the captions and the logged-in
                // user's ID to select that user's favorites.
                objStored.Adicionar_Parametro("@cultura", SqlDbType.VarChar, CultureInfo.CurrentUICulture.ToString(), false);
                objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Util.Logon.Usuario_Logado.ID, false);

                //Efetuar chamamda SP
                objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                foreach (DataRow drwLinha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo;

                    string sForm, sNamespace;

                    // Same page choice as the recursive loader: principal page, then alternative
                    // page, else an empty form name.
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(drwLinha["Pag_Principal_Alvo"].ToString()))
                    {
                        //Não Tem Principal
                        if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(drwLinha["Pag_Alternativa_Alvo"].ToString()))
                        {
                            sForm = string.Empty;
                            sNamespace = string.Empty;
                        }
                        else
                        {
                            sForm = drwLinha["Pag_Alternativa_Alvo"].ToString();
                            sNamespace = drwLinha["Pag_Alternativa_Namespace"].ToString();
                        }
                    }
                    else
                    {
                        sForm = drwLinha["Pag_Principal_Alvo"].ToString();
                        sNamespace = drwLinha["Pag_Principal_Namespace"].ToString();
                    }

                    string sDescricao;

                    sDescricao = drwLinha["Descricao"].ToString();

                    // When the localized description is blank, the Portuguese description column
                    // is used instead.
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sDescricao))
                        sDescricao = drwLinha["Descricao_PT_BR"].ToString();

                    // Favorites always hang directly under the favorites root, regardless of where
                    // the entry sits in its module.
                    _NovoNodo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { sDescricao, sNamespace, drwLinha["awrmn_id"].ToString() }, _NovoNodo_Favoritos }) as TreeListNode;
                    mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo.Tag = sForm; });
                    int iImageIndex = 35;
                    {
                        if (short.TryParse(drwLinha["awrmn_icon_id"].ToString(), out short iImageIndex_Temp)) { iImageIndex = iImageIndex_Temp; }
                    }
                    Definir_Imagem_Nodo(mdiPrincipal, _NovoNodo, iImageIndex);

                    // The entry is disabled only when both the direct and the group access columns
                    // are 0; a nonzero value in either keeps the form name in the Tag.
                    if ((Convert.ToInt32(drwLinha["Acesso_Direto"]) == 0) && (Convert.ToInt32(drwLinha["Acesso_Grupo"]) == 0))
                    {
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo.Tag = "DISABLE"; });
                    }
                }

                //Carregar Menus 
                List<string> ar_Modulos_ID = new List<string>();
                // The fixed IDs come first, then the additional module IDs from the stored
                // procedure, so root nodes appear in that order after favorites.
                ar_Modulos_ID.Add("10000000-0000-0000-0000-000000000000"); //Favoritos
                ar_Modulos_ID.Add("20000000-0000-0000-0000-000000000000");
                ar_Modulos_ID.Add("00000000-0000-0000-0000-000000000000");

                objStored = new CALTARIX_Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");
                objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                foreach (DataRow drwLinha in objStored.Retorno_DataSet.Tables[0].Rows)
                    ar_Modulos_ID.Add(drwLinha["menes_id"].ToString());

                foreach (String sModulo in ar_Modulos_ID)
                {
                    // Returns all menu rows of one module for the current culture and user; the
                    // module's own name and icon are read from the first row.
                    DataSet _Dados = clsMenu_Esquema.Pegar_Menus_Completo(objConexao, sModulo, CultureInfo.CurrentUICulture.ToString(), Util.Logon.Usuario_Logado.ID);

                    DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo_Modulo;

                    // Assumes at least one row; an empty table makes Rows[0] throw, and the outer
                    // catch then shows the error and ends the whole load.
                    _NovoNodo_Modulo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { _Dados.Tables[0].Rows[0]["menes_nome"].ToString(), string.Empty, string.Empty }, null }) as TreeListNode;
                    int iImageIndex_Modulo = 104;
                    {
                        if (short.TryParse(_Dados.Tables[0].Rows[0]["menes_icon_id"].ToString(), out short iImageIndex_Temp)) { iImageIndex_Modulo = iImageIndex_Temp; }
                    }
                    Definir_Imagem_Nodo(mdiPrincipal, _NovoNodo_Modulo, iImageIndex_Modulo);

                    // Maps each classification string to its node so children can find their
                    // parent; it is rebuilt for every module, so lookups never cross modules.
                    Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> cl_Nodes = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();

                    foreach (DataRow drwLinha in _Dados.Tables[0].Rows)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo_Pai;
                        DevExpress.XtraTreeList.Nodes.TreeListNode _NovoNodo;

                        // A classification with no dot, such as "3", is a top-level item under the
                        // module node; "3.1" is placed under the node stored for "3".
                        if (drwLinha["awrmn_classificacao"].ToString().IndexOf('.') < 0)
                        {
                            _NovoNodo_Pai = _NovoNodo_Modulo;
                        }
                        else
                        {
                            string sClassificacao_Pai = Pegar_Classificacao_Pai(drwLinha["awrmn_classificacao"].ToString());
                            // The parent row must come before its children in the result set; a
                            // missing parent makes the dictionary lookup throw and stops loading.
                            _NovoNodo_Pai = cl_Nodes[sClassificacao_Pai];
                        }

                        string sForm, sNamespace;

                        if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(drwLinha["Pag_Principal_Alvo"].ToString()))
                        {
                            //Não Tem Principal
                            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(drwLinha["Pag_Alternativa_Alvo"].ToString()))
                            {
                                sForm = string.Empty;
                                sNamespace = string.Empty;
                            }
                            else
                            {
                                sForm = drwLinha["Pag_Alternativa_Alvo"].ToString();
                                sNamespace = drwLinha["Pag_Alternativa_Namespace"].ToString();
                            }
                        }
                        else
                        {
                            sForm = drwLinha["Pag_Principal_Alvo"].ToString();
                            sNamespace = drwLinha["Pag_Principal_Namespace"].ToString();
                        }

                        string sDescricao;

                        sDescricao = drwLinha["Descricao"].ToString();

                        if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sDescricao))
                            sDescricao = drwLinha["Descricao_PT_BR"].ToString();

                        _NovoNodo = mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new Object[] { mdiPrincipal, new object[] { sDescricao, sNamespace, drwLinha["awrmn_id"].ToString() }, _NovoNodo_Pai }) as TreeListNode;
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo.Tag = sForm; });

                        // Items with no form are treated as folders and get image 34; the others
                        // use their icon ID, or 35 if it does not parse.
                        if (string.IsNullOrEmpty(sForm))
                        {
                            Definir_Imagem_Nodo(mdiPrincipal, _NovoNodo, 34);
                        }
                        else
                        {
                            int iImageIndex = 35;
                            {
                                if (short.TryParse(drwLinha["awrmn_icon_id"].ToString(), out short iImageIndex_Temp)) { iImageIndex = iImageIndex_Temp; }
                            }
                            Definir_Imagem_Nodo(mdiPrincipal, _NovoNodo, iImageIndex);
                        }

                        if ((Convert.ToInt32(drwLinha["Acesso_Direto"]) == 0) && (Convert.ToInt32(drwLinha["Acesso_Grupo"]) == 0))
                        {
                            mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo.Tag = "DISABLE"; });
                        }

                        // A repeated classification replaces the earlier entry, so later children
                        // attach to the most recent node with that code.
                        if (cl_Nodes.ContainsKey(drwLinha["awrmn_classificacao"].ToString()))
                            cl_Nodes.Remove(drwLinha["awrmn_classificacao"].ToString());

                        cl_Nodes.Add(drwLinha["awrmn_classificacao"].ToString(), _NovoNodo);

                    }

                    // As in the older loader, the first two fixed module IDs stay collapsed and
                    // all other modules are expanded.
                    if ((sModulo != "10000000-0000-0000-0000-000000000000") && (sModulo != "20000000-0000-0000-0000-000000000000"))
                        mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo_Modulo.Expanded = true; });

                    // The favorites root is expanded inside the module loop, so it is set again
                    // after each module.
                    mdiPrincipal.treeList_Menu.Invoke((MethodInvoker)delegate { _NovoNodo_Favoritos.Expanded = true; });
                }

            }
            catch (Exception ex)
            {
                // Any failure here ends the rest of the load, but the nodes added so far remain
                // and the tree is still shown below.
                Util.Mensagem.Exibir_Erro(string.Format("{0}\n\n{1}", Mensagens_Telas.mdiPrincipal___Menu_Erro_Inicializar, ex.Message));
            }


            mdiPrincipal.treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Depois), new Object[] { mdiPrincipal });
            objConexao.Fechar();
        }

        /// <summary>
        /// Sets all three image indexes together on the UI thread, so the node shows the same icon
        /// whether selected or not.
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
        /// Drops the last dot-separated segment of a classification. For "1.2.3" the loop builds
        /// "1.2." and CALTARIX_Pegar_Esquerda is called with 3, one less than that length; it is
        /// only called for values containing a dot.
        /// </summary>
        private static string Pegar_Classificacao_Pai(string sClassificacao)
        {
            string[] ar_Classificacao = sClassificacao.Split('.');
            string sClassificacao_Pai = string.Empty;
            for (int i = 0; i < ar_Classificacao.Length - 1; i++)
            {
                sClassificacao_Pai += ar_Classificacao[i] + ".";
            }
            return sClassificacao_Pai.CALTARIX_Pegar_Esquerda(sClassificacao_Pai.Length - 1);
        }
        #endregion Rotina Nova
    }
}
