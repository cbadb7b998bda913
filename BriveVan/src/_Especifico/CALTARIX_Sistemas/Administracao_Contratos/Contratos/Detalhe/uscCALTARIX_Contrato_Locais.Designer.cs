namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    partial class uscCALTARIX_Contrato_Locais
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Locais;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Locais;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Locais;
        private DevExpress.XtraGrid.GridControl gridControl_Locais;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Locais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Km;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pracas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedagio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbonControl_Locais = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Locais = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Locais = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Locais = new DevExpress.XtraGrid.GridControl();
            this.gridView_Locais = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Km = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pracas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedagio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Locais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Locais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Locais)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Locais
            // 
            this.ribbonControl_Locais.AllowMinimizeRibbon = false;
            this.ribbonControl_Locais.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Locais.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Locais.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Locais.ExpandCollapseItem});
            this.ribbonControl_Locais.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Locais.MaxItemId = 1;
            this.ribbonControl_Locais.Name = "ribbonControl_Locais";
            this.ribbonControl_Locais.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Locais});
            this.ribbonControl_Locais.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControl_Locais.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Locais.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Locais.ShowQatLocationSelector = false;
            this.ribbonControl_Locais.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Locais.Size = new System.Drawing.Size(900, 57);
            this.ribbonControl_Locais.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Locais.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Locais
            // 
            this.ribbonPage_Locais.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Locais});
            this.ribbonPage_Locais.Name = "ribbonPage_Locais";
            this.ribbonPage_Locais.Text = "Locais";
            // 
            // ribbonPageGroup_Locais
            // 
            this.ribbonPageGroup_Locais.Name = "ribbonPageGroup_Locais";
            this.ribbonPageGroup_Locais.Text = "Locais";
            // 
            // gridControl_Locais
            // 
            this.gridControl_Locais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Locais.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Locais.MainView = this.gridView_Locais;
            this.gridControl_Locais.Name = "gridControl_Locais";
            this.gridControl_Locais.Size = new System.Drawing.Size(900, 363);
            this.gridControl_Locais.TabIndex = 1;
            this.gridControl_Locais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Locais});
            // 
            // gridView_Locais
            // 
            this.gridView_Locais.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Local,
            this.gridColumn_Km,
            this.gridColumn_Pracas,
            this.gridColumn_Pedagio,
            this.gridColumn_Ativo});
            this.gridView_Locais.GridControl = this.gridControl_Locais;
            this.gridView_Locais.Name = "gridView_Locais";
            this.gridView_Locais.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Local
            // 
            this.gridColumn_Local.Caption = "Local";
            this.gridColumn_Local.FieldName = "cclcl_nome";
            this.gridColumn_Local.Name = "gridColumn_Local";
            this.gridColumn_Local.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cclcl_nome", "{0} Registros encontrados")});
            this.gridColumn_Local.Visible = true;
            this.gridColumn_Local.VisibleIndex = 0;
            this.gridColumn_Local.Width = 280;
            // 
            // gridColumn_Km
            // 
            this.gridColumn_Km.Caption = "Km Ida e Volta";
            this.gridColumn_Km.FieldName = "cclcl_km";
            this.gridColumn_Km.Name = "gridColumn_Km";
            this.gridColumn_Km.OptionsColumn.FixedWidth = true;
            this.gridColumn_Km.DisplayFormat.FormatString = "n2";
            this.gridColumn_Km.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Km.Visible = true;
            this.gridColumn_Km.VisibleIndex = 1;
            this.gridColumn_Km.Width = 90;
            // 
            // gridColumn_Pracas
            // 
            this.gridColumn_Pracas.Caption = "Praças";
            this.gridColumn_Pracas.FieldName = "Pracas";
            this.gridColumn_Pracas.Name = "gridColumn_Pracas";
            this.gridColumn_Pracas.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pracas.Visible = true;
            this.gridColumn_Pracas.VisibleIndex = 2;
            this.gridColumn_Pracas.Width = 70;
            // 
            // gridColumn_Pedagio
            // 
            this.gridColumn_Pedagio.Caption = "Pedágio Atual";
            this.gridColumn_Pedagio.FieldName = "Pedagio";
            this.gridColumn_Pedagio.Name = "gridColumn_Pedagio";
            this.gridColumn_Pedagio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedagio.DisplayFormat.FormatString = "n2";
            this.gridColumn_Pedagio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedagio.Visible = true;
            this.gridColumn_Pedagio.VisibleIndex = 3;
            this.gridColumn_Pedagio.Width = 90;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 4;
            this.gridColumn_Ativo.Width = 60;
            // 
            // uscCALTARIX_Contrato_Locais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Locais);
            this.Controls.Add(this.ribbonControl_Locais);
            this.Name = "uscCALTARIX_Contrato_Locais";
            this.Size = new System.Drawing.Size(900, 420);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Locais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Locais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Locais)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
