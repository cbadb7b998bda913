/*
 * Lets the user edit their favorite menu options by moving entries between two DevExpress trees,
 * then saves only what changed. The constructor copies a source menu tree into the left tree,
 * skipping the source's first node and keeping only enabled leaves and the folders that still
 * contain one. It fills the right list from that first node's children and records their IDs as
 * the starting set. The arrow buttons copy checked left leaves into the list without duplicates,
 * or delete checked list rows. Salvar compares the list's IDs with the starting set and sends
 * removals, then additions, over one database connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;

namespace BriveVan._Painel_Controle
{
    // Janela de gerenciamento de favoritos do usuario: a esquerda, arvore com os menus/submenus
    // (as opcoes marcadas podem ser adicionadas); a direita, lista dos favoritos do usuario (os marcados podem ser retirados).
    // As setas trocam os itens marcados de uma lista para a outra. Somente quando o usuario confirma as alteracoes sao gravadas.
    public class frmGerenciador_Favoritos : XtraForm
    {
        /// <summary>
        /// Tag given to copied leaves so Adicionar_Marcados can tell real options from folders,
        /// whose Tag stays unset; a checked folder adds nothing by itself, only through its checked
        /// leaves.
        /// </summary>
        private const string cntTAG_Opcao = "OPCAO";

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel_Principal;
        private GroupControl groupControl_Opcoes;
        private TreeList treeList_Opcoes;
        private TreeListColumn treeListColumn_Opcoes_Descricao;
        private TreeListColumn treeListColumn_Opcoes_Menu_ID;
        private TreeListColumn treeListColumn_Opcoes_Caminho;
        private PanelControl panelControl_Setas;
        private SimpleButton simpleButton_Adicionar;
        private SimpleButton simpleButton_Remover;
        private GroupControl groupControl_Favoritos;
        private TreeList treeList_Favoritos;
        private TreeListColumn treeListColumn_Favoritos_Descricao;
        private TreeListColumn treeListColumn_Favoritos_Menu_ID;
        private TreeListColumn treeListColumn_Favoritos_Caminho;
        private PanelControl panelControl_Opcoes_Topo;
        private SimpleButton simpleButton_Expandir;
        private SimpleButton simpleButton_Recolher;
        private PanelControl panelControl_Favoritos_Topo;
        private CheckEdit checkEdit_Marcar_Todos;

        // IDs dos favoritos que o usuario ja tinha ao abrir a janela
        private readonly HashSet<string> hashFavoritos_Originais = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Order matters: controls must exist before handlers are attached, and the tree options
        /// are set before the trees are filled. treeList_Origem is only read here; every node shown
        /// in this form is newly appended.
        /// </summary>
        public frmGerenciador_Favoritos(TreeList treeList_Origem)
        {
            InitializeComponent();

            treeList_Opcoes.BeforeCheckNode += TreeList_Opcoes_BeforeCheckNode;
            simpleButton_Adicionar.Click += (s, e) => Adicionar_Marcados();
            simpleButton_Remover.Click += (s, e) => Remover_Marcados();
            simpleButton_Expandir.Click += (s, e) => treeList_Opcoes.ExpandAll();
            simpleButton_Recolher.Click += (s, e) => treeList_Opcoes.CollapseAll();
            checkEdit_Marcar_Todos.CheckedChanged += (s, e) => { if (checkEdit_Marcar_Todos.Checked) treeList_Favoritos.CheckAll(); else treeList_Favoritos.UncheckAll(); };

            Inicializar_Componentes();
            Carregar(treeList_Origem);
        }

        # region INICIAR COMPONENTES (por tela)

        private void Inicializar_Componentes()
        {
            // Hands Salvar to the shared form helper as the save action; Salvar closes the form
            // itself when it finishes.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, true);

            treeList_Opcoes.OptionsView.ShowCheckBoxes = true;
            treeList_Opcoes.OptionsFilter.FilterMode = FilterMode.Extended;

            treeList_Favoritos.OptionsView.ShowCheckBoxes = true;

            simpleButton_Adicionar.ImageLocation = ImageLocation.MiddleCenter;
            simpleButton_Adicionar.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Adicionar, "Adicionar aos favoritos", simpleButton_Adicionar.Image, "Inclui na lista da direita as opções marcadas na árvore");

            simpleButton_Remover.ImageLocation = ImageLocation.MiddleCenter;
            simpleButton_Remover.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Remover, "Remover dos favoritos", simpleButton_Remover.Image, "Tira da lista os favoritos marcados");

            simpleButton_Expandir.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Expandir, Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Titulo, simpleButton_Expandir.Image, Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Conteudo);

            simpleButton_Recolher.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Recolher, Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Titulo, simpleButton_Recolher.Image, Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Conteudo);
        }

        #endregion

        # region CARREGAR

        private void Carregar(TreeList treeList_Origem)
        {
            // Both trees share the source image list, so ImageIndex values copied from source
            // nodes point at the same pictures.
            treeList_Opcoes.SelectImageList = treeList_Origem.SelectImageList;
            treeList_Favoritos.SelectImageList = treeList_Origem.SelectImageList;

            // mapeia o ID de cada folha com a trilha dos submenus onde ela esta (ajuda a identificar em qual pasta a opcao aparece)
            Dictionary<string, string> dicCaminhos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            treeList_Opcoes.BeginUnboundLoad();
            // Index 0 holds the current favorites and is read separately below, so the menu copy
            // starts at 1; with zero or one source node this loop does nothing.
            for (int i = 1; i < treeList_Origem.Nodes.Count; i++)
            {
                TreeListNode nodeCopiado = Copiar_Ramo(treeList_Origem.Nodes[i], null, string.Empty, dicCaminhos);
                // Only top-level folders are expanded here.
                if (nodeCopiado != null) nodeCopiado.Expanded = true;
            }
            treeList_Opcoes.EndUnboundLoad();

            // preenche a lista da direita com os favoritos atuais do usuario (primeiro no da arvore de origem)
            treeList_Favoritos.BeginUnboundLoad();
            // Runs after the copy because dicCaminhos must already be filled; a favorite whose ID
            // is not among the active leaves gets an empty path. If the source repeats an ID, Add
            // returns false and only the first entry is listed.
            if (treeList_Origem.Nodes.Count > 0)
                foreach (TreeListNode item in treeList_Origem.Nodes[0].Nodes)
                {
                    // The source tree keeps the ID in column 2, while both trees in this form keep
                    // it in column 1 and the path in column 2.
                    string sMenu_ID = Convert.ToString(item[2]);
                    if (hashFavoritos_Originais.Add(sMenu_ID))
                    {
                        dicCaminhos.TryGetValue(sMenu_ID, out string sCaminho_Origem);
                        Incluir_Na_Lista(Convert.ToString(item[0]), sMenu_ID, sCaminho_Origem ?? string.Empty, item.ImageIndex);
                    }
                }

            treeList_Favoritos.EndUnboundLoad();
        }

        /// Copia o ramo da opcao/pasta origem pra arvore do gerenciador. Pastas sem nenhuma opcao dentro sao descartadas.
        private TreeListNode Copiar_Ramo(TreeListNode objOrigem, TreeListNode objPai, string sCaminho_Pai, Dictionary<string, string> dicCaminhos)
        {
            // Returns the new node, or null when nothing from this branch is kept. Example: folder
            // Cadastros holding folder Veiculos holding an active leaf gives the leaf the path
            // "Cadastros > Veiculos".
            string sDescricao = Convert.ToString(objOrigem[0]);
            string sID = Convert.ToString(objOrigem[2]);
            string sTag = Convert.ToString(objOrigem.Tag);

            // A leaf is kept only if its Tag is non-blank and not exactly "DISABLE"; the
            // comparison is case-sensitive.
            if (!objOrigem.HasChildren)
            {
                // so mostram opcoes realmente ativas (TAG preenchida e diferente de DISABLE)
                if (string.IsNullOrWhiteSpace(sTag) || sTag == "DISABLE") return null;

                TreeListNode objFolha = treeList_Opcoes.AppendNode(new object[] { sDescricao, sID, sCaminho_Pai }, objPai);
                objFolha.Tag = cntTAG_Opcao;
                Aplicar_Imagem(objFolha, objOrigem.ImageIndex);

                // If the same ID appears under two folders, the path of the last one copied wins.
                dicCaminhos[sID] = sCaminho_Pai;
                return objFolha;
            }

            // The top level starts the path with no separator; each deeper folder appends " > "
            // and its own description.
            string sCaminho_Atual = string.IsNullOrEmpty(sCaminho_Pai) ? sDescricao : sCaminho_Pai + " > " + sDescricao;

            // A folder's Caminho column holds its parent's path, the same as a leaf's.
            TreeListNode objPasta = treeList_Opcoes.AppendNode(new object[] { sDescricao, sID, sCaminho_Pai }, objPai);
            // Top-level folders keep the source image; nested folders get the fixed index 34.
            if (objPai == null) Aplicar_Imagem(objPasta, objOrigem.ImageIndex); else Aplicar_Imagem(objPasta, 34);

            bool bTemFilhos = false;
            // Recursion works bottom-up, so a folder that holds only empty folders is deleted too,
            // because each of those returns null.
            foreach (TreeListNode item in objOrigem.Nodes)
                if (Copiar_Ramo(item, objPasta, sCaminho_Atual, dicCaminhos) != null)
                    bTemFilhos = true;

            // remove o menu (pasta) se nao tiver nada dentro, ou seja, nenhum item aparece nele
            if (!bTemFilhos) { treeList_Opcoes.DeleteNode(objPasta); return null; }

            return objPasta;
        }

        /// <summary>
        /// Sets all three image indexes to one value, so the icon stays the same whatever the
        /// node's selection or state.
        /// </summary>
        private static void Aplicar_Imagem(TreeListNode objNode, int iImagem)
        {
            // tambem define a imagem de selecionado e de estado
            objNode.ImageIndex = iImagem;
            objNode.SelectImageIndex = iImagem;
            objNode.StateImageIndex = iImagem;
        }

        #endregion

        # region ARVORE (MARCACAO)

        /// Marcar/desmarcar um no marca/desmarca tudo dentro dele; as pastas acima refletem a marcacao dos filhos.
        private void TreeList_Opcoes_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            TreeListNode objNode = e.Node;
            // Decides from the state before the click: a checked node unchecks everything inside
            // it; an unchecked or indeterminate one checks everything inside it.
            if (objNode.Checked) objNode.UncheckAll(); else objNode.CheckAll();

            // Recomputes each ancestor from its direct children. Example: a folder with three
            // leaves, two checked, becomes Indeterminate.
            while (objNode.ParentNode != null)
            {
                objNode = objNode.ParentNode;
                if (Algum_Filho_Marcado(objNode, out bool bTodos))
                    objNode.CheckState = bTodos ? CheckState.Checked : CheckState.Indeterminate;
                else
                    objNode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Looks only at direct children; an Indeterminate child counts as not checked, so it
        /// clears bTodos. With no children it returns false with bTodos true, and the caller sets
        /// Unchecked.
        /// </summary>
        private static bool Algum_Filho_Marcado(TreeListNode node, out bool bTodos)
        {
            bool bAlgum = false;
            bTodos = true;

            foreach (TreeListNode objNo in node.Nodes)
                if (objNo.CheckState == CheckState.Checked) bAlgum = true; else bTodos = false;

            return bAlgum;
        }

        #endregion

        # region ESPELHO (MARCAR/DESMARCAR) - SIMULACAO

        private void Adicionar_Marcados()
        {
            // GetAllCheckedNodes also returns checked folders, so the filter keeps only tagged
            // leaves.
            List<TreeListNode> marcados = treeList_Opcoes.GetAllCheckedNodes().Where((x) => Convert.ToString(x.Tag) == cntTAG_Opcao).ToList();
            if (marcados.Count == 0) { Util.Mensagem.Exibir_Aviso("Nenhuma opção está marcada na árvore da esquerda. Para adicionar, marque as opções desejadas e clique na seta para a direita."); return; }

            // Add also updates this set, so the same ID checked twice in one batch is listed once;
            // the comparison ignores case.
            HashSet<string> hashFavoritosJaListados_ID = Pegar_IDs_Lista();

            treeList_Favoritos.BeginUnboundLoad();
            foreach (TreeListNode item in marcados)
            {
                string sMenu_ID = Convert.ToString(item[1]);
                if (hashFavoritosJaListados_ID.Add(sMenu_ID))   // so inclui se ainda nao estiver na lista
                    Incluir_Na_Lista(Convert.ToString(item[0]), sMenu_ID, Convert.ToString(item[2]), item.ImageIndex);
            }
            treeList_Favoritos.EndUnboundLoad();

            // Clears the left checks after the move, so the next click does not offer the same
            // options again.
            treeList_Opcoes.UncheckAll();
        }

        private void Remover_Marcados()
        {
            // le os marcados antes de remover: remover dentro do loop pula indices
            List<TreeListNode> vectorJaProcessados = new List<TreeListNode>();
            // Only root nodes are scanned; Incluir_Na_Lista always appends at the root, so these
            // are all rows.
            foreach (TreeListNode item in treeList_Favoritos.Nodes)
                if (item.Checked) vectorJaProcessados.Add(item);

            if (vectorJaProcessados.Count == 0) { Util.Mensagem.Exibir_Aviso("Nenhum favorito está marcado na lista da direita. Para remover, marque os favoritos que devem sair e clique na seta para a esquerda."); return; }

            treeList_Favoritos.DeleteNodes(vectorJaProcessados);
            checkEdit_Marcar_Todos.Checked = false;
        }

        private void Incluir_Na_Lista(string sDescricao, string sMenu_ID, string sCaminho, int iImagem)
        {
            // Column order here must match Pegar_IDs_Lista, which reads the ID from column 1.
            TreeListNode objNode = treeList_Favoritos.AppendNode(new object[] { sDescricao, sMenu_ID, sCaminho }, null);
            Aplicar_Imagem(objNode, iImagem);
        }

        /// <summary>
        /// Reflects the list as it is on screen; both Adicionar_Marcados and Salvar use it.
        /// </summary>
        private HashSet<string> Pegar_IDs_Lista()
        {
            HashSet<string> hashFavoritosJaListados_ID = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (TreeListNode item in treeList_Favoritos.Nodes)
                hashFavoritosJaListados_ID.Add(Convert.ToString(item[1]));

            return hashFavoritosJaListados_ID;
        }

        #endregion

        # region SALVAR

        /// Grava as alteracoes na lista de favoritos do usuario: os que estao na lista e nao estavam antes entram, os que sairam da lista sao removidos.
        private void Salvar()
        {
            HashSet<string> hashFavoritos_Finais = Pegar_IDs_Lista();
            // Example: originals {A, B} and list {B, C} give inserts [C] and removals [A]; B is
            // left untouched.
            List<string> favoritos_VaoInserir = hashFavoritos_Finais.Where(x => !hashFavoritos_Originais.Contains(x)).ToList();
            List<string> favoritos_VaoRemover = hashFavoritos_Originais.Where(x => !hashFavoritos_Finais.Contains(x)).ToList();

            if (favoritos_VaoInserir.Count == 0 && favoritos_VaoRemover.Count == 0)
            { DialogResult = DialogResult.Cancel; Close(); return; }   // nada alterado: fecha sem gravar

            ConexaoSqlClient objConexao = null;
            // Paired with Descansar in finally, so it ends on success and on error alike.
            Util.Trabalho.Iniciar(true);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (string item in favoritos_VaoRemover)
                    new Objetos.clsMenu(Util.Sessao.Sessao_Atual, objConexao) { ID = Guid.Parse(item) }.Remover_Favorito(Util.Logon.Usuario_Logado);

                foreach (string item in favoritos_VaoInserir)
                    new Objetos.clsMenu(Util.Sessao.Sessao_Atual, objConexao) { ID = Guid.Parse(item) }.Adicionar_Favorito(Util.Logon.Usuario_Logado);

                // Close is reached only on success; after an exception the error is passed to
                // Processar_Erro and the form stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally
            {
                // Closes only a connection that was created and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        #endregion

        # region DESIGNER

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column table: the options and favorites groups share the width equally
        /// around a fixed 56-pixel column for the arrow buttons. The Menu_ID columns get no visible
        /// index; on the right the Caminho column is shown beside the description.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGerenciador_Favoritos));
            tableLayoutPanel_Principal = new TableLayoutPanel();
            groupControl_Opcoes = new GroupControl();
            treeList_Opcoes = new TreeList();
            treeListColumn_Opcoes_Descricao = new TreeListColumn();
            treeListColumn_Opcoes_Menu_ID = new TreeListColumn();
            treeListColumn_Opcoes_Caminho = new TreeListColumn();
            panelControl_Opcoes_Topo = new PanelControl();
            simpleButton_Recolher = new SimpleButton();
            simpleButton_Expandir = new SimpleButton();
            panelControl_Setas = new PanelControl();
            simpleButton_Adicionar = new SimpleButton();
            simpleButton_Remover = new SimpleButton();
            groupControl_Favoritos = new GroupControl();
            treeList_Favoritos = new TreeList();
            treeListColumn_Favoritos_Descricao = new TreeListColumn();
            treeListColumn_Favoritos_Menu_ID = new TreeListColumn();
            treeListColumn_Favoritos_Caminho = new TreeListColumn();
            panelControl_Favoritos_Topo = new PanelControl();
            checkEdit_Marcar_Todos = new CheckEdit();
            tableLayoutPanel_Principal.SuspendLayout();
            ((ISupportInitialize)groupControl_Opcoes).BeginInit();
            groupControl_Opcoes.SuspendLayout();
            ((ISupportInitialize)treeList_Opcoes).BeginInit();
            ((ISupportInitialize)panelControl_Opcoes_Topo).BeginInit();
            panelControl_Opcoes_Topo.SuspendLayout();
            ((ISupportInitialize)panelControl_Setas).BeginInit();
            panelControl_Setas.SuspendLayout();
            ((ISupportInitialize)groupControl_Favoritos).BeginInit();
            groupControl_Favoritos.SuspendLayout();
            ((ISupportInitialize)treeList_Favoritos).BeginInit();
            ((ISupportInitialize)panelControl_Favoritos_Topo).BeginInit();
            panelControl_Favoritos_Topo.SuspendLayout();
            ((ISupportInitialize)checkEdit_Marcar_Todos.Properties).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel_Principal
            // 
            tableLayoutPanel_Principal.ColumnCount = 3;
            tableLayoutPanel_Principal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel_Principal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tableLayoutPanel_Principal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel_Principal.Controls.Add(groupControl_Opcoes, 0, 0);
            tableLayoutPanel_Principal.Controls.Add(panelControl_Setas, 1, 0);
            tableLayoutPanel_Principal.Controls.Add(groupControl_Favoritos, 2, 0);
            tableLayoutPanel_Principal.Dock = DockStyle.Fill;
            tableLayoutPanel_Principal.Location = new Point(0, 0);
            tableLayoutPanel_Principal.Name = "tableLayoutPanel_Principal";
            tableLayoutPanel_Principal.Padding = new System.Windows.Forms.Padding(4);
            tableLayoutPanel_Principal.RowCount = 1;
            tableLayoutPanel_Principal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel_Principal.Size = new Size(1056, 560);
            tableLayoutPanel_Principal.TabIndex = 0;
            // 
            // groupControl_Opcoes
            // 
            groupControl_Opcoes.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            groupControl_Opcoes.AppearanceCaption.Options.UseFont = true;
            groupControl_Opcoes.Controls.Add(treeList_Opcoes);
            groupControl_Opcoes.Controls.Add(panelControl_Opcoes_Topo);
            groupControl_Opcoes.Dock = DockStyle.Fill;
            groupControl_Opcoes.Location = new Point(7, 7);
            groupControl_Opcoes.Name = "groupControl_Opcoes";
            groupControl_Opcoes.Size = new Size(490, 546);
            groupControl_Opcoes.TabIndex = 0;
            groupControl_Opcoes.Text = "Opções do Menu";
            // 
            // treeList_Opcoes
            // 
            treeList_Opcoes.Columns.AddRange(new TreeListColumn[] { treeListColumn_Opcoes_Descricao, treeListColumn_Opcoes_Menu_ID, treeListColumn_Opcoes_Caminho });
            treeList_Opcoes.Dock = DockStyle.Fill;
            treeList_Opcoes.Location = new Point(2, 54);
            treeList_Opcoes.Name = "treeList_Opcoes";
            treeList_Opcoes.OptionsBehavior.Editable = false;
            treeList_Opcoes.OptionsFind.AllowIncrementalSearch = true;
            treeList_Opcoes.OptionsFind.AlwaysVisible = true;
            treeList_Opcoes.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            treeList_Opcoes.OptionsView.ShowColumns = false;
            treeList_Opcoes.OptionsView.ShowIndicator = false;
            treeList_Opcoes.Size = new Size(486, 490);
            treeList_Opcoes.TabIndex = 1;
            // 
            // treeListColumn_Opcoes_Descricao
            // 
            treeListColumn_Opcoes_Descricao.Caption = "Opção";
            treeListColumn_Opcoes_Descricao.FieldName = "Descricao";
            treeListColumn_Opcoes_Descricao.Name = "treeListColumn_Opcoes_Descricao";
            treeListColumn_Opcoes_Descricao.Visible = true;
            treeListColumn_Opcoes_Descricao.VisibleIndex = 0;
            // 
            // treeListColumn_Opcoes_Menu_ID
            // 
            treeListColumn_Opcoes_Menu_ID.Caption = "Menu_ID";
            treeListColumn_Opcoes_Menu_ID.FieldName = "Menu_ID";
            treeListColumn_Opcoes_Menu_ID.Name = "treeListColumn_Opcoes_Menu_ID";
            // 
            // treeListColumn_Opcoes_Caminho
            // 
            treeListColumn_Opcoes_Caminho.Caption = "Caminho";
            treeListColumn_Opcoes_Caminho.FieldName = "Caminho";
            treeListColumn_Opcoes_Caminho.Name = "treeListColumn_Opcoes_Caminho";
            // 
            // panelControl_Opcoes_Topo
            // 
            panelControl_Opcoes_Topo.Controls.Add(simpleButton_Recolher);
            panelControl_Opcoes_Topo.Controls.Add(simpleButton_Expandir);
            panelControl_Opcoes_Topo.Dock = DockStyle.Top;
            panelControl_Opcoes_Topo.Location = new Point(2, 23);
            panelControl_Opcoes_Topo.Name = "panelControl_Opcoes_Topo";
            panelControl_Opcoes_Topo.Size = new Size(486, 31);
            panelControl_Opcoes_Topo.TabIndex = 0;
            // 
            // simpleButton_Recolher
            // 
            simpleButton_Recolher.Dock = DockStyle.Left;
            simpleButton_Recolher.ImageOptions.Location = ImageLocation.MiddleCenter;
            simpleButton_Recolher.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage");
            simpleButton_Recolher.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Recolher.Location = new Point(30, 2);
            simpleButton_Recolher.Name = "simpleButton_Recolher";
            simpleButton_Recolher.Size = new Size(28, 27);
            simpleButton_Recolher.TabIndex = 1;
            // 
            // simpleButton_Expandir
            // 
            simpleButton_Expandir.Dock = DockStyle.Left;
            simpleButton_Expandir.ImageOptions.Location = ImageLocation.MiddleCenter;
            simpleButton_Expandir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage");
            simpleButton_Expandir.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Expandir.Location = new Point(2, 2);
            simpleButton_Expandir.Name = "simpleButton_Expandir";
            simpleButton_Expandir.Size = new Size(28, 27);
            simpleButton_Expandir.TabIndex = 0;
            // 
            // panelControl_Setas
            // 
            panelControl_Setas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Setas.Controls.Add(simpleButton_Adicionar);
            panelControl_Setas.Controls.Add(simpleButton_Remover);
            panelControl_Setas.Dock = DockStyle.Fill;
            panelControl_Setas.Location = new Point(500, 4);
            panelControl_Setas.Margin = new System.Windows.Forms.Padding(0);
            panelControl_Setas.Name = "panelControl_Setas";
            panelControl_Setas.Size = new Size(56, 552);
            panelControl_Setas.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Anchor = AnchorStyles.None;
            simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            simpleButton_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage");
            simpleButton_Adicionar.Location = new Point(6, 232);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new Size(44, 40);
            simpleButton_Adicionar.TabIndex = 0;
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Anchor = AnchorStyles.None;
            simpleButton_Remover.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            simpleButton_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage");
            simpleButton_Remover.Location = new Point(6, 280);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new Size(44, 40);
            simpleButton_Remover.TabIndex = 1;
            // 
            // groupControl_Favoritos
            // 
            groupControl_Favoritos.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            groupControl_Favoritos.AppearanceCaption.Options.UseFont = true;
            groupControl_Favoritos.Controls.Add(treeList_Favoritos);
            groupControl_Favoritos.Controls.Add(panelControl_Favoritos_Topo);
            groupControl_Favoritos.Dock = DockStyle.Fill;
            groupControl_Favoritos.Location = new Point(559, 7);
            groupControl_Favoritos.Name = "groupControl_Favoritos";
            groupControl_Favoritos.Size = new Size(490, 546);
            groupControl_Favoritos.TabIndex = 2;
            groupControl_Favoritos.Text = "Meus Favoritos";
            // 
            // treeList_Favoritos
            // 
            treeList_Favoritos.Columns.AddRange(new TreeListColumn[] { treeListColumn_Favoritos_Descricao, treeListColumn_Favoritos_Menu_ID, treeListColumn_Favoritos_Caminho });
            treeList_Favoritos.Dock = DockStyle.Fill;
            treeList_Favoritos.Location = new Point(2, 54);
            treeList_Favoritos.Name = "treeList_Favoritos";
            treeList_Favoritos.OptionsBehavior.Editable = false;
            treeList_Favoritos.OptionsView.ShowIndicator = false;
            treeList_Favoritos.Size = new Size(486, 490);
            treeList_Favoritos.TabIndex = 1;
            // 
            // treeListColumn_Favoritos_Descricao
            // 
            treeListColumn_Favoritos_Descricao.Caption = "Favorito";
            treeListColumn_Favoritos_Descricao.FieldName = "Descricao";
            treeListColumn_Favoritos_Descricao.Name = "treeListColumn_Favoritos_Descricao";
            treeListColumn_Favoritos_Descricao.Visible = true;
            treeListColumn_Favoritos_Descricao.VisibleIndex = 0;
            // 
            // treeListColumn_Favoritos_Menu_ID
            // 
            treeListColumn_Favoritos_Menu_ID.Caption = "Menu_ID";
            treeListColumn_Favoritos_Menu_ID.FieldName = "Menu_ID";
            treeListColumn_Favoritos_Menu_ID.Name = "treeListColumn_Favoritos_Menu_ID";
            // 
            // treeListColumn_Favoritos_Caminho
            // 
            treeListColumn_Favoritos_Caminho.Caption = "Caminho";
            treeListColumn_Favoritos_Caminho.FieldName = "Caminho";
            treeListColumn_Favoritos_Caminho.Name = "treeListColumn_Favoritos_Caminho";
            treeListColumn_Favoritos_Caminho.Visible = true;
            treeListColumn_Favoritos_Caminho.VisibleIndex = 1;
            // 
            // panelControl_Favoritos_Topo
            // 
            panelControl_Favoritos_Topo.Controls.Add(checkEdit_Marcar_Todos);
            panelControl_Favoritos_Topo.Dock = DockStyle.Top;
            panelControl_Favoritos_Topo.Location = new Point(2, 23);
            panelControl_Favoritos_Topo.Name = "panelControl_Favoritos_Topo";
            panelControl_Favoritos_Topo.Size = new Size(486, 31);
            panelControl_Favoritos_Topo.TabIndex = 0;
            // 
            // checkEdit_Marcar_Todos
            // 
            checkEdit_Marcar_Todos.Location = new Point(6, 6);
            checkEdit_Marcar_Todos.Name = "checkEdit_Marcar_Todos";
            checkEdit_Marcar_Todos.Properties.Caption = "Marcar todos";
            checkEdit_Marcar_Todos.Size = new Size(120, 20);
            checkEdit_Marcar_Todos.TabIndex = 0;
            // 
            // frmGerenciador_Favoritos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1056, 560);
            Controls.Add(tableLayoutPanel_Principal);
            MinimumSize = new Size(640, 400);
            Name = "frmGerenciador_Favoritos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gerenciar Favoritos";
            tableLayoutPanel_Principal.ResumeLayout(false);
            ((ISupportInitialize)groupControl_Opcoes).EndInit();
            groupControl_Opcoes.ResumeLayout(false);
            ((ISupportInitialize)treeList_Opcoes).EndInit();
            ((ISupportInitialize)panelControl_Opcoes_Topo).EndInit();
            panelControl_Opcoes_Topo.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Setas).EndInit();
            panelControl_Setas.ResumeLayout(false);
            ((ISupportInitialize)groupControl_Favoritos).EndInit();
            groupControl_Favoritos.ResumeLayout(false);
            ((ISupportInitialize)treeList_Favoritos).EndInit();
            ((ISupportInitialize)panelControl_Favoritos_Topo).EndInit();
            panelControl_Favoritos_Topo.ResumeLayout(false);
            ((ISupportInitialize)checkEdit_Marcar_Todos.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
