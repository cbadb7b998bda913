namespace BriveVan.Financeiro
{
    partial class frmApuracao_Financeira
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
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Principal = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Apuracao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Tipo_Analise_Centro_Plano = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabControl_Apuracao = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Centro_Plano = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl_Centro_Plano = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Centro_Plano = new DevExpress.XtraTreeList.TreeList();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Centro_Plano = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.chartControl_Centro_Plano = new DevExpress.XtraCharts.ChartControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage_Plano_Centro = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl_Plano_Centro = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Plano_Centro = new DevExpress.XtraTreeList.TreeList();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Plano_Centro = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.chartControl_Plano_Centro = new DevExpress.XtraCharts.ChartControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage1_Dados = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Dados_Consulta = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Report_Baixa_Centro_Custo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dados_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).BeginInit();
            this.dockPanel_Principal.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Analise_Centro_Plano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Apuracao)).BeginInit();
            this.xtraTabControl_Apuracao.SuspendLayout();
            this.xtraTabPage_Centro_Plano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano.Panel1)).BeginInit();
            this.splitContainerControl_Centro_Plano.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano.Panel2)).BeginInit();
            this.splitContainerControl_Centro_Plano.Panel2.SuspendLayout();
            this.splitContainerControl_Centro_Plano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Centro_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Centro_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.xtraTabPage_Plano_Centro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro.Panel1)).BeginInit();
            this.splitContainerControl_Plano_Centro.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro.Panel2)).BeginInit();
            this.splitContainerControl_Plano_Centro.Panel2.SuspendLayout();
            this.splitContainerControl_Plano_Centro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Plano_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Plano_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.xtraTabPage1_Dados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.caltarixOpcoesGridView_Dados_Consulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Report_Baixa_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Detalhar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 3;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(834, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            this.barButtonItem_Processar.Caption = "Processar";
            this.barButtonItem_Processar.Id = 1;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhar";
            this.barButtonItem_Detalhar.Id = 2;
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal,
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Princopal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Dados";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 452);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(834, 24);
            // 
            // dockManager_Principal
            // 
            this.dockManager_Principal.Form = this;
            this.dockManager_Principal.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_Principal});
            this.dockManager_Principal.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanel_Principal
            // 
            this.dockPanel_Principal.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Principal.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel_Principal.ID = new System.Guid("5a5f3fc8-b5fc-4153-80ef-2e7bc371558b");
            this.dockPanel_Principal.Location = new System.Drawing.Point(0, 158);
            this.dockPanel_Principal.Name = "dockPanel_Principal";
            this.dockPanel_Principal.OriginalSize = new System.Drawing.Size(200, 92);
            this.dockPanel_Principal.Size = new System.Drawing.Size(834, 92);
            this.dockPanel_Principal.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.groupControl2);
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(828, 62);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.evranoPeriodo_Apuracao);
            this.groupControl2.Location = new System.Drawing.Point(542, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(208, 48);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Período";
            // 
            // evranoPeriodo_Apuracao
            // 
            this.evranoPeriodo_Apuracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoPeriodo_Apuracao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Apuracao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Apuracao.Location = new System.Drawing.Point(4, 24);
            this.evranoPeriodo_Apuracao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Apuracao.Name = "evranoPeriodo_Apuracao";
            this.evranoPeriodo_Apuracao.Size = new System.Drawing.Size(199, 20);
            this.evranoPeriodo_Apuracao.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.radioGroup_Tipo_Analise_Centro_Plano);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(533, 48);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Tipo de Análise";
            // 
            // radioGroup_Tipo_Analise_Centro_Plano
            // 
            this.radioGroup_Tipo_Analise_Centro_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup_Tipo_Analise_Centro_Plano.Location = new System.Drawing.Point(2, 23);
            this.radioGroup_Tipo_Analise_Centro_Plano.MenuManager = this.ribbon_Principal;
            this.radioGroup_Tipo_Analise_Centro_Plano.Name = "radioGroup_Tipo_Analise_Centro_Plano";
            this.radioGroup_Tipo_Analise_Centro_Plano.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Competência (Emissão)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Competência (Vencimento)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Caixa (Liquidação)")});
            this.radioGroup_Tipo_Analise_Centro_Plano.Size = new System.Drawing.Size(529, 23);
            this.radioGroup_Tipo_Analise_Centro_Plano.TabIndex = 1;
            // 
            // xtraTabControl_Apuracao
            // 
            this.xtraTabControl_Apuracao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Apuracao.Location = new System.Drawing.Point(0, 250);
            this.xtraTabControl_Apuracao.Name = "xtraTabControl_Apuracao";
            this.xtraTabControl_Apuracao.SelectedTabPage = this.xtraTabPage_Centro_Plano;
            this.xtraTabControl_Apuracao.Size = new System.Drawing.Size(834, 202);
            this.xtraTabControl_Apuracao.TabIndex = 2;
            this.xtraTabControl_Apuracao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Centro_Plano,
            this.xtraTabPage_Plano_Centro,
            this.xtraTabPage1_Dados});
            // 
            // xtraTabPage_Centro_Plano
            // 
            this.xtraTabPage_Centro_Plano.Controls.Add(this.splitContainerControl_Centro_Plano);
            this.xtraTabPage_Centro_Plano.Name = "xtraTabPage_Centro_Plano";
            this.xtraTabPage_Centro_Plano.Size = new System.Drawing.Size(832, 177);
            this.xtraTabPage_Centro_Plano.Text = "Centro de Custo x Plano de Contas";
            // 
            // splitContainerControl_Centro_Plano
            // 
            this.splitContainerControl_Centro_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Centro_Plano.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Centro_Plano.Name = "splitContainerControl_Centro_Plano";
            // 
            // splitContainerControl_Centro_Plano.Panel1
            // 
            this.splitContainerControl_Centro_Plano.Panel1.Controls.Add(this.treeList_Centro_Plano);
            this.splitContainerControl_Centro_Plano.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl_Centro_Plano.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Centro_Plano.Panel2
            // 
            this.splitContainerControl_Centro_Plano.Panel2.Controls.Add(this.chartControl_Centro_Plano);
            this.splitContainerControl_Centro_Plano.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl_Centro_Plano.Panel2.Text = "Panel2";
            this.splitContainerControl_Centro_Plano.Size = new System.Drawing.Size(832, 177);
            this.splitContainerControl_Centro_Plano.SplitterPosition = 364;
            this.splitContainerControl_Centro_Plano.TabIndex = 0;
            this.splitContainerControl_Centro_Plano.Text = "splitContainerControl1";
            // 
            // treeList_Centro_Plano
            // 
            this.treeList_Centro_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Centro_Plano.Location = new System.Drawing.Point(0, 36);
            this.treeList_Centro_Plano.Name = "treeList_Centro_Plano";
            this.treeList_Centro_Plano.OptionsView.ShowSummaryFooter = true;
            this.treeList_Centro_Plano.Size = new System.Drawing.Size(364, 141);
            this.treeList_Centro_Plano.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Centro_Plano);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(364, 36);
            this.panelControl1.TabIndex = 0;
            // 
            // evranoOpcoesGridView_Centro_Plano
            // 
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Centro_Plano.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Centro_Plano.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Centro_Plano.Location = new System.Drawing.Point(358, 2);
            this.evranoOpcoesGridView_Centro_Plano.Name = "evranoOpcoesGridView_Centro_Plano";
            this.evranoOpcoesGridView_Centro_Plano.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Centro_Plano.TabIndex = 1;
            // 
            // chartControl_Centro_Plano
            // 
            this.chartControl_Centro_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Centro_Plano.Location = new System.Drawing.Point(0, 36);
            this.chartControl_Centro_Plano.Name = "chartControl_Centro_Plano";
            this.chartControl_Centro_Plano.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Centro_Plano.Size = new System.Drawing.Size(458, 141);
            this.chartControl_Centro_Plano.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(458, 36);
            this.panelControl2.TabIndex = 0;
            // 
            // xtraTabPage_Plano_Centro
            // 
            this.xtraTabPage_Plano_Centro.Controls.Add(this.splitContainerControl_Plano_Centro);
            this.xtraTabPage_Plano_Centro.Name = "xtraTabPage_Plano_Centro";
            this.xtraTabPage_Plano_Centro.Size = new System.Drawing.Size(832, 177);
            this.xtraTabPage_Plano_Centro.Text = "Plano de Contas x Centro de Custo";
            // 
            // splitContainerControl_Plano_Centro
            // 
            this.splitContainerControl_Plano_Centro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Plano_Centro.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Plano_Centro.Name = "splitContainerControl_Plano_Centro";
            // 
            // splitContainerControl_Plano_Centro.Panel1
            // 
            this.splitContainerControl_Plano_Centro.Panel1.Controls.Add(this.treeList_Plano_Centro);
            this.splitContainerControl_Plano_Centro.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl_Plano_Centro.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Plano_Centro.Panel2
            // 
            this.splitContainerControl_Plano_Centro.Panel2.Controls.Add(this.chartControl_Plano_Centro);
            this.splitContainerControl_Plano_Centro.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl_Plano_Centro.Panel2.Text = "Panel2";
            this.splitContainerControl_Plano_Centro.Size = new System.Drawing.Size(832, 177);
            this.splitContainerControl_Plano_Centro.SplitterPosition = 364;
            this.splitContainerControl_Plano_Centro.TabIndex = 1;
            this.splitContainerControl_Plano_Centro.Text = "splitContainerControl1";
            // 
            // treeList_Plano_Centro
            // 
            this.treeList_Plano_Centro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Plano_Centro.Location = new System.Drawing.Point(0, 36);
            this.treeList_Plano_Centro.Name = "treeList_Plano_Centro";
            this.treeList_Plano_Centro.OptionsView.ShowSummaryFooter = true;
            this.treeList_Plano_Centro.Size = new System.Drawing.Size(364, 141);
            this.treeList_Plano_Centro.TabIndex = 2;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.evranoOpcoesGridView_Plano_Centro);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(364, 36);
            this.panelControl3.TabIndex = 0;
            // 
            // evranoOpcoesGridView_Plano_Centro
            // 
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Plano_Centro.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Plano_Centro.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Plano_Centro.Location = new System.Drawing.Point(358, 2);
            this.evranoOpcoesGridView_Plano_Centro.Name = "evranoOpcoesGridView_Plano_Centro";
            this.evranoOpcoesGridView_Plano_Centro.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Plano_Centro.TabIndex = 0;
            // 
            // chartControl_Plano_Centro
            // 
            this.chartControl_Plano_Centro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Plano_Centro.Location = new System.Drawing.Point(0, 36);
            this.chartControl_Plano_Centro.Name = "chartControl_Plano_Centro";
            this.chartControl_Plano_Centro.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Plano_Centro.Size = new System.Drawing.Size(458, 141);
            this.chartControl_Plano_Centro.TabIndex = 2;
            // 
            // panelControl4
            // 
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(458, 36);
            this.panelControl4.TabIndex = 1;
            // 
            // xtraTabPage1_Dados
            // 
            this.xtraTabPage1_Dados.Controls.Add(this.panelControl_Opcoes_Grid);
            this.xtraTabPage1_Dados.Controls.Add(this.gridControl_Report_Baixa_Centro_Custo);
            this.xtraTabPage1_Dados.Name = "xtraTabPage1_Dados";
            this.xtraTabPage1_Dados.Size = new System.Drawing.Size(832, 177);
            this.xtraTabPage1_Dados.Text = "Dados da Consulta";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Dados_Consulta);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(832, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 8;
            // 
            // caltarixOpcoesGridView_Dados_Consulta
            // 
            this.caltarixOpcoesGridView_Dados_Consulta.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Dados_Consulta.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Dados_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Dados_Consulta.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Dados_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Dados_Consulta.Location = new System.Drawing.Point(463, 2);
            this.caltarixOpcoesGridView_Dados_Consulta.Name = "caltarixOpcoesGridView_Dados_Consulta";
            this.caltarixOpcoesGridView_Dados_Consulta.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Dados_Consulta.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // gridControl_Report_Baixa_Centro_Custo
            // 
            this.gridControl_Report_Baixa_Centro_Custo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Report_Baixa_Centro_Custo.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Report_Baixa_Centro_Custo.MainView = this.gridView_Dados_Consulta;
            this.gridControl_Report_Baixa_Centro_Custo.Name = "gridControl_Report_Baixa_Centro_Custo";
            this.gridControl_Report_Baixa_Centro_Custo.Size = new System.Drawing.Size(832, 177);
            this.gridControl_Report_Baixa_Centro_Custo.TabIndex = 7;
            this.gridControl_Report_Baixa_Centro_Custo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dados_Consulta});
            // 
            // gridView_Dados_Consulta
            // 
            this.gridView_Dados_Consulta.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Dados_Consulta.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Dados_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn8,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn7});
            this.gridView_Dados_Consulta.GridControl = this.gridControl_Report_Baixa_Centro_Custo;
            this.gridView_Dados_Consulta.Name = "gridView_Dados_Consulta";
            this.gridView_Dados_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Centro de Custo";
            this.gridColumn2.FieldName = "acco_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Grupo de Fluxo";
            this.gridColumn9.FieldName = "cfgr_desc";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 150;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Fluxo de Caixa";
            this.gridColumn10.FieldName = "cafl_desc";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Classificação";
            this.gridColumn6.FieldName = "rbcc_acco_classificacao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 93;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Documento";
            this.gridColumn3.FieldName = "topa_docu_numb";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 99;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Emissão";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "topa_regi_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 5;
            this.gridColumn1.Width = 106;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Vencimento";
            this.gridColumn8.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "topa_due__date";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            this.gridColumn8.Width = 87;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Valor Emissão";
            this.gridColumn4.DisplayFormat.FormatString = "C";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "topa_valu";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 113;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Perc. Rateio";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "rbcc_toac_percent";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 8;
            this.gridColumn5.Width = 119;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Valor Proporcional";
            this.gridColumn7.DisplayFormat.FormatString = "C";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "rbcc_Valor_Proporcional";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 9;
            this.gridColumn7.Width = 150;
            // 
            // frmApuracao_Financeira
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 476);
            this.Controls.Add(this.xtraTabControl_Apuracao);
            this.Controls.Add(this.dockPanel_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmApuracao_Financeira";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Apuração Financeira";
            this.Load += new System.EventHandler(this.frmApuracao_Financeira_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).EndInit();
            this.dockPanel_Principal.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Analise_Centro_Plano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Apuracao)).EndInit();
            this.xtraTabControl_Apuracao.ResumeLayout(false);
            this.xtraTabPage_Centro_Plano.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano.Panel1)).EndInit();
            this.splitContainerControl_Centro_Plano.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano.Panel2)).EndInit();
            this.splitContainerControl_Centro_Plano.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Centro_Plano)).EndInit();
            this.splitContainerControl_Centro_Plano.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Centro_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Centro_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.xtraTabPage_Plano_Centro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro.Panel1)).EndInit();
            this.splitContainerControl_Plano_Centro.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro.Panel2)).EndInit();
            this.splitContainerControl_Plano_Centro.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Plano_Centro)).EndInit();
            this.splitContainerControl_Plano_Centro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Plano_Centro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Plano_Centro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.xtraTabPage1_Dados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.caltarixOpcoesGridView_Dados_Consulta.ResumeLayout(false);
            this.caltarixOpcoesGridView_Dados_Consulta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Report_Baixa_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados_Consulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Principal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Apuracao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Centro_Plano;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Plano_Centro;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Principal;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Centro_Plano;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Plano_Centro;
        private DevExpress.XtraTreeList.TreeList treeList_Centro_Plano;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Analise_Centro_Plano;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Centro_Plano;
        private DevExpress.XtraCharts.ChartControl chartControl_Centro_Plano;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Apuracao;
        private DevExpress.XtraTreeList.TreeList treeList_Plano_Centro;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Plano_Centro;
        private DevExpress.XtraCharts.ChartControl chartControl_Plano_Centro;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1_Dados;
        private DevExpress.XtraGrid.GridControl gridControl_Report_Baixa_Centro_Custo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dados_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Dados_Consulta;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    }
}
