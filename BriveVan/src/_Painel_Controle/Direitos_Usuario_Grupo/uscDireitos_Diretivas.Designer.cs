namespace BriveVan._Painel_Controle.Direitos_Usuario_Grupo
{
    partial class uscDireitos_Diretivas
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDireitos_Diretivas));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Diretiva = new DevExpress.XtraGrid.GridControl();
            this.gridView_Diretiva = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Usuario_Grupo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Usuario_Grupo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Diretiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Diretiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ribbonControl_Principal);
            this.layoutControl1.Controls.Add(this.gridControl_Diretiva);
            this.layoutControl1.Controls.Add(this.gridControl_Usuario_Grupo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1265, 1342, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(870, 574);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ribbonControl_Principal
            // 
            this.ribbonControl_Principal.AllowMinimizeRibbon = false;
            this.ribbonControl_Principal.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Principal.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Principal.ExpandCollapseItem,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Remover});
            this.ribbonControl_Principal.Location = new System.Drawing.Point(394, 7);
            this.ribbonControl_Principal.MaxItemId = 3;
            this.ribbonControl_Principal.Name = "ribbonControl_Principal";
            this.ribbonControl_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Principal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Principal.ShowQatLocationSelector = false;
            this.ribbonControl_Principal.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Principal.Size = new System.Drawing.Size(469, 109);
            this.ribbonControl_Principal.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Principal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            this.barButtonItem_Adicionar.Caption = "Adicionar";
            this.barButtonItem_Adicionar.Id = 1;
            this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover";
            this.barButtonItem_Remover.Id = 2;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Diretiva
            // 
            this.gridControl_Diretiva.Location = new System.Drawing.Point(7, 7);
            this.gridControl_Diretiva.MainView = this.gridView_Diretiva;
            this.gridControl_Diretiva.Name = "gridControl_Diretiva";
            this.gridControl_Diretiva.Size = new System.Drawing.Size(373, 560);
            this.gridControl_Diretiva.TabIndex = 4;
            this.gridControl_Diretiva.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Diretiva});
            // 
            // gridView_Diretiva
            // 
            this.gridView_Diretiva.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn5,
            this.gridColumn2});
            this.gridView_Diretiva.GridControl = this.gridControl_Diretiva;
            this.gridView_Diretiva.Name = "gridView_Diretiva";
            this.gridView_Diretiva.OptionsFind.AlwaysVisible = true;
            this.gridView_Diretiva.OptionsFind.SearchInPreview = true;
            this.gridView_Diretiva.OptionsView.ShowPreview = true;
            this.gridView_Diretiva.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Diretiva.PreviewFieldName = "diret_descricao";
            this.gridView_Diretiva.PreviewLineCount = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldName = "diret_id";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 160;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Diretiva";
            this.gridColumn1.FieldName = "diret_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 230;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Função Vinculada";
            this.gridColumn5.FieldName = "awrmc_nome";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 226;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "diret_descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Width = 390;
            // 
            // gridControl_Usuario_Grupo
            // 
            this.gridControl_Usuario_Grupo.Location = new System.Drawing.Point(394, 89);
            this.gridControl_Usuario_Grupo.MainView = this.gridView_Usuario_Grupo;
            this.gridControl_Usuario_Grupo.MenuManager = this.ribbonControl_Principal;
            this.gridControl_Usuario_Grupo.Name = "gridControl_Usuario_Grupo";
            this.gridControl_Usuario_Grupo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl_Usuario_Grupo.Size = new System.Drawing.Size(469, 478);
            this.gridControl_Usuario_Grupo.TabIndex = 33;
            this.gridControl_Usuario_Grupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuario_Grupo});
            // 
            // gridView_Usuario_Grupo
            // 
            this.gridView_Usuario_Grupo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn11,
            this.gridColumn9,
            this.gridColumn10});
            this.gridView_Usuario_Grupo.GridControl = this.gridControl_Usuario_Grupo;
            this.gridView_Usuario_Grupo.Name = "gridView_Usuario_Grupo";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "#";
            this.gridColumn3.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn3.FieldName = "Icone";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 45;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Tipo";
            this.gridColumn6.FieldName = "Tipo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Login";
            this.gridColumn7.FieldName = "Login";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 160;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Usuário ou Grupo";
            this.gridColumn8.FieldName = "Nome";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Nome", "{0:0.##} Itens...")});
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 404;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Situação";
            this.gridColumn11.FieldName = "Situacao";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "ID";
            this.gridColumn9.FieldName = "ID";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "ID_Composto";
            this.gridColumn10.FieldName = "ID_Composto";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(870, 574);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Diretiva;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(377, 564);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(377, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 564);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ribbonControl_Principal;
            this.layoutControlItem2.Location = new System.Drawing.Point(387, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 82);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(209, 82);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(473, 82);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Usuario_Grupo;
            this.layoutControlItem3.Location = new System.Drawing.Point(387, 82);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(473, 482);
            this.layoutControlItem3.TextVisible = false;
            // 
            // uscDireitos_Diretivas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscDireitos_Diretivas";
            this.Size = new System.Drawing.Size(870, 574);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Diretiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Diretiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Diretiva;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Diretiva;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControl_Usuario_Grupo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuario_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    }
}
