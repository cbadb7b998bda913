namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    partial class frmInfo_Cliente_Ribbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo_Cliente_Ribbon));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixWiki = new BriveVan.Componentes.CALTARIXWiki.CALTARIXWiki(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.MaxItemId = 2;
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
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            resources.ApplyResources(this.caltarixFiltro_Cliente_Persistencia_Single, "caltarixFiltro_Cliente_Persistencia_Single");
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // xtraUserControl_Main
            // 
            resources.ApplyResources(this.xtraUserControl_Main, "xtraUserControl_Main");
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            // 
            // caltarixWiki
            // 
            this.caltarixWiki.CALTARIX_Artigo_ID = null;
            // 
            // frmInfo_Cliente_Ribbon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraUserControl_Main);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmInfo_Cliente_Ribbon";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private Componentes.CALTARIXWiki.CALTARIXWiki caltarixWiki;
    }
}
