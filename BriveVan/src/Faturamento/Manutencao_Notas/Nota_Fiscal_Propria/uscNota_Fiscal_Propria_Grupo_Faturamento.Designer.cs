namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Grupo_Faturamento
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Nota;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Duplicata;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        private DevExpress.XtraEditors.TextEdit textEdit_Data;
        private DevExpress.XtraGrid.GridControl gridControl_Notas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Total;
        private DevExpress.XtraGrid.GridControl gridControl_Duplicatas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Duplicatas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicata_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicata_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicata_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicata_Valor_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicata_Valor_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Notas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duplicatas;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Notas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Notas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nota_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Duplicatas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Duplicatas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Duplicata_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicata_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicata_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicata_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicata_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grupo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Grupo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Notas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhar_Nota = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar_Duplicata = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Grupo);
            this.layoutControl1.Controls.Add(this.textEdit_Data);
            this.layoutControl1.Controls.Add(this.gridControl_Notas);
            this.layoutControl1.Controls.Add(this.gridControl_Duplicatas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 403);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Properties.ReadOnly = true;
            this.textEdit_Grupo.Size = new System.Drawing.Size(296, 22);
            this.textEdit_Grupo.StyleController = this.layoutControl1;
            this.textEdit_Grupo.TabIndex = 4;
            this.textEdit_Grupo.TabStop = false;
            // 
            // textEdit_Data
            // 
            this.textEdit_Data.Location = new System.Drawing.Point(302, 2);
            this.textEdit_Data.Name = "textEdit_Data";
            this.textEdit_Data.Properties.ReadOnly = true;
            this.textEdit_Data.Size = new System.Drawing.Size(216, 22);
            this.textEdit_Data.StyleController = this.layoutControl1;
            this.textEdit_Data.TabIndex = 5;
            this.textEdit_Data.TabStop = false;
            // 
            // gridControl_Notas
            // 
            this.gridControl_Notas.Location = new System.Drawing.Point(2, 44);
            this.gridControl_Notas.MainView = this.gridView_Notas;
            this.gridControl_Notas.Name = "gridControl_Notas";
            this.gridControl_Notas.Size = new System.Drawing.Size(756, 170);
            this.gridControl_Notas.TabIndex = 6;
            this.gridControl_Notas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Notas});
            // 
            // gridView_Notas
            // 
            this.gridView_Notas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nota_ID,
            this.gridColumn_Nota_Documento,
            this.gridColumn_Nota_Serie,
            this.gridColumn_Nota_Emissao,
            this.gridColumn_Nota_Total});
            this.gridView_Notas.GridControl = this.gridControl_Notas;
            this.gridView_Notas.Name = "gridView_Notas";
            this.gridView_Notas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nota_ID
            // 
            this.gridColumn_Nota_ID.Caption = "ID";
            this.gridColumn_Nota_ID.FieldName = "GridCol_ID";
            this.gridColumn_Nota_ID.Name = "gridColumn_Nota_ID";
            this.gridColumn_Nota_ID.Width = 60;
            // 
            // gridColumn_Nota_Documento
            // 
            this.gridColumn_Nota_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_Documento.Caption = "Documento";
            this.gridColumn_Nota_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Nota_Documento.Name = "gridColumn_Nota_Documento";
            this.gridColumn_Nota_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Documento", "{0} Registros encontrados")});
            this.gridColumn_Nota_Documento.Visible = true;
            this.gridColumn_Nota_Documento.VisibleIndex = 0;
            this.gridColumn_Nota_Documento.Width = 140;
            // 
            // gridColumn_Nota_Serie
            // 
            this.gridColumn_Nota_Serie.Caption = "Série";
            this.gridColumn_Nota_Serie.FieldName = "GridCol_Serie";
            this.gridColumn_Nota_Serie.Name = "gridColumn_Nota_Serie";
            this.gridColumn_Nota_Serie.Visible = true;
            this.gridColumn_Nota_Serie.VisibleIndex = 1;
            this.gridColumn_Nota_Serie.Width = 220;
            // 
            // gridColumn_Nota_Emissao
            // 
            this.gridColumn_Nota_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_Emissao.Caption = "Emissão";
            this.gridColumn_Nota_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Nota_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Nota_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Nota_Emissao.Name = "gridColumn_Nota_Emissao";
            this.gridColumn_Nota_Emissao.Visible = true;
            this.gridColumn_Nota_Emissao.VisibleIndex = 2;
            this.gridColumn_Nota_Emissao.Width = 120;
            // 
            // gridColumn_Nota_Total
            // 
            this.gridColumn_Nota_Total.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Nota_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Nota_Total.Caption = "Total";
            this.gridColumn_Nota_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Nota_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Nota_Total.FieldName = "GridCol_Total";
            this.gridColumn_Nota_Total.Name = "gridColumn_Nota_Total";
            this.gridColumn_Nota_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Nota_Total.Visible = true;
            this.gridColumn_Nota_Total.VisibleIndex = 3;
            this.gridColumn_Nota_Total.Width = 120;
            // 
            // gridControl_Duplicatas
            // 
            this.gridControl_Duplicatas.Location = new System.Drawing.Point(2, 234);
            this.gridControl_Duplicatas.MainView = this.gridView_Duplicatas;
            this.gridControl_Duplicatas.Name = "gridControl_Duplicatas";
            this.gridControl_Duplicatas.Size = new System.Drawing.Size(756, 167);
            this.gridControl_Duplicatas.TabIndex = 7;
            this.gridControl_Duplicatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Duplicatas});
            // 
            // gridView_Duplicatas
            // 
            this.gridView_Duplicatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Duplicata_Pkey,
            this.gridColumn_Duplicata_Documento,
            this.gridColumn_Duplicata_Vencimento,
            this.gridColumn_Duplicata_Valor_Emissao,
            this.gridColumn_Duplicata_Valor_Liquido});
            this.gridView_Duplicatas.GridControl = this.gridControl_Duplicatas;
            this.gridView_Duplicatas.Name = "gridView_Duplicatas";
            this.gridView_Duplicatas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Duplicata_Pkey
            // 
            this.gridColumn_Duplicata_Pkey.Caption = "Chave";
            this.gridColumn_Duplicata_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Duplicata_Pkey.Name = "gridColumn_Duplicata_Pkey";
            this.gridColumn_Duplicata_Pkey.Width = 80;
            // 
            // gridColumn_Duplicata_Documento
            // 
            this.gridColumn_Duplicata_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duplicata_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duplicata_Documento.Caption = "Documento";
            this.gridColumn_Duplicata_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Duplicata_Documento.Name = "gridColumn_Duplicata_Documento";
            this.gridColumn_Duplicata_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Documento", "{0} Registros encontrados")});
            this.gridColumn_Duplicata_Documento.Visible = true;
            this.gridColumn_Duplicata_Documento.VisibleIndex = 0;
            this.gridColumn_Duplicata_Documento.Width = 160;
            // 
            // gridColumn_Duplicata_Vencimento
            // 
            this.gridColumn_Duplicata_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duplicata_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duplicata_Vencimento.Caption = "Vencimento";
            this.gridColumn_Duplicata_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Duplicata_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Duplicata_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Duplicata_Vencimento.Name = "gridColumn_Duplicata_Vencimento";
            this.gridColumn_Duplicata_Vencimento.Visible = true;
            this.gridColumn_Duplicata_Vencimento.VisibleIndex = 1;
            this.gridColumn_Duplicata_Vencimento.Width = 120;
            // 
            // gridColumn_Duplicata_Valor_Emissao
            // 
            this.gridColumn_Duplicata_Valor_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Valor_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Duplicata_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Duplicata_Valor_Emissao.Caption = "Valor Emissão";
            this.gridColumn_Duplicata_Valor_Emissao.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicata_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicata_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn_Duplicata_Valor_Emissao.Name = "gridColumn_Duplicata_Valor_Emissao";
            this.gridColumn_Duplicata_Valor_Emissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Emissao", "{0:N2}")});
            this.gridColumn_Duplicata_Valor_Emissao.Visible = true;
            this.gridColumn_Duplicata_Valor_Emissao.VisibleIndex = 2;
            this.gridColumn_Duplicata_Valor_Emissao.Width = 140;
            // 
            // gridColumn_Duplicata_Valor_Liquido
            // 
            this.gridColumn_Duplicata_Valor_Liquido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Valor_Liquido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Duplicata_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duplicata_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Duplicata_Valor_Liquido.Caption = "Valor Líquido";
            this.gridColumn_Duplicata_Valor_Liquido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicata_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicata_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Duplicata_Valor_Liquido.Name = "gridColumn_Duplicata_Valor_Liquido";
            this.gridColumn_Duplicata_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Liquido", "{0:N2}")});
            this.gridColumn_Duplicata_Valor_Liquido.Visible = true;
            this.gridColumn_Duplicata_Valor_Liquido.VisibleIndex = 3;
            this.gridColumn_Duplicata_Valor_Liquido.Width = 140;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grupo,
            this.layoutControlItem_Data,
            this.emptySpaceItem_Grupo,
            this.layoutControlItem_Notas,
            this.layoutControlItem_Duplicatas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(760, 403);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Grupo
            // 
            this.layoutControlItem_Grupo.Control = this.textEdit_Grupo;
            this.layoutControlItem_Grupo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grupo.Name = "layoutControlItem_Grupo";
            this.layoutControlItem_Grupo.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Grupo.Text = "Documento do Grupo:";
            this.layoutControlItem_Grupo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.textEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(220, 26);
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // emptySpaceItem_Grupo
            // 
            this.emptySpaceItem_Grupo.Location = new System.Drawing.Point(520, 0);
            this.emptySpaceItem_Grupo.Name = "emptySpaceItem_Grupo";
            this.emptySpaceItem_Grupo.Size = new System.Drawing.Size(240, 26);
            // 
            // layoutControlItem_Notas
            // 
            this.layoutControlItem_Notas.Control = this.gridControl_Notas;
            this.layoutControlItem_Notas.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Notas.Name = "layoutControlItem_Notas";
            this.layoutControlItem_Notas.Size = new System.Drawing.Size(760, 190);
            this.layoutControlItem_Notas.Text = "Documentos Vinculados ao Grupo:";
            this.layoutControlItem_Notas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Notas.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Duplicatas
            // 
            this.layoutControlItem_Duplicatas.Control = this.gridControl_Duplicatas;
            this.layoutControlItem_Duplicatas.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
            this.layoutControlItem_Duplicatas.Size = new System.Drawing.Size(760, 187);
            this.layoutControlItem_Duplicatas.Text = "Duplicatas Vinculadas ao Grupo:";
            this.layoutControlItem_Duplicatas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Duplicatas.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Detalhar_Nota,
            this.barButtonItem_Detalhar_Duplicata});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 3;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(760, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhar_Nota
            // 
            this.barButtonItem_Detalhar_Nota.Caption = "Detalhar Nota";
            this.barButtonItem_Detalhar_Nota.Enabled = false;
            this.barButtonItem_Detalhar_Nota.Id = 1;
            this.barButtonItem_Detalhar_Nota.Name = "barButtonItem_Detalhar_Nota";
            // 
            // barButtonItem_Detalhar_Duplicata
            // 
            this.barButtonItem_Detalhar_Duplicata.Caption = "Detalhar Duplicata";
            this.barButtonItem_Detalhar_Duplicata.Enabled = false;
            this.barButtonItem_Detalhar_Duplicata.Id = 2;
            this.barButtonItem_Detalhar_Duplicata.Name = "barButtonItem_Detalhar_Duplicata";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar_Nota);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar_Duplicata);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // uscNota_Fiscal_Propria_Grupo_Faturamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscNota_Fiscal_Propria_Grupo_Faturamento";
            this.Size = new System.Drawing.Size(760, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
