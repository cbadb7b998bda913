/*
 * Main ribbon window of the application, whose constructor connects designer controls to static
 * helper classes, passing this form so they can reach its controls. It subscribes to two global
 * FormularioMDI events for ribbon merging and page selection, and drops them again on close. The
 * menu tree is filled through backgroundWorker_Menu, and its completion also builds favourites and
 * the full menu. On Shown it restores the saved menu dock state from the registry and starts
 * reminders and chat, which are stopped on FormClosed. Skin changes and menu dock visibility
 * changes are written back to the registry.
 */
using BriveVan.Componentes.Util;
using BriveVan.Global;
using static BriveVan.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan
{
	public partial class mdiPrincipal : RibbonForm
	{
		/// <summary>
		/// The three collections are readonly references, so code in this partial class can clear
		/// and refill them but never swap the instances.
		/// </summary>
		private readonly List<BarItem> listFavoritos = new List<BarItem>();

		private readonly List<BarItem> listMenu_Completo = new List<BarItem>();

		private readonly Dictionary<BarSubItem, List<BarSubItem>> dicPastas_Pendentes = new Dictionary<BarSubItem, List<BarSubItem>>();

		public mdiPrincipal()
		{
			this.InitializeComponent();
			// ForceInitialize completes the dock manager's setup of its panels before the chat
			// panel's visibility is changed on the next line.
			this.dockManager.ForceInitialize();
			this.dockPanel_Chat.Visibility = DockVisibility.AutoHide;
			// These events are reached through a type name, so the event holds a reference to this
			// form until the handlers are removed in the first FormClosed handler below.
			BriveVan.Global.GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Atualizar_Merge += this.FormularioMDI_Atualizar_Merge;
			BriveVan.Global.GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Selecionar_RibbonPage += this.FormularioMDI_Selecionar_RibbonPage;
			base.FormClosed += delegate
			{
				BriveVan.Global.GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Atualizar_Merge -= this.FormularioMDI_Atualizar_Merge;
				BriveVan.Global.GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Selecionar_RibbonPage -= this.FormularioMDI_Selecionar_RibbonPage;
			};
			base.Shown += this.mdiPrincipal_Shown;
			// The three FormClosed handlers run in the order attached: global events are dropped
			// first, then reminders, then chat.
			base.FormClosed += delegate
			{
				mdiPrincipal_CRM_Lembretes.Encerrar();
			};
			base.FormClosed += delegate
			{
				mdiPrincipal_Chat.Encerrar();
			};
			// DoWork runs on a pool thread, while RunWorkerCompleted is raised on the thread that
			// started the worker, normally the UI thread. Favourites and the full menu are
			// therefore built on that thread, only after the worker's result has been handled.
			this.backgroundWorker_Menu.DoWork += delegate
			{
				mdiPrincipal_Menu.backgroundWorker_Menu_DoWork(this);
			};
			this.backgroundWorker_Menu.RunWorkerCompleted += delegate
			{
				mdiPrincipal_Menu.backgroundWorker_Menu_RunWorkerCompleted(this);
				this.Carregar_Favoritos();
				this.Carregar_Menu_Completo();
			};
			// Only DoWork is attached for the session worker, so a session refresh has no
			// completion step here.
			this.backgroundWorker_Sessao.DoWork += delegate
			{
				Sessao.Atualizar_Sessao();
			};
			this.ribbonPrincipal.Merge += delegate
			{
				mdiPrincipal_RibbonForm.ribbonPrincipal_Merge(this);
			};
			this.treeList_Menu.Click += delegate
			{
				mdiPrincipal_Menu.TreeList_Menu_Click(this);
			};
			// These tree events go straight to static handlers that receive the usual sender and
			// args, unlike the click handlers, which get the form itself.
			this.treeList_Menu.BeforeExpand += new BeforeExpandEventHandler(mdiPrincipal_Menu.TreeList_Menu_BeforeExpand);
			this.treeList_Menu.BeforeCollapse += new BeforeCollapseEventHandler(mdiPrincipal_Menu.TreeList_Menu_BeforeCollapse);
			this.treeList_Menu.ColumnFilterChanged += mdiPrincipal_Menu.TreeList_Menu_ColumnFilterChanged;
			this.treeList_Menu.SelectImageClick += new NodeClickEventHandler(mdiPrincipal_Menu.TreeList_Menu_SelectImageClick);
			this.treeList_Menu.FilterNode += new FilterNodeEventHandler(mdiPrincipal_Menu.TreeList_Menu_FilterNode);
			this.treeList_Menu.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(mdiPrincipal_Menu.TreeList_Menu_CustomDrawNodeCelll);
			this.treeList_Menu.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(mdiPrincipal_Menu.TreeList_Menu_PopupMenuShowing);
			this.simpleButton_Menu_Expandir.Click += delegate
			{
				this.treeList_Menu.ExpandAll();
			};
			this.simpleButton_Menu_Recolher.Click += delegate
			{
				mdiPrincipal_Menu.Recolher_TreeList_Menu(this);
			};
			this.simpleButton_Menu_Atualizar.Click += delegate
			{
				this.Carregar_Menu();
			};
			this.simpleButton_Menu_Fechar.Click += delegate
			{
				this.Recolher_Dock(this.dockPanel_Menu);
			};
			// The find panel stays visible only while the search toggle is checked; unchecking it
			// returns the tree to its default find behaviour.
			this.checkButton_Menu_Buscar.CheckedChanged += delegate
			{
				this.treeList_Menu.OptionsFind.AlwaysVisible = this.checkButton_Menu_Buscar.Checked;
			};
			// HandleCreated fires each time the panel's window handle is created. If the handle is
			// recreated, the menu is loaded again.
			this.dockPanel_Menu.HandleCreated += delegate
			{
				this.Carregar_Menu();
			};
			// Both server buttons open the same database change dialog modally.
			this.barButtonItem_Servidor.ItemClick += delegate
			{
				new _Painel_Controle.frmDatabase_Change().ShowDialog();
			};
			this.barButtonItem_Servidor2.ItemClick += delegate
			{
				new _Painel_Controle.frmDatabase_Change().ShowDialog();
			};
			// Log off stores a restart flag and suggested logon values: the current login name is
			// kept, the database is cleared and the password is emptied. It then closes the first
			// form in Application.OpenForms rather than this form.
			this.barButtonItem_Logoff.ItemClick += delegate
			{
				Program.Reiniciar = true;
				Program.Database_Sugerido = null;
				Program.Usuario_Sugerido = Logon.Usuario_Logado.Nome_Login;
				Program.Senha_Sugerido = string.Empty;
				Application.OpenForms[0].Close();
			};
			// The lock screen is sized to this form's client area converted to screen coordinates,
			// so it covers the window exactly. It is shown modal and owned by this form, and the
			// using block disposes it once it closes.
			this.barButtonItem_Lock.ItemClick += delegate(object _, ItemClickEventArgs e)
			{
				using (_Painel_Controle.frmLock_Screen frmLock_Screen = new _Painel_Controle.frmLock_Screen())
				{
					frmLock_Screen.Bounds = base.RectangleToScreen(base.ClientRectangle);
					frmLock_Screen.ShowDialog(this);
				}
			};
			this.barButtonItem_Menu.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Menu.BarButtonItem_Menu_ItemClick(this);
			};
			this.barButtonItem_Painel_Controle.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Sistema.BarButtonItem_Painel_Controle_ItemClick(this);
			};
			this.barButtonItem_Usuarios_Grupos.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Sistema.BarButtonItem_Usuarios_Grupos_ItemClick(this);
			};
			this.barButtonItem_Alterar_Senha.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Sistema.BarButtonItem_Alterar_Senha_ItemClick(this);
			};
			this.barButtonItem_Alterar_Filial.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Sistema.barButtonItem_Alterar_Filial_ItemClick(this);
			};
			this.barButtonItem_Liberacao_Bloqueios.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Sistema.BarButtonItem_Liberacao_Bloqueios_ItemClick(this);
			};
			this.barButtonItem_BI_Dashboards.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_BI.barButtonItem_Dashboards_ItemClick(this);
			};
			this.barButtonItem_BI_Pivot.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_BI.BarButtonItem_BI_Pivot_ItemClick(this);
			};
			this.barButtonItem_Bom_DIa.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_BI.BarButtonItem_Bom_Dia_ItemClick(this);
			};
			this.barButtonItem_Visualizar_PDF.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Utilitarios.BarButtonItem_Visualizar_PDF_ItemClick(this);
			};
			this.barButtonItem_Contatos_Ramais.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Utilitarios.BarButtonItem_Contatos_Ramais_ItemClick(this);
			};
			this.barButtonItem_Projetos.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_CRM_WF.BarButtonItem_Projetos_ItemClick(this);
			};
			this.barButtonItem_Email.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_CRM_WF.BarButtonItem_Email_ItemClick(this);
			};
			this.barButtonItem_Sair.ItemClick += delegate
			{
				Application.Exit();
			};
			this.barButtonItem_Portal.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Ajuda.BarButtonItem_Portal_ItemClick(this);
			};
			this.barButtonItem_Acesso_Remoto.ItemClick += delegate
			{
				mdiPrincipal_Ribbon_Ajuda.BarButtonItem_Acesso_Remoto_ItemClick(this);
			};
			// Each shortcut button below must have a non-null Tag, because the Tag's text is the
			// key passed to Abrir_Atalho. A null Tag makes ToString throw before the shortcut
			// opens.
			this.barButtonItem_Faturamento_Impressao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Faturamento_Manutencao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Faturamento_Vales.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Clientes.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Produtos.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Fornecedores.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Transportadoras.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Funcionarios.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Cadastros_Vendedores.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Compras_Pedido.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Compras_Requisicoes.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Compras_Cotacoes.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Vendas_Fluxo.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Vendas_Liberacao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Servico_Manutencao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Estoque_Kardex.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Estoque_Terceiros.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Estoque_Inventario_Real.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Estoque_Inventario_Apuracao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Producao_Manutencao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Producao_Ficha.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Financeiro_Manutencao.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Financeiro_Extrato.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.barButtonItem_Financeiro_Fluxo.ItemClick += delegate(object _, ItemClickEventArgs ee)
			{
				mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
			};
			this.timerSessao.Tick += delegate
			{
				mdiPrincipal_Timers.timerSessao_Tick(this);
			};
			// Only a right click on the tab area opens the radial menu, placed at the cursor's
			// screen position.
			this.xtraTabbedMdiManager_TabManager.MouseDown += this.xtraTabbedMdiManager_TabManager_MouseDown;
			this.iAbout.ItemClick += this.IAbout_ItemClick;
			// This runs after every handler above is attached, so any event it raises already
			// reaches them.
			this.Inicializar_Componentes();
			// The active skin and palette names are saved on every style change. Registry errors
			// are swallowed so that a failed save never interrupts the change.
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += delegate
			{
				try
				{
					Registro.Setar("ATMOS_ActiveSkinName", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
					Registro.Setar("ATMOS_ActiveSvgPaletteName", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSvgPaletteName);
				}
				catch
				{
				}
			};
			// Only the menu panel is persisted, matched by Name. Its DockVisibility is saved as
			// the enum name that mdiPrincipal_Shown compares against.
			this.dockManager.VisibilityChanged += delegate(object _, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
			{
				if (e.Panel.Name == this.dockPanel_Menu.Name)
				{
					Registro.Setar("ATMOS_dockPanel_Menu_Visibility", this.dockPanel_Menu.Visibility.ToString());
				}
			};
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The operators short-circuit. For Ctrl+Shift+C, if Abrir_Pelo_Atalho returns true the
			// key counts as handled and the base is skipped; if it returns false, or for any other
			// key, the base decides.
			return keyData == (Keys.Control | Keys.Shift | Keys.C) && mdiPrincipal_Chat.Abrir_Pelo_Atalho() || base.ProcessCmdKey(ref msg, keyData);
		}

		private void FormularioMDI_Atualizar_Merge(object sender, BriveVan.Global.GlobalUtil.FormularioMDI.FormularioMDI_Atualizar_MergeEventArgs e)
		{
			// Direct cast: a value of another type throws InvalidCastException, while null passes
			// through as null.
			this.Atualizar_Merge((RibbonControl)e.RibbonControl_ToMerge);
		}

		private void FormularioMDI_Selecionar_RibbonPage(object sender, BriveVan.Global.GlobalUtil.FormularioMDI.FormularioMDI_Selecionar_RibbonPageEventArgs e)
		{
			// Same casting rule as for the merge event: a value that is not a RibbonPage throws,
			// and null is passed on.
			this.Selecionar_RibbonPage((RibbonPage)e.RibbonPage_ToSelect);
		}

		private void xtraTabbedMdiManager_TabManager_MouseDown(object sender, MouseEventArgs e)
		{
			// Other buttons are ignored.
			if (e.Button == MouseButtons.Right)
			{
				this.radialMenu_Opcoes.ShowPopup(Cursor.Position);
			}
		}

		private void mdiPrincipal_Shown(object sender, EventArgs e)
		{
			// Stays null if the registry read throws, which leads to the Hidden branch below.
			string visibilidade_Menu = null;
			try
			{
				visibilidade_Menu = Registro.Pegar("ATMOS_dockPanel_Menu_Visibility");
			}
			catch
			{
			}
			// The panel is shown and then hidden at once without animation, before the saved state
			// is applied.
			this.dockPanel_Menu.Show();
			this.dockPanel_Menu.HideImmediately();
			try
			{
				// Only the exact text "Visible" restores the panel. Anything else gives Hidden:
				// for example, a saved "AutoHide" or a missing value both end up Hidden, as does
				// an exception while setting it.
				if (visibilidade_Menu == DockVisibility.Visible.ToString())
				{
					this.dockPanel_Menu.Visibility = DockVisibility.Visible;
				}
				else
				{
					this.dockPanel_Menu.Visibility = DockVisibility.Hidden;
				}
			}
			catch
			{
				this.dockPanel_Menu.Visibility = DockVisibility.Hidden;
			}
			// Reminders and chat start only after the window is shown. Their Encerrar calls are
			// made in the FormClosed handlers attached in the constructor.
			mdiPrincipal_CRM_Lembretes.Iniciar(this);
			mdiPrincipal_Chat.Iniciar(this);
			Trabalho.Descansar();
			// DoEvents processes the messages queued so far before Shown returns.
			Application.DoEvents();
		}
	}
}
