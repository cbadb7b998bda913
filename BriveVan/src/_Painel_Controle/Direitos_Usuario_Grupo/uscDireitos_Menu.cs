/*
 * Shows a tree of menus on the left and, for the focused menu, a grid of the users and groups that
 * have access to it, with ribbon buttons to grant or revoke that access. The constructor only
 * wires events; the host must call Carregar_Menu to fill the tree, which a BackgroundWorker builds
 * off the UI thread while appending each node through Control.Invoke. The focused node's Menu_ID
 * is the key that every other action reads: TreeList_Menu_Click turns it into a grid reload
 * through a stored procedure, and the Adicionar and Remover handlers grant or revoke access for it
 * and then call TreeList_Menu_Click again so the grid reflects the change.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Direitos_Usuario_Grupo
{
    public partial class uscDireitos_Menu : UserControl
    {
        #region Construtores...
        /// <summary>
        /// Hooks the worker, tree, grid and ribbon events; no data is loaded here, so the tree
        /// stays empty until Carregar_Menu runs.
        /// </summary>
        public uscDireitos_Menu()
        {
            InitializeComponent();

            // Carregamento dos objetos serão custosos, por isso não deixamos o usuario esperando
            backgroundWorker_Menu.DoWork += new DoWorkEventHandler((s, e) =>
            {
                // chama o método que vai ser executado pela treadh segundo plano
                treeList_Menu_Carregar();
            });
            // RunWorkerCompleted is raised back on the UI thread, so the layout items can be
            // switched directly; this reverses the visibility swap done in Carregar_Menu.
            backgroundWorker_Menu.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, e) =>
            {
                // Ocorre ao final da execução do método de trabalho pesado, e podemos apagar o painel de progresso e exibir nossa tree list ja com os dados.
                layoutControlItem_Loading.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Menu.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            });

            // The grid is reloaded when the tree is clicked and when focus moves with the
            // keyboard.
            treeList_Menu.Click += TreeList_Menu_Click;
            treeList_Menu.FocusedNodeChanged += TreeList_Menu_Click;
            gridView_Usuario_Grupo.FocusedRowChanged += GridView_Usuario_Grupo_FocusedRowChanged;
            barButtonItem_Adicionar.ItemClick += BarButtonItem_Adicionar_ItemClick;
            barButtonItem_Remover.ItemClick += BarButtonItem_Remover_ItemClick;
            // Runs after the handlers are attached, so both ribbon buttons start disabled until a
            // node or row is focused.
            Inicializar_Componentes();
        }
        #endregion

        #region Métodos...
        /// <summary>
        /// Revokes access to the focused menu for every user or group checked in the grid. Schema
        /// root nodes carry an empty Menu_ID, so focusing one makes this a no-op.
        /// </summary>
        private void BarButtonItem_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same guard keeps Guid.Parse below from seeing an empty string.
            if (treeList_Menu.FocusedNode == null || treeList_Menu.FocusedNode["Menu_ID"].ToString().IsNullOrWhiteSpace())
                return;

            // Pega os IOs selecionados da busca
            var lstIO = gridView_Usuario_Grupo.CALTARIX_Pegar_Chaves("ID_Composto");

            // With nothing selected, a warning is shown and no connection is opened.
            if (lstIO.Count == 0)
            {
                Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return;
            }

            var drPergunta = Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024);
            // Answering No leaves all access unchanged.
            if (drPergunta == DialogResult.No)
                return;

            // Only the ID of the menu object is filled, which is all the revoke calls are given.
            clsMenu objMenu = new clsMenu(null) { ID = Guid.Parse(treeList_Menu.FocusedNode["Menu_ID"].ToString()) };
            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // Each key is the ID_Composto column value: a two-character type prefix followed by
            // the ID, e.g. "U|abc" gives type "U|" and ID "abc". Keys with any other prefix are
            // skipped.
            foreach (string lst in lstIO)
            {
                string sTipoConvertido = lst.Substring(0, 2);
                var sID = lst.Replace(sTipoConvertido, string.Empty);

                if (sTipoConvertido == "U|")
                {
                    // One connection is shared by every revoke in the loop and closed only after
                    // the grid reload below.
                    clsUsuario objUsuario = new clsUsuario(objConexao);
                    objUsuario.ID = sID;
                    objUsuario.Excluir_Acesso(objMenu);
                }
                else if (sTipoConvertido == "G|")
                {
                    clsGrupo objGrupo = new clsGrupo(Sessao.Sessao_Atual, objConexao);
                    objGrupo.ID = sID;
                    objGrupo.Excluir_Acesso(objMenu);
                }
            }

            // Atualiza a grid depois de remover
            TreeList_Menu_Click(null, null);
            objConexao.Fechar();
        }

        /// <summary>
        /// Opens the user/group search dialog and grants access to the focused menu for each entry
        /// returned, then reloads the grid.
        /// </summary>
        private void BarButtonItem_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Se não existe Menu, não vai adiantar buscar os usuarios ou grupos.
            if (treeList_Menu.FocusedNode == null || treeList_Menu.FocusedNode["Menu_ID"].ToString().IsNullOrWhiteSpace())
                return;
            // Parsed before the dialog opens, so a Menu_ID that is not a GUID throws before
            // anything is shown.
            clsMenu objMenu = new clsMenu(null) { ID = Guid.Parse(treeList_Menu.FocusedNode["Menu_ID"].ToString()) };

            // Pega os grupos selecionados da busca
            List<clsUsrGrpSelecionado_EventArgs> lstUsuario_Grupo;
            // The dialog returns true when the user confirms a selection; on false nothing is
            // saved and the grid is not reloaded.
            if (Formularios.Exibir_Buscar_Usuarios_Grupos(true, false, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca.Ambos, out lstUsuario_Grupo))
            {
                // Iniciar and Descansar bracket the whole grant loop and the grid reload that
                // follows.
                Trabalho.Iniciar(true);
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                foreach (var usrGrp in lstUsuario_Grupo)
                {
                    // An entry is treated as a user when Usuario is set; Grupo is only consulted
                    // otherwise, and entries with neither are skipped.
                    if (usrGrp.Usuario != null)
                    {
                        clsUsuario objUsuario = new clsUsuario(objConexao);
                        objUsuario.ID = usrGrp.Usuario.ID;
                        objUsuario.Conceder_Acesso(objMenu);
                    }
                    else if (usrGrp.Grupo != null)
                    {
                        clsGrupo objGrupo = new clsGrupo(Sessao.Sessao_Atual, objConexao);
                        objGrupo.ID = usrGrp.Grupo.ID;
                        objGrupo.Conceder_Acesso(objMenu);
                    }
                }
                // Closed before the reload, which opens its own connection in Atualizar_Grid.
                objConexao.Fechar();

                // Atualiza a grid depois de adicionar
                TreeList_Menu_Click(null, null);
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Keeps the ribbon buttons in step with the grid: Remover is enabled only while the grid
        /// reports at least one checked key in the ID column, Adicionar only while some tree node
        /// has focus.
        /// </summary>
        private void GridView_Usuario_Grupo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Configura o botão de remover
            if (gridView_Usuario_Grupo.CALTARIX_Pegar_Chaves("ID").Count == 0)
                barButtonItem_Remover.Enabled = false;
            else
                barButtonItem_Remover.Enabled = true;

            // Configura o botão de adicionar
            if(treeList_Menu.FocusedNode != null)
                barButtonItem_Adicionar.Enabled = true;
            else
                barButtonItem_Adicionar.Enabled = false;
        }

        /// <summary>
        /// Shared by tree clicks, focus changes and the two ribbon handlers, which pass null for
        /// both arguments to force a reload.
        /// </summary>
        private void TreeList_Menu_Click(object sender, EventArgs e)
        {
            if(treeList_Menu.FocusedNode != null && !treeList_Menu.FocusedNode["Menu_ID"].ToString().IsNullOrWhiteSpace())
            {
                string sMenu_ID = treeList_Menu.FocusedNode["Menu_ID"].ToString();
                Atualizar_Grid(sMenu_ID);
            }
            else
            {
                // A focused schema root, or no focus at all, clears the grid and disables both
                // buttons.
                gridControl_Usuario_Grupo.DataSource = null;
                barButtonItem_Adicionar.Enabled = false;
                barButtonItem_Remover.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the users and groups with access to one menu into the grid through a stored
        /// procedure.
        /// </summary>
        private void Atualizar_Grid(string sMenu_ID)
        {
            // Iniciar here nests inside the one already started by the Adicionar handler when that
            // handler triggers the reload.
            Util.Trabalho.Iniciar(true);

            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var obj = new CALTARIX.Stored_Procedure("sp_uscDireitos_Menu_Atualizar_Grid");
            // The two 16-pixel icons are sent as PNG bytes so each returned row can carry the
            // image that the Icone column shows through its picture editor.
            obj.Adicionar_Parametro("@Icone_Usuario", SqlDbType.Image, CALTARIX.Funcoes.Imagens.Converter(CALTARIX.Resources.Icones_16.Usuario, System.Drawing.Imaging.ImageFormat.Png));
            obj.Adicionar_Parametro("@Icone_Grupo", SqlDbType.Image, CALTARIX.Funcoes.Imagens.Converter(CALTARIX.Resources.Icones_16.Usuario_Grupo, System.Drawing.Imaging.ImageFormat.Png));
            obj.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, sMenu_ID.ToUpper());
            // Guid.Parse throws FormatException if the ID is not a GUID; the callers only pass
            // non-blank Menu_ID values taken from menu nodes.
            obj.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMenu_ID));
            objConexao.Carregar_Stored_Procedure(obj);
            // Only the first table of the result set is bound; its columns must match the grid
            // field names Icone, Tipo, Login, Nome, Situacao, ID and ID_Composto.
            gridControl_Usuario_Grupo.DataSource = obj.Retorno_DataSet.Tables[0];
            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Sets the initial button state and applies the grid styling; row checkboxes are turned on
        /// here, and the Remover handler reads the checked keys from them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Desabilita os botões por padrão
            barButtonItem_Adicionar.Enabled = false;
            barButtonItem_Remover.Enabled = false;

            // Desenha a GRID
            var gvAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            gridView_Usuario_Grupo.CALTARIX_Ajustar_UI(gvAtributos);
        }

        /// <summary>
        /// A call made while the worker is still running is ignored, so the tree is never filled by
        /// two loads at once.
        /// </summary>
        public void Carregar_Menu()
        {
            if (!backgroundWorker_Menu.IsBusy)
            {
                // The progress panel replaces the tree until RunWorkerCompleted swaps them back.
                layoutControlItem_Loading.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Menu.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                backgroundWorker_Menu.RunWorkerAsync();
            }
        }

        private void BackgroundWorker_Menu_DoWork(object sender, DoWorkEventArgs e)
        {
            // chama o método que vai ser executado pela treadh segundo plano
            treeList_Menu_Carregar();
        }

        private void BackgroundWorker_Menu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Some progresspanel
            progressPanel_Menu.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke before any node is appended. The image list set
        /// here supplies the indices later assigned to nodes, and BeginUnboundLoad must be matched
        /// by EndUnboundLoad in treeList_Menu_Configurar_Depois.
        /// </summary>
        private void treeList_Menu_Configurar_Antes()
        {
            treeList_Menu.Visible = false;

            treeList_Menu.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            treeList_Menu.OptionsBehavior.Editable = false;
            treeList_Menu.OptionsBehavior.EnableFiltering = true;
            treeList_Menu.OptionsView.ShowAutoFilterRow = false;
            treeList_Menu.OptionsView.ShowCheckBoxes = false;
            treeList_Menu.OptionsFilter.FilterMode = FilterMode.Extended;
            treeList_Menu.Columns[0].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            treeList_Menu.Nodes.Clear();

            // Método para limpar uma treelist que ja tivesse carregado algo
            treeList_Menu.BeginUnboundLoad();
        }

        /// <summary>
        /// Invoked at the very end of treeList_Menu_Carregar, after both groups of schemas have
        /// been appended.
        /// </summary>
        private void treeList_Menu_Configurar_Depois()
        {
            // Quando termina de carregar o treeview, devemos voltar a exibir ele
            treeList_Menu.EndUnboundLoad();
            treeList_Menu.Visible = true;
        }

        /// <summary>
        /// Thin wrapper so AppendNode can be passed to Control.Invoke, which runs it on the UI
        /// thread and returns the new node to the worker.
        /// </summary>
        private TreeListNode treeList_Menu_AppendNode(object nodeData, TreeListNode parentNodeId) { return treeList_Menu.AppendNode(nodeData, parentNodeId); }
        public delegate void delegate_Invoke_treeList_Menu();
        public delegate TreeListNode delegate_Invoke_treeList_Menu_AppendNode(object nodeData, TreeListNode parentNodeId);

        /// <summary>
        /// Runs on the worker thread. It first appends four fixed schemas in the listed order, then
        /// any additional schemas returned by a stored procedure, each as a root node whose menus
        /// are added recursively beneath it.
        /// </summary>
        private void treeList_Menu_Carregar()
        {
            // Sub-função (thread segundo plano) vai carregando o conteúdo da treelist enquanto o loading fica rodando na principal.
            // Inicializa
            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // Running Thread - muito importante utilizar porque só podemos mecher no control dentro da principal.
            treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Antes));

            // Only the fixed schemas are covered here; an exception shows an error and loading
            // continues with the additional schemas below.
            try
            {
                // Lemos do banco os trios de stored procedures... cada SP dessa tem um retorno masterizado.
                List<string> lstIDs = new List<string>
                {
                    "10000000-0000-0000-0000-000000000000", "20000000-0000-0000-0000-000000000000",
                    "00000000-0000-0000-0000-000000000000", "30000000-0000-0000-0000-000000000000"
                };

                foreach (var ID in lstIDs)
                {
                    var objMenu_Esquema = new clsMenu_Esquema(Sessao.Sessao_Atual, objConexao);
                    objMenu_Esquema.ID = Guid.Parse(ID);
                    objMenu_Esquema.Carregar();

                    // Append Node Aqui
                    TreeListNode objNode_Pai = treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { new object[] { objMenu_Esquema.Nome, string.Empty, string.Empty }, null }) as TreeListNode;
                    int node_img = 104;
                    // A non-numeric Icone_ID, or one outside the Int16 range, is swallowed and
                    // leaves the default index 104.
                    try { node_img = Convert.ToInt16(objMenu_Esquema.Icone_ID); } catch { }
                    objNode_Pai.ImageIndex = node_img;
                    objNode_Pai.SelectImageIndex = node_img;
                    objNode_Pai.StateImageIndex = node_img;

                    // Carrega os itens filhos desse item aqui...
                    foreach (var objMenu in objMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(objConexao, objNode_Pai, objMenu);
                    }
                    objNode_Pai.Expanded = true;
                }
            }
            catch (Exception ex)
            {
                Mensagem.Exibir_Erro(string.Format("Não foi possível inicializar a árvore de menus.\n\n{0}", ex.Message));
            }

            // Runs even when the fixed-schema block above failed, since it sits after the catch.
            var objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");
            objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                var objMenu_Esquema = new clsMenu_Esquema(Sessao.Sessao_Atual, objConexao);
                objMenu_Esquema.ID = Guid.Parse(dr["menes_id"].ToString());
                // Rows whose schema fails to load are skipped; loaded ones always get image index
                // 104, whatever their Icone_ID.
                if (objMenu_Esquema.Carregar())
                {
                    // Append Node Aqui
                    TreeListNode objNode_Pai = treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { new object[] { objMenu_Esquema.Nome, string.Empty, string.Empty }, null }) as TreeListNode;
                    objNode_Pai.ImageIndex = 104;
                    objNode_Pai.SelectImageIndex = 104;
                    objNode_Pai.StateImageIndex = 104;

                    // Carrega os itens filhos desse item aqui...
                    foreach (var objMenu in objMenu_Esquema.Menus)
                    {
                        treeList_Menu_Carregar_Recursivo(objConexao, objNode_Pai, objMenu);
                    }
                    objNode_Pai.Expanded = true;
                }
            }

            // Configura DEPOIS
            treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu(treeList_Menu_Configurar_Depois));
            objStored = null;
            objConexao.Fechar();
            objConexao = null;
        }

        /// <summary>
        /// Appends one menu under objNode_Pai, then its submenus depth-first under the new node.
        /// The node's Pagina_ID is the target page's ID, else the alternative page's ID, else null.
        /// </summary>
        private void treeList_Menu_Carregar_Recursivo(CALTARIX.ConexaoSqlClient objConexao, TreeListNode objNode_Pai, clsMenu objMenu)
        {
            string sStored = "";
            if (objMenu.Pagina_Alvo != null)
                sStored = objMenu.Pagina_Alvo.ID;
            else
            {
                if (objMenu.Pagina_Alternativa != null)
                    sStored = objMenu.Pagina_Alternativa.ID;
                else
                    sStored = null;
            }

            // O nome para a TreeView deve ficar da seguinte maneira:
            // 1. Pegamos o CurrentUICulture, e vemos qual o objeto dessa propriedade que existe no banco, caso tenha
            // exibimos ele baseado nele.
            // 2. Caso não tenha, usamos o idioma pt-BR como padrão.

            string sNomeCulture;
            // The lookup is keyed by the current UI culture name; any exception from it falls back
            // to "pt-BR", and if that key also fails the exception leaves this method.
            try
            {
                sNomeCulture = objMenu.Descricao[System.Globalization.CultureInfo.CurrentUICulture.ToString()].Nome;
            }
            catch //Idioma não carregado
            {
                sNomeCulture = objMenu.Descricao["pt-BR"].Nome;
            }

            // The data array follows the tree column order: display name in Função, then Menu_ID,
            // then Pagina_ID.
            TreeListNode objNode = treeList_Menu.Invoke(new delegate_Invoke_treeList_Menu_AppendNode(treeList_Menu_AppendNode), new object[] { new object[] { sNomeCulture, objMenu.ID, sStored }, objNode_Pai }) as TreeListNode;

            // Menus without a page always get index 34, whatever their Icone_ID; menus with a page
            // use Icone_ID when it is not blank, otherwise 35.
            if (string.IsNullOrEmpty(sStored))
            {
                objNode.ImageIndex = 34;
                objNode.SelectImageIndex = 34;
                objNode.StateImageIndex = 34;
            }
            else
            {
                int node_img = 35;
                if (!string.IsNullOrWhiteSpace(objMenu.Icone_ID))
                    node_img = Convert.ToInt16(objMenu.Icone_ID);
                objNode.ImageIndex = node_img;
                objNode.SelectImageIndex = node_img;
                objNode.StateImageIndex = node_img;
            }

            // Carrega os itens filhos desse item aqui...
            foreach (var objMenuFilho in objMenu.Menus)
            {
                // The just-created node is the parent for the children, so the tree mirrors the
                // nesting of objMenu.Menus at every depth.
                treeList_Menu_Carregar_Recursivo(objConexao, objNode, objMenuFilho);
            }
        }
        #endregion
    }
}
