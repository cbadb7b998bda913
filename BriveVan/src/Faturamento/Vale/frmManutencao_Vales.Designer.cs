namespace BriveVan.Faturamento.Vale
{
    partial class frmManutencao_Vales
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
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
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
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new System.Drawing.Size(1086, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 740);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1086, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 272);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1086, 468);
            this.caltarixMenu_Navegacao.TabIndex = 8;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 158);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1086, 114);
            this.xtraUserControl_Filtros.TabIndex = 12;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("grid", "image://svgimages/dashboards/grid.svg");
            this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            // 
            // frmManutencao_Vales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1086, 764);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmManutencao_Vales";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Vales";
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
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
