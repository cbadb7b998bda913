namespace BriveVan._Componentes
{
    partial class uscRepositorio_Anexos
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
            if (disposing && components != null)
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
            components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.treeList_Pastas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Explorer = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImageIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_extensao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_diret_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explorer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl_Anexo = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Upload = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_View_Blocos = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_View_Lista = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_View_Icone_Pequeno = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_View_Icone_Medio = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_View_Icone_Grande = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_View_Detalhes = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.timerDrop = new System.Windows.Forms.Timer(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Anexo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.treeList_Pastas);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Detalhe);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Explorer);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 83);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(698, 404, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(777, 440);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // treeList_Pastas
            // 
            this.treeList_Pastas.Caption = "Pastas Disponíveis";
            this.treeList_Pastas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList_Pastas.Location = new System.Drawing.Point(2, 2);
            this.treeList_Pastas.Name = "treeList_Pastas";
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowCaption = true;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.Size = new System.Drawing.Size(171, 436);
            this.treeList_Pastas.TabIndex = 30;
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
            this.treeListColumn2.Caption = "Caminho_Completo";
            this.treeListColumn2.FieldName = "Caminho_Completo";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // gridControl_Detalhe
            // 
            this.gridControl_Detalhe.AllowDrop = true;
            this.gridControl_Detalhe.Location = new System.Drawing.Point(187, 200);
            this.gridControl_Detalhe.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhe.Name = "gridControl_Detalhe";
            this.gridControl_Detalhe.Size = new System.Drawing.Size(588, 238);
            this.gridControl_Detalhe.TabIndex = 29;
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
            // gridControl_Explorer
            // 
            this.gridControl_Explorer.AllowDrop = true;
            this.gridControl_Explorer.Location = new System.Drawing.Point(187, 2);
            this.gridControl_Explorer.MainView = this.winExplorerView;
            this.gridControl_Explorer.Name = "gridControl_Explorer";
            this.gridControl_Explorer.Size = new System.Drawing.Size(588, 194);
            this.gridControl_Explorer.TabIndex = 8;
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
            this.col_diret_id});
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
            this.winExplorerView.OptionsSelection.ItemSelectionMode = DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode.Ctrl;
            this.winExplorerView.OptionsSelection.MultiSelect = true;
            this.winExplorerView.OptionsView.ImageLayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.FallbackThenCenter;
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
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explorer,
            this.layoutControlItem_Grid,
            this.layoutControlItem1,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(777, 440);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explorer
            // 
            this.layoutControlItem_Explorer.Control = this.gridControl_Explorer;
            this.layoutControlItem_Explorer.Location = new System.Drawing.Point(185, 0);
            this.layoutControlItem_Explorer.Name = "layoutControlItem_Explorer";
            this.layoutControlItem_Explorer.Size = new System.Drawing.Size(592, 198);
            this.layoutControlItem_Explorer.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Explorer.TextVisible = false;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Detalhe;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(185, 198);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(592, 242);
            this.layoutControlItem_Grid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // ribbonControl_Anexo
            // 
            this.ribbonControl_Anexo.AllowMinimizeRibbon = false;
            this.ribbonControl_Anexo.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Anexo.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Anexo.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Anexo.ExpandCollapseItem,
            this.ribbonControl_Anexo.SearchEditItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Upload,
            this.barCheckItem_View_Blocos,
            this.barCheckItem_View_Lista,
            this.barCheckItem_View_Icone_Pequeno,
            this.barCheckItem_View_Icone_Medio,
            this.barCheckItem_View_Icone_Grande,
            this.barCheckItem_View_Detalhes});
            this.ribbonControl_Anexo.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Anexo.MaxItemId = 12;
            this.ribbonControl_Anexo.Name = "ribbonControl_Anexo";
            this.ribbonControl_Anexo.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Anexo.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Anexo.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Anexo.ShowQatLocationSelector = false;
            this.ribbonControl_Anexo.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Anexo.Size = new System.Drawing.Size(777, 83);
            this.ribbonControl_Anexo.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Anexo.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 2;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Upload
            // 
            this.barButtonItem_Upload.Caption = "Efetuar Upload";
            this.barButtonItem_Upload.Id = 4;
            this.barButtonItem_Upload.Name = "barButtonItem_Upload";
            // 
            // barCheckItem_View_Blocos
            // 
            this.barCheckItem_View_Blocos.Caption = "Blocos";
            this.barCheckItem_View_Blocos.Id = 5;
            this.barCheckItem_View_Blocos.Name = "barCheckItem_View_Blocos";
            // 
            // barCheckItem_View_Lista
            // 
            this.barCheckItem_View_Lista.Caption = "Lista";
            this.barCheckItem_View_Lista.Id = 6;
            this.barCheckItem_View_Lista.Name = "barCheckItem_View_Lista";
            // 
            // barCheckItem_View_Icone_Pequeno
            // 
            this.barCheckItem_View_Icone_Pequeno.Caption = "Ícones Pequenos";
            this.barCheckItem_View_Icone_Pequeno.Id = 7;
            this.barCheckItem_View_Icone_Pequeno.Name = "barCheckItem_View_Icone_Pequeno";
            // 
            // barCheckItem_View_Icone_Medio
            // 
            this.barCheckItem_View_Icone_Medio.Caption = "Ícones Médios";
            this.barCheckItem_View_Icone_Medio.Id = 8;
            this.barCheckItem_View_Icone_Medio.Name = "barCheckItem_View_Icone_Medio";
            // 
            // barCheckItem_View_Icone_Grande
            // 
            this.barCheckItem_View_Icone_Grande.Caption = "Ícones Grandes";
            this.barCheckItem_View_Icone_Grande.Id = 9;
            this.barCheckItem_View_Icone_Grande.Name = "barCheckItem_View_Icone_Grande";
            // 
            // barCheckItem_View_Detalhes
            // 
            this.barCheckItem_View_Detalhes.Caption = "Detalhes";
            this.barCheckItem_View_Detalhes.Id = 10;
            this.barCheckItem_View_Detalhes.Name = "barCheckItem_View_Detalhes";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Upload);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Blocos);
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Lista);
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Icone_Pequeno);
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Icone_Medio);
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Icone_Grande);
            this.ribbonPageGroup3.ItemLinks.Add(this.barCheckItem_View_Detalhes);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Pastas;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(175, 440);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(175, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 440);
            // 
            // uscRepositorio_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonControl_Anexo);
            this.Name = "uscRepositorio_Anexos";
            this.Size = new System.Drawing.Size(777, 523);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Anexo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Anexo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Explorer;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colGrupo;
        private DevExpress.XtraGrid.Columns.GridColumn colImageIndex;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_extensao;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_diret_id;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explorer;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Upload;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Blocos;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Lista;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Icone_Pequeno;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Icone_Medio;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Icone_Grande;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_View_Detalhes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private System.Windows.Forms.Timer timerDrop;
        public DevExpress.XtraTreeList.TreeList treeList_Pastas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
