/*
 * Lets the user pick favorite menu options. It copies a source menu TreeList into a checkable
 * option tree and a flat favorites list, then saves only the differences to the database. The
 * constructor wires the events, then calls Inicializar_Componentes and Carregar, which fills
 * hashFavoritos_Originais. Adicionar_Marcados and Remover_Marcados change only the on-screen list.
 * Salvar compares the IDs still in the list with the original set and adds or removes favorites
 * per Menu_ID through clsMenu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Util;

namespace BriveVan._Painel_Controle
{
	public class frmGerenciador_Favoritos : XtraForm
	{
		/// <summary>
		/// Tag that marks kept leaf nodes in treeList_Opcoes. Adicionar_Marcados keeps only checked
		/// nodes with this tag, so branch nodes never reach the favorites list.
		/// </summary>
		private const string cntTAG_Opcao = "OPCAO";

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Principal;
		private GroupControl groupControl_Opcoes;
		private TreeList treeList_Opcoes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Opcoes_Descricao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Opcoes_Menu_ID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Opcoes_Caminho;
		private PanelControl panelControl_Setas;
		private SimpleButton simpleButton_Adicionar;
		private SimpleButton simpleButton_Remover;
		private GroupControl groupControl_Favoritos;
		private TreeList treeList_Favoritos;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Favoritos_Descricao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Favoritos_Menu_ID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Favoritos_Caminho;
		private PanelControl panelControl_Opcoes_Topo;
		private SimpleButton simpleButton_Expandir;
		private SimpleButton simpleButton_Recolher;
		private PanelControl panelControl_Favoritos_Topo;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Marcar_Todos;

		/// <summary>
		/// Menu IDs of the favorites loaded at opening, compared case-insensitively. Salvar diffs
		/// the final list against this set.
		/// </summary>
		private readonly HashSet<string> hashFavoritos_Originais = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Handlers are attached before Carregar runs, so BeforeCheckNode is in place before any
		/// node exists.
		/// </summary>
		public frmGerenciador_Favoritos(TreeList treeList_Origem)
		{
			InitializeComponent();

			treeList_Opcoes.BeforeCheckNode     += TreeList_Opcoes_BeforeCheckNode;
			simpleButton_Adicionar.Click        += (s, e) => { Adicionar_Marcados(); };
			simpleButton_Remover.Click          += (s, e) => { Remover_Marcados();   };
			simpleButton_Expandir.Click         += (s, e) => { treeList_Opcoes.ExpandAll();   };
			simpleButton_Recolher.Click         += (s, e) => { treeList_Opcoes.CollapseAll(); };
			// Applies to every node of the favorites list, which holds only root nodes.
			checkEdit_Marcar_Todos.CheckedChanged += (s, e) =>
			{
				if (checkEdit_Marcar_Todos.Checked)
					treeList_Favoritos.CheckAll();
				else
					treeList_Favoritos.UncheckAll();
			};

			Inicializar_Componentes();
			Carregar(treeList_Origem);
		}

		#region Metodos_Privados

		private void Inicializar_Componentes()
		{
			// Salvar is handed to this extension as a callback; nothing else in this class calls
			// it.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar_Cancelar_Voltar, Salvar, true);

			treeList_Opcoes.OptionsView.ShowCheckBoxes = true;
			treeList_Opcoes.OptionsFilter.FilterMode   = DevExpress.XtraTreeList.FilterMode.Extended;
			treeList_Favoritos.OptionsView.ShowCheckBoxes = true;

			simpleButton_Adicionar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			simpleButton_Adicionar.TabStop = false;
			simpleButton_Adicionar.CALTARIX_Criar_SuperToolTip("Adicionar aos favoritos",
			                                              simpleButton_Adicionar.Image,
			                                              "Inclui na lista da direita as opções marcadas na árvore");
			simpleButton_Remover.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			simpleButton_Remover.TabStop = false;
			simpleButton_Remover.CALTARIX_Criar_SuperToolTip("Remover dos favoritos",
			                                            simpleButton_Remover.Image,
			                                            "Tira da lista os favoritos marcados");

			simpleButton_Expandir.TabStop = false;
			simpleButton_Expandir.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Titulo,
			                                             simpleButton_Expandir.Image,
			                                             Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Conteudo);
			simpleButton_Recolher.TabStop = false;
			simpleButton_Recolher.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Titulo,
			                                             simpleButton_Recolher.Image,
			                                             Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Conteudo);
		}

		private void Carregar(TreeList treeList_Origem)
		{
			// Uses the source image list so the ImageIndex values copied from source nodes show
			// the same pictures.
			treeList_Opcoes.SelectImageList   = treeList_Origem.SelectImageList;
			treeList_Favoritos.SelectImageList = treeList_Origem.SelectImageList;

			// Monta a arvore completa (caminho + nos sem opcao removidos) e registra os caminhos
			// indexados pelo Menu_ID para que os favoritos exibam o caminho completo.
			Dictionary<string, string> dicCaminhos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			treeList_Opcoes.BeginUnboundLoad();
			// Starts at 1 to skip Nodes[0], whose children are read below as the existing
			// favorites. Each top-level branch that survives pruning is shown expanded.
			for (int i = 1; i < treeList_Origem.Nodes.Count; i++)
			{
				TreeListNode objNo_Novo = Copiar_Ramo(treeList_Origem.Nodes[i], null, string.Empty, dicCaminhos);
				if (objNo_Novo != null)
					objNo_Novo.Expanded = true;
			}
			treeList_Opcoes.EndUnboundLoad();

			// Monta a lista de favoritos ja existentes do usuario
			treeList_Favoritos.BeginUnboundLoad();
			if (treeList_Origem.Nodes.Count > 0)
			{
				// Source cells are read by position: 0 is the description and 2 is the Menu_ID.
				foreach (TreeListNode objNo in treeList_Origem.Nodes[0].Nodes)
				{
					string sMenu_ID = Convert.ToString(objNo[2]);
					// Add returns false for an ID already seen, ignoring case, so a repeated
					// favorite appears only once.
					if (!hashFavoritos_Originais.Add(sMenu_ID))
						continue;

					string sCaminho;
					// An ID with no kept leaf in the option tree gets an empty path.
					dicCaminhos.TryGetValue(sMenu_ID, out sCaminho);

					Incluir_Na_Lista(Convert.ToString(objNo[0]), sMenu_ID, sCaminho ?? string.Empty, objNo.ImageIndex);
				}
			}
			treeList_Favoritos.EndUnboundLoad();
		}

		// Copia o ramo para a arvore de opcoes (com caminho e sem os nos vazios e desabilitados).
		private TreeListNode Copiar_Ramo(TreeListNode objOrigem, TreeListNode objPai, string sCaminho_Pai, Dictionary<string, string> dicCaminhos)
		{
			// Reads the same source cells as Carregar: 0 for the description, 2 for the Menu_ID,
			// plus the node Tag.
			string sDescricao = Convert.ToString(objOrigem[0]);
			string sMenu_ID   = Convert.ToString(objOrigem[2]);
			string sTag       = Convert.ToString(objOrigem.Tag);

			// A leaf is kept only if its Tag is non-blank and not "DISABLE". Returning null lets
			// the caller prune a branch left empty.
			if (!objOrigem.HasChildren)
			{
				if (string.IsNullOrWhiteSpace(sTag) || sTag == "DISABLE")
					return null;

				// A leaf stores its parent's path, not its own name. For Cadastros > Veículos >
				// Vans, the top call passes "", Cadastros builds "Cadastros", and Veículos builds
				// "Cadastros > Veículos", which is what the Vans leaf gets.
				TreeListNode objNo_Folha = treeList_Opcoes.AppendNode(new object[] { sDescricao, sMenu_ID, sCaminho_Pai }, objPai);
				objNo_Folha.Tag = cntTAG_Opcao;
				Aplicar_Imagem(objNo_Folha, objOrigem.ImageIndex);

				// If a Menu_ID appears in several leaves, the last one copied sets its path.
				dicCaminhos[sMenu_ID] = sCaminho_Pai;
				return objNo_Folha;
			}

			string sCaminho = string.IsNullOrEmpty(sCaminho_Pai) ? sDescricao : sCaminho_Pai + " > " + sDescricao;
			// The branch is appended before its children so they have a parent. It is deleted
			// again below if no child survives.
			TreeListNode objNo = treeList_Opcoes.AppendNode(new object[] { sDescricao, sMenu_ID, sCaminho_Pai }, objPai);

			// Top-level branches keep the source image; nested branches get the fixed index 34.
			if (objPai == null)
				Aplicar_Imagem(objNo, objOrigem.ImageIndex);
			else
				Aplicar_Imagem(objNo, 34);

			bool bTemFilho = false;
			foreach (TreeListNode objFilho in objOrigem.Nodes)
			{
				if (Copiar_Ramo(objFilho, objNo, sCaminho, dicCaminhos) != null)
					bTemFilho = true;
			}

			// Ramo sem nenhum submenu: nao faz sentido exibir na aba de Favoritos
			if (!bTemFilho)
			{
				treeList_Opcoes.DeleteNode(objNo);
				return null;
			}

			return objNo;
		}

		/// <summary>
		/// Setting all three indexes keeps the same image whether or not the node is selected.
		/// </summary>
		private static void Aplicar_Imagem(TreeListNode objNode, int iImagem)
		{
			objNode.ImageIndex       = iImagem;
			objNode.SelectImageIndex = iImagem;
			objNode.StateImageIndex  = iImagem;
		}

		// Marca/desmarca o ramo inteiro ao clicar no pai
		private void TreeList_Opcoes_BeforeCheckNode(object sender, CheckNodeEventArgs e)
		{
			// Sets the clicked node's descendants to the opposite of the node's current state,
			// then recomputes each ancestor up to the root.
			TreeListNode objNode_Ramo = e.Node;

			if (objNode_Ramo.Checked)
				objNode_Ramo.UncheckAll();
			else
				objNode_Ramo.CheckAll();

			// Each ancestor becomes Checked when all its children are Checked, Indeterminate when
			// only some are, and Unchecked when none are.
			while (objNode_Ramo.ParentNode != null)
			{
				objNode_Ramo = objNode_Ramo.ParentNode;

				bool bTodos;
				if (Algum_Filho_Marcado(objNode_Ramo, out bTodos))
					objNode_Ramo.CheckState = bTodos ? CheckState.Checked : CheckState.Indeterminate;
				else
					objNode_Ramo.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Only children in the Checked state count. An Indeterminate child counts neither as
		/// marked nor toward bTodos. With no children, the result is false and bTodos stays true.
		/// </summary>
		private static bool Algum_Filho_Marcado(TreeListNode node, out bool bTodos)
		{
			bool bAlgum = false;
			bTodos = true;

			foreach (TreeListNode objFilho in node.Nodes)
			{
				if (objFilho.CheckState == CheckState.Checked)
					bAlgum = true;
				else
					bTodos = false;
			}

			return bAlgum;
		}

		private void Adicionar_Marcados()
		{
			// GetAllCheckedNodes also returns checked branches; the tag filter keeps only option
			// leaves.
			List<TreeListNode> objMarcados = treeList_Opcoes.GetAllCheckedNodes()
			                                                .Where(x => Convert.ToString(x.Tag) == cntTAG_Opcao)
			                                                .ToList();

			if (objMarcados.Count == 0)
			{
				Mensagem.Exibir_Aviso("Nenhuma opção está marcada na árvore da esquerda. " +
				                      "Para adicionar, marque as opções desejadas e clique na seta para a direita.");
				return;
			}

			// Add rejects IDs already in the list and repeats within this same batch.
			HashSet<string> hashJa_Na_Lista = Pegar_IDs_Lista();

			treeList_Favoritos.BeginUnboundLoad();
			foreach (TreeListNode objNode in objMarcados)
			{
				string sMenu_ID = Convert.ToString(objNode["Menu_ID"]);
				if (hashJa_Na_Lista.Add(sMenu_ID))
					Incluir_Na_Lista(Convert.ToString(objNode["Descricao"]), sMenu_ID, Convert.ToString(objNode["Caminho"]), objNode.ImageIndex);
			}
			treeList_Favoritos.EndUnboundLoad();

			// Clears the checks so the next round starts empty.
			treeList_Opcoes.UncheckAll();
		}

		private void Remover_Marcados()
		{
			List<TreeListNode> objMarcados = new List<TreeListNode>();
			// Only root nodes are scanned, which is enough because Incluir_Na_Lista appends every
			// favorite with a null parent.
			foreach (TreeListNode objNode in treeList_Favoritos.Nodes)
			{
				if (objNode.Checked)
					objMarcados.Add(objNode);
			}

			if (objMarcados.Count == 0)
			{
				Mensagem.Exibir_Aviso("Nenhum favorito está marcado na lista da direita. " +
				                      "Para remover, marque os favoritos que devem sair e clique na seta para a esquerda.");
				return;
			}

			// Nodes are collected first and deleted afterwards, so the node collection is not
			// changed while it is being enumerated.
			treeList_Favoritos.DeleteNodes(objMarcados);
			// If the box was checked, this raises CheckedChanged, which runs UncheckAll on the
			// remaining favorites.
			checkEdit_Marcar_Todos.Checked = false;
		}

		private void Incluir_Na_Lista(string sDescricao, string sMenu_ID, string sCaminho, int iImagem)
		{
			TreeListNode objNode = treeList_Favoritos.AppendNode(new object[] { sDescricao, sMenu_ID, sCaminho }, null);
			Aplicar_Imagem(objNode, iImagem);
		}

		private HashSet<string> Pegar_IDs_Lista()
		{
			HashSet<string> hash = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (TreeListNode objNode in treeList_Favoritos.Nodes)
				hash.Add(Convert.ToString(objNode["Menu_ID"]));
			return hash;
		}

		private void Salvar()
		{
			// Example: originals {A, B} and final {B, C} give lstAdicionar [C] and lstRemover [A].
			HashSet<string> hashFavoritos_Finais = Pegar_IDs_Lista();

			List<string> lstAdicionar = hashFavoritos_Finais.Where(x => !hashFavoritos_Originais.Contains(x)).ToList();
			List<string> lstRemover   = hashFavoritos_Originais.Where(x => !hashFavoritos_Finais.Contains(x)).ToList();

			// With no changes, the form closes as Cancel without opening a connection.
			if (lstAdicionar.Count == 0 && lstRemover.Count == 0)
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}

			ConexaoSqlClient objConexao = null;

			Trabalho.Iniciar(true);
			try
			{
				objConexao = new ConexaoSqlClient(Logon.String_Conexao);

				// Removals run before additions, each with its own clsMenu on the shared
				// connection. Guid.Parse throws on an ID that is not a GUID.
				foreach (string sMenu_ID in lstRemover)
				{
					clsMenu objMenu = new clsMenu(Sessao.Sessao_Atual, objConexao);
					objMenu.ID = Guid.Parse(sMenu_ID);
					objMenu.Remover_Favorito(Logon.Usuario_Logado);
				}

				foreach (string sMenu_ID in lstAdicionar)
				{
					clsMenu objMenu = new clsMenu(Sessao.Sessao_Atual, objConexao);
					objMenu.ID = Guid.Parse(sMenu_ID);
					objMenu.Adicionar_Favorito(Logon.Usuario_Logado);
				}

				// OK is set only after every write returns. If anything throws, the catch handles
				// it and the form stays open.
				DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception objEx)
			{
				Erros.Processar_Erro(objEx);
			}
			finally
			{
				// Closes the connection only if it was created and is open. Trabalho.Descansar
				// pairs with the earlier Trabalho.Iniciar on both paths.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();

				Trabalho.Descansar();
			}
		}

		#endregion

		/// <summary>
		/// Disposes the designer container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out three columns: the option tree at 50%, the arrow panel at 56 px, and the
		/// favorites at 50%. Menu_ID columns stay hidden; the favorites list also shows Caminho.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerenciador_Favoritos));
			this.tableLayoutPanel_Principal = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl_Opcoes = new GroupControl();
			this.treeList_Opcoes = new TreeList();
			this.treeListColumn_Opcoes_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Opcoes_Menu_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Opcoes_Caminho = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panelControl_Opcoes_Topo = new PanelControl();
			this.simpleButton_Recolher = new SimpleButton();
			this.simpleButton_Expandir = new SimpleButton();
			this.panelControl_Setas = new PanelControl();
			this.simpleButton_Adicionar = new SimpleButton();
			this.simpleButton_Remover = new SimpleButton();
			this.groupControl_Favoritos = new GroupControl();
			this.treeList_Favoritos = new TreeList();
			this.treeListColumn_Favoritos_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Favoritos_Menu_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Favoritos_Caminho = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panelControl_Favoritos_Topo = new PanelControl();
			this.checkEdit_Marcar_Todos = new DevExpress.XtraEditors.CheckEdit();
			this.tableLayoutPanel_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).BeginInit();
			this.groupControl_Opcoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList_Opcoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Topo)).BeginInit();
			this.panelControl_Opcoes_Topo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Setas)).BeginInit();
			this.panelControl_Setas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Favoritos)).BeginInit();
			this.groupControl_Favoritos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList_Favoritos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Favoritos_Topo)).BeginInit();
			this.panelControl_Favoritos_Topo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Marcar_Todos.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// tableLayoutPanel_Principal
			//
			this.tableLayoutPanel_Principal.ColumnCount = 3;
			this.tableLayoutPanel_Principal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Principal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			this.tableLayoutPanel_Principal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Principal.Controls.Add(this.groupControl_Opcoes, 0, 0);
			this.tableLayoutPanel_Principal.Controls.Add(this.panelControl_Setas, 1, 0);
			this.tableLayoutPanel_Principal.Controls.Add(this.groupControl_Favoritos, 2, 0);
			this.tableLayoutPanel_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Principal.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Principal.Name = "tableLayoutPanel_Principal";
			this.tableLayoutPanel_Principal.Padding = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel_Principal.RowCount = 1;
			this.tableLayoutPanel_Principal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Principal.Size = new System.Drawing.Size(1056, 560);
			this.tableLayoutPanel_Principal.TabIndex = 0;
			//
			// groupControl_Opcoes
			//
			this.groupControl_Opcoes.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl_Opcoes.AppearanceCaption.Options.UseFont = true;
			this.groupControl_Opcoes.Controls.Add(this.treeList_Opcoes);
			this.groupControl_Opcoes.Controls.Add(this.panelControl_Opcoes_Topo);
			this.groupControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl_Opcoes.Location = new System.Drawing.Point(7, 7);
			this.groupControl_Opcoes.Name = "groupControl_Opcoes";
			this.groupControl_Opcoes.Size = new System.Drawing.Size(490, 546);
			this.groupControl_Opcoes.TabIndex = 0;
			this.groupControl_Opcoes.Text = "Opções do Menu";
			//
			// treeList_Opcoes
			//
			this.treeList_Opcoes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumn_Opcoes_Descricao,
			this.treeListColumn_Opcoes_Menu_ID,
			this.treeListColumn_Opcoes_Caminho});
			this.treeList_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList_Opcoes.Location = new System.Drawing.Point(2, 54);
			this.treeList_Opcoes.Name = "treeList_Opcoes";
			this.treeList_Opcoes.OptionsBehavior.Editable = false;
			this.treeList_Opcoes.OptionsFind.AllowIncrementalSearch = true;
			this.treeList_Opcoes.OptionsFind.AlwaysVisible = true;
			this.treeList_Opcoes.OptionsFind.ExpandNodesOnIncrementalSearch = true;
			this.treeList_Opcoes.OptionsView.ShowColumns = false;
			this.treeList_Opcoes.OptionsView.ShowIndicator = false;
			this.treeList_Opcoes.Size = new System.Drawing.Size(486, 490);
			this.treeList_Opcoes.TabIndex = 1;
			//
			// treeListColumn_Opcoes_Descricao
			//
			this.treeListColumn_Opcoes_Descricao.Caption = "Opção";
			this.treeListColumn_Opcoes_Descricao.FieldName = "Descricao";
			this.treeListColumn_Opcoes_Descricao.Name = "treeListColumn_Opcoes_Descricao";
			this.treeListColumn_Opcoes_Descricao.Visible = true;
			this.treeListColumn_Opcoes_Descricao.VisibleIndex = 0;
			//
			// treeListColumn_Opcoes_Menu_ID
			//
			this.treeListColumn_Opcoes_Menu_ID.Caption = "Menu_ID";
			this.treeListColumn_Opcoes_Menu_ID.FieldName = "Menu_ID";
			this.treeListColumn_Opcoes_Menu_ID.Name = "treeListColumn_Opcoes_Menu_ID";
			//
			// treeListColumn_Opcoes_Caminho
			//
			this.treeListColumn_Opcoes_Caminho.Caption = "Caminho";
			this.treeListColumn_Opcoes_Caminho.FieldName = "Caminho";
			this.treeListColumn_Opcoes_Caminho.Name = "treeListColumn_Opcoes_Caminho";
			//
			// panelControl_Opcoes_Topo
			//
			this.panelControl_Opcoes_Topo.Controls.Add(this.simpleButton_Recolher);
			this.panelControl_Opcoes_Topo.Controls.Add(this.simpleButton_Expandir);
			this.panelControl_Opcoes_Topo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Topo.Location = new System.Drawing.Point(2, 23);
			this.panelControl_Opcoes_Topo.Name = "panelControl_Opcoes_Topo";
			this.panelControl_Opcoes_Topo.Size = new System.Drawing.Size(486, 31);
			this.panelControl_Opcoes_Topo.TabIndex = 0;
			//
			// simpleButton_Recolher
			//
			this.simpleButton_Recolher.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Recolher.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage")));
			this.simpleButton_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.simpleButton_Recolher.Location = new System.Drawing.Point(30, 2);
			this.simpleButton_Recolher.Name = "simpleButton_Recolher";
			this.simpleButton_Recolher.Size = new System.Drawing.Size(28, 27);
			this.simpleButton_Recolher.TabIndex = 1;
			//
			// simpleButton_Expandir
			//
			this.simpleButton_Expandir.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Expandir.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage")));
			this.simpleButton_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.simpleButton_Expandir.Location = new System.Drawing.Point(2, 2);
			this.simpleButton_Expandir.Name = "simpleButton_Expandir";
			this.simpleButton_Expandir.Size = new System.Drawing.Size(28, 27);
			this.simpleButton_Expandir.TabIndex = 0;
			//
			// panelControl_Setas
			//
			this.panelControl_Setas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Setas.Controls.Add(this.simpleButton_Adicionar);
			this.panelControl_Setas.Controls.Add(this.simpleButton_Remover);
			this.panelControl_Setas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_Setas.Location = new System.Drawing.Point(500, 4);
			this.panelControl_Setas.Margin = new System.Windows.Forms.Padding(0);
			this.panelControl_Setas.Name = "panelControl_Setas";
			this.panelControl_Setas.Size = new System.Drawing.Size(56, 552);
			this.panelControl_Setas.TabIndex = 1;
			//
			// simpleButton_Adicionar
			//
			this.simpleButton_Adicionar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
			this.simpleButton_Adicionar.Location = new System.Drawing.Point(6, 232);
			this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
			this.simpleButton_Adicionar.Size = new System.Drawing.Size(44, 40);
			this.simpleButton_Adicionar.TabIndex = 0;
			//
			// simpleButton_Remover
			//
			this.simpleButton_Remover.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
			this.simpleButton_Remover.Location = new System.Drawing.Point(6, 280);
			this.simpleButton_Remover.Name = "simpleButton_Remover";
			this.simpleButton_Remover.Size = new System.Drawing.Size(44, 40);
			this.simpleButton_Remover.TabIndex = 1;
			//
			// groupControl_Favoritos
			//
			this.groupControl_Favoritos.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl_Favoritos.AppearanceCaption.Options.UseFont = true;
			this.groupControl_Favoritos.Controls.Add(this.treeList_Favoritos);
			this.groupControl_Favoritos.Controls.Add(this.panelControl_Favoritos_Topo);
			this.groupControl_Favoritos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl_Favoritos.Location = new System.Drawing.Point(559, 7);
			this.groupControl_Favoritos.Name = "groupControl_Favoritos";
			this.groupControl_Favoritos.Size = new System.Drawing.Size(490, 546);
			this.groupControl_Favoritos.TabIndex = 2;
			this.groupControl_Favoritos.Text = "Meus Favoritos";
			//
			// treeList_Favoritos
			//
			this.treeList_Favoritos.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumn_Favoritos_Descricao,
			this.treeListColumn_Favoritos_Menu_ID,
			this.treeListColumn_Favoritos_Caminho});
			this.treeList_Favoritos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList_Favoritos.Location = new System.Drawing.Point(2, 54);
			this.treeList_Favoritos.Name = "treeList_Favoritos";
			this.treeList_Favoritos.OptionsBehavior.Editable = false;
			this.treeList_Favoritos.OptionsView.ShowIndicator = false;
			this.treeList_Favoritos.Size = new System.Drawing.Size(486, 490);
			this.treeList_Favoritos.TabIndex = 1;
			//
			// treeListColumn_Favoritos_Descricao
			//
			this.treeListColumn_Favoritos_Descricao.Caption = "Favorito";
			this.treeListColumn_Favoritos_Descricao.FieldName = "Descricao";
			this.treeListColumn_Favoritos_Descricao.Name = "treeListColumn_Favoritos_Descricao";
			this.treeListColumn_Favoritos_Descricao.Visible = true;
			this.treeListColumn_Favoritos_Descricao.VisibleIndex = 0;
			//
			// treeListColumn_Favoritos_Menu_ID
			//
			this.treeListColumn_Favoritos_Menu_ID.Caption = "Menu_ID";
			this.treeListColumn_Favoritos_Menu_ID.FieldName = "Menu_ID";
			this.treeListColumn_Favoritos_Menu_ID.Name = "treeListColumn_Favoritos_Menu_ID";
			//
			// treeListColumn_Favoritos_Caminho
			//
			this.treeListColumn_Favoritos_Caminho.Caption = "Caminho";
			this.treeListColumn_Favoritos_Caminho.FieldName = "Caminho";
			this.treeListColumn_Favoritos_Caminho.Name = "treeListColumn_Favoritos_Caminho";
			this.treeListColumn_Favoritos_Caminho.Visible = true;
			this.treeListColumn_Favoritos_Caminho.VisibleIndex = 1;
			//
			// panelControl_Favoritos_Topo
			//
			this.panelControl_Favoritos_Topo.Controls.Add(this.checkEdit_Marcar_Todos);
			this.panelControl_Favoritos_Topo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Favoritos_Topo.Location = new System.Drawing.Point(2, 23);
			this.panelControl_Favoritos_Topo.Name = "panelControl_Favoritos_Topo";
			this.panelControl_Favoritos_Topo.Size = new System.Drawing.Size(486, 31);
			this.panelControl_Favoritos_Topo.TabIndex = 0;
			//
			// checkEdit_Marcar_Todos
			//
			this.checkEdit_Marcar_Todos.Location = new System.Drawing.Point(6, 6);
			this.checkEdit_Marcar_Todos.Name = "checkEdit_Marcar_Todos";
			this.checkEdit_Marcar_Todos.Properties.Caption = "Marcar todos";
			this.checkEdit_Marcar_Todos.Size = new System.Drawing.Size(120, 20);
			this.checkEdit_Marcar_Todos.TabIndex = 0;
			//
			// frmGerenciador_Favoritos
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1056, 560);
			this.Controls.Add(this.tableLayoutPanel_Principal);
			this.MinimumSize = new System.Drawing.Size(640, 400);
			this.Name = "frmGerenciador_Favoritos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gerenciar Favoritos";
			this.tableLayoutPanel_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).EndInit();
			this.groupControl_Opcoes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList_Opcoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Topo)).EndInit();
			this.panelControl_Opcoes_Topo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Setas)).EndInit();
			this.panelControl_Setas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Favoritos)).EndInit();
			this.groupControl_Favoritos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList_Favoritos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Favoritos_Topo)).EndInit();
			this.panelControl_Favoritos_Topo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Marcar_Todos.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
