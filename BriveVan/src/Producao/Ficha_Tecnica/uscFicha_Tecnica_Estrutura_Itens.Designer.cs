namespace BriveVan.Producao.Ficha_Tecnica
{
    partial class uscFicha_Tecnica_Estrutura_Itens
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Estrutura_Itens));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Itens_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Importar = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Importar_De_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Itens_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Ordenar = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Ordem_Code_Asc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Code_Desc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Descricao_Asc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Descricao_Desc = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Exibir_Log_Custo_Reposicao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Detalhes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Detalhes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.ribbonControl_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Detalhes);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1427, 216, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // ribbonControl_Itens
            // 
            resources.ApplyResources(this.ribbonControl_Itens, "ribbonControl_Itens");
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbonControl_Itens.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Itens.ExpandCollapseItem.SearchTags");
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.ribbonControl_Itens.SearchEditItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Itens_Adicionar,
            this.barSubItem_Importar,
            this.barButtonItem_Importar_De_Produto,
            this.barButtonItem2,
            this.barButtonItem_Itens_Excluir,
            this.barSubItem_Ordenar,
            this.barButtonItem_Ordem_Code_Asc,
            this.barButtonItem_Ordem_Code_Desc,
            this.barButtonItem_Ordem_Descricao_Asc,
            this.barButtonItem_Ordem_Descricao_Desc,
            this.barSubItem_Avancado,
            this.barButtonItem_Detalhar,
            this.barButtonItem_Exibir_Log_Custo_Reposicao});
            this.ribbonControl_Itens.MaxItemId = 48;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            resources.ApplyResources(this.barEditItem_Conexao, "barEditItem_Conexao");
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.ImageOptions.ImageIndex = ((int)(resources.GetObject("barEditItem_Conexao.ImageOptions.ImageIndex")));
            this.barEditItem_Conexao.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barEditItem_Conexao.ImageOptions.LargeImageIndex")));
            this.barEditItem_Conexao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barEditItem_Conexao.ImageOptions.SvgImage")));
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Itens_Adicionar
            // 
            resources.ApplyResources(this.barButtonItem_Itens_Adicionar, "barButtonItem_Itens_Adicionar");
            this.barButtonItem_Itens_Adicionar.Id = 33;
            this.barButtonItem_Itens_Adicionar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.ImageIndex")));
            this.barButtonItem_Itens_Adicionar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Itens_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Itens_Adicionar.Name = "barButtonItem_Itens_Adicionar";
            // 
            // barSubItem_Importar
            // 
            resources.ApplyResources(this.barSubItem_Importar, "barSubItem_Importar");
            this.barSubItem_Importar.Id = 34;
            this.barSubItem_Importar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Importar.ImageOptions.ImageIndex")));
            this.barSubItem_Importar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Importar.ImageOptions.LargeImageIndex")));
            this.barSubItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Importar.ImageOptions.SvgImage")));
            this.barSubItem_Importar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Importar_De_Produto),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.barSubItem_Importar.Name = "barSubItem_Importar";
            // 
            // barButtonItem_Importar_De_Produto
            // 
            resources.ApplyResources(this.barButtonItem_Importar_De_Produto, "barButtonItem_Importar_De_Produto");
            this.barButtonItem_Importar_De_Produto.Id = 35;
            this.barButtonItem_Importar_De_Produto.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.ImageIndex")));
            this.barButtonItem_Importar_De_Produto.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Importar_De_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Importar_De_Produto.Name = "barButtonItem_Importar_De_Produto";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.ImageIndex")));
            this.barButtonItem2.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.LargeImageIndex")));
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem_Itens_Excluir
            // 
            resources.ApplyResources(this.barButtonItem_Itens_Excluir, "barButtonItem_Itens_Excluir");
            this.barButtonItem_Itens_Excluir.Id = 37;
            this.barButtonItem_Itens_Excluir.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.ImageIndex")));
            this.barButtonItem_Itens_Excluir.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Itens_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Itens_Excluir.Name = "barButtonItem_Itens_Excluir";
            // 
            // barSubItem_Ordenar
            // 
            resources.ApplyResources(this.barSubItem_Ordenar, "barSubItem_Ordenar");
            this.barSubItem_Ordenar.Id = 38;
            this.barSubItem_Ordenar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Ordenar.ImageOptions.ImageIndex")));
            this.barSubItem_Ordenar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Ordenar.ImageOptions.LargeImageIndex")));
            this.barSubItem_Ordenar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Ordenar.ImageOptions.SvgImage")));
            this.barSubItem_Ordenar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Code_Asc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Code_Desc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Descricao_Asc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Descricao_Desc)});
            this.barSubItem_Ordenar.Name = "barSubItem_Ordenar";
            // 
            // barButtonItem_Ordem_Code_Asc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Code_Asc, "barButtonItem_Ordem_Code_Asc");
            this.barButtonItem_Ordem_Code_Asc.Id = 39;
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Code_Asc.Name = "barButtonItem_Ordem_Code_Asc";
            // 
            // barButtonItem_Ordem_Code_Desc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Code_Desc, "barButtonItem_Ordem_Code_Desc");
            this.barButtonItem_Ordem_Code_Desc.Id = 40;
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Code_Desc.Name = "barButtonItem_Ordem_Code_Desc";
            // 
            // barButtonItem_Ordem_Descricao_Asc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Descricao_Asc, "barButtonItem_Ordem_Descricao_Asc");
            this.barButtonItem_Ordem_Descricao_Asc.Id = 41;
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Descricao_Asc.Name = "barButtonItem_Ordem_Descricao_Asc";
            // 
            // barButtonItem_Ordem_Descricao_Desc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Descricao_Desc, "barButtonItem_Ordem_Descricao_Desc");
            this.barButtonItem_Ordem_Descricao_Desc.Id = 42;
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Descricao_Desc.Name = "barButtonItem_Ordem_Descricao_Desc";
            // 
            // barSubItem_Avancado
            // 
            resources.ApplyResources(this.barSubItem_Avancado, "barSubItem_Avancado");
            this.barSubItem_Avancado.Id = 43;
            this.barSubItem_Avancado.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Avancado.ImageOptions.ImageIndex")));
            this.barSubItem_Avancado.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Avancado.ImageOptions.LargeImageIndex")));
            this.barSubItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Avancado.ImageOptions.SvgImage")));
            this.barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exibir_Log_Custo_Reposicao)});
            this.barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Exibir_Log_Custo_Reposicao
            // 
            resources.ApplyResources(this.barButtonItem_Exibir_Log_Custo_Reposicao, "barButtonItem_Exibir_Log_Custo_Reposicao");
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Id = 47;
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.ImageIndex")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.SvgImage")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Name = "barButtonItem_Exibir_Log_Custo_Reposicao";
            // 
            // barButtonItem_Detalhar
            // 
            resources.ApplyResources(this.barButtonItem_Detalhar, "barButtonItem_Detalhar");
            this.barButtonItem_Detalhar.Id = 45;
            this.barButtonItem_Detalhar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.ImageIndex")));
            this.barButtonItem_Detalhar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage_Principal
            // 
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            // 
            // ribbonPageGroup1
            // 
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Itens_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Itens_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup3
            // 
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Ordenar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // ribbonPageGroup4
            // 
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup4.ItemLinks.Add(this.barSubItem_Avancado);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // gridControl_Detalhes
            // 
            resources.ApplyResources(this.gridControl_Detalhes, "gridControl_Detalhes");
            this.gridControl_Detalhes.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Detalhes.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.AccessibleName");
            this.gridControl_Detalhes.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Detalhes.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.Anchor")));
            this.gridControl_Detalhes.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Detalhes.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Detalhes.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.ImeMode")));
            this.gridControl_Detalhes.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Detalhes.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.TextLocation")));
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.ToolTip");
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Detalhes.MainView = this.gridView_Detalhes;
            this.gridControl_Detalhes.Name = "gridControl_Detalhes";
            this.gridControl_Detalhes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhes});
            // 
            // gridView_Detalhes
            // 
            resources.ApplyResources(this.gridView_Detalhes, "gridView_Detalhes");
            this.gridView_Detalhes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn18,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn19,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView_Detalhes.GridControl = this.gridControl_Detalhes;
            this.gridView_Detalhes.Name = "gridView_Detalhes";
            this.gridView_Detalhes.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.DisplayFormat.FormatString = "{0:N8}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "prmi_qty";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "prmi_unit_cust";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "prod_buy__pric";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "custo_medio";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Total_Custo_Reposicao_Offline";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn8.Summary"))), resources.GetString("gridColumn8.Summary1"), resources.GetString("gridColumn8.Summary2"))});
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "Total_Custo_Reposicao_Atual";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn18.Summary"))), resources.GetString("gridColumn18.Summary1"), resources.GetString("gridColumn18.Summary2"))});
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Total_Custo_Medio_Atual";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "prmi_sell_price";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "Data_Ultima_Entrada";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn19.FieldName = "Ultimo_Ajuste_Custo";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "prmi_preco_dolar";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "prmi_preco_euro";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "prmi_pkey";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "prmi_prod_fkey";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = "Pai_Prod_Pkey";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "Pai_Prmo_Pkey";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Detalhes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(830, 527);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Detalhes
            // 
            resources.ApplyResources(this.layoutControlGroup_Detalhes, "layoutControlGroup_Detalhes");
            this.layoutControlGroup_Detalhes.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup_Detalhes.AppearanceGroup.Font")));
            this.layoutControlGroup_Detalhes.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Detalhes.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup_Detalhes.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup_Detalhes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup_Detalhes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Detalhes.Name = "layoutControlGroup_Detalhes";
            this.layoutControlGroup_Detalhes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Detalhes.Size = new System.Drawing.Size(830, 527);
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.ribbonControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 37);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(824, 37);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.gridControl_Detalhes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(824, 463);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // uscFicha_Tecnica_Estrutura_Itens
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscFicha_Tecnica_Estrutura_Itens";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detalhes;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itens_Adicionar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem_Importar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_De_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itens_Excluir;
        private DevExpress.XtraBars.BarSubItem barSubItem_Ordenar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Code_Asc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Code_Desc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Descricao_Asc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Descricao_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exibir_Log_Custo_Reposicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
    }
}
