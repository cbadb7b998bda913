namespace BriveVan.Producao.Ficha_Tecnica
{
    partial class frmManutencao_Fichas_Tecnicas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Fichas_Tecnicas));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Ficha = new BriveVan._Componentes.uscMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbon.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbon.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbon.ExpandCollapseItem.SearchTags = resources.GetString("ribbon.ExpandCollapseItem.SearchTags");
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem});
            this.ribbon.MaxItemId = 2;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // uscMenu_Navegacao_Ficha
            // 
            resources.ApplyResources(this.uscMenu_Navegacao_Ficha, "uscMenu_Navegacao_Ficha");
            this.uscMenu_Navegacao_Ficha.Name = "uscMenu_Navegacao_Ficha";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("Estrutura", "image://svgimages/dashboards/inserttreeview.svg");
            this.svgImageCollection.Add("Analitico", "image://svgimages/diagramicons/format/format2.svg");
            this.svgImageCollection.Add("Sintetico", "image://svgimages/diagramicons/format/format4.svg");
            this.svgImageCollection.Add("Excel", "image://svgimages/export/exporttoxlsx.svg");
            this.svgImageCollection.Add("Recursividade", "image://svgimages/dashboards/enablesearch.svg");
            // 
            // frmManutencao_Fichas_Tecnicas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uscMenu_Navegacao_Ficha);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmManutencao_Fichas_Tecnicas";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Ficha;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
