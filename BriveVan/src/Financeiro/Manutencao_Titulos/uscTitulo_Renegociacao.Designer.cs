using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    partial class uscTitulo_Renegociacao : XtraUserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GroupControl groupControl_Origens;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Origens;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Origens;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desfazer_Agrupamento;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Origens;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Origens;
        private GridControl gridControl_Origens;
        private GridView gridView_Origens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Valor_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origens_Data_Vinculo;
        private GroupControl groupControl_Destinos;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Destinos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Destinos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Destinos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Destinos;
        private GridControl gridControl_Destinos;
        private GridView gridView_Destinos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Valor_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinos_Data_Vinculo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Renegociacao));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl_Origens = new GroupControl();
            this.gridControl_Origens = new GridControl();
            this.gridView_Origens = new GridView();
            this.gridColumn_Origens_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origens_Data_Vinculo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Origens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhar_Origens = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desfazer_Agrupamento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Origens = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Origens = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupControl_Destinos = new GroupControl();
            this.gridControl_Destinos = new GridControl();
            this.gridView_Destinos = new GridView();
            this.gridColumn_Destinos_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinos_Data_Vinculo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Destinos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhar_Destinos = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Destinos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Destinos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origens)).BeginInit();
            this.groupControl_Origens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Origens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinos)).BeginInit();
            this.groupControl_Destinos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destinos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destinos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Destinos)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl_Origens, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl_Destinos, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupControl_Origens
            // 
            this.groupControl_Origens.Controls.Add(this.gridControl_Origens);
            this.groupControl_Origens.Controls.Add(this.ribbonControl_Origens);
            this.groupControl_Origens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Origens.Location = new System.Drawing.Point(3, 3);
            this.groupControl_Origens.Name = "groupControl_Origens";
            this.groupControl_Origens.Size = new System.Drawing.Size(894, 244);
            this.groupControl_Origens.TabIndex = 0;
            this.groupControl_Origens.Text = "Títulos que originaram este (renegociados, agrupados ou desdobrados nele)";
            // 
            // gridControl_Origens
            // 
            this.gridControl_Origens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Origens.Location = new System.Drawing.Point(2, 80);
            this.gridControl_Origens.MainView = this.gridView_Origens;
            this.gridControl_Origens.MenuManager = this.ribbonControl_Origens;
            this.gridControl_Origens.Name = "gridControl_Origens";
            this.gridControl_Origens.Size = new System.Drawing.Size(890, 162);
            this.gridControl_Origens.TabIndex = 1;
            this.gridControl_Origens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Origens});
            // 
            // gridView_Origens
            // 
            this.gridView_Origens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Origens_ID,
            this.gridColumn_Origens_Documento,
            this.gridColumn_Origens_Descricao,
            this.gridColumn_Origens_Emissao,
            this.gridColumn_Origens_Vencimento,
            this.gridColumn_Origens_Valor_Emissao,
            this.gridColumn_Origens_Valor_Liquido,
            this.gridColumn_Origens_Data_Vinculo});
            this.gridView_Origens.GridControl = this.gridControl_Origens;
            this.gridView_Origens.Name = "gridView_Origens";
            this.gridView_Origens.OptionsBehavior.Editable = false;
            this.gridView_Origens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Origens_ID
            // 
            this.gridColumn_Origens_ID.Caption = "ID";
            this.gridColumn_Origens_ID.FieldName = "GridCol_ID";
            this.gridColumn_Origens_ID.Name = "gridColumn_Origens_ID";
            this.gridColumn_Origens_ID.Visible = true;
            this.gridColumn_Origens_ID.VisibleIndex = 0;
            this.gridColumn_Origens_ID.Width = 70;
            // 
            // gridColumn_Origens_Documento
            // 
            this.gridColumn_Origens_Documento.Caption = "Documento";
            this.gridColumn_Origens_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Origens_Documento.Name = "gridColumn_Origens_Documento";
            this.gridColumn_Origens_Documento.Visible = true;
            this.gridColumn_Origens_Documento.VisibleIndex = 1;
            this.gridColumn_Origens_Documento.Width = 130;
            // 
            // gridColumn_Origens_Descricao
            // 
            this.gridColumn_Origens_Descricao.Caption = "Descrição";
            this.gridColumn_Origens_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Origens_Descricao.Name = "gridColumn_Origens_Descricao";
            this.gridColumn_Origens_Descricao.Visible = true;
            this.gridColumn_Origens_Descricao.VisibleIndex = 2;
            this.gridColumn_Origens_Descricao.Width = 220;
            // 
            // gridColumn_Origens_Emissao
            // 
            this.gridColumn_Origens_Emissao.Caption = "Emissão";
            this.gridColumn_Origens_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Origens_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Origens_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Origens_Emissao.Name = "gridColumn_Origens_Emissao";
            this.gridColumn_Origens_Emissao.Visible = true;
            this.gridColumn_Origens_Emissao.VisibleIndex = 3;
            this.gridColumn_Origens_Emissao.Width = 80;
            // 
            // gridColumn_Origens_Vencimento
            // 
            this.gridColumn_Origens_Vencimento.Caption = "Vencimento";
            this.gridColumn_Origens_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Origens_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Origens_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Origens_Vencimento.Name = "gridColumn_Origens_Vencimento";
            this.gridColumn_Origens_Vencimento.Visible = true;
            this.gridColumn_Origens_Vencimento.VisibleIndex = 4;
            this.gridColumn_Origens_Vencimento.Width = 80;
            // 
            // gridColumn_Origens_Valor_Emissao
            // 
            this.gridColumn_Origens_Valor_Emissao.Caption = "Valor Emissão";
            this.gridColumn_Origens_Valor_Emissao.DisplayFormat.FormatString = "N2";
            this.gridColumn_Origens_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Origens_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn_Origens_Valor_Emissao.Name = "gridColumn_Origens_Valor_Emissao";
            this.gridColumn_Origens_Valor_Emissao.Visible = true;
            this.gridColumn_Origens_Valor_Emissao.VisibleIndex = 5;
            this.gridColumn_Origens_Valor_Emissao.Width = 100;
            // 
            // gridColumn_Origens_Valor_Liquido
            // 
            this.gridColumn_Origens_Valor_Liquido.Caption = "Em Aberto";
            this.gridColumn_Origens_Valor_Liquido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Origens_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Origens_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Origens_Valor_Liquido.Name = "gridColumn_Origens_Valor_Liquido";
            this.gridColumn_Origens_Valor_Liquido.Visible = true;
            this.gridColumn_Origens_Valor_Liquido.VisibleIndex = 6;
            this.gridColumn_Origens_Valor_Liquido.Width = 100;
            // 
            // gridColumn_Origens_Data_Vinculo
            // 
            this.gridColumn_Origens_Data_Vinculo.Caption = "Data do Vínculo";
            this.gridColumn_Origens_Data_Vinculo.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Origens_Data_Vinculo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Origens_Data_Vinculo.FieldName = "GridCol_Data_Vinculo";
            this.gridColumn_Origens_Data_Vinculo.Name = "gridColumn_Origens_Data_Vinculo";
            this.gridColumn_Origens_Data_Vinculo.Visible = true;
            this.gridColumn_Origens_Data_Vinculo.VisibleIndex = 7;
            this.gridColumn_Origens_Data_Vinculo.Width = 110;
            // 
            // ribbonControl_Origens
            // 
            this.ribbonControl_Origens.AllowMinimizeRibbon = false;
            this.ribbonControl_Origens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Origens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Origens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Origens.ExpandCollapseItem,
            this.barButtonItem_Detalhar_Origens,
            this.barButtonItem_Desfazer_Agrupamento});
            this.ribbonControl_Origens.Location = new System.Drawing.Point(2, 23);
            this.ribbonControl_Origens.MaxItemId = 3;
            this.ribbonControl_Origens.Name = "ribbonControl_Origens";
            this.ribbonControl_Origens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Origens});
            this.ribbonControl_Origens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Origens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Origens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Origens.ShowQatLocationSelector = false;
            this.ribbonControl_Origens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Origens.Size = new System.Drawing.Size(890, 57);
            this.ribbonControl_Origens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Origens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhar_Origens
            // 
            this.barButtonItem_Detalhar_Origens.Caption = "Detalhar";
            this.barButtonItem_Detalhar_Origens.Id = 1;
            this.barButtonItem_Detalhar_Origens.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar_Origens.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar_Origens.Name = "barButtonItem_Detalhar_Origens";
            // 
            // barButtonItem_Desfazer_Agrupamento
            // 
            this.barButtonItem_Desfazer_Agrupamento.Caption = "Desfazer agrupamento";
            this.barButtonItem_Desfazer_Agrupamento.Id = 2;
            this.barButtonItem_Desfazer_Agrupamento.Name = "barButtonItem_Desfazer_Agrupamento";
            // 
            // ribbonPage_Origens
            // 
            this.ribbonPage_Origens.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Origens});
            this.ribbonPage_Origens.Name = "ribbonPage_Origens";
            this.ribbonPage_Origens.Text = "Principal";
            // 
            // ribbonPageGroup_Origens
            // 
            this.ribbonPageGroup_Origens.ItemLinks.Add(this.barButtonItem_Detalhar_Origens);
            this.ribbonPageGroup_Origens.ItemLinks.Add(this.barButtonItem_Desfazer_Agrupamento);
            this.ribbonPageGroup_Origens.Name = "ribbonPageGroup_Origens";
            this.ribbonPageGroup_Origens.Text = "ribbonPageGroup_Origens";
            // 
            // groupControl_Destinos
            // 
            this.groupControl_Destinos.Controls.Add(this.gridControl_Destinos);
            this.groupControl_Destinos.Controls.Add(this.ribbonControl_Destinos);
            this.groupControl_Destinos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Destinos.Location = new System.Drawing.Point(3, 253);
            this.groupControl_Destinos.Name = "groupControl_Destinos";
            this.groupControl_Destinos.Size = new System.Drawing.Size(894, 244);
            this.groupControl_Destinos.TabIndex = 1;
            this.groupControl_Destinos.Text = "Títulos gerados a partir deste";
            // 
            // gridControl_Destinos
            // 
            this.gridControl_Destinos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Destinos.Location = new System.Drawing.Point(2, 80);
            this.gridControl_Destinos.MainView = this.gridView_Destinos;
            this.gridControl_Destinos.MenuManager = this.ribbonControl_Destinos;
            this.gridControl_Destinos.Name = "gridControl_Destinos";
            this.gridControl_Destinos.Size = new System.Drawing.Size(890, 162);
            this.gridControl_Destinos.TabIndex = 1;
            this.gridControl_Destinos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Destinos});
            // 
            // gridView_Destinos
            // 
            this.gridView_Destinos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Destinos_ID,
            this.gridColumn_Destinos_Documento,
            this.gridColumn_Destinos_Descricao,
            this.gridColumn_Destinos_Emissao,
            this.gridColumn_Destinos_Vencimento,
            this.gridColumn_Destinos_Valor_Emissao,
            this.gridColumn_Destinos_Valor_Liquido,
            this.gridColumn_Destinos_Data_Vinculo});
            this.gridView_Destinos.GridControl = this.gridControl_Destinos;
            this.gridView_Destinos.Name = "gridView_Destinos";
            this.gridView_Destinos.OptionsBehavior.Editable = false;
            this.gridView_Destinos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Destinos_ID
            // 
            this.gridColumn_Destinos_ID.Caption = "ID";
            this.gridColumn_Destinos_ID.FieldName = "GridCol_ID";
            this.gridColumn_Destinos_ID.Name = "gridColumn_Destinos_ID";
            this.gridColumn_Destinos_ID.Visible = true;
            this.gridColumn_Destinos_ID.VisibleIndex = 0;
            this.gridColumn_Destinos_ID.Width = 70;
            // 
            // gridColumn_Destinos_Documento
            // 
            this.gridColumn_Destinos_Documento.Caption = "Documento";
            this.gridColumn_Destinos_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Destinos_Documento.Name = "gridColumn_Destinos_Documento";
            this.gridColumn_Destinos_Documento.Visible = true;
            this.gridColumn_Destinos_Documento.VisibleIndex = 1;
            this.gridColumn_Destinos_Documento.Width = 130;
            // 
            // gridColumn_Destinos_Descricao
            // 
            this.gridColumn_Destinos_Descricao.Caption = "Descrição";
            this.gridColumn_Destinos_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Destinos_Descricao.Name = "gridColumn_Destinos_Descricao";
            this.gridColumn_Destinos_Descricao.Visible = true;
            this.gridColumn_Destinos_Descricao.VisibleIndex = 2;
            this.gridColumn_Destinos_Descricao.Width = 220;
            // 
            // gridColumn_Destinos_Emissao
            // 
            this.gridColumn_Destinos_Emissao.Caption = "Emissão";
            this.gridColumn_Destinos_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Destinos_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Destinos_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Destinos_Emissao.Name = "gridColumn_Destinos_Emissao";
            this.gridColumn_Destinos_Emissao.Visible = true;
            this.gridColumn_Destinos_Emissao.VisibleIndex = 3;
            this.gridColumn_Destinos_Emissao.Width = 80;
            // 
            // gridColumn_Destinos_Vencimento
            // 
            this.gridColumn_Destinos_Vencimento.Caption = "Vencimento";
            this.gridColumn_Destinos_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Destinos_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Destinos_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Destinos_Vencimento.Name = "gridColumn_Destinos_Vencimento";
            this.gridColumn_Destinos_Vencimento.Visible = true;
            this.gridColumn_Destinos_Vencimento.VisibleIndex = 4;
            this.gridColumn_Destinos_Vencimento.Width = 80;
            // 
            // gridColumn_Destinos_Valor_Emissao
            // 
            this.gridColumn_Destinos_Valor_Emissao.Caption = "Valor Emissão";
            this.gridColumn_Destinos_Valor_Emissao.DisplayFormat.FormatString = "N2";
            this.gridColumn_Destinos_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Destinos_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn_Destinos_Valor_Emissao.Name = "gridColumn_Destinos_Valor_Emissao";
            this.gridColumn_Destinos_Valor_Emissao.Visible = true;
            this.gridColumn_Destinos_Valor_Emissao.VisibleIndex = 5;
            this.gridColumn_Destinos_Valor_Emissao.Width = 100;
            // 
            // gridColumn_Destinos_Valor_Liquido
            // 
            this.gridColumn_Destinos_Valor_Liquido.Caption = "Em Aberto";
            this.gridColumn_Destinos_Valor_Liquido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Destinos_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Destinos_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Destinos_Valor_Liquido.Name = "gridColumn_Destinos_Valor_Liquido";
            this.gridColumn_Destinos_Valor_Liquido.Visible = true;
            this.gridColumn_Destinos_Valor_Liquido.VisibleIndex = 6;
            this.gridColumn_Destinos_Valor_Liquido.Width = 100;
            // 
            // gridColumn_Destinos_Data_Vinculo
            // 
            this.gridColumn_Destinos_Data_Vinculo.Caption = "Data do Vínculo";
            this.gridColumn_Destinos_Data_Vinculo.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Destinos_Data_Vinculo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Destinos_Data_Vinculo.FieldName = "GridCol_Data_Vinculo";
            this.gridColumn_Destinos_Data_Vinculo.Name = "gridColumn_Destinos_Data_Vinculo";
            this.gridColumn_Destinos_Data_Vinculo.Visible = true;
            this.gridColumn_Destinos_Data_Vinculo.VisibleIndex = 7;
            this.gridColumn_Destinos_Data_Vinculo.Width = 110;
            // 
            // ribbonControl_Destinos
            // 
            this.ribbonControl_Destinos.AllowMinimizeRibbon = false;
            this.ribbonControl_Destinos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Destinos.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Destinos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Destinos.ExpandCollapseItem,
            this.barButtonItem_Detalhar_Destinos});
            this.ribbonControl_Destinos.Location = new System.Drawing.Point(2, 23);
            this.ribbonControl_Destinos.MaxItemId = 2;
            this.ribbonControl_Destinos.Name = "ribbonControl_Destinos";
            this.ribbonControl_Destinos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Destinos});
            this.ribbonControl_Destinos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Destinos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Destinos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Destinos.ShowQatLocationSelector = false;
            this.ribbonControl_Destinos.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Destinos.Size = new System.Drawing.Size(890, 57);
            this.ribbonControl_Destinos.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Destinos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhar_Destinos
            // 
            this.barButtonItem_Detalhar_Destinos.Caption = "Detalhar";
            this.barButtonItem_Detalhar_Destinos.Id = 1;
            this.barButtonItem_Detalhar_Destinos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar_Destinos.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar_Destinos.Name = "barButtonItem_Detalhar_Destinos";
            // 
            // ribbonPage_Destinos
            // 
            this.ribbonPage_Destinos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Destinos});
            this.ribbonPage_Destinos.Name = "ribbonPage_Destinos";
            this.ribbonPage_Destinos.Text = "Principal";
            // 
            // ribbonPageGroup_Destinos
            // 
            this.ribbonPageGroup_Destinos.ItemLinks.Add(this.barButtonItem_Detalhar_Destinos);
            this.ribbonPageGroup_Destinos.Name = "ribbonPageGroup_Destinos";
            this.ribbonPageGroup_Destinos.Text = "ribbonPageGroup_Destinos";
            // 
            // uscTitulo_Renegociacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "uscTitulo_Renegociacao";
            this.Size = new System.Drawing.Size(900, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origens)).EndInit();
            this.groupControl_Origens.ResumeLayout(false);
            this.groupControl_Origens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Origens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinos)).EndInit();
            this.groupControl_Destinos.ResumeLayout(false);
            this.groupControl_Destinos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destinos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destinos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Destinos)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
