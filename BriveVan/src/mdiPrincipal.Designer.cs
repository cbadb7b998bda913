namespace BriveVan
{
    public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( mdiPrincipal ) );
            this.navbarImageListLarge = new System.Windows.Forms.ImageList( this.components );
            this.navbarImageList = new System.Windows.Forms.ImageList( this.components );
            this.ribbonPrincipal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection( this.components );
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
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection( this.components );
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
            this.toolTipController1 = new DevExpress.Utils.ToolTipController( this.components );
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
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager( this.components );
            this.radialMenu_Opcoes = new DevExpress.XtraBars.Ribbon.RadialMenu( this.components );
            this.xtraTabbedMdiManager_TabManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager( this.components );
            this.backgroundWorker_Menu = new System.ComponentModel.BackgroundWorker();
            this.timerSessao = new System.Windows.Forms.Timer( this.components );
            this.timerDiagnostico_Pool = new System.Windows.Forms.Timer( this.components );
            this.backgroundWorker_Sessao = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager_Principal = new DevExpress.XtraSplashScreen.SplashScreenManager( this, typeof( BriveVan._Util.WaitForm_Aguarde ), true, true );
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios( this.components );
            this.svgImageCollection_TreeList = new DevExpress.Utils.SvgImageCollection( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonPrincipal ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageCollection ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemProgressBar_Trabalho_Progresso ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageCollectionLarge ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemPictureEdit1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemTextEdit1 ) ).BeginInit();
            this.controlContainer1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.treeList_Menu ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.panelControl_Menu_Opcoes ) ).BeginInit();
            this.panelControl_Menu_Opcoes.SuspendLayout();
            this.controlContainer_Lembretes.SuspendLayout();
            this.hideContainerLeft.SuspendLayout();
            this.dockPanel_Menu.SuspendLayout();
            this.dockPanel_Lembretes.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dockManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.radialMenu_Opcoes ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.xtraTabbedMdiManager_TabManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.svgImageCollection_TreeList ) ).BeginInit();
            this.SuspendLayout();
            // 
            // navbarImageListLarge
            // 
            this.navbarImageListLarge.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "navbarImageListLarge.ImageStream" ) ) );
            this.navbarImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.navbarImageListLarge.Images.SetKeyName( 0, "Mail_16x16.png" );
            this.navbarImageListLarge.Images.SetKeyName( 1, "Organizer_16x16.png" );
            // 
            // navbarImageList
            // 
            this.navbarImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "navbarImageList.ImageStream" ) ) );
            this.navbarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.navbarImageList.Images.SetKeyName( 0, "Inbox_16x16.png" );
            this.navbarImageList.Images.SetKeyName( 1, "Outbox_16x16.png" );
            this.navbarImageList.Images.SetKeyName( 2, "Drafts_16x16.png" );
            this.navbarImageList.Images.SetKeyName( 3, "Trash_16x16.png" );
            this.navbarImageList.Images.SetKeyName( 4, "Calendar_16x16.png" );
            this.navbarImageList.Images.SetKeyName( 5, "Tasks_16x16.png" );
            // 
            // ribbonPrincipal
            // 
            resources.ApplyResources( this.ribbonPrincipal, "ribbonPrincipal" );
            resources.ApplyResources( this.ribbonPrincipal.ApplicationButtonImageOptions, "ribbonPrincipal.ApplicationButtonImageOptions" );
            this.ribbonPrincipal.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding( 0, 2, 30, 2 );
            this.ribbonPrincipal.EmptyAreaImageOptions.SvgImage = BriveVan.Properties.Resources.CALTARIX_Full_Rect_Color1;
            this.ribbonPrincipal.EmptyAreaImageOptions.SvgImageSize = new System.Drawing.Size( 175, 40 );
            this.ribbonPrincipal.ExpandCollapseItem.Id = 0;
            resources.ApplyResources( this.ribbonPrincipal.ExpandCollapseItem.ImageOptions, "ribbonPrincipal.ExpandCollapseItem.ImageOptions" );
            resources.ApplyResources( this.ribbonPrincipal.ExpandCollapseItem, "ribbonPrincipal.ExpandCollapseItem" );
            this.ribbonPrincipal.Images = this.ribbonImageCollection;
            this.ribbonPrincipal.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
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
            this.barButtonItem_Financeiro_Extrato} );
            this.ribbonPrincipal.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonPrincipal.MaxItemId = 104;
            this.ribbonPrincipal.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbonPrincipal.Name = "ribbonPrincipal";
            this.ribbonPrincipal.PageHeaderItemLinks.Add( this.barMdiChildrenListItem_Filhos );
            this.ribbonPrincipal.PageHeaderItemLinks.Add( this.ribbonPrincipal.ExpandCollapseItem );
            this.ribbonPrincipal.Pages.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Inicio,
            this.helpRibbonPage,
            this.ribbonPage_Tema} );
            this.ribbonPrincipal.QuickToolbarItemLinks.Add( this.barSubItem_Menu_Completo );
            this.ribbonPrincipal.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemProgressBar_Trabalho_Progresso,
            this.repositoryItemTextEdit1} );
            this.ribbonPrincipal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.TabletOfficeSkinText;
            this.ribbonPrincipal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPrincipal.ShowToolbarCustomizeItem = false;
            this.ribbonPrincipal.StatusBar = this.ribbonStatusBar;
            this.ribbonPrincipal.Toolbar.ShowCustomizeItem = false;
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ( (DevExpress.Utils.ImageCollectionStreamer)( resources.GetObject( "ribbonImageCollection.ImageStream" ) ) );
            this.ribbonImageCollection.Images.SetKeyName( 0, "Ribbon_New_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 1, "Ribbon_Open_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 2, "Ribbon_Close_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 3, "Ribbon_Find_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 4, "Ribbon_Save_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 5, "Ribbon_SaveAs_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 6, "Ribbon_Exit_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 7, "Ribbon_Content_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 8, "Ribbon_Info_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 9, "Ribbon_Bold_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 10, "Ribbon_Italic_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 11, "Ribbon_Underline_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 12, "Ribbon_AlignLeft_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 13, "Ribbon_AlignCenter_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 14, "Ribbon_AlignRight_16x16.png" );
            this.ribbonImageCollection.Images.SetKeyName( 15, "HOMO_Usuario_16x16.png" );
            this.ribbonImageCollection.InsertGalleryImage( "database_16x16.png", "images/data/database_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage( "images/data/database_16x16.png" ), 16 );
            this.ribbonImageCollection.Images.SetKeyName( 16, "database_16x16.png" );
            this.ribbonImageCollection.InsertGalleryImage( "home_16x16.png", "images/navigation/home_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage( "images/navigation/home_16x16.png" ), 17 );
            this.ribbonImageCollection.Images.SetKeyName( 17, "home_16x16.png" );
            // 
            // iAbout
            // 
            resources.ApplyResources( this.iAbout, "iAbout" );
            this.iAbout.Id = 24;
            resources.ApplyResources( this.iAbout.ImageOptions, "iAbout.ImageOptions" );
            this.iAbout.Name = "iAbout";
            // 
            // barStaticItem_Filial
            // 
            resources.ApplyResources( this.barStaticItem_Filial, "barStaticItem_Filial" );
            this.barStaticItem_Filial.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem_Filial.Id = 31;
            resources.ApplyResources( this.barStaticItem_Filial.ImageOptions, "barStaticItem_Filial.ImageOptions" );
            resources.ApplyResources( this.barStaticItem_Filial.ItemAppearance.Normal, "barStaticItem_Filial.ItemAppearance.Normal" );
            this.barStaticItem_Filial.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem_Filial.Name = "barStaticItem_Filial";
            this.barStaticItem_Filial.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barMdiChildrenListItem_Filhos
            // 
            resources.ApplyResources( this.barMdiChildrenListItem_Filhos, "barMdiChildrenListItem_Filhos" );
            this.barMdiChildrenListItem_Filhos.Id = 64;
            resources.ApplyResources( this.barMdiChildrenListItem_Filhos.ImageOptions, "barMdiChildrenListItem_Filhos.ImageOptions" );
            this.barMdiChildrenListItem_Filhos.Name = "barMdiChildrenListItem_Filhos";
            // 
            // barButtonItem_Painel_Controle
            // 
            resources.ApplyResources( this.barButtonItem_Painel_Controle, "barButtonItem_Painel_Controle" );
            this.barButtonItem_Painel_Controle.Id = 6;
            resources.ApplyResources( this.barButtonItem_Painel_Controle.ImageOptions, "barButtonItem_Painel_Controle.ImageOptions" );
            this.barButtonItem_Painel_Controle.Name = "barButtonItem_Painel_Controle";
            this.barButtonItem_Painel_Controle.Tag = "07da460e-c742-483b-9ec3-34456484f001";
            // 
            // barButtonItem_Sair
            // 
            resources.ApplyResources( this.barButtonItem_Sair, "barButtonItem_Sair" );
            this.barButtonItem_Sair.Id = 7;
            resources.ApplyResources( this.barButtonItem_Sair.ImageOptions, "barButtonItem_Sair.ImageOptions" );
            this.barButtonItem_Sair.Name = "barButtonItem_Sair";
            // 
            // barButtonItem_Usuarios_Grupos
            // 
            resources.ApplyResources( this.barButtonItem_Usuarios_Grupos, "barButtonItem_Usuarios_Grupos" );
            this.barButtonItem_Usuarios_Grupos.Id = 8;
            resources.ApplyResources( this.barButtonItem_Usuarios_Grupos.ImageOptions, "barButtonItem_Usuarios_Grupos.ImageOptions" );
            this.barButtonItem_Usuarios_Grupos.Name = "barButtonItem_Usuarios_Grupos";
            this.barButtonItem_Usuarios_Grupos.Tag = "b4b40491-3ce7-431b-acfb-1edcf2bfcc2f";
            // 
            // barButtonItem_Alterar_Senha
            // 
            resources.ApplyResources( this.barButtonItem_Alterar_Senha, "barButtonItem_Alterar_Senha" );
            this.barButtonItem_Alterar_Senha.Id = 9;
            resources.ApplyResources( this.barButtonItem_Alterar_Senha.ImageOptions, "barButtonItem_Alterar_Senha.ImageOptions" );
            this.barButtonItem_Alterar_Senha.Name = "barButtonItem_Alterar_Senha";
            // 
            // barButtonItem_Visualizar_PDF
            // 
            resources.ApplyResources( this.barButtonItem_Visualizar_PDF, "barButtonItem_Visualizar_PDF" );
            this.barButtonItem_Visualizar_PDF.Id = 10;
            resources.ApplyResources( this.barButtonItem_Visualizar_PDF.ImageOptions, "barButtonItem_Visualizar_PDF.ImageOptions" );
            this.barButtonItem_Visualizar_PDF.Name = "barButtonItem_Visualizar_PDF";
            // 
            // barStaticItem_Usuario
            // 
            resources.ApplyResources( this.barStaticItem_Usuario, "barStaticItem_Usuario" );
            this.barStaticItem_Usuario.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem_Usuario.CategoryGuid = new System.Guid( "6ffddb2b-9015-4d97-a4c1-91613e0ef537" );
            this.barStaticItem_Usuario.Id = 12;
            resources.ApplyResources( this.barStaticItem_Usuario.ImageOptions, "barStaticItem_Usuario.ImageOptions" );
            this.barStaticItem_Usuario.Name = "barStaticItem_Usuario";
            this.barStaticItem_Usuario.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barStaticItem_Diagnostico_Pool
            // 
            resources.ApplyResources( this.barStaticItem_Diagnostico_Pool, "barStaticItem_Diagnostico_Pool" );
            this.barStaticItem_Diagnostico_Pool.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem_Diagnostico_Pool.Id = 102;
            resources.ApplyResources( this.barStaticItem_Diagnostico_Pool.ImageOptions, "barStaticItem_Diagnostico_Pool.ImageOptions" );
            this.barStaticItem_Diagnostico_Pool.Name = "barStaticItem_Diagnostico_Pool";
            // 
            // barButtonItem_BI_Dashboards
            // 
            resources.ApplyResources( this.barButtonItem_BI_Dashboards, "barButtonItem_BI_Dashboards" );
            this.barButtonItem_BI_Dashboards.Id = 3;
            resources.ApplyResources( this.barButtonItem_BI_Dashboards.ImageOptions, "barButtonItem_BI_Dashboards.ImageOptions" );
            this.barButtonItem_BI_Dashboards.Name = "barButtonItem_BI_Dashboards";
            // 
            // barButtonItem_Alterar_Filial
            // 
            resources.ApplyResources( this.barButtonItem_Alterar_Filial, "barButtonItem_Alterar_Filial" );
            this.barButtonItem_Alterar_Filial.Id = 7;
            resources.ApplyResources( this.barButtonItem_Alterar_Filial.ImageOptions, "barButtonItem_Alterar_Filial.ImageOptions" );
            this.barButtonItem_Alterar_Filial.Name = "barButtonItem_Alterar_Filial";
            // 
            // barButtonItem_BI_Pivot
            // 
            resources.ApplyResources( this.barButtonItem_BI_Pivot, "barButtonItem_BI_Pivot" );
            this.barButtonItem_BI_Pivot.Id = 1;
            resources.ApplyResources( this.barButtonItem_BI_Pivot.ImageOptions, "barButtonItem_BI_Pivot.ImageOptions" );
            this.barButtonItem_BI_Pivot.Name = "barButtonItem_BI_Pivot";
            this.barButtonItem_BI_Pivot.Tag = "d6614aba-8e79-45e4-8560-6b26cce0c8d3";
            // 
            // barButtonItem_Menu
            // 
            resources.ApplyResources( this.barButtonItem_Menu, "barButtonItem_Menu" );
            this.barButtonItem_Menu.Id = 9;
            resources.ApplyResources( this.barButtonItem_Menu.ImageOptions, "barButtonItem_Menu.ImageOptions" );
            this.barButtonItem_Menu.Name = "barButtonItem_Menu";
            // 
            // barEditItem_Trabalho_Progresso
            // 
            resources.ApplyResources( this.barEditItem_Trabalho_Progresso, "barEditItem_Trabalho_Progresso" );
            this.barEditItem_Trabalho_Progresso.Edit = this.repositoryItemProgressBar_Trabalho_Progresso;
            this.barEditItem_Trabalho_Progresso.Id = 13;
            resources.ApplyResources( this.barEditItem_Trabalho_Progresso.ImageOptions, "barEditItem_Trabalho_Progresso.ImageOptions" );
            this.barEditItem_Trabalho_Progresso.Name = "barEditItem_Trabalho_Progresso";
            this.barEditItem_Trabalho_Progresso.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar_Trabalho_Progresso
            // 
            resources.ApplyResources( this.repositoryItemProgressBar_Trabalho_Progresso, "repositoryItemProgressBar_Trabalho_Progresso" );
            this.repositoryItemProgressBar_Trabalho_Progresso.EndColor = System.Drawing.Color.LightCoral;
            this.repositoryItemProgressBar_Trabalho_Progresso.Name = "repositoryItemProgressBar_Trabalho_Progresso";
            this.repositoryItemProgressBar_Trabalho_Progresso.ShowTitle = true;
            this.repositoryItemProgressBar_Trabalho_Progresso.StartColor = System.Drawing.Color.LightCoral;
            // 
            // barStaticItem_Trabalho_Titulo
            // 
            resources.ApplyResources( this.barStaticItem_Trabalho_Titulo, "barStaticItem_Trabalho_Titulo" );
            this.barStaticItem_Trabalho_Titulo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem_Trabalho_Titulo.Id = 16;
            resources.ApplyResources( this.barStaticItem_Trabalho_Titulo.ImageOptions, "barStaticItem_Trabalho_Titulo.ImageOptions" );
            this.barStaticItem_Trabalho_Titulo.ItemInMenuAppearance.Normal.BorderColor = System.Drawing.Color.DarkRed;
            this.barStaticItem_Trabalho_Titulo.ItemInMenuAppearance.Normal.Options.UseBorderColor = true;
            this.barStaticItem_Trabalho_Titulo.Name = "barStaticItem_Trabalho_Titulo";
            this.barStaticItem_Trabalho_Titulo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_Projetos
            // 
            resources.ApplyResources( this.barButtonItem_Projetos, "barButtonItem_Projetos" );
            this.barButtonItem_Projetos.Id = 18;
            resources.ApplyResources( this.barButtonItem_Projetos.ImageOptions, "barButtonItem_Projetos.ImageOptions" );
            this.barButtonItem_Projetos.Name = "barButtonItem_Projetos";
            this.barButtonItem_Projetos.Tag = "EB0AAD4E-FFC8-472D-960D-FF7F9DDF20C8";
            // 
            // barButtonItem_Email
            // 
            resources.ApplyResources( this.barButtonItem_Email, "barButtonItem_Email" );
            this.barButtonItem_Email.Id = 19;
            resources.ApplyResources( this.barButtonItem_Email.ImageOptions, "barButtonItem_Email.ImageOptions" );
            this.barButtonItem_Email.Name = "barButtonItem_Email";
            // 
            // barButtonItem_Contatos_Ramais
            // 
            resources.ApplyResources( this.barButtonItem_Contatos_Ramais, "barButtonItem_Contatos_Ramais" );
            this.barButtonItem_Contatos_Ramais.Id = 20;
            resources.ApplyResources( this.barButtonItem_Contatos_Ramais.ImageOptions, "barButtonItem_Contatos_Ramais.ImageOptions" );
            this.barButtonItem_Contatos_Ramais.Name = "barButtonItem_Contatos_Ramais";
            // 
            // barButtonItem_Portal
            // 
            resources.ApplyResources( this.barButtonItem_Portal, "barButtonItem_Portal" );
            this.barButtonItem_Portal.Id = 21;
            resources.ApplyResources( this.barButtonItem_Portal.ImageOptions, "barButtonItem_Portal.ImageOptions" );
            this.barButtonItem_Portal.Name = "barButtonItem_Portal";
            this.barButtonItem_Portal.Tag = "3CFC293E-FCA9-484F-B8D2-D429E1C464B4";
            // 
            // barButtonItem_Acesso_Remoto
            // 
            resources.ApplyResources( this.barButtonItem_Acesso_Remoto, "barButtonItem_Acesso_Remoto" );
            this.barButtonItem_Acesso_Remoto.Id = 22;
            resources.ApplyResources( this.barButtonItem_Acesso_Remoto.ImageOptions, "barButtonItem_Acesso_Remoto.ImageOptions" );
            this.barButtonItem_Acesso_Remoto.Name = "barButtonItem_Acesso_Remoto";
            // 
            // barButtonItem_Bom_DIa
            // 
            resources.ApplyResources( this.barButtonItem_Bom_DIa, "barButtonItem_Bom_DIa" );
            this.barButtonItem_Bom_DIa.Id = 25;
            resources.ApplyResources( this.barButtonItem_Bom_DIa.ImageOptions, "barButtonItem_Bom_DIa.ImageOptions" );
            this.barButtonItem_Bom_DIa.Name = "barButtonItem_Bom_DIa";
            this.barButtonItem_Bom_DIa.Tag = "e703810e-a449-412f-b931-c677ec447444";
            // 
            // barSubItem_Menu_Completo
            // 
            resources.ApplyResources( this.barSubItem_Menu_Completo, "barSubItem_Menu_Completo" );
            this.barSubItem_Menu_Completo.Id = 26;
            resources.ApplyResources( this.barSubItem_Menu_Completo.ImageOptions, "barSubItem_Menu_Completo.ImageOptions" );
            this.barSubItem_Menu_Completo.Name = "barSubItem_Menu_Completo";
            this.barSubItem_Menu_Completo.ShowMenuCaption = true;
            this.barSubItem_Menu_Completo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItem_Avancado
            // 
            resources.ApplyResources( this.barSubItem_Avancado, "barSubItem_Avancado" );
            this.barSubItem_Avancado.Id = 40;
            resources.ApplyResources( this.barSubItem_Avancado.ImageOptions, "barSubItem_Avancado.ImageOptions" );
            this.barSubItem_Avancado.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Liberacao_Bloqueios),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Alterar_Senha),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Alterar_Filial),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Usuarios_Grupos),
            new DevExpress.XtraBars.LinkPersistInfo(this.skinBarSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Servidor2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Logoff)} );
            this.barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Liberacao_Bloqueios
            // 
            resources.ApplyResources( this.barButtonItem_Liberacao_Bloqueios, "barButtonItem_Liberacao_Bloqueios" );
            this.barButtonItem_Liberacao_Bloqueios.Id = 41;
            resources.ApplyResources( this.barButtonItem_Liberacao_Bloqueios.ImageOptions, "barButtonItem_Liberacao_Bloqueios.ImageOptions" );
            this.barButtonItem_Liberacao_Bloqueios.Name = "barButtonItem_Liberacao_Bloqueios";
            this.barButtonItem_Liberacao_Bloqueios.Tag = "35269abf-a72d-4ddd-9e95-34303c2c4cb9";
            // 
            // skinBarSubItem1
            // 
            resources.ApplyResources( this.skinBarSubItem1, "skinBarSubItem1" );
            this.skinBarSubItem1.AllowSerializeChildren = DevExpress.Utils.DefaultBoolean.False;
            this.skinBarSubItem1.Id = 42;
            resources.ApplyResources( this.skinBarSubItem1.ImageOptions, "skinBarSubItem1.ImageOptions" );
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // barButtonItem_Servidor2
            // 
            resources.ApplyResources( this.barButtonItem_Servidor2, "barButtonItem_Servidor2" );
            this.barButtonItem_Servidor2.Id = 96;
            resources.ApplyResources( this.barButtonItem_Servidor2.ImageOptions, "barButtonItem_Servidor2.ImageOptions" );
            this.barButtonItem_Servidor2.Name = "barButtonItem_Servidor2";
            // 
            // barButtonItem_Logoff
            // 
            resources.ApplyResources( this.barButtonItem_Logoff, "barButtonItem_Logoff" );
            this.barButtonItem_Logoff.Id = 95;
            resources.ApplyResources( this.barButtonItem_Logoff.ImageOptions, "barButtonItem_Logoff.ImageOptions" );
            this.barButtonItem_Logoff.Name = "barButtonItem_Logoff";
            // 
            // barSubItem_Cadastros
            // 
            resources.ApplyResources( this.barSubItem_Cadastros, "barSubItem_Cadastros" );
            this.barSubItem_Cadastros.Id = 48;
            resources.ApplyResources( this.barSubItem_Cadastros.ImageOptions, "barSubItem_Cadastros.ImageOptions" );
            this.barSubItem_Cadastros.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Produtos),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Clientes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Fornecedores),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Transportadoras),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Funcionarios),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastros_Vendedores)} );
            this.barSubItem_Cadastros.Name = "barSubItem_Cadastros";
            // 
            // barHeaderItem5
            // 
            resources.ApplyResources( this.barHeaderItem5, "barHeaderItem5" );
            this.barHeaderItem5.Id = 85;
            resources.ApplyResources( this.barHeaderItem5.ImageOptions, "barHeaderItem5.ImageOptions" );
            this.barHeaderItem5.Name = "barHeaderItem5";
            // 
            // barButtonItem_Cadastros_Produtos
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Produtos, "barButtonItem_Cadastros_Produtos" );
            this.barButtonItem_Cadastros_Produtos.Id = 62;
            resources.ApplyResources( this.barButtonItem_Cadastros_Produtos.ImageOptions, "barButtonItem_Cadastros_Produtos.ImageOptions" );
            this.barButtonItem_Cadastros_Produtos.Name = "barButtonItem_Cadastros_Produtos";
            this.barButtonItem_Cadastros_Produtos.Tag = "C714EDE8-4463-4E3F-BFCD-2C5215427267";
            // 
            // barButtonItem_Cadastros_Clientes
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Clientes, "barButtonItem_Cadastros_Clientes" );
            this.barButtonItem_Cadastros_Clientes.Id = 61;
            resources.ApplyResources( this.barButtonItem_Cadastros_Clientes.ImageOptions, "barButtonItem_Cadastros_Clientes.ImageOptions" );
            this.barButtonItem_Cadastros_Clientes.Name = "barButtonItem_Cadastros_Clientes";
            this.barButtonItem_Cadastros_Clientes.Tag = "F672E0FC-CC22-4B28-865A-A928DF9E86E2";
            // 
            // barButtonItem_Cadastros_Fornecedores
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Fornecedores, "barButtonItem_Cadastros_Fornecedores" );
            this.barButtonItem_Cadastros_Fornecedores.Id = 66;
            resources.ApplyResources( this.barButtonItem_Cadastros_Fornecedores.ImageOptions, "barButtonItem_Cadastros_Fornecedores.ImageOptions" );
            this.barButtonItem_Cadastros_Fornecedores.Name = "barButtonItem_Cadastros_Fornecedores";
            this.barButtonItem_Cadastros_Fornecedores.Tag = "BF4B1C85-5671-4697-8242-0AE4FF4147C7";
            // 
            // barButtonItem_Cadastros_Transportadoras
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Transportadoras, "barButtonItem_Cadastros_Transportadoras" );
            this.barButtonItem_Cadastros_Transportadoras.Id = 68;
            resources.ApplyResources( this.barButtonItem_Cadastros_Transportadoras.ImageOptions, "barButtonItem_Cadastros_Transportadoras.ImageOptions" );
            this.barButtonItem_Cadastros_Transportadoras.Name = "barButtonItem_Cadastros_Transportadoras";
            this.barButtonItem_Cadastros_Transportadoras.Tag = "30A45DCD-267C-4FC1-9CCC-CBDBD3933250";
            // 
            // barButtonItem_Cadastros_Funcionarios
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Funcionarios, "barButtonItem_Cadastros_Funcionarios" );
            this.barButtonItem_Cadastros_Funcionarios.Id = 67;
            resources.ApplyResources( this.barButtonItem_Cadastros_Funcionarios.ImageOptions, "barButtonItem_Cadastros_Funcionarios.ImageOptions" );
            this.barButtonItem_Cadastros_Funcionarios.Name = "barButtonItem_Cadastros_Funcionarios";
            this.barButtonItem_Cadastros_Funcionarios.Tag = "8AD5564F-B30C-4D7B-97F7-3037953E8888";
            // 
            // barButtonItem_Cadastros_Vendedores
            // 
            resources.ApplyResources( this.barButtonItem_Cadastros_Vendedores, "barButtonItem_Cadastros_Vendedores" );
            this.barButtonItem_Cadastros_Vendedores.Id = 69;
            resources.ApplyResources( this.barButtonItem_Cadastros_Vendedores.ImageOptions, "barButtonItem_Cadastros_Vendedores.ImageOptions" );
            this.barButtonItem_Cadastros_Vendedores.Name = "barButtonItem_Cadastros_Vendedores";
            this.barButtonItem_Cadastros_Vendedores.Tag = "51471F8A-6B04-4FB3-8368-0812075644A8";
            // 
            // barSubItem_Vendas
            // 
            resources.ApplyResources( this.barSubItem_Vendas, "barSubItem_Vendas" );
            this.barSubItem_Vendas.Id = 49;
            resources.ApplyResources( this.barSubItem_Vendas.ImageOptions, "barSubItem_Vendas.ImageOptions" );
            this.barSubItem_Vendas.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Vendas_Fluxo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Vendas_Liberacao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Servico_Manutencao)} );
            this.barSubItem_Vendas.Name = "barSubItem_Vendas";
            // 
            // barHeaderItem2
            // 
            resources.ApplyResources( this.barHeaderItem2, "barHeaderItem2" );
            this.barHeaderItem2.Id = 81;
            resources.ApplyResources( this.barHeaderItem2.ImageOptions, "barHeaderItem2.ImageOptions" );
            this.barHeaderItem2.Name = "barHeaderItem2";
            // 
            // barButtonItem_Vendas_Fluxo
            // 
            resources.ApplyResources( this.barButtonItem_Vendas_Fluxo, "barButtonItem_Vendas_Fluxo" );
            this.barButtonItem_Vendas_Fluxo.Id = 73;
            resources.ApplyResources( this.barButtonItem_Vendas_Fluxo.ImageOptions, "barButtonItem_Vendas_Fluxo.ImageOptions" );
            this.barButtonItem_Vendas_Fluxo.Name = "barButtonItem_Vendas_Fluxo";
            this.barButtonItem_Vendas_Fluxo.Tag = "533210B1-C91B-4030-99D0-5954CFC3D60C";
            // 
            // barButtonItem_Vendas_Liberacao
            // 
            resources.ApplyResources( this.barButtonItem_Vendas_Liberacao, "barButtonItem_Vendas_Liberacao" );
            this.barButtonItem_Vendas_Liberacao.Id = 74;
            resources.ApplyResources( this.barButtonItem_Vendas_Liberacao.ImageOptions, "barButtonItem_Vendas_Liberacao.ImageOptions" );
            this.barButtonItem_Vendas_Liberacao.Name = "barButtonItem_Vendas_Liberacao";
            this.barButtonItem_Vendas_Liberacao.Tag = "AB94E420-DC40-4AD9-A82B-992199CE986E";
            // 
            // barHeaderItem1
            // 
            resources.ApplyResources( this.barHeaderItem1, "barHeaderItem1" );
            this.barHeaderItem1.Id = 80;
            resources.ApplyResources( this.barHeaderItem1.ImageOptions, "barHeaderItem1.ImageOptions" );
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // barButtonItem_Servico_Manutencao
            // 
            resources.ApplyResources( this.barButtonItem_Servico_Manutencao, "barButtonItem_Servico_Manutencao" );
            this.barButtonItem_Servico_Manutencao.Id = 82;
            resources.ApplyResources( this.barButtonItem_Servico_Manutencao.ImageOptions, "barButtonItem_Servico_Manutencao.ImageOptions" );
            this.barButtonItem_Servico_Manutencao.Name = "barButtonItem_Servico_Manutencao";
            this.barButtonItem_Servico_Manutencao.Tag = "FC97F653-E289-497D-A667-1A8C41C39D8E";
            // 
            // barSubItem_Compras
            // 
            resources.ApplyResources( this.barSubItem_Compras, "barSubItem_Compras" );
            this.barSubItem_Compras.Id = 50;
            resources.ApplyResources( this.barSubItem_Compras.ImageOptions, "barSubItem_Compras.ImageOptions" );
            this.barSubItem_Compras.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Pedido),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Requisicoes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Compras_Cotacoes)} );
            this.barSubItem_Compras.Name = "barSubItem_Compras";
            // 
            // barHeaderItem4
            // 
            resources.ApplyResources( this.barHeaderItem4, "barHeaderItem4" );
            this.barHeaderItem4.Id = 84;
            resources.ApplyResources( this.barHeaderItem4.ImageOptions, "barHeaderItem4.ImageOptions" );
            this.barHeaderItem4.Name = "barHeaderItem4";
            // 
            // barButtonItem_Compras_Pedido
            // 
            resources.ApplyResources( this.barButtonItem_Compras_Pedido, "barButtonItem_Compras_Pedido" );
            this.barButtonItem_Compras_Pedido.Id = 70;
            resources.ApplyResources( this.barButtonItem_Compras_Pedido.ImageOptions, "barButtonItem_Compras_Pedido.ImageOptions" );
            this.barButtonItem_Compras_Pedido.Name = "barButtonItem_Compras_Pedido";
            this.barButtonItem_Compras_Pedido.Tag = "FF7F4DB9-B1CD-4B5C-AB05-F6DB00FE12F6";
            // 
            // barButtonItem_Compras_Requisicoes
            // 
            resources.ApplyResources( this.barButtonItem_Compras_Requisicoes, "barButtonItem_Compras_Requisicoes" );
            this.barButtonItem_Compras_Requisicoes.Id = 71;
            resources.ApplyResources( this.barButtonItem_Compras_Requisicoes.ImageOptions, "barButtonItem_Compras_Requisicoes.ImageOptions" );
            this.barButtonItem_Compras_Requisicoes.Name = "barButtonItem_Compras_Requisicoes";
            this.barButtonItem_Compras_Requisicoes.Tag = "34DCF3E7-3BFD-4E26-AC0F-7A0A825D82B4";
            // 
            // barButtonItem_Compras_Cotacoes
            // 
            resources.ApplyResources( this.barButtonItem_Compras_Cotacoes, "barButtonItem_Compras_Cotacoes" );
            this.barButtonItem_Compras_Cotacoes.Id = 72;
            resources.ApplyResources( this.barButtonItem_Compras_Cotacoes.ImageOptions, "barButtonItem_Compras_Cotacoes.ImageOptions" );
            this.barButtonItem_Compras_Cotacoes.Name = "barButtonItem_Compras_Cotacoes";
            this.barButtonItem_Compras_Cotacoes.Tag = "E8929EB6-9FEF-4728-B97D-85E28BF4322B";
            // 
            // barSubItem_Manufatura
            // 
            resources.ApplyResources( this.barSubItem_Manufatura, "barSubItem_Manufatura" );
            this.barSubItem_Manufatura.Id = 51;
            resources.ApplyResources( this.barSubItem_Manufatura.ImageOptions, "barSubItem_Manufatura.ImageOptions" );
            this.barSubItem_Manufatura.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Producao_Manutencao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Producao_Ficha)} );
            this.barSubItem_Manufatura.Name = "barSubItem_Manufatura";
            // 
            // barHeaderItem7
            // 
            resources.ApplyResources( this.barHeaderItem7, "barHeaderItem7" );
            this.barHeaderItem7.Id = 91;
            resources.ApplyResources( this.barHeaderItem7.ImageOptions, "barHeaderItem7.ImageOptions" );
            this.barHeaderItem7.Name = "barHeaderItem7";
            // 
            // barButtonItem_Producao_Manutencao
            // 
            resources.ApplyResources( this.barButtonItem_Producao_Manutencao, "barButtonItem_Producao_Manutencao" );
            this.barButtonItem_Producao_Manutencao.Id = 86;
            resources.ApplyResources( this.barButtonItem_Producao_Manutencao.ImageOptions, "barButtonItem_Producao_Manutencao.ImageOptions" );
            this.barButtonItem_Producao_Manutencao.Name = "barButtonItem_Producao_Manutencao";
            this.barButtonItem_Producao_Manutencao.Tag = "9EDBAD67-85DD-45A2-B2BB-AC03EFA56EDA";
            // 
            // barButtonItem_Producao_Ficha
            // 
            resources.ApplyResources( this.barButtonItem_Producao_Ficha, "barButtonItem_Producao_Ficha" );
            this.barButtonItem_Producao_Ficha.Id = 87;
            resources.ApplyResources( this.barButtonItem_Producao_Ficha.ImageOptions, "barButtonItem_Producao_Ficha.ImageOptions" );
            this.barButtonItem_Producao_Ficha.Name = "barButtonItem_Producao_Ficha";
            this.barButtonItem_Producao_Ficha.Tag = "34E2C4F3-5C01-47F6-A1B4-BE6BDA578CA6";
            // 
            // barSubItem_Financeiro
            // 
            resources.ApplyResources( this.barSubItem_Financeiro, "barSubItem_Financeiro" );
            this.barSubItem_Financeiro.Id = 52;
            resources.ApplyResources( this.barSubItem_Financeiro.ImageOptions, "barSubItem_Financeiro.ImageOptions" );
            this.barSubItem_Financeiro.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Manutencao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Extrato),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Financeiro_Fluxo)} );
            this.barSubItem_Financeiro.Name = "barSubItem_Financeiro";
            // 
            // barHeaderItem8
            // 
            resources.ApplyResources( this.barHeaderItem8, "barHeaderItem8" );
            this.barHeaderItem8.Id = 92;
            resources.ApplyResources( this.barHeaderItem8.ImageOptions, "barHeaderItem8.ImageOptions" );
            this.barHeaderItem8.Name = "barHeaderItem8";
            // 
            // barButtonItem_Financeiro_Manutencao
            // 
            resources.ApplyResources( this.barButtonItem_Financeiro_Manutencao, "barButtonItem_Financeiro_Manutencao" );
            this.barButtonItem_Financeiro_Manutencao.Id = 88;
            resources.ApplyResources( this.barButtonItem_Financeiro_Manutencao.ImageOptions, "barButtonItem_Financeiro_Manutencao.ImageOptions" );
            this.barButtonItem_Financeiro_Manutencao.Name = "barButtonItem_Financeiro_Manutencao";
            this.barButtonItem_Financeiro_Manutencao.Tag = "8A553568-2A2D-4E07-B3E2-BAAEB2CCFE71";
            // 
            // barButtonItem_Financeiro_Extrato
            // 
            resources.ApplyResources( this.barButtonItem_Financeiro_Extrato, "barButtonItem_Financeiro_Extrato" );
            this.barButtonItem_Financeiro_Extrato.Id = 103;
            resources.ApplyResources( this.barButtonItem_Financeiro_Extrato.ImageOptions, "barButtonItem_Financeiro_Extrato.ImageOptions" );
            this.barButtonItem_Financeiro_Extrato.Name = "barButtonItem_Financeiro_Extrato";
            this.barButtonItem_Financeiro_Extrato.Tag = "91a12119-ba66-4dd4-a22c-a361ff69b26d";
            // 
            // barButtonItem_Financeiro_Fluxo
            // 
            resources.ApplyResources( this.barButtonItem_Financeiro_Fluxo, "barButtonItem_Financeiro_Fluxo" );
            this.barButtonItem_Financeiro_Fluxo.Id = 89;
            resources.ApplyResources( this.barButtonItem_Financeiro_Fluxo.ImageOptions, "barButtonItem_Financeiro_Fluxo.ImageOptions" );
            this.barButtonItem_Financeiro_Fluxo.Name = "barButtonItem_Financeiro_Fluxo";
            this.barButtonItem_Financeiro_Fluxo.Tag = "16B0700E-A839-4E2E-8B45-E906D08FCE39";
            // 
            // barSubItem_Favoritos
            // 
            resources.ApplyResources( this.barSubItem_Favoritos, "barSubItem_Favoritos" );
            this.barSubItem_Favoritos.Id = 53;
            resources.ApplyResources( this.barSubItem_Favoritos.ImageOptions, "barSubItem_Favoritos.ImageOptions" );
            this.barSubItem_Favoritos.Name = "barSubItem_Favoritos";
            this.barSubItem_Favoritos.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItem_Faturamento
            // 
            resources.ApplyResources( this.barSubItem_Faturamento, "barSubItem_Faturamento" );
            this.barSubItem_Faturamento.Id = 54;
            resources.ApplyResources( this.barSubItem_Faturamento.ImageOptions, "barSubItem_Faturamento.ImageOptions" );
            this.barSubItem_Faturamento.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Faturamento_Impressao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Faturamento_Manutencao)} );
            this.barSubItem_Faturamento.Name = "barSubItem_Faturamento";
            // 
            // barHeaderItem6
            // 
            resources.ApplyResources( this.barHeaderItem6, "barHeaderItem6" );
            this.barHeaderItem6.Id = 90;
            resources.ApplyResources( this.barHeaderItem6.ImageOptions, "barHeaderItem6.ImageOptions" );
            this.barHeaderItem6.Name = "barHeaderItem6";
            // 
            // barButtonItem_Faturamento_Impressao
            // 
            resources.ApplyResources( this.barButtonItem_Faturamento_Impressao, "barButtonItem_Faturamento_Impressao" );
            this.barButtonItem_Faturamento_Impressao.Id = 63;
            resources.ApplyResources( this.barButtonItem_Faturamento_Impressao.ImageOptions, "barButtonItem_Faturamento_Impressao.ImageOptions" );
            this.barButtonItem_Faturamento_Impressao.Name = "barButtonItem_Faturamento_Impressao";
            this.barButtonItem_Faturamento_Impressao.Tag = "c215bbf9-0737-4ecf-a48e-e5a6084ecaf0";
            // 
            // barButtonItem_Faturamento_Manutencao
            // 
            resources.ApplyResources( this.barButtonItem_Faturamento_Manutencao, "barButtonItem_Faturamento_Manutencao" );
            this.barButtonItem_Faturamento_Manutencao.Id = 78;
            resources.ApplyResources( this.barButtonItem_Faturamento_Manutencao.ImageOptions, "barButtonItem_Faturamento_Manutencao.ImageOptions" );
            this.barButtonItem_Faturamento_Manutencao.Name = "barButtonItem_Faturamento_Manutencao";
            this.barButtonItem_Faturamento_Manutencao.Tag = "DBC3BA8E-4B12-47DE-BD42-337CAA401CFE";
            // 
            // barSubItem11
            // 
            resources.ApplyResources( this.barSubItem11, "barSubItem11" );
            this.barSubItem11.Id = 64;
            resources.ApplyResources( this.barSubItem11.ImageOptions, "barSubItem11.ImageOptions" );
            this.barSubItem11.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Kardex),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Terceiros),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Inventario_Real),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Estoque_Inventario_Apuracao)} );
            this.barSubItem11.Name = "barSubItem11";
            // 
            // barHeaderItem3
            // 
            resources.ApplyResources( this.barHeaderItem3, "barHeaderItem3" );
            this.barHeaderItem3.Id = 83;
            resources.ApplyResources( this.barHeaderItem3.ImageOptions, "barHeaderItem3.ImageOptions" );
            this.barHeaderItem3.Name = "barHeaderItem3";
            // 
            // barButtonItem_Estoque_Kardex
            // 
            resources.ApplyResources( this.barButtonItem_Estoque_Kardex, "barButtonItem_Estoque_Kardex" );
            this.barButtonItem_Estoque_Kardex.Id = 75;
            resources.ApplyResources( this.barButtonItem_Estoque_Kardex.ImageOptions, "barButtonItem_Estoque_Kardex.ImageOptions" );
            this.barButtonItem_Estoque_Kardex.Name = "barButtonItem_Estoque_Kardex";
            this.barButtonItem_Estoque_Kardex.Tag = "6771AC03-3486-43A2-977B-43485E66CCCC";
            // 
            // barButtonItem_Estoque_Terceiros
            // 
            resources.ApplyResources( this.barButtonItem_Estoque_Terceiros, "barButtonItem_Estoque_Terceiros" );
            this.barButtonItem_Estoque_Terceiros.Id = 65;
            resources.ApplyResources( this.barButtonItem_Estoque_Terceiros.ImageOptions, "barButtonItem_Estoque_Terceiros.ImageOptions" );
            this.barButtonItem_Estoque_Terceiros.Name = "barButtonItem_Estoque_Terceiros";
            this.barButtonItem_Estoque_Terceiros.Tag = "76acca6c-2505-4b00-9a62-4d710920dfb3";
            // 
            // barButtonItem_Estoque_Inventario_Real
            // 
            resources.ApplyResources( this.barButtonItem_Estoque_Inventario_Real, "barButtonItem_Estoque_Inventario_Real" );
            this.barButtonItem_Estoque_Inventario_Real.Id = 76;
            resources.ApplyResources( this.barButtonItem_Estoque_Inventario_Real.ImageOptions, "barButtonItem_Estoque_Inventario_Real.ImageOptions" );
            this.barButtonItem_Estoque_Inventario_Real.Name = "barButtonItem_Estoque_Inventario_Real";
            this.barButtonItem_Estoque_Inventario_Real.Tag = "F4FEC575-3EEC-4E54-9C03-0B72D9C9BAEC";
            // 
            // barButtonItem_Estoque_Inventario_Apuracao
            // 
            resources.ApplyResources( this.barButtonItem_Estoque_Inventario_Apuracao, "barButtonItem_Estoque_Inventario_Apuracao" );
            this.barButtonItem_Estoque_Inventario_Apuracao.Id = 77;
            resources.ApplyResources( this.barButtonItem_Estoque_Inventario_Apuracao.ImageOptions, "barButtonItem_Estoque_Inventario_Apuracao.ImageOptions" );
            this.barButtonItem_Estoque_Inventario_Apuracao.Name = "barButtonItem_Estoque_Inventario_Apuracao";
            this.barButtonItem_Estoque_Inventario_Apuracao.Tag = "8E7A34FF-392C-451F-8786-557FF6387E05";
            // 
            // barButtonItem_Lock
            // 
            resources.ApplyResources( this.barButtonItem_Lock, "barButtonItem_Lock" );
            this.barButtonItem_Lock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Lock.Id = 93;
            resources.ApplyResources( this.barButtonItem_Lock.ImageOptions, "barButtonItem_Lock.ImageOptions" );
            this.barButtonItem_Lock.ItemAppearance.Normal.BackColor = System.Drawing.Color.Black;
            this.barButtonItem_Lock.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.barButtonItem_Lock.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barButtonItem_Lock.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barButtonItem_Lock.Name = "barButtonItem_Lock";
            // 
            // barButtonItem_Servidor
            // 
            resources.ApplyResources( this.barButtonItem_Servidor, "barButtonItem_Servidor" );
            this.barButtonItem_Servidor.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Servidor.Id = 94;
            resources.ApplyResources( this.barButtonItem_Servidor.ImageOptions, "barButtonItem_Servidor.ImageOptions" );
            this.barButtonItem_Servidor.Name = "barButtonItem_Servidor";
            // 
            // skinRibbonGalleryBarItem4
            // 
            resources.ApplyResources( this.skinRibbonGalleryBarItem4, "skinRibbonGalleryBarItem4" );
            this.skinRibbonGalleryBarItem4.Id = 98;
            resources.ApplyResources( this.skinRibbonGalleryBarItem4.ImageOptions, "skinRibbonGalleryBarItem4.ImageOptions" );
            this.skinRibbonGalleryBarItem4.Name = "skinRibbonGalleryBarItem4";
            // 
            // skinPaletteRibbonGalleryBarItem2
            // 
            resources.ApplyResources( this.skinPaletteRibbonGalleryBarItem2, "skinPaletteRibbonGalleryBarItem2" );
            this.skinPaletteRibbonGalleryBarItem2.Id = 99;
            resources.ApplyResources( this.skinPaletteRibbonGalleryBarItem2.ImageOptions, "skinPaletteRibbonGalleryBarItem2.ImageOptions" );
            this.skinPaletteRibbonGalleryBarItem2.Name = "skinPaletteRibbonGalleryBarItem2";
            // 
            // skinDropDownButtonItem4
            // 
            resources.ApplyResources( this.skinDropDownButtonItem4, "skinDropDownButtonItem4" );
            this.skinDropDownButtonItem4.Id = 100;
            this.skinDropDownButtonItem4.Name = "skinDropDownButtonItem4";
            // 
            // skinPaletteDropDownButtonItem3
            // 
            resources.ApplyResources( this.skinPaletteDropDownButtonItem3, "skinPaletteDropDownButtonItem3" );
            this.skinPaletteDropDownButtonItem3.Id = 101;
            this.skinPaletteDropDownButtonItem3.Name = "skinPaletteDropDownButtonItem3";
            // 
            // ribbonImageCollectionLarge
            // 
            resources.ApplyResources( this.ribbonImageCollectionLarge, "ribbonImageCollectionLarge" );
            this.ribbonImageCollectionLarge.ImageStream = ( (DevExpress.Utils.ImageCollectionStreamer)( resources.GetObject( "ribbonImageCollectionLarge.ImageStream" ) ) );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 0, "Ribbon_New_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 1, "Ribbon_Open_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 2, "Ribbon_Close_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 3, "Ribbon_Find_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 4, "Ribbon_Save_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 5, "Ribbon_SaveAs_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 6, "Ribbon_Exit_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 7, "Ribbon_Content_32x32.png" );
            this.ribbonImageCollectionLarge.Images.SetKeyName( 8, "Ribbon_Info_32x32.png" );
            // 
            // ribbonPage_Inicio
            // 
            resources.ApplyResources( this.ribbonPage_Inicio, "ribbonPage_Inicio" );
            this.ribbonPage_Inicio.Groups.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Menu,
            this.ribbonPageGroup_Configuracoes,
            this.ribbonPageGroup_Acesso,
            this.ribbonPageGroup_BI,
            this.ribbonPageGroup_Sair} );
            resources.ApplyResources( this.ribbonPage_Inicio.ImageOptions, "ribbonPage_Inicio.ImageOptions" );
            this.ribbonPage_Inicio.Name = "ribbonPage_Inicio";
            // 
            // ribbonPageGroup_Menu
            // 
            resources.ApplyResources( this.ribbonPageGroup_Menu, "ribbonPageGroup_Menu" );
            this.ribbonPageGroup_Menu.AllowTextClipping = false;
            resources.ApplyResources( this.ribbonPageGroup_Menu.ImageOptions, "ribbonPageGroup_Menu.ImageOptions" );
            this.ribbonPageGroup_Menu.ItemLinks.Add( this.barButtonItem_Menu );
            this.ribbonPageGroup_Menu.Name = "ribbonPageGroup_Menu";
            // 
            // ribbonPageGroup_Configuracoes
            // 
            resources.ApplyResources( this.ribbonPageGroup_Configuracoes, "ribbonPageGroup_Configuracoes" );
            resources.ApplyResources( this.ribbonPageGroup_Configuracoes.ImageOptions, "ribbonPageGroup_Configuracoes.ImageOptions" );
            this.ribbonPageGroup_Configuracoes.ItemLinks.Add( this.barButtonItem_Painel_Controle );
            this.ribbonPageGroup_Configuracoes.ItemLinks.Add( this.barSubItem_Avancado );
            this.ribbonPageGroup_Configuracoes.Name = "ribbonPageGroup_Configuracoes";
            // 
            // ribbonPageGroup_Acesso
            // 
            resources.ApplyResources( this.ribbonPageGroup_Acesso, "ribbonPageGroup_Acesso" );
            this.ribbonPageGroup_Acesso.AllowTextClipping = false;
            resources.ApplyResources( this.ribbonPageGroup_Acesso.ImageOptions, "ribbonPageGroup_Acesso.ImageOptions" );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Favoritos );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Cadastros );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Compras );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem11 );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Vendas );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Faturamento );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Manufatura );
            this.ribbonPageGroup_Acesso.ItemLinks.Add( this.barSubItem_Financeiro );
            this.ribbonPageGroup_Acesso.Name = "ribbonPageGroup_Acesso";
            // 
            // ribbonPageGroup_BI
            // 
            resources.ApplyResources( this.ribbonPageGroup_BI, "ribbonPageGroup_BI" );
            this.ribbonPageGroup_BI.AllowTextClipping = false;
            resources.ApplyResources( this.ribbonPageGroup_BI.ImageOptions, "ribbonPageGroup_BI.ImageOptions" );
            this.ribbonPageGroup_BI.ItemLinks.Add( this.barButtonItem_Bom_DIa );
            this.ribbonPageGroup_BI.ItemLinks.Add( this.barButtonItem_BI_Pivot );
            this.ribbonPageGroup_BI.Name = "ribbonPageGroup_BI";
            // 
            // ribbonPageGroup_Sair
            // 
            resources.ApplyResources( this.ribbonPageGroup_Sair, "ribbonPageGroup_Sair" );
            resources.ApplyResources( this.ribbonPageGroup_Sair.ImageOptions, "ribbonPageGroup_Sair.ImageOptions" );
            this.ribbonPageGroup_Sair.ItemLinks.Add( this.barButtonItem_Sair );
            this.ribbonPageGroup_Sair.Name = "ribbonPageGroup_Sair";
            // 
            // helpRibbonPage
            // 
            resources.ApplyResources( this.helpRibbonPage, "helpRibbonPage" );
            this.helpRibbonPage.Groups.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Ajuda,
            this.ribbonPageGroup_Utilitarios,
            this.ribbonPageGroup_CRM,
            this.helpRibbonPageGroup} );
            resources.ApplyResources( this.helpRibbonPage.ImageOptions, "helpRibbonPage.ImageOptions" );
            this.helpRibbonPage.Name = "helpRibbonPage";
            // 
            // ribbonPageGroup_Ajuda
            // 
            resources.ApplyResources( this.ribbonPageGroup_Ajuda, "ribbonPageGroup_Ajuda" );
            resources.ApplyResources( this.ribbonPageGroup_Ajuda.ImageOptions, "ribbonPageGroup_Ajuda.ImageOptions" );
            this.ribbonPageGroup_Ajuda.ItemLinks.Add( this.barButtonItem_Portal );
            this.ribbonPageGroup_Ajuda.ItemLinks.Add( this.barButtonItem_Acesso_Remoto );
            this.ribbonPageGroup_Ajuda.Name = "ribbonPageGroup_Ajuda";
            // 
            // ribbonPageGroup_Utilitarios
            // 
            resources.ApplyResources( this.ribbonPageGroup_Utilitarios, "ribbonPageGroup_Utilitarios" );
            this.ribbonPageGroup_Utilitarios.AllowTextClipping = false;
            resources.ApplyResources( this.ribbonPageGroup_Utilitarios.ImageOptions, "ribbonPageGroup_Utilitarios.ImageOptions" );
            this.ribbonPageGroup_Utilitarios.ItemLinks.Add( this.barButtonItem_Visualizar_PDF );
            this.ribbonPageGroup_Utilitarios.ItemLinks.Add( this.barButtonItem_Contatos_Ramais );
            this.ribbonPageGroup_Utilitarios.Name = "ribbonPageGroup_Utilitarios";
            // 
            // ribbonPageGroup_CRM
            // 
            resources.ApplyResources( this.ribbonPageGroup_CRM, "ribbonPageGroup_CRM" );
            this.ribbonPageGroup_CRM.AllowTextClipping = false;
            resources.ApplyResources( this.ribbonPageGroup_CRM.ImageOptions, "ribbonPageGroup_CRM.ImageOptions" );
            this.ribbonPageGroup_CRM.ItemLinks.Add( this.barButtonItem_Projetos );
            this.ribbonPageGroup_CRM.ItemLinks.Add( this.barButtonItem_Email );
            this.ribbonPageGroup_CRM.ItemLinks.Add( this.barButtonItem_BI_Dashboards );
            this.ribbonPageGroup_CRM.Name = "ribbonPageGroup_CRM";
            // 
            // helpRibbonPageGroup
            // 
            resources.ApplyResources( this.helpRibbonPageGroup, "helpRibbonPageGroup" );
            resources.ApplyResources( this.helpRibbonPageGroup.ImageOptions, "helpRibbonPageGroup.ImageOptions" );
            this.helpRibbonPageGroup.ItemLinks.Add( this.iAbout, true );
            this.helpRibbonPageGroup.Name = "helpRibbonPageGroup";
            // 
            // ribbonPage_Tema
            // 
            resources.ApplyResources( this.ribbonPage_Tema, "ribbonPage_Tema" );
            this.ribbonPage_Tema.Groups.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1} );
            resources.ApplyResources( this.ribbonPage_Tema.ImageOptions, "ribbonPage_Tema.ImageOptions" );
            this.ribbonPage_Tema.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.ribbonPage_Tema.Name = "ribbonPage_Tema";
            // 
            // ribbonPageGroup1
            // 
            resources.ApplyResources( this.ribbonPageGroup1, "ribbonPageGroup1" );
            resources.ApplyResources( this.ribbonPageGroup1.ImageOptions, "ribbonPageGroup1.ImageOptions" );
            this.ribbonPageGroup1.ItemLinks.Add( this.skinDropDownButtonItem4 );
            this.ribbonPageGroup1.ItemLinks.Add( this.skinRibbonGalleryBarItem4 );
            this.ribbonPageGroup1.ItemLinks.Add( this.skinPaletteDropDownButtonItem3 );
            this.ribbonPageGroup1.ItemLinks.Add( this.skinPaletteRibbonGalleryBarItem2 );
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources( this.repositoryItemTextEdit1, "repositoryItemTextEdit1" );
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources( this.ribbonStatusBar, "ribbonStatusBar" );
            this.ribbonStatusBar.ItemLinks.Add( this.barStaticItem_Filial, true );
            this.ribbonStatusBar.ItemLinks.Add( this.barStaticItem_Usuario, true );
            this.ribbonStatusBar.ItemLinks.Add( this.barButtonItem_Servidor, true );
            this.ribbonStatusBar.ItemLinks.Add( this.barStaticItem_Diagnostico_Pool, true );
            this.ribbonStatusBar.ItemLinks.Add( this.barEditItem_Trabalho_Progresso );
            this.ribbonStatusBar.ItemLinks.Add( this.barStaticItem_Trabalho_Titulo );
            this.ribbonStatusBar.ItemLinks.Add( this.barButtonItem_Lock, true );
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonPrincipal;
            // 
            // controlContainer1
            // 
            resources.ApplyResources( this.controlContainer1, "controlContainer1" );
            this.toolTipController1.SetAllowHtmlText( this.controlContainer1, ( (DevExpress.Utils.DefaultBoolean)( resources.GetObject( "controlContainer1.AllowHtmlText" ) ) ) );
            this.controlContainer1.Controls.Add( this.progressPanel_Menu );
            this.controlContainer1.Controls.Add( this.treeList_Menu );
            this.controlContainer1.Controls.Add( this.panelControl_Menu_Opcoes );
            this.controlContainer1.Name = "controlContainer1";
            this.toolTipController1.SetTitle( this.controlContainer1, resources.GetString( "controlContainer1.Title" ) );
            this.toolTipController1.SetToolTip( this.controlContainer1, resources.GetString( "controlContainer1.ToolTip" ) );
            this.toolTipController1.SetToolTipIconType( this.controlContainer1, ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "controlContainer1.ToolTipIconType" ) ) ) );
            // 
            // progressPanel_Menu
            // 
            resources.ApplyResources( this.progressPanel_Menu, "progressPanel_Menu" );
            this.progressPanel_Menu.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Menu.Appearance.Options.UseBackColor = true;
            this.progressPanel_Menu.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Menu.Name = "progressPanel_Menu";
            this.progressPanel_Menu.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // treeList_Menu
            // 
            resources.ApplyResources( this.treeList_Menu, "treeList_Menu" );
            this.treeList_Menu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Menu.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Menu_Funcao,
            this.treeListColumn_Menu_Namespace,
            this.treeListColumn_Menu_ID} );
            this.treeList_Menu.EmptyTreeHtmlTemplate.Styles = resources.GetString( "treeList_Menu.EmptyTreeHtmlTemplate.Styles" );
            this.treeList_Menu.EmptyTreeHtmlTemplate.Template = resources.GetString( "treeList_Menu.EmptyTreeHtmlTemplate.Template" );
            this.treeList_Menu.Name = "treeList_Menu";
            this.treeList_Menu.NodeHtmlTemplate.Styles = resources.GetString( "treeList_Menu.NodeHtmlTemplate.Styles" );
            this.treeList_Menu.NodeHtmlTemplate.Template = resources.GetString( "treeList_Menu.NodeHtmlTemplate.Template" );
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
            resources.ApplyResources( this.treeListColumn_Menu_Funcao, "treeListColumn_Menu_Funcao" );
            this.treeListColumn_Menu_Funcao.FieldName = "Função";
            resources.ApplyResources( this.treeListColumn_Menu_Funcao.ImageOptions, "treeListColumn_Menu_Funcao.ImageOptions" );
            this.treeListColumn_Menu_Funcao.Name = "treeListColumn_Menu_Funcao";
            // 
            // treeListColumn_Menu_Namespace
            // 
            resources.ApplyResources( this.treeListColumn_Menu_Namespace, "treeListColumn_Menu_Namespace" );
            this.treeListColumn_Menu_Namespace.FieldName = "Namespace";
            resources.ApplyResources( this.treeListColumn_Menu_Namespace.ImageOptions, "treeListColumn_Menu_Namespace.ImageOptions" );
            this.treeListColumn_Menu_Namespace.Name = "treeListColumn_Menu_Namespace";
            // 
            // treeListColumn_Menu_ID
            // 
            resources.ApplyResources( this.treeListColumn_Menu_ID, "treeListColumn_Menu_ID" );
            this.treeListColumn_Menu_ID.FieldName = "ID";
            resources.ApplyResources( this.treeListColumn_Menu_ID.ImageOptions, "treeListColumn_Menu_ID.ImageOptions" );
            this.treeListColumn_Menu_ID.Name = "treeListColumn_Menu_ID";
            // 
            // panelControl_Menu_Opcoes
            // 
            resources.ApplyResources( this.panelControl_Menu_Opcoes, "panelControl_Menu_Opcoes" );
            this.toolTipController1.SetAllowHtmlText( this.panelControl_Menu_Opcoes, ( (DevExpress.Utils.DefaultBoolean)( resources.GetObject( "panelControl_Menu_Opcoes.AllowHtmlText" ) ) ) );
            this.panelControl_Menu_Opcoes.Controls.Add( this.simpleButton_Menu_Atualizar );
            this.panelControl_Menu_Opcoes.Controls.Add( this.simpleButton_Menu_Fechar );
            this.panelControl_Menu_Opcoes.Controls.Add( this.checkButton_Menu_Buscar );
            this.panelControl_Menu_Opcoes.Controls.Add( this.simpleButton_Menu_Expandir );
            this.panelControl_Menu_Opcoes.Controls.Add( this.simpleButton_Menu_Recolher );
            this.panelControl_Menu_Opcoes.Name = "panelControl_Menu_Opcoes";
            this.toolTipController1.SetTitle( this.panelControl_Menu_Opcoes, resources.GetString( "panelControl_Menu_Opcoes.Title" ) );
            this.toolTipController1.SetToolTip( this.panelControl_Menu_Opcoes, resources.GetString( "panelControl_Menu_Opcoes.ToolTip" ) );
            this.toolTipController1.SetToolTipIconType( this.panelControl_Menu_Opcoes, ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "panelControl_Menu_Opcoes.ToolTipIconType" ) ) ) );
            // 
            // simpleButton_Menu_Atualizar
            // 
            resources.ApplyResources( this.simpleButton_Menu_Atualizar, "simpleButton_Menu_Atualizar" );
            resources.ApplyResources( this.simpleButton_Menu_Atualizar.ImageOptions, "simpleButton_Menu_Atualizar.ImageOptions" );
            this.simpleButton_Menu_Atualizar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Menu_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.simpleButton_Menu_Atualizar.Name = "simpleButton_Menu_Atualizar";
            // 
            // simpleButton_Menu_Fechar
            // 
            resources.ApplyResources( this.simpleButton_Menu_Fechar, "simpleButton_Menu_Fechar" );
            resources.ApplyResources( this.simpleButton_Menu_Fechar.ImageOptions, "simpleButton_Menu_Fechar.ImageOptions" );
            this.simpleButton_Menu_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Menu_Fechar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Menu_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.simpleButton_Menu_Fechar.Name = "simpleButton_Menu_Fechar";
            // 
            // checkButton_Menu_Buscar
            // 
            resources.ApplyResources( this.checkButton_Menu_Buscar, "checkButton_Menu_Buscar" );
            resources.ApplyResources( this.checkButton_Menu_Buscar.ImageOptions, "checkButton_Menu_Buscar.ImageOptions" );
            this.checkButton_Menu_Buscar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.checkButton_Menu_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.checkButton_Menu_Buscar.Name = "checkButton_Menu_Buscar";
            // 
            // simpleButton_Menu_Expandir
            // 
            resources.ApplyResources( this.simpleButton_Menu_Expandir, "simpleButton_Menu_Expandir" );
            resources.ApplyResources( this.simpleButton_Menu_Expandir.ImageOptions, "simpleButton_Menu_Expandir.ImageOptions" );
            this.simpleButton_Menu_Expandir.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Menu_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.simpleButton_Menu_Expandir.Name = "simpleButton_Menu_Expandir";
            // 
            // simpleButton_Menu_Recolher
            // 
            resources.ApplyResources( this.simpleButton_Menu_Recolher, "simpleButton_Menu_Recolher" );
            resources.ApplyResources( this.simpleButton_Menu_Recolher.ImageOptions, "simpleButton_Menu_Recolher.ImageOptions" );
            this.simpleButton_Menu_Recolher.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Menu_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.simpleButton_Menu_Recolher.Name = "simpleButton_Menu_Recolher";
            // 
            // controlContainer_Lembretes
            // 
            resources.ApplyResources( this.controlContainer_Lembretes, "controlContainer_Lembretes" );
            this.toolTipController1.SetAllowHtmlText( this.controlContainer_Lembretes, ( (DevExpress.Utils.DefaultBoolean)( resources.GetObject( "controlContainer_Lembretes.AllowHtmlText" ) ) ) );
            this.controlContainer_Lembretes.Controls.Add( this.uscCRM_Lembretes_Painel );
            this.controlContainer_Lembretes.Name = "controlContainer_Lembretes";
            this.toolTipController1.SetTitle( this.controlContainer_Lembretes, resources.GetString( "controlContainer_Lembretes.Title" ) );
            this.toolTipController1.SetToolTip( this.controlContainer_Lembretes, resources.GetString( "controlContainer_Lembretes.ToolTip" ) );
            this.toolTipController1.SetToolTipIconType( this.controlContainer_Lembretes, ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "controlContainer_Lembretes.ToolTipIconType" ) ) ) );
            // 
            // uscCRM_Lembretes_Painel
            // 
            resources.ApplyResources( this.uscCRM_Lembretes_Painel, "uscCRM_Lembretes_Painel" );
            this.toolTipController1.SetAllowHtmlText( this.uscCRM_Lembretes_Painel, ( (DevExpress.Utils.DefaultBoolean)( resources.GetObject( "uscCRM_Lembretes_Painel.AllowHtmlText" ) ) ) );
            this.uscCRM_Lembretes_Painel.Name = "uscCRM_Lembretes_Painel";
            this.toolTipController1.SetTitle( this.uscCRM_Lembretes_Painel, resources.GetString( "uscCRM_Lembretes_Painel.Title" ) );
            this.toolTipController1.SetToolTip( this.uscCRM_Lembretes_Painel, resources.GetString( "uscCRM_Lembretes_Painel.ToolTip" ) );
            this.toolTipController1.SetToolTipIconType( this.uscCRM_Lembretes_Painel, ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "uscCRM_Lembretes_Painel.ToolTipIconType" ) ) ) );
            // 
            // hideContainerLeft
            // 
            resources.ApplyResources( this.hideContainerLeft, "hideContainerLeft" );
            this.toolTipController1.SetAllowHtmlText( this.hideContainerLeft, ( (DevExpress.Utils.DefaultBoolean)( resources.GetObject( "hideContainerLeft.AllowHtmlText" ) ) ) );
            this.hideContainerLeft.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 240 ) ) ) ), ( (int)( ( (byte)( 240 ) ) ) ), ( (int)( ( (byte)( 240 ) ) ) ) );
            this.hideContainerLeft.Controls.Add( this.dockPanel_Menu );
            this.hideContainerLeft.Controls.Add( this.dockPanel_Lembretes );
            this.hideContainerLeft.Name = "hideContainerLeft";
            this.toolTipController1.SetTitle( this.hideContainerLeft, resources.GetString( "hideContainerLeft.Title" ) );
            this.toolTipController1.SetToolTip( this.hideContainerLeft, resources.GetString( "hideContainerLeft.ToolTip" ) );
            this.toolTipController1.SetToolTipIconType( this.hideContainerLeft, ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "hideContainerLeft.ToolTipIconType" ) ) ) );
            // 
            // dockPanel_Menu
            // 
            resources.ApplyResources( this.dockPanel_Menu, "dockPanel_Menu" );
            this.dockPanel_Menu.Controls.Add( this.controlContainer1 );
            this.dockPanel_Menu.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel_Menu.ID = new System.Guid( "54fd507b-6374-4555-b7fb-dd983ace66dc" );
            resources.ApplyResources( this.dockPanel_Menu.ImageOptions, "dockPanel_Menu.ImageOptions" );
            this.dockPanel_Menu.Name = "dockPanel_Menu";
            this.dockPanel_Menu.Options.AllowDockBottom = false;
            this.dockPanel_Menu.Options.AllowDockFill = false;
            this.dockPanel_Menu.Options.AllowDockTop = false;
            this.dockPanel_Menu.Options.FloatOnDblClick = false;
            this.dockPanel_Menu.Options.ShowCloseButton = false;
            this.dockPanel_Menu.Options.ShowMaximizeButton = false;
            this.dockPanel_Menu.OriginalSize = new System.Drawing.Size( 291, 200 );
            this.dockPanel_Menu.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel_Menu.SavedIndex = 0;
            this.dockPanel_Menu.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel_Lembretes
            // 
            resources.ApplyResources( this.dockPanel_Lembretes, "dockPanel_Lembretes" );
            this.dockPanel_Lembretes.Controls.Add( this.controlContainer_Lembretes );
            this.dockPanel_Lembretes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel_Lembretes.ID = new System.Guid( "3c8f6a51-2b7e-4d0a-9e61-7f4b2c9d8a13" );
            resources.ApplyResources( this.dockPanel_Lembretes.ImageOptions, "dockPanel_Lembretes.ImageOptions" );
            this.dockPanel_Lembretes.ImageOptions.SvgImageSize = new System.Drawing.Size( 16, 16 );
            this.dockPanel_Lembretes.Name = "dockPanel_Lembretes";
            this.dockPanel_Lembretes.Options.AllowDockBottom = false;
            this.dockPanel_Lembretes.Options.AllowDockFill = false;
            this.dockPanel_Lembretes.Options.AllowDockTop = false;
            this.dockPanel_Lembretes.Options.FloatOnDblClick = false;
            this.dockPanel_Lembretes.Options.ShowCloseButton = false;
            this.dockPanel_Lembretes.Options.ShowMaximizeButton = false;
            this.dockPanel_Lembretes.OriginalSize = new System.Drawing.Size( 340, 200 );
            this.dockPanel_Lembretes.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel_Lembretes.SavedIndex = 0;
            this.dockPanel_Lembretes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange( new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerLeft} );
            this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange( new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"} );
            // 
            // radialMenu_Opcoes
            // 
            this.radialMenu_Opcoes.Glyph = ( (System.Drawing.Image)( resources.GetObject( "radialMenu_Opcoes.Glyph" ) ) );
            this.radialMenu_Opcoes.ItemLinks.Add( this.barButtonItem_Painel_Controle );
            this.radialMenu_Opcoes.ItemLinks.Add( this.barButtonItem_Usuarios_Grupos );
            this.radialMenu_Opcoes.ItemLinks.Add( this.barButtonItem_Alterar_Senha );
            this.radialMenu_Opcoes.Name = "radialMenu_Opcoes";
            this.radialMenu_Opcoes.Ribbon = this.ribbonPrincipal;
            // 
            // xtraTabbedMdiManager_TabManager
            // 
            resources.ApplyResources( this.xtraTabbedMdiManager_TabManager, "xtraTabbedMdiManager_TabManager" );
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
            this.svgImageCollection_TreeList.Add( "open", "image://svgimages/actions/open.svg" );
            this.svgImageCollection_TreeList.Add( "actions_folderclose", "image://svgimages/icon builder/actions_folderclose.svg" );
            // 
            // mdiPrincipal
            // 
            resources.ApplyResources( this, "$this" );
            this.AllowMdiBar = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.hideContainerLeft );
            this.Controls.Add( this.ribbonPrincipal );
            this.Controls.Add( this.ribbonStatusBar );
            this.IsMdiContainer = true;
            this.Name = "mdiPrincipal";
            this.Ribbon = this.ribbonPrincipal;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonPrincipal ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageCollection ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemProgressBar_Trabalho_Progresso ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ribbonImageCollectionLarge ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemPictureEdit1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemTextEdit1 ) ).EndInit();
            this.controlContainer1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.treeList_Menu ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.panelControl_Menu_Opcoes ) ).EndInit();
            this.panelControl_Menu_Opcoes.ResumeLayout( false );
            this.controlContainer_Lembretes.ResumeLayout( false );
            this.hideContainerLeft.ResumeLayout( false );
            this.dockPanel_Menu.ResumeLayout( false );
            this.dockPanel_Lembretes.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dockManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.radialMenu_Opcoes ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.xtraTabbedMdiManager_TabManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.svgImageCollection_TreeList ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
