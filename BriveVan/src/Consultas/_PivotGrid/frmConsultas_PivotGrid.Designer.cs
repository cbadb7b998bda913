namespace BriveVan.Consultas._PivotGrid
{
    partial class frmConsultas_PivotGrid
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
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar_Grid = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_Consulta = new DevExpress.XtraEditors.PanelControl();
            this.dockManager_Painel = new DevExpress.XtraBars.Docking.DockManager();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeList_Consultas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Atualizar_Grid});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1190, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Atualizar_Grid
            // 
            this.barButtonItem_Atualizar_Grid.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar_Grid.Id = 1;
            this.barButtonItem_Atualizar_Grid.Name = "barButtonItem_Atualizar_Grid";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Tabelas Dinâmicas";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Atualizar_Grid);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 648);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
            // 
            // panelControl_Consulta
            // 
            this.panelControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Consulta.Location = new System.Drawing.Point(0, 143);
            this.panelControl_Consulta.Name = "panelControl_Consulta";
            this.panelControl_Consulta.Size = new System.Drawing.Size(888, 505);
            this.panelControl_Consulta.TabIndex = 2;
            // 
            // dockManager_Painel
            // 
            this.dockManager_Painel.Form = this;
            this.dockManager_Painel.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager_Painel.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.ID = new System.Guid("29810f22-9884-436e-8c93-5c9847a841fc");
            this.dockPanel1.Location = new System.Drawing.Point(888, 143);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(302, 200);
            this.dockPanel1.Size = new System.Drawing.Size(302, 505);
            this.dockPanel1.Text = "Pivot Table";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeList_Consultas);
            this.dockPanel1_Container.Controls.Add(this.panelControl2);
            this.dockPanel1_Container.Controls.Add(this.evranoPainelInfo1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(5, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(293, 478);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // treeList_Consultas
            // 
            this.treeList_Consultas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Consultas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList_Consultas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Consultas.Location = new System.Drawing.Point(0, 55);
            this.treeList_Consultas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeList_Consultas.Name = "treeList_Consultas";
            this.treeList_Consultas.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Consultas.OptionsBehavior.Editable = false;
            this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            this.treeList_Consultas.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Consultas.OptionsView.ShowColumns = false;
            this.treeList_Consultas.OptionsView.ShowIndicator = false;
            this.treeList_Consultas.OptionsView.ShowPreview = true;
            this.treeList_Consultas.Size = new System.Drawing.Size(293, 423);
            this.treeList_Consultas.TabIndex = 27;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "OPCAO";
            this.treeListColumn1.FieldName = "OPCAO";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 35);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(293, 20);
            this.panelControl2.TabIndex = 30;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 13);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "Procurar Consulta:";
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Localize a consulta desejada e clique sobre ela para abertura.";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(293, 35);
            this.evranoPainelInfo1.TabIndex = 28;
            // 
            // frmConsultas_PivotGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.panelControl_Consulta);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmConsultas_PivotGrid";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Tabelas Dinâmicas (Pivot Table)";
            this.Load += new System.EventHandler(this.frmConsultas_PivotGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Consulta;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Painel;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTreeList.TreeList treeList_Consultas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Grid;
    }
}
