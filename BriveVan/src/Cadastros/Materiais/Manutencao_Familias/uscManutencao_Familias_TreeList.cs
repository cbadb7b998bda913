/*
 * Shows a three-level product family hierarchy in a tree beside a grid of the products filed under
 * the focused family, and lets the user add and rename families from ribbon buttons.
 * Atualizar_Grid rebuilds the whole tree from one stored procedure result, where each row is a
 * level-1/level-2/level-3 path. Focusing a node fires a handler that loads that node's products
 * and then enables or disables the ribbon buttons by the node's Nivel value. Criar_Ribbon must run
 * before the tree's first focus change, because that handler reads the ribbon it stores. Adding
 * and renaming save through the per-level entity classes, then rebuild the tree and refocus by ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Resources.Packs;
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Familias
{
    public partial class uscManutencao_Familias_TreeList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Ribbon of the page handed to Criar_Ribbon; Gerenciar_Ribbon looks buttons up on it by
        /// name, and it stays null until Criar_Ribbon runs.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar after its first call; while false, Carregar runs Inicializar_Componentes
        /// before loading.
        /// </summary>
        bool myCarregado = false;

        public uscManutencao_Familias_TreeList()
        {
            InitializeComponent();
            treeList_Familias.FocusedNodeChanged += TreeList_Familias_FocusedNodeChanged;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Loads the products of the focused family into the grid, then updates the ribbon buttons.
        /// Levels 1, 2 and 3 all fetch products, keyed by the node's full ID. The root, a null node
        /// or any exception leaves the grid empty.
        /// </summary>
        private void TreeList_Familias_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            try
            {
                // The root's Nivel cell gets no value in Atualizar_Grid, so for the root this read
                // throws and the catch empties the grid, with the same result as the explicit
                // else; a null e.Node ends in the catch too.
                if (e.Node["Nivel"].ToString() != "0")
                {
                    Util.Trabalho.Iniciar(true);
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    Stored_Procedure objStored = new Stored_Procedure("sp_uscManutencao_Familias_TreeList_Carregar_Produtos");
                    // Passes the full stored key from the ID column, not the shortened code shown
                    // in the Código column.
                    objStored.Adicionar_Parametro("@Familia", SqlDbType.VarChar, e.Node["ID"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(objStored);
                    // The grid columns bind by field name to prod_bar__code, prod_desc, prod_unit
                    // and prod_pkey, so cells show data only where the first result table has
                    // those columns.
                    gridControl_Produtos.DataSource = objStored.Retorno_DataSet.Tables[0];
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                }
                else { gridControl_Produtos.DataSource = null; }
            }
            catch { gridControl_Produtos.DataSource = null; }
            // Runs after every focus change, whether the load worked or not; it needs
            // myRibbonControl already set by Criar_Ribbon.
            Gerenciar_Ribbon(e);
        }

        /// <summary>
        /// Sets up the tree's icons and look, hands the product grid's look to the shared grid
        /// helper, and binds each option bar to the control it acts on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // eList_TreeListImage indexes this collection by insertion order (Root 0, Pasta_Cheia
            // 1, Pasta_Vazia 2, Nivel_3 3), so the order of these Add calls and the enum values
            // must stay in step.
            SvgImageCollection myCollection = new SvgImageCollection();
            myCollection.ImageSize = new Size(16, 16);
            myCollection.Add("ROOT", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_list);
            myCollection.Add("PASTA_CHEIA", CALTARIX.Resources.Packs.FolderSvgPack._037_folder_13);
            myCollection.Add("PASTA_VAZIA", CALTARIX.Resources.Packs.FolderSvgPack._050_folder);
            myCollection.Add("NIVEL_3", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_file);
            treeList_Familias.SelectImageList = myCollection;
            // The tree is read-only; names change only through the ribbon dialogs.
            treeList_Familias.OptionsBehavior.Editable = false;
            treeList_Familias.OptionsBehavior.EnableFiltering = false;
            treeList_Familias.OptionsBehavior.AllowExpandOnDblClick = true;
            treeList_Familias.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Familias.OptionsView.ShowAutoFilterRow = false;
            treeList_Familias.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList_Familias.OptionsView.ShowHorzLines = false;
            treeList_Familias.OptionsView.ShowIndicator = false;
            treeList_Familias.OptionsView.ShowTreeLines = DefaultBoolean.False;
            treeList_Familias.OptionsView.ShowVertLines = false;
            // Settings passed to ExtGridView.CALTARIX_Ajustar_UI below for gridView_Produtos:
            // read-only, with auto filter row, footer, zebra rows and search panel.
            ExtGridView.GridView_Atributos atr_GridView = new ExtGridView.GridView_Atributos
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
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Produtos, atr_GridView);
            // Each option bar acts on the control assigned to it: this one on the family tree and
            // the second on the product grid view. The flags pick which buttons appear, and only
            // the grid's bar shows Colunas.
            caltarixOpcoesGridView_Treelist.CALTARIX_TreeList_Controlado = treeList_Familias;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Gridview.CALTARIX_GridView_Controlado = gridView_Produtos;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Gridview.CALTARIX_Exibir_Botao_Recolher = true;
        }

        /// <summary>
        /// Entry point for the host. The first call runs Inicializar_Componentes a second time (the
        /// constructor already ran it), and every call rebuilds the tree from the database.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado == false) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Rebuilds the tree, finds the node whose ID equals sID, and focuses its parent (the
        /// default, used after adding) or the node itself (used after renaming), expanding the
        /// parent. Example: after adding a level-2 family under level-1 node X, the reload finds
        /// the new key under X, focuses X and expands it. A node with no parent sets focus to null
        /// and makes the Expanded access throw, which the empty catch absorbs. If sID is not found,
        /// nothing is refocused.
        /// </summary>
        public void Atualizar_Grid(string sID, bool bFocusParent = true)
        {
            Atualizar_Grid();
            TreeListNode objNode = (TreeListNode)treeList_Familias.FindNodeByFieldValue("ID", sID);
            if (objNode != null) 
            {
                try
                {
                    if (bFocusParent == true) treeList_Familias.FocusedNode = objNode.ParentNode;
                    else treeList_Familias.FocusedNode = objNode;
                    objNode.ParentNode.Expanded = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from sp_uscManutencao_Familias_TreeList_Carregar. Each row gives
        /// one path, and fal2_* or fal3_* are blank when the path stops early. Level-1 and level-2
        /// nodes are kept in a dictionary keyed by full family key, so each is created once and
        /// reused by later rows.
        /// </summary>
        public void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored = new Stored_Procedure("sp_uscManutencao_Familias_TreeList_Carregar");
            objConexao.Carregar_Stored_Procedure(objStored);
            eList_TreeListImage ImageIndex;
            // BeginUpdate and EndUpdate bracket the clear-and-fill so the tree redraws once at the
            // end.
            treeList_Familias.BeginUpdate();
            treeList_Familias.Nodes.Clear();
            // The values fill columns in order Código, Família, Qtde_Itens, ID. Only four are
            // given, so the root's ID is "0" and its Nivel is left unset; code that reads Nivel
            // falls into its catch for the root.
            TreeListNode objNode_Root = treeList_Familias.AppendNode(new object[] { @"Estrutura de Famílias", string.Empty, 0, @"0" }, null);
                       ImageIndex = eList_TreeListImage.Root;
            objNode_Root.ImageIndex = (int)ImageIndex;
            objNode_Root.SelectImageIndex = (int)ImageIndex;
            objNode_Root.StateImageIndex = (int)ImageIndex;
            // Level-1 and level-2 keys are checked before Add and then reused. Level-3 keys are
            // added unchecked, so a repeated fal3_pkey throws ArgumentException and stops the
            // rebuild.
            Dictionary<string, TreeListNode> myDict_Nodes = new Dictionary<string, TreeListNode>();
            foreach (DataRow objDataRow in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                TreeListNode objNode_Pai;
                if (myDict_Nodes.ContainsKey(objDataRow["fal1_pkey"].ToString()) == false)
                {
                    // Código shows the key without its first two characters (for example "AB123"
                    // shows "123"), while ID keeps the full key. A key shorter than two characters
                    // makes Substring throw, and a DBNull total makes Convert.ToInt64 throw.
                    TreeListNode objNode = treeList_Familias.AppendNode(new object[] { 
                        objDataRow["fal1_pkey"].ToString().Substring(2), 
                        objDataRow["fal1_desc"].ToString() , 
                        Convert.ToInt64(objDataRow["Total_N1"]), 
                        objDataRow["fal1_pkey"].ToString(), 
                        @"1" }, objNode_Root);
                    // New level-1 nodes start with the full-folder icon; Setar_Imagem_Pasta_Vazia
                    // may switch them afterwards.
                    ImageIndex = eList_TreeListImage.Pasta_Cheia;
                    objNode.ImageIndex = (int)ImageIndex;
                    objNode.SelectImageIndex = (int)ImageIndex;
                    objNode.StateImageIndex = (int)ImageIndex;
                    myDict_Nodes.Add(objDataRow["fal1_pkey"].ToString(), objNode);
                    objNode_Pai = objNode;
                }
                else { objNode_Pai = myDict_Nodes[objDataRow["fal1_pkey"].ToString()]; }
                // A blank fal2_pkey means the row holds a level-1 family with no child, which the
                // else branch marks as an empty folder.
                if (objDataRow["fal2_pkey"].ToString().IsNullOrWhiteSpace() == false)
                {
                    if (myDict_Nodes.ContainsKey(objDataRow["fal2_pkey"].ToString()) == false)
                    {
                        // Built like a level-1 node, but it is hung under objNode_Pai, this row's
                        // level-1 node, and carries Nivel "2".
                        TreeListNode objNode = treeList_Familias.AppendNode(new object[] { 
                            objDataRow["fal2_pkey"].ToString().Substring(2), 
                            objDataRow["fal2_desc"].ToString() , 
                            Convert.ToInt64(objDataRow["Total_N2"]), 
                            objDataRow["fal2_pkey"].ToString(), 
                            @"2" }, objNode_Pai);
                        ImageIndex = eList_TreeListImage.Pasta_Cheia;
                        objNode.ImageIndex = (int)ImageIndex;
                        objNode.SelectImageIndex = (int)ImageIndex;
                        objNode.StateImageIndex = (int)ImageIndex;
                        myDict_Nodes.Add(objDataRow["fal2_pkey"].ToString(), objNode);
                        objNode_Pai = objNode;
                    }
                    else { objNode_Pai = myDict_Nodes[objDataRow["fal2_pkey"].ToString()]; }
                    // A blank fal3_pkey means this level-2 family has no child on this row, so the
                    // else branch marks both its level-1 and level-2 nodes as empty folders.
                    if (objDataRow["fal3_pkey"].ToString().IsNullOrWhiteSpace() == false)
                    {
                        // Level-3 nodes are leaves: each row always creates a new one under its
                        // level-2 node, with the file icon.
                        TreeListNode objNode = treeList_Familias.AppendNode(new object[] { 
                            objDataRow["fal3_pkey"].ToString().Substring(2), 
                            objDataRow["fal3_desc"].ToString() , 
                            Convert.ToInt64(objDataRow["Total_N3"]), 
                            objDataRow["fal3_pkey"].ToString(),
                            @"3" }, objNode_Pai);
                        ImageIndex = eList_TreeListImage.Nivel_3;
                        objNode.ImageIndex = (int)ImageIndex;
                        objNode.SelectImageIndex = (int)ImageIndex;
                        objNode.StateImageIndex = (int)ImageIndex;
                        myDict_Nodes.Add(objDataRow["fal3_pkey"].ToString(), objNode);
                    }
                    else { Setar_Imagem_Pasta_Vazia(myDict_Nodes, objDataRow["fal1_pkey"].ToString(), objDataRow["fal2_pkey"].ToString()); }
                }
                else { Setar_Imagem_Pasta_Vazia(myDict_Nodes, objDataRow["fal1_pkey"].ToString(), string.Empty); }
            }
            // Opens the root so the level-1 families are visible after the rebuild.
            objNode_Root.Expand(false);
            myDict_Nodes.Clear();
            treeList_Familias.EndUpdate();
            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Switches the row's level-1 node, and its level-2 node when sFal2_Pkey is not blank, to
        /// the empty-folder icon. Both keys must already be in the dictionary; the caller creates
        /// or finds those nodes earlier in the same row. Later rows never set the full-folder icon
        /// again on an existing node, because only newly created nodes receive it.
        /// </summary>
        private void Setar_Imagem_Pasta_Vazia(Dictionary<string, TreeListNode> myDict_Nodes, string sFal1_Pkey, string sFal2_Pkey)
        {
            TreeListNode objNode_Fal1 = myDict_Nodes[sFal1_Pkey];
            eList_TreeListImage ImageIndex = eList_TreeListImage.Pasta_Vazia;
            objNode_Fal1.ImageIndex = (int)ImageIndex;
            objNode_Fal1.SelectImageIndex = (int)ImageIndex;
            objNode_Fal1.StateImageIndex = (int)ImageIndex;
            if (sFal2_Pkey.IsNullOrWhiteSpace() == false)
            {
                TreeListNode objNode_Fal2 = myDict_Nodes[sFal2_Pkey];
                ImageIndex = eList_TreeListImage.Pasta_Vazia;
                objNode_Fal2.ImageIndex = (int)ImageIndex;
                objNode_Fal2.SelectImageIndex = (int)ImageIndex;
                objNode_Fal2.StateImageIndex = (int)ImageIndex;
            }
        }

        /// <summary>
        /// Enables Adicionar Filho on the root, level 1 and level 2, and Renomear on levels 1 to 3.
        /// With no focused node NoteType stays empty and both buttons are disabled. A Nivel read
        /// that throws, as on the root, counts as "0".
        /// </summary>
        private void Gerenciar_Ribbon(FocusedNodeChangedEventArgs e)
        {
            string NoteType = string.Empty;
            if (treeList_Familias.FocusedNode != null)
            {
                try { NoteType = e.Node["Nivel"].ToString(); }
                catch { NoteType = "0"; }
            }

            // These names must match the ones given to the buttons in Criar_Ribbon, or the lookup
            // misses them.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Adicionar", false).Enabled = (NoteType == "0" || NoteType == "1" || NoteType == "2");
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Renomear", false).Enabled = (NoteType == "1" || NoteType == "2" || NoteType == "3");
        }

        /// <summary>
        /// Builds the Principal and Fechar groups on the given page and wires their buttons. It
        /// also stores the page's ribbon for Gerenciar_Ribbon, so it must run before the tree's
        /// first focus change.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Adicionar\nFilho", "barButtonItem_Adicionar", eIcones_ImageIndex_16_32.Adicionar, eIcones_ImageIndex_16_32.Adicionar);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            BarButtonItem objBotao_Renomear = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Renomear", "barButtonItem_Renomear", eIcones_ImageIndex_16_32.Renomear_1, eIcones_ImageIndex_16_32.Renomear_1);
            objBotao_Renomear.ItemClick += ObjBotao_Renomear_ItemClick;
            BarButtonItem objBotao_Detalhes = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar);
            // Closes whichever form hosts this control.
            objBotao_Fechar.ItemClick += delegate(object e, ItemClickEventArgs s) { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Renames the focused family. The parent is set from the tree before the name lookup for
        /// levels 2 and 3. If Carregar_Por_Nome returns true with a different ID, another record
        /// already has that name: a warning is shown and nothing is saved. The same ID, as when
        /// keeping the name, goes on to save. The save path reloads the entity by ID, sets the new
        /// name, saves it, and rebuilds the tree focused on the renamed node.
        /// </summary>
        private void ObjBotao_Renomear_ItemClick(object sender, ItemClickEventArgs e)
        {
            string NodeType = string.Empty;
            if (treeList_Familias.FocusedNode == null) return;
            try { NodeType = treeList_Familias.FocusedNode["Nivel"].ToString(); }
            catch { NodeType = "0"; }
            // The root, or a node whose Nivel read failed, cannot be renamed.
            if (NodeType == string.Empty || NodeType == "0") return;
            string sTexto = treeList_Familias.FocusedNode["Família"].ToString();
            // The dialog opens with the current name; when it returns true, sTexto holds the
            // edited text.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(Mensagens_Telas.uscManutencao_Familias_TreeList_Renomear_Titulo, Mensagens_Telas.uscManutencao_Familias_TreeList_Renomear_Instrucoes, true, ref sTexto, false))
            {
                Util.Trabalho.Iniciar(true);
                string sAliasFocused = string.Empty;
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                if (NodeType == "1")
                {
                    clsFamilia_Nivel_1 objEntidade = new clsFamilia_Nivel_1(Util.Sessao.Sessao_Atual, objConexao);
                    objEntidade.Nome = sTexto;
                    if (objEntidade.Carregar_Por_Nome() == true && objEntidade.ID != treeList_Familias.FocusedNode["ID"].ToString())
                    {
                        // Ends the busy state before the warning is shown; the Descansar at the
                        // end of the method also runs.
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Familias_TreeList_Repetido);
                    }
                    else
                    {
                        objEntidade.ID = treeList_Familias.FocusedNode["ID"].ToString();
                        objEntidade.Carregar();
                        objEntidade.Nome = sTexto;
                        objEntidade.Salvar();
                        sAliasFocused = objEntidade.ID;
                    }
                }
                else if (NodeType == "2")
                {
                    clsFamilia_Nivel_2 objEntidade = new clsFamilia_Nivel_2(Util.Sessao.Sessao_Atual, objConexao);
                    // The parent entity is built with only the ID of the focused node's parent in
                    // the tree.
                    objEntidade.Familia_Nivel_1 = new clsFamilia_Nivel_1(null) { ID = treeList_Familias.FocusedNode.ParentNode["ID"].ToString() };
                    objEntidade.Nome = sTexto;
                    if (objEntidade.Carregar_Por_Nome() == true && objEntidade.ID != treeList_Familias.FocusedNode["ID"].ToString())
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Familias_TreeList_Repetido);
                    }
                    else
                    {
                        objEntidade.ID = treeList_Familias.FocusedNode["ID"].ToString();
                        objEntidade.Carregar();
                        objEntidade.Nome = sTexto;
                        objEntidade.Salvar();
                        sAliasFocused = objEntidade.ID;
                    }
                }
                else if (NodeType == "3")
                {
                    clsFamilia_Nivel_3 objEntidade = new clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual, objConexao);
                    objEntidade.Familia_Nivel_2 = new clsFamilia_Nivel_2(null) { ID = treeList_Familias.FocusedNode.ParentNode["ID"].ToString() };
                    objEntidade.Nome = sTexto;
                    if (objEntidade.Carregar_Por_Nome() == true && objEntidade.ID != treeList_Familias.FocusedNode["ID"].ToString())
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Familias_TreeList_Repetido);
                    }
                    else
                    {
                        objEntidade.ID = treeList_Familias.FocusedNode["ID"].ToString();
                        objEntidade.Carregar();
                        objEntidade.Nome = sTexto;
                        objEntidade.Salvar();
                        sAliasFocused = objEntidade.ID;
                    }
                }
                objConexao.Fechar();
                // Only a successful save sets sAliasFocused, so a refused duplicate skips the
                // rebuild. Passing false focuses the renamed node rather than its parent.
                if (sAliasFocused.IsNullOrWhiteSpace() == false) Atualizar_Grid(sAliasFocused,  false);
                Util.Trabalho.Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Adds a child under the focused node: the root creates a level-1 family, level 1 a
        /// level-2 child and level 2 a level-3 child. A level-3 focus matches no branch, so nothing
        /// is saved or refreshed. The dialog starts with "Nova Família".
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (treeList_Familias.FocusedNode == null) return;
            string NodeType;
            try { NodeType = treeList_Familias.FocusedNode["Nivel"].ToString(); }
            catch { NodeType = "0"; }
            if (NodeType == string.Empty) return;
            string sTexto = @"Nova Família";
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit( Mensagens_Telas.uscManutencao_Familias_TreeList_Novo_Titulo, 
                Mensagens_Telas.uscManutencao_Familias_TreeList_Novo_Instrucoes, true, ref sTexto, false))
            {
                Util.Trabalho.Iniciar(true);
                string sAliasFocused = string.Empty;
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                if (NodeType == "0")
                {
                    clsFamilia_Nivel_1 objEntidade = new clsFamilia_Nivel_1(Util.Sessao.Sessao_Atual, objConexao);
                    objEntidade.Nome = sTexto;
                    // The result of Carregar_Por_Nome is not checked; Salvar runs either way, and
                    // the resulting ID drives the refocus.
                    objEntidade.Carregar_Por_Nome();
                    objEntidade.Salvar();
                    sAliasFocused = objEntidade.ID;
                }
                else if (NodeType == "1")
                {
                    clsFamilia_Nivel_2 objEntidade = new clsFamilia_Nivel_2(Util.Sessao.Sessao_Atual, objConexao);
                    objEntidade.Familia_Nivel_1 = new clsFamilia_Nivel_1(null) { ID = treeList_Familias.FocusedNode["ID"].ToString() };
                    objEntidade.Nome = sTexto;
                    objEntidade.Carregar_Por_Nome();
                    objEntidade.Salvar();
                    sAliasFocused = objEntidade.ID;
                }
                else if (NodeType == "2")
                {
                    clsFamilia_Nivel_3 objEntidade = new clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual, objConexao);
                    objEntidade.Familia_Nivel_2 = new clsFamilia_Nivel_2(null) { ID = treeList_Familias.FocusedNode["ID"].ToString() };
                    objEntidade.Nome = sTexto;
                    objEntidade.Carregar_Por_Nome();
                    objEntidade.Salvar();
                    sAliasFocused = objEntidade.ID;
                }
                objConexao.Fechar();
                // Passing true focuses the parent of the new node, which is the node the user
                // added from, and expands it. For example, adding under level-1 node X refocuses X
                // with the new level-2 child visible.
                if (sAliasFocused.IsNullOrWhiteSpace() == false) Atualizar_Grid(sAliasFocused, true);
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Each value is a position in the SvgImageCollection built in Inicializar_Componentes,
        /// cast to int for the node image indexes.
        /// </summary>
        private enum eList_TreeListImage
        {
            Root = 0,
            Pasta_Cheia = 1,
            Pasta_Vazia = 2,
            Nivel_3 = 3
        }
    }
}
