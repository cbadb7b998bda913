/*
 * Static helpers behind the SQL query explorer tree: they build the tree, run the folder and query
 * actions on it, fetch query lists with access icons, prompt for query parameters, open
 * full-screen pivot windows, export trigger results to files and run summary queries. The tree is
 * built in two phases: Montar_treeList_SQL reads schemas, folders and queries from the database
 * into SQLQuery_Treelist_No objects, and Aplicar_treeList_SQL then writes them into the TreeList
 * between BeginUnboundLoad and EndUnboundLoad. Every node carries the schema, folder and query IDs
 * in hidden columns 1 to 3. The popup menu, the rename and drop checks and the folder actions all
 * read those columns to decide what a node is and what may be done to it. The tree's Tag stores
 * the folders-only flag, so a later refresh rebuilds it in the same mode. Database-facing methods
 * open their own ConexaoSqlClient, and most report failures by returning an Exception or passing
 * it to Util.Erros.Processar_Erro instead of throwing.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Consultas;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Disparador;
using BriveVan.Objetos.Eventos;
using BriveVan._Util.Seguranca;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// Holds no instance state. The only mutable static member is the cached system-default icon,
    /// so every method can be called on its own, but the tree methods expect the column layout set
    /// up by treeList_SQL_Configurar_Antes.
    /// </summary>
    public class SQLQuery_Util
    {
        #region CONSTANTES ÚTEIS DO DIA A DIA

        //AÇÕES PADRÃO DA TELA DE CONSULTA SQL
        public const bool cntAparencia_Exibir_AutoFiltro = true;//Exibir auto-filtro no rodapé do grid
        /// <summary>
        /// Turned into DefaultBoolean.True or False before it reaches the pivot's grid view. This
        /// is done in Exibir_Tela_Cheia and Processar_Consulta_Resumo.
        /// </summary>
        public const bool cntAparencia_Exibir_LinhaHorizontal = true;//Quebrar célula e exibir linha horizontal
        /// <summary>
        /// Mapped to DefaultBoolean in the same way as the horizontal-line flag.
        /// </summary>
        public const bool cntAparencia_Exibir_LinhaVertical = false;//Exibir linha vertical no grid
        public const bool cntAparencia_Exibir_PainelBusca = true;//Linha que an área de campos visíveis um campo BUSCA (quando houver)
        public const bool cntAparencia_Exibir_PainelGrupo = true;//Linha acima do grid para o usuário agrupar por campo, arrastando
        public const bool cntAparencia_LarguraAuto = false;//Ajuste de coluna, se true, um refresh executa o "Melhor Ajuste" nas colunas visíveis
        public const bool cntAparencia_Zebrar = true;//Linhas do grid intercalam cores como em linhas de excel
        /// <summary>
        /// Used as the default column count in Exibir_Tela_Cheia. Processar_Consulta_Resumo also
        /// uses it when a query's own Colunas_Visiveis is zero or negative.
        /// </summary>
        public const int cntPadrao_Qtde_Colunas_Visiveis = 20;

        //ESQUEMAS INTERNOS
        public const string cntEsquema_Sistema = "00000000-0000-0000-0000-000000000000";
        /// <summary>
        /// The schema IDs are compared with Guid.Parse when menus are checked. The SQL text embeds
        /// them as literal strings.
        /// </summary>
        public const string cntEsquema_Empresa = "11111111-1111-1111-1111-111111111111";
        /// <summary>
        /// Folders created under this schema are saved with the logged-in user. In the SQL lists,
        /// queries in this schema count as accessible without any grant row, and the filters also
        /// limit them to the logged-in user's own folders through sqlqm_cuse_fkey.
        /// </summary>
        public const string cntEsquema_Usuario = "22222222-2222-2222-2222-222222222222";

        //ESQUEMAS E PASTAS DE BI
        public const string cntEsquema_Procedimentos_Automacao = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        /// <summary>
        /// The automation folder IDs below are plain string constants. None of the code here reads
        /// them.
        /// </summary>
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
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Item_Orcamento = "AAAAAAAA-AAAA-AAAA-AAAA-000000000013";
        public const string cntPasta_Procedimentos_Automacao_Resumo_Cadastral_Item_Pedido_Venda = "AAAAAAAA-AAAA-AAAA-AAAA-000000000014";

        //QTDE DE CONSULTAS MOSTRADAS NO MENU "RECENTES"
        public const int cntQtde_Consultas_Recentes = 30;
        #endregion

        /// <summary>
        /// Checked after Trim in both folder creation and folder renaming. A 61-character name is
        /// rejected with a warning, and 60 characters are accepted.
        /// </summary>
        public const int cntTamanho_Nome_Pasta = 60;//Nome das pastas terá no máximo esse tamanho

        //COLUNAS DO TREELIST
        public const int cnt_TreeList_Col_Esquema = 1;
        public const int cnt_TreeList_Col_Menu = 2;
        public const int cnt_TreeList_Col_Consulta = 3;

        //TIPOS DE NÓS RAIZ PARA O TREELIST
        public const string cnt_TreeList_Item_Especial_Root = "#ESPECIAL_ROOT";
        /// <summary>
        /// Pegar_Consulta_Aceso_Rapido compares its tag against these constants with exact string
        /// equality, so the literal values must match whatever the quick-access items carry.
        /// </summary>
        public const string cnt_TreeList_Item_Todos_Geral = "#ESPECIAL_TODOS_GERAL";
        public const string cnt_TreeList_Item_Todos_Empresa = "#ESPECIAL_TODOS_EMPRESA";
        public const string cnt_TreeList_Item_Todos_Usuario = "#TESPECIAL_ODOS_USUARIO";
        public const string cnt_TreeList_Item_Favoritos = "#ESPECIAL_FAVORITOS";
        public const string cnt_TreeList_Item_Recentes = "#ESPECIAL_RECENTE";

        /// <summary>
        /// Created on first use by Pegar_Icone_SYS_Default and then reused by every later call that
        /// fills the Icone_Acesso column.
        /// </summary>
        private static Image myIcone_SYS_Default;//ícone de consultas visíveis para TODOS, mas que não podem ser editáveis    

        //INÍCIO TREELIST

        private static void treeList_SQL_Configurar_Antes(TreeList treeList_SQL)
        {
            // Prepares the tree for a full reload. It clears the nodes, ensures the three ID
            // columns exist and opens an unbound load. It must be matched by
            // treeList_SQL_Configurar_Depois, which Aplicar_treeList_SQL guarantees through its
            // finally block.
            treeList_SQL.Caption = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Caption;
            // The tree stays hidden while nodes are appended. treeList_SQL_Configurar_Depois shows
            // it again.
            treeList_SQL.Visible = false;

            // An image list set by the caller is kept. Only a tree without one gets the shared
            // 16-pixel collection, and the node image indices are resolved against that list.
            if (treeList_SQL.SelectImageList == null)
            {
                treeList_SQL.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            }

            treeList_SQL.OptionsBehavior.Editable = false;
            treeList_SQL.OptionsBehavior.EnableFiltering = true;
            treeList_SQL.OptionsView.ShowAutoFilterRow = false;
            treeList_SQL.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            // Smart filtering keeps the ancestors of a matching node visible, so filter results
            // stay under their schema and folder.
            treeList_SQL.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            treeList_SQL.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList_SQL.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_SQL.Columns[0].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            // Clearing here lets the same tree be reloaded any number of times. Refreshes after
            // folder changes rely on this.
            treeList_SQL.Nodes.Clear();
            Criar_Coluna_Auxiliar(treeList_SQL, "esquema_id");
            Criar_Coluna_Auxiliar(treeList_SQL, "menu_id");
            Criar_Coluna_Auxiliar(treeList_SQL, "consulta_id");
            // Opened last, after the columns exist, because AppendNode in
            // treeList_SQL_Aplicar_Recursivo passes values for all four columns.
            treeList_SQL.BeginUnboundLoad();
        }

        /// <summary>
        /// Adds a column with the given FieldName only if none has it yet. Repeated reloads of the
        /// same tree therefore keep exactly one column per ID instead of adding another set each
        /// time.
        /// </summary>
        private static void Criar_Coluna_Auxiliar(TreeList treeList_SQL, string sCampo)
        {
            foreach (TreeListColumn objColuna in treeList_SQL.Columns)
            {
                // The match is on FieldName with ordinal, case-sensitive equality.
                if (objColuna.FieldName == sCampo)
                {
                    return;
                }
            }
            TreeListColumn colColuna = new TreeListColumn();
            colColuna.Caption = sCampo;
            colColuna.FieldName = sCampo;
            treeList_SQL.Columns.Add(colColuna);
        }

        private static void treeList_SQL_Configurar_Depois(TreeList treeList_SQL)
        {
            // Closes the unbound load opened in treeList_SQL_Configurar_Antes before the tree is
            // made visible again.
            treeList_SQL.EndUnboundLoad();
            treeList_SQL.Visible = true;
        }

        //CARREGAR TODOS OS DADOS DE UMA VEZ
        public static void Carregar_treeList_SQL(TreeList treeList_SQL, bool bApenas_Pastas, List<SQLQuery_Treelist_Item> objItens_Especiais)
        {
            // Both phases run back to back on the calling thread. A caller that wants the database
            // work apart from the UI update can call Montar_treeList_SQL and Aplicar_treeList_SQL
            // separately.
            Aplicar_treeList_SQL(treeList_SQL, bApenas_Pastas, Montar_treeList_SQL(bApenas_Pastas, objItens_Especiais));
        }

        /// <summary>
        /// In-memory node that Montar_treeList_SQL fills without touching any control.
        /// Aplicar_treeList_SQL later copies Descricao and the three IDs into columns 0 to 3, and
        /// copies the image indices and Tag onto the real TreeListNode.
        /// </summary>
        public class SQLQuery_Treelist_No
        {
            //CONDIÇÃO
            public string Descricao { get; set; } = string.Empty;
            public string Esquema_ID { get; set; } = string.Empty;
            public string Menu_ID { get; set; } = string.Empty;
            public string Consulta_ID { get; set; } = string.Empty;

            //INTERFACE
            public int ImageIndex { get; set; }
            public int SelectImageIndex { get; set; }
            public int StateImageIndex { get; set; }
            public bool Expandido { get; set; }
            /// <summary>
            /// Montar sets string.Empty on folder nodes and the query ID on query nodes. Schema
            /// roots and quick-access nodes keep null.
            /// </summary>
            public object Tag { get; set; }//Recurso do programador

            //FILHOS
            public List<SQLQuery_Treelist_No> Filhos { get; } = new List<SQLQuery_Treelist_No>();
        }

        //CARREGAR DADOS EM MEMÓRIA DE UMA VEZ
        public static List<SQLQuery_Treelist_No> Montar_treeList_SQL(bool bApenas_Pastas, List<SQLQuery_Treelist_Item> objItens_Especiais)
        {
            // Builds the whole tree as a list of roots. The quick-access root comes first when
            // special items are given, followed by one root per schema returned by the stored
            // procedure, each filled with its folders and queries by
            // treeList_SQL_Montar_Recursivo.
            List<SQLQuery_Treelist_No> objListaRaizes = new List<SQLQuery_Treelist_No>();
            // One connection is shared by every schema object created in the loop. The finally
            // block closes it whether the build succeeds or throws.
            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                //Montar Itens Especiais
                if (objItens_Especiais != null && objItens_Especiais.Count > 0)
                {
                    // The same image index is used for the normal, selected and state images of
                    // the quick-access root.
                    int iImage_Especial_Geral = 123;
                    SQLQuery_Treelist_No objNoEspecial = new SQLQuery_Treelist_No()
                    {
                        Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Acesso_Rapido,
                        Esquema_ID = cnt_TreeList_Item_Especial_Root,
                        ImageIndex = iImage_Especial_Geral,
                        SelectImageIndex = iImage_Especial_Geral,
                        StateImageIndex = iImage_Especial_Geral,
                        Expandido = true
                    };
                    // Added before any schema root, so the quick-access group is shown at the top
                    // of the tree.
                    objListaRaizes.Add(objNoEspecial);
                    foreach (SQLQuery_Treelist_Item objItem in objItens_Especiais)
                    {
                        // Each special item becomes a leaf under the quick-access root, carrying
                        // its own IDs and images. Its schema ID is expected to start with '#',
                        // which keeps the popup from offering folder or query actions on it.
                        objNoEspecial.Filhos.Add(new SQLQuery_Treelist_No()
                        {
                            Descricao = objItem.Descricao,
                            Esquema_ID = objItem.Coluna_Esquema_ID,
                            Menu_ID = objItem.Coluna_Menu_ID,
                            Consulta_ID = objItem.Coluna_Consulta_ID,
                            ImageIndex = objItem.ImageIndex,
                            SelectImageIndex = objItem.SelectImageIndex,
                            StateImageIndex = objItem.StateImageIndex
                        });
                    }
                }

                //Montar Menus (processando a stored procedure que busca os dados)
                CALTARIX.Stored_Procedure objSP_Menus;
                // Each returned row is expected to have an sqles_id column holding a GUID.
                // Guid.Parse throws on anything else, and the exception leaves the method after
                // the finally block has closed the connection.
                objSP_Menus = new CALTARIX.Stored_Procedure("sp_EVRANO_mdiPrincipal_treeList_SQL_Carregar");
                objConn.Carregar_Stored_Procedure(objSP_Menus, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                string sNome;
                int iImage;
                foreach (DataRow drMenu in objSP_Menus.Retorno_DataSet.Tables[0].Rows)
                {
                    // A new schema object is made per row, using the shared connection and the
                    // current session.
                    clsConsulta_SQL_Menu_Esquema objMenu_Esquema = new clsConsulta_SQL_Menu_Esquema(Util.Sessao.Sessao_Atual, objConn);
                    objMenu_Esquema.ID = Guid.Parse(drMenu["sqles_id"].ToString());
                    // Rows whose schema fails to load are skipped without a message, so that
                    // schema just does not appear in the tree.
                    if (objMenu_Esquema.Carregar())
                    {
                        try
                        {
                            // The key is the current UI culture name. For a culture such as en-US,
                            // the name shown is the one stored under exactly "en-US". If that
                            // lookup throws, the pt-BR name is used instead, and if that lookup
                            // also throws, the exception leaves the method.
                            sNome = objMenu_Esquema.Descricao[CultureInfo.CurrentUICulture.ToString()].Nome;
                        }
                        catch
                        {
                            sNome = objMenu_Esquema.Descricao["pt-BR"].Nome;
                        }
                        // Every schema root uses this one image index.
                        iImage = 94;

                        SQLQuery_Treelist_No objNoEsquema = new SQLQuery_Treelist_No()
                        {
                            Descricao = sNome,
                            Esquema_ID = objMenu_Esquema.ID.ToString(),
                            ImageIndex = iImage,
                            SelectImageIndex = iImage,
                            StateImageIndex = iImage,
                            Expandido = objMenu_Esquema.ID.ToString().ToUpper() != cntEsquema_Procedimentos_Automacao.ToUpper()//itens de procedimentos automáticos ficam colapsados - muitos itens
                        };
                        objListaRaizes.Add(objNoEsquema);

                        //MONTAGEM RECURSIVA DE TODOS OS MENUS
                        foreach (clsConsulta_SQL_Menu objMenu in objMenu_Esquema.Menus)
                        {
                            // Each top-level folder of the schema is built depth-first under the
                            // schema root.
                            treeList_SQL_Montar_Recursivo(objNoEsquema, objMenu, bApenas_Pastas);
                        }
                    }
                }
            }
            finally
            {
                objConn.Fechar();
            }
            return objListaRaizes;
        }

        /// <summary>
        /// Adds one folder node under objNo_Pai, then its queries unless only folders are wanted,
        /// then its subfolders by recursion. Queries therefore come before subfolders within each
        /// folder.
        /// </summary>
        private static void treeList_SQL_Montar_Recursivo(SQLQuery_Treelist_No objNo_Pai, clsConsulta_SQL_Menu objMenu, bool bApenas_Pastas)
        {
            // Read first because the count is also used to label the folder in folders-only mode.
            List<clsConsulta_SQL> objConsultas_SQL = objMenu.Pegar_Consultas_SQL();
            string sNome;
            try
            {
                // Same culture lookup with pt-BR fallback as for schemas. A failing fallback
                // throws out of the whole build.
                sNome = objMenu.Descricao[CultureInfo.CurrentUICulture.ToString()].Nome;
            }
            catch
            {
                sNome = objMenu.Descricao["pt-BR"].Nome;
            }
            //Exibir quantidade de consultas
            if (bApenas_Pastas && objConsultas_SQL.Count > 0)
            {
                // In folders-only mode the query count is shown in the label. A folder "Vendas"
                // holding 3 queries becomes "Vendas  (3)", with two spaces. An empty folder keeps
                // its plain name.
                sNome = sNome + "  (" + objConsultas_SQL.Count.ToString() + ")";
            }

            // Every folder node uses this one image index, and every query node uses the index set
            // below.
            int iImage = 34;
            SQLQuery_Treelist_No objNo_Menu = new SQLQuery_Treelist_No()
            {
                Descricao = sNome,
                Esquema_ID = objMenu.Menu_SQL_Esquema.ID.ToString(),
                Menu_ID = objMenu.ID,
                ImageIndex = iImage,
                SelectImageIndex = iImage,
                StateImageIndex = iImage,
                Tag = string.Empty
            };
            objNo_Pai.Filhos.Add(objNo_Menu);
            // In folders-only mode no query leaves are added at all, so the tree can be used to
            // pick a target folder.
            if (!bApenas_Pastas)
            {
                foreach (clsConsulta_SQL objConsulta in objConsultas_SQL)
                {
                    // Each query is loaded separately before its name is read, so building the
                    // full tree costs one load per query.
                    objConsulta.Carregar();
                    iImage = 101;
                    objNo_Menu.Filhos.Add(new SQLQuery_Treelist_No()
                    {
                        Descricao = objConsulta.Nome,
                        Esquema_ID = objMenu.Menu_SQL_Esquema.ID.ToString(),
                        Menu_ID = objMenu.ID,
                        Consulta_ID = objConsulta.ID,
                        ImageIndex = iImage,
                        SelectImageIndex = iImage,
                        StateImageIndex = iImage,
                        Tag = objConsulta.ID
                    });
                }
            }
            // Subfolders are added after this folder's queries, each one handled by the same
            // recursion.
            foreach (clsConsulta_SQL_Menu objMenu_Pai in objMenu.Menus)
            {
                treeList_SQL_Montar_Recursivo(objNo_Menu, objMenu_Pai, bApenas_Pastas);
            }
        }

        //CARREGAR OS DADOS COM BASE NO QUE RETORNOU DE montar_treeList_SQL()
        public static void Aplicar_treeList_SQL(TreeList treeList_SQL, bool bApenas_Pastas, List<SQLQuery_Treelist_No> objNos)
        {
            // The mode is stored on the control so that Atualizar_TreeList can later reload the
            // tree with the same folders-only setting.
            treeList_SQL.Tag = bApenas_Pastas;

            //INICIO
            treeList_SQL_Configurar_Antes(treeList_SQL);

            // The finally block closes the unbound load and shows the tree again even if appending
            // a node throws.
            try
            {
                foreach (SQLQuery_Treelist_No objNo in objNos)
                {
                    // A null parent makes each list entry a root node.
                    treeList_SQL_Aplicar_Recursivo(treeList_SQL, null, objNo);
                }
            }
            finally//FINALMENTE
            {
                treeList_SQL_Configurar_Depois(treeList_SQL);
            }
        }

        /// <summary>
        /// Appends one node and, depth-first, all of its descendants. The value order matches the
        /// column indices: 0 caption, 1 schema, 2 folder, 3 query.
        /// </summary>
        private static void treeList_SQL_Aplicar_Recursivo(TreeList treeList_SQL, TreeListNode objNode_Pai, SQLQuery_Treelist_No objNo)
        {
            //Inserir no TreeList
            TreeListNode objNode = treeList_SQL.AppendNode(new object[] { objNo.Descricao, objNo.Esquema_ID, objNo.Menu_ID, objNo.Consulta_ID }, objNode_Pai);
            // The image indices are resolved against the tree's SelectImageList set in
            // treeList_SQL_Configurar_Antes.
            objNode.Tag = objNo.Tag;
            objNode.ImageIndex = objNo.ImageIndex;
            objNode.SelectImageIndex = objNo.SelectImageIndex;
            objNode.StateImageIndex = objNo.StateImageIndex;
            // Children are appended before the parent is expanded, so expanding has nodes to show.
            foreach (SQLQuery_Treelist_No objFilho in objNo.Filhos)
            {
                treeList_SQL_Aplicar_Recursivo(treeList_SQL, objNode, objFilho);
            }
            // Only true is applied. Nodes marked false keep the tree's default collapsed state.
            if (objNo.Expandido)
            {
                objNode.Expanded = true;
            }
        }

        /// <summary>
        /// Carried in the Tag of each popup item, so that the static click handlers know which node
        /// was clicked and how to refresh afterwards.
        /// </summary>
        private class SQLQuery_Treelist_Popup_Contexto
        {
            public TreeListNode Node { get; set; }
            public Action Atualizar_TreeList { get; set; }
        }

        /// <summary>
        /// A refresh action supplied by the caller takes precedence. Without one, the tree that
        /// owns the node is rebuilt in the mode saved in its Tag, together with the current special
        /// items.
        /// </summary>
        private static void Atualizar_TreeList(SQLQuery_Treelist_Popup_Contexto objContexto)
        {
            //Ação Irregular recebida do caller, usada geralmente no popup do TreeList que está dentro da própria tela de consultas
            if (objContexto.Atualizar_TreeList != null)
            {
                objContexto.Atualizar_TreeList();
                return;
            }

            TreeList treeList_SQL = objContexto.Node.TreeList;
            // Convert.ToBoolean returns false for a null Tag, so a tree that was never loaded
            // through Aplicar_treeList_SQL is reloaded with queries included.
            Carregar_treeList_SQL(treeList_SQL, Convert.ToBoolean(treeList_SQL.Tag), SQLQuery_Treelist_Item.Pegar_Itens_Especiais());//Ação global pois não tenho acesso a SQLQuery_SQLQueries_1.cs
        }

        /// <summary>
        /// Node kinds derived from which ID columns are filled. They are used only to decide which
        /// popup items to offer.
        /// </summary>
        private enum eTreeList_Tipo_Node
        {
            Desconhecido = -1,
            Esquema = 0,
            Pasta = 1,
            Consulta = 2
        }

        /// <summary>
        /// Adds folder and query actions to the node menu that the TreeList is about to show. Menus
        /// of any other kind, such as column or empty-area menus, are left untouched.
        /// </summary>
        public static void Gerenciar_PopupMenu(TreeList treeList_SQL, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e, Action actionAtualizar_TreeList)
        {
            if (e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu objNodeMenu)
            {
                // Focus is moved to the right-clicked node, so every column read below, and the
                // context stored in the items, refer to that node.
                treeList_SQL.FocusedNode = objNodeMenu.Node;
                eTreeList_Tipo_Node eFocusado;
                // Checked from the most specific column down. A query node has all three IDs, a
                // folder node has folder and schema, and a schema root has only the schema.
                if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Consulta)))
                {
                    eFocusado = eTreeList_Tipo_Node.Consulta;
                }
                else if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Menu)))
                {
                    eFocusado = eTreeList_Tipo_Node.Pasta;
                }
                else if (!string.IsNullOrWhiteSpace(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)))
                {
                    eFocusado = eTreeList_Tipo_Node.Esquema;
                }
                else
                {
                    eFocusado = eTreeList_Tipo_Node.Desconhecido;
                }

                //Ajustes de visibilidade de opções com base no nó focado
                bool bPodeCriarPasta = eFocusado == eTreeList_Tipo_Node.Esquema || eFocusado == eTreeList_Tipo_Node.Pasta;
                bool bPodeExcluirPasta = eFocusado == eTreeList_Tipo_Node.Pasta;
                bool bPodeCriarQuery = eFocusado == eTreeList_Tipo_Node.Pasta;
                //Aplicar mais restrições específicas
                if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema), 1) == "#")
                {
                    //Nada, os nós que começam com # não aceitam nada (são consultas ACESSO RÁPIDO)
                    bPodeCriarPasta = false;
                    bPodeExcluirPasta = false;
                    bPodeCriarQuery = false;
                }
                else if (Guid.Parse(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Sistema))
                {
                    //Nada, o esquema de Sistema não aceita nada
                    bPodeCriarPasta = false;
                    bPodeExcluirPasta = false;
                    bPodeCriarQuery = false;
                }
                else if (Guid.Parse(treeList_SQL.FocusedNode.GetDisplayText(cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Procedimentos_Automacao))
                {
                    //O esquema de Procedimentos de Automação não aceita criação nem exclusão de pastas
                    bPodeCriarPasta = false;
                    bPodeExcluirPasta = false;
                }

                // One context object is shared by all items added below, since they all act on the
                // same node and refresh the same way.
                SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto objContexto = new SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto()
                {
                    Node = treeList_SQL.FocusedNode,
                    Atualizar_TreeList = actionAtualizar_TreeList
                };

                if (bPodeCriarPasta)
                {
                    DXMenuItem item2 = new DXMenuItem("Nova Pasta", PopupMenu_Nova_Pasta);
                    item2.Image = CALTARIX.Resources.Icones_16.Pasta_Adicionar;
                    item2.Enabled = true;
                    item2.Tag = objContexto;//Utilizado na ação de PopupMenu_Nova_Pasta()
                    ((DXSubMenuItem)e.Menu).Items.Add(item2);
                }
                // Renaming is decided by Pode_Renomear_Pasta rather than the flags above. It
                // applies the same folder, '#', system and automation checks, so the shortcut path
                // through Renomear_Pasta and this menu agree.
                if (Pode_Renomear_Pasta(treeList_SQL.FocusedNode))
                {
                    DXMenuItem item2 = new DXMenuItem("Renomear Pasta (F2)", PopupMenu_Renomear_Pasta);
                    item2.Image = CALTARIX.Resources.Icones_16.Editar;
                    item2.Enabled = true;
                    item2.Tag = objContexto;//Utilizado na ação de PopupMenu_Renomear_Pasta()
                    ((DXSubMenuItem)e.Menu).Items.Add(item2);
                }

                if (bPodeExcluirPasta)
                {
                    DXMenuItem item2 = new DXMenuItem("Excluir Pasta", PopupMenu_Excluir_Pasta);
                    item2.Image = CALTARIX.Resources.Icones_16.Pasta_Remover;
                    item2.Enabled = true;
                    item2.Tag = objContexto;//Utilizado na ação de PopupMenu_Excluir_Pasta()
                    ((DXSubMenuItem)e.Menu).Items.Add(item2);
                }

                //Depois de ações de pasta, por uma linha no menu
                if (bPodeCriarQuery)
                {
                    DXMenuItem item2 = new DXMenuItem("Nova Consulta", PopupMenu_Nova_Query);
                    item2.Image = CALTARIX.Resources.Icones_16.Novo;
                    // BeginGroup draws a separator above this item, which sets the query action
                    // apart from the folder actions.
                    item2.BeginGroup = true;
                    item2.Enabled = true;
                    item2.Tag = objContexto;//Utilizado na ação de PopupMenu_Nova_Query()
                    ((DXSubMenuItem)e.Menu).Items.Add(item2);
                }
            }
        }

        /// <summary>
        /// Asks for a name, checks its length, permission and uniqueness at the target level, saves
        /// the folder under the clicked schema or folder and refreshes the tree. Each failed check
        /// shows a message or just returns without saving anything.
        /// </summary>
        private static void PopupMenu_Nova_Pasta(object sender, EventArgs e)
        {
            string sNomePasta = "Nova Pasta";
            // Returns false when the user cancels, so nothing is validated or saved.
            if (CALTARIX.Winforms.Util.Formularios.Exibir_Janela_TextEdit(GlobalUtil.Titulo_Sistema, "Informe o nome da Nova Pasta", true, ref sNomePasta) == false)
            {
                return;
            }
            // Trimmed before the length check, so a name padded with spaces counts only its
            // visible characters.
            sNomePasta = sNomePasta.Trim();
            if (sNomePasta.Length > cntTamanho_Nome_Pasta)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("O nome da pasta pode ter no máximo {0} caracteres.", cntTamanho_Nome_Pasta));
                return;
            }

            // The menu item carries the context created in Gerenciar_PopupMenu, which gives the
            // clicked node and the refresh action.
            SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto objContexto = (sender as DXMenuItem).Tag as SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto;
            TreeListNode treeNots_Pai_Da_Nova_Pasta = objContexto.Node;

            clsRestricoes objRestricoes = new clsRestricoes();
            // The user must hold the create permission under this code. Validar also receives an
            // audit description with the new name and the parent schema and folder IDs.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            if (objRestricoes.Validar(sNomePasta, string.Empty
                , "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Pasta()"
                , "BI Explorer - Criação da Pasta: [" + sNomePasta + "] | Esquema de Consultas ID: [" + treeNots_Pai_Da_Nova_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema) + "] | Pasta Pai ID: [" + treeNots_Pai_Da_Nova_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu) + "]"
                , null) == false)
            {
                return;
            }

            // Created inside the try, so the finally block handles the case where the constructor
            // itself fails.
            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConsulta_SQL_Menu objMenu_Para_Criar = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, objConn);
                //Criar a pasta em todos os idiomas em que as consultas estão disponíveis
                for (int i = 0; i < 4; i++)
                {
                    string sCultura = string.Empty;
                    if (i == 0)
                    {
                        sCultura = "pt-BR";
                    }
                    else if (i == 1)
                    {
                        sCultura = "en";
                    }
                    else if (i == 2)
                    {
                        sCultura = "de";
                    }
                    else if (i == 3)
                    {
                        sCultura = "es";
                    }
                    objMenu_Para_Criar.Descricao.Add(sCultura, new clsConsulta_SQL_Menu_Descricao(null)
                    {
                        Cultura = new clsCultura(null) { ID = sCultura },
                        Nome = sNomePasta
                    });
                }
                // The parent schema comes from column 1 of the clicked node, whether that node is
                // a schema root or a folder.
                clsConsulta_SQL_Menu_Esquema objEsquema_Pai = new clsConsulta_SQL_Menu_Esquema(null) { ID = Guid.Parse(treeNots_Pai_Da_Nova_Pasta.GetDisplayText(cnt_TreeList_Col_Esquema)) };
                clsConsulta_SQL_Menu objMenu_Pai = null;
                // A schema root has an empty folder column, so objMenu_Pai stays null and the
                // folder is created at the top level of the schema.
                if (!string.IsNullOrWhiteSpace(treeNots_Pai_Da_Nova_Pasta.GetDisplayText(cnt_TreeList_Col_Menu)))
                {
                    objMenu_Pai = new clsConsulta_SQL_Menu(null) { ID = treeNots_Pai_Da_Nova_Pasta.GetDisplayText(cnt_TreeList_Col_Menu) };
                }
                clsUsuario objUsuarioESP = null;//Se for Usuário tem que passar o ID correto
                // Folders in the user schema are tied to the logged-in user. In the other schemas
                // the user argument stays null.
                if (Guid.Parse(treeNots_Pai_Da_Nova_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema)) == Guid.Parse(cntEsquema_Usuario))
                {
                    objUsuarioESP = Util.Logon.Usuario_Logado;
                }
                // Checked against siblings at the same level, under the same schema, parent folder
                // and user. A duplicate stops the method before anything is saved.
                if (objMenu_Para_Criar.Nome_Duplicado(sNomePasta, objEsquema_Pai, objMenu_Pai, objUsuarioESP))
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Já existe uma pasta chamada \"{0}\" neste mesmo nível. Escolha outro nome.", sNomePasta));
                    return;
                }
                if (objMenu_Pai != null)
                {
                    // Two Salvar overloads are used: one that places the folder under a parent
                    // folder, and one that places it at the schema root.
                    objMenu_Para_Criar.Salvar(objEsquema_Pai, objMenu_Pai, objUsuarioESP);
                }
                else
                {
                    objMenu_Para_Criar.Salvar(objEsquema_Pai, objUsuarioESP);
                }

                // Rebuilds the tree, or runs the caller's refresh action, so the new folder
                // appears.
                Atualizar_TreeList(objContexto);
            }
            finally
            {
                // Any connection still open when the method leaves, including on the
                // duplicate-name return, is closed with Fechar_e_Rollback.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// True only for a folder node, meaning the folder column is filled and the query column is
        /// empty, that belongs to a real schema other than the system and automation schemas. A
        /// null node is rejected too.
        /// </summary>
        public static bool Pode_Renomear_Pasta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
            if (treeListNode == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu)))
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Consulta)))
            {
                return false;
            }
            string sEsquema_ID = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema);
            if (string.IsNullOrWhiteSpace(sEsquema_ID))
            {
                return false;
            }
            // Quick-access nodes are rejected before their non-GUID schema ID reaches Guid.Parse.
            if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sEsquema_ID, 1) == "#")
            {
                return false;
            }
            Guid gesquema_ID = Guid.Parse(sEsquema_ID);
            if (gesquema_ID == Guid.Parse(SQLQuery_Util.cntEsquema_Sistema))
            {
                return false;
            }
            if (gesquema_ID == Guid.Parse(SQLQuery_Util.cntEsquema_Procedimentos_Automacao))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds an upper-cased procedure name from the first 8 characters of the query ID. With
        /// query ID "abcdef12-…", an admin gets "SP_SQL_QRY_SISTEMA_ABCDEF12". A non-admin with
        /// label ID "7" gets "SP_CALTARIX_ETIQUETAS_ID_7". Otherwise the name uses the company's
        /// customization ID, for example "SP_X_ABCDEF12".
        /// </summary>
        public static string Gerar_Nome_Stored_Procedure(string sID_Consulta, string sID_Etiqueta)
        {
            if (Util.Logon.IS_CALTARIX_Admin)
            {
                // The admin check comes first, so a label ID is ignored for admins.
                return ("sp_SQL_QRY_Sistema_" + CALTARIX.Funcoes.Texto.Pegar_Esquerda(sID_Consulta, 8)).ToUpper();
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(sID_Etiqueta))
                {
                    return ("sp_CALTARIX_Etiquetas_ID_" + sID_Etiqueta).ToUpper();
                }
                return ("sp_" + Util.Logon.Empresa.ID_Customizacao + "_" + CALTARIX.Funcoes.Texto.Pegar_Esquerda(sID_Consulta, 8)).ToUpper();
            }
        }

        /// <summary>
        /// Same checks as Pode_Renomear_Pasta except that the automation schema is allowed. This
        /// matches the popup, which still offers new queries in automation folders.
        /// </summary>
        public static bool Pode_Receber_Consulta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
            if (treeListNode == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu)))
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Consulta)))
            {
                return false;
            }
            string sEsquema_ID = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema);
            if (string.IsNullOrWhiteSpace(sEsquema_ID))
            {
                return false;
            }
            if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sEsquema_ID, 1) == "#")
            {
                return false;
            }
            Guid gesquema_ID = Guid.Parse(sEsquema_ID);
            if (gesquema_ID == Guid.Parse(SQLQuery_Util.cntEsquema_Sistema))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the folder name for the current UI culture, or the pt-BR name, or an empty
        /// string when neither key exists. Unlike the tree build, a missing culture never throws
        /// here.
        /// </summary>
        public static string Pegar_Nome_Pasta(clsConsulta_SQL_Menu objMenu)
        {
            clsConsulta_SQL_Menu_Descricao objMenu_Descricao;
            if (objMenu.Descricao.TryGetValue(CultureInfo.CurrentUICulture.ToString(), out objMenu_Descricao))
            {
                return objMenu_Descricao.Nome;
            }
            if (objMenu.Descricao.TryGetValue("pt-BR", out objMenu_Descricao))
            {
                return objMenu_Descricao.Nome;
            }
            return string.Empty;
        }

        /// <summary>
        /// Renames one folder. Both the popup item and any caller with a node can use it. The node
        /// is checked, the folder is reloaded for its current name, a new name is asked for and
        /// validated, and the tree is refreshed after a successful rename.
        /// </summary>
        public static void Renomear_Pasta(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, Action actionAtualizar_TreeList)
        {
            if (Pode_Renomear_Pasta(treeListNode) == false)
            {
                return;
            }
            string sMenu_ID = treeListNode.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu);
            // Built with a connection string instead of a shared connection, so the folder object
            // manages its own connection.
            clsConsulta_SQL_Menu objMenu = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = sMenu_ID };
            // The folder is reloaded from the database, since the node may be stale if another
            // session dropped the folder.
            if (objMenu.Carregar() == false)
            {
                Util.Mensagem.Exibir_Aviso("A pasta não foi encontrada. Atualize a árvore de consultas.");
                return;
            }
            // The prompt starts with the current name so the user can edit it.
            string sNomeAtual = Pegar_Nome_Pasta(objMenu);
            string sNovoNome = sNomeAtual;
            if (CALTARIX.Winforms.Util.Formularios.Exibir_Janela_TextEdit(GlobalUtil.Titulo_Sistema, "Informe o novo nome da Pasta", true, ref sNovoNome) == false)
            {
                return;
            }

            // Trimmed before the length and equality checks, so trailing spaces alone do not count
            // as a change.
            sNovoNome = sNovoNome.Trim();
            if (sNovoNome.Length > cntTamanho_Nome_Pasta)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("O nome da pasta pode ter no máximo {0} caracteres.", cntTamanho_Nome_Pasta));
                return;
            }
            // The ordinal comparison makes a case change such as "vendas" to "Vendas" a real
            // rename. An identical name leaves before the permission prompt and before any write.
            if (sNovoNome == sNomeAtual)
            {
                //Nada mudou
                return;
            }
            
            //INICIO Permissões
            clsRestricoes objRestricoes = new clsRestricoes();
            // Edit permission is checked only once a real change is known. The audit text records
            // the old name, the new name and the folder ID.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");
            if (objRestricoes.Validar(sNovoNome, sMenu_ID
                , "BriveVan.Consultas._SQLQuery.SQLQuery_Util.Renomear_Pasta()"
                , "BI Explorer - Renomeação da Pasta: [" + sNomeAtual + "] para [" + sNovoNome + "] | Pasta ID: [" + sMenu_ID + "]"
                , null) == false)
            {
                return;
            }
            //FIM Permissões

            if (objMenu.Nome_Duplicado(sNovoNome, null, null, null))//TODOS OS NULL = PASTA ATUAL
            {
                // Nome_Duplicado is called with all-null scope arguments, which the code here uses
                // for the folder's own level.
                Util.Mensagem.Exibir_Aviso(string.Format("Já existe uma pasta chamada \"{0}\" neste mesmo nível. Escolha outro nome.", sNovoNome));
                return;
            }

            try
            {
                // A failed rename is reported through Processar_Erro, and the method returns
                // without refreshing, so the tree keeps the old name.
                objMenu.Renomear(sNovoNome);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            // A fresh context is built because callers outside the popup do not have one.
            Atualizar_TreeList(new SQLQuery_Treelist_Popup_Contexto()
            {
                Node = treeListNode,
                Atualizar_TreeList = actionAtualizar_TreeList
            });
        }

        /// <summary>
        /// Unpacks the context stored on the menu item and delegates to Renomear_Pasta, which
        /// re-runs all rename checks.
        /// </summary>
        private static void PopupMenu_Renomear_Pasta(object sender, EventArgs e)
        {
            SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto objContexto = (sender as DXMenuItem).Tag as SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto;
            Renomear_Pasta(objContexto.Node, objContexto.Atualizar_TreeList);
        }

        /// <summary>
        /// Builds the Portuguese content summary for the delete warning. (1,0) gives "1 subpasta".
        /// (2,3) gives "2 subpastas e 3 consultas". (0,4) gives "4 consultas". Zero or negative
        /// counts add nothing, so (0,0) gives an empty string.
        /// </summary>
        private static string Descrever_Conteudo_Pasta(int iSubpastas, int iConsultas)
        {
            List<string> objPartes = new List<string>();
            if (iSubpastas == 1)
            {
                objPartes.Add("1 subpasta");
            }
            else if (iSubpastas > 1)
            {
                objPartes.Add(string.Format("{0} subpastas", iSubpastas));
            }
            if (iConsultas == 1)
            {
                objPartes.Add("1 consulta");
            }
            else if (iConsultas > 1)
            {
                objPartes.Add(string.Format("{0} consultas", iConsultas));
            }
            return string.Join(" e ", objPartes);
        }

        /// <summary>
        /// Drops an empty folder. Permission is checked first, then the folder is loaded and
        /// counted. The drop is refused if the folder has subfolders or queries, and otherwise goes
        /// ahead once the user confirms. The node is removed locally instead of rebuilding the
        /// tree.
        /// </summary>
        private static void PopupMenu_Excluir_Pasta(object sender, EventArgs e)
        {
            SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto objContexto = (sender as DXMenuItem).Tag as SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto;
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode_Pasta = objContexto.Node;

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_SQLQRY_EXCLUIR");
            // The audit entry uses the caption from column 0 and the folder ID from column 2.
            if (objRestricoes.Validar(treeListNode_Pasta.GetDisplayText(0), treeListNode_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu)
                , "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Pasta()"
                , "BI Explorer - Exclusão da Pasta: [" + treeListNode_Pasta.GetDisplayText(0) + "] | Esquema de Consultas ID: [" + treeListNode_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Esquema) + "]"
                , null) == false)
            {
                return;
            }

            ConexaoSqlClient objConn = null;
            try
            {

                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConsulta_SQL_Menu objMenu = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, objConn) { ID = treeListNode_Pasta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu) };
                // If the folder no longer loads, the method ends without a message and the node
                // stays in the tree.
                if (objMenu.Carregar())
                {
                    // Direct children only. A folder holding a single empty subfolder still counts
                    // as having content and is refused.
                    int iSubpastas = objMenu.Menus.Count;
                    int iQueries = objMenu.Pegar_Consultas_SQL().Count;

                    //1. Bloquear se tiver conteúdo
                    if (iSubpastas > 0 || iQueries > 0)
                    {
                        Util.Mensagem.Exibir_Aviso("Não é possível excluir uma pasta que possui conteúdo (" + Descrever_Conteudo_Pasta(iSubpastas, iQueries) + "). Exclua ou mova o conteúdo primeiro.");
                        return;
                    }

                    //2. Tudo certo, excluir de verdade
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da pasta?") == DialogResult.Yes)
                    {
                        
                        try
                        {
                            // The database drop happens first. The node is removed only if that
                            // succeeds, so a failure leaves the tree unchanged and reports the
                            // error.
                            objMenu.Excluir();

                            // The node is removed in place, so this path does not use the
                            // context's refresh action.
                            treeListNode_Pasta.TreeList.DeleteNode(treeListNode_Pasta);
                        }
                        catch (Exception eee)
                        {
                            Util.Erros.Processar_Erro(eee);
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Same cleanup as in PopupMenu_Nova_Pasta: a connection left open is closed with
                // Fechar_e_Rollback.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Opens the SQL editor for a new query in the clicked folder, after the create-permission
        /// check. The editor gets the parent folder and a refresh action, and is shown without
        /// blocking.
        /// </summary>
        private static void PopupMenu_Nova_Query(object sender, EventArgs e)
        {
            //RESTRIÇÕES DE SEGURANÇA
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            if (objRestricoes.Validar(string.Empty, string.Empty
                , "BriveVan.Consultas._SQLQuery.SQLQuery_Util.PopupMenu_Nova_Query()"
                , "BI Explorer - Criação de Nova Consulta"
                , null) == false)
            {
                return;
            }

            //CARREGAR MENU SELECIONADO
            Util.Trabalho.Iniciar(true);
            DXMenuItem objDxMenu = sender as DXMenuItem;
            SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto objContexto = objDxMenu.Tag as SQLQuery_Util.SQLQuery_Treelist_Popup_Contexto;
            TreeListNode treeNots_Pai_Da_Nova_Consulta = objContexto.Node;
            string sMenu_ID = treeNots_Pai_Da_Nova_Consulta.GetDisplayText(SQLQuery_Util.cnt_TreeList_Col_Menu);
            // Only the ID is set here. The folder object is not loaded before it goes to the
            // editor.
            clsConsulta_SQL_Menu objMenu_Pai = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = sMenu_ID };

            frmDocumento_SQL_Editor objForm = new frmDocumento_SQL_Editor();

            // An empty ID tells the editor this is a new record.
            objForm.ID = string.Empty;//Novo registro
            // The closure captures the popup context, so the editor can refresh the tree it was
            // opened from once the query is saved.
            objForm.Action_Atualizar_TreeList = new Action(() => { Atualizar_TreeList(objContexto); });
            objForm.Menu_Pai = objMenu_Pai;


            // Show returns at once. The busy state ends right after the editor opens, not when it
            // closes.
            objForm.Show();
            objForm.Activate();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Unpacks a query's name, layout IDs, column count and appearance flags into the general
        /// overload.
        /// </summary>
        public static void Exibir_Tela_Cheia(clsConsulta_SQL objConsulta, Action OnFecharForm, DataTable dsDados)
        {
            Exibir_Tela_Cheia(objConsulta.Nome
                , objConsulta.Grid_Layout_ID, objConsulta.Pivot_Layout_ID
                , OnFecharForm, dsDados
                , objConsulta.Colunas_Visiveis
                , objConsulta.Aparencia_Exibir_AutoFiltro
                , objConsulta.Aparencia_Exibir_LinhaHorizontal
                , objConsulta.Aparencia_Exibir_LinhaVertical
                , objConsulta.Aparencia_Exibir_PainelBusca
                , objConsulta.Aparencia_Exibir_PainelGrupo
                , objConsulta.Aparencia_LarguraAuto
                , objConsulta.Aparencia_Zebrar
                );
        }

        /// <summary>
        /// Opens a maximized, non-modal window with a new pivot control loaded from dsDados.
        /// Parameters not given take the class's default appearance constants, and OnFecharForm,
        /// when set, runs after the window closes.
        /// </summary>
        public static void Exibir_Tela_Cheia(string sTitulo
            , string sGrid_Layout_ID, string sPivot_Layout_ID
            , Action OnFecharForm, DataTable dsDados
            , int iColunas_Visiveis = cntPadrao_Qtde_Colunas_Visiveis
            , bool Aparencia_Exibir_AutoFiltro = cntAparencia_Exibir_AutoFiltro
            , bool Aparencia_Exibir_LinhaHorizontal = cntAparencia_Exibir_LinhaHorizontal
            , bool Aparencia_Exibir_LinhaVertical = cntAparencia_Exibir_LinhaVertical
            , bool Aparencia_Exibir_PainelBusca = cntAparencia_Exibir_PainelBusca
            , bool Aparencia_Exibir_PainelGrupo = cntAparencia_Exibir_PainelGrupo
            , bool Aparencia_LarguraAuto = cntAparencia_LarguraAuto
            , bool Aparencia_Zebrar = cntAparencia_Zebrar
            )
        
        {
            // Any failure, including an invalid layout ID, goes to Util.Erros.Processar_Erro. The
            // window is shown only at the end, so a failure leaves no half-built window open.
            try
            {
                Form frTelaCheia = new Form();
                // A new pivot is made on each call, so each window works on its own data and
                // layouts.
                CALTARIXPivotTable evranoPivotTable_Consulta = new CALTARIXPivotTable();
                // 
                // EVRANOPivotTable_Consulta
                // 
                evranoPivotTable_Consulta.Dock = DockStyle.Fill;
                evranoPivotTable_Consulta.Location = new Point(0, 105);
                evranoPivotTable_Consulta.Name = "evranoPivotTable_Consulta";
                evranoPivotTable_Consulta.Size = new Size(888, 462);
                evranoPivotTable_Consulta.TabIndex = 1;

                frTelaCheia.Controls.Add(evranoPivotTable_Consulta);

                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = Aparencia_Exibir_AutoFiltro;
                // The pivot takes DefaultBoolean for line visibility, so each bool is mapped to
                // True or False explicitly rather than left at Default.
                if (Aparencia_Exibir_LinhaHorizontal)
                {
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DefaultBoolean.True;
                }
                else
                {
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DefaultBoolean.False;
                }
                if (Aparencia_Exibir_LinhaVertical)
                {
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DefaultBoolean.True;
                }
                else
                {
                    evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DefaultBoolean.False;
                }
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = Aparencia_Exibir_PainelBusca;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = Aparencia_Exibir_PainelGrupo;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_LarguraAuto = Aparencia_LarguraAuto;
                evranoPivotTable_Consulta.CALTARIX_GridView_Aparencia_Zebrar = Aparencia_Zebrar;

                // Fields are loaded from the data first. The saved grid and pivot layouts for the
                // logged-in user are applied after that.
                evranoPivotTable_Consulta.Carregar_Campos(dsDados, iColunas_Visiveis);
                // Guid.Parse throws for an empty or non-GUID layout ID. The catch below then
                // reports the error.
                evranoPivotTable_Consulta.CALTARIX_Carregar_Layouts_GridView(Guid.Parse(sGrid_Layout_ID), Util.Logon.Usuario_Logado);
                evranoPivotTable_Consulta.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(sPivot_Layout_ID), Util.Logon.Usuario_Logado);
                frTelaCheia.Text = GlobalUtil.Titulo_Sistema + " - " + sTitulo;
                frTelaCheia.WindowState = FormWindowState.Maximized;
                frTelaCheia.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Grafico_Barras_2.GetHicon());
                if (OnFecharForm != null)
                {
                    // The callback is attached only when one is given, and it runs after the
                    // window has closed.
                    frTelaCheia.FormClosed += new FormClosedEventHandler(delegate (object sender, FormClosedEventArgs e) { OnFecharForm(); });
                }
                frTelaCheia.Show();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Returns false when the text contains any of the five listed words, ignoring case, and
        /// true otherwise. "SELECT * FROM T" passes and "delete from T" fails. The match is on
        /// plain substrings, not whole words, so an identifier containing one of these words is
        /// rejected as well.
        /// </summary>
        public static bool Validar_TSQL(string sTSQL)
        {
            string[] arrPalavras = { "insert", "delete", "update", "truncate", "drop" };
            bool bRetorno = true;
            foreach (string sPalavra in arrPalavras)
            {
                // The loop stops at the first match, since one hit is enough to reject the text.
                if (sTSQL.IndexOf(sPalavra, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bRetorno = false;
                    break;
                }
            }
            return bRetorno;
        }

        public static DataSet Pegar_Consulta_Aceso_Rapido(string sTAG)
        {
            if (sTAG == cnt_TreeList_Item_Recentes)
            {
                return Pegar_Consultas_Recentes();
            }

            // The inner select computes two access counts per query. Acesso_Via_Usuario is 1 for
            // the user schema and otherwise the number of direct grants to the logged-in user.
            // Acesso_Via_Grupo is the number of grants to groups the user belongs to. The outer
            // select adds them into Acesso.
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT");
            sbQry.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            sbQry.Append("	* ");
            sbQry.Append("FROM (");
            sbQry.Append("	SELECT");
            sbQry.Append("		CASE");
            sbQry.Append("			WHEN sqlqm_sqles_id = '" + cntEsquema_Usuario + "' THEN 1");
            sbQry.Append("			ELSE");
            sbQry.Append("				(");
            sbQry.Append("					SELECT COUNT(0)");
            sbQry.Append("					FROM SQL_Qry_Usuario");
            sbQry.Append("					WHERE sqlus_sqlqr_id = sqlqr_id");
            // Grant rows store the user key encrypted with the query ID as passphrase.
            // DECRYPTBYPASSPHRASE recovers it so it can be compared with the logged-in user's ID.
            sbQry.Append("						AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("				)");
            sbQry.Append("		END AS Acesso_Via_Usuario,");
            sbQry.Append("		(");
            sbQry.Append("			SELECT COUNT(0)");
            sbQry.Append("			FROM SQL_Qry_Grupo");
            sbQry.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            // Group keys are decrypted the same way and cast to uniqueidentifier to compare with
            // the user's group memberships.
            sbQry.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbQry.Append("					SELECT cusg_cgrp_fkey");
            sbQry.Append("					FROM CALTARIX_Users_Groups");
            sbQry.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("				)");
            sbQry.Append("		) AS Acesso_Via_Grupo,");
            sbQry.Append("		sqlqr_id,");
            sbQry.Append("		sqlqr_nome,");
            sbQry.Append("		sqlqr_observacoes,");
            sbQry.Append("		sqlqr_rpt,");
            sbQry.Append("		sqlqm_sqles_id,");
            sbQry.Append("		sqlqr_sys_default,");
            sbQry.Append("		sqlqr_emcon_id,");
            sbQry.Append("		sqlqr_emtpl_id,");
            sbQry.Append("		sqlqr_codigo,");
            sbQry.Append("		sqlqm_id ");

            sbQry.Append("	FROM SQL_Qry ");
            sbQry.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");

            sbQry.Append("	WHERE");
            // Each tag appends its own WHERE condition. The closing parenthesis and ORDER BY are
            // added only after a recognised tag, which is why unknown tags return before the text
            // is finished.
            if (sTAG == cnt_TreeList_Item_Todos_Geral)
            {
                //GERAL + EMPRESA + MEUS
                sbQry.Append("		sqlqm_sqles_id IN ('" + cntEsquema_Sistema + "', '" + cntEsquema_Empresa + "')");
                // AND binds tighter than OR, so the result is every system and company query plus
                // the logged-in user's own user-schema queries.
                sbQry.Append("		OR (sqlqm_sqles_id = '" + cntEsquema_Usuario + "' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "') ");
            }
            else if (sTAG == cnt_TreeList_Item_Todos_Empresa)
            {
                //MODELOS DE EXPORTAÇÃO SQL
                sbQry.Append("		sqlqm_sqles_id  = '" + cntEsquema_Empresa + "'");
            }
            else if (sTAG == cnt_TreeList_Item_Todos_Usuario)
            {
                //MEUS MODELOS DE EXPORTAÇÃO SQL
                sbQry.Append("		sqlqm_sqles_id = '" + cntEsquema_Usuario + "' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "' ");
            }
            else
            {
                // Callers must handle null, which also means no query runs and no connection is
                // opened.
                return null;//NÂO IMPLEMENTADO (inclusive Favoritos)
            }

            sbQry.Append(") AS X ");
            // Sorted so that queries with more access come first, then by schema and name.
            sbQry.Append("ORDER BY Acesso DESC, sqlqm_sqles_id ASC, sqlqr_nome ASC");
            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Icons and access values are added to the result before the connection is closed.
            DataSet dsQry = _Ajustar_Icones(objConn.Carregar_DataSet(sbQry.ToString()));
            objConn.Fechar();
            return dsQry;
        }

        /// <summary>
        /// Returns the logged-in user's most recently run queries, newest first. The CTE takes up
        /// to cntQtde_Consultas_Recentes distinct event keys from the user's sessions, limited to
        /// the three BI execution events, with the latest run time of each key.
        /// </summary>
        private static DataSet Pegar_Consultas_Recentes()
        {
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("WITH Recentes AS (");
            // TOP with the constant limits the list to 30 entries. Each key counts once because of
            // the GROUP BY.
            sbQry.Append("	SELECT TOP " + cntQtde_Consultas_Recentes.ToString());
            sbQry.Append("		cpdev_chave AS Chave,");
            sbQry.Append("		MAX(cpdev_data) AS Ultima_Execucao ");
            sbQry.Append("	FROM CALTARIX_Evento ");
            sbQry.Append("	INNER JOIN CALTARIX_Sessao ON sessa_id = cpdev_sessa_id ");
            sbQry.Append("	WHERE");
            sbQry.Append("		cpdev_msg_id IN (" + eEventos.BI_Exlorer_Executar_Consulta.ID.ToString() + ", " + eEventos.BI_Exlorer_Executar_Relatorio.ID.ToString() + ", " + eEventos.BI_Exlorer_Executar_Mala_Direta.ID.ToString() + ")");
            sbQry.Append("		AND sessa_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("		AND cpdev_chave IS NOT NULL ");
            sbQry.Append("	GROUP BY cpdev_chave ");
            sbQry.Append("	ORDER BY MAX(cpdev_data) DESC");
            sbQry.Append(") ");
            sbQry.Append("SELECT");
            sbQry.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            sbQry.Append("	X.* ");
            sbQry.Append("FROM (");
            sbQry.Append("	SELECT");
            sbQry.Append("		CASE");
            sbQry.Append("			WHEN sqlqm_sqles_id = '" + cntEsquema_Usuario + "' THEN 1");
            sbQry.Append("			ELSE");
            sbQry.Append("				(");
            sbQry.Append("					SELECT COUNT(0)");
            sbQry.Append("					FROM SQL_Qry_Usuario");
            sbQry.Append("					WHERE sqlus_sqlqr_id = sqlqr_id");
            sbQry.Append("						AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("				)");
            sbQry.Append("		END AS Acesso_Via_Usuario,");
            sbQry.Append("		(");
            sbQry.Append("			SELECT COUNT(0)");
            sbQry.Append("			FROM SQL_Qry_Grupo");
            sbQry.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            sbQry.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbQry.Append("					SELECT cusg_cgrp_fkey");
            sbQry.Append("					FROM CALTARIX_Users_Groups");
            sbQry.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("				)");
            sbQry.Append("		) AS Acesso_Via_Grupo,");
            sbQry.Append("		sqlqr_id,");
            sbQry.Append("		sqlqr_nome,");
            sbQry.Append("		sqlqr_observacoes,");
            sbQry.Append("		sqlqr_rpt,");
            sbQry.Append("		sqlqm_sqles_id,");
            sbQry.Append("		sqlqr_sys_default,");
            sbQry.Append("		sqlqr_emcon_id,");
            sbQry.Append("		sqlqr_emtpl_id,");
            sbQry.Append("		sqlqr_codigo,");
            sbQry.Append("		sqlqm_id ");

            sbQry.Append("	FROM SQL_Qry ");
            sbQry.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");

            sbQry.Append("	WHERE");
            // Same visibility rule as the general tag: all system and company queries, plus the
            // user's own user-schema queries.
            sbQry.Append("		sqlqm_sqles_id IN ('" + cntEsquema_Sistema + "', '" + cntEsquema_Empresa + "')");
            sbQry.Append("		OR (sqlqm_sqles_id = '" + cntEsquema_Usuario + "' AND sqlqm_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "') ");

            sbQry.Append(") AS X ");
            // Event keys are text, so each query ID is cast to VARCHAR to join. A recent key that
            // no longer matches a visible query drops out of the result.
            sbQry.Append("INNER JOIN Recentes ON Chave = CAST(X.sqlqr_id AS VARCHAR(120)) ");
            sbQry.Append("ORDER BY Ultima_Execucao DESC");
            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsQry = _Ajustar_Icones(objConn.Carregar_DataSet(sbQry.ToString()));
            objConn.Fechar();
            return dsQry;
        }

        /// <summary>
        /// Lists the queries in one folder with the same access columns and icons. No schema CASE
        /// is used here, so user-schema rows get their Acesso set to 1 afterwards by
        /// _Ajustar_Icones.
        /// </summary>
        public static DataSet Pegar_Consultas(string sMenu_ID)
        {

            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT");
            sbQry.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            sbQry.Append("	* ");
            sbQry.Append("FROM (");
            sbQry.Append("	SELECT");
            sbQry.Append("		(");
            sbQry.Append("			SELECT COUNT(0)");
            sbQry.Append("			FROM SQL_Qry_Usuario");
            sbQry.Append("			WHERE sqlus_sqlqr_id = sqlqr_id");
            sbQry.Append("				AND CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("		) AS Acesso_Via_Usuario,");
            sbQry.Append("		(");
            sbQry.Append("			SELECT COUNT(0)");
            sbQry.Append("			FROM SQL_Qry_Grupo");
            sbQry.Append("			WHERE sqlgr_sqlqr_id = sqlqr_id");
            sbQry.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) in (");
            sbQry.Append("					SELECT cusg_cgrp_fkey");
            sbQry.Append("					FROM CALTARIX_Users_Groups");
            sbQry.Append("					WHERE cusg_cuse_fkey = '" + Util.Logon.Usuario_Logado.ID + "'");
            sbQry.Append("				)");
            sbQry.Append("		) AS Acesso_Via_Grupo,");
            sbQry.Append("		sqlqr_id,");
            sbQry.Append("		sqlqr_nome,");
            sbQry.Append("		sqlqr_observacoes,");
            sbQry.Append("		sqlqr_rpt,");
            sbQry.Append("		sqlqm_sqles_id,");
            sbQry.Append("		sqlqr_sys_default,");
            sbQry.Append("		sqlqr_emcon_id,");
            sbQry.Append("		sqlqr_emtpl_id,");
            sbQry.Append("		sqlqr_codigo,");
            sbQry.Append("		sqlqm_id ");
            sbQry.Append("	FROM SQL_Qry ");
            sbQry.Append("	INNER JOIN SQL_Qry_Menu ON sqlqr_sqlqm_id = sqlqm_id ");
            sbQry.Append("	WHERE");
            // Single quotes in the ID are doubled before it is embedded in the SQL text. A null ID
            // becomes an empty string.
            sbQry.Append("		sqlqr_sqlqm_id = '" + (sMenu_ID ?? string.Empty).Replace("'", "''") + "' ");
            sbQry.Append(") AS X ");
            sbQry.Append("ORDER BY Acesso DESC, sqlqm_sqles_id ASC, sqlqr_nome ASC");
            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsQry = _Ajustar_Icones(objConn.Carregar_DataSet(sbQry.ToString()));
            objConn.Fechar();
            return dsQry;
        }

        /// <summary>
        /// Builds the 16×16 image from the SVG resource once and then returns the cached one.
        /// </summary>
        private static Image Pegar_Icone_SYS_Default()
        {
            if (myIcone_SYS_Default == null)
            {
                myIcone_SYS_Default = CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(CALTARIX.Resources.Icones_SVG.SYS_Default, 16, 16);
            }
            return myIcone_SYS_Default;
        }

        /// <summary>
        /// Adds the Icone and Icone_Acesso image columns to the first table and fills them row by
        /// row. It also rewrites Acesso: system-default queries get 0 and user-schema queries get
        /// 1. Each row needs the sqlqr_sys_default, sqlqm_sqles_id and Acesso columns.
        /// </summary>
        private static DataSet _Ajustar_Icones(DataSet dsQry)
        {
            // Adding a column that already exists throws, so this must run once per freshly loaded
            // DataSet. Each caller passes a new one.
            dsQry.Tables[0].Columns.Add("Icone",typeof(Image));
            dsQry.Tables[0].Columns.Add("Icone_Acesso", typeof(Image));
            foreach (DataRow dtrow in dsQry.Tables[0].Rows)
            {
                // Every row gets the same table icon. Only the access icon varies.
                dtrow["Icone"] = CALTARIX.Resources.Icones_16.Tabela_1;
                // Checked first, so a system-default query gets the system icon and Acesso 0 even
                // if the user also holds grants for it.
                if (Convert.ToBoolean(dtrow["sqlqr_sys_default"]))
                {
                    dtrow["Icone_Acesso"] = Pegar_Icone_SYS_Default();
                    dtrow["Acesso"] = 0;//FAZ O SISTEMA NÃO APARECER
                }
                else if (dtrow["sqlqm_sqles_id"].ToString() == cntEsquema_Usuario)
                {
                    dtrow["Acesso"] = 1;//Esquema de usuário tem prioridade máxima
                    dtrow["Icone_Acesso"] = CALTARIX.Resources.Icones_16.Cadeado_3;
                }
                else if (Convert.ToInt32(dtrow["Acesso"]) > 0)
                {
                    // Any grant, direct or through a group, gives Cadeado_3. For example, Acesso 2
                    // outside the user schema gives Cadeado_3, while Acesso 0 falls to Cadeado_2.
                    dtrow["Icone_Acesso"] = CALTARIX.Resources.Icones_16.Cadeado_3;
                }
                else
                {
                    dtrow["Icone_Acesso"] = CALTARIX.Resources.Icones_16.Cadeado_2;
                }
            }
            return dsQry;
        }

        /// <summary>
        /// Asks the user for one parameter value using a dialog that matches its type. Returns
        /// false when the user cancels, and sRetorno is then empty. On success, sRetorno holds text
        /// ready to be put into the query.
        /// </summary>
        public static bool Pegar_Parametro(string sDescricao, string sValor_Padrao, clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados Tipo, out string sRetorno)
        {
            CALTARIXFormularios objJanelaCALTARIX = new CALTARIXFormularios();
            sRetorno = string.Empty;
            bool bRetorno = false;
            if (Tipo == clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data)
            {
                DateTime dtValorPadrao;
                if (!DateTime.TryParse(sValor_Padrao, out dtValorPadrao))
                {
                    // An empty or unparsable default starts the calendar at the current date and
                    // time.
                    dtValorPadrao = DateTime.Now;
                }
                if (objJanelaCALTARIX.CALTARIX_Exibir_Janela_DataHora_Calendario(sDescricao, false, ref dtValorPadrao, false))
                {
                    // Only the date part is returned, in yyyy-MM-dd form, whatever time the dialog
                    // holds.
                    sRetorno = dtValorPadrao.ToString("yyyy-MM-dd");
                    bRetorno = true;
                }
            }
            else if (Tipo == clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
            {
                DateTime dtValorPadrao;
                if (!DateTime.TryParse(sValor_Padrao, out dtValorPadrao))
                {
                    dtValorPadrao = DateTime.Now;
                }
                if (objJanelaCALTARIX.CALTARIX_Exibir_Janela_DataHora_Calendario(sDescricao, false, ref dtValorPadrao, true))
                {
                    // Date-time values use the 24-hour form yyyy-MM-dd HH:mm:ss.
                    sRetorno = dtValorPadrao.ToString("yyyy-MM-dd HH:mm:ss");
                    bRetorno = true;
                }
            }
            else if (Tipo == clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
            {
                XtraForm frForm = new XtraForm();
                // The Shown handler sets up the select and close buttons. Each button sets
                // DialogResult, which ends the modal ShowDialog below with OK or Cancel.
                frForm.Shown += new EventHandler(delegate (object s, EventArgs ee)
                {
                    Util.Guidelines.Ajustar_UI_Tela_Alreraa((XtraForm)s, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16
                    , Util.Guidelines.eTipo_Acao_Confirmacao.Selecionar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar
                    , new Action(delegate ()
                    {
                        ((XtraForm)s).DialogResult = DialogResult.OK;
                    }), new Action(delegate ()
                    {
                        ((XtraForm)s).DialogResult = DialogResult.Cancel;
                    })
                    );
                    ((Form)s).ControlBox = true;
                    ((Form)s).Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Filial.GetHicon());
                });
                CALTARIXFiltro_Filial_searchLookUpEdit objFilial = new CALTARIXFiltro_Filial_searchLookUpEdit();
                ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The branch list is read from the database and the connection closed before the
                // dialog opens, so selection needs no open connection.
                objFilial.CALTARIX_Carregar(objConn);
                objFilial.Dock = DockStyle.Top;
                objConn.Fechar();
                objConn = null;
                frForm.StartPosition = FormStartPosition.CenterParent;
                //TAMANHO
                frForm.Width = 700;
                frForm.Height = 90;

                //MARGENS
                frForm.Padding = new Padding(10);
                frForm.Text = "Selecione a Filial Filtrada";
                frForm.Controls.Add(objFilial);
                // Modal, so the method waits here for the user's choice.
                if (frForm.ShowDialog() == DialogResult.OK)
                {
                    if (objFilial.Filial == null)
                    {
                        // Confirming without choosing a branch returns "*" rather than an empty
                        // string.
                        sRetorno = "*";
                    }
                    else
                    {
                        sRetorno = objFilial.Filial.ID;
                    }
                    bRetorno = true;
                }
            }
            else
            {
                string sRetorno_TextEdit = sValor_Padrao;
                // Any other type falls back to a plain text prompt seeded with the default value.
                // The text is returned as typed, without validation.
                if (objJanelaCALTARIX.CALTARIX_Exibir_Janela_TextEdit(sDescricao, sDescricao, true, ref sRetorno_TextEdit, false))
                {
                    sRetorno = sRetorno_TextEdit;
                    bRetorno = true;
                }
            }
            return bRetorno;
        }

        /// <summary>
        /// Opens the date formula builder only for Data and Data_Hora parameters. Other types, and
        /// a cancelled dialog, return an empty string.
        /// </summary>
        public static string Pegar_Formula(clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados Tipo)
        {
            string sRetorno = string.Empty;
            //Abrir form
            if (Tipo == clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data || Tipo == clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
            {
                frmFormula_DateTime frmForm = new frmFormula_DateTime();
                if (frmForm.ShowDialog() == DialogResult.OK)//Se funcionou
                {
                    sRetorno = frmForm.Formula;
                }
                // Disposed here because ShowDialog does not dispose a form when it closes.
                frmForm.Dispose();
            }
            return sRetorno;
        }

        

        /// <summary>
        /// Runs a trigger's query and writes each result table to a file in sBI_Path, with the
        /// format set by the trigger's email specialization. The method returns null on success and
        /// the caught exception on failure instead of throwing.
        /// </summary>
        public static Exception Exportar_Consulta(string sBI_ID, string sBI_Path)
        {
            ConexaoSqlClient objConn = null;
            // A trailing backslash is ensured so file names can be appended directly. For example,
            // "C:\\Saida" becomes "C:\\Saida\\".
            if (!sBI_Path.EndsWith("\\"))
            {
                sBI_Path = sBI_Path + "\\";
            }
            try
            {
                // Errors here are swallowed. A folder that cannot be created shows up later, when
                // the export fails and that exception is returned.
                Directory.CreateDirectory(sBI_Path);
            }
            catch
            {
            }
            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsDisparador objDisparador = new clsDisparador(Util.Sessao.Sessao_Atual, objConn);
                // The trigger is loaded by its trigger key, and its linked query supplies the SQL
                // that is run.
                objDisparador.Carregar_Por_Chave_Disparadora(sBI_ID);
                DataSet dsXLSX = objConn.Carregar_DataSet(objDisparador.Consulta_Sql.Transact_SQL);

                // Each result table gets its own grid and its own file. The using blocks dispose
                // the grid and view after each table.
                foreach (DataTable dtXLSX in dsXLSX.Tables)
                {
                    using (GridControl objGrid = new GridControl())
                    {
                        using (GridView objGridView = new GridView(objGrid))
                        {
                            objGridView.OptionsView.ShowVerticalLines = DefaultBoolean.True;
                            objGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
                            objGridView.OptionsView.EnableAppearanceEvenRow = true;
                            objGridView.OptionsPrint.EnableAppearanceEvenRow = true;
                            objGrid.Dock = DockStyle.Fill;
                            objGrid.MainView = objGridView;
                            objGrid.DataSource = dtXLSX;
                            objGrid.RefreshDataSource();
                            
                            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
                            {
                                Editavel = DefaultBoolean.False,
                                Quebrar_Linha_Header = DefaultBoolean.True,
                                Quebrar_Linha_Row = false,
                                Exibir_Auto_Filtro = DefaultBoolean.True,
                                Exibir_Indicador_Registro = DefaultBoolean.False,
                                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                                Exibir_Linhas_Verticais = DefaultBoolean.False,
                                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                                Exibir_Rodape = DefaultBoolean.True,
                                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                                Exibir_Checkbox_Selecao = false,
                                Exibir_Foco_Na_Selecao = true,
                                Exibir_Painel_Busca = true
                            };
                            ExtGridView.CALTARIX_Ajustar_UI(objGridView, objAtributos);

                            // The grid is placed on a minimized temporary form, which is shown
                            // before the export and disposed after it.
                            Form frTemp = new Form()
                            {
                                Text = "##",
                                WindowState = FormWindowState.Minimized,
                                Controls = { objGrid }
                            };
                            frTemp.Show();
                            Thread.Sleep(100000);

                            frTemp.Hide();

                            string sNomeArquivo = string.Empty;
                            string sArquivoCompleto = string.Empty;
                            // Only the Excel, PDF and Word specializations write a file. Any other
                            // specialization runs the query but produces no output.
                            if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.BI_Executar_Anexar_Excel)
                            {
                                XlsxExportOptions objOpcoesExportacao = new XlsxExportOptions();
                                objOpcoesExportacao.ExportMode = XlsxExportMode.SingleFile;
                                objOpcoesExportacao.ShowGridLines = true;
                                // Raw data mode writes cell values rather than formatted display
                                // text.
                                objOpcoesExportacao.RawDataMode = true;
                                objOpcoesExportacao.TextExportMode = TextExportMode.Value;
                                objOpcoesExportacao.DocumentOptions.Author = GlobalUtil.Assembly_Company;
                                // The file is named from the current tick count, so names sort by
                                // creation time.
                                sNomeArquivo = DateTime.Now.Ticks.ToString() + ".xlsx";
                                sArquivoCompleto = sBI_Path + sNomeArquivo;
                                objGridView.ExportToXlsx(sArquivoCompleto, objOpcoesExportacao);
                            }
                            else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.BI_Executar_Anexar_PDF)
                            {
                                sNomeArquivo = DateTime.Now.Ticks.ToString() + ".pdf";
                                sArquivoCompleto = sBI_Path + sNomeArquivo;
                                PdfExportOptions objOpcoesPDF = new PdfExportOptions();
                                objOpcoesPDF.Compressed = true;
                                objOpcoesPDF.ImageQuality = PdfJpegImageQuality.Medium;
                                objOpcoesPDF.DocumentOptions.Author = GlobalUtil.Assembly_Company;

                                objGridView.ExportToPdf(sArquivoCompleto, objOpcoesPDF);
                            }
                            else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.BI_Executar_Anexar_Word)
                            {
                                sNomeArquivo = DateTime.Now.Ticks.ToString() + ".docx";
                                sArquivoCompleto = sBI_Path + sNomeArquivo;
                                objGridView.ExportToDocx(sArquivoCompleto);
                            }
                            Thread.Sleep(100000);
                           
                            frTemp.Dispose();
                            
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only if it is still open, both on success and when an
                // exception is returned.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }
        }

        /// <summary>
        /// Wraps the product parameters for Processar_Consulta_Resumo. The dates become whole-day
        /// bounds: the start at 00:00:00 and the end at 23:59:59 of the final day, so both end days
        /// are included.
        /// </summary>
        public static async Task<Exception> Processar_Consulta_Resumo_Produto(string sSqlqr_id, string sProd_Pkey, DateTime dataInicial, DateTime dataFinal, CALTARIXPivotTable objPivotTable)
        {
            Dictionary<string, string> objParametros = new Dictionary<string, string>
            {
                { "@prod_pkey", sProd_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, objParametros);
        }

        public static async Task<Exception> Processar_Consulta_Resumo_Cliente(string sSqlqr_id, string sCust_Pkey, DateTime dataInicial, DateTime dataFinal, CALTARIXPivotTable objPivotTable)
        {
            Dictionary<string, string> objParametros = new Dictionary<string, string>
            {
                { "@cust_pkey", sCust_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, objParametros);
        }

        public static async Task<Exception> Processar_Consulta_Resumo_Vendedor(string sSqlqr_id, string sSell_Pkey, DateTime dataInicial, DateTime dataFinal, CALTARIXPivotTable objPivotTable)
        {
            Dictionary<string, string> objParametros = new Dictionary<string, string>
            {
                { "@sell_pkey", sSell_Pkey },
                { "@Data_Inicial", dataInicial.ToString("yyyy-MM-dd 00:00:00") },
                { "@Data_Final", dataFinal.ToString("yyyy-MM-dd 23:59:59") }
            };
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, objParametros);
        }

        public static async Task<Exception> Processar_Consulta_Resumo_PV(string sSqlqr_id, int sSelo_ID, CALTARIXPivotTable objPivotTable)
        {
            Dictionary<string, string> objParametros = new Dictionary<string, string>();
            objParametros.Add("@selo_id", sSelo_ID.ToString());
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, objParametros);
        }

        public static async Task<Exception> Processar_Consulta_Resumo_Orcamento(string sSqlqr_id, int sSebu_ID, CALTARIXPivotTable objPivotTable)
        {
            Dictionary<string, string> objParametros = new Dictionary<string, string>();
            objParametros.Add("@sebu_id", sSebu_ID.ToString());
            return await Processar_Consulta_Resumo(sSqlqr_id, objPivotTable, objParametros);
        }

        /// <summary>
        /// Loads a saved query, rejects it if it has forbidden words, puts the parameters into its
        /// text, runs it off the UI thread and loads the result into the given pivot. The pivot's
        /// appearance is set up on the first call only. The method returns null on success, or an
        /// exception describing the failure.
        /// </summary>
        public static async Task<Exception> Processar_Consulta_Resumo(string sSqlqr_id, CALTARIXPivotTable objPivotTable, Dictionary<string, string> parametros)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The default column count, replaced below by the query's own setting when that is
            // positive.
            int iQtde_Colunas = cntPadrao_Qtde_Colunas_Visiveis;
            //Atributos presentes na consulta
            clsConsulta_SQL objConsulta = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, objConexao);
            objConsulta.ID = sSqlqr_id;
            if (objConsulta.Carregar())
            {
                // Checked against the stored text before any parameter is substituted.
                if (!Validar_TSQL(objConsulta.Transact_SQL))
                {
                    return new MensagemInformativa_Exception("A consulta possui termos proibidos e não pode ser processada.");
                }
                if (objConsulta.Colunas_Visiveis > 0)
                {
                    iQtde_Colunas = objConsulta.Colunas_Visiveis;
                }
                //Conteúdo da consulta SQL
                try
                {
                    string sSQL = objConsulta.Transact_SQL;
                    foreach (KeyValuePair<string, string> kvp in parametros)
                    {
                        // A plain text replace of every occurrence of each key, with single quotes
                        // in the value doubled. For example, O'Neil is inserted as O''Neil.
                        // Placeholders must appear in the SQL exactly as the dictionary keys,
                        // including the @.
                        sSQL = sSQL.Replace(kvp.Key, (kvp.Value ?? string.Empty).Replace("'", "''"));
                    }
                    // The query runs on a thread-pool thread. After the await, the code resumes on
                    // the captured context, so with a UI caller the pivot updates below happen on
                    // the UI thread.
                    DataSet dsQry = await Task.Run(() => objConexao.Carregar_DataSet(sSQL));

                    // Primeira vez: crie a tabela dinâmica
                    if ((objPivotTable).Tag == null)
                    {
                        // 
                        // objPvtD_Montagem
                        // 
                        objPivotTable.Dock = DockStyle.Fill;
                        objPivotTable.Location = new Point(0, 105);
                        objPivotTable.Name = "caltarixPivotTable_Consulta";
                        objPivotTable.Size = new Size(888, 462);
                        objPivotTable.TabIndex = 1;
                        //Atributos da Tabela Dinâmica

                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = objConsulta.Aparencia_Exibir_AutoFiltro;
                        if (objConsulta.Aparencia_Exibir_LinhaHorizontal)
                        {
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DefaultBoolean.True;
                        }
                        else
                        {
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DefaultBoolean.False;
                        }
                        if (objConsulta.Aparencia_Exibir_LinhaVertical)
                        {
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DefaultBoolean.True;
                        }
                        else
                        {
                            objPivotTable.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DefaultBoolean.False;
                        }
                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = objConsulta.Aparencia_Exibir_PainelBusca;
                        objPivotTable.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = objConsulta.Aparencia_Exibir_PainelGrupo;
                        objPivotTable.CALTARIX_GridView_Aparencia_LarguraAuto = objConsulta.Aparencia_LarguraAuto;
                        objPivotTable.CALTARIX_GridView_Aparencia_Zebrar = objConsulta.Aparencia_Zebrar;
                        // The Tag marks the pivot as configured. Later calls skip the appearance
                        // setup and only reload data and layouts.
                        objPivotTable.Tag = true;
                    }


                    // The first table of the result is used. Fields are loaded before the saved
                    // grid and pivot layouts are applied.
                    objPivotTable.Carregar_Campos(dsQry.Tables[0], iQtde_Colunas);
                    // An empty or non-GUID layout ID throws here. The catch below returns that
                    // exception.
                    objPivotTable.CALTARIX_Carregar_Layouts_GridView(Guid.Parse(objConsulta.Grid_Layout_ID), Util.Logon.Usuario_Logado);
                    objPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(objConsulta.Pivot_Layout_ID), Util.Logon.Usuario_Logado);
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    // The connection is closed after the try, whether the query succeeded or an
                    // exception was returned.
                    objConexao.Fechar();
                }
            }
            else
            {
                // Returned when the query record cannot be loaded, for example when the ID does
                // not exist.
                return new MensagemInformativa_Exception("Não foi possível executar a consulta. " );
            }
            return null;
        }

        /// <summary>
        /// Synchronous form of the summary run: it loads, validates, substitutes and executes in
        /// the same way, but returns the data through dsQry instead of filling a pivot. dsQry stays
        /// null on every failure path.
        /// </summary>
        public static Exception Processar_Consulta_Resumo(string sSqlqr_id, Dictionary<string, string> parametros, out DataSet dsQry)
        {
            dsQry = null;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //Atributos presentes na consulta
            clsConsulta_SQL objConsulta = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, objConexao);
            objConsulta.ID = sSqlqr_id;
            if (objConsulta.Carregar())
            {
                if (!Validar_TSQL(objConsulta.Transact_SQL))
                {
                    return new MensagemInformativa_Exception("A consulta possui termos proibidos e não pode ser processada.");
                }
                //Conteúdo da consulta SQL
                try
                {
                    string sSQL = objConsulta.Transact_SQL;
                    foreach (KeyValuePair<string, string> kvp in parametros)
                    {
                        sSQL = sSQL.Replace(kvp.Key, (kvp.Value ?? string.Empty).Replace("'", "''"));
                    }
                    // Runs on the calling thread, so a UI caller is blocked until the query
                    // returns.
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
            }
            else
            {
                return new MensagemInformativa_Exception("Não foi possível executar a consulta. ");
            }
            // Null means success, and dsQry then holds the result.
            return null;//quando é nulo, deu certo
        }
    }
}
