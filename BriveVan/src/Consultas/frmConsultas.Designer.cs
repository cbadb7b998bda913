namespace BriveVan.Consultas {
    partial class frmConsultas {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultas));
            this.ribbon_Consultas = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dockManager_Painel = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Consultas = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeList_Consultas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.panelControl_Consulta = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).BeginInit();
            this.dockPanel_Consultas.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Consultas
            // 
            this.ribbon_Consultas.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Consultas.ExpandCollapseItem.Id = 0;
            this.ribbon_Consultas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Consultas.ExpandCollapseItem,
            this.barButtonItem_Atualizar});
            resources.ApplyResources(this.ribbon_Consultas, "ribbon_Consultas");
            this.ribbon_Consultas.MaxItemId = 2;
            this.ribbon_Consultas.Name = "ribbon_Consultas";
            this.ribbon_Consultas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Consultas.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Atualizar
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar, "barButtonItem_Atualizar");
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Consultas;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // dockManager_Painel
            // 
            this.dockManager_Painel.Form = this;
            this.dockManager_Painel.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_Consultas});
            this.dockManager_Painel.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_Consultas
            // 
            this.dockPanel_Consultas.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Consultas.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_Consultas.ID = new System.Guid("e96bc918-a28e-434c-b12f-a87ff50b5848");
            resources.ApplyResources(this.dockPanel_Consultas, "dockPanel_Consultas");
            this.dockPanel_Consultas.Name = "dockPanel_Consultas";
            this.dockPanel_Consultas.OriginalSize = new System.Drawing.Size(302, 200);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeList_Consultas);
            this.dockPanel1_Container.Controls.Add(this.panelControl2);
            this.dockPanel1_Container.Controls.Add(this.evranoPainelInfo1);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // treeList_Consultas
            // 
            this.treeList_Consultas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Consultas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList_Consultas, "treeList_Consultas");
            this.treeList_Consultas.Name = "treeList_Consultas";
            this.treeList_Consultas.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Consultas.OptionsBehavior.Editable = false;
            this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            this.treeList_Consultas.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Consultas.OptionsView.ShowColumns = false;
            this.treeList_Consultas.OptionsView.ShowIndicator = false;
            this.treeList_Consultas.OptionsView.ShowPreview = true;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "OPCAO";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.evranoPainelInfo1, "evranoPainelInfo1");
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Localize a consulta desejada e clique sobre ela para abertura.";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            // 
            // panelControl_Consulta
            // 
            resources.ApplyResources(this.panelControl_Consulta, "panelControl_Consulta");
            this.panelControl_Consulta.Name = "panelControl_Consulta";
            // 
            // frmConsultas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Consulta);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dockPanel_Consultas);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Consultas);
            this.Name = "frmConsultas";
            this.Ribbon = this.ribbon_Consultas;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConsultas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).EndInit();
            this.dockPanel_Consultas.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Consultas;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Painel;
        private DevExpress.XtraEditors.PanelControl panelControl_Consulta;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Consultas;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraTreeList.TreeList treeList_Consultas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
    }
}
