/*
 * Builds the query-explorer tree of schemas, folders and queries, handles its context-menu
 * actions, and runs stored queries into grids, pivots and files. Loading has two phases.
 * Montar_treeList_SQL reads the database into SQLQuery_Treelist_No objects. Aplicar_treeList_SQL
 * then copies them into the control and puts each node's schema, menu and query IDs in three
 * hidden columns. The menu handlers classify the clicked node from those columns and change
 * folders through the folder objects. They refresh through the caller's action, or by a reload in
 * the mode kept in the control's Tag. Other helpers rank query lists by access, fill parameters
 * into stored T-SQL, and show or export the results.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ext_Grid = BriveVan.Componentes.Extensoes.ExtGridView;
using Ext_Image = BriveVan.Componentes.Extensoes.ExtImage;
using Resources_16 = CALTARIX.Resources.Icones_16;
using Resources_32 = CALTARIX.Resources.Icones_32;
using c = BriveVan.Objetos;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// Every member is static and the class keeps no per-call state. The only shared field is the
    /// cached default-access icon, which Pegar_Icone_SYS_Default fills on first use and every later
    /// row reuses.
    /// </summary>
    public class SQLQuery_Util
    {
        /// <summary>
        /// Plain node model with no link to the control, so the whole tree can be built before the
        /// control is touched. The three ID strings default to empty. Gerenciar_PopupMenu and the
        /// Pode_ checks treat blank column text as a missing level, so a node with an unset ID is
        /// read as the shallower type.
        /// </summary>
        public class SQLQuery_Treelist_No
        {
            public string Descricao { get; set; } = string.Empty;

            public string Esquema_ID { get; set; } = string.Empty;
            public string Menu_ID { get; set; } = string.Empty;
            public string Consulta_ID { get; set; } = string.Empty;

            public int ImageIndex { get; set; }
            public int SelectImageIndex { get; set; }
            public int StateImageIndex { get; set; }

            public bool Expandido { get; set; }
            public object Tag { get; set; }

            /// <summary>
            /// Child order is display order, because treeList_SQL_Aplicar_Recursivo appends
            /// children in list order.
            /// </summary>
            public List<SQLQuery_Treelist_No> Filhos { get; } = new List<SQLQuery_Treelist_No>();
        }

        /// <summary>
        /// Stored in the Tag of each popup item, because the click handlers receive only the item.
        /// All items of one menu share the same instance, so they act on the same node and refresh
        /// action.
        /// </summary>
        private class SQLQuery_Treelist_Popup_Contexto
        {
            public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; set; }
            /// <summary>
            /// When this is null, Atualizar_TreeList reloads the tree itself from the control's
            /// Tag.
            /// </summary>
            public Action Atualizar_TreeList { get; set; }
        }

        /// <summary>
        /// Used only for comparisons inside Gerenciar_PopupMenu. The numeric values play no part in
        /// any decision.
        /// </summary>
        private enum eTreeList_Tipo_Node
        {
            Desconhecido = -1,
            Esquema = 0,
            Pasta = 1,
            Consulta = 2
        }

        #region Constantes

        /// <summary>
        /// Defaults for the optional parameters of the second Exibir_Tela_Cheia overload.
        /// cntPadrao_Qtde_Colunas_Visiveis is also the column count both Processar_Consulta_Resumo
        /// overloads start from, kept when a query stores zero or less.
        /// </summary>
        public const bool cntAparencia_Exibir_AutoFiltro = true;
        public const bool cntAparencia_Exibir_LinhaHorizontal = true;
        public const bool cntAparencia_Exibir_LinhaVertical = false;
        public const bool cntAparencia_Exibir_PainelBusca = true;
        public const bool cntAparencia_Exibir_PainelGrupo = true;
        public const bool cntAparencia_LarguraAuto = false;
        public const bool cntAparencia_Zebrar = true;
        public const int cntPadrao_Qtde_Colunas_Visiveis = 20;

        /// <summary>
        /// The three schema IDs are compared as parsed GUIDs in the tree code and as exact text in
        /// _Ajustar_Icones. They are also written literally into the SQL of the query-list methods,
        /// so a change here must be repeated in those string literals.
        /// </summary>
        public const string cntEsquema_Sistema = "00000000-0000-0000-0000-000000000000";
        public const string cntEsquema_Empresa = "11111111-1111-1111-1111-111111111111";
        public const string cntEsquema_Usuario = "22222222-2222-2222-2222-222222222222";

        /// <summary>
        /// Nodes of the automation schema start collapsed. Its folders cannot be created, renamed
        /// or deleted from the menu, but new queries can still be placed in them.
        /// </summary>
        public const string cntEsquema_Procedimentos_Automacao = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        public const string cntPasta_Procedimentos_Automacao_Disparador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        public const string cntPasta_Procedimentos_Automacao_Importador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000002";
        public const string cntPasta_Procedimentos_Automacao_Email = "AAAAAAAA-AAAA-AAAA-AAAA-000000000003";
        public const string cntPasta_Procedimentos_Automacao_Fluxo = "AAAAAAAA-AAAA-AAAA-AAAA-000000000004";
        public const string cntPasta_Procedimentos_Automacao_Dashboard = "AAAAAAAA-AAAA-AAAA-AAAA-000000000005";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Clientes = "AAAAAAAA-AAAA-AAAA-AAAA-000000000006";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Pedidos = "AAAAAAAA-AAAA-AAAA-AAAA-000000000007";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Orcamentos = "AAAAAAAA-AAAA-AAAA-AAAA-000000000008";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Item_Pedido_Compra = "AAAAAAAA-AAAA-AAAA-AAAA-000000000009";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Vendedores = "AAAAAAAA-AAAA-AAAA-AAAA-000000000010";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Produtos = "AAAAAAAA-AAAA-AAAA-AAAA-000000000011";
        public const string cntPasta_Procedimentos_Automacao_Etiquetas = "AAAAAAAA-AAAA-AAAA-AAAA-000000000012";

        /// <summary>
        /// cntQtde_Consultas_Recentes is the TOP count of the recent-queries CTE.
        /// cntTamanho_Nome_Pasta is the name limit that both folder creation and renaming check
        /// after trimming.
        /// </summary>
        public const int cntQtde_Consultas_Recentes = 30;
        public const int cntTamanho_Nome_Pasta = 60;

        public const int cnt_TreeList_Col_Esquema = 1;
        public const int cnt_TreeList_Col_Menu = 2;
        public const int cnt_TreeList_Col_Consulta = 3;

        /// <summary>
        /// Every special ID starts with "#". The popup and the Pode_ checks test only that first
        /// character to recognise quick-access entries. Pegar_Consulta_Aceso_Rapido compares the
        /// full strings, so a tag must match one of these exactly to run a query.
        /// </summary>
        public const string cnt_TreeList_Item_Especial_Root = "#ESPECIAL_ROOT";
        public const string cnt_TreeList_Item_Todos_Geral = "#ESPECIAL_TODOS_GERAL";
        public const string cnt_TreeList_Item_Todos_Empresa = "#ESPECIAL_TODOS_EMPRESA";
        public const string cnt_TreeList_Item_Todos_Usuario = "#TESPECIAL_ODOS_USUARIO";
        public const string cnt_TreeList_Item_Favoritos = "#ESPECIAL_FAVORITOS";
        public const string cnt_TreeList_Item_Recentes = "#ESPECIAL_RECENTE";
        #endregion

        private static Image myIcone_SYS_Default;

        #region Principais Métodos TreeList

        /// <summary>
        /// Opens a load that treeList_SQL_Configurar_Depois must close. It hides the control,
        /// clears its nodes and calls BeginUnboundLoad last. The control must already have its
        /// description column at index 0, because that column's filter condition is set by index
        /// before the helper columns are added.
        /// </summary>
        private static void treeList_SQL_Configurar_Antes(DevExpress.XtraTreeList.TreeList treeList_SQL)
        {
            treeList_SQL.Caption = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Caption;
            treeList_SQL.Visible = false;
            // Keeps an image list the caller already set, and creates one only when none is set.
            if (treeList_SQL.SelectImageList == null) treeList_SQL.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            treeList_SQL.OptionsBehavior.Editable = false;
            treeList_SQL.OptionsBehavior.EnableFiltering = true;
            treeList_SQL.OptionsView.ShowAutoFilterRow = false;
            treeList_SQL.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList_SQL.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            treeList_SQL.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList_SQL.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_SQL.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            // Only the nodes are cleared. Columns survive reloads, which is why
            // Criar_Coluna_Auxiliar looks for existing field names before adding.
            treeList_SQL.Nodes.Clear();

            // Hidden helper columns hold the schema, menu and query IDs at positions 1, 2 and 3,
            // matching cnt_TreeList_Col_Esquema, _Menu and _Consulta; the node type and every
            // popup action read these positions.
            Criar_Coluna_Auxiliar(treeList_SQL, "esquema_id");
            Criar_Coluna_Auxiliar(treeList_SQL, "menu_id");
            Criar_Coluna_Auxiliar(treeList_SQL, "consulta_id");

            // Nodes appended between here and EndUnboundLoad in Configurar_Depois are not laid out
            // one by one, and the control stays hidden meanwhile.
            treeList_SQL.BeginUnboundLoad();
        }

        /// <summary>
        /// New columns go at the end of the collection. They land at positions 1 to 3 only if the
        /// description column is the only column on the first load. Any extra designer column would
        /// shift them away from the index constants.
        /// </summary>
        private static void Criar_Coluna_Auxiliar(DevExpress.XtraTreeList.TreeList treeList_SQL, string sCampo)
        {
            // Skips a column already present so repeated loads of the same tree do not add
            // duplicate ID columns.
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn objColuna_Existente in treeList_SQL.Columns)
            {
                if (objColuna_Existente.FieldName == sCampo) return;
            }

            DevExpress.XtraTreeList.Columns.TreeListColumn objColuna = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            objColuna.Caption = sCampo;
            objColuna.FieldName = sCampo;
            treeList_SQL.Columns.Add(objColuna);
        }

        /// <summary>
        /// Must run exactly once after each Configurar_Antes, because every BeginUnboundLoad needs
        /// its own EndUnboundLoad before the control redraws normally.
        /// </summary>
        private static void treeList_SQL_Configurar_Depois(DevExpress.XtraTreeList.TreeList treeList_SQL)
        {
            treeList_SQL.EndUnboundLoad();
            treeList_SQL.Visible = true;
        }

        /// <summary>
        /// The database phase finishes before the control is touched. If Montar_treeList_SQL
        /// throws, the tree keeps its previous nodes and visibility instead of being left cleared
        /// or hidden.
        /// </summary>
        public static void Carregar_treeList_SQL(DevExpress.XtraTreeList.TreeList treeList_SQL, bool bApenas_Pastas, List<SQLQuery_Treelist_Item> objItens_Especiais)
        {
            Aplicar_treeList_SQL(treeList_SQL, bApenas_Pastas, Montar_treeList_SQL(bApenas_Pastas, objItens_Especiais));
        }

        /// <summary>
        /// Builds the node model in memory without touching the control: quick-access entries
        /// first, under a "#" root, then one node per schema loaded from the stored procedure. The
        /// connection is closed even when a schema load fails.
        /// </summary>
        public static List<SQLQuery_Treelist_No> Montar_treeList_SQL(bool bApenas_Pastas, List<SQLQuery_Treelist_Item> objItens_Especiais)
        {
            // Top-level list. When the quick-access root exists it is added first, so it appears
            // above every schema.
            var root = new List<SQLQuery_Treelist_No>();

            CALTARIX.ConexaoSqlClient connSP = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // A null or empty list of special items produces no quick-access root at all.
                if (objItens_Especiais != null && objItens_Especiais.Count > 0)
                {
                    int iIcone_Especial = 123;
                    var esquemaEspeciais = new SQLQuery_Treelist_No
                    {
                        Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Acesso_Rapido,
                        Esquema_ID = cnt_TreeList_Item_Especial_Root,
                        ImageIndex = iIcone_Especial,
                        SelectImageIndex = iIcone_Especial,
                        StateImageIndex = iIcone_Especial,
                        Expandido = true
                    };
                    // The root is added to the list before its children exist. This works because
                    // Filhos is filled on the same object the list already references.
                    root.Add(esquemaEspeciais);

                    // Special items are copied without Tag or Expandido, so their nodes get a null
                    // Tag and no expansion flag.
                    foreach (var item in objItens_Especiais)
                    {
                        esquemaEspeciais.Filhos.Add(new SQLQuery_Treelist_No
                        {
                            Descricao = item.Descricao,
                            Esquema_ID = item.Coluna_Esquema_ID,
                            Menu_ID = item.Coluna_Menu_ID,
                            Consulta_ID = item.Coluna_Consulta_ID,
                            ImageIndex = item.ImageIndex,
                            SelectImageIndex = item.SelectImageIndex,
                            StateImageIndex = item.StateImageIndex
                        });
                    }
                }

                // Only the sqles_id column of each returned row is read. Each schema's names and
                // menus come from loading its schema object.
                CALTARIX.Stored_Procedure? objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_mdiPrincipal_treeList_SQL_Carregar");
                connSP.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

                foreach (System.Data.DataRow esquemaRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Every schema object gets the same open connection, which stays open until
                    // the finally closes it after the last schema.
                    var esquema = new c.clsConsulta_SQL_Menu_Esquema(Util.Sessao.Sessao_Atual, connSP);
                    // Guid.Parse throws on a malformed ID and aborts the whole build. The finally
                    // still closes the connection, and because nothing has reached the control
                    // yet, the visible tree is unchanged.
                    esquema.ID = Guid.Parse(esquemaRow["sqles_id"].ToString());

                    // A schema whose Carregar returns false is skipped with no node and no
                    // message.
                    if (esquema.Carregar())
                    {
                        string sEsquema_Desc;
                        try
                        {
                            // Falls back to the pt-BR description when the current UI culture has
                            // no entry, which the dictionary indexer reports by throwing; if pt-BR
                            // is missing too, the exception propagates.
                            sEsquema_Desc = esquema.Descricao[System.Globalization.CultureInfo.CurrentUICulture.ToString()].Nome;
                        }
                        catch
                        {
                            sEsquema_Desc = esquema.Descricao["pt-BR"].Nome;
                        }

                        int iIcone_Esquema = 94;
                        var esquemaNode = new SQLQuery_Treelist_No
                        {
                            Descricao = sEsquema_Desc,
                            Esquema_ID = esquema.ID.ToString(),
                            ImageIndex = iIcone_Esquema,
                            SelectImageIndex = iIcone_Esquema,
                            StateImageIndex = iIcone_Esquema,
                            Expandido = esquema.ID.ToString().ToUpper() != cntEsquema_Procedimentos_Automacao.ToUpper()
                        };
                        root.Add(esquemaNode);

                        // Monta menus do esquema
                        foreach (var menu in esquema.Menus)
                        {
                            treeList_SQL_Montar_Recursivo(esquemaNode, menu, bApenas_Pastas);
                        }
                    }
                }
            }
            finally
            {
                connSP.Fechar();
            }

            return root;
        }

        /// <summary>
        /// Adds a folder node under objNo_Pai, then its queries (unless only folders are shown),
        /// then its subfolders recursively, so queries appear before subfolders at each level.
        /// </summary>
        private static void treeList_SQL_Montar_Recursivo(SQLQuery_Treelist_No objNo_Pai, c.clsConsulta_SQL_Menu objMenu, bool bApenas_Pastas)
        {
            // The query list is read before the mode check because both branches need it. In
            // folders-only mode its count decorates the folder name. Otherwise its items become
            // child nodes.
            List<c.clsConsulta_SQL> objConsultas_SQL = objMenu.Pegar_Consultas_SQL();

            // Descrição da pasta no idioma atual
            string sMenu_Desc;
            try
            {
                sMenu_Desc = objMenu.Descricao[System.Globalization.CultureInfo.CurrentUICulture.ToString()].Nome;
            }
            catch
            {
                sMenu_Desc = objMenu.Descricao["pt-BR"].Nome;
            }

            // Exibindo apenas pastas, adiciona a contagem de consultas ao texto da pasta
            if (bApenas_Pastas)
            {
                // Example: a folder "Vendas" with 3 queries is shown as "Vendas  (3)"; a folder
                // with none keeps its bare name.
                if (objConsultas_SQL.Count > 0) sMenu_Desc = sMenu_Desc + "  (" + objConsultas_SQL.Count.ToString() + ")";
            }

            int iIcone_Menu = 34;
            var menuNode = new SQLQuery_Treelist_No
            {
                Descricao = sMenu_Desc,
                Esquema_ID = objMenu.Menu_SQL_Esquema.ID.ToString(),
                Menu_ID = objMenu.ID,
                ImageIndex = iIcone_Menu,
                SelectImageIndex = iIcone_Menu,
                StateImageIndex = iIcone_Menu,
                Tag = string.Empty
            };
            objNo_Pai.Filhos.Add(menuNode);

            // Adiciona as consultas deste menu (só se não for só pastas)
            if (!bApenas_Pastas)
            {
                foreach (c.clsConsulta_SQL objConsulta in objConsultas_SQL)
                {
                    // Each query is loaded on its own before its Nome is read, so a folder with n
                    // queries makes n loads in the full mode.
                    objConsulta.Carregar();
                    int iIcone_Consulta = 101;
                    menuNode.Filhos.Add(new SQLQuery_Treelist_No
                    {
                        Descricao = objConsulta.Nome,
                        Esquema_ID = objMenu.Menu_SQL_Esquema.ID.ToString(),
                        Menu_ID = objMenu.ID,
                        Consulta_ID = objConsulta.ID,
                        ImageIndex = iIcone_Consulta,
                        SelectImageIndex = iIcone_Consulta,
                        StateImageIndex = iIcone_Consulta,
                        Tag = objConsulta.ID
                    });
                }
            }

            // Subpastas (recursivo)
            foreach (c.clsConsulta_SQL_Menu subpasta in objMenu.Menus)
            {
                // Recursion depth equals folder nesting depth. The same mode flag is passed down,
                // so counts or query rows appear in the same way at every level.
                treeList_SQL_Montar_Recursivo(menuNode, subpasta, bApenas_Pastas);
            }
        }

        public static void Aplicar_treeList_SQL(DevExpress.XtraTreeList.TreeList treeList_SQL, bool bApenas_Pastas, List<SQLQuery_Treelist_No> objNos)
        {
            // Stores the folders-only mode on the control so Atualizar_TreeList can rebuild in the
            // same mode later.
            treeList_SQL.Tag = bApenas_Pastas;

            // Configurar_Antes hides the control and opens an unbound load; the finally guarantees
            // EndUnboundLoad and visibility even if appending a node throws.
            treeList_SQL_Configurar_Antes(treeList_SQL);
            try
            {
                // Top-level models are appended with a null parent, which makes them root nodes.
                // Their children follow recursively.
                foreach (var no in objNos)
                {
                    treeList_SQL_Aplicar_Recursivo(treeList_SQL, null, no);
                }
            }
            finally
            {
                treeList_SQL_Configurar_Depois(treeList_SQL);
            }
        }

        private static void treeList_SQL_Aplicar_Recursivo(DevExpress.XtraTreeList.TreeList treeList_SQL, DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, SQLQuery_Treelist_No objNo)
        {
            // Cell values must stay in this order (description, schema, menu, query) to line up
            // with the column index constants.
            var node = treeList_SQL.AppendNode(new object[] {
                objNo.Descricao,
                objNo.Esquema_ID,
                objNo.Menu_ID,
                objNo.Consulta_ID
            }, objNode_Pai);

            node.Tag = objNo.Tag;
            node.ImageIndex = objNo.ImageIndex;
            node.SelectImageIndex = objNo.SelectImageIndex;
            node.StateImageIndex = objNo.StateImageIndex;

            foreach (var filho in objNo.Filhos)
            {
                treeList_SQL_Aplicar_Recursivo(treeList_SQL, node, filho);
            }

            // Expansion is applied after the children are appended, since a node with no children
            // yet has nothing to expand.
            if (objNo.Expandido) node.Expanded = true;
        }

        /// <summary>
        /// The caller's action takes precedence. Without one, Convert.ToBoolean turns a null Tag
        /// into false, so a cleared Tag rebuilds the full tree with queries instead of failing. The
        /// special items are fetched again on every rebuild, not reused from the previous load.
        /// </summary>
        private static void Atualizar_TreeList(SQLQuery_Treelist_Popup_Contexto objContexto)
        {
            if (objContexto.Atualizar_TreeList != null)
            {
                objContexto.Atualizar_TreeList();
            }
            else
            {
                // The control is reached through the stored node, so the context needs a node even
                // when no action is supplied.
                var treeList = objContexto.Node.TreeList;

                // Without a caller-supplied refresh, the tree is rebuilt from the folders-only
                // flag stored in its Tag by Aplicar_treeList_SQL, so that Tag must still hold that
                // boolean.
                Carregar_treeList_SQL(treeList, Convert.ToBoolean(treeList.Tag), SQLQuery_Treelist_Item.Pegar_Itens_Especiais());
            }
        }

        #endregion

        #region PopupMenu
        /// <summary>
        /// Adds items to the menu DevExpress is about to show. For menus that are not node menus,
        /// such as column or empty-area menus, nothing is added. All items built here share one
        /// context holding the focused node and actionAtualizar_TreeList.
        /// </summary>
        public static void Gerenciar_PopupMenu(DevExpress.XtraTreeList.TreeList treeList_SQL, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e, Action actionAtualizar_TreeList)
        {
            if (e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu)
            {
                // Focus moves to the right-clicked node first so that the type checks below and
                // later refreshes refer to the node under the cursor.
                treeList_SQL.FocusedNode = ((DevExpress.XtraTreeList.Menu.TreeListNodeMenu)e.Menu).Node;

                // Descobre o tipo do item
                eTreeList_Tipo_Node objTeeList_Tipo_Node;
                // The node type is inferred from which hidden column holds text, checked from most
                // specific to least: a query row also carries menu and schema IDs, so testing the
                // menu column first would misclassify queries as folders.
                if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Consulta)))
                    objTeeList_Tipo_Node = eTreeList_Tipo_Node.Consulta;
                else if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Menu)))
                    objTeeList_Tipo_Node = eTreeList_Tipo_Node.Pasta;
                else if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)))
                    objTeeList_Tipo_Node = eTreeList_Tipo_Node.Esquema;
                else
                    objTeeList_Tipo_Node = eTreeList_Tipo_Node.Desconhecido;

                // Habilita itens com base no tipo
                bool pode_criar_pasta = objTeeList_Tipo_Node == eTreeList_Tipo_Node.Esquema || objTeeList_Tipo_Node == eTreeList_Tipo_Node.Pasta;
                bool pode_excluir = objTeeList_Tipo_Node == eTreeList_Tipo_Node.Pasta;
                bool pode_criar_query = objTeeList_Tipo_Node == eTreeList_Tipo_Node.Pasta;

                // Quick-access entries carry a schema ID starting with "#", so this check must
                // come before Guid.Parse below, which would throw on those values.
                if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema), 1) == "#")
                {
                    pode_criar_pasta = false;
                    pode_excluir = false;
                    pode_criar_query = false;
                }
                else
                {
                    // Guid.Parse throws if the schema column is empty; a node reaching here with
                    // Desconhecido type and no schema text would raise instead of showing a menu.
                    if (Guid.Parse(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Sistema))
                    {
                        pode_criar_pasta = false;
                        pode_excluir = false;
                        pode_criar_query = false;
                    }
                    else if (Guid.Parse(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Procedimentos_Automacao))
                    {
                        pode_criar_pasta = false;
                        pode_excluir = false;
                    }
                }

                SQLQuery_Treelist_Popup_Contexto objContexto = new SQLQuery_Treelist_Popup_Contexto()
                {
                    Node = treeList_SQL.FocusedNode,
                    Atualizar_TreeList = actionAtualizar_TreeList
                };

                // Novo menu
                if (pode_criar_pasta)
                {
                    DevExpress.Utils.Menu.DXMenuItem itemNovaPasta = new DevExpress.Utils.Menu.DXMenuItem("Nova Pasta", PopupMenu_Nova_Pasta);
                    itemNovaPasta.Image = Resources_16.Pasta_Adicionar;
                    itemNovaPasta.Enabled = true;
                    itemNovaPasta.Tag = objContexto;
                    e.Menu.Items.Add(itemNovaPasta);
                }

                // Renomear
                if (Pode_Renomear_Pasta(treeList_SQL.FocusedNode))
                {
                    DevExpress.Utils.Menu.DXMenuItem itemRenomear = new DevExpress.Utils.Menu.DXMenuItem("Renomear Pasta (F2)", PopupMenu_Renomear_Pasta);
                    itemRenomear.Image = Resources_16.Editar;
                    itemRenomear.Enabled = true;
                    itemRenomear.Tag = objContexto;
                    e.Menu.Items.Add(itemRenomear);
                }

                if (pode_excluir)
                {
                    DevExpress.Utils.Menu.DXMenuItem itemExcluirPasta = new DevExpress.Utils.Menu.DXMenuItem("Excluir Pasta", PopupMenu_Excluir_Pasta);
                    itemExcluirPasta.Image = Resources_16.Pasta_Remover;
                    itemExcluirPasta.Enabled = true;
                    itemExcluirPasta.Tag = objContexto;
                    e.Menu.Items.Add(itemExcluirPasta);
                }

                if (pode_criar_query)
                {
                    DevExpress.Utils.Menu.DXMenuItem itemNovaQuery = new DevExpress.Utils.Menu.DXMenuItem("Nova Consulta", PopupMenu_Nova_Query);
                    itemNovaQuery.Image = Resources_16.Novo;
                    // BeginGroup draws a separator above this item, which sets it apart from the
                    // folder actions.
                    itemNovaQuery.BeginGroup = true;
                    itemNovaQuery.Enabled = true;
                    itemNovaQuery.Tag = objContexto;
                    e.Menu.Items.Add(itemNovaQuery);
                }
            }
        }

        private static void PopupMenu_Nova_Pasta(object sender, EventArgs e)
        {
            string sNome_Pasta = "Nova Pasta";
            // The prompt starts with "Nova Pasta" filled in. Cancelling ends here, before any
            // check or write.
            if (!CALTARIX.Winforms.Util.Formularios.Exibir_Janela_TextEdit(Global.GlobalUtil.Titulo_Sistema, "Informe o nome da Nova Pasta", true, ref sNome_Pasta)) return;

            sNome_Pasta = sNome_Pasta.Trim();
            // The length check runs after trimming, so surrounding spaces do not count towards the
            // limit of cntTamanho_Nome_Pasta (60) characters.
            if (sNome_Pasta.Length > SQLQuery_Util.cntTamanho_Nome_Pasta)
            {
                Util.Mensagem.Exibir_Aviso($"O nome da pasta pode ter no máximo {SQLQuery_Util.cntTamanho_Nome_Pasta} caracteres.");
                return;
            }

            // The handler expects to be attached to an item built by Gerenciar_PopupMenu, whose
            // Tag holds the context with the right-clicked node.
            DevExpress.Utils.Menu.DXMenuItem itemNovaPasta = sender as DevExpress.Utils.Menu.DXMenuItem;
            SQLQuery_Treelist_Popup_Contexto objContexto = itemNovaPasta.Tag as SQLQuery_Treelist_Popup_Contexto;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = objContexto.Node;

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            // The permission check receives the new name and a description built from the schema
            // and parent-folder columns. A refusal ends the action with nothing saved.
            if (!objRestricoes.Validar(sNome_Pasta, "", "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Pasta()", "BI Explorer - Criação da Pasta: [" + sNome_Pasta + "] | Esquema de Consultas ID: [" + node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema) + "] | Pasta Pai ID: [" + node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu) + "]"))
                return;
            objRestricoes = null;

            c.clsConsulta_SQL_Menu objMenu = new c.clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // The same name is stored for each of these four cultures so the folder shows a
            // description whatever UI culture is active, matching the culture lookup with pt-BR
            // fallback used when reading.
            foreach (string sCultura in new string[] { "pt-BR", "en", "de", "es" })
            {
                objMenu.Descricao.Add(sCultura, new c.clsConsulta_SQL_Menu_Descricao()
                {
                    Cultura = new c.clsCultura() { ID = sCultura },
                    Nome = sNome_Pasta
                });
            }

            // The schema and parent folder are new objects that carry only the IDs read from the
            // node's hidden columns.
            c.clsConsulta_SQL_Menu_Esquema objEsquema = new c.clsConsulta_SQL_Menu_Esquema() { ID = Guid.Parse(node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema)) };
            c.clsConsulta_SQL_Menu objMenuPai = null;
            if (!string.IsNullOrWhiteSpace(node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu)))
            {
                objMenuPai = new c.clsConsulta_SQL_Menu() { ID = node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu) };
            }

            c.clsUsuario objUsuario = null;
            // Folders in the user schema are tied to the logged-in user; for other schemas
            // objUsuario stays null for both the duplicate check and the save.
            if (Guid.Parse(node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Usuario))
                objUsuario = Util.Logon.Usuario_Logado;

            // Duplicates are judged with the same schema, parent and user that the save uses, so
            // the check covers the level where the folder is about to be created.
            if (objMenu.Nome_Duplicado(sNome_Pasta, objEsquema, objMenuPai, objUsuario))
            {
                Util.Mensagem.Exibir_Aviso("Já existe uma pasta chamada \"" + sNome_Pasta + "\" neste mesmo nível. Escolha outro nome.");
                return;
            }

            // A node with a menu ID becomes the parent folder; a schema node with no menu ID gets
            // a top-level folder.
            if (objMenuPai != null)
                objMenu.Salvar(objEsquema, objMenuPai, objUsuario);
            else
                objMenu.Salvar(objEsquema, objUsuario);

            // Reached only after a successful save. Every early return above leaves the tree
            // untouched.
            Atualizar_TreeList(objContexto);
        }

        /// <summary>
        /// Only real folders qualify: a menu ID is required, a query ID excludes query rows, "#"
        /// quick-access entries are rejected before Guid.Parse, and the system and automation
        /// schemas are locked.
        /// </summary>
        public static bool Pode_Renomear_Pasta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
            if (treeListNode == null) return false;

            // A pasta precisa ter menu_id e não pode ser de consulta
            if (string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu))) return false;
            if (!string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Consulta))) return false;

            string sEsquemaGuid = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema);

            if (string.IsNullOrWhiteSpace(sEsquemaGuid)) return false;

            if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sEsquemaGuid, 1) == "#") return false; // Item especial

            // Reached only with non-blank text that does not start with "#". Text that is still
            // not a GUID makes Guid.Parse throw instead of returning false.
            Guid objEsquemaGuid = Guid.Parse(sEsquemaGuid);

            // Sistema bloqueado
            if (objEsquemaGuid == Guid.Parse(SQLQuery_Util.cntEsquema_Sistema)) return false;
            // Automação bloqueada
            if (objEsquemaGuid == Guid.Parse(SQLQuery_Util.cntEsquema_Procedimentos_Automacao)) return false;

            return true;
        }

        /// <summary>
        /// The admin branch takes precedence over a label ID. Example: query ID "ab12cd34-..." for
        /// an admin gives "SP_SQL_QRY_SISTEMA_AB12CD34"; the first 8 characters of the ID keep the
        /// name short.
        /// </summary>
        public static string Gerar_Nome_Stored_Procedure(string sID_Consulta, string sID_Etiqueta)
        {
            if (Util.Logon.IS_CALTARIX_Admin)
                return $"sp_SQL_QRY_Sistema_{CALTARIX.Funcoes.Texto.Pegar_Esquerda(sID_Consulta, 8)}".ToUpper();
            else if (!string.IsNullOrWhiteSpace(sID_Etiqueta))
                return $"sp_CALTARIX_Etiquetas_ID_{sID_Etiqueta}".ToUpper();
            else
                return $"sp_{Util.Logon.Empresa.ID_Customizacao}_{CALTARIX.Funcoes.Texto.Pegar_Esquerda(sID_Consulta, 8)}".ToUpper();
        }

        /// <summary>
        /// Same rules as Pode_Renomear_Pasta except that the automation schema is allowed, so
        /// queries can be placed in its folders while the folders themselves stay fixed.
        /// </summary>
        public static bool Pode_Receber_Consulta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
            if (treeListNode == null) return false;

            // Não pode estar no esquema Sistema (00000000-...) e deve ter menu_id preenchido
            if (string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu))) return false;
            if (!string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Consulta))) return false;

            string sEsquemaGuid = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema);

            if (string.IsNullOrWhiteSpace(sEsquemaGuid)) return false;

            if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sEsquemaGuid, 1) == "#") return false; // Item especial

            if (Guid.Parse(sEsquemaGuid) == Guid.Parse(SQLQuery_Util.cntEsquema_Sistema)) return false;

            return true;
        }

        /// <summary>
        /// Returns an empty string when neither the current culture nor pt-BR has a description,
        /// unlike the tree builders, which throw in that case.
        /// </summary>
        public static string Pegar_Nome_Pasta(c.clsConsulta_SQL_Menu objMenu)
        {
            BriveVan.Objetos.clsConsulta_SQL_Menu_Descricao objDesc;

            if (objMenu.Descricao.TryGetValue(System.Globalization.CultureInfo.CurrentUICulture.ToString(), out objDesc))
                return objDesc.Nome;

            if (objMenu.Descricao.TryGetValue("pt-BR", out objDesc))
                return objDesc.Nome;

            return string.Empty;
        }

        public static void Renomear_Pasta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, Action actionAtualizar_TreeList)
        {
            // Checked again here because this method is public and can be called without going
            // through the popup's filter.
            if (!Pode_Renomear_Pasta(treeListNode)) return;

            string sID_Pasta = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu);
            c.clsConsulta_SQL_Menu objMenu = new c.clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = sID_Pasta };

            // The folder is reloaded from the database. A folder deleted since the tree was built
            // is reported instead of renamed.
            if (!objMenu.Carregar())
            {
                Util.Mensagem.Exibir_Aviso("A pasta não foi encontrada. Atualize a árvore de consultas.");
                return;
            }

            // Empty when the folder has no description in the current culture or in pt-BR. In that
            // case the prompt below starts blank.
            string sNome_Antigo = Pegar_Nome_Pasta(objMenu);

            string sNome_Novo = sNome_Antigo;
            if (!CALTARIX.Winforms.Util.Formularios.Exibir_Janela_TextEdit(
                    Global.GlobalUtil.Titulo_Sistema,
                    "Informe o novo nome da Pasta",
                    true,
                    ref sNome_Novo))
            {
                return;
            }

            sNome_Novo = sNome_Novo.Trim();

            if (sNome_Novo.Length > SQLQuery_Util.cntTamanho_Nome_Pasta)
            {
                Util.Mensagem.Exibir_Aviso($"O nome da pasta pode ter no máximo {SQLQuery_Util.cntTamanho_Nome_Pasta} caracteres.");
                return;
            }

            // An unchanged name, compared after trimming, ends here before the permission check
            // and duplicate lookup, so nothing is saved or logged.
            if (sNome_Novo == sNome_Antigo) return;

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");

            if (!objRestricoes.Validar(sNome_Novo, sID_Pasta, "BriveVan.Consultas._SQLQuery.SQLQuery_Util.Renomear_Pasta()", "BI Explorer - Renomeação da Pasta: [" + sNome_Antigo + "] para [" + sNome_Novo + "] | Pasta ID: [" + sID_Pasta + "]")) return;
            objRestricoes = null;

            // Schema, parent and user are passed as null here, so the scope of this duplicate
            // check depends on the state of objMenu loaded above.
            if (objMenu.Nome_Duplicado(sNome_Novo, null, null, null))
            {
                Util.Mensagem.Exibir_Aviso("Já existe uma pasta chamada \"" + sNome_Novo + "\" neste mesmo nível. Escolha outro nome.");
                return;
            }

            try
            {
                // A failure is passed to Processar_Erro and the tree is not refreshed, so it still
                // shows the old name.
                objMenu.Renomear(sNome_Novo);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // The node and callback are wrapped in a context so the same refresh path is used as
            // from the popup menu.
            Atualizar_TreeList(new SQLQuery_Treelist_Popup_Contexto()
            {
                Node = treeListNode,
                Atualizar_TreeList = actionAtualizar_TreeList
            });
        }

        /// <summary>
        /// Thin adapter from the menu event to Renomear_Pasta. It passes on the right-clicked node
        /// and the refresh action stored in the item's context.
        /// </summary>
        private static void PopupMenu_Renomear_Pasta(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            SQLQuery_Treelist_Popup_Contexto objContexto = item.Tag as SQLQuery_Treelist_Popup_Contexto;

            Renomear_Pasta(objContexto.Node, objContexto.Atualizar_TreeList);
        }

        /// <summary>
        /// Builds Portuguese text with singular and plural forms. Example: (2, 1) gives "2
        /// subpastas e 1 consulta"; (0, 0) gives an empty string.
        /// </summary>
        private static string Descrever_Conteudo_Pasta(int iSubpastas, int iConsultas)
        {
            List<string> partes = new List<string>();
            if (iSubpastas == 1) partes.Add("1 subpasta");
            else if (iSubpastas > 1) partes.Add($"{iSubpastas} subpastas");
            if (iConsultas == 1) partes.Add("1 consulta");
            else if (iConsultas > 1) partes.Add($"{iConsultas} consultas");

            return string.Join(" e ", partes);
        }

        /// <summary>
        /// Steps run in this order: permission check, reload of the folder, content check,
        /// confirmation, database delete, and local node removal.
        /// </summary>
        private static void PopupMenu_Excluir_Pasta(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem itemExcluirPasta = sender as DevExpress.Utils.Menu.DXMenuItem;
            SQLQuery_Treelist_Popup_Contexto objContexto = itemExcluirPasta.Tag as SQLQuery_Treelist_Popup_Contexto;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = objContexto.Node;

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_SQLQRY_EXCLUIR");
            // The name sent to the permission check is the node's visible text. In folders-only
            // mode this text can include the "  (n)" count suffix added when the tree was built.
            if (!objRestricoes.Validar(
                    node.GetDisplayText(0),
                    node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu),
                    "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Pasta()",
                    "BI Explorer - Exclusão da Pasta: [" + node.GetDisplayText(0) +
                    "] | Esquema de Consultas ID: [" + node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema) + "]"))
                return;
            objRestricoes = null;

            c.clsConsulta_SQL_Menu objMenu = new c.clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu) };

            // If the folder cannot be loaded, the method ends without a message and the node stays
            // in the tree.
            if (objMenu.Carregar())
            {
                int iQtde_Subpastas = objMenu.Menus.Count;
                int iQtde_Consultas = objMenu.Pegar_Consultas_SQL().Count;

                // Only empty folders can be deleted; the contents are counted on the server after
                // loading, not from the tree's child nodes.
                if (iQtde_Subpastas > 0 || iQtde_Consultas > 0)
                {
                    Util.Mensagem.Exibir_Aviso($"Não é possível excluir uma pasta que possui conteúdo ({Descrever_Conteudo_Pasta(iQtde_Subpastas, iQtde_Consultas)}). Exclua ou mova o conteúdo primeiro.");
                    return;
                }

                // Confirmation is asked only after the content check, so the user is never asked
                // about a folder that cannot be deleted.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da pasta?") != DialogResult.Yes) return;

                try
                {
                    objMenu.Excluir();
                    // The node is removed locally without rebuilding the tree, and only after the
                    // database delete succeeds, because an exception jumps past this line.
                    node.TreeList.DeleteNode(node);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        private static void PopupMenu_Nova_Query(object sender, EventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            if (!objRestricoes.Validar("", "", "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Query()", "BI Explorer - Criação de Nova Consulta"))
                return;
            objRestricoes = null;

            // The busy indicator is started only after the permission check, so a refusal returns
            // without leaving it on.
            Util.Trabalho.Iniciar(true);

            DevExpress.Utils.Menu.DXMenuItem itemNovaPasta = sender as DevExpress.Utils.Menu.DXMenuItem;

            SQLQuery_Treelist_Popup_Contexto objContexto = itemNovaPasta.Tag as SQLQuery_Treelist_Popup_Contexto;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = objContexto.Node;

            c.clsConsulta_SQL_Menu objMenu = new c.clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // The parent folder object carries only the ID from the menu column of the
            // right-clicked folder.
            objMenu.ID = node.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu);

            frmDocumento_SQL_Editor form = new frmDocumento_SQL_Editor();
            form.ID = string.Empty;
            // The editor gets the refresh closure so the tree can be reloaded with the same
            // context when the new query is saved.
            form.Action_Atualizar_TreeList = () => Atualizar_TreeList(objContexto);
            form.Menu_Pai = objMenu;
            form.Show();
            form.Activate();
            // Show opens the editor without blocking, so the busy indicator stops as soon as the
            // editor appears, not when it closes.
            Util.Trabalho.Descansar();
        }
        #endregion

        #region Rotinas Diversas
        /// <summary>
        /// Passes the query's stored title, layout IDs, column count and appearance flags to the
        /// general overload.
        /// </summary>
        public static void Exibir_Tela_Cheia(c.clsConsulta_SQL objConsulta, Action OnFecharForm, DataTable dsDados)
        {
            Exibir_Tela_Cheia(
                sTitulo: objConsulta.Nome,
                sGrid_Layout_ID: objConsulta.Grid_Layout_ID,
                sPivot_Layout_ID: objConsulta.Pivot_Layout_ID,
                OnFecharForm: OnFecharForm,
                dsDados: dsDados,
                iColunas_Visiveis: objConsulta.Colunas_Visiveis,
                Aparencia_Exibir_AutoFiltro: objConsulta.Aparencia_Exibir_AutoFiltro,
                Aparencia_Exibir_LinhaHorizontal: objConsulta.Aparencia_Exibir_LinhaHorizontal,
                Aparencia_Exibir_LinhaVertical: objConsulta.Aparencia_Exibir_LinhaVertical,
                Aparencia_Exibir_PainelBusca: objConsulta.Aparencia_Exibir_PainelBusca,
                Aparencia_Exibir_PainelGrupo: objConsulta.Aparencia_Exibir_PainelGrupo,
                Aparencia_LarguraAuto: objConsulta.Aparencia_LarguraAuto,
                Aparencia_Zebrar: objConsulta.Aparencia_Zebrar);
        }

        /// <summary>
        /// Builds a new maximized window around a fresh pivot table. It sets appearance first, then
        /// fields, then the saved grid and pivot layouts of the logged-in user. Any exception goes
        /// to Processar_Erro instead of propagating to the caller.
        /// </summary>
        public static void Exibir_Tela_Cheia(string sTitulo, string sGrid_Layout_ID, string sPivot_Layout_ID, Action OnFecharForm, DataTable dsDados, int iColunas_Visiveis = cntPadrao_Qtde_Colunas_Visiveis, bool Aparencia_Exibir_AutoFiltro = cntAparencia_Exibir_AutoFiltro, bool Aparencia_Exibir_LinhaHorizontal = cntAparencia_Exibir_LinhaHorizontal, bool Aparencia_Exibir_LinhaVertical = cntAparencia_Exibir_LinhaVertical, bool Aparencia_Exibir_PainelBusca = cntAparencia_Exibir_PainelBusca, bool Aparencia_Exibir_PainelGrupo = cntAparencia_Exibir_PainelGrupo, bool Aparencia_LarguraAuto = cntAparencia_LarguraAuto, bool Aparencia_Zebrar = cntAparencia_Zebrar)
        {
            try
            {
                Form objForm = new Form();

                BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();

                evranoPivotTable_Consulta.Dock = DockStyle.Fill;
                evranoPivotTable_Consulta.Location = new Point(0, 105);
                evranoPivotTable_Consulta.Name = "evranoPivotTable_Consulta";
                evranoPivotTable_Consulta.Size = new Size(888, 462);
                evranoPivotTable_Consulta.TabIndex = 1;
                objForm.Controls.Add(evranoPivotTable_Consulta);

                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = Aparencia_Exibir_AutoFiltro;
                // The boolean flags are mapped to DefaultBoolean explicitly, so the pivot never
                // receives Default for the line settings.
                if (Aparencia_Exibir_LinhaHorizontal)
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.True;
                else
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.False;

                if (Aparencia_Exibir_LinhaVertical)
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.True;
                else
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.False;

                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = Aparencia_Exibir_PainelBusca;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = Aparencia_Exibir_PainelGrupo;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_LarguraAuto = Aparencia_LarguraAuto;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Zebrar = Aparencia_Zebrar;

                evranoPivotTable_Consulta.Carregar_Campos(dsDados, iColunas_Visiveis);
                // Guid.Parse throws on an empty or malformed layout ID; the catch below then
                // reports the error and the form is never shown.
                evranoPivotTable_Consulta.CALTARIX_Carregar_Layouts_GridView(Guid.Parse(sGrid_Layout_ID), Util.Logon.Usuario_Logado);
                evranoPivotTable_Consulta.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(sPivot_Layout_ID), Util.Logon.Usuario_Logado);

                objForm.Text = Global.GlobalUtil.Titulo_Sistema + " - " + sTitulo;
                objForm.WindowState = FormWindowState.Maximized;
                objForm.Icon = System.Drawing.Icon.FromHandle(Resources_16.Grafico_Barras_2.GetHicon());
                if (OnFecharForm != null)
                {
                    // OnFecharForm is optional; when given it runs once, after the full-screen
                    // form closes.
                    objForm.FormClosed += (sender, e) => { OnFecharForm(); };
                }
                objForm.Show();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// A case-insensitive substring test, so any text containing these words is rejected,
        /// including column or table names such as "data_update" or "dropdown".
        /// </summary>
        public static bool Validar_TSQL(string sTSQL)
        {
            // A null argument throws at the first IndexOf. An empty string passes, because none of
            // the terms can be found in it.
            string[] sTermosProibidos = new string[] { "insert", "delete", "update", "truncate", "drop" };

            bool bValidar = true;
            foreach (var sValor in sTermosProibidos)
            {
                if (sTSQL.IndexOf(sValor, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bValidar = false;
                    break;
                }
            }
            return bValidar;
        }

        public static DataSet? Pegar_Consulta_Aceso_Rapido(string sTAG)
        {
            // The recent list takes its own query; the other tags share the projection below and
            // differ only in the WHERE clause.
            if (sTAG == cnt_TreeList_Item_Recentes)
                return Pegar_Consultas_Recentes();

            // The SQL is built from fragments that rely on their leading tabs or trailing spaces
            // to keep tokens apart. Dropping one of them joins keywords and column names together.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
            sbSQL.Append("SELECT");
            // Acesso adds up the direct-user and group grants; the descending sort puts accessible
            // queries first, then orders by schema and name.
            sbSQL.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            // The outer * returns Acesso followed by every inner column, including the two
            // Acesso_Via columns it was computed from.
            sbSQL.Append("	* ");
            sbSQL.Append("FROM (");
            sbSQL.Append("	SELECT");
            sbSQL.Append("		CASE");
            // Queries in the user schema always count as 1 for the direct grant, so their owner
            // sees them as accessible without an explicit grant row.
            sbSQL.Append("			WHEN sqlqm_sqles_id = '22222222-2222-2222-2222-222222222222' THEN 1");
            sbSQL.Append("			ELSE");
            sbSQL.Append("				(");
            // Counts direct grant rows for this query whose stored user key, decrypted with the
            // query's own ID as passphrase, equals the logged-in user's ID as text. Example: one
            // direct grant plus two matching group grants gives Acesso 3.
            sbSQL.Append("					SELECT COUNT(0)");
            sbSQL.Append("					FROM SQL_Qry_Usuario");
            sbSQL.Append("					WHERE sqlus_sqlqr_id = sqlqr_id");
            sbSQL.Append("						AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("				)");
            sbSQL.Append("		END AS Acesso_Via_Usuario,");
            sbSQL.Append("		(");
            sbSQL.Append("			SELECT COUNT(0)");
            sbSQL.Append("			FROM SQL_Qry_Grupo");
            sbSQL.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            // Group keys are decrypted the same way, cast to uniqueidentifier, and matched against
            // the groups the logged-in user belongs to.
            sbSQL.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbSQL.Append("					SELECT cusg_cgrp_fkey");
            sbSQL.Append("					FROM CALTARIX_Users_Groups");
            sbSQL.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("				)");
            sbSQL.Append("		) AS Acesso_Via_Grupo,");
            sbSQL.Append("		sqlqr_id,");
            sbSQL.Append("		sqlqr_nome,");
            sbSQL.Append("		sqlqr_observacoes,");
            sbSQL.Append("		sqlqr_rpt,");
            sbSQL.Append("		sqlqm_sqles_id,");
            sbSQL.Append("		sqlqr_sys_default,");
            sbSQL.Append("		sqlqr_emcon_id,");
            sbSQL.Append("		sqlqr_emtpl_id,");
            sbSQL.Append("		sqlqr_codigo,");
            sbSQL.Append("		sqlqm_id ");
            sbSQL.Append("	FROM SQL_Qry ");
            sbSQL.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");
            sbSQL.Append("	WHERE");

            // Only the WHERE clause depends on the tag. Each branch appends a complete condition,
            // and tags without one return before any SQL runs.
            if (sTAG == SQLQuery_Util.cnt_TreeList_Item_Todos_Geral)
            {
                // Everything in the system and company schemas, plus the user-schema folders owned
                // by the logged-in user.
                sbSQL.Append("		sqlqm_sqles_id IN ('00000000-0000-0000-0000-000000000000', '11111111-1111-1111-1111-111111111111')");
                sbSQL.Append("		OR (sqlqm_sqles_id = '22222222-2222-2222-2222-222222222222' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "') ");
            }
            else if (sTAG == SQLQuery_Util.cnt_TreeList_Item_Todos_Empresa)
            {
                sbSQL.Append("		sqlqm_sqles_id  = '11111111-1111-1111-1111-111111111111'");
            }
            else if (sTAG == SQLQuery_Util.cnt_TreeList_Item_Todos_Usuario)
            {
                sbSQL.Append("		sqlqm_sqles_id = '22222222-2222-2222-2222-222222222222' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "' ");
            }
            else if (sTAG == SQLQuery_Util.cnt_TreeList_Item_Favoritos)
            {
                return null;
            }
            else
            {
                return null;
            }

            sbSQL.Append(") AS X ");
            // Example: a query with Acesso 2 comes before one with 0. Ties sort by schema ID text,
            // then by query name.
            sbSQL.Append("ORDER BY Acesso DESC, sqlqm_sqles_id ASC, sqlqr_nome ASC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsQry = objConexao.Carregar_DataSet(sbSQL.ToString());
            // _Ajustar_Icones rewrites Acesso after the ORDER BY has already run, so row order
            // follows the SQL value. A system-default query with a computed Acesso of 2 stays near
            // the top even though it is shown with 0.
            dsQry = _Ajustar_Icones(dsQry);
            objConexao.Fechar();

            return dsQry;
        }

        private static DataSet? Pegar_Consultas_Recentes()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // CTE: pega as N chaves únicas de execução de consulta mais recentes.
            sbSQL.Append("WITH Recentes AS (");
            // TOP is applied after GROUP BY, so it yields cntQtde_Consultas_Recentes (30) distinct
            // queries ordered by their latest run, not the last 30 events.
            sbSQL.Append($"	SELECT TOP {SQLQuery_Util.cntQtde_Consultas_Recentes}");
            sbSQL.Append("		cpdev_chave AS Chave,");
            sbSQL.Append("		MAX(cpdev_data) AS Ultima_Execucao ");
            sbSQL.Append("	FROM CALTARIX_Evento ");
            sbSQL.Append("	INNER JOIN CALTARIX_Sessao ON sessa_id = cpdev_sessa_id ");
            sbSQL.Append("	WHERE");
            // Only the three BI Explorer execution events count as use, and rows without a key are
            // dropped. The key is later compared with the query ID as text.
            sbSQL.Append($"		cpdev_msg_id IN ({Objetos.Eventos.eEventos.BI_Exlorer_Executar_Consulta.ID}, {Objetos.Eventos.eEventos.BI_Exlorer_Executar_Relatorio.ID}, {Objetos.Eventos.eEventos.BI_Exlorer_Executar_Mala_Direta.ID})");
            // Limited to sessions of the logged-in user, so the list is personal.
            sbSQL.Append("		AND sessa_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("		AND cpdev_chave IS NOT NULL ");
            sbSQL.Append("	GROUP BY cpdev_chave ");
            sbSQL.Append("	ORDER BY MAX(cpdev_data) DESC");
            sbSQL.Append(") ");

            // Mesma projeção da árvore principal (Pegar_Consulta_Aceso_Rapido), mas limitada às consultas presentes no CTE e ordenada por execução mais recente
            sbSQL.Append("SELECT");
            sbSQL.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            // X.* keeps the CTE's Chave and Ultima_Execucao out of the result, so the columns
            // match the other lists. The final ORDER BY can still use Ultima_Execucao from the
            // join.
            sbSQL.Append("	X.* ");
            sbSQL.Append("FROM (");
            sbSQL.Append("	SELECT");
            sbSQL.Append("		CASE");
            sbSQL.Append("			WHEN sqlqm_sqles_id = '22222222-2222-2222-2222-222222222222' THEN 1");
            sbSQL.Append("			ELSE");
            sbSQL.Append("				(");
            sbSQL.Append("					SELECT COUNT(0)");
            sbSQL.Append("					FROM SQL_Qry_Usuario");
            sbSQL.Append("					WHERE sqlus_sqlqr_id = sqlqr_id");
            sbSQL.Append("						AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("				)");
            sbSQL.Append("		END AS Acesso_Via_Usuario,");
            sbSQL.Append("		(");
            sbSQL.Append("			SELECT COUNT(0)");
            sbSQL.Append("			FROM SQL_Qry_Grupo");
            sbSQL.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            sbSQL.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbSQL.Append("					SELECT cusg_cgrp_fkey");
            sbSQL.Append("					FROM CALTARIX_Users_Groups");
            sbSQL.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("				)");
            sbSQL.Append("		) AS Acesso_Via_Grupo,");
            sbSQL.Append("		sqlqr_id,");
            sbSQL.Append("		sqlqr_nome,");
            sbSQL.Append("		sqlqr_observacoes,");
            sbSQL.Append("		sqlqr_rpt,");
            sbSQL.Append("		sqlqm_sqles_id,");
            sbSQL.Append("		sqlqr_sys_default,");
            sbSQL.Append("		sqlqr_emcon_id,");
            sbSQL.Append("		sqlqr_emtpl_id,");
            sbSQL.Append("		sqlqr_codigo,");
            sbSQL.Append("		sqlqm_id ");
            sbSQL.Append("	FROM SQL_Qry ");
            sbSQL.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");
            sbSQL.Append("	WHERE");
            sbSQL.Append("		sqlqm_sqles_id IN ('00000000-0000-0000-0000-000000000000', '11111111-1111-1111-1111-111111111111')");
            sbSQL.Append("		OR (sqlqm_sqles_id = '22222222-2222-2222-2222-222222222222' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "') ");
            sbSQL.Append(") AS X ");
            // The event key is text, so the query GUID is cast to VARCHAR for the join; only
            // queries visible by schema and ownership survive the join.
            sbSQL.Append("INNER JOIN Recentes ON Chave = CAST(X.sqlqr_id AS VARCHAR(120)) ");

            // Ordena pela execução mais recente
            sbSQL.Append("ORDER BY Ultima_Execucao DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsQry = objConexao.Carregar_DataSet(sbSQL.ToString());
            dsQry = _Ajustar_Icones(dsQry);
            objConexao.Fechar();
            return dsQry;
        }

        /// <summary>
        /// Lists every query of one folder with no schema or owner filter. Unlike the quick-access
        /// lists, Acesso_Via_Usuario has no user-schema shortcut here. _Ajustar_Icones later forces
        /// Acesso to 1 for those rows, but the ORDER BY has already used the raw counts.
        /// </summary>
        public static DataSet? Pegar_Consultas(string sMenu_ID)
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
            sbSQL.Append("SELECT");
            sbSQL.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            sbSQL.Append("	* ");
            sbSQL.Append("FROM (");
            sbSQL.Append("	SELECT");
            sbSQL.Append("		(");
            sbSQL.Append("			SELECT COUNT(0)");
            sbSQL.Append("			FROM SQL_Qry_Usuario");
            sbSQL.Append("			WHERE sqlus_sqlqr_id = sqlqr_id");
            sbSQL.Append("				AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("		) AS Acesso_Via_Usuario,");
            sbSQL.Append("		(");
            sbSQL.Append("			SELECT COUNT(0)");
            sbSQL.Append("			FROM SQL_Qry_Grupo");
            sbSQL.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            sbSQL.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbSQL.Append("					SELECT cusg_cgrp_fkey");
            sbSQL.Append("					FROM CALTARIX_Users_Groups");
            sbSQL.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbSQL.Append("				)");
            sbSQL.Append("		) AS Acesso_Via_Grupo,");
            sbSQL.Append("		sqlqr_id,");
            sbSQL.Append("		sqlqr_nome,");
            sbSQL.Append("		sqlqr_observacoes,");
            sbSQL.Append("		sqlqr_rpt,");
            sbSQL.Append("		sqlqm_sqles_id,");
            sbSQL.Append("		sqlqr_sys_default,");
            sbSQL.Append("		sqlqr_emcon_id,");
            sbSQL.Append("		sqlqr_emtpl_id,");
            sbSQL.Append("		sqlqr_codigo,");
            sbSQL.Append("		sqlqm_id ");
            sbSQL.Append("	FROM SQL_Qry ");
            sbSQL.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");
            sbSQL.Append("	WHERE");
            // Quotes are doubled so the menu ID is kept inside the string literal; a null menu ID
            // becomes an empty string.
            sbSQL.Append("		sqlqr_sqlqm_id = '" + (sMenu_ID ?? string.Empty).Replace("'", "''") + "' ");
            sbSQL.Append(") AS X ");
            sbSQL.Append("ORDER BY Acesso DESC, sqlqm_sqles_id ASC, sqlqr_nome ASC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsQry = objConexao.Carregar_DataSet(sbSQL.ToString());
            dsQry = _Ajustar_Icones(dsQry);
            objConexao.Fechar();

            return dsQry;
        }

        /// <summary>
        /// The SVG is rendered once and cached in a static field, so all rows share a single Image.
        /// </summary>
        private static Image Pegar_Icone_SYS_Default()
        {
            if (myIcone_SYS_Default == null)
                myIcone_SYS_Default = Ext_Image.CALTARIX_FromSVG(Resources_16.Vazio, CALTARIX.Resources.Icones_SVG.SYS_Default, 16, 16);
            return myIcone_SYS_Default;
        }

        /// <summary>
        /// Requires a result table holding Acesso, sqlqr_sys_default and sqlqm_sqles_id. Acesso is
        /// overwritten per row: 0 for system-default queries and 1 for the user schema, whatever
        /// the SQL computed.
        /// </summary>
        private static DataSet _Ajustar_Icones(DataSet dsQry)
        {
            // DataColumnCollection.Add throws on a duplicate column name, so each DataSet can pass
            // through this method only once. The two image columns are then filled row by row.
            dsQry.Tables[0].Columns.Add("Icone", typeof(Image));
            dsQry.Tables[0].Columns.Add("Icone_Acesso", typeof(Image));

            foreach (System.Data.DataRow dr in dsQry.Tables[0].Rows)
            {
                dr["Icone"] = Resources_16.Tabela_1;

                // sqlqr_sys_default must not be NULL, because Convert.ToBoolean throws on DBNull.
                if (Convert.ToBoolean(dr["sqlqr_sys_default"]))
                {
                    dr["Icone_Acesso"] = Pegar_Icone_SYS_Default();
                    dr["Acesso"] = 0;
                }
                else
                {
                    // The text comparison is case-sensitive against an all-digit GUID constant, so
                    // it does not depend on how the GUID is cased.
                    if (dr["sqlqm_sqles_id"].ToString() == SQLQuery_Util.cntEsquema_Usuario)
                    {
                        dr["Acesso"] = 1;
                        dr["Icone_Acesso"] = Resources_16.Cadeado_3;
                    }
                    else
                    {
                        // Example: a company-schema query with Acesso 0 gets Cadeado_2, and one
                        // with Acesso 3 gets Cadeado_3. The value itself is left as the SQL
                        // computed it.
                        if (Convert.ToInt32(dr["Acesso"]) > 0)
                            dr["Icone_Acesso"] = Resources_16.Cadeado_3;
                        else
                            dr["Icone_Acesso"] = Resources_16.Cadeado_2;
                    }
                }
            }

            return dsQry;
        }

        /// <summary>
        /// Prompts for one parameter value with a dialog chosen by Tipo, and returns true only when
        /// the user confirms. On cancel, sRetorno stays empty. Dates come back as formatted text,
        /// Filial_Filtro as an ID or "*", and every other type as the text typed.
        /// </summary>
        public static bool Pegar_Parametro(string sDescricao, string sValor_Padrao, c.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados Tipo, out string sRetorno)
        {
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objMetodos = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

            sRetorno = string.Empty;
            bool bRetorno = false;

            if (Tipo == c.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data)
            {
                DateTime dt;
                // A default that cannot be parsed as a date falls back to the current date and
                // time.
                if (!DateTime.TryParse(sValor_Padrao, out dt)) dt = DateTime.Now;

                if (objMetodos.CALTARIX_Exibir_Janela_DataHora_Calendario(sDescricao, false, ref dt, false))
                {
                    // Dates are returned in ISO order so the value can be placed into T-SQL
                    // without depending on culture formats.
                    sRetorno = dt.ToString("yyyy-MM-dd");
                    bRetorno = true;
                }
            }
            else if (Tipo == c.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
            {
                DateTime dt;
                if (!DateTime.TryParse(sValor_Padrao, out dt)) dt = DateTime.Now;

                // Same fallback as the date branch, but the result keeps the time down to the
                // second.
                if (objMetodos.CALTARIX_Exibir_Janela_DataHora_Calendario(sDescricao, false, ref dt, true))
                {
                    sRetorno = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    bRetorno = true;
                }
            }
            else if (Tipo == c.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Filial_Filtro)
            {
                DevExpress.XtraEditors.XtraForm objForm = new DevExpress.XtraEditors.XtraForm();
                objForm.Shown += (s, ee) =>
                {
                    // The confirm and cancel actions only set DialogResult. That closes the modal
                    // dialog opened by ShowDialog below and returns that result.
                    Util.Guidelines.Ajustar_UI_Tela_Alreraa((DevExpress.XtraEditors.XtraForm)s,
                        Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                        Util.Guidelines.eTipo_Acao_Confirmacao.Selecionar,
                        Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
                        () => ((DevExpress.XtraEditors.XtraForm)s).DialogResult = DialogResult.OK,
                        () => ((DevExpress.XtraEditors.XtraForm)s).DialogResult = DialogResult.Cancel
                    );
                    ((DevExpress.XtraEditors.XtraForm)s).ControlBox = true;
                    ((DevExpress.XtraEditors.XtraForm)s).Icon = Icon.FromHandle(Resources_32.Filial.GetHicon());
                };

                BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit objFiltro = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objFiltro.Carregar(objConexao);
                objFiltro.Dock = DockStyle.Top;
                // The lookup is filled while the connection is open, and the connection is closed
                // before the dialog appears.
                objConexao.Fechar();
                objConexao = null;

                objForm.StartPosition = FormStartPosition.CenterParent;
                objForm.Width = 700;
                objForm.Height = 90;
                objForm.Padding = new Padding(10);
                objForm.Text = "Selecione a Filial Filtrada";
                objForm.Controls.Add(objFiltro);

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    // Confirming with no Filial selected returns "*". Otherwise it returns the
                    // selected Filial's ID.
                    if (objFiltro.Filial == null)
                        sRetorno = "*";
                    else
                        sRetorno = objFiltro.Filial.ID;

                    bRetorno = true;
                }
            }
            else
            {
                string sNovoValor = sValor_Padrao;

                // Every other type gets a text prompt filled with the default value, and the typed
                // text is returned unchanged.
                if (objMetodos.CALTARIX_Exibir_Janela_TextEdit(sDescricao, sDescricao, true, ref sNovoValor, false))
                {
                    sRetorno = sNovoValor;
                    bRetorno = true;
                }
            }
            return bRetorno;
        }

        /// <summary>
        /// Only date and date-time parameters offer a formula dialog. Other types, and a cancelled
        /// dialog, return an empty string.
        /// </summary>
        public static string Pegar_Formula(c.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados Tipo)
        {
            string sRetorno = string.Empty;
            if (Tipo == BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data ||
                Tipo == BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
            {
                frmFormula_DateTime objForm = new frmFormula_DateTime();
                // Formula is read before Dispose, while the form is still usable.
                if (objForm.ShowDialog() == DialogResult.OK) sRetorno = objForm.Formula;
                objForm.Dispose();
            }
            return sRetorno;
        }

        /// <summary>
        /// Exports each result table of the trigger's stored query to its own file in sBI_Path. The
        /// format is chosen by the trigger's Especializacao_Email.
        /// </summary>
        public static Exception Exportar_Consulta(string sBI_ID, string sBI_Path)
        {
            // A null sBI_Path throws at EndsWith, which is outside both try blocks, so that error
            // propagates instead of being returned.
            CALTARIX.ConexaoSqlClient objConexao = null;

            // The trailing backslash lets file names be appended by plain concatenation below.
            if (!sBI_Path.EndsWith(@"\")) sBI_Path = sBI_Path + @"\";

            try
            {
                // A failure to create the folder is ignored here. If the folder is then missing,
                // the export call fails and the second try returns that exception.
                System.IO.Directory.CreateDirectory(sBI_Path);
            }
            catch
            {
                // Ignora falha na criação da pasta
            }

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Objetos.Disparador.clsDisparador objDisparador = new Objetos.Disparador.clsDisparador(Util.Sessao.Sessao_Atual, objConexao);
                // The trigger is looked up by its key, and its stored query's T-SQL runs as it is,
                // with no parameter substitution.
                objDisparador.Carregar_Por_Chave_Disparadora(sBI_ID);

                DataSet dsQry = objConexao.Carregar_DataSet(objDisparador.Consulta_Sql.Transact_SQL);

                foreach (DataTable dtTab in dsQry.Tables)
                {
                    // Each table gets a fresh GridControl and GridView, and the using blocks
                    // dispose both at the end of every iteration.
                    using (DevExpress.XtraGrid.GridControl? objGridControl = new DevExpress.XtraGrid.GridControl())
                    {
                        using (DevExpress.XtraGrid.Views.Grid.GridView? objGridView = new DevExpress.XtraGrid.Views.Grid.GridView(objGridControl))
                        {
                            objGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
                            objGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
                            objGridView.OptionsView.EnableAppearanceEvenRow = true;
                            objGridView.OptionsPrint.EnableAppearanceEvenRow = true;
                            objGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
                            objGridControl.MainView = objGridView;
                            objGridControl.DataSource = dtTab;
                            objGridControl.RefreshDataSource();

                            Ext_Grid.GridView_Atributos objGrid_Atributos = new Ext_Grid.GridView_Atributos
                            {
                                Editavel = DevExpress.Utils.DefaultBoolean.False,
                                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                                Quebrar_Linha_Row = false,
                                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                                Exibir_Checkbox_Selecao = false,
                                Exibir_Foco_Na_Selecao = true,
                                Exibir_Painel_Busca = true
                            };
                            // Applies the attributes above to the view before any export reads it.
                            Ext_Grid.CALTARIX_Ajustar_UI(objGridView, objGrid_Atributos);
                            Form objForm = new Form();
                            objForm.Text = "##";
                            objForm.WindowState = FormWindowState.Minimized;
                            objForm.Controls.Add(objGridControl);
                            objForm.Show();
                            System.Threading.Thread.Sleep(100000); // Espera exibição
                            objForm.Hide();

                            string sNome = string.Empty;
                            string sArquivo = string.Empty;

                            // Only Excel_Xlsx, Email_PDF and Email_Word produce a file. Any other
                            // specialisation leaves that table unexported.
                            if (objDisparador.Especializacao_Email == BriveVan.Cadastros.Disparadora.clsEmail.eEmail_Disparadora_Especializacao.Excel_Xlsx)
                            {
                                DevExpress.XtraPrinting.XlsxExportOptions objParametrosExportacaoXlsx = new DevExpress.XtraPrinting.XlsxExportOptions();
                                objParametrosExportacaoXlsx.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                                objParametrosExportacaoXlsx.ShowGridLines = true;
                                // RawDataMode and TextExportMode.Value write cell values instead
                                // of formatted display text.
                                objParametrosExportacaoXlsx.RawDataMode = true;
                                objParametrosExportacaoXlsx.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;
                                objParametrosExportacaoXlsx.DocumentOptions.Author = Global.GlobalUtil.Assembly_Company;
                                // File names come from the current tick count, so exports are
                                // unique per call except when two fall within the same tick.
                                sNome = System.DateTime.Now.Ticks.ToString() + ".xlsx";
                                sArquivo = sBI_Path + sNome;
                                objGridView.ExportToXlsx(sArquivo, objParametrosExportacaoXlsx);
                            }
                            else if (objDisparador.Especializacao_Email == BriveVan.Cadastros.Disparadora.clsEmail.eEmail_Disparadora_Especializacao.Email_PDF)
                            {
                                sNome = System.DateTime.Now.Ticks.ToString() + ".pdf";
                                sArquivo = sBI_Path + sNome;
                                DevExpress.XtraPrinting.PdfExportOptions objParametrosExportacaoPdf = new DevExpress.XtraPrinting.PdfExportOptions();
                                objParametrosExportacaoPdf.Compressed = true; //Compacta documento
                                objParametrosExportacaoPdf.ImageQuality = DevExpress.XtraPrinting.PdfJpegImageQuality.Medium;
                                objParametrosExportacaoPdf.DocumentOptions.Author = Global.GlobalUtil.Assembly_Company;
                                objGridView.ExportToPdf(sArquivo, objParametrosExportacaoPdf);
                            }
                            else if (objDisparador.Especializacao_Email == BriveVan.Cadastros.Disparadora.clsEmail.eEmail_Disparadora_Especializacao.Email_Word)
                            {
                                sNome = System.DateTime.Now.Ticks.ToString() + ".docx";
                                sArquivo = sBI_Path + sNome;
                                // Word export uses the library defaults, with no options object.
                                objGridView.ExportToDocx(sArquivo);
                            }

                            System.Threading.Thread.Sleep(100000); // Espera exibição
                            objForm.Dispose();
                        }
                    }
                }
                // Errors are returned instead of thrown; null means every table was exported. The
                // finally closes the connection only if it was opened.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Expands the two dates to whole days: the start becomes its day at 00:00:00 and the end
        /// its day at 23:59:59, and any time in the arguments is dropped. Processar_Consulta_Resumo
        /// substitutes the three placeholders as text.
        /// </summary>
        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo_Produto(string sSqlqr_id, string sProd_Pkey, DateTime dataInicial, DateTime dataFinal, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable)
        {
            var parametros = new Dictionary<string, string>
            {
                { "@prod_pkey", sProd_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, parametros);
        }

        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo_Cliente(string sSqlqr_id, string sCust_Pkey, DateTime dataInicial, DateTime dataFinal, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable)
        {
            var parametros = new Dictionary<string, string>
            {
                { "@cust_pkey", sCust_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, parametros);
        }

        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo_Vendedor(string sSqlqr_id, string sSell_Pkey, DateTime dataInicial, DateTime dataFinal, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable)
        {
            var parametros = new Dictionary<string, string>
            {
                { "@sell_pkey", sSell_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, parametros);
        }

        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo_PV(string sSqlqr_id, int sSelo_ID, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable)
        {
            var parametros = new Dictionary<string, string>();
            parametros.Add("@selo_id", sSelo_ID.ToString());
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, parametros);
        }

        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo_Orcamento(string sSqlqr_id, int sSebu_ID, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable)
        {
            var parametros = new Dictionary<string, string>();
            parametros.Add("@sebu_id", sSebu_ID.ToString());
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, parametros);
        }

        /// <summary>
        /// Synchronous variant that returns the data set instead of filling a pivot. sProd_Pkey and
        /// sDist_Pkey must be non-null, because ToString on a null string throws before
        /// Escapar_Valor_Literal can handle null.
        /// </summary>
        public static Exception? Processar_Consulta_Resumo_Item_Pedido_Compra(string sSqlqr_id, string sProd_Pkey, string sDist_Pkey, bool bImportado, out DataSet dsQry)
        {
            var parametros = new Dictionary<string, string>();
            parametros.Add("@prod_pkey", sProd_Pkey.ToString());
            parametros.Add("@dist_pkey", sDist_Pkey.ToString());
            // The flag is passed as 1 or 0 text, so the T-SQL receives a numeric literal in place
            // of @importacao.
            parametros.Add("@importacao", Convert.ToInt16(bImportado).ToString());
            return Processar_Consulta_Resumo(sSqlqr_id, parametros, out dsQry);
        }

        /// <summary>
        /// Loads the saved query and rejects it if Validar_TSQL fails. It then substitutes the
        /// parameters, runs the SQL off the UI thread, and loads the first table into the pivot
        /// with the query's layouts. It returns null on success, or a caught or informative
        /// exception, and never throws to the caller.
        /// </summary>
        public static async System.Threading.Tasks.Task<Exception?> Processar_Consulta_Resumo(string sSqlqr_id, BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objPivotTable, Dictionary<string, string> parametros)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            int iQtde_Colunas = cntPadrao_Qtde_Colunas_Visiveis;
            Objetos.clsConsulta_SQL objConsulta = new Objetos.clsConsulta_SQL(Util.Sessao.Sessao_Atual, objConexao);
            objConsulta.ID = sSqlqr_id;
            if (objConsulta.Carregar())
            {
                // The keyword check runs on the stored T-SQL before parameters are substituted, so
                // parameter values are not checked by it.
                if (!Validar_TSQL(objConsulta.Transact_SQL))
                {
                    return new MensagemInformativa_Exception("A consulta possui termos proibidos e não pode ser processada.");
                }
                // Example: a stored Colunas_Visiveis of 0 keeps the default of 20 visible columns,
                // while 12 uses 12.
                if (objConsulta.Colunas_Visiveis > 0) iQtde_Colunas = objConsulta.Colunas_Visiveis;

                try
                {
                    string sSQL = objConsulta.Transact_SQL;
                    foreach (var param in parametros)
                    {
                        // Placeholders are replaced by plain text substitution in dictionary
                        // order. Since "@Data_Inicial" is a different string from "@Data_Final",
                        // neither placeholder replaces part of the other. Values only have quotes
                        // doubled, so the stored SQL must wrap each placeholder in its own quotes.
                        sSQL = sSQL.Replace(param.Key, Escapar_Valor_Literal(param.Value));
                    }
                    // The query runs on a pool thread so the UI stays responsive; the pivot
                    // updates after the await run back on the captured context.
                    var dsQry = await System.Threading.Tasks.Task.Run(() => objConexao.Carregar_DataSet(sSQL));

                    // Appearance settings are applied only on the first load, which this method
                    // marks by setting the Tag; later calls only reload fields and layouts.
                    if (objPivotTable.Tag == null)
                    {
                        objPivotTable.Dock = DockStyle.Fill;
                        objPivotTable.Location = new Point(0, 105);
                        objPivotTable.Name = "caltarixPivotTable_Consulta";
                        objPivotTable.Size = new Size(888, 462);
                        objPivotTable.TabIndex = 1;
                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = objConsulta.Aparencia_Exibir_AutoFiltro;
                        if (objConsulta.Aparencia_Exibir_LinhaHorizontal)
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.True;
                        else
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.False;

                        if (objConsulta.Aparencia_Exibir_LinhaVertical)
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.True;
                        else
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.False;

                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = objConsulta.Aparencia_Exibir_PainelBusca;
                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = objConsulta.Aparencia_Exibir_PainelGrupo;
                        objPivotTable.CALTARIX_GridView_Aparencia_LarguraAuto = objConsulta.Aparencia_LarguraAuto;
                        objPivotTable.CALTARIX_GridView_Aparencia_Zebrar = objConsulta.Aparencia_Zebrar;
                        objPivotTable.Tag = true;
                    }

                    // Only the first result table reaches the pivot.
                    objPivotTable.Carregar_Campos(dsQry.Tables[0], iQtde_Colunas);
                    // An unparsable layout ID throws here, after the fields are already loaded
                    // into the pivot. The catch returns that exception.
                    objPivotTable.CALTARIX_Carregar_Layouts_GridView(Guid.Parse(objConsulta.Grid_Layout_ID), Util.Logon.Usuario_Logado);
                    objPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(objConsulta.Pivot_Layout_ID), Util.Logon.Usuario_Logado);
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    // Runs after the pivot work inside the try, so the connection stays open until
                    // the fields and layouts are loaded or an exception is caught.
                    objConexao.Fechar();
                }
                // Null means the query ran and the pivot was loaded.
                return null;
            }
            // Also returned when the query record cannot be loaded, in which case the connection
            // is not closed here.
            return new MensagemInformativa_Exception("Não foi possível executar a consulta. ");
        }

        /// <summary>
        /// Same steps as the async overload, but on the calling thread and without touching any
        /// control. dsQry stays null on every path except success.
        /// </summary>
        public static Exception? Processar_Consulta_Resumo(string sSqlqr_id, Dictionary<string, string> parametros, out DataSet dsQry)
        {
            dsQry = null;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            int iQtde_Colunas = cntPadrao_Qtde_Colunas_Visiveis;
            Objetos.clsConsulta_SQL objConsulta = new Objetos.clsConsulta_SQL(Util.Sessao.Sessao_Atual, objConexao);
            objConsulta.ID = sSqlqr_id;
            if (objConsulta.Carregar())
            {
                if (!Validar_TSQL(objConsulta.Transact_SQL))
                {
                    return new MensagemInformativa_Exception("A consulta possui termos proibidos e não pode ser processada.");
                }
                if (objConsulta.Colunas_Visiveis > 0) iQtde_Colunas = objConsulta.Colunas_Visiveis;

                try
                {
                    string sSQL = objConsulta.Transact_SQL;
                    foreach (var param in parametros)
                    {
                        sSQL = sSQL.Replace(param.Key, Escapar_Valor_Literal(param.Value));
                    }
                    dsQry = objConexao.Carregar_DataSet(sSQL);
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    objConexao.Fechar();
                }
                return null;
            }
            return new MensagemInformativa_Exception("Não foi possível executar a consulta. ");
        }

        private static string Escapar_Valor_Literal(string sValor)
        {
            // Doubles each single quote and turns null into an empty string. Example: it's becomes
            // it''s, which the server reads back as it's when the placeholder sits inside quotes.
            return (sValor ?? string.Empty).Replace("'", "''");
        }
        #endregion
    }
}
