namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class frmManutencao_Requisicao_Consumo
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
            components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)(ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("grid", "image://svgimages/dashboards/grid.svg");
            svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            svgImageCollection.Add("pivot", "image://svgimages/dashboards/pivot.svg");
            svgImageCollection.Add("barButtonItem_Entrega_Direta", "image://svgimages/spreadsheet/3arrowscolored.svg");
            // 
            // frmManutencao_Requisicao_Consumo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(860, 472);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbon_Principal);
            Controls.Add(ribbonStatusBar);
            Name = "frmManutencao_Requisicao_Consumo";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Manutenção de Requisições de Consumo";
            ((System.ComponentModel.ISupportInitialize)(ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        #endregion
    }
}
