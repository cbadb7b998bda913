namespace BriveVan.Consultas._SQLQuery
{
    partial class frmSQL_Explorer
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQL_Explorer));
            this.splitContainerControl_Explorer = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl_Explorer = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Explorer_Erro = new DevExpress.XtraEditors.MemoEdit();
            this.progressPanel_Explorer = new DevExpress.XtraWaitForm.ProgressPanel();
            this.treeList_Explorer = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl_Conteudo = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Detalhes = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Parametros = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Consultas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consultas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Icone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Relatorio = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Direitos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mala_Direta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem_Detalhes = new DevExpress.XtraLayout.SplitterItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Parametros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Detalhes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker_Explorer = new System.ComponentModel.BackgroundWorker();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel1)).BeginInit();
            this.splitContainerControl_Explorer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel2)).BeginInit();
            this.splitContainerControl_Explorer.Panel2.SuspendLayout();
            this.splitContainerControl_Explorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Explorer)).BeginInit();
            this.panelControl_Explorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explorer_Erro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Conteudo)).BeginInit();
            this.layoutControl_Conteudo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Explorer
            // 
            resources.ApplyResources(this.splitContainerControl_Explorer, "splitContainerControl_Explorer");
            this.splitContainerControl_Explorer.Name = "splitContainerControl_Explorer";
            // 
            // splitContainerControl_Explorer.Panel1
            // 
            this.splitContainerControl_Explorer.Panel1.Controls.Add(this.panelControl_Explorer);
            resources.ApplyResources(this.splitContainerControl_Explorer.Panel1, "splitContainerControl_Explorer.Panel1");
            // 
            // splitContainerControl_Explorer.Panel2
            // 
            this.splitContainerControl_Explorer.Panel2.Controls.Add(this.layoutControl_Conteudo);
            resources.ApplyResources(this.splitContainerControl_Explorer.Panel2, "splitContainerControl_Explorer.Panel2");
            this.splitContainerControl_Explorer.SplitterPosition = 283;
            // 
            // panelControl_Explorer
            // 
            this.panelControl_Explorer.Controls.Add(this.memoEdit_Explorer_Erro);
            this.panelControl_Explorer.Controls.Add(this.progressPanel_Explorer);
            this.panelControl_Explorer.Controls.Add(this.treeList_Explorer);
            resources.ApplyResources(this.panelControl_Explorer, "panelControl_Explorer");
            this.panelControl_Explorer.Name = "panelControl_Explorer";
            // 
            // memoEdit_Explorer_Erro
            // 
            resources.ApplyResources(this.memoEdit_Explorer_Erro, "memoEdit_Explorer_Erro");
            this.memoEdit_Explorer_Erro.Name = "memoEdit_Explorer_Erro";
            this.memoEdit_Explorer_Erro.Properties.ReadOnly = true;
            // 
            // progressPanel_Explorer
            // 
            this.progressPanel_Explorer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Explorer.Appearance.Options.UseBackColor = true;
            this.progressPanel_Explorer.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            resources.ApplyResources(this.progressPanel_Explorer, "progressPanel_Explorer");
            this.progressPanel_Explorer.Name = "progressPanel_Explorer";
            this.progressPanel_Explorer.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // treeList_Explorer
            // 
            this.treeList_Explorer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.treeList_Explorer, "treeList_Explorer");
            this.treeList_Explorer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList_Explorer.Name = "treeList_Explorer";
            this.treeList_Explorer.OptionsBehavior.Editable = false;
            this.treeList_Explorer.OptionsView.ShowCaption = true;
            this.treeList_Explorer.OptionsView.ShowColumns = false;
            this.treeList_Explorer.OptionsView.ShowIndicator = false;
            this.treeList_Explorer.OptionsView.ShowPreview = true;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Descrição";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // layoutControl_Conteudo
            // 
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Log);
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Detalhes);
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Parametros);
            this.layoutControl_Conteudo.Controls.Add(this.gridControl_Consultas);
            resources.ApplyResources(this.layoutControl_Conteudo, "layoutControl_Conteudo");
            this.layoutControl_Conteudo.Name = "layoutControl_Conteudo";
            this.layoutControl_Conteudo.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(341, 151, 650, 400);
            this.layoutControl_Conteudo.Root = this.Root;
            // 
            // xtraUserControl_Log
            // 
            resources.ApplyResources(this.xtraUserControl_Log, "xtraUserControl_Log");
            this.xtraUserControl_Log.Name = "xtraUserControl_Log";
            // 
            // xtraUserControl_Detalhes
            // 
            resources.ApplyResources(this.xtraUserControl_Detalhes, "xtraUserControl_Detalhes");
            this.xtraUserControl_Detalhes.Name = "xtraUserControl_Detalhes";
            // 
            // xtraUserControl_Parametros
            // 
            resources.ApplyResources(this.xtraUserControl_Parametros, "xtraUserControl_Parametros");
            this.xtraUserControl_Parametros.Name = "xtraUserControl_Parametros";
            // 
            // gridControl_Consultas
            // 
            resources.ApplyResources(this.gridControl_Consultas, "gridControl_Consultas");
            this.gridControl_Consultas.MainView = this.gridView_Consultas;
            this.gridControl_Consultas.MenuManager = this.ribbon_Principal;
            this.gridControl_Consultas.Name = "gridControl_Consultas";
            this.gridControl_Consultas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl_Consultas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consultas});
            // 
            // gridView_Consultas
            // 
            this.gridView_Consultas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Icone,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn10,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn11});
            this.gridView_Consultas.GridControl = this.gridControl_Consultas;
            this.gridView_Consultas.Name = "gridView_Consultas";
            this.gridView_Consultas.OptionsFind.AlwaysVisible = true;
            this.gridView_Consultas.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridView_Consultas.OptionsFind.SearchInPreview = true;
            this.gridView_Consultas.OptionsFind.ShowCloseButton = false;
            this.gridView_Consultas.OptionsFind.ShowFindButton = false;
            this.gridView_Consultas.OptionsView.ShowGroupPanel = false;
            this.gridView_Consultas.OptionsView.ShowViewCaption = true;
            resources.ApplyResources(this.gridView_Consultas, "gridView_Consultas");
            // 
            // gridColumn_Icone
            // 
            this.gridColumn_Icone.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Icone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Icone, "gridColumn_Icone");
            this.gridColumn_Icone.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn_Icone.FieldName = "Icone";
            this.gridColumn_Icone.Name = "gridColumn_Icone";
            this.gridColumn_Icone.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Icone_Acesso";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "sqlqr_codigo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "sqlqr_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "sqlqr_observacoes";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "sqlqr_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "sqlqr_rpt";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "sqlqm_sqles_id";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Acesso";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "sqlqm_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "sqlqr_sys_default";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Relatorio,
            this.barButtonItem_Editar,
            this.barButtonItem_Direitos,
            this.barButtonItem_Mala_Direta,
            this.barButtonItem_Exportar,
            this.barButtonItem_Importar});
            resources.ApplyResources(this.ribbon_Principal, "ribbon_Principal");
            this.ribbon_Principal.MaxItemId = 8;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            resources.ApplyResources(this.barButtonItem_Processar, "barButtonItem_Processar");
            this.barButtonItem_Processar.Id = 1;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Relatorio
            // 
            resources.ApplyResources(this.barButtonItem_Relatorio, "barButtonItem_Relatorio");
            this.barButtonItem_Relatorio.Id = 2;
            this.barButtonItem_Relatorio.Name = "barButtonItem_Relatorio";
            // 
            // barButtonItem_Editar
            // 
            resources.ApplyResources(this.barButtonItem_Editar, "barButtonItem_Editar");
            this.barButtonItem_Editar.Id = 3;
            this.barButtonItem_Editar.Name = "barButtonItem_Editar";
            // 
            // barButtonItem_Direitos
            // 
            resources.ApplyResources(this.barButtonItem_Direitos, "barButtonItem_Direitos");
            this.barButtonItem_Direitos.Id = 4;
            this.barButtonItem_Direitos.Name = "barButtonItem_Direitos";
            // 
            // barButtonItem_Mala_Direta
            // 
            resources.ApplyResources(this.barButtonItem_Mala_Direta, "barButtonItem_Mala_Direta");
            this.barButtonItem_Mala_Direta.Id = 5;
            this.barButtonItem_Mala_Direta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mala_Direta.ImageOptions.SvgImage")));
            this.barButtonItem_Mala_Direta.Name = "barButtonItem_Mala_Direta";
            // 
            // barButtonItem_Exportar
            // 
            resources.ApplyResources(this.barButtonItem_Exportar, "barButtonItem_Exportar");
            this.barButtonItem_Exportar.Id = 6;
            this.barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // barButtonItem_Importar
            // 
            resources.ApplyResources(this.barButtonItem_Importar, "barButtonItem_Importar");
            this.barButtonItem_Importar.Id = 7;
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Relatorio);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Mala_Direta);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Editar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Direitos);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Exportar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem_Detalhes,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(794, 593);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Consultas;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(794, 398);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem_Detalhes
            // 
            this.splitterItem_Detalhes.AllowHotTrack = true;
            this.splitterItem_Detalhes.Inverted = true;
            this.splitterItem_Detalhes.IsCollapsible = DevExpress.Utils.DefaultBoolean.True;
            this.splitterItem_Detalhes.Location = new System.Drawing.Point(0, 398);
            this.splitterItem_Detalhes.Name = "splitterItem_Detalhes";
            this.splitterItem_Detalhes.Size = new System.Drawing.Size(794, 10);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 408);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Parametros;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(794, 185);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Parametros,
            this.layoutControlGroup_Detalhes,
            this.layoutControlGroup1});
            // 
            // layoutControlGroup_Parametros
            // 
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Parametros.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Parametros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Parametros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            this.layoutControlGroup_Parametros.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup_Parametros, "layoutControlGroup_Parametros");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Parametros;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Detalhes
            // 
            this.layoutControlGroup_Detalhes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Detalhes.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Detalhes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Detalhes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_Detalhes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Detalhes.Name = "layoutControlGroup_Detalhes";
            this.layoutControlGroup_Detalhes.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup_Detalhes, "layoutControlGroup_Detalhes");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_Detalhes;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Log;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "sqlqr_emcon_id";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // frmSQL_Explorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Explorer);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmSQL_Explorer";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Load += new System.EventHandler(this.frmSQL_Explorer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel1)).EndInit();
            this.splitContainerControl_Explorer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel2)).EndInit();
            this.splitContainerControl_Explorer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer)).EndInit();
            this.splitContainerControl_Explorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Explorer)).EndInit();
            this.panelControl_Explorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explorer_Erro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Conteudo)).EndInit();
            this.layoutControl_Conteudo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Explorer;
        private DevExpress.XtraEditors.PanelControl panelControl_Explorer;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Explorer_Erro;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Explorer;
        private DevExpress.XtraTreeList.TreeList treeList_Explorer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Explorer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Relatorio;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Direitos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Conteudo;
        private DevExpress.XtraGrid.GridControl gridControl_Consultas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consultas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Icone;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem_Detalhes;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parametros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detalhes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Detalhes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Mala_Direta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    }
}
