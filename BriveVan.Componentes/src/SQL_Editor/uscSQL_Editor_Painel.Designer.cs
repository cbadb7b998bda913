namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Painel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Painel));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Database = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem_Timeout = new DevExpress.XtraBars.BarEditItem();
            this.barSubItem_Relatorios = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Rpt_Historico_Bkps = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Transacoes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Indices = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Estatisticas = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Db = new DevExpress.XtraGrid.GridControl();
            this.gridView_Db = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem_Host = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Version = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Host)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Db);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1218, 264, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(887, 575);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barEditItem_Database,
            this.barEditItem_Timeout,
            this.barSubItem_Relatorios,
            this.barButtonItem_Rpt_Historico_Bkps,
            this.barButtonItem_Transacoes,
            this.barButtonItem_Indices,
            this.barButtonItem_Estatisticas});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(12, 66);
            this.ribbonControl_Produto.MaxItemId = 31;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(863, 57);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Database
            // 
            this.barEditItem_Database.Caption = "Conexão:";
            this.barEditItem_Database.Edit = null;
            this.barEditItem_Database.EditWidth = 130;
            this.barEditItem_Database.Id = 16;
            this.barEditItem_Database.Name = "barEditItem_Database";
            // 
            // barEditItem_Timeout
            // 
            this.barEditItem_Timeout.Caption = "Cmd Timeout:";
            this.barEditItem_Timeout.Edit = null;
            this.barEditItem_Timeout.EditValue = ((short)(240));
            this.barEditItem_Timeout.Id = 24;
            this.barEditItem_Timeout.Name = "barEditItem_Timeout";
            // 
            // barSubItem_Relatorios
            // 
            this.barSubItem_Relatorios.Caption = "Relatórios";
            this.barSubItem_Relatorios.Id = 26;
            this.barSubItem_Relatorios.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Relatorios.ImageOptions.SvgImage")));
            this.barSubItem_Relatorios.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Rpt_Historico_Bkps)});
            this.barSubItem_Relatorios.Name = "barSubItem_Relatorios";
            // 
            // barButtonItem_Rpt_Historico_Bkps
            // 
            this.barButtonItem_Rpt_Historico_Bkps.Caption = "Histórico de Backups";
            this.barButtonItem_Rpt_Historico_Bkps.Id = 27;
            this.barButtonItem_Rpt_Historico_Bkps.Name = "barButtonItem_Rpt_Historico_Bkps";
            // 
            // barButtonItem_Transacoes
            // 
            this.barButtonItem_Transacoes.Caption = "Transações";
            this.barButtonItem_Transacoes.Id = 28;
            this.barButtonItem_Transacoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Transacoes.ImageOptions.SvgImage")));
            this.barButtonItem_Transacoes.Name = "barButtonItem_Transacoes";
            // 
            // barButtonItem_Indices
            // 
            this.barButtonItem_Indices.Caption = "Fragmentação de Índices";
            this.barButtonItem_Indices.Id = 29;
            this.barButtonItem_Indices.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Indices.ImageOptions.SvgImage")));
            this.barButtonItem_Indices.Name = "barButtonItem_Indices";
            // 
            // barButtonItem_Estatisticas
            // 
            this.barButtonItem_Estatisticas.Caption = "Estatísticas";
            this.barButtonItem_Estatisticas.Hint = "Estatísticas da base focada: última atualização, linhas modificadas desde então e quais atualizar";
            this.barButtonItem_Estatisticas.Id = 30;
            this.barButtonItem_Estatisticas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Estatisticas.ImageOptions.SvgImage")));
            this.barButtonItem_Estatisticas.Name = "barButtonItem_Estatisticas";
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Relatorios);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Transacoes);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Indices);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Estatisticas);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Db
            // 
            this.gridControl_Db.Location = new System.Drawing.Point(12, 102);
            this.gridControl_Db.MainView = this.gridView_Db;
            this.gridControl_Db.Name = "gridControl_Db";
            this.gridControl_Db.Size = new System.Drawing.Size(863, 461);
            this.gridControl_Db.TabIndex = 4;
            this.gridControl_Db.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Db});
            // 
            // gridView_Db
            // 
            this.gridView_Db.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_Db.GridControl = this.gridControl_Db;
            this.gridView_Db.Name = "gridView_Db";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "#";
            this.gridColumn1.FieldName = "Icone";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 45;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 413;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Data de Criação";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "create_date";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 130;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "State Desc";
            this.gridColumn4.FieldName = "state_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 130;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Recovery Model";
            this.gridColumn5.FieldName = "recovery_model_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 130;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem_Host,
            this.simpleLabelItem_Version,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(887, 575);
            this.Root.TextVisible = false;
            // 
            // simpleLabelItem_Host
            // 
            this.simpleLabelItem_Host.AllowHotTrack = false;
            this.simpleLabelItem_Host.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Host.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Host.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem_Host.Name = "simpleLabelItem_Host";
            this.simpleLabelItem_Host.Size = new System.Drawing.Size(867, 37);
            this.simpleLabelItem_Host.TextSize = new System.Drawing.Size(325, 33);
            // 
            // simpleLabelItem_Version
            // 
            this.simpleLabelItem_Version.AllowHotTrack = false;
            this.simpleLabelItem_Version.Location = new System.Drawing.Point(0, 37);
            this.simpleLabelItem_Version.Name = "simpleLabelItem_Version";
            this.simpleLabelItem_Version.Size = new System.Drawing.Size(867, 17);
            this.simpleLabelItem_Version.TextSize = new System.Drawing.Size(325, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Db;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(867, 465);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ribbonControl_Produto;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(441, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(867, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("actions_database", "image://svgimages/icon builder/actions_database.svg");
            // 
            // uscSQL_Editor_Painel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscSQL_Editor_Painel";
            this.Size = new System.Drawing.Size(887, 575);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Db)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Db)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Host)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Host;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Version;
        private DevExpress.XtraGrid.GridControl gridControl_Db;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Db;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarEditItem barEditItem_Database;
        private DevExpress.XtraBars.BarEditItem barEditItem_Timeout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarSubItem barSubItem_Relatorios;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Rpt_Historico_Bkps;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Transacoes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Indices;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estatisticas;
    }
}
