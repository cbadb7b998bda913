/*
 * Sets up the main ribbon MDI window: the constructor wires nearly every control and ribbon button
 * to handlers, and most of them pass this form to static helper classes such as mdiPrincipal_Menu
 * and the mdiPrincipal_Ribbon_* classes. The navigation menu is built by backgroundWorker_Menu,
 * and then the favourites and full-menu loaders run. Static events on GlobalUtil.FormularioMDI let
 * other code ask this window to merge a ribbon or select a ribbon page. The skin and the menu
 * dock's visibility are saved through Componentes.Util.Registro. Shown restores that visibility
 * and starts the CRM reminders, which FormClosed stops.
 */
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan
{
    public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // Variáveis do Menu
        private readonly List<BarItem> listFavoritos = new List<BarItem>();
        /// <summary>
        /// Both lists are readonly, so each list object lasts as long as the form; any loader must
        /// change the contents, not assign a new list.
        /// </summary>
        private readonly List<BarItem> listMenu_Completo = new List<BarItem>();
        private readonly Dictionary<BarSubItem, List<BarSubItem>> dicPastas_Pendentes = new Dictionary<BarSubItem, List<BarSubItem>>();

        private System.ComponentModel.IContainer components = null;

        public mdiPrincipal()
        {
            // Must come first: every subscription below uses controls created here, and would
            // throw NullReferenceException if they were still null.
            InitializeComponent();

            // These handlers sit on static events, so each one added here needs the matching
            // removal in the FormClosed handler below.
            GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Atualizar_Merge += FormularioMDI_Atualizar_Merge;
            GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Selecionar_RibbonPage += FormularioMDI_Selecionar_RibbonPage;
            // The static events would otherwise keep a closed window alive after a logoff.
            FormClosed += (s, ee) =>
            {
                GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Atualizar_Merge -= FormularioMDI_Atualizar_Merge;
                GlobalUtil.FormularioMDI.CALTARIX_FormularioMDI_Selecionar_RibbonPage -= FormularioMDI_Selecionar_RibbonPage;
            };
            Shown += mdiPrincipal_Shown;
            // Pairs with mdiPrincipal_CRM_Lembretes.Iniciar, called at the end of
            // mdiPrincipal_Shown.
            FormClosed += (s, ee) => mdiPrincipal_CRM_Lembretes.Encerrar();

            // DoWork runs on a worker thread. RunWorkerCompleted runs on the thread that started
            // the worker when that thread has a Windows Forms context, which is where the
            // completion step and both list loaders are called.
            backgroundWorker_Menu.DoWork += (s, ee) => mdiPrincipal_Menu.backgroundWorker_Menu_DoWork(this);
            backgroundWorker_Menu.RunWorkerCompleted += (s, ee) =>
            {
                mdiPrincipal_Menu.backgroundWorker_Menu_RunWorkerCompleted(this);
                // Favourites load first, then the full menu, and only after the helper's
                // completion step has run.
                Carregar_Favoritos();
                Carregar_Menu_Completo();
            };

            // The session refresh runs off the UI thread whenever this worker is started.
            backgroundWorker_Sessao.DoWork += (s, ee) => Util.Sessao.Atualizar_Sessao();
            ribbonPrincipal.Merge += (s, ee) => mdiPrincipal_RibbonForm.ribbonPrincipal_Merge(this);

            treeList_Menu.Click += (s, ee) => mdiPrincipal_Menu.TreeList_Menu_Click(this);
            // These handlers have the standard event signature, so they are attached directly;
            // Click goes through a lambda because its helper needs this form.
            treeList_Menu.BeforeExpand += mdiPrincipal_Menu.TreeList_Menu_BeforeExpand;
            treeList_Menu.BeforeCollapse += mdiPrincipal_Menu.TreeList_Menu_BeforeCollapse;
            treeList_Menu.ColumnFilterChanged += mdiPrincipal_Menu.TreeList_Menu_ColumnFilterChanged;
            treeList_Menu.SelectImageClick += mdiPrincipal_Menu.TreeList_Menu_SelectImageClick;
            treeList_Menu.FilterNode += mdiPrincipal_Menu.TreeList_Menu_FilterNode;
            treeList_Menu.CustomDrawNodeCell += mdiPrincipal_Menu.TreeList_Menu_CustomDrawNodeCelll;
            treeList_Menu.PopupMenuShowing += mdiPrincipal_Menu.TreeList_Menu_PopupMenuShowing;

            simpleButton_Menu_Expandir.Click += (s, ee) => treeList_Menu.ExpandAll();
            // Expanding is a direct TreeList call, but collapsing goes through the helper.
            simpleButton_Menu_Recolher.Click += (s, ee) => mdiPrincipal_Menu.Recolher_TreeList_Menu(this);
            // Same reload as on HandleCreated below, so the refresh button and the first display
            // build the menu the same way.
            simpleButton_Menu_Atualizar.Click += (s, ee) => Carregar_Menu();
            simpleButton_Menu_Fechar.Click += (s,ee) => Recolher_Dock(dockPanel_Menu);

            // The find panel stays shown exactly while the check button is pressed.
            checkButton_Menu_Buscar.CheckedChanged += (s, ee) => treeList_Menu.OptionsFind.AlwaysVisible = checkButton_Menu_Buscar.Checked;
            // HandleCreated fires again if the panel's handle is recreated, and each time it
            // reloads the menu.
            dockPanel_Menu.HandleCreated += (s, ee) => Carregar_Menu();

            barButtonItem_Servidor.ItemClick += (s, _) =>
            {
                // Both server buttons open the same database-change dialog modally.
                _Painel_Controle.frmDatabase_Change frmDatabase = new _Painel_Controle.frmDatabase_Change();
                frmDatabase.ShowDialog();
            };
            barButtonItem_Servidor2.ItemClick += (s, _) =>
            {
                _Painel_Controle.frmDatabase_Change frmDatabase = new _Painel_Controle.frmDatabase_Change();
                frmDatabase.ShowDialog();
            };
            barButtonItem_Logoff.ItemClick += (s, _) =>
            {
                // The Program fields are set before the close so they are already in place when
                // closing runs: the login is kept, the password is cleared and the database is
                // reset to null.
                Program.Reiniciar = true;
                Program.Database_Sugerido = null;
                Program.Usuario_Sugerido = Util.Logon.Usuario_Logado.Nome_Login;
                Program.Senha_Sugerido = string.Empty;
                // Closes the first form in Application.OpenForms, which need not be this window.
                Application.OpenForms[0].Close();
            };
            barButtonItem_Lock.ItemClick += (s, e) =>
            {
                using (_Painel_Controle.frmLock_Screen frmLock = new _Painel_Controle.frmLock_Screen())
                {
                    // RectangleToScreen turns this window's client area into screen coordinates,
                    // so the lock form covers exactly that area. It is shown modally, owned by
                    // this window, and disposed by the using block.
                    frmLock.Bounds = RectangleToScreen(ClientRectangle);
                    frmLock.ShowDialog(this);
                }
            };
            barButtonItem_Menu.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Menu.BarButtonItem_Menu_ItemClick(this);
            barButtonItem_Painel_Controle.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Sistema.BarButtonItem_Painel_Controle_ItemClick(this);
            barButtonItem_Usuarios_Grupos.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Sistema.BarButtonItem_Usuarios_Grupos_ItemClick(this);
            barButtonItem_Alterar_Senha.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Sistema.BarButtonItem_Alterar_Senha_ItemClick(this);
            barButtonItem_Alterar_Filial.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Sistema.barButtonItem_Alterar_Filial_ItemClick(this);
            barButtonItem_Liberacao_Bloqueios.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Sistema.BarButtonItem_Liberacao_Bloqueios_ItemClick(this);

            barButtonItem_BI_Dashboards.ItemClick += (s, ee) => mdiPrincipal_Ribbon_BI.barButtonItem_Dashboards_ItemClick(this);
            barButtonItem_BI_Pivot.ItemClick += (s, ee) => mdiPrincipal_Ribbon_BI.BarButtonItem_BI_Pivot_ItemClick(this);
            barButtonItem_Bom_DIa.ItemClick += (s, ee) => mdiPrincipal_Ribbon_BI.BarButtonItem_Bom_Dia_ItemClick(this);

            barButtonItem_Visualizar_PDF.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Utilitarios.BarButtonItem_Visualizar_PDF_ItemClick(this);
            barButtonItem_Contatos_Ramais.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Utilitarios.BarButtonItem_Contatos_Ramais_ItemClick(this);

            barButtonItem_Projetos.ItemClick += (s, ee) => mdiPrincipal_Ribbon_CRM_WF.BarButtonItem_Projetos_ItemClick(this);
            barButtonItem_Email.ItemClick += (s, ee) => mdiPrincipal_Ribbon_CRM_WF.BarButtonItem_Email_ItemClick(this);

            // Application.Exit raises FormClosing and FormClosed on the open forms, so the
            // unsubscriptions and reminder shutdown above still run.
            barButtonItem_Sair.ItemClick += (s, ee) => Application.Exit();

            barButtonItem_Portal.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Ajuda.BarButtonItem_Portal_ItemClick(this);
            barButtonItem_Acesso_Remoto.ItemClick += (s, ee) => mdiPrincipal_Ribbon_Ajuda.BarButtonItem_Acesso_Remoto_ItemClick(this);

            // Each shortcut button passes its Tag text to Abrir_Atalho. A button whose Tag is null
            // throws NullReferenceException when clicked.
            barButtonItem_Faturamento_Impressao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Faturamento_Manutencao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Clientes.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Produtos.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Fornecedores.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Transportadoras.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Funcionarios.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Cadastros_Vendedores.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Compras_Pedido.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Compras_Requisicoes.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Compras_Cotacoes.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Vendas_Fluxo.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Vendas_Liberacao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());

            barButtonItem_Servico_Manutencao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());

            barButtonItem_Estoque_Kardex.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Estoque_Terceiros.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Estoque_Inventario_Real.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Estoque_Inventario_Apuracao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());

            barButtonItem_Producao_Manutencao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Producao_Ficha.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());

            barButtonItem_Financeiro_Manutencao.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Financeiro_Extrato.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());
            barButtonItem_Financeiro_Fluxo.ItemClick += (s, ee) => mdiPrincipal_Ribbon_barSubItem_Atalhos.Abrir_Atalho(this, ee.Item.Tag.ToString());

            timerSessao.Tick += (s, ee) => mdiPrincipal_Timers.timerSessao_Tick(this);

            // TabManager
            xtraTabbedMdiManager_TabManager.MouseDown += xtraTabbedMdiManager_TabManager_MouseDown;

            iAbout.ItemClick += IAbout_ItemClick;

            // Runs after every handler above is attached, so events that components raise while
            // they initialise are already handled.
            Inicializar_Componentes();

            // Each skin or palette change saves both names. The empty catch means a failed save
            // never interrupts the skin change.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += (s, e) =>
            {
                try
                {
                    Componentes.Util.Registro.Setar("ATMOS_ActiveSkinName", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
                    Componentes.Util.Registro.Setar("ATMOS_ActiveSvgPaletteName", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSvgPaletteName);
                }
                catch { }
            };

            // Only the menu panel is saved, found by Name. The enum name is stored, such as
            // "Visible" or "AutoHide", and mdiPrincipal_Shown compares it with
            // DockVisibility.Visible.ToString().
            dockManager.VisibilityChanged += (s, e) =>
            {
                if (e.Panel.Name == dockPanel_Menu.Name)
                {
                    Componentes.Util.Registro.Setar("ATMOS_dockPanel_Menu_Visibility", dockPanel_Menu.Visibility.ToString());
                }
            };
        }

        private void FormularioMDI_Atualizar_Merge(object sender, GlobalUtil.FormularioMDI.FormularioMDI_Atualizar_MergeEventArgs e)
        {
            // Casting through object allows the conversion whatever the declared type of the
            // event-args property; an object that is not a RibbonControl throws
            // InvalidCastException here.
            Atualizar_Merge((RibbonControl)(object)e.RibbonControl_ToMerge);
        }

        private void FormularioMDI_Selecionar_RibbonPage(object sender, GlobalUtil.FormularioMDI.FormularioMDI_Selecionar_RibbonPageEventArgs e)
        {
            // Same double cast; a value that is not a RibbonPage throws InvalidCastException.
            Selecionar_RibbonPage((RibbonPage)(object)e.RibbonPage_ToSelect);
        }

        /// <summary>
        /// Evento do Mouse Down TabManager.
        /// Exibe um menu popup com o botão direito.
        /// </summary>
        /// <param name="sender">Objeto de XtraTabbedMdiManager.</param>
        /// <param name="e">EventArgs.</param>
        private void xtraTabbedMdiManager_TabManager_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the radial menu, at the cursor's screen position; other
            // buttons are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                radialMenu_Opcoes.ShowPopup(Cursor.Position);
        }

        /// <summary>
        /// Mostra o Dock do Menu.
        /// E aplica a ultima configuração de visibilidade do dock do menu.
        /// </summary>
        private void mdiPrincipal_Shown(object sender, EventArgs e)
        {
            // The panel is shown and then hidden at once so it is created and laid out before the
            // saved visibility is applied; the saved choice then decides between Visible and
            // AutoHide.
            // The saved choice is read first: Show and HideImmediately raise VisibilityChanged, which
            // stores the panel's new state.
            string ultimaOpcao = null;
            try
            {
                ultimaOpcao = Componentes.Util.Registro.Pegar("ATMOS_dockPanel_Menu_Visibility");
            }
            catch
            {
            }
            dockPanel_Menu.Show();
            dockPanel_Menu.HideImmediately();

            try
            {
                // Anything other than the exact "Visible" text, including null when reading
                // failed, gives AutoHide. For example, a saved "Hidden" still ends as AutoHide.
                if (ultimaOpcao == DevExpress.XtraBars.Docking.DockVisibility.Visible.ToString())
                    dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                else
                    dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            }
            catch
            {
                // If setting Visible fails, the panel falls back to AutoHide, the same as the
                // default branch.
                dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            }

            // Reminders start only after the dock's visibility has been set.
            mdiPrincipal_CRM_Lembretes.Iniciar(this);
            Util.Trabalho.Descansar();
            // Processes pending window messages before Shown returns.
            Application.DoEvents();
        }
    }
}
