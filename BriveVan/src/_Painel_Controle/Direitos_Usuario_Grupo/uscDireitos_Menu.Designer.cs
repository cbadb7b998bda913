namespace BriveVan._Painel_Controle.Direitos_Usuario_Grupo
{
    partial class uscDireitos_Menu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Princopal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Menu;
        private DevExpress.XtraTreeList.TreeList treeList_Menu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Menu;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Menu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Loading;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Usuario_Grupo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuario_Grupo;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDireitos_Menu));
            layoutControl_Princopal = new DevExpress.XtraLayout.LayoutControl();
            ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            gridControl_Usuario_Grupo = new DevExpress.XtraGrid.GridControl();
            gridView_Usuario_Grupo = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            progressPanel_Menu = new DevExpress.XtraWaitForm.ProgressPanel();
            treeList_Menu = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Menu = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Loading = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            backgroundWorker_Menu = new System.ComponentModel.BackgroundWorker();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Princopal).BeginInit();
            layoutControl_Princopal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Usuario_Grupo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Usuario_Grupo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)treeList_Menu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Menu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Loading).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Princopal
            // 
            layoutControl_Princopal.Controls.Add(ribbonControl_Principal);
            layoutControl_Princopal.Controls.Add(gridControl_Usuario_Grupo);
            layoutControl_Princopal.Controls.Add(progressPanel_Menu);
            layoutControl_Princopal.Controls.Add(treeList_Menu);
            layoutControl_Princopal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Princopal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Princopal.Name = "layoutControl_Princopal";
            layoutControl_Princopal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(602, 275, 650, 610);
            layoutControl_Princopal.Root = Root;
            layoutControl_Princopal.Size = new System.Drawing.Size(997, 699);
            layoutControl_Princopal.TabIndex = 0;
            layoutControl_Princopal.Text = "layoutControl1";
            // 
            // ribbonControl_Principal
            // 
            ribbonControl_Principal.AllowMinimizeRibbon = false;
            ribbonControl_Principal.Dock = System.Windows.Forms.DockStyle.None;
            ribbonControl_Principal.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Principal.ExpandCollapseItem, barButtonItem_Adicionar, barButtonItem_Remover });
            ribbonControl_Principal.Location = new System.Drawing.Point(274, 2);
            ribbonControl_Principal.MaxItemId = 3;
            ribbonControl_Principal.Name = "ribbonControl_Principal";
            ribbonControl_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Principal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Principal.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Principal.ShowQatLocationSelector = false;
            ribbonControl_Principal.ShowToolbarCustomizeItem = false;
            ribbonControl_Principal.Size = new System.Drawing.Size(720, 109);
            ribbonControl_Principal.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Principal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar";
            barButtonItem_Adicionar.Id = 1;
            barButtonItem_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Remover";
            barButtonItem_Remover.Id = 2;
            barButtonItem_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Usuario_Grupo
            // 
            gridControl_Usuario_Grupo.Location = new System.Drawing.Point(273, 82);
            gridControl_Usuario_Grupo.MainView = gridView_Usuario_Grupo;
            gridControl_Usuario_Grupo.MenuManager = ribbonControl_Principal;
            gridControl_Usuario_Grupo.Name = "gridControl_Usuario_Grupo";
            gridControl_Usuario_Grupo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1 });
            gridControl_Usuario_Grupo.Size = new System.Drawing.Size(722, 615);
            gridControl_Usuario_Grupo.TabIndex = 32;
            gridControl_Usuario_Grupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Usuario_Grupo });
            // 
            // gridView_Usuario_Grupo
            // 
            gridView_Usuario_Grupo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn7, gridColumn5, gridColumn6 });
            gridView_Usuario_Grupo.GridControl = gridControl_Usuario_Grupo;
            gridView_Usuario_Grupo.Name = "gridView_Usuario_Grupo";
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "#";
            gridColumn1.ColumnEdit = repositoryItemPictureEdit1;
            gridColumn1.FieldName = "Icone";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 45;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Tipo";
            gridColumn2.FieldName = "Tipo";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Login";
            gridColumn3.FieldName = "Login";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 160;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Usuário ou Grupo";
            gridColumn4.FieldName = "Nome";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Nome", "{0:0.##} Itens...") });
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 404;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "ID";
            gridColumn5.FieldName = "ID";
            gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "ID_Composto";
            gridColumn6.FieldName = "ID_Composto";
            gridColumn6.Name = "gridColumn6";
            // 
            // progressPanel_Menu
            // 
            progressPanel_Menu.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel_Menu.Appearance.Options.UseBackColor = true;
            progressPanel_Menu.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanel_Menu.Location = new System.Drawing.Point(2, 2);
            progressPanel_Menu.Name = "progressPanel_Menu";
            progressPanel_Menu.Size = new System.Drawing.Size(257, 260);
            progressPanel_Menu.StyleController = layoutControl_Princopal;
            progressPanel_Menu.TabIndex = 29;
            progressPanel_Menu.Text = "progressPanel1";
            progressPanel_Menu.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Bars;
            // 
            // treeList_Menu
            // 
            treeList_Menu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3 });
            treeList_Menu.Cursor = System.Windows.Forms.Cursors.Default;
            treeList_Menu.Location = new System.Drawing.Point(2, 266);
            treeList_Menu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            treeList_Menu.Name = "treeList_Menu";
            treeList_Menu.OptionsBehavior.Editable = false;
            treeList_Menu.OptionsFind.AllowIncrementalSearch = true;
            treeList_Menu.OptionsFind.AlwaysVisible = true;
            treeList_Menu.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            treeList_Menu.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            treeList_Menu.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Menu.OptionsView.ShowColumns = false;
            treeList_Menu.OptionsView.ShowIndicator = false;
            treeList_Menu.OptionsView.ShowPreview = true;
            treeList_Menu.Size = new System.Drawing.Size(257, 431);
            treeList_Menu.TabIndex = 27;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Função";
            treeListColumn1.FieldName = "Função";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            treeListColumn2.Caption = "Menu_ID";
            treeListColumn2.FieldName = "Menu_ID";
            treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            treeListColumn3.Caption = "Pagina_ID";
            treeListColumn3.FieldName = "Pagina_ID";
            treeListColumn3.Name = "treeListColumn3";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Menu, layoutControlItem_Loading, splitterItem1, layoutControlItem3, layoutControlItem4, simpleSeparator1, simpleSeparator2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(997, 699);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Menu
            // 
            layoutControlItem_Menu.Control = treeList_Menu;
            layoutControlItem_Menu.Location = new System.Drawing.Point(0, 264);
            layoutControlItem_Menu.Name = "layoutControlItem_Menu";
            layoutControlItem_Menu.Size = new System.Drawing.Size(261, 435);
            layoutControlItem_Menu.TextVisible = false;
            // 
            // layoutControlItem_Loading
            // 
            layoutControlItem_Loading.Control = progressPanel_Menu;
            layoutControlItem_Loading.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Loading.MinSize = new System.Drawing.Size(54, 20);
            layoutControlItem_Loading.Name = "layoutControlItem_Loading";
            layoutControlItem_Loading.Size = new System.Drawing.Size(261, 264);
            layoutControlItem_Loading.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Loading.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.Location = new System.Drawing.Point(261, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 699);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = ribbonControl_Principal;
            layoutControlItem3.Location = new System.Drawing.Point(272, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 80);
            layoutControlItem3.MinSize = new System.Drawing.Size(200, 80);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(724, 80);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = gridControl_Usuario_Grupo;
            layoutControlItem4.Location = new System.Drawing.Point(271, 80);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(726, 619);
            layoutControlItem4.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.Location = new System.Drawing.Point(271, 0);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(1, 80);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.Location = new System.Drawing.Point(996, 0);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(1, 80);
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Situação";
            gridColumn7.FieldName = "Situacao";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 4;
            // 
            // uscDireitos_Menu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Princopal);
            Name = "uscDireitos_Menu";
            Size = new System.Drawing.Size(997, 699);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Princopal).EndInit();
            layoutControl_Princopal.ResumeLayout(false);
            layoutControl_Princopal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Usuario_Grupo).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Usuario_Grupo).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeList_Menu).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Menu).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Loading).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
