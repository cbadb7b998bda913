namespace BriveVan.Producao.Manutencao_OP
{
    partial class frmManutencao_OP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_OP));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // caltarixMenu_Navegacao
            // 
            resources.ApplyResources(this.caltarixMenu_Navegacao, "caltarixMenu_Navegacao");
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("Estrutura", "image://svgimages/dashboards/inserttreeview.svg");
            this.svgImageCollection.Add("Analitico", "image://svgimages/diagramicons/format/format2.svg");
            this.svgImageCollection.Add("Sintetico", "image://svgimages/diagramicons/format/format4.svg");
            this.svgImageCollection.Add("Excel", "image://svgimages/export/exporttoxlsx.svg");
            this.svgImageCollection.Add("Programacao", "image://svgimages/scheduling/timelineview.svg");
            this.svgImageCollection.Add("Desmontagem", "image://svgimages/diagramicons/direction/re-layout.svg");
            this.svgImageCollection.Add("filterquery", "image://svgimages/dashboards/filterquery.svg");
            this.svgImageCollection.Add("rowindex", "image://svgimages/snap/rowindex.svg");
            this.svgImageCollection.Add("actions_label", "image://svgimages/icon builder/actions_label.svg");
            this.svgImageCollection.Add("listbullets", "image://svgimages/outlook inspired/listbullets.svg");
            this.svgImageCollection.Add("buynow", "image://svgimages/outlook inspired/buynow.svg");
            // 
            // frmManutencao_OP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmManutencao_OP";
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
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
