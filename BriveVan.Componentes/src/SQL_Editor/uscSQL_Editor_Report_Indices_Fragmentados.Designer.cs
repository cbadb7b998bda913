namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Report_Indices_Fragmentados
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Report_Indices_Fragmentados));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recomendacao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Rebuild = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Tempdb = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridControl_Indices = new DevExpress.XtraGrid.GridControl();
            this.gridView_Indices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Schema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sugestao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fill_Factor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Estatistica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Result = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Result = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem = new DevExpress.XtraLayout.SplitterItem();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlItem_Progress = new DevExpress.XtraLayout.LayoutControlItem();
            this.barStaticItem_DB = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Indices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Indices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Result.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progress)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowMinimizeRibbon = false;
            this.ribbonControl.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Rebuild,
            this.barButtonItem_Cancelar,
            this.ribbonControl.SearchEditItem,
            this.barStaticItem_DB,
            this.barCheckItem_Tempdb,
            this.barButtonItem_Recomendacao});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 42;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemToggleSwitch1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(733, 57);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            this.barEditItem_Conexao.Caption = "Conexão:";
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.EditWidth = 150;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 33;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Rebuild
            // 
            this.barButtonItem_Rebuild.Caption = "Desfragmentar";
            this.barButtonItem_Rebuild.Id = 34;
            this.barButtonItem_Rebuild.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Rebuild.ImageOptions.SvgImage")));
            this.barButtonItem_Rebuild.Name = "barButtonItem_Rebuild";
            // 
            // barButtonItem_Recomendacao
            // 
            this.barButtonItem_Recomendacao.Caption = "Seguir Recomendação";
            this.barButtonItem_Recomendacao.Hint = "Marca só os índices com sugestão de REBUILD ou REORGANIZE e desfragmenta, com a mesma confirmação";
            this.barButtonItem_Recomendacao.Id = 41;
            this.barButtonItem_Recomendacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recomendacao.ImageOptions.SvgImage")));
            this.barButtonItem_Recomendacao.Name = "barButtonItem_Recomendacao";
            // 
            // barButtonItem_Cancelar
            // 
            this.barButtonItem_Cancelar.Caption = "Cancelar";
            this.barButtonItem_Cancelar.Enabled = false;
            this.barButtonItem_Cancelar.Id = 39;
            this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            // 
            // barCheckItem_Tempdb
            // 
            this.barCheckItem_Tempdb.Caption = "Ordenar no tempdb";
            this.barCheckItem_Tempdb.Hint = "REBUILD com SORT_IN_TEMPDB: a ordenação usa o tempdb em vez do arquivo da base. Ajuda quando falta espaço no disco da base e o tempdb fica em outro disco";
            this.barCheckItem_Tempdb.Id = 40;
            this.barCheckItem_Tempdb.Name = "barCheckItem_Tempdb";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barStaticItem_DB);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Recomendacao);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Rebuild);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Cancelar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_Tempdb, true);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemToggleSwitch1
            // 
            this.repositoryItemToggleSwitch1.AutoHeight = false;
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            this.repositoryItemToggleSwitch1.OffText = "Off";
            this.repositoryItemToggleSwitch1.OnText = "On";
            // 
            // gridControl_Indices
            // 
            this.gridControl_Indices.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Indices.MainView = this.gridView_Indices;
            this.gridControl_Indices.Name = "gridControl_Indices";
            this.gridControl_Indices.Size = new System.Drawing.Size(729, 274);
            this.gridControl_Indices.TabIndex = 6;
            this.gridControl_Indices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Indices});
            // 
            // gridView_Indices
            // 
            this.gridView_Indices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Schema,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn_Tamanho,
            this.gridColumn_Sugestao,
            this.gridColumn_Tipo,
            this.gridColumn_Fill_Factor,
            this.gridColumn_Ultima_Estatistica});
            this.gridView_Indices.GridControl = this.gridControl_Indices;
            this.gridView_Indices.Name = "gridView_Indices";
            this.gridView_Indices.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tabela";
            this.gridColumn1.FieldName = "TableName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 180;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Índice";
            this.gridColumn2.FieldName = "IndexName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "index_id";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Páginas";
            this.gridColumn4.DisplayFormat.FormatString = "N0";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "page_count";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Fragmentação (%)";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N1}%";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "avg_fragmentation_in_percent";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn_Schema
            // 
            this.gridColumn_Schema.Caption = "Schema";
            this.gridColumn_Schema.FieldName = "SchemaName";
            this.gridColumn_Schema.Name = "gridColumn_Schema";
            this.gridColumn_Schema.Visible = true;
            this.gridColumn_Schema.VisibleIndex = 0;
            this.gridColumn_Schema.Width = 80;
            // 
            // gridColumn_Tamanho
            // 
            this.gridColumn_Tamanho.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tamanho.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tamanho.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tamanho.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tamanho.Caption = "Tamanho (MB)";
            this.gridColumn_Tamanho.DisplayFormat.FormatString = "N2";
            this.gridColumn_Tamanho.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tamanho.FieldName = "Tamanho_MB";
            this.gridColumn_Tamanho.Name = "gridColumn_Tamanho";
            this.gridColumn_Tamanho.Visible = true;
            this.gridColumn_Tamanho.VisibleIndex = 6;
            this.gridColumn_Tamanho.Width = 100;
            // 
            // gridColumn_Sugestao
            // 
            this.gridColumn_Sugestao.Caption = "Sugestão";
            this.gridColumn_Sugestao.FieldName = "Sugestao";
            this.gridColumn_Sugestao.Name = "gridColumn_Sugestao";
            this.gridColumn_Sugestao.Visible = true;
            this.gridColumn_Sugestao.VisibleIndex = 7;
            this.gridColumn_Sugestao.Width = 100;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 8;
            this.gridColumn_Tipo.Width = 110;
            // 
            // gridColumn_Fill_Factor
            // 
            this.gridColumn_Fill_Factor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Fill_Factor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Fill_Factor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Fill_Factor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Fill_Factor.Caption = "Fill Factor";
            this.gridColumn_Fill_Factor.FieldName = "Fill_Factor";
            this.gridColumn_Fill_Factor.Name = "gridColumn_Fill_Factor";
            this.gridColumn_Fill_Factor.Visible = true;
            this.gridColumn_Fill_Factor.VisibleIndex = 9;
            this.gridColumn_Fill_Factor.Width = 70;
            // 
            // gridColumn_Ultima_Estatistica
            // 
            this.gridColumn_Ultima_Estatistica.Caption = "Última Estatística";
            this.gridColumn_Ultima_Estatistica.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultima_Estatistica.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Estatistica.FieldName = "Ultima_Estatistica";
            this.gridColumn_Ultima_Estatistica.Name = "gridColumn_Ultima_Estatistica";
            this.gridColumn_Ultima_Estatistica.Visible = true;
            this.gridColumn_Ultima_Estatistica.VisibleIndex = 10;
            this.gridColumn_Ultima_Estatistica.Width = 115;
            // 
            // memoEdit_Result
            // 
            this.memoEdit_Result.Location = new System.Drawing.Point(2, 312);
            this.memoEdit_Result.MenuManager = this.ribbonControl;
            this.memoEdit_Result.Name = "memoEdit_Result";
            this.memoEdit_Result.Size = new System.Drawing.Size(729, 195);
            this.memoEdit_Result.StyleController = this.layoutControl_Principal;
            this.memoEdit_Result.TabIndex = 7;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.progressBarControl);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Result);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Indices);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 57);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1347, 255, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(733, 509);
            this.layoutControl_Principal.TabIndex = 8;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Result,
            this.splitterItem,
            this.layoutControlItem_Progress});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(733, 509);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Indices;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(733, 278);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Result
            // 
            this.layoutControlItem_Result.Control = this.memoEdit_Result;
            this.layoutControlItem_Result.Location = new System.Drawing.Point(0, 310);
            this.layoutControlItem_Result.Name = "layoutControlItem_Result";
            this.layoutControlItem_Result.Size = new System.Drawing.Size(733, 199);
            this.layoutControlItem_Result.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Result.TextVisible = false;
            // 
            // splitterItem
            // 
            this.splitterItem.AllowHotTrack = true;
            this.splitterItem.Location = new System.Drawing.Point(0, 278);
            this.splitterItem.Name = "splitterItem";
            this.splitterItem.Size = new System.Drawing.Size(733, 10);
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(2, 290);
            this.progressBarControl.MenuManager = this.ribbonControl;
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(729, 18);
            this.progressBarControl.StyleController = this.layoutControl_Principal;
            this.progressBarControl.TabIndex = 8;
            // 
            // layoutControlItem_Progress
            // 
            this.layoutControlItem_Progress.Control = this.progressBarControl;
            this.layoutControlItem_Progress.Location = new System.Drawing.Point(0, 288);
            this.layoutControlItem_Progress.Name = "layoutControlItem_Progress";
            this.layoutControlItem_Progress.Size = new System.Drawing.Size(733, 22);
            this.layoutControlItem_Progress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Progress.TextVisible = false;
            // 
            // barStaticItem_DB
            // 
            this.barStaticItem_DB.Caption = "barStaticItem1";
            this.barStaticItem_DB.Id = 38;
            this.barStaticItem_DB.Name = "barStaticItem_DB";
            // 
            // uscSQL_Editor_Report_Indices_Fragmentados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonControl);
            this.Name = "uscSQL_Editor_Report_Indices_Fragmentados";
            this.Size = new System.Drawing.Size(733, 566);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Indices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Indices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Result.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recomendacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Rebuild;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Tempdb;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Schema;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sugestao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fill_Factor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Estatistica;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControl_Indices;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Indices;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Result;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Result;
        private DevExpress.XtraLayout.SplitterItem splitterItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progress;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_DB;
    }
}
