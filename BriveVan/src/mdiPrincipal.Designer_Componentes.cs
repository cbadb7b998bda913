#pragma warning disable 1591
namespace BriveVan
{
    partial class mdiPrincipal
    {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiPrincipal));
                this.navbarImageListLarge = new System.Windows.Forms.ImageList(this.components);
                this.navbarImageList = new System.Windows.Forms.ImageList(this.components);
                this.ribbonPrincipal = new DevExpress.XtraBars.Ribbon.RibbonControl();
                this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
                this.iAbout = new DevExpress.XtraBars.BarButtonItem();
                this.barStaticItem_Filial = new DevExpress.XtraBars.BarStaticItem();
                this.barMdiChildrenListItem_Filhos = new DevExpress.XtraBars.BarMdiChildrenListItem();
                this.barButtonItem_Painel_Controle = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Sair = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Usuarios_Grupos = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Alterar_Senha = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Visualizar_PDF = new DevExpress.XtraBars.BarButtonItem();
                this.barStaticItem_Usuario = new DevExpress.XtraBars.BarStaticItem();
                this.barStaticItem_Diagnostico_Pool = new DevExpress.XtraBars.BarStaticItem();
                this.barButtonItem_BI_Dashboards = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Alterar_Filial = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_BI_Pivot = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Menu = new DevExpress.XtraBars.BarButtonItem();
                this.barEditItem_Trabalho_Progresso = new DevExpress.XtraBars.BarEditItem();
                this.repositoryItemProgressBar_Trabalho_Progresso = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
                this.barStaticItem_Trabalho_Titulo = new DevExpress.XtraBars.BarStaticItem();
                this.barButtonItem_Projetos = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Email = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Contatos_Ramais = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Portal = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Acesso_Remoto = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Bom_DIa = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Menu_Completo = new DevExpress.XtraBars.BarSubItem();
                this.barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
                this.barButtonItem_Liberacao_Bloqueios = new DevExpress.XtraBars.BarButtonItem();
                this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
                this.barButtonItem_Servidor2 = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Logoff = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Cadastros = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem5 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Cadastros_Produtos = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Cadastros_Clientes = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Cadastros_Fornecedores = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Cadastros_Transportadoras = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Cadastros_Funcionarios = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Cadastros_Vendedores = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Vendas = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem2 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Vendas_Fluxo = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Vendas_Liberacao = new DevExpress.XtraBars.BarButtonItem();
                this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Servico_Manutencao = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Compras = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem4 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Compras_Pedido = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Compras_Requisicoes = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Compras_Cotacoes = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Manufatura = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem7 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Producao_Manutencao = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Producao_Ficha = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Financeiro = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem8 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Financeiro_Manutencao = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Financeiro_Extrato = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Financeiro_Fluxo = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem_Favoritos = new DevExpress.XtraBars.BarSubItem();
                this.barSubItem_Faturamento = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem6 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Faturamento_Impressao = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Faturamento_Manutencao = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Faturamento_Vales = new DevExpress.XtraBars.BarButtonItem();
                this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
                this.barHeaderItem3 = new DevExpress.XtraBars.BarHeaderItem();
                this.barButtonItem_Estoque_Kardex = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Estoque_Terceiros = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Estoque_Inventario_Real = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Estoque_Inventario_Apuracao = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Lock = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Servidor = new DevExpress.XtraBars.BarButtonItem();
                this.skinRibbonGalleryBarItem4 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
                this.skinPaletteRibbonGalleryBarItem2 = new DevExpress.XtraBars.SkinPaletteRibbonGalleryBarItem();
                this.skinDropDownButtonItem4 = new DevExpress.XtraBars.SkinDropDownButtonItem();
                this.skinPaletteDropDownButtonItem3 = new DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
                this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
                this.ribbonPage_Inicio = new DevExpress.XtraBars.Ribbon.RibbonPage();
                this.ribbonPageGroup_Menu = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_Configuracoes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_Acesso = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_BI = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_Sair = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.helpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
                this.ribbonPageGroup_Ajuda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_Utilitarios = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPageGroup_CRM = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.helpRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonPage_Tema = new DevExpress.XtraBars.Ribbon.RibbonPage();
                this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
                this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
                this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
                this.progressPanel_Menu = new DevExpress.XtraWaitForm.ProgressPanel();
                this.treeList_Menu = new DevExpress.XtraTreeList.TreeList();
                this.treeListColumn_Menu_Funcao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.treeListColumn_Menu_Namespace = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.treeListColumn_Menu_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.panelControl_Menu_Opcoes = new DevExpress.XtraEditors.PanelControl();
                this.simpleButton_Menu_Atualizar = new DevExpress.XtraEditors.SimpleButton();
                this.simpleButton_Menu_Fechar = new DevExpress.XtraEditors.SimpleButton();
                this.checkButton_Menu_Buscar = new DevExpress.XtraEditors.CheckButton();
                this.simpleButton_Menu_Expandir = new DevExpress.XtraEditors.SimpleButton();
                this.simpleButton_Menu_Recolher = new DevExpress.XtraEditors.SimpleButton();
                this.controlContainer_Lembretes = new DevExpress.XtraBars.Docking.ControlContainer();
                this.uscCRM_Lembretes_Painel = new BriveVan.CRM.Lembretes.uscCRM_Lembretes_Painel();
                this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
                this.dockPanel_Menu = new DevExpress.XtraBars.Docking.DockPanel();
                this.dockPanel_Lembretes = new DevExpress.XtraBars.Docking.DockPanel();
                this.dockPanel_Chat = new DevExpress.XtraBars.Docking.DockPanel();
                this.controlContainer_Chat = new DevExpress.XtraBars.Docking.ControlContainer();
                this.uscChat_Painel = new BriveVan.Chat.uscChat_Painel();
                this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
                this.radialMenu_Opcoes = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
                this.xtraTabbedMdiManager_TabManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
                this.backgroundWorker_Menu = new System.ComponentModel.BackgroundWorker();
                this.timerSessao = new System.Windows.Forms.Timer(this.components);
                this.timerDiagnostico_Pool = new System.Windows.Forms.Timer(this.components);
                this.backgroundWorker_Sessao = new System.ComponentModel.BackgroundWorker();
                this.splashScreenManager_Principal = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(BriveVan._Util.WaitForm_Aguarde), true, true);
                this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
                this.svgImageCollection_TreeList = new DevExpress.Utils.SvgImageCollection(this.components);
                ((System.ComponentModel.ISupportInitialize)(this.ribbonPrincipal)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Trabalho_Progresso)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
                this.controlContainer1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.treeList_Menu)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl_Menu_Opcoes)).BeginInit();
                this.panelControl_Menu_Opcoes.SuspendLayout();
                this.controlContainer_Lembretes.SuspendLayout();
                this.hideContainerLeft.SuspendLayout();
                this.dockPanel_Menu.SuspendLayout();
                this.dockPanel_Lembretes.SuspendLayout();
                this.dockPanel_Chat.SuspendLayout();
                this.controlContainer_Chat.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.radialMenu_Opcoes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager_TabManager)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection_TreeList)).BeginInit();
                this.SuspendLayout();
                // 
                // navbarImageListLarge
                // 
                this.navbarImageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("navbarImageListLarge.ImageStream")));
                this.navbarImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
                this.navbarImageListLarge.Images.SetKeyName(0, "Mail_16x16.png");
                this.navbarImageListLarge.Images.SetKeyName(1, "Organizer_16x16.png");
                // 
                // navbarImageList
                // 
                this.navbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("navbarImageList.ImageStream")));
                this.navbarImageList.TransparentColor = System.Drawing.Color.Transparent;
                this.navbarImageList.Images.SetKeyName(0, "Inbox_16x16.png");
                this.navbarImageList.Images.SetKeyName(1, "Outbox_16x16.png");
                this.navbarImageList.Images.SetKeyName(2, "Drafts_16x16.png");
                this.navbarImageList.Images.SetKeyName(3, "Trash_16x16.png");
                this.navbarImageList.Images.SetKeyName(4, "Calendar_16x16.png");
                this.navbarImageList.Images.SetKeyName(5, "Tasks_16x16.png");
                // 
                // ribbonPrincipal
                // 
                this.ribbonPrincipal.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbonPrincipal.ApplicationButtonImageOptions.Image")));
                resources.ApplyResources(this.ribbonPrincipal, "ribbonPrincipal");
                this.ribbonPrincipal.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(0, 2, 30, 2);
                this.ribbonPrincipal.EmptyAreaImageOptions.SvgImage = global::BriveVan.Properties.Resources.CALTARIX_Full_Rect_Color1;
                this.ribbonPrincipal.EmptyAreaImageOptions.SvgImageSize = new System.Drawing.Size(175, 40);
                this.ribbonPrincipal.ExpandCollapseItem.Id = 0;
                this.ribbonPrincipal.Images = this.ribbonImageCollection;
                this.ribbonPrincipal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonPrincipal.ExpandCollapseItem,
            this.iAbout,
            this.barStaticItem_Filial,
            this.barMdiChildrenListItem_Filhos,
            this.barButtonItem_Painel_Controle,
            this.barButtonItem_Sair,
            this.barButtonItem_Usuarios_Grupos,
            this.barButtonItem_Alterar_Senha,
            this.barButtonItem_Visualizar_PDF,
            this.barStaticItem_Usuario,
            this.barStaticItem_Diagnostico_Pool,
            this.barButtonItem_BI_Dashboards,
            this.barButtonItem_Alterar_Filial,
            this.barButtonItem_BI_Pivot,
            this.barButtonItem_Menu,
            this.barEditItem_Trabalho_Progresso,
            this.barStaticItem_Trabalho_Titulo,
            this.barButtonItem_Projetos,
            this.barButtonItem_Email,
            this.barButtonItem_Contatos_Ramais,
            this.barButtonItem_Portal,
            this.barButtonItem_Acesso_Remoto,
            this.barButtonItem_Bom_DIa,
            this.barSubItem_Menu_Completo,
            this.barSubItem_Avancado,
            this.barButtonItem_Liberacao_Bloqueios,
            this.skinBarSubItem1,
            this.barSubItem_Cadastros,
            this.barSubItem_Vendas,
            this.barSubItem_Compras,
            this.barSubItem_Manufatura,
            this.barSubItem_Financeiro,
            this.barSubItem_Favoritos,
            this.barSubItem_Faturamento,
            this.barButtonItem_Cadastros_Clientes,
            this.barButtonItem_Cadastros_Produtos,
            this.barButtonItem_Faturamento_Impressao,
            this.barSubItem11,
            this.barButtonItem_Estoque_Terceiros,
            this.barButtonItem_Cadastros_Fornecedores,
            this.barButtonItem_Cadastros_Funcionarios,
            this.barButtonItem_Cadastros_Transportadoras,
            this.barButtonItem_Cadastros_Vendedores,
            this.barButtonItem_Compras_Pedido,
            this.barButtonItem_Compras_Requisicoes,
            this.barButtonItem_Compras_Cotacoes,
            this.barButtonItem_Vendas_Fluxo,
            this.barButtonItem_Vendas_Liberacao,
            this.barButtonItem_Estoque_Kardex,
            this.barButtonItem_Estoque_Inventario_Real,
            this.barButtonItem_Estoque_Inventario_Apuracao,
            this.barButtonItem_Faturamento_Manutencao,
            this.barButtonItem_Faturamento_Vales,
            this.barHeaderItem1,
            this.barHeaderItem2,
            this.barButtonItem_Servico_Manutencao,
            this.barHeaderItem3,
            this.barHeaderItem4,
            this.barHeaderItem5,
            this.barButtonItem_Producao_Manutencao,
            this.barButtonItem_Producao_Ficha,
            this.barButtonItem_Financeiro_Manutencao,
            this.barButtonItem_Financeiro_Fluxo,
            this.barHeaderItem6,
            this.barHeaderItem7,
            this.barHeaderItem8,
            this.barButtonItem_Lock,
            this.barButtonItem_Servidor,
            this.barButtonItem_Logoff,
            this.barButtonItem_Servidor2,
            this.skinRibbonGalleryBarItem4,
            this.skinPaletteRibbonGalleryBarItem2,
            this.skinDropDownButtonItem4,
            this.skinPaletteDropDownButtonItem3,
            this.barButtonItem_Financeiro_Extrato});
                this.ribbonPrincipal.LargeImages = this.ribbonImageCollectionLarge;
                this.ribbonPrincipal.MaxItemId = 105;
                this.ribbonPrincipal.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
                this.ribbonPrincipal.Name = "ribbonPrincipal";
                this.ribbonPrincipal.PageHeaderItemLinks.Add(this.barMdiChildrenListItem_Filhos);
                this.ribbonPrincipal.PageHeaderItemLinks.Add(this.ribbonPrincipal.ExpandCollapseItem);
                this.ribbonPrincipal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Inicio,
            this.helpRibbonPage,
            this.ribbonPage_Tema});
                this.ribbonPrincipal.QuickToolbarItemLinks.Add(this.barSubItem_Menu_Completo);
                this.ribbonPrincipal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemProgressBar_Trabalho_Progresso,
            this.repositoryItemTextEdit1});
                this.ribbonPrincipal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
                this.ribbonPrincipal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
                this.ribbonPrincipal.ShowToolbarCustomizeItem = false;
                this.ribbonPrincipal.StatusBar = this.ribbonStatusBar;
                this.ribbonPrincipal.Toolbar.ShowCustomizeItem = false;
                // 
                // ribbonImageCollection
                // 
                this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
                this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
                this.ribbonImageCollection.Images.SetKeyName(15, "HOMO_Usuario_16x16.png");
                this.ribbonImageCollection.InsertGalleryImage("database_16x16.png", "images/data/database_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/data/database_16x16.png"), 16);
                this.ribbonImageCollection.Images.SetKeyName(16, "database_16x16.png");
                this.ribbonImageCollection.InsertGalleryImage("home_16x16.png", "images/navigation/home_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/navigation/home_16x16.png"), 17);
                this.ribbonImageCollection.Images.SetKeyName(17, "home_16x16.png");
                // 
                // iAbout
                // 
                resources.ApplyResources(this.iAbout, "iAbout");
                this.iAbout.Id = 24;
                this.iAbout.Name = "iAbout";
                // 
                // barStaticItem_Filial
                // 
                this.barStaticItem_Filial.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                resources.ApplyResources(this.barStaticItem_Filial, "barStaticItem_Filial");
                this.barStaticItem_Filial.Id = 31;
                this.barStaticItem_Filial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem_Filial.ImageOptions.SvgImage")));
                this.barStaticItem_Filial.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barStaticItem_Filial.ItemAppearance.Normal.Font")));
                this.barStaticItem_Filial.ItemAppearance.Normal.Options.UseFont = true;
                this.barStaticItem_Filial.Name = "barStaticItem_Filial";
                this.barStaticItem_Filial.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                // 
                // barMdiChildrenListItem_Filhos
                // 
                resources.ApplyResources(this.barMdiChildrenListItem_Filhos, "barMdiChildrenListItem_Filhos");
                this.barMdiChildrenListItem_Filhos.Id = 64;
                this.barMdiChildrenListItem_Filhos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barMdiChildrenListItem_Filhos.ImageOptions.SvgImage")));
                this.barMdiChildrenListItem_Filhos.Name = "barMdiChildrenListItem_Filhos";
                // 
                // barButtonItem_Painel_Controle
                // 
                resources.ApplyResources(this.barButtonItem_Painel_Controle, "barButtonItem_Painel_Controle");
                this.barButtonItem_Painel_Controle.Id = 6;
                this.barButtonItem_Painel_Controle.Name = "barButtonItem_Painel_Controle";
                this.barButtonItem_Painel_Controle.Tag = "07da460e-c742-483b-9ec3-34456484f001";
                // 
                // barButtonItem_Sair
                // 
                resources.ApplyResources(this.barButtonItem_Sair, "barButtonItem_Sair");
                this.barButtonItem_Sair.Id = 7;
                this.barButtonItem_Sair.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Sair.ImageOptions.SvgImage")));
                this.barButtonItem_Sair.Name = "barButtonItem_Sair";
                // 
                // barButtonItem_Usuarios_Grupos
                // 
                resources.ApplyResources(this.barButtonItem_Usuarios_Grupos, "barButtonItem_Usuarios_Grupos");
                this.barButtonItem_Usuarios_Grupos.Id = 8;
                this.barButtonItem_Usuarios_Grupos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Usuarios_Grupos.ImageOptions.SvgImage")));
                this.barButtonItem_Usuarios_Grupos.Name = "barButtonItem_Usuarios_Grupos";
                this.barButtonItem_Usuarios_Grupos.Tag = "b4b40491-3ce7-431b-acfb-1edcf2bfcc2f";
                // 
                // barButtonItem_Alterar_Senha
                // 
                resources.ApplyResources(this.barButtonItem_Alterar_Senha, "barButtonItem_Alterar_Senha");
                this.barButtonItem_Alterar_Senha.Id = 9;
                this.barButtonItem_Alterar_Senha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Alterar_Senha.ImageOptions.SvgImage")));
                this.barButtonItem_Alterar_Senha.Name = "barButtonItem_Alterar_Senha";
                // 
                // barButtonItem_Visualizar_PDF
                // 
                resources.ApplyResources(this.barButtonItem_Visualizar_PDF, "barButtonItem_Visualizar_PDF");
                this.barButtonItem_Visualizar_PDF.Id = 10;
                this.barButtonItem_Visualizar_PDF.Name = "barButtonItem_Visualizar_PDF";
                // 
                // barStaticItem_Usuario
                // 
                this.barStaticItem_Usuario.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                resources.ApplyResources(this.barStaticItem_Usuario, "barStaticItem_Usuario");
                this.barStaticItem_Usuario.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
                this.barStaticItem_Usuario.Id = 12;
                this.barStaticItem_Usuario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem_Usuario.ImageOptions.SvgImage")));
                this.barStaticItem_Usuario.Name = "barStaticItem_Usuario";
                this.barStaticItem_Usuario.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                // 
                // barStaticItem_Diagnostico_Pool
                // 
                this.barStaticItem_Diagnostico_Pool.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                resources.ApplyResources(this.barStaticItem_Diagnostico_Pool, "barStaticItem_Diagnostico_Pool");
                this.barStaticItem_Diagnostico_Pool.Id = 102;
                this.barStaticItem_Diagnostico_Pool.Name = "barStaticItem_Diagnostico_Pool";
                // 
                // barButtonItem_BI_Dashboards
                // 
                resources.ApplyResources(this.barButtonItem_BI_Dashboards, "barButtonItem_BI_Dashboards");
                this.barButtonItem_BI_Dashboards.Id = 3;
                this.barButtonItem_BI_Dashboards.Name = "barButtonItem_BI_Dashboards";
                // 
                // barButtonItem_Alterar_Filial
                // 
                resources.ApplyResources(this.barButtonItem_Alterar_Filial, "barButtonItem_Alterar_Filial");
                this.barButtonItem_Alterar_Filial.Id = 7;
                this.barButtonItem_Alterar_Filial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Alterar_Filial.ImageOptions.SvgImage")));
                this.barButtonItem_Alterar_Filial.Name = "barButtonItem_Alterar_Filial";
                // 
                // barButtonItem_BI_Pivot
                // 
                resources.ApplyResources(this.barButtonItem_BI_Pivot, "barButtonItem_BI_Pivot");
                this.barButtonItem_BI_Pivot.Id = 1;
                this.barButtonItem_BI_Pivot.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_BI_Pivot.ImageOptions.SvgImage")));
                this.barButtonItem_BI_Pivot.Name = "barButtonItem_BI_Pivot";
                this.barButtonItem_BI_Pivot.Tag = "d6614aba-8e79-45e4-8560-6b26cce0c8d3";
                // 
                // barButtonItem_Menu
                // 
                resources.ApplyResources(this.barButtonItem_Menu, "barButtonItem_Menu");
                this.barButtonItem_Menu.Id = 9;
                this.barButtonItem_Menu.Name = "barButtonItem_Menu";
                // 
                // barEditItem_Trabalho_Progresso
                // 
                this.barEditItem_Trabalho_Progresso.Edit = this.repositoryItemProgressBar_Trabalho_Progresso;
                resources.ApplyResources(this.barEditItem_Trabalho_Progresso, "barEditItem_Trabalho_Progresso");
                this.barEditItem_Trabalho_Progresso.Id = 13;
                this.barEditItem_Trabalho_Progresso.Name = "barEditItem_Trabalho_Progresso";
                this.barEditItem_Trabalho_Progresso.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                // 
                // repositoryItemProgressBar_Trabalho_Progresso
                // 
                this.repositoryItemProgressBar_Trabalho_Progresso.EndColor = System.Drawing.Color.LightCoral;
                this.repositoryItemProgressBar_Trabalho_Progresso.Name = "repositoryItemProgressBar_Trabalho_Progresso";
                this.repositoryItemProgressBar_Trabalho_Progresso.ShowTitle = true;
                this.repositoryItemProgressBar_Trabalho_Progresso.StartColor = System.Drawing.Color.LightCoral;
                // 
                // barStaticItem_Trabalho_Titulo
                // 
                this.barStaticItem_Trabalho_Titulo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
                resources.ApplyResources(this.barStaticItem_Trabalho_Titulo, "barStaticItem_Trabalho_Titulo");
                this.barStaticItem_Trabalho_Titulo.Id = 16;
                this.barStaticItem_Trabalho_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem_Trabalho_Titulo.ImageOptions.SvgImage")));
                this.barStaticItem_Trabalho_Titulo.ItemInMenuAppearance.Normal.BorderColor = System.Drawing.Color.DarkRed;
                this.barStaticItem_Trabalho_Titulo.ItemInMenuAppearance.Normal.Options.UseBorderColor = true;
                this.barStaticItem_Trabalho_Titulo.Name = "barStaticItem_Trabalho_Titulo";
                this.barStaticItem_Trabalho_Titulo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                // 
                // barButtonItem_Projetos
                // 
                resources.ApplyResources(this.barButtonItem_Projetos, "barButtonItem_Projetos");
                this.barButtonItem_Projetos.Id = 18;
                this.barButtonItem_Projetos.Name = "barButtonItem_Projetos";
                this.barButtonItem_Projetos.Tag = "EB0AAD4E-FFC8-472D-960D-FF7F9DDF20C8";
                // 
                // barButtonItem_Email
                // 
                resources.ApplyResources(this.barButtonItem_Email, "barButtonItem_Email");
                this.barButtonItem_Email.Id = 19;
                this.barButtonItem_Email.Name = "barButtonItem_Email";
                // 
                // barButtonItem_Contatos_Ramais
                // 
                resources.ApplyResources(this.barButtonItem_Contatos_Ramais, "barButtonItem_Contatos_Ramais");
                this.barButtonItem_Contatos_Ramais.Id = 20;
                this.barButtonItem_Contatos_Ramais.Name = "barButtonItem_Contatos_Ramais";
                // 
                // barButtonItem_Portal
                // 
                resources.ApplyResources(this.barButtonItem_Portal, "barButtonItem_Portal");
                this.barButtonItem_Portal.Id = 21;
                this.barButtonItem_Portal.Name = "barButtonItem_Portal";
                this.barButtonItem_Portal.Tag = "3CFC293E-FCA9-484F-B8D2-D429E1C464B4";
                // 
                // barButtonItem_Acesso_Remoto
                // 
                resources.ApplyResources(this.barButtonItem_Acesso_Remoto, "barButtonItem_Acesso_Remoto");
                this.barButtonItem_Acesso_Remoto.Id = 22;
                this.barButtonItem_Acesso_Remoto.Name = "barButtonItem_Acesso_Remoto";
                // 
                // barButtonItem_Bom_DIa
                // 
                resources.ApplyResources(this.barButtonItem_Bom_DIa, "barButtonItem_Bom_DIa");
                this.barButtonItem_Bom_DIa.Id = 25;
                this.barButtonItem_Bom_DIa.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Bom_DIa.ImageOptions.SvgImage")));
                this.barButtonItem_Bom_DIa.Name = "barButtonItem_Bom_DIa";
                this.barButtonItem_Bom_DIa.Tag = "e703810e-a449-412f-b931-c677ec447444";
                // 
                // barSubItem_Menu_Completo
                // 
                resources.ApplyResources(this.barSubItem_Menu_Completo, "barSubItem_Menu_Completo");
                this.barSubItem_Menu_Completo.Id = 26;
                this.barSubItem_Menu_Completo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Menu_Completo.ImageOptions.SvgImage")));
                this.barSubItem_Menu_Completo.Name = "barSubItem_Menu_Completo";
                this.barSubItem_Menu_Completo.ShowMenuCaption = true;
                this.barSubItem_Menu_Completo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                // 
                // barSubItem_Avancado
                // 
                resources.ApplyResources(this.barSubItem_Avancado, "barSubItem_Avancado");
                this.barSubItem_Avancado.Id = 40;
                this.barSubItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Avancado.ImageOptions.SvgImage")));
                this.barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Liberacao_Bloqueios),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Alterar_Senha),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Alterar_Filial),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Usuarios_Grupos),
                new DevExpress.XtraBars.LinkPersistInfo(this.skinBarSubItem1),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Servidor2),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Logoff)});
                this.barSubItem_Avancado.Name = "barSubItem_Avancado";
                // 
                // barButtonItem_Liberacao_Bloqueios
                // 
                resources.ApplyResources(this.barButtonItem_Liberacao_Bloqueios, "barButtonItem_Liberacao_Bloqueios");
                this.barButtonItem_Liberacao_Bloqueios.Id = 41;
                this.barButtonItem_Liberacao_Bloqueios.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Liberacao_Bloqueios.ImageOptions.SvgImage")));
                this.barButtonItem_Liberacao_Bloqueios.Name = "barButtonItem_Liberacao_Bloqueios";
                this.barButtonItem_Liberacao_Bloqueios.Tag = "35269abf-a72d-4ddd-9e95-34303c2c4cb9";
                // 
                // skinBarSubItem1
                // 
                resources.ApplyResources(this.skinBarSubItem1, "skinBarSubItem1");
                this.skinBarSubItem1.AllowSerializeChildren = DevExpress.Utils.DefaultBoolean.False;
                this.skinBarSubItem1.Id = 42;
                this.skinBarSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("skinBarSubItem1.ImageOptions.SvgImage")));
                this.skinBarSubItem1.Name = "skinBarSubItem1";
                // 
                // barButtonItem_Servidor2
                // 
                resources.ApplyResources(this.barButtonItem_Servidor2, "barButtonItem_Servidor2");
                this.barButtonItem_Servidor2.Id = 96;
                this.barButtonItem_Servidor2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Servidor2.ImageOptions.SvgImage")));
                this.barButtonItem_Servidor2.Name = "barButtonItem_Servidor2";
                // 
                // barButtonItem_Logoff
                // 
                resources.ApplyResources(this.barButtonItem_Logoff, "barButtonItem_Logoff");
                this.barButtonItem_Logoff.Id = 95;
                this.barButtonItem_Logoff.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Logoff.ImageOptions.SvgImage")));
                this.barButtonItem_Logoff.Name = "barButtonItem_Logoff";
                // 
                // barSubItem_Cadastros
                // 
                resources.ApplyResources(this.barSubItem_Cadastros, "barSubItem_Cadastros");
                this.barSubItem_Cadastros.Id = 48;
                this.barSubItem_Cadastros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Cadastros.ImageOptions.SvgImage")));
                this.barSubItem_Cadastros.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem5),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Produtos),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Clientes),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Fornecedores),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Transportadoras),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Funcionarios),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Vendedores)});
                this.barSubItem_Cadastros.Name = "barSubItem_Cadastros";
                // 
                // barHeaderItem5
                // 
                resources.ApplyResources(this.barHeaderItem5, "barHeaderItem5");
                this.barHeaderItem5.Id = 85;
                this.barHeaderItem5.Name = "barHeaderItem5";
                // 
                // barButtonItem_Cadastros_Produtos
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Produtos, "barButtonItem_Cadastros_Produtos");
                this.barButtonItem_Cadastros_Produtos.Id = 62;
                this.barButtonItem_Cadastros_Produtos.Name = "barButtonItem_Cadastros_Produtos";
                this.barButtonItem_Cadastros_Produtos.Tag = "C714EDE8-4463-4E3F-BFCD-2C5215427267";
                // 
                // barButtonItem_Cadastros_Clientes
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Clientes, "barButtonItem_Cadastros_Clientes");
                this.barButtonItem_Cadastros_Clientes.Id = 61;
                this.barButtonItem_Cadastros_Clientes.Name = "barButtonItem_Cadastros_Clientes";
                this.barButtonItem_Cadastros_Clientes.Tag = "F672E0FC-CC22-4B28-865A-A928DF9E86E2";
                // 
                // barButtonItem_Cadastros_Fornecedores
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Fornecedores, "barButtonItem_Cadastros_Fornecedores");
                this.barButtonItem_Cadastros_Fornecedores.Id = 66;
                this.barButtonItem_Cadastros_Fornecedores.Name = "barButtonItem_Cadastros_Fornecedores";
                this.barButtonItem_Cadastros_Fornecedores.Tag = "BF4B1C85-5671-4697-8242-0AE4FF4147C7";
                // 
                // barButtonItem_Cadastros_Transportadoras
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Transportadoras, "barButtonItem_Cadastros_Transportadoras");
                this.barButtonItem_Cadastros_Transportadoras.Id = 68;
                this.barButtonItem_Cadastros_Transportadoras.Name = "barButtonItem_Cadastros_Transportadoras";
                this.barButtonItem_Cadastros_Transportadoras.Tag = "30A45DCD-267C-4FC1-9CCC-CBDBD3933250";
                // 
                // barButtonItem_Cadastros_Funcionarios
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Funcionarios, "barButtonItem_Cadastros_Funcionarios");
                this.barButtonItem_Cadastros_Funcionarios.Id = 67;
                this.barButtonItem_Cadastros_Funcionarios.Name = "barButtonItem_Cadastros_Funcionarios";
                this.barButtonItem_Cadastros_Funcionarios.Tag = "8AD5564F-B30C-4D7B-97F7-3037953E8888";
                // 
                // barButtonItem_Cadastros_Vendedores
                // 
                resources.ApplyResources(this.barButtonItem_Cadastros_Vendedores, "barButtonItem_Cadastros_Vendedores");
                this.barButtonItem_Cadastros_Vendedores.Id = 69;
                this.barButtonItem_Cadastros_Vendedores.Name = "barButtonItem_Cadastros_Vendedores";
                this.barButtonItem_Cadastros_Vendedores.Tag = "51471F8A-6B04-4FB3-8368-0812075644A8";
                // 
                // barSubItem_Vendas
                // 
                resources.ApplyResources(this.barSubItem_Vendas, "barSubItem_Vendas");
                this.barSubItem_Vendas.Id = 49;
                this.barSubItem_Vendas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Vendas.ImageOptions.SvgImage")));
                this.barSubItem_Vendas.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem2),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Vendas_Fluxo),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Vendas_Liberacao),
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem1),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Servico_Manutencao)});
                this.barSubItem_Vendas.Name = "barSubItem_Vendas";
                // 
                // barHeaderItem2
                // 
                resources.ApplyResources(this.barHeaderItem2, "barHeaderItem2");
                this.barHeaderItem2.Id = 81;
                this.barHeaderItem2.Name = "barHeaderItem2";
                // 
                // barButtonItem_Vendas_Fluxo
                // 
                resources.ApplyResources(this.barButtonItem_Vendas_Fluxo, "barButtonItem_Vendas_Fluxo");
                this.barButtonItem_Vendas_Fluxo.Id = 73;
                this.barButtonItem_Vendas_Fluxo.Name = "barButtonItem_Vendas_Fluxo";
                this.barButtonItem_Vendas_Fluxo.Tag = "533210B1-C91B-4030-99D0-5954CFC3D60C";
                // 
                // barButtonItem_Vendas_Liberacao
                // 
                resources.ApplyResources(this.barButtonItem_Vendas_Liberacao, "barButtonItem_Vendas_Liberacao");
                this.barButtonItem_Vendas_Liberacao.Id = 74;
                this.barButtonItem_Vendas_Liberacao.Name = "barButtonItem_Vendas_Liberacao";
                this.barButtonItem_Vendas_Liberacao.Tag = "AB94E420-DC40-4AD9-A82B-992199CE986E";
                // 
                // barHeaderItem1
                // 
                resources.ApplyResources(this.barHeaderItem1, "barHeaderItem1");
                this.barHeaderItem1.Id = 80;
                this.barHeaderItem1.Name = "barHeaderItem1";
                // 
                // barButtonItem_Servico_Manutencao
                // 
                resources.ApplyResources(this.barButtonItem_Servico_Manutencao, "barButtonItem_Servico_Manutencao");
                this.barButtonItem_Servico_Manutencao.Id = 82;
                this.barButtonItem_Servico_Manutencao.Name = "barButtonItem_Servico_Manutencao";
                this.barButtonItem_Servico_Manutencao.Tag = "FC97F653-E289-497D-A667-1A8C41C39D8E";
                // 
                // barSubItem_Compras
                // 
                resources.ApplyResources(this.barSubItem_Compras, "barSubItem_Compras");
                this.barSubItem_Compras.Id = 50;
                this.barSubItem_Compras.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Compras.ImageOptions.SvgImage")));
                this.barSubItem_Compras.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem4),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Pedido),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Requisicoes),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Cotacoes)});
                this.barSubItem_Compras.Name = "barSubItem_Compras";
                // 
                // barHeaderItem4
                // 
                resources.ApplyResources(this.barHeaderItem4, "barHeaderItem4");
                this.barHeaderItem4.Id = 84;
                this.barHeaderItem4.Name = "barHeaderItem4";
                // 
                // barButtonItem_Compras_Pedido
                // 
                resources.ApplyResources(this.barButtonItem_Compras_Pedido, "barButtonItem_Compras_Pedido");
                this.barButtonItem_Compras_Pedido.Id = 70;
                this.barButtonItem_Compras_Pedido.Name = "barButtonItem_Compras_Pedido";
                this.barButtonItem_Compras_Pedido.Tag = "FF7F4DB9-B1CD-4B5C-AB05-F6DB00FE12F6";
                // 
                // barButtonItem_Compras_Requisicoes
                // 
                resources.ApplyResources(this.barButtonItem_Compras_Requisicoes, "barButtonItem_Compras_Requisicoes");
                this.barButtonItem_Compras_Requisicoes.Id = 71;
                this.barButtonItem_Compras_Requisicoes.Name = "barButtonItem_Compras_Requisicoes";
                this.barButtonItem_Compras_Requisicoes.Tag = "34DCF3E7-3BFD-4E26-AC0F-7A0A825D82B4";
                // 
                // barButtonItem_Compras_Cotacoes
                // 
                resources.ApplyResources(this.barButtonItem_Compras_Cotacoes, "barButtonItem_Compras_Cotacoes");
                this.barButtonItem_Compras_Cotacoes.Id = 72;
                this.barButtonItem_Compras_Cotacoes.Name = "barButtonItem_Compras_Cotacoes";
                this.barButtonItem_Compras_Cotacoes.Tag = "E8929EB6-9FEF-4728-B97D-85E28BF4322B";
                // 
                // barSubItem_Manufatura
                // 
                resources.ApplyResources(this.barSubItem_Manufatura, "barSubItem_Manufatura");
                this.barSubItem_Manufatura.Id = 51;
                this.barSubItem_Manufatura.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Manufatura.ImageOptions.SvgImage")));
                this.barSubItem_Manufatura.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem7),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Producao_Manutencao),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Producao_Ficha)});
                this.barSubItem_Manufatura.Name = "barSubItem_Manufatura";
                // 
                // barHeaderItem7
                // 
                resources.ApplyResources(this.barHeaderItem7, "barHeaderItem7");
                this.barHeaderItem7.Id = 91;
                this.barHeaderItem7.Name = "barHeaderItem7";
                // 
                // barButtonItem_Producao_Manutencao
                // 
                resources.ApplyResources(this.barButtonItem_Producao_Manutencao, "barButtonItem_Producao_Manutencao");
                this.barButtonItem_Producao_Manutencao.Id = 86;
                this.barButtonItem_Producao_Manutencao.Name = "barButtonItem_Producao_Manutencao";
                this.barButtonItem_Producao_Manutencao.Tag = "9EDBAD67-85DD-45A2-B2BB-AC03EFA56EDA";
                // 
                // barButtonItem_Producao_Ficha
                // 
                resources.ApplyResources(this.barButtonItem_Producao_Ficha, "barButtonItem_Producao_Ficha");
                this.barButtonItem_Producao_Ficha.Id = 87;
                this.barButtonItem_Producao_Ficha.Name = "barButtonItem_Producao_Ficha";
                this.barButtonItem_Producao_Ficha.Tag = "34E2C4F3-5C01-47F6-A1B4-BE6BDA578CA6";
                // 
                // barSubItem_Financeiro
                // 
                resources.ApplyResources(this.barSubItem_Financeiro, "barSubItem_Financeiro");
                this.barSubItem_Financeiro.Id = 52;
                this.barSubItem_Financeiro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Financeiro.ImageOptions.SvgImage")));
                this.barSubItem_Financeiro.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem8),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Manutencao),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Extrato),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Fluxo)});
                this.barSubItem_Financeiro.Name = "barSubItem_Financeiro";
                // 
                // barHeaderItem8
                // 
                resources.ApplyResources(this.barHeaderItem8, "barHeaderItem8");
                this.barHeaderItem8.Id = 92;
                this.barHeaderItem8.Name = "barHeaderItem8";
                // 
                // barButtonItem_Financeiro_Manutencao
                // 
                resources.ApplyResources(this.barButtonItem_Financeiro_Manutencao, "barButtonItem_Financeiro_Manutencao");
                this.barButtonItem_Financeiro_Manutencao.Id = 88;
                this.barButtonItem_Financeiro_Manutencao.Name = "barButtonItem_Financeiro_Manutencao";
                this.barButtonItem_Financeiro_Manutencao.Tag = "8A553568-2A2D-4E07-B3E2-BAAEB2CCFE71";
                // 
                // barButtonItem_Financeiro_Extrato
                // 
                resources.ApplyResources(this.barButtonItem_Financeiro_Extrato, "barButtonItem_Financeiro_Extrato");
                this.barButtonItem_Financeiro_Extrato.Id = 103;
                this.barButtonItem_Financeiro_Extrato.Name = "barButtonItem_Financeiro_Extrato";
                this.barButtonItem_Financeiro_Extrato.Tag = "91a12119-ba66-4dd4-a22c-a361ff69b26d";
                // 
                // barButtonItem_Financeiro_Fluxo
                // 
                resources.ApplyResources(this.barButtonItem_Financeiro_Fluxo, "barButtonItem_Financeiro_Fluxo");
                this.barButtonItem_Financeiro_Fluxo.Id = 89;
                this.barButtonItem_Financeiro_Fluxo.Name = "barButtonItem_Financeiro_Fluxo";
                this.barButtonItem_Financeiro_Fluxo.Tag = "16B0700E-A839-4E2E-8B45-E906D08FCE39";
                // 
                // barSubItem_Favoritos
                // 
                resources.ApplyResources(this.barSubItem_Favoritos, "barSubItem_Favoritos");
                this.barSubItem_Favoritos.Id = 53;
                this.barSubItem_Favoritos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Favoritos.ImageOptions.SvgImage")));
                this.barSubItem_Favoritos.Name = "barSubItem_Favoritos";
                this.barSubItem_Favoritos.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                // 
                // barSubItem_Faturamento
                // 
                resources.ApplyResources(this.barSubItem_Faturamento, "barSubItem_Faturamento");
                this.barSubItem_Faturamento.Id = 54;
                this.barSubItem_Faturamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Faturamento.ImageOptions.SvgImage")));
                this.barSubItem_Faturamento.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem6),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Faturamento_Impressao),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Faturamento_Manutencao),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Faturamento_Vales)});
                this.barSubItem_Faturamento.Name = "barSubItem_Faturamento";
                // 
                // barHeaderItem6
                // 
                resources.ApplyResources(this.barHeaderItem6, "barHeaderItem6");
                this.barHeaderItem6.Id = 90;
                this.barHeaderItem6.Name = "barHeaderItem6";
                // 
                // barButtonItem_Faturamento_Impressao
                // 
                resources.ApplyResources(this.barButtonItem_Faturamento_Impressao, "barButtonItem_Faturamento_Impressao");
                this.barButtonItem_Faturamento_Impressao.Id = 63;
                this.barButtonItem_Faturamento_Impressao.Name = "barButtonItem_Faturamento_Impressao";
                this.barButtonItem_Faturamento_Impressao.Tag = "c215bbf9-0737-4ecf-a48e-e5a6084ecaf0";
                // 
                // barButtonItem_Faturamento_Manutencao
                // 
                resources.ApplyResources(this.barButtonItem_Faturamento_Manutencao, "barButtonItem_Faturamento_Manutencao");
                this.barButtonItem_Faturamento_Manutencao.Id = 78;
                this.barButtonItem_Faturamento_Manutencao.Name = "barButtonItem_Faturamento_Manutencao";
                this.barButtonItem_Faturamento_Manutencao.Tag = "DBC3BA8E-4B12-47DE-BD42-337CAA401CFE";
                // 
                // barButtonItem_Faturamento_Vales
                // 
                resources.ApplyResources(this.barButtonItem_Faturamento_Vales, "barButtonItem_Faturamento_Vales");
                this.barButtonItem_Faturamento_Vales.Id = 104;
                this.barButtonItem_Faturamento_Vales.Name = "barButtonItem_Faturamento_Vales";
                this.barButtonItem_Faturamento_Vales.Tag = "2D8C12F9-4FB5-4C08-BE46-765692B26998";
                // 
                // barSubItem11
                // 
                resources.ApplyResources(this.barSubItem11, "barSubItem11");
                this.barSubItem11.Id = 64;
                this.barSubItem11.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem11.ImageOptions.SvgImage")));
                this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem3),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Kardex),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Terceiros),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Inventario_Real),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Inventario_Apuracao)});
                this.barSubItem11.Name = "barSubItem11";
                // 
                // barHeaderItem3
                // 
                resources.ApplyResources(this.barHeaderItem3, "barHeaderItem3");
                this.barHeaderItem3.Id = 83;
                this.barHeaderItem3.Name = "barHeaderItem3";
                // 
                // barButtonItem_Estoque_Kardex
                // 
                resources.ApplyResources(this.barButtonItem_Estoque_Kardex, "barButtonItem_Estoque_Kardex");
                this.barButtonItem_Estoque_Kardex.Id = 75;
                this.barButtonItem_Estoque_Kardex.Name = "barButtonItem_Estoque_Kardex";
                this.barButtonItem_Estoque_Kardex.Tag = "6771AC03-3486-43A2-977B-43485E66CCCC";
                // 
                // barButtonItem_Estoque_Terceiros
                // 
                resources.ApplyResources(this.barButtonItem_Estoque_Terceiros, "barButtonItem_Estoque_Terceiros");
                this.barButtonItem_Estoque_Terceiros.Id = 65;
                this.barButtonItem_Estoque_Terceiros.Name = "barButtonItem_Estoque_Terceiros";
                this.barButtonItem_Estoque_Terceiros.Tag = "76acca6c-2505-4b00-9a62-4d710920dfb3";
                // 
                // barButtonItem_Estoque_Inventario_Real
                // 
                resources.ApplyResources(this.barButtonItem_Estoque_Inventario_Real, "barButtonItem_Estoque_Inventario_Real");
                this.barButtonItem_Estoque_Inventario_Real.Id = 76;
                this.barButtonItem_Estoque_Inventario_Real.Name = "barButtonItem_Estoque_Inventario_Real";
                this.barButtonItem_Estoque_Inventario_Real.Tag = "F4FEC575-3EEC-4E54-9C03-0B72D9C9BAEC";
                // 
                // barButtonItem_Estoque_Inventario_Apuracao
                // 
                resources.ApplyResources(this.barButtonItem_Estoque_Inventario_Apuracao, "barButtonItem_Estoque_Inventario_Apuracao");
                this.barButtonItem_Estoque_Inventario_Apuracao.Id = 77;
                this.barButtonItem_Estoque_Inventario_Apuracao.Name = "barButtonItem_Estoque_Inventario_Apuracao";
                this.barButtonItem_Estoque_Inventario_Apuracao.Tag = "8E7A34FF-392C-451F-8786-557FF6387E05";
                // 
                // barButtonItem_Lock
                // 
                this.barButtonItem_Lock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                resources.ApplyResources(this.barButtonItem_Lock, "barButtonItem_Lock");
                this.barButtonItem_Lock.Id = 93;
                this.barButtonItem_Lock.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Lock.ImageOptions.SvgImage")));
                this.barButtonItem_Lock.ItemAppearance.Normal.BackColor = System.Drawing.Color.Black;
                this.barButtonItem_Lock.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
                this.barButtonItem_Lock.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barButtonItem_Lock.ItemAppearance.Normal.Options.UseForeColor = true;
                this.barButtonItem_Lock.Name = "barButtonItem_Lock";
                // 
                // barButtonItem_Servidor
                // 
                this.barButtonItem_Servidor.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                resources.ApplyResources(this.barButtonItem_Servidor, "barButtonItem_Servidor");
                this.barButtonItem_Servidor.Id = 94;
                this.barButtonItem_Servidor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Servidor.ImageOptions.SvgImage")));
                this.barButtonItem_Servidor.Name = "barButtonItem_Servidor";
                // 
                // skinRibbonGalleryBarItem4
                // 
                resources.ApplyResources(this.skinRibbonGalleryBarItem4, "skinRibbonGalleryBarItem4");
                this.skinRibbonGalleryBarItem4.Id = 98;
                this.skinRibbonGalleryBarItem4.Name = "skinRibbonGalleryBarItem4";
                // 
                // skinPaletteRibbonGalleryBarItem2
                // 
                resources.ApplyResources(this.skinPaletteRibbonGalleryBarItem2, "skinPaletteRibbonGalleryBarItem2");
                this.skinPaletteRibbonGalleryBarItem2.Id = 99;
                this.skinPaletteRibbonGalleryBarItem2.Name = "skinPaletteRibbonGalleryBarItem2";
                // 
                // skinDropDownButtonItem4
                // 
                this.skinDropDownButtonItem4.Id = 100;
                this.skinDropDownButtonItem4.Name = "skinDropDownButtonItem4";
                // 
                // skinPaletteDropDownButtonItem3
                // 
                this.skinPaletteDropDownButtonItem3.Id = 101;
                this.skinPaletteDropDownButtonItem3.Name = "skinPaletteDropDownButtonItem3";
                // 
                // ribbonImageCollectionLarge
                // 
                resources.ApplyResources(this.ribbonImageCollectionLarge, "ribbonImageCollectionLarge");
                this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
                this.ribbonImageCollectionLarge.Images.SetKeyName(0, "Ribbon_New_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(1, "Ribbon_Open_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Ribbon_Close_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(3, "Ribbon_Find_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(4, "Ribbon_Save_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Ribbon_SaveAs_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Ribbon_Exit_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(7, "Ribbon_Content_32x32.png");
                this.ribbonImageCollectionLarge.Images.SetKeyName(8, "Ribbon_Info_32x32.png");
                // 
                // ribbonPage_Inicio
                // 
                this.ribbonPage_Inicio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Menu,
            this.ribbonPageGroup_Configuracoes,
            this.ribbonPageGroup_Acesso,
            this.ribbonPageGroup_BI,
            this.ribbonPageGroup_Sair});
                this.ribbonPage_Inicio.Name = "ribbonPage_Inicio";
                resources.ApplyResources(this.ribbonPage_Inicio, "ribbonPage_Inicio");
                // 
                // ribbonPageGroup_Menu
                // 
                this.ribbonPageGroup_Menu.AllowTextClipping = false;
                this.ribbonPageGroup_Menu.ItemLinks.Add(this.barButtonItem_Menu);
                this.ribbonPageGroup_Menu.Name = "ribbonPageGroup_Menu";
                // 
                // ribbonPageGroup_Configuracoes
                // 
                this.ribbonPageGroup_Configuracoes.ItemLinks.Add(this.barButtonItem_Painel_Controle);
                this.ribbonPageGroup_Configuracoes.ItemLinks.Add(this.barSubItem_Avancado);
                this.ribbonPageGroup_Configuracoes.Name = "ribbonPageGroup_Configuracoes";
                resources.ApplyResources(this.ribbonPageGroup_Configuracoes, "ribbonPageGroup_Configuracoes");
                // 
                // ribbonPageGroup_Acesso
                // 
                this.ribbonPageGroup_Acesso.AllowTextClipping = false;
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Favoritos);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Cadastros);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Compras);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem11);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Vendas);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Faturamento);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Manufatura);
                this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barSubItem_Financeiro);
                this.ribbonPageGroup_Acesso.Name = "ribbonPageGroup_Acesso";
                resources.ApplyResources(this.ribbonPageGroup_Acesso, "ribbonPageGroup_Acesso");
                // 
                // ribbonPageGroup_BI
                // 
                this.ribbonPageGroup_BI.AllowTextClipping = false;
                this.ribbonPageGroup_BI.ItemLinks.Add(this.barButtonItem_Bom_DIa);
                this.ribbonPageGroup_BI.ItemLinks.Add(this.barButtonItem_BI_Pivot);
                this.ribbonPageGroup_BI.Name = "ribbonPageGroup_BI";
                resources.ApplyResources(this.ribbonPageGroup_BI, "ribbonPageGroup_BI");
                // 
                // ribbonPageGroup_Sair
                // 
                this.ribbonPageGroup_Sair.ItemLinks.Add(this.barButtonItem_Sair);
                this.ribbonPageGroup_Sair.Name = "ribbonPageGroup_Sair";
                resources.ApplyResources(this.ribbonPageGroup_Sair, "ribbonPageGroup_Sair");
                // 
                // helpRibbonPage
                // 
                this.helpRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Ajuda,
            this.ribbonPageGroup_Utilitarios,
            this.ribbonPageGroup_CRM,
            this.helpRibbonPageGroup});
                this.helpRibbonPage.Name = "helpRibbonPage";
                resources.ApplyResources(this.helpRibbonPage, "helpRibbonPage");
                // 
                // ribbonPageGroup_Ajuda
                // 
                this.ribbonPageGroup_Ajuda.ItemLinks.Add(this.barButtonItem_Portal);
                this.ribbonPageGroup_Ajuda.ItemLinks.Add(this.barButtonItem_Acesso_Remoto);
                this.ribbonPageGroup_Ajuda.Name = "ribbonPageGroup_Ajuda";
                resources.ApplyResources(this.ribbonPageGroup_Ajuda, "ribbonPageGroup_Ajuda");
                // 
                // ribbonPageGroup_Utilitarios
                // 
                this.ribbonPageGroup_Utilitarios.AllowTextClipping = false;
                this.ribbonPageGroup_Utilitarios.ItemLinks.Add(this.barButtonItem_Visualizar_PDF);
                this.ribbonPageGroup_Utilitarios.ItemLinks.Add(this.barButtonItem_Contatos_Ramais);
                this.ribbonPageGroup_Utilitarios.Name = "ribbonPageGroup_Utilitarios";
                resources.ApplyResources(this.ribbonPageGroup_Utilitarios, "ribbonPageGroup_Utilitarios");
                // 
                // ribbonPageGroup_CRM
                // 
                this.ribbonPageGroup_CRM.AllowTextClipping = false;
                this.ribbonPageGroup_CRM.ItemLinks.Add(this.barButtonItem_Projetos);
                this.ribbonPageGroup_CRM.ItemLinks.Add(this.barButtonItem_Email);
                this.ribbonPageGroup_CRM.ItemLinks.Add(this.barButtonItem_BI_Dashboards);
                this.ribbonPageGroup_CRM.Name = "ribbonPageGroup_CRM";
                resources.ApplyResources(this.ribbonPageGroup_CRM, "ribbonPageGroup_CRM");
                // 
                // helpRibbonPageGroup
                // 
                this.helpRibbonPageGroup.ItemLinks.Add(this.iAbout, true);
                this.helpRibbonPageGroup.Name = "helpRibbonPageGroup";
                resources.ApplyResources(this.helpRibbonPageGroup, "helpRibbonPageGroup");
                // 
                // ribbonPage_Tema
                // 
                this.ribbonPage_Tema.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
                this.ribbonPage_Tema.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonPage_Tema.ImageOptions.SvgImage")));
                this.ribbonPage_Tema.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.ribbonPage_Tema.Name = "ribbonPage_Tema";
                resources.ApplyResources(this.ribbonPage_Tema, "ribbonPage_Tema");
                // 
                // ribbonPageGroup1
                // 
                this.ribbonPageGroup1.ItemLinks.Add(this.skinDropDownButtonItem4);
                this.ribbonPageGroup1.ItemLinks.Add(this.skinRibbonGalleryBarItem4);
                this.ribbonPageGroup1.ItemLinks.Add(this.skinPaletteDropDownButtonItem3);
                this.ribbonPageGroup1.ItemLinks.Add(this.skinPaletteRibbonGalleryBarItem2);
                this.ribbonPageGroup1.Name = "ribbonPageGroup1";
                resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
                // 
                // repositoryItemPictureEdit1
                // 
                this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
                this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                // 
                // repositoryItemTextEdit1
                // 
                resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
                this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
                // 
                // ribbonStatusBar
                // 
                this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Filial, true);
                this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Usuario, true);
                this.ribbonStatusBar.ItemLinks.Add(this.barButtonItem_Servidor, true);
                this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Diagnostico_Pool, true);
                this.ribbonStatusBar.ItemLinks.Add(this.barEditItem_Trabalho_Progresso);
                this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Trabalho_Titulo);
                this.ribbonStatusBar.ItemLinks.Add(this.barButtonItem_Lock, true);
                resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
                this.ribbonStatusBar.Name = "ribbonStatusBar";
                this.ribbonStatusBar.Ribbon = this.ribbonPrincipal;
                // 
                // controlContainer1
                // 
                this.controlContainer1.Controls.Add(this.progressPanel_Menu);
                this.controlContainer1.Controls.Add(this.treeList_Menu);
                this.controlContainer1.Controls.Add(this.panelControl_Menu_Opcoes);
                resources.ApplyResources(this.controlContainer1, "controlContainer1");
                this.controlContainer1.Name = "controlContainer1";
                // 
                // progressPanel_Menu
                // 
                this.progressPanel_Menu.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.progressPanel_Menu.Appearance.Options.UseBackColor = true;
                resources.ApplyResources(this.progressPanel_Menu, "progressPanel_Menu");
                this.progressPanel_Menu.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.progressPanel_Menu.Name = "progressPanel_Menu";
                this.progressPanel_Menu.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
                // 
                // treeList_Menu
                // 
                this.treeList_Menu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                this.treeList_Menu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Menu_Funcao,
            this.treeListColumn_Menu_Namespace,
            this.treeListColumn_Menu_ID});
                resources.ApplyResources(this.treeList_Menu, "treeList_Menu");
                this.treeList_Menu.Name = "treeList_Menu";
                this.treeList_Menu.OptionsBehavior.Editable = false;
                this.treeList_Menu.OptionsFind.AllowIncrementalSearch = true;
                this.treeList_Menu.OptionsFind.ExpandNodesOnIncrementalSearch = true;
                this.treeList_Menu.OptionsFind.FindDelay = 500;
                this.treeList_Menu.OptionsFind.ShowClearButton = false;
                this.treeList_Menu.OptionsFind.ShowCloseButton = false;
                this.treeList_Menu.OptionsView.ShowColumns = false;
                this.treeList_Menu.OptionsView.ShowIndicator = false;
                this.treeList_Menu.OptionsView.ShowPreview = true;
                // 
                // treeListColumn_Menu_Funcao
                // 
                resources.ApplyResources(this.treeListColumn_Menu_Funcao, "treeListColumn_Menu_Funcao");
                this.treeListColumn_Menu_Funcao.FieldName = "Função";
                this.treeListColumn_Menu_Funcao.Name = "treeListColumn_Menu_Funcao";
                // 
                // treeListColumn_Menu_Namespace
                // 
                resources.ApplyResources(this.treeListColumn_Menu_Namespace, "treeListColumn_Menu_Namespace");
                this.treeListColumn_Menu_Namespace.FieldName = "Namespace";
                this.treeListColumn_Menu_Namespace.Name = "treeListColumn_Menu_Namespace";
                // 
                // treeListColumn_Menu_ID
                // 
                this.treeListColumn_Menu_ID.FieldName = "ID";
                this.treeListColumn_Menu_ID.Name = "treeListColumn_Menu_ID";
                // 
                // panelControl_Menu_Opcoes
                // 
                this.panelControl_Menu_Opcoes.Controls.Add(this.simpleButton_Menu_Atualizar);
                this.panelControl_Menu_Opcoes.Controls.Add(this.simpleButton_Menu_Fechar);
                this.panelControl_Menu_Opcoes.Controls.Add(this.checkButton_Menu_Buscar);
                this.panelControl_Menu_Opcoes.Controls.Add(this.simpleButton_Menu_Expandir);
                this.panelControl_Menu_Opcoes.Controls.Add(this.simpleButton_Menu_Recolher);
                resources.ApplyResources(this.panelControl_Menu_Opcoes, "panelControl_Menu_Opcoes");
                this.panelControl_Menu_Opcoes.Name = "panelControl_Menu_Opcoes";
                // 
                // simpleButton_Menu_Atualizar
                // 
                resources.ApplyResources(this.simpleButton_Menu_Atualizar, "simpleButton_Menu_Atualizar");
                this.simpleButton_Menu_Atualizar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.simpleButton_Menu_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Menu_Atualizar.ImageOptions.SvgImage")));
                this.simpleButton_Menu_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.simpleButton_Menu_Atualizar.Name = "simpleButton_Menu_Atualizar";
                // 
                // simpleButton_Menu_Fechar
                // 
                resources.ApplyResources(this.simpleButton_Menu_Fechar, "simpleButton_Menu_Fechar");
                this.simpleButton_Menu_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
                this.simpleButton_Menu_Fechar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.simpleButton_Menu_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Menu_Fechar.ImageOptions.SvgImage")));
                this.simpleButton_Menu_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.simpleButton_Menu_Fechar.Name = "simpleButton_Menu_Fechar";
                // 
                // checkButton_Menu_Buscar
                // 
                resources.ApplyResources(this.checkButton_Menu_Buscar, "checkButton_Menu_Buscar");
                this.checkButton_Menu_Buscar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.checkButton_Menu_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Menu_Buscar.ImageOptions.SvgImage")));
                this.checkButton_Menu_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.checkButton_Menu_Buscar.Name = "checkButton_Menu_Buscar";
                // 
                // simpleButton_Menu_Expandir
                // 
                resources.ApplyResources(this.simpleButton_Menu_Expandir, "simpleButton_Menu_Expandir");
                this.simpleButton_Menu_Expandir.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.simpleButton_Menu_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Menu_Expandir.ImageOptions.SvgImage")));
                this.simpleButton_Menu_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.simpleButton_Menu_Expandir.Name = "simpleButton_Menu_Expandir";
                // 
                // simpleButton_Menu_Recolher
                // 
                resources.ApplyResources(this.simpleButton_Menu_Recolher, "simpleButton_Menu_Recolher");
                this.simpleButton_Menu_Recolher.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.simpleButton_Menu_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Menu_Recolher.ImageOptions.SvgImage")));
                this.simpleButton_Menu_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                this.simpleButton_Menu_Recolher.Name = "simpleButton_Menu_Recolher";
                // 
                // controlContainer_Lembretes
                // 
                this.controlContainer_Lembretes.Controls.Add(this.uscCRM_Lembretes_Painel);
                resources.ApplyResources(this.controlContainer_Lembretes, "controlContainer_Lembretes");
                this.controlContainer_Lembretes.Name = "controlContainer_Lembretes";
                // 
                // uscCRM_Lembretes_Painel
                // 
                resources.ApplyResources(this.uscCRM_Lembretes_Painel, "uscCRM_Lembretes_Painel");
                this.uscCRM_Lembretes_Painel.Name = "uscCRM_Lembretes_Painel";
                // 
                // hideContainerLeft
                // 
                this.hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                this.hideContainerLeft.Controls.Add(this.dockPanel_Menu);
                this.hideContainerLeft.Controls.Add(this.dockPanel_Lembretes);
                this.hideContainerLeft.Controls.Add(this.dockPanel_Chat);
                resources.ApplyResources(this.hideContainerLeft, "hideContainerLeft");
                this.hideContainerLeft.Name = "hideContainerLeft";
                // 
                // dockPanel_Menu
                // 
                this.dockPanel_Menu.Controls.Add(this.controlContainer1);
                this.dockPanel_Menu.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Menu.ID = new System.Guid("54fd507b-6374-4555-b7fb-dd983ace66dc");
                this.dockPanel_Menu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("dockPanel_Menu.ImageOptions.Image")));
                this.dockPanel_Menu.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
                resources.ApplyResources(this.dockPanel_Menu, "dockPanel_Menu");
                this.dockPanel_Menu.Name = "dockPanel_Menu";
                this.dockPanel_Menu.Options.AllowDockBottom = false;
                this.dockPanel_Menu.Options.AllowDockFill = false;
                this.dockPanel_Menu.Options.AllowDockTop = false;
                this.dockPanel_Menu.Options.FloatOnDblClick = false;
                this.dockPanel_Menu.Options.ShowCloseButton = false;
                this.dockPanel_Menu.Options.ShowMaximizeButton = false;
                this.dockPanel_Menu.OriginalSize = new System.Drawing.Size(291, 200);
                this.dockPanel_Menu.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Menu.SavedIndex = 0;
                this.dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                // 
                // dockPanel_Lembretes
                // 
                this.dockPanel_Lembretes.Controls.Add(this.controlContainer_Lembretes);
                this.dockPanel_Lembretes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Lembretes.ID = new System.Guid("3c8f6a51-2b7e-4d0a-9e61-7f4b2c9d8a13");
                this.dockPanel_Lembretes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dockPanel_Lembretes.ImageOptions.SvgImage")));
                this.dockPanel_Lembretes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
                resources.ApplyResources(this.dockPanel_Lembretes, "dockPanel_Lembretes");
                this.dockPanel_Lembretes.Name = "dockPanel_Lembretes";
                this.dockPanel_Lembretes.Options.AllowDockBottom = false;
                this.dockPanel_Lembretes.Options.AllowDockFill = false;
                this.dockPanel_Lembretes.Options.AllowDockTop = false;
                this.dockPanel_Lembretes.Options.FloatOnDblClick = false;
                this.dockPanel_Lembretes.Options.ShowCloseButton = false;
                this.dockPanel_Lembretes.Options.ShowMaximizeButton = false;
                this.dockPanel_Lembretes.OriginalSize = new System.Drawing.Size(340, 200);
                this.dockPanel_Lembretes.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Lembretes.SavedIndex = 0;
                this.dockPanel_Lembretes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                // 
                // dockPanel_Chat
                // 
                this.dockPanel_Chat.Controls.Add(this.controlContainer_Chat);
                this.dockPanel_Chat.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Chat.ID = new System.Guid("5470abd7-d626-4328-8550-4463388455f3");
                this.dockPanel_Chat.ImageOptions.SvgImage = global::BriveVan.Properties.Resources.chat_svgrepo_com;
                this.dockPanel_Chat.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
                resources.ApplyResources(this.dockPanel_Chat, "dockPanel_Chat");
                this.dockPanel_Chat.Name = "dockPanel_Chat";
                this.dockPanel_Chat.Options.AllowDockBottom = false;
                this.dockPanel_Chat.Options.AllowDockFill = false;
                this.dockPanel_Chat.Options.AllowDockTop = false;
                this.dockPanel_Chat.Options.FloatOnDblClick = false;
                this.dockPanel_Chat.Options.ShowAutoHideButton = false;
                this.dockPanel_Chat.Options.ShowCloseButton = false;
                this.dockPanel_Chat.Options.ShowMaximizeButton = false;
                this.dockPanel_Chat.OriginalSize = new System.Drawing.Size(340, 200);
                this.dockPanel_Chat.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
                this.dockPanel_Chat.SavedIndex = 0;
                this.dockPanel_Chat.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                // 
                // controlContainer_Chat
                // 
                this.controlContainer_Chat.Controls.Add(this.uscChat_Painel);
                resources.ApplyResources(this.controlContainer_Chat, "controlContainer_Chat");
                this.controlContainer_Chat.Name = "controlContainer_Chat";
                // 
                // uscChat_Painel
                // 
                resources.ApplyResources(this.uscChat_Painel, "uscChat_Painel");
                this.uscChat_Painel.Name = "uscChat_Painel";
                // 
                // dockManager
                // 
                this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
                                                this.hideContainerLeft});
                this.dockManager.AutoHiddenPanelShowMode = DevExpress.XtraBars.Docking.AutoHiddenPanelShowMode.MouseClick;
                this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.Standard;
                this.dockManager.Form = this;
                this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
                // 
                // radialMenu_Opcoes
                // 
                this.radialMenu_Opcoes.Glyph = ((System.Drawing.Image)(resources.GetObject("radialMenu_Opcoes.Glyph")));
                this.radialMenu_Opcoes.ItemLinks.Add(this.barButtonItem_Painel_Controle);
                this.radialMenu_Opcoes.ItemLinks.Add(this.barButtonItem_Usuarios_Grupos);
                this.radialMenu_Opcoes.ItemLinks.Add(this.barButtonItem_Alterar_Senha);
                this.radialMenu_Opcoes.Name = "radialMenu_Opcoes";
                this.radialMenu_Opcoes.Ribbon = this.ribbonPrincipal;
                // 
                // xtraTabbedMdiManager_TabManager
                // 
                this.xtraTabbedMdiManager_TabManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
                this.xtraTabbedMdiManager_TabManager.MdiParent = this;
                this.xtraTabbedMdiManager_TabManager.UseDocumentSelector = DevExpress.Utils.DefaultBoolean.True;
                // 
                // timerDiagnostico_Pool
                // 
                this.timerDiagnostico_Pool.Interval = 1500;
                // 
                // splashScreenManager_Principal
                // 
                this.splashScreenManager_Principal.ClosingDelay = 500;
                // 
                // svgImageCollection_TreeList
                // 
                this.svgImageCollection_TreeList.Add("open", "image://svgimages/actions/open.svg");
                this.svgImageCollection_TreeList.Add("actions_folderclose", "image://svgimages/icon builder/actions_folderclose.svg");
                // 
                // mdiPrincipal
                // 
                this.AllowMdiBar = true;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.hideContainerLeft);
                this.Controls.Add(this.ribbonPrincipal);
                this.Controls.Add(this.ribbonStatusBar);
                this.IsMdiContainer = true;
                this.Name = "mdiPrincipal";
                this.Ribbon = this.ribbonPrincipal;
                this.StatusBar = this.ribbonStatusBar;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                ((System.ComponentModel.ISupportInitialize)(this.ribbonPrincipal)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Trabalho_Progresso)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
                this.controlContainer1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.treeList_Menu)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl_Menu_Opcoes)).EndInit();
                this.panelControl_Menu_Opcoes.ResumeLayout(false);
                this.controlContainer_Lembretes.ResumeLayout(false);
                this.hideContainerLeft.ResumeLayout(false);
                this.dockPanel_Menu.ResumeLayout(false);
                this.dockPanel_Lembretes.ResumeLayout(false);
                this.dockPanel_Chat.ResumeLayout(false);
                this.controlContainer_Chat.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.radialMenu_Opcoes)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager_TabManager)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection_TreeList)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The only link in the help page's last group, added with true so it opens a new group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iAbout;
        private System.Windows.Forms.ImageList navbarImageListLarge;
        /// <summary>
        /// Both navbar lists are filled from a resource image stream, and SetKeyName names their
        /// slots so an image can be fetched by key as well as by index.
        /// </summary>
        private System.Windows.Forms.ImageList navbarImageList;
        /// <summary>
        /// Internal so other classes in the assembly can set its caption. It is right aligned,
        /// draws caption and glyph, and opens the first status bar group.
        /// </summary>
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Filial;
        /// <summary>
        /// Linked in the page header next to the expand-collapse item, it lists the open MDI child
        /// forms.
        /// </summary>
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem_Filhos;
        /// <summary>
        /// The same item is linked in the settings group and in radialMenu_Opcoes, so a change to
        /// its caption or enabled state shows in both.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Painel_Controle;
        /// <summary>
        /// The only link in the exit group of the start page.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Sair;
    /// <summary>
    /// MdiMergeStyle Always merges each child form's ribbon into this one. New items draw their Id
    /// from MaxItemId, which is 105 here.
    /// </summary>
    internal DevExpress.XtraBars.Ribbon.RibbonControl ribbonPrincipal;
        /// <summary>
        /// Linked in the advanced submenu and in radialMenu_Opcoes. Its Tag holds a GUID string.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Usuarios_Grupos;
        /// <summary>
        /// This item is linked in the advanced submenu and in radialMenu_Opcoes.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar_Senha;
        /// <summary>
        /// Shown in the utilities group of the help page.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Visualizar_PDF;
        /// <summary>
        /// Right aligned in the status bar with a separator before it. Internal so code elsewhere
        /// in the assembly can write its caption.
        /// </summary>
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Usuario;
        /// <summary>
        /// Right aligned status bar item placed after the server button, internal so its caption
        /// can be set from outside this class.
        /// </summary>
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Diagnostico_Pool;
        /// <summary>
        /// Linked in the CRM group of the help page, not in the BI group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BI_Dashboards;
        /// <summary>
        /// Linked only in the advanced submenu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar_Filial;
        /// <summary>
        /// Shares the BI group with barButtonItem_Bom_DIa. Its Tag holds a GUID string.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BI_Pivot;
    /// <summary>
    /// The only link in the menu group, whose AllowTextClipping false keeps the caption whole.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Menu;
    /// <summary>
    /// Visibility is Never at design time, so this progress bar stays out of the status bar until
    /// code shows it. Its start and end colours are both LightCoral, so the bar is one flat colour
    /// with its value drawn as the title.
    /// </summary>
    protected internal DevExpress.XtraBars.BarEditItem barEditItem_Trabalho_Progresso;
    /// <summary>
    /// Registered in the ribbon's RepositoryItems so barEditItem_Trabalho_Progresso can use it as
    /// its editor.
    /// </summary>
    protected internal DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Trabalho_Progresso;
    private DevExpress.Utils.ToolTipController toolTipController1;
        /// <summary>
        /// AutoSize Spring makes this caption take whatever status bar width the other items leave
        /// free.
        /// </summary>
        protected internal DevExpress.XtraBars.BarStaticItem barStaticItem_Trabalho_Titulo;
    /// <summary>
    /// Sits in the CRM group with barButtonItem_Email and the dashboards button.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Projetos;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Email;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contatos_Ramais;
        /// <summary>
        /// Sits in the help group with remote access. Its Tag holds a GUID string.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Portal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acesso_Remoto;
        /// <summary>
        /// First link of the BI group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bom_DIa;
        /// <summary>
        /// This is the only link in the quick access toolbar, and it starts hidden with Visibility
        /// Never.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Menu_Completo;
        /// <summary>
        /// Sits beside the control panel button in the settings group. Its links run lock release,
        /// password, branch, users and groups, skin list, second server button, then logoff.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        /// <summary>
        /// First link of the advanced submenu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Liberacao_Bloqueios;
        /// <summary>
        /// AllowSerializeChildren False keeps the skin list out of saved layouts.
        /// </summary>
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        /// <summary>
        /// Like the other module submenus, it opens with a header item (barHeaderItem5 here) before
        /// its buttons, and each button carries a GUID string in Tag.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Cadastros;
        /// <summary>
        /// Has two sections: barHeaderItem2 over the sales buttons and barHeaderItem1 over the
        /// service button.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Vendas;
        private DevExpress.XtraBars.BarSubItem barSubItem_Compras;
        private DevExpress.XtraBars.BarSubItem barSubItem_Manufatura;
        private DevExpress.XtraBars.BarSubItem barSubItem_Financeiro;
        /// <summary>
        /// This is the first link in the access group but starts hidden with Visibility Never.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Favoritos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Favoritos_Gerenciar;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem_Favoritos;
        /// <summary>
        /// Order in the access group is favourites, registrations, purchasing, barSubItem11, sales,
        /// this one, manufacturing, then finance.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Faturamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Clientes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Produtos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Faturamento_Impressao;
        /// <summary>
        /// This holds the stock screens: kardex, third-party stock and both inventory items.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Terceiros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Fornecedores;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Funcionarios;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Transportadoras;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Vendedores;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Pedido;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Requisicoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Cotacoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vendas_Fluxo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vendas_Liberacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Kardex;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Inventario_Real;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Inventario_Apuracao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Faturamento_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Faturamento_Vales;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Servico_Manutencao;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem3;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem4;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Producao_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Producao_Ficha;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Fluxo;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem6;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem7;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem8;
        /// <summary>
        /// Last status bar link, right aligned, white text on black, with a separator before it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Lock;
        /// <summary>
        /// Internal, right aligned status bar button. barButtonItem_Servidor2 is the separate item
        /// placed in the advanced submenu.
        /// </summary>
        internal DevExpress.XtraBars.BarButtonItem barButtonItem_Servidor;
        /// <summary>
        /// Last link of the advanced submenu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Logoff;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Servidor2;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBarItem4;
        private DevExpress.XtraBars.SkinPaletteRibbonGalleryBarItem skinPaletteRibbonGalleryBarItem2;
        /// <summary>
        /// The four skin items fill the theme page group in the order skin drop-down, skin gallery,
        /// palette drop-down, palette gallery. The two drop-downs take no resource captions.
        /// </summary>
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem4;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem3;
        /// <summary>
        /// Added last to the ribbon Items, yet it shows between maintenance and cash flow in the
        /// finance submenu, because LinksPersistInfo sets the menu order.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Extrato;
        /// <summary>
        /// Assigned to the ribbon's LargeImages, with keys naming slots 0 to 8.
        /// </summary>
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        /// <summary>
        /// Its groups run menu, settings, access, BI, then exit.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Inicio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Menu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Configuracoes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Acesso;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Sair;
        /// <summary>
        /// Holds the help, utilities, CRM and About groups.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage helpRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ajuda;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Utilitarios;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_CRM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpRibbonPageGroup;
        /// <summary>
        /// Shows a 16 by 16 SVG icon on its tab.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Tema;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// Zoom scales the picture to fit while keeping its aspect ratio.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Created without the components container, unlike the timers.
        /// </summary>
        internal System.ComponentModel.BackgroundWorker backgroundWorker_Menu;
        /// <summary>
        /// A link added with true starts a new group with a separator before it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// The ribbon's small image list. Slots 0 to 15 come from the resource stream, then 16 and
        /// 17 are inserted from the DevExpress image cache and named with SetKeyName.
        /// </summary>
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        /// <summary>
        /// Added in this order, the progress panel gets index 0 in Controls and so draws in front
        /// of the tree and the button panel.
        /// </summary>
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
    /// <summary>
    /// Holds only uscCRM_Lembretes_Painel and is the content of dockPanel_Lembretes.
    /// </summary>
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer_Lembretes;
        internal BriveVan.CRM.Lembretes.uscCRM_Lembretes_Painel uscCRM_Lembretes_Painel;
        /// <summary>
        /// The tree is read only. Incremental search waits 500 ms after typing and expands nodes to
        /// show matches.
        /// </summary>
        internal DevExpress.XtraTreeList.TreeList treeList_Menu;
        /// <summary>
        /// The menu data must supply columns named exactly "Função", "Namespace" and "ID", matching
        /// the FieldName values, accent included.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_Funcao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_Namespace;
        /// <summary>
        /// No resources are applied, so it gets no caption. Column headers are hidden anyway by
        /// ShowColumns false.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_ID;
        /// <summary>
        /// No Interval is set here, so the Windows Forms default of 100 ms applies unless code sets
        /// one.
        /// </summary>
        private System.Windows.Forms.Timer timerSessao;
        /// <summary>
        /// The ID GUID identifies this panel in saved dock layouts; changing it detaches any stored
        /// layout. The panel auto-hides on the left, opens on a click, can't dock top, bottom or
        /// fill, and has no close button.
        /// </summary>
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel_Menu;
        /// <summary>
        /// Same dock options as dockPanel_Menu, but 340 wide and with its own layout GUID.
        /// </summary>
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel_Lembretes;
        /// <summary>
        /// This panel also hides its auto-hide button, so it can't be pinned open.
        /// </summary>
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel_Chat;
        /// <summary>
        /// Content of dockPanel_Chat, holding only uscChat_Painel.
        /// </summary>
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer_Chat;
        internal BriveVan.Chat.uscChat_Painel uscChat_Painel;
        /// <summary>
        /// Bound to this form with hideContainerLeft as its auto-hide strip. MouseClick opens
        /// hidden panels on a click rather than on hover, and TopZIndexControls keeps the ribbon
        /// and status bar above docked panels.
        /// </summary>
        internal DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Holds the three left panels in the order menu, reminders, chat, on a light grey
        /// background.
        /// </summary>
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        /// <summary>
        /// This ticks every 1500 ms once enabled. Enabled is not set, so it starts stopped.
        /// </summary>
        internal System.Windows.Forms.Timer timerDiagnostico_Pool;
        /// <summary>
        /// Links the control panel, users and groups, and password items, and is bound to
        /// ribbonPrincipal.
        /// </summary>
        internal DevExpress.XtraBars.Ribbon.RadialMenu radialMenu_Opcoes;
        /// <summary>
        /// Child forms open as tabs, each with its own close button.
        /// </summary>
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager_TabManager;
        /// <summary>
        /// Also created outside the components container.
        /// </summary>
        internal System.ComponentModel.BackgroundWorker backgroundWorker_Sessao;
        /// <summary>
        /// Holds the five menu buttons declared below it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Menu_Opcoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Fechar;
        /// <summary>
        /// A CheckButton keeps a pressed or released state between clicks, unlike the SimpleButtons
        /// beside it. All five draw a 16 by 16 SVG above their text.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton checkButton_Menu_Buscar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Expandir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Recolher;
    /// <summary>
    /// Centred ring animation on a transparent background.
    /// </summary>
    internal DevExpress.XtraWaitForm.ProgressPanel progressPanel_Menu;
    /// <summary>
    /// Built with this form as parent and WaitForm_Aguarde as its wait form, with ClosingDelay set
    /// to 500 ms.
    /// </summary>
    internal DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager_Principal;
        /// <summary>
        /// Created inside the components container.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        /// <summary>
        /// Images are looked up by the keys "open" and "actions_folderclose".
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection_TreeList;
    }
}
