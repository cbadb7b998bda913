namespace BriveVan.Componentes.CALTARIXPivotTable
{
    partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscConsulta_Pivot_Fonte_Dados_OpcoesGrid));
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barCheckItem_AutoFiltro = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_LinhaVertical = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_LinhaHorizontal = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Zebrar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_BestFit = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Find = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Agrupamento = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_AutoWidth = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Produto
            // 
            resources.ApplyResources(this.ribbonControl_Produto, "ribbonControl_Produto");
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbonControl_Produto.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Produto.ExpandCollapseItem.SearchTags");
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barEditItem_Conexao,
            this.barCheckItem_AutoFiltro,
            this.barCheckItem_LinhaVertical,
            this.barCheckItem_LinhaHorizontal,
            this.barCheckItem_Zebrar,
            this.barButtonItem_BestFit,
            this.barCheckItem_Find,
            this.barCheckItem_Agrupamento,
            this.barButtonItem_Imprimir,
            this.barCheckItem_AutoWidth});
            this.ribbonControl_Produto.MaxItemId = 35;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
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
            // barCheckItem_AutoFiltro
            // 
            resources.ApplyResources(this.barCheckItem_AutoFiltro, "barCheckItem_AutoFiltro");
            this.barCheckItem_AutoFiltro.Id = 24;
            this.barCheckItem_AutoFiltro.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_AutoFiltro.ImageOptions.ImageIndex")));
            this.barCheckItem_AutoFiltro.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_AutoFiltro.ImageOptions.LargeImageIndex")));
            this.barCheckItem_AutoFiltro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_AutoFiltro.ImageOptions.SvgImage")));
            this.barCheckItem_AutoFiltro.Name = "barCheckItem_AutoFiltro";
            // 
            // barCheckItem_LinhaVertical
            // 
            resources.ApplyResources(this.barCheckItem_LinhaVertical, "barCheckItem_LinhaVertical");
            this.barCheckItem_LinhaVertical.BindableChecked = true;
            this.barCheckItem_LinhaVertical.Checked = true;
            this.barCheckItem_LinhaVertical.Id = 26;
            this.barCheckItem_LinhaVertical.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_LinhaVertical.ImageOptions.ImageIndex")));
            this.barCheckItem_LinhaVertical.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_LinhaVertical.ImageOptions.LargeImageIndex")));
            this.barCheckItem_LinhaVertical.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_LinhaVertical.ImageOptions.SvgImage")));
            this.barCheckItem_LinhaVertical.Name = "barCheckItem_LinhaVertical";
            // 
            // barCheckItem_LinhaHorizontal
            // 
            resources.ApplyResources(this.barCheckItem_LinhaHorizontal, "barCheckItem_LinhaHorizontal");
            this.barCheckItem_LinhaHorizontal.BindableChecked = true;
            this.barCheckItem_LinhaHorizontal.Checked = true;
            this.barCheckItem_LinhaHorizontal.Id = 27;
            this.barCheckItem_LinhaHorizontal.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_LinhaHorizontal.ImageOptions.ImageIndex")));
            this.barCheckItem_LinhaHorizontal.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_LinhaHorizontal.ImageOptions.LargeImageIndex")));
            this.barCheckItem_LinhaHorizontal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_LinhaHorizontal.ImageOptions.SvgImage")));
            this.barCheckItem_LinhaHorizontal.Name = "barCheckItem_LinhaHorizontal";
            // 
            // barCheckItem_Zebrar
            // 
            resources.ApplyResources(this.barCheckItem_Zebrar, "barCheckItem_Zebrar");
            this.barCheckItem_Zebrar.Id = 28;
            this.barCheckItem_Zebrar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_Zebrar.ImageOptions.ImageIndex")));
            this.barCheckItem_Zebrar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_Zebrar.ImageOptions.LargeImageIndex")));
            this.barCheckItem_Zebrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Zebrar.ImageOptions.SvgImage")));
            this.barCheckItem_Zebrar.Name = "barCheckItem_Zebrar";
            // 
            // barButtonItem_BestFit
            // 
            resources.ApplyResources(this.barButtonItem_BestFit, "barButtonItem_BestFit");
            this.barButtonItem_BestFit.Id = 29;
            this.barButtonItem_BestFit.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_BestFit.ImageOptions.ImageIndex")));
            this.barButtonItem_BestFit.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_BestFit.ImageOptions.LargeImageIndex")));
            this.barButtonItem_BestFit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_BestFit.ImageOptions.SvgImage")));
            this.barButtonItem_BestFit.Name = "barButtonItem_BestFit";
            // 
            // barCheckItem_Find
            // 
            resources.ApplyResources(this.barCheckItem_Find, "barCheckItem_Find");
            this.barCheckItem_Find.Id = 30;
            this.barCheckItem_Find.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_Find.ImageOptions.ImageIndex")));
            this.barCheckItem_Find.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_Find.ImageOptions.LargeImageIndex")));
            this.barCheckItem_Find.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Find.ImageOptions.SvgImage")));
            this.barCheckItem_Find.Name = "barCheckItem_Find";
            // 
            // barCheckItem_Agrupamento
            // 
            resources.ApplyResources(this.barCheckItem_Agrupamento, "barCheckItem_Agrupamento");
            this.barCheckItem_Agrupamento.Id = 31;
            this.barCheckItem_Agrupamento.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_Agrupamento.ImageOptions.ImageIndex")));
            this.barCheckItem_Agrupamento.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_Agrupamento.ImageOptions.LargeImageIndex")));
            this.barCheckItem_Agrupamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Agrupamento.ImageOptions.SvgImage")));
            this.barCheckItem_Agrupamento.Name = "barCheckItem_Agrupamento";
            // 
            // barButtonItem_Imprimir
            // 
            resources.ApplyResources(this.barButtonItem_Imprimir, "barButtonItem_Imprimir");
            this.barButtonItem_Imprimir.Id = 32;
            this.barButtonItem_Imprimir.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.ImageIndex")));
            this.barButtonItem_Imprimir.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // barCheckItem_AutoWidth
            // 
            resources.ApplyResources(this.barCheckItem_AutoWidth, "barCheckItem_AutoWidth");
            this.barCheckItem_AutoWidth.Id = 34;
            this.barCheckItem_AutoWidth.ImageOptions.ImageIndex = ((int)(resources.GetObject("barCheckItem_AutoWidth.ImageOptions.ImageIndex")));
            this.barCheckItem_AutoWidth.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barCheckItem_AutoWidth.ImageOptions.LargeImageIndex")));
            this.barCheckItem_AutoWidth.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_AutoWidth.ImageOptions.SvgImage")));
            this.barCheckItem_AutoWidth.Name = "barCheckItem_AutoWidth";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_AutoFiltro);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_Find);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_Agrupamento);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_LinhaVertical);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_LinhaHorizontal);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_Zebrar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_AutoWidth);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_BestFit);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            // 
            // uscConsulta_Pivot_Fonte_Dados_OpcoesGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscConsulta_Pivot_Fonte_Dados_OpcoesGrid";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_AutoFiltro;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaVertical;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaHorizontal;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Zebrar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BestFit;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Find;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Agrupamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_AutoWidth;
    }
}
