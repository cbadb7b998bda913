namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    partial class uscPedido_Compra_Itens
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPedido_Compra_Itens));
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Alterar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn0 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unitario_Moeda_Estrangeira = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_Adicionar, barButtonItem_Alterar, barButtonItem_Remover });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 21;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1124, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar";
            barButtonItem_Adicionar.Id = 17;
            barButtonItem_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Alterar
            // 
            barButtonItem_Alterar.Caption = "Alterar";
            barButtonItem_Alterar.Id = 18;
            barButtonItem_Alterar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Alterar.ImageOptions.SvgImage");
            barButtonItem_Alterar.Name = "barButtonItem_Alterar";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Remover";
            barButtonItem_Remover.Id = 19;
            barButtonItem_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Alterar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Itens.Location = new System.Drawing.Point(0, 57);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.MenuManager = ribbonControl1;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(1124, 405);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn0, gridColumn38, gridColumn1, gridColumn2, gridColumn3, gridColumn7, gridColumn4, gridColumn5, gridColumn_Qtde_Cancelada, gridColumn_Unitario_Moeda_Estrangeira, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn17, gridColumn18, gridColumn21, gridColumn19, gridColumn20, gridColumn22, gridColumn23, gridColumn24, gridColumn25, gridColumn26, gridColumn36, gridColumn27, gridColumn28, gridColumn29, gridColumn30, gridColumn31, gridColumn32, gridColumn33, gridColumn34, gridColumn35, gridColumn37 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn0
            // 
            gridColumn0.Caption = "Pkey";
            gridColumn0.FieldName = "GridCol_Pkey";
            gridColumn0.Name = "gridColumn0";
            // 
            // gridColumn38
            // 
            gridColumn38.AppearanceCell.Options.UseTextOptions = true;
            gridColumn38.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn38.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn38.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn38.Caption = " ";
            gridColumn38.FieldName = "CRUD_Situacao_Label";
            gridColumn38.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn38.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            gridColumn38.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("gridColumn38.ImageOptions.SvgImage");
            gridColumn38.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            gridColumn38.Name = "gridColumn38";
            gridColumn38.OptionsColumn.FixedWidth = true;
            gridColumn38.Visible = true;
            gridColumn38.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "Item";
            gridColumn1.FieldName = "GridCol_Sequencia";
            gridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 50;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Código";
            gridColumn2.FieldName = "GridCol_Codigo";
            gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 110;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Descrição";
            gridColumn3.FieldName = "GridCol_Descricao";
            gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 240;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "UN";
            gridColumn7.FieldName = "GridCol_UN";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 4;
            gridColumn7.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.DisplayFormat.FormatString = "{0:#,###,###,##0.000#}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "GridCol_Quantidade";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 5;
            gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Quantidade Recebida";
            gridColumn5.DisplayFormat.FormatString = "{0:N3}";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "GridCol_Quantidade_Entregue";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 6;
            gridColumn5.Width = 90;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Cancelada.FieldName = "GridCol_Quantidade_Cancelada";
            gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            gridColumn_Qtde_Cancelada.Visible = true;
            gridColumn_Qtde_Cancelada.VisibleIndex = 7;
            gridColumn_Qtde_Cancelada.Width = 90;
            // 
            // gridColumn_Unitario_Moeda_Estrangeira
            // 
            gridColumn_Unitario_Moeda_Estrangeira.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unitario_Moeda_Estrangeira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario_Moeda_Estrangeira.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario_Moeda_Estrangeira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario_Moeda_Estrangeira.Caption = "Unitário {0}";
            gridColumn_Unitario_Moeda_Estrangeira.DisplayFormat.FormatString = "{0:C4}";
            gridColumn_Unitario_Moeda_Estrangeira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Unitario_Moeda_Estrangeira.FieldName = "GridCol_Unitario_Moeda_Estrangeira";
            gridColumn_Unitario_Moeda_Estrangeira.Name = "gridColumn_Unitario_Moeda_Estrangeira";
            gridColumn_Unitario_Moeda_Estrangeira.Width = 95;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn8.Caption = "Unitário Bruto";
            gridColumn8.DisplayFormat.FormatString = "{0:C4}";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "GridCol_Unitario_Sem_Desconto";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 8;
            gridColumn8.Width = 95;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "%Desconto";
            gridColumn9.DisplayFormat.FormatString = "{0:N4}%";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "GridCol_Desconto_Percentual";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 9;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn10.Caption = "Unitário";
            gridColumn10.DisplayFormat.FormatString = "{0:C6}";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "GridCol_Unitario";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 10;
            gridColumn10.Width = 95;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn11.Caption = "Total Produto";
            gridColumn11.DisplayFormat.FormatString = "{0:C2}";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "GridCol_Total_Produto";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 11;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "NCM";
            gridColumn12.FieldName = "GridCol_NCM";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 12;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.Caption = "%IPI";
            gridColumn13.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "GridCol_IPI_Aliquota";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 13;
            // 
            // gridColumn14
            // 
            gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn14.Caption = "%ICMS";
            gridColumn14.DisplayFormat.FormatString = "{0:N2}";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn14.FieldName = "GridCol_ICMS_Aliquota";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 14;
            // 
            // gridColumn15
            // 
            gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.Caption = "%Red ICMS";
            gridColumn15.DisplayFormat.FormatString = "{0:N2}";
            gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn15.FieldName = "GridCol_ICMS_Base_Calculo_Reducao";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 15;
            // 
            // gridColumn16
            // 
            gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn16.Caption = "ICMS-ST %IVA";
            gridColumn16.DisplayFormat.FormatString = "{0:N2}";
            gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn16.FieldName = "GridCol_ICMS_ST_IVA";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 16;
            // 
            // gridColumn17
            // 
            gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn17.Caption = "ICMS-ST Base";
            gridColumn17.DisplayFormat.FormatString = "{0:C2}";
            gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn17.FieldName = "GridCol_ICMS_ST_Valor_Base";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.Visible = true;
            gridColumn17.VisibleIndex = 17;
            // 
            // gridColumn18
            // 
            gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn18.Caption = "ICMS-ST Valor";
            gridColumn18.DisplayFormat.FormatString = "{0:C2}";
            gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn18.FieldName = "GridCol_ICMS_ST_Valor";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 18;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = "SubTotal";
            gridColumn21.DisplayFormat.FormatString = "{0:C2}";
            gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn21.FieldName = "GridCol_SubTotal";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal", "{0:C2}") });
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 19;
            // 
            // gridColumn19
            // 
            gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn19.Caption = "Entrega Atual";
            gridColumn19.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn19.FieldName = "GridCol_Data_Entrega";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 20;
            gridColumn19.Width = 85;
            // 
            // gridColumn20
            // 
            gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn20.Caption = "Entrega Original";
            gridColumn20.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn20.FieldName = "GridCol_Data_Entrega_Original";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.Visible = true;
            gridColumn20.VisibleIndex = 21;
            gridColumn20.Width = 85;
            // 
            // gridColumn22
            // 
            gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn22.Caption = "Entrega Fornecedor";
            gridColumn22.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn22.FieldName = "GridCol_Data_Entrega_Fornecedor";
            gridColumn22.Name = "gridColumn22";
            gridColumn22.Visible = true;
            gridColumn22.VisibleIndex = 22;
            gridColumn22.Width = 85;
            // 
            // gridColumn23
            // 
            gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn23.Caption = "Entrega Fornecedor Original";
            gridColumn23.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn23.FieldName = "GridCol_Data_Entrega_Fornecedor_Original";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 23;
            gridColumn23.Width = 85;
            // 
            // gridColumn24
            // 
            gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn24.Caption = "Peso Líquido Unitário";
            gridColumn24.DisplayFormat.FormatString = "{0:N3}";
            gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn24.FieldName = "GridCol_Peso_Liquido_Unitario";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 24;
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = "Obs de Tipo";
            gridColumn25.FieldName = "GridCol_Observacoes_Tipo_Label";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 25;
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = "Doc Atendido";
            gridColumn26.FieldName = "GridCol_Documento_Atendido";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 26;
            gridColumn26.Width = 110;
            // 
            // gridColumn36
            // 
            gridColumn36.Caption = "Projeto Atendido";
            gridColumn36.FieldName = "GridCol_Projeto_Label";
            gridColumn36.Name = "gridColumn36";
            gridColumn36.Visible = true;
            gridColumn36.VisibleIndex = 28;
            gridColumn36.Width = 150;
            // 
            // gridColumn27
            // 
            gridColumn27.Caption = "Obs Part Number";
            gridColumn27.FieldName = "GridCol_Part_Number";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 27;
            // 
            // gridColumn28
            // 
            gridColumn28.Caption = "Observações";
            gridColumn28.FieldName = "GridCol_Observacoes";
            gridColumn28.Name = "gridColumn28";
            gridColumn28.Visible = true;
            gridColumn28.VisibleIndex = 29;
            gridColumn28.Width = 120;
            // 
            // gridColumn29
            // 
            gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn29.Caption = "Frete Rateado";
            gridColumn29.DisplayFormat.FormatString = "{0:C2}";
            gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn29.FieldName = "GridCol_Valor_Frete_Rateado";
            gridColumn29.Name = "gridColumn29";
            gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Frete_Rateado", "{0:C2}") });
            gridColumn29.Visible = true;
            gridColumn29.VisibleIndex = 30;
            gridColumn29.Width = 95;
            // 
            // gridColumn30
            // 
            gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn30.Caption = "Desp Acess Rateada";
            gridColumn30.DisplayFormat.FormatString = "{0:C2}";
            gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn30.FieldName = "GridCol_Valor_Despesas_Acessorias_Rateada";
            gridColumn30.Name = "gridColumn30";
            gridColumn30.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Despesas_Acessorias_Rateada", "{0:C2}") });
            gridColumn30.Visible = true;
            gridColumn30.VisibleIndex = 31;
            gridColumn30.Width = 95;
            // 
            // gridColumn31
            // 
            gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn31.Caption = "Seguro Rateado";
            gridColumn31.DisplayFormat.FormatString = "{0:C2}";
            gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn31.FieldName = "GridCol_Valor_Seguro_Rateado";
            gridColumn31.Name = "gridColumn31";
            gridColumn31.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Seguro_Rateado", "{0:C2}") });
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 32;
            gridColumn31.Width = 95;
            // 
            // gridColumn32
            // 
            gridColumn32.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn32.Caption = "Desconto Rateado";
            gridColumn32.DisplayFormat.FormatString = "{0:C2}";
            gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn32.FieldName = "GridCol_Valor_Desconto_Rateado";
            gridColumn32.Name = "gridColumn32";
            gridColumn32.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Desconto_Rateado", "{0:C2}") });
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 33;
            gridColumn32.Width = 95;
            // 
            // gridColumn33
            // 
            gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn33.Caption = "Total";
            gridColumn33.DisplayFormat.FormatString = "{0:C2}";
            gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn33.FieldName = "GridCol_Total";
            gridColumn33.Name = "gridColumn33";
            gridColumn33.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:C2}") });
            gridColumn33.Visible = true;
            gridColumn33.VisibleIndex = 34;
            gridColumn33.Width = 95;
            // 
            // gridColumn34
            // 
            gridColumn34.Caption = "Preço Inicial (Indicador)";
            gridColumn34.FieldName = "GridCol_Buoi_indicador_unitario";
            gridColumn34.Name = "gridColumn34";
            gridColumn34.Visible = true;
            gridColumn34.VisibleIndex = 35;
            gridColumn34.Width = 95;
            // 
            // gridColumn35
            // 
            gridColumn35.Caption = "GridCol_Buoi_indicador_buoi_fkey";
            gridColumn35.FieldName = "GridCol_Buoi_indicador_buoi_fkey";
            gridColumn35.Name = "gridColumn35";
            // 
            // gridColumn37
            // 
            gridColumn37.Caption = "Projeto_ID";
            gridColumn37.FieldName = "GridCol_Projeto_ID";
            gridColumn37.Name = "gridColumn37";
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscPedido_Compra_Itens
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Itens);
            Controls.Add(ribbonControl1);
            Name = "uscPedido_Compra_Itens";
            Size = new System.Drawing.Size(1124, 462);
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn0;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario_Moeda_Estrangeira;
    }
}
