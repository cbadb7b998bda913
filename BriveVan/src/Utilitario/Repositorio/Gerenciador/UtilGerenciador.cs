/*
 * Builds the folder tree of an explorer control from the database. It adds one root node, then one
 * node per repository row returned by clsRepositorio_Local.Carregar_Todos, then under each
 * repository the folders returned by a stored procedure run on that repository's connection. Every
 * node is appended through Control.Invoke, so the TreeList is changed on the thread that owns it
 * even when treeList_Carregar runs on another thread. Each node receives four cell values (text,
 * id, kind, repository id) and an icon index from eTreelist_ImageIndex. clsArquivo is a separate
 * holder for one file's display data and outcome.
 */
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;
using static BriveVan.Utilitario.Repositorio.Gerenciador.UtilGerenciador;

namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    public static class UtilGerenciador
    {
        /// <summary>
        /// Icon positions in the tree's image list, so each value has to match the order of the
        /// images in that list.
        /// </summary>
        public enum eTreelist_ImageIndex
        {
            Repositorio_Projeto = 0,
            Repositorio_Unidade = 1,
            Pasta_Cheia = 2,
            Pasta_Vazia = 3
        }

        /// <summary>
        /// Has the same signature as treeList_AppendNode so it can be passed to Control.Invoke,
        /// which returns the new node typed as object.
        /// </summary>
        private delegate TreeListNode delegate_Invoke_treeList_Menu_AppendNode(uscGerenciador_Explorer objGerenciador_Explorer, object nodeData, TreeListNode parentNodeId);

        /// <summary>
        /// Appends one node under parentNodeId, or at top level when it is null. The object array
        /// in nodeData supplies the node's cell values.
        /// </summary>
        internal static TreeListNode treeList_AppendNode(uscGerenciador_Explorer objGerenciador_Explorer, object nodeData, TreeListNode parentNodeId)
        { return objGerenciador_Explorer.treeList_Pastas.AppendNode(nodeData, parentNodeId); }

        internal static void treeList_Carregar(uscGerenciador_Explorer objGerenciador_Explorer)
        {
            // Abre a conexão com o banco de dados
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Shared by every node's icon settings and reassigned before each use, so no value
            // carries over from one node to the next.
            int intImageIndexOffset = 0;
            try
            {
                // The root has the fixed text and id "ROOT" and an empty repository id, and every
                // repository node hangs from it.
                TreeListNode treeListNodeProjeto = objGerenciador_Explorer.treeList_Pastas.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_AppendNode), objGerenciador_Explorer, new object[] { "Meus Repositórios", "ROOT", "ROOT", string.Empty }, null) as TreeListNode;
                intImageIndexOffset = (int)eTreelist_ImageIndex.Repositorio_Projeto;
                treeListNodeProjeto.ImageIndex = intImageIndexOffset;
                treeListNodeProjeto.SelectImageIndex = intImageIndexOffset;
                treeListNodeProjeto.StateImageIndex = intImageIndexOffset;

                // One row per repository. If this query throws, the catch below reports the error
                // and no repository is added.
                System.Data.DataSet dataSet = BriveVan.Objetos.Repositorio.clsRepositorio_Local.Carregar_Todos(objConexao);
                foreach (System.Data.DataRow linha_RepositorioPool in dataSet.Tables[0].Rows)
                {
                    // Pastas dos repositórios

                    TreeListNode treeListNodeRepositorio;

                    // The display text is the label followed by the unit index, e.g. label "Dados"
                    // with index 2 gives "Dados (#2)".
                    string strRepositorio_Unidade = linha_RepositorioPool["rpool_label"].ToString() + " (#" + linha_RepositorioPool["rpool_index_unidade"].ToString() + ")";
                    treeListNodeRepositorio = objGerenciador_Explorer.treeList_Pastas.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_AppendNode), objGerenciador_Explorer, new object[] { strRepositorio_Unidade, linha_RepositorioPool["rpool_id"].ToString(), "REPOSITORIO", linha_RepositorioPool["rpool_id"].ToString() }, treeListNodeProjeto) as TreeListNode;
                    intImageIndexOffset = (int)eTreelist_ImageIndex.Repositorio_Unidade;
                    treeListNodeRepositorio.ImageIndex = intImageIndexOffset;
                    treeListNodeRepositorio.SelectImageIndex = intImageIndexOffset;
                    treeListNodeRepositorio.StateImageIndex = intImageIndexOffset;
                    // Folders are read through a connection obtained for this repository's id, and
                    // that connection is closed once its folders are added.
                    CALTARIX.ConexaoSqlClient objConexao_Pool = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao, linha_RepositorioPool["rpool_id"].ToString());
                    CALTARIX.Stored_Procedure spPegarPastasPool = new CALTARIX.Stored_Procedure("_sp_treeList_Carregar_Pegar_Pastas");
                    objConexao_Pool.Carregar_Stored_Procedure(spPegarPastasPool);

                    // Novo dicionário para guardar os nós das pastas
                    Dictionary<string, TreeListNode> dic_TreeListNodes = new Dictionary<string, TreeListNode>();

                    // Ajustando as pastas do repositorio

                    foreach (System.Data.DataRow linha_Pasta in spPegarPastasPool.Retorno_DataSet.Tables[0].Rows)
                    {
                        TreeListNode treeListNodePasta;
                        // A blank parent id marks a top-level folder, which goes directly under
                        // the repository node.
                        if (linha_Pasta["diret_pai_diret_id"].ToString().IsNullOrWhiteSpace())
                        {
                            treeListNodePasta = treeListNodeRepositorio;
                        }
                        else
                        {
                            // The parent has to be in the dictionary already, so the rows must
                            // list each parent before its children. Otherwise the lookup throws
                            // KeyNotFoundException and the catch ends the whole load.
                            treeListNodePasta = dic_TreeListNodes[linha_Pasta["diret_pai_diret_id"].ToString()];
                        }
                        TreeListNode treeListNodeSubPasta = objGerenciador_Explorer.treeList_Pastas.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_AppendNode), objGerenciador_Explorer, new object[] { linha_Pasta["diret_nome"].ToString(), linha_Pasta["diret_id"].ToString(), "DIRETORIO", linha_RepositorioPool["rpool_id"].ToString() }, treeListNodePasta) as TreeListNode;
                        // Both counts are parsed from text. A folder shows as full if it or any
                        // subfolder has files, e.g. 0 immediate and 3 in subfolders gives
                        // Pasta_Cheia (2). A blank or non-numeric count throws FormatException.
                        if (System.Convert.ToInt32(linha_Pasta["Arquivos_Imediatos"].ToString()) > 0 ||
                                System.Convert.ToInt32(linha_Pasta["Arquivos_Em_Subpastas"].ToString()) > 0)
                            intImageIndexOffset = (int)eTreelist_ImageIndex.Pasta_Cheia;
                        else
                            intImageIndexOffset = (int)eTreelist_ImageIndex.Pasta_Vazia;
                        treeListNodeSubPasta.ImageIndex = intImageIndexOffset;
                        treeListNodeSubPasta.SelectImageIndex = intImageIndexOffset;
                        treeListNodeSubPasta.StateImageIndex = intImageIndexOffset;
                        // Keyed by folder id so later rows can find their parent. A repeated
                        // diret_id makes Add throw.
                        dic_TreeListNodes.Add(linha_Pasta["diret_id"].ToString(), treeListNodeSubPasta);
                    }
                    objConexao_Pool.Fechar();

                    // Expanded only after all of its folders have been appended.
                    treeListNodeRepositorio.Expand();
                }
                treeListNodeProjeto.Expand();
            }
            catch (Exception e)
            {
                // Any failure stops the load for all remaining repositories. Nodes appended before
                // the failure stay in the tree, and the main connection below is still closed.
                Util.Mensagem.Exibir_Erro(string.Format("Não foi possível inicializar a estrutura de pastas de um ou mais repositórios.\n\n{0}", e.Message));
            }

            // Fecha a conexão com o banco de dados
            objConexao.Fechar();
        }

        /// <summary>
        /// Display data and outcome for one file. It starts with the yellow signal icon, empty
        /// texts and Sucesso false until a caller fills them in.
        /// </summary>
        public class clsArquivo
        {
            public Image Icone { get; set; } = CALTARIX.Resources.Icones_16.Sinal_Amarelo_2;

            public string Arquivo { get; set; } = string.Empty;
            public string Resultado { get; set; } = string.Empty;
            public string Arquivo_Completo { get; set; } = string.Empty;
            public bool Sucesso { get; set; } = false;
        }
    }
}
