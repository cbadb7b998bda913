namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    partial class uscGerenciador_Explorer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressPanel_Menu = new DevExpress.XtraWaitForm.ProgressPanel();
            this.treeList_Pastas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl_Explorer = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImageIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_extensao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_diret_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explorer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Menu = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem_ProgressPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker_Menu = new System.ComponentModel.BackgroundWorker();
            this.navigationMenu = new DevExpress.XtraBars.PopupMenu();
            this.PageGroupViewLayouts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.timerDrop = new System.Windows.Forms.Timer();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ProgressPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Detalhe);
            this.layoutControl_Principal.Controls.Add(this.progressPanel_Menu);
            this.layoutControl_Principal.Controls.Add(this.treeList_Pastas);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Explorer);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(532, 258, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(878, 614);
            this.layoutControl_Principal.TabIndex = 6;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Detalhe
            // 
            this.gridControl_Detalhe.AllowDrop = true;
            this.gridControl_Detalhe.Location = new System.Drawing.Point(202, 297);
            this.gridControl_Detalhe.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhe.Name = "gridControl_Detalhe";
            this.gridControl_Detalhe.Size = new System.Drawing.Size(674, 315);
            this.gridControl_Detalhe.TabIndex = 28;
            this.gridControl_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhe});
            // 
            // gridView_Detalhe
            // 
            this.gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
            this.gridView_Detalhe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_Detalhe.GridControl = this.gridControl_Detalhe;
            this.gridView_Detalhe.Name = "gridView_Detalhe";
            this.gridView_Detalhe.OptionsFind.AlwaysVisible = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = " ";
            this.gridColumn1.FieldName = "Icone";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 40;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Revisão Atual";
            this.gridColumn4.DisplayFormat.FormatString = "Rev {0:N0}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Ultima_Revisao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 70;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "colNome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 349;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Tipo";
            this.gridColumn3.FieldName = "arqui_extensao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 70;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Tamanho";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}  B";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Tamanho";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tamanho_MB", "{0:N3} MB")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 100;
            // 
            // progressPanel_Menu
            // 
            this.progressPanel_Menu.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Menu.Appearance.Options.UseBackColor = true;
            this.progressPanel_Menu.Caption = "Por Favor, Aguarde";
            this.progressPanel_Menu.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Menu.Description = "Carregando...";
            this.progressPanel_Menu.Location = new System.Drawing.Point(2, 2);
            this.progressPanel_Menu.Name = "progressPanel_Menu";
            this.progressPanel_Menu.Size = new System.Drawing.Size(186, 179);
            this.progressPanel_Menu.StyleController = this.layoutControl_Principal;
            this.progressPanel_Menu.TabIndex = 27;
            this.progressPanel_Menu.Text = "progressPanel1";
            this.progressPanel_Menu.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // 
            // treeList_Pastas
            // 
            this.treeList_Pastas.Caption = "Estrutura de Repositórios";
            this.treeList_Pastas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.treeList_Pastas.Location = new System.Drawing.Point(2, 185);
            this.treeList_Pastas.Name = "treeList_Pastas";
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowCaption = true;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.Size = new System.Drawing.Size(186, 427);
            this.treeList_Pastas.TabIndex = 8;
            this.treeList_Pastas.TreeLevelWidth = 12;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Pasta";
            this.treeListColumn1.FieldName = "Pasta";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "ID";
            this.treeListColumn2.FieldName = "ID";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Tipo";
            this.treeListColumn3.FieldName = "Tipo";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "ID_Repositorio";
            this.treeListColumn4.FieldName = "ID_Repositorio";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // gridControl_Explorer
            // 
            this.gridControl_Explorer.AllowDrop = true;
            this.gridControl_Explorer.Location = new System.Drawing.Point(202, 2);
            this.gridControl_Explorer.MainView = this.winExplorerView;
            this.gridControl_Explorer.Name = "gridControl_Explorer";
            this.gridControl_Explorer.Size = new System.Drawing.Size(674, 291);
            this.gridControl_Explorer.TabIndex = 7;
            this.gridControl_Explorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView});
            // 
            // winExplorerView
            // 
            this.winExplorerView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.winExplorerView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNome,
            this.colDescricao,
            this.colGrupo,
            this.colImageIndex,
            this.col_arqui_extensao,
            this.col_arqui_id,
            this.col_diret_id,
            this.gridColumn6});
            this.winExplorerView.ColumnSet.DescriptionColumn = this.colDescricao;
            this.winExplorerView.ColumnSet.GroupColumn = this.colGrupo;
            this.winExplorerView.ColumnSet.LargeImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.MediumImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.SmallImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.TextColumn = this.colNome;
            this.winExplorerView.GridControl = this.gridControl_Explorer;
            this.winExplorerView.GroupCount = 1;
            this.winExplorerView.Name = "winExplorerView";
            this.winExplorerView.OptionsBehavior.Editable = false;
            this.winExplorerView.OptionsFind.AlwaysVisible = true;
            this.winExplorerView.OptionsSelection.AllowMarqueeSelection = true;
            this.winExplorerView.OptionsSelection.ItemSelectionMode = DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode.Click;
            this.winExplorerView.OptionsSelection.MultiSelect = true;
            this.winExplorerView.OptionsView.ImageLayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.Stretch;
            this.winExplorerView.OptionsView.ShowViewCaption = true;
            this.winExplorerView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGrupo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.winExplorerView.ViewCaption = "RR";
            // 
            // colNome
            // 
            this.colNome.Caption = "colNome";
            this.colNome.FieldName = "colNome";
            this.colNome.Name = "colNome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 0;
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "colDescricao";
            this.colDescricao.FieldName = "colDescricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 0;
            // 
            // colGrupo
            // 
            this.colGrupo.Caption = "colGrupo";
            this.colGrupo.FieldName = "colGrupo";
            this.colGrupo.Name = "colGrupo";
            this.colGrupo.Visible = true;
            this.colGrupo.VisibleIndex = 0;
            // 
            // colImageIndex
            // 
            this.colImageIndex.Caption = "colImageIndex";
            this.colImageIndex.FieldName = "colImageIndex";
            this.colImageIndex.Name = "colImageIndex";
            this.colImageIndex.Visible = true;
            this.colImageIndex.VisibleIndex = 0;
            // 
            // col_arqui_extensao
            // 
            this.col_arqui_extensao.Caption = "arqui_extensao";
            this.col_arqui_extensao.FieldName = "arqui_extensao";
            this.col_arqui_extensao.Name = "col_arqui_extensao";
            this.col_arqui_extensao.Visible = true;
            this.col_arqui_extensao.VisibleIndex = 1;
            // 
            // col_arqui_id
            // 
            this.col_arqui_id.Caption = "arqui_id";
            this.col_arqui_id.FieldName = "arqui_id";
            this.col_arqui_id.Name = "col_arqui_id";
            this.col_arqui_id.Visible = true;
            this.col_arqui_id.VisibleIndex = 1;
            // 
            // col_diret_id
            // 
            this.col_diret_id.Caption = "diret_id";
            this.col_diret_id.FieldName = "diret_id";
            this.col_diret_id.Name = "col_diret_id";
            this.col_diret_id.Visible = true;
            this.col_diret_id.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Thumbnail";
            this.gridColumn6.FieldName = "Thumbnail";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explorer,
            this.layoutControlItem_Menu,
            this.splitterItem1,
            this.layoutControlItem_ProgressPanel,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(878, 614);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explorer
            // 
            this.layoutControlItem_Explorer.Control = this.gridControl_Explorer;
            this.layoutControlItem_Explorer.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Explorer.Name = "layoutControlItem_Explorer";
            this.layoutControlItem_Explorer.Size = new System.Drawing.Size(678, 295);
            this.layoutControlItem_Explorer.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Explorer.TextVisible = false;
            // 
            // layoutControlItem_Menu
            // 
            this.layoutControlItem_Menu.Control = this.treeList_Pastas;
            this.layoutControlItem_Menu.Location = new System.Drawing.Point(0, 183);
            this.layoutControlItem_Menu.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem_Menu.Name = "layoutControlItem_Menu";
            this.layoutControlItem_Menu.Size = new System.Drawing.Size(190, 431);
            this.layoutControlItem_Menu.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Menu.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Menu.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(190, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 614);
            // 
            // layoutControlItem_ProgressPanel
            // 
            this.layoutControlItem_ProgressPanel.Control = this.progressPanel_Menu;
            this.layoutControlItem_ProgressPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ProgressPanel.MinSize = new System.Drawing.Size(54, 20);
            this.layoutControlItem_ProgressPanel.Name = "layoutControlItem_ProgressPanel";
            this.layoutControlItem_ProgressPanel.Size = new System.Drawing.Size(190, 183);
            this.layoutControlItem_ProgressPanel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ProgressPanel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ProgressPanel.TextVisible = false;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Detalhe;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(200, 295);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(678, 319);
            this.layoutControlItem_Grid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // navigationMenu
            // 
            this.navigationMenu.Name = "navigationMenu";
            // 
            // PageGroupViewLayouts
            // 
            this.PageGroupViewLayouts.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.PageGroupViewLayouts.Name = "PageGroupViewLayouts";
            this.PageGroupViewLayouts.Text = "Layouts";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Layouts";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Layouts";
            // 
            // uscGerenciador_Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscGerenciador_Explorer";
            this.Size = new System.Drawing.Size(878, 614);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ProgressPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Explorer;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colGrupo;
        private DevExpress.XtraGrid.Columns.GridColumn colImageIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explorer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Menu;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        public System.ComponentModel.BackgroundWorker backgroundWorker_Menu;
        internal DevExpress.XtraWaitForm.ProgressPanel progressPanel_Menu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ProgressPanel;
        public DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        public DevExpress.XtraTreeList.TreeList treeList_Pastas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraBars.PopupMenu navigationMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroupViewLayouts;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_diret_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_extensao;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.Timer timerDrop;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
    }
}
