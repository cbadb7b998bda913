/*
 * Sets up the main ribbon window and builds its menus from the nodes of treeList_Menu.
 * Inicializar_Componentes applies the title, images, tooltips and session timer.
 * Carregar_Favoritos turns the first root node's children into a favorites submenu.
 * Carregar_Menu_Completo turns the whole tree into a nested submenu, but it fills folders lazily:
 * dicPastas_Pendentes holds folders whose contents are not built yet, and each folder's Popup
 * event builds the next level down. The about item opens a prompt for a typed code, and each known
 * code opens a specific form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CALTARIX.Winforms.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraTreeList.Nodes;
using frmTesteWordOffice365;
using Core_EVRANO;
using Core_EVRANO.Componentes;
using System.Linq;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using BriveVan.Global_Util;
using BriveVan.Global.Util;
using Object_Base;
using CALTARIX.Winforms;
using CAT;
using DevExpress.XtraBars.Docking;
using CALTARIX.Resources;

namespace BriveVan {
	public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm {

		/// <summary>
		/// Configures the window's appearance and shared state. It registers the form in
		/// Util.FormularioMDI, sets the caption and images, gives the side-panel buttons their
		/// tooltips and starts the session timer.
		/// </summary>
		private void Inicializar_Componentes() {

			// Uses the same Descansar call that closes the Iniciar/Descansar pair around the nota
			// fiscal loading further down.
			Util.Trabalho.Descansar();

			// Stores this form in the static Util.FormularioMDI, where code outside this form can
			// reach the main window.
			Util.FormularioMDI = this;
			Icon = Icones_Diversos.Atmos_Oficial_Novo;
			// The title is built from the system title and the build value, separated by " - ".
			Text = $"{Global.GlobalUtil.Titulo_Sistema} - {Global.GlobalUtil.Compilacao}";
			dockPanel_Menu.Text = Application.ProductName;

			// Atualiza os indicadores no rodapé da tela
			mdiPrincipal_RibbonForm.Atualizar_Indicadores_Rodape(this);

			ribbonStatusBar.Visible = true;
			this.ribbonPrincipal.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
			this.ribbonPrincipal.ShowItemCaptionsInQAT = true;
			// The ImageIndex values assigned below point into this 16-pixel collection, and the
			// LargeImageIndex values point into the 32-pixel collection set on the next line.
			this.ribbonPrincipal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			this.ribbonPrincipal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			// aplica negrito no tab "INÍCIO"
			this.ribbonPage_Inicio.ImageOptions.Image = CALTARIX.Resources.Icones_16.Menu_1;
			ribbonPage_Inicio.Appearance.Font = new Font(ribbonPage_Inicio.Appearance.Font, FontStyle.Bold);

			barButtonItem_Menu.ImageIndex = 104;
			barButtonItem_Menu.LargeImageIndex = 104;
			// The caption must contain at least two space-separated words. The first two are
			// joined with a line break and any further words are dropped, so "Menu Principal"
			// becomes "Menu\nPrincipal".
			barButtonItem_Menu.Caption = barButtonItem_Menu.Caption.Split(' ')[0] + "\n" + barButtonItem_Menu.Caption.Split(' ')[1];
			barButtonItem_Menu.ItemAppearance.SetFont(new Font(barButtonItem_Menu.Font, FontStyle.Bold));
			barButtonItem_BI_Dashboards.ImageIndex = 55;

			// troca de imagem para ser igual ao do menu principal
			barButtonItem_Painel_Controle.ImageIndex = 62;
			barButtonItem_Painel_Controle.LargeImageIndex = 62;

			// The branch switch is enabled only when the user may switch branches and more than
			// one branch is available. With a single branch it stays disabled.
			this.barButtonItem_Alterar_Filial.Enabled = (Util.Logon.Usuario_Logado.Pode_Alternar_Filiais && Util.Logon.Filiais.Count > 1);
			barButtonItem_Projetos.ImageIndex = 128;
			barButtonItem_Email.ImageIndex = 161;
			barButtonItem_Visualizar_PDF.ImageIndex = 88;
			barButtonItem_Contatos_Ramais.ImageIndex = 51;
			barButtonItem_Portal.ImageIndex = 152;
			barButtonItem_Portal.LargeImageIndex = 152;
			barButtonItem_Acesso_Remoto.ImageIndex = 218;
			barButtonItem_Acesso_Remoto.LargeImageIndex = 218;
			iAbout.ImageIndex = 149;
			iAbout.LargeImageIndex = 149;

			// TabStop is turned off on each side-panel button so keyboard tabbing skips them. Each
			// tooltip reuses the button's own image.
			this.simpleButton_Menu_Expandir.TabStop = false;
			simpleButton_Menu_Expandir.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Titulo,
				simpleButton_Menu_Expandir.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Conteudo);

			this.simpleButton_Menu_Recolher.TabStop = false;
			simpleButton_Menu_Recolher.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Titulo,
				simpleButton_Menu_Recolher.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Conteudo);

			this.simpleButton_Menu_Atualizar.TabStop = false;
			simpleButton_Menu_Atualizar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Atualizar_SuperToolTip_Titulo,
				simpleButton_Menu_Atualizar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Atualizar_SuperToolTip_Conteudo);

			this.checkButton_Menu_Buscar.TabStop = false;
			checkButton_Menu_Buscar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___checkButton_Menu_Buscar_SuperToolTip_Titulo,
				checkButton_Menu_Buscar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___checkButton_Menu_Buscar_SuperToolTip_Conteudo);

			this.simpleButton_Menu_Fechar.TabStop = false;
			simpleButton_Menu_Fechar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Fechar_SuperToolTip_Titulo,
				simpleButton_Menu_Fechar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Fechar_SuperToolTip_Conteudo);

			this.timerSessao.Interval = 120000; // a cada 2 minutos
			this.timerSessao.Start();

			// Runs after every bar item above has its images and enabled state set.
			mdiPrincipal_RibbonForm.Preparar_Indicador_Pool(this);
			mdiPrincipal_RibbonForm.Verificar_Direitos_BarButtonItem(this);
		}

		/// <summary>
		/// An auto-hidden panel that is slid open gets slid shut. A docked, visible panel is
		/// switched to auto-hide. A panel in any other state is left as it is.
		/// </summary>
		internal void Recolher_Dock(DockPanel objDock) {
			if (objDock.Visibility == DockVisibility.AutoHide)
				objDock.HideSliding();
			else if (objDock.Visibility == DockVisibility.Visible)
				objDock.Visibility = DockVisibility.AutoHide;
		}

		/// <summary>
		/// Rebuilds the favorites submenu from the children of the first root node in
		/// treeList_Menu. The manage button and the header are created once and reused. The
		/// favorite buttons are recreated on every call.
		/// </summary>
		private void Carregar_Favoritos() {

			// A null manage button means this is the first call, so the shared manage button and
			// header are created here.
			if (barButtonItem_Favoritos_Gerenciar == null) {

				this.barButtonItem_Favoritos_Gerenciar = new BarButtonItem(ribbonPrincipal.Manager, Idiomas.Mensagens_Telas.mdiPrincipal___Gerenciar_Favoritos, 141);
				this.barButtonItem_Favoritos_Gerenciar.ItemClick += delegate { this.Gerenciar_Favoritos(); };

				barHeaderItem_Favoritos = new BarHeaderItem { Caption = Idiomas.Mensagens_Telas.mdiPrincipal___Meus_Favoritos };
				ribbonPrincipal.Items.Add(this.barHeaderItem_Favoritos);
			}

			// Before rebuilding, the links are cleared and the previous favorite buttons are
			// disposed. Without this, repeated calls would pile up duplicate items.
			barSubItem_Favoritos.ClearLinks();
			foreach (BarItem objBarItem in listFavoritos)
				objBarItem.Dispose();

			listFavoritos.Clear();

			// With an empty tree, only the manage entry is shown.
			if (treeList_Menu.Nodes.Count > 0) {

				foreach (TreeListNode objNode in treeList_Menu.Nodes[0].Nodes) {

					// Prepara as informações do menu de favoritos
					string sForm = objNode.Tag == null ? string.Empty : objNode.Tag.ToString();
					// Column 0 holds the caption, column 1 the namespace and column 2 the menu ID.
					// The node Tag holds the form name.
					string sNamespace = objNode[1].ToString();
					string sMenu_ID = objNode[2].ToString();

					// Cria a opção pericial para cada favorito no menu
					BarButtonItem objBarButtonitem = new BarButtonItem(ribbonPrincipal.Manager, objNode[0].ToString(), objNode.ImageIndex) {
						Enabled = sForm != "DISABLE" && !string.IsNullOrWhiteSpace(sForm)
					};

					// Atribui o evento na opção do menu
					objBarButtonitem.ItemClick += delegate { mdiPrincipal_Menu.Abrir_Opcao_Menu(this, sNamespace, sForm, sMenu_ID); };
					// Blank or "DISABLE" forms still appear here, but disabled, unlike in the full
					// menu, which drops them. Each closure captures its own per-iteration locals,
					// so each button opens its own entry.
					listFavoritos.Add(objBarButtonitem);
				}
			}

			// Cria a opção pericial para gerenciar os favoritos
			barSubItem_Favoritos.AddItem(barButtonItem_Favoritos_Gerenciar);
			// The header and the favorites are added only when at least one favorite exists.
			if (listFavoritos.Count > 0) {
				barSubItem_Favoritos.AddItem(barHeaderItem_Favoritos);
				barSubItem_Favoritos.AddItems(listFavoritos.ToArray());
			}

			barSubItem_Favoritos.Visibility = BarItemVisibility.Always;
		}

		/// <summary>
		/// Refuses to manage favorites while backgroundWorker_Menu is still loading the menu. The
		/// dialog works directly on treeList_Menu, and an OK result reloads the whole menu through
		/// Carregar_Menu. The using block disposes the dialog after it closes.
		/// </summary>
		private void Gerenciar_Favoritos() {
			// Confere se está ocorrendo o carregamento do menu
			if (backgroundWorker_Menu.IsBusy) {

				// Informa ao usuário que só poderá gerenciar os favoritos após o término do processamento dos dados do menu
				Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.mdiPrincipal___Favoritos_Menu_Carregando);

			} else {

				// Cria a instância do formulário para poder exibir a opção de gerenciar os favoritos
				using (_Painel_Controle.frmGerenciador_Favoritos objGerenciar_Favoritos = new _Painel_Controle.frmGerenciador_Favoritos(treeList_Menu)) {

					// Confere se alterou algum favorito para que seja recarregado o menu favorito
					if (objGerenciar_Favoritos.ShowDialog(this) == DialogResult.OK)
						Carregar_Menu();
				}
			}
		}

		/// <summary>
		/// Rebuilds the full-menu submenu. Each root node is converted into a pruned Opcao_Menu
		/// tree. Only the top level is created as bar items, and its folders are stored as pending
		/// under the root submenu. Preparar_Pastas is then called on the root at once, so the
		/// second level also exists before any popup. Deeper levels appear only when their parent
		/// folder opens.
		/// </summary>
		private void Carregar_Menu_Completo() {

			// The old links are cleared, the old items disposed and the pending folders dropped,
			// so a rebuild starts from nothing and no disposed folder stays pending.
			barSubItem_Menu_Completo.ClearLinks();
			foreach (BarItem barItem in listMenu_Completo) {
				barItem.Dispose();
			}
			listMenu_Completo.Clear();
			dicPastas_Pendentes.Clear();

			var listRaiz = new List<Opcao_Menu>();

			foreach (TreeListNode objNode in treeList_Menu.Nodes) {
				var root = Retratar_Ramo(objNode, bRaiz: true);
				if (root != null) listRaiz.Add(root);
			}

			dicPastas_Pendentes[barSubItem_Menu_Completo] = Criar_Nivel(barSubItem_Menu_Completo, listRaiz);
			Preparar_Pastas(this.barSubItem_Menu_Completo);
			barSubItem_Menu_Completo.Visibility = BarItemVisibility.Always;

		}


		/// <summary>
		/// Recursively converts a node into an Opcao_Menu. A leaf survives only if its form name is
		/// not blank and not "DISABLE". A null Tag becomes an empty string through
		/// Convert.ToString, so it is dropped too. A folder survives only if at least one child
		/// survives. For example, a folder whose two leaves are both "DISABLE" returns null, and
		/// its parent loses it as well.
		/// </summary>
		private static Opcao_Menu Retratar_Ramo(TreeListNode objNode, bool bRaiz) {
			var info = new Opcao_Menu {
				Descricao = Convert.ToString(objNode[0]),
				Namespace = Convert.ToString(objNode[1]),
				Menu_ID = Convert.ToString(objNode[2]),
				Form = Convert.ToString(objNode.Tag),
				Imagem = objNode.ImageIndex
			};

			// Nó folha
			if (!objNode.HasChildren) {
				if (string.IsNullOrWhiteSpace(info.Form) || info.Form == "DISABLE") return null;
				return info; // folha
			}

			// Pasta
			if (!bRaiz) info.Imagem = 34;

			foreach (TreeListNode child in objNode.Nodes) {
				var c = Retratar_Ramo(child, bRaiz: false);   // filhos não são raiz
				if (c != null) info.Filhos.Add(c);
			}
			return info.Filhos.Count > 0 ? info : null; // pasta sem filhos úteis => descarta
		}

		// Constroi um nível (raiz ou filho). Submenus NÃO montam nada aqui,
		private List<BarSubItem> Criar_Nivel(BarSubItem objSubmenu, List<Opcao_Menu> listOpcoes) {
			var createdSubitems = new List<BarSubItem>();
			foreach (var objOpcao in listOpcoes) {
				BarItem objAdded; // para poder referenciar o barItem (folha ou pasta)

				if (objOpcao.Filhos.Count == 0) {
					var f = new BarButtonItem(ribbonPrincipal.Manager, objOpcao.Descricao, objOpcao.Imagem);
					// A leaf becomes a button that passes its namespace, form and menu ID to
					// mdiPrincipal_Menu.Abrir_Opcao_Menu.
					f.ItemClick += delegate { mdiPrincipal_Menu.Abrir_Opcao_Menu(this, objOpcao.Namespace, objOpcao.Form, objOpcao.Menu_ID); };
					objAdded = f;
				} else {
					// Pasta: registra, cria subitem e guarda para popular quando popup abrir
					var objPasta = new BarSubItem {
						Caption = objOpcao.Descricao,
						ImageOptions = { ImageIndex = objOpcao.Imagem },
						Tag = objOpcao
					};
					// Unlike the buttons, which get the manager through their constructor, the
					// folder is built with an initializer and has to be added to the ribbon's
					// items explicitly.
					ribbonPrincipal.Items.Add(objPasta);
					// Opening a folder builds the contents of its child folders, so each level is
					// ready one step before the user reaches it.
					objPasta.Popup += delegate { Preparar_Pastas(objPasta); };

					createdSubitems.Add(objPasta);
					objAdded = objPasta;
				}

				// Somente registram para cleanup depois
				listMenu_Completo.Add(objAdded);
				// Every item is also recorded in listMenu_Completo, so the next rebuild can
				// dispose it.
				objSubmenu.AddItem(objAdded); // importante: SubItem é container, não dono
			}

			return createdSubitems;
		}

		/// <summary>
		/// Fills the child folders of a folder that is still pending. While the menu worker is busy
		/// it returns without removing the key, so a later popup retries. The key is removed before
		/// building, so each folder is filled only once and a second popup finds nothing to do.
		/// </summary>
		private void Preparar_Pastas(BarSubItem objSubmenu) {
			if (backgroundWorker_Menu.IsBusy) return;

			// já preparado? não repeta
			if (!dicPastas_Pendentes.TryGetValue(objSubmenu, out var children))
				return;

			dicPastas_Pendentes.Remove(objSubmenu);

			foreach (var childSub in children) {
				var childInfo = (Opcao_Menu)childSub.Tag;
				// Each child folder gets its own items now, and that child's subfolders become
				// pending in turn.
				dicPastas_Pendentes[childSub] = Criar_Nivel(childSub, childInfo.Filhos);
			}
		}

		/// <summary>
		/// Delegates the whole menu load to mdiPrincipal_Menu.Carregar_Menu, passing this form.
		/// </summary>
		internal void Carregar_Menu() {
			mdiPrincipal_Menu.Carregar_Menu(this);
		}

		public void Selecionar_RibbonPage(RibbonPage objRibbonPage) {
			this.ribbonPrincipal.SelectedPage = objRibbonPage;
		}

		/// <summary>
		/// Unmerges any previous child ribbon before merging the new one, so only one is merged at
		/// a time. Exceptions from either call are swallowed, and the ribbon is left as it stands
		/// at that point.
		/// </summary>
		public void Atualizar_Merge(RibbonControl objRibbon) {
			try {
				this.ribbonPrincipal.UnMergeRibbon();
				this.ribbonPrincipal.MergeRibbon(objRibbon);
			} catch { }
		}

		/// <summary>
		/// While bloquear is true, both the ribbon and the left auto-hide container are disabled.
		/// Call it with false to restore them.
		/// </summary>
		public void Bloquear_UI_Chamada_LegacyuiRunner(bool bloquear) {
			this.ribbonPrincipal.Enabled = !bloquear;
			this.hideContainerLeft.Enabled = !bloquear;
		}

		/// <summary>
		/// Asks for a code in a text prompt. If the prompt is confirmed, the upper-cased code is
		/// matched against fixed values. Most codes open a form by namespace and form name through
		/// Util.Abrir_Formulario_Filho, while others create a form directly. Unknown codes do
		/// nothing. Only the NFP branch trims the input, so surrounding spaces stop other codes
		/// from matching.
		/// </summary>
		private void IAbout_ItemClick(object sender, ItemClickEventArgs e) {

			string sOpcao = string.Empty;
			if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(Idiomas.Mensagens_Telas.mdiPrincipal___Uso_Interno_Titulo, Idiomas.Mensagens_Telas.mdiPrincipal___Uso_Interno_ID, false, ref sOpcao, false)) {

				if (sOpcao.ToUpper() == "CONECTOR")
					Util.Abrir_Formulario_Filho(this, "_Especifico.CALTARIX_EVRANO", "frmTeste_Conector");
				else if (sOpcao.ToUpper() == "FORM1")
					Util.Abrir_Formulario_Filho(this, string.Empty, "Form1");
				else if (sOpcao.ToUpper() == "FORM2")
					Util.Abrir_Formulario_Filho(this, string.Empty, "Form2");
				else if (sOpcao.ToUpper() == "FORM3")
					Util.Abrir_Formulario_Filho(this, string.Empty, "Form3");
				else if (sOpcao.ToUpper() == "FORM4")
					Util.Abrir_Formulario_Filho(this, string.Empty, "Form4");
				else if (sOpcao.ToUpper() == "IO")
					Util.Abrir_Formulario_Filho(this, "Utilitario.Repositorio.Explorer", "frmDrive_Explorer");
				else if (sOpcao.ToUpper() == "ETIQ")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Dorvevia", "frmEtiquetas");
				else if (sOpcao.ToUpper() == "IMP")
					Util.Abrir_Formulario_Filho(this, "Integracoes.Importador", "frmImportador");
				else if (sOpcao.ToUpper() == "FENVETOR_FIN")
					Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Financeiro.Analise_Profissional", "frmAnalise_Profissional");
				else if (sOpcao.ToUpper() == "FLUXO")
					Util.Abrir_Formulario_Filho(this, "Vendas.Fluxo_Vendas", "frmFluxo_Vendas");
				else if (sOpcao.ToUpper() == "CHEQUES")
					Util.Abrir_Formulario_Filho(this, "Financeiro.Cheques", "frmManutencao_Cheques");
				else if (sOpcao.ToUpper() == "CNAB") {
					// Created directly and shown modally with this form as owner, rather than
					// opened through Abrir_Formulario_Filho.
					var connCNAB = new Financeiro.CNAB.frmConferencia_Remessa();
					connCNAB.ShowDialog(this);
				} else if (sOpcao.ToUpper() == "TIPONO")
					Util.Abrir_Formulario_Filho(this, "Cadastros.Vendas.Tipo_No_Estrutura", "frmManutencao_Tipo_No_Estrutura");
				else if (sOpcao.ToUpper() == "WIZ") {
					var wiz = new Producao.Codigo_Inteligente.Wizard.frmAssistente();
					wiz.ShowDialog();
				} else if (sOpcao.ToUpper() == "PENTA")
					Util.Abrir_Formulario_Filho(this, "_Especifico.RalneRel.Penta", "frmSync");
				else if (sOpcao.ToUpper() == "AGRO")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Torrirel", "frmManutencao_Liberacoes");
				else if (sOpcao.ToUpper() == "EQUIPA")
					Util.Abrir_Formulario_Filho(this, "_Especifico.PrisaVel", "frmManutencao_WooCommerce");
				else if (sOpcao.ToUpper() == "FL") {
					// Shown modeless, so it stays open next to the main window instead of blocking
					// it.
					var flPdv = new _Frente_Loja.frmMain();
					flPdv.Show();
				} else if (sOpcao.ToUpper() == "IMPORTADOR")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Temp", "frmImportador");
				else if (sOpcao.ToUpper() == "CALTARIX")
					Util.Abrir_Formulario_Filho(this, "_Especifico.CALTARIX", "frmGestor");
				else if (sOpcao.ToUpper() == "CONTRATO")
					Util.Abrir_Formulario_Filho(this, "Servicos.Manutencao_Contratos", "frmManutencao_Contratos");
				else if (sOpcao.ToUpper() == "DALSALIN")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Dalsalin", "frmProcesso_Produtivo");
				else if (sOpcao.ToUpper() == "PELTEDOR")
					Util.Abrir_Formulario_Filho(this, "_Especifico.PELTEDOR", "frmManutencao_Importador_Produto");
				else if (sOpcao.ToUpper() == "NUVEM")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Lanvoro.PV_Importacao", "frmManutencao_Importacao_Pedido_Venda");
				else if (sOpcao.ToUpper() == "CRM")
					Util.Abrir_Formulario_Filho(this, "CRM.Manutencao_Eventos", "frmManutencao_Eventos");
				else if (sOpcao.ToUpper() == "PERFIL")
					Util.Abrir_Formulario_Filho(this, "Vendas.Perfis_de_Prazo", "frmManutencao_Perfil_Prazo");
				else if (sOpcao.ToUpper() == "GESTAOPV")
					Util.Abrir_Formulario_Filho(this, "_Especifico.Dorvevia.Gestao_PV", "frmManutencao_Liberacoes");
				else if (sOpcao.ToUpper() == "FIRECUSTO")
					Util.Abrir_Formulario_Filho(this, "_Especifico.PELTEDOR", "frmImportacao_Preco_Custo");
				else if (sOpcao.ToUpper() == "INVENTARIO2") {
					// This code opens two forms in sequence: the inventory list, then the counting
					// screen.
					Util.Abrir_Formulario_Filho(this, "Estoque", "frmLista_Inventario");
					Util.Abrir_Formulario_Filho(this, "Estoque.Manutencao_Inventario.Contagem", "frmManutencao_Contagem");
				} else if (sOpcao.ToUpper() == "RENTABILIDADE")
					Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Rentabilidade", "frmManutencao_Rentabilidade");
				else if (sOpcao.ToUpper() == "VENDEDORES")
					Util.Abrir_Formulario_Filho(this, "Cadastros.Vendas.Vendedores", "frmManutencao_Vendedores");
				else if (sOpcao.ToUpper() == "NFT")
					Util.Abrir_Formulario_Filho(this, "Fiscal.Manutencao_Nota_Terceiros", "frmManutencao_Nota_Terceiros");
				else if (sOpcao.ToUpper() == "AZVENDAS")
					Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.Vendas.Apuracao", "frmAZ_Apuracao_Vendas");
				else if (sOpcao.ToUpper() == "FIN")
					Util.Abrir_Formulario_Filho(this, "Financeiro.Manutencao_Titulos", "frmManutencao_Titulos");
				else if (sOpcao.ToUpper() == "USER")
					Util.Abrir_Formulario_Filho(this, "_Painel_Controle.Manutencao_Usuarios", "frmManutencao_Usuarios_Grupos");
				else if (sOpcao.ToUpper() == "ROMANEIO")
					Util.Abrir_Formulario_Filho(this, "Faturamento.Manutencao_Romaneio_Embarque", "frmManutencao_Romaneio_Embarque");
				else if (sOpcao.ToUpper() == "INFO_CLI") {
					// Opens the client information screen for a fixed client ID. Carregar must run
					// before ShowDialog.
					var info = new Consultas.Central_Informacoes.Cliente.frmInfo_Cliente(new Objetos.clsCliente() { ID = "01000064" });
					info.Carregar();
					info.ShowDialog();
				} else if (sOpcao.ToUpper() == "INFO_PV") {
					var info = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
					info.Carregar(new Objetos.clsPedido_Venda() { Pkey = "34964A03-B070-443C-B674-ED10A3E6A0E3" });
					info.ShowDialog();
				} else if (sOpcao.ToUpper() == "INCLUSAO") {
					var info = new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao.frmNF_Propria_Inclusao();
					info.ShowDialog();
				} else if (sOpcao.Trim().ToUpper() == "NFP" || sOpcao.Trim().ToUpper().StartsWith("NFP ")) {
					string sID = sOpcao.Trim().Substring(3).Trim();
					// With no ID typed, a prompt appears with a prefilled value. Cancelling it
					// ends the handler.
					if (sID == string.Empty) {
						sID = "72791";
						if (!caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Nota Fiscal Própria", "ID da nota fiscal (fiou_id):", true, ref sID, false))
							return;
					}
					int iID;
					// Rejects text that is not an integer, as well as zero or negative values. For
					// example, "abc" and "0" both show the warning and stop.
					if (!int.TryParse(sID.Trim(), out iID) || iID <= 0) {
						Util.Mensagem.Exibir_Aviso("O ID da nota fiscal deve ser um número inteiro maior que zero.");
						return;
					}

					Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria frmManutencao = new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria();

					bool bFormularioCarregar = false;
					// The busy state is ended in finally, so it is cleared even if Carregar
					// throws.
					try {
						Util.Trabalho.Iniciar(true);
						bFormularioCarregar = frmManutencao.Carregar(new Objetos.clsNota_Fiscal_Propria() { ID = iID });
					} finally {
						Util.Trabalho.Descansar();
					}
					// The form is shown only if loading succeeded. Otherwise it is disposed
					// without ever being displayed.
					if (bFormularioCarregar)
						frmManutencao.ShowDialog();
					else
						frmManutencao.Dispose();
				} else if (sOpcao.ToUpper() == "GRUPO")
					Util.Abrir_Formulario_Filho(this, "Cadastros.Materiais.Manutencao_Grupo_Produtos", "frmManutencao_Grupo_Produtos");
				else if (sOpcao.ToUpper() == "OPER")
					Util.Abrir_Formulario_Filho(this, "Cadastros.Producao.Manutencao_Atividades", "frmManutencao_Atividades");
				else if (sOpcao.ToUpper() == "ZALTAZO")
					Util.Abrir_Formulario_Filho(this, "_Especifico.FenbeVo.Gerador", "frmZALTAZO_Gerador");
				else if (sOpcao.ToUpper() == "GERADOR")
					Util.Abrir_Formulario_Filho(this, "Utilitario.Gerador_Produto.Configurador", "frmGerador_Configurador");
				else if (sOpcao.ToUpper() == "AGUIA")
					Util.Abrir_Formulario_Filho(this, "Fiscal.Solicitacao_Tratativa_Fiscal", "frmManutencao_Solicitacao_Tratativa_Fiscal");
				else if (sOpcao.ToUpper() == "FATURAMENTO")
					Util.Abrir_Formulario_Filho(this, "Faturamento.Manutencao_Faturamento", "frmManutencao_Faturamento");
				else if (sOpcao.ToUpper() == "VAN") {
					var van = new _Especifico.RalneRel.Importacao_PV.frmImportacao_PV("", "");
					van.ShowDialog();
				} else if (sOpcao.ToUpper() == "DOMINIO")
					Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.Dominio", "frmDominio");
				else if (sOpcao.ToUpper() == "IDFACE")
					Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.IDFace", "frmIDFace");
				else if (sOpcao.ToUpper() == "BORDERO")
					Util.Abrir_Formulario_Filho(this, "Financeiro.Bordero", "frmManutencao_Borderos", true);
				else if (sOpcao.ToUpper() == "365") {
					// This is the one dialog here wrapped in using, so it is disposed as soon as
					// it closes.
					using (var frm = new frmTesteOffice365OAuth()) {
						frm.ShowDialog();
					}
				} else if (sOpcao.ToUpper() == "TABELA")
					Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Importador_Tabelas", "frmManutencao_Importador");
				else if (sOpcao.ToUpper() == "REGRASMP")
					Util.Abrir_Formulario_Filho(this, "Cadastros.Producao.Manutencao_Regras_Atribuicao_MP", "frmRegras_Atribuicao_MP");
				else if (sOpcao.ToUpper() == "IA")
					Util.Abrir_Formulario_Filho(this, "_Painel_Controle.IA.Laboratorio", "frmLaboratorio_IA");
			}
		}

		/// <summary>
		/// Disposes the designer components container when called from Dispose(), then hands over
		/// to the base form's cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
