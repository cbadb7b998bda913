using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan.Producao.Manutencao_OP
{
    partial class frmManutencao_OP
    {
        private IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private SvgImageCollection svgImageCollection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_OP));
            ribbon = new RibbonControl();
            ribbonPage_Principal = new RibbonPage();
            ribbonStatusBar = new RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[] {
            ribbon.ExpandCollapseItem});
            resources.ApplyResources(ribbon, "ribbon");
            ribbon.MaxItemId = 1;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] {
            ribbonPage_Principal});
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(ribbonStatusBar, "ribbonStatusBar");
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            // 
            // caltarixMenu_Navegacao
            // 
            resources.ApplyResources(caltarixMenu_Navegacao, "caltarixMenu_Navegacao");
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("Estrutura", "image://svgimages/dashboards/inserttreeview.svg");
            svgImageCollection.Add("Analitico", "image://svgimages/diagramicons/format/format2.svg");
            svgImageCollection.Add("Sintetico", "image://svgimages/diagramicons/format/format4.svg");
            svgImageCollection.Add("Excel", "image://svgimages/export/exporttoxlsx.svg");
            svgImageCollection.Add("Programacao", "image://svgimages/scheduling/timelineview.svg");
            svgImageCollection.Add("Desmontagem", "image://svgimages/diagramicons/direction/re-layout.svg");
            svgImageCollection.Add("filterquery", "image://svgimages/dashboards/filterquery.svg");
            svgImageCollection.Add("rowindex", "image://svgimages/snap/rowindex.svg");
            svgImageCollection.Add("actions_label", "image://svgimages/icon builder/actions_label.svg");
            svgImageCollection.Add("listbullets", "image://svgimages/outlook inspired/listbullets.svg");
            svgImageCollection.Add("buynow", "image://svgimages/outlook inspired/buynow.svg");
            svgImageCollection.Add("Apontamentos", "image://svgimages/scheduling/time.svg");
            // 
            // frmManutencao_OP
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Name = "frmManutencao_OP";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
