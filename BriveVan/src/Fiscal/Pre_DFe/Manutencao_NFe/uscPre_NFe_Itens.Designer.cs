namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    partial class uscPre_NFe_Itens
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
            if (disposing && (components != null)) {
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Vincular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Conferir_Marcados = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Conferir_Todos = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_PC = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_PC_Vincular_Item = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PC_Vincular_Pedido = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PC_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PC_Desdobrar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Produto = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Produto_Manual = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Produto_Codigo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fator = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Movimento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.checkEdit_infAdProd = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Conferido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Conferido = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_nItem_XML = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Toolbar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_infAdProd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Conferido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_infAdProd);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(126, 354, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(988, 533);
            this.layoutControl_Principal.TabIndex = 2;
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
            this.barButtonItem_Vincular,
            this.barButtonItem_Conferir_Marcados,
            this.barButtonItem_Conferir_Todos,
            this.barSubItem_PC,
            this.barButtonItem_PC_Vincular_Item,
            this.barButtonItem_PC_Vincular_Pedido,
            this.barSubItem_Produto,
            this.barButtonItem_Limpar,
            this.barButtonItem_Produto_Manual,
            this.barButtonItem_Produto_Codigo,
            this.barButtonItem_Fator,
            this.barButtonItem_Movimento,
            this.barButtonItem_PC_Importar,
            this.barButtonItem_PC_Desdobrar});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Produto.MaxItemId = 17;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(984, 57);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Vincular
            // 
            this.barButtonItem_Vincular.Caption = "Vincular Automaticamente";
            this.barButtonItem_Vincular.Id = 1;
            this.barButtonItem_Vincular.Name = "barButtonItem_Vincular";
            // 
            // barButtonItem_Conferir_Marcados
            // 
            this.barButtonItem_Conferir_Marcados.Caption = "Conferir Marcados";
            this.barButtonItem_Conferir_Marcados.Id = 2;
            this.barButtonItem_Conferir_Marcados.Name = "barButtonItem_Conferir_Marcados";
            // 
            // barButtonItem_Conferir_Todos
            // 
            this.barButtonItem_Conferir_Todos.Caption = "Conferir#Todos";
            this.barButtonItem_Conferir_Todos.Id = 3;
            this.barButtonItem_Conferir_Todos.Name = "barButtonItem_Conferir_Todos";
            // 
            // barSubItem_PC
            // 
            this.barSubItem_PC.Caption = "Vincular com Pedido";
            this.barSubItem_PC.Id = 5;
            this.barSubItem_PC.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Vincular_Item),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Vincular_Pedido),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Importar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Desdobrar)});
            this.barSubItem_PC.Name = "barSubItem_PC";
            // 
            // barButtonItem_PC_Vincular_Item
            // 
            this.barButtonItem_PC_Vincular_Item.Caption = "Vincular manualmente o item selecionado com um item de Pedido de Compra";
            this.barButtonItem_PC_Vincular_Item.Id = 6;
            this.barButtonItem_PC_Vincular_Item.Name = "barButtonItem_PC_Vincular_Item";
            // 
            // barButtonItem_PC_Vincular_Pedido
            // 
            this.barButtonItem_PC_Vincular_Pedido.Caption = "Informar um Pedido de Compra e tentar vincular automaticamente todos os itens";
            this.barButtonItem_PC_Vincular_Pedido.Id = 7;
            this.barButtonItem_PC_Vincular_Pedido.Name = "barButtonItem_PC_Vincular_Pedido";
            // 
            // barButtonItem_PC_Importar
            // 
            this.barButtonItem_PC_Importar.Caption = "Importar com base no Pedido de Compra";
            this.barButtonItem_PC_Importar.Id = 15;
            this.barButtonItem_PC_Importar.Name = "barButtonItem_PC_Importar";
            // 
            // barButtonItem_PC_Desdobrar
            // 
            this.barButtonItem_PC_Desdobrar.Caption = "Desdobrar o item selecionado pelos itens do Pedido de Compra (valores e impostos do" +
    " XML)";
            this.barButtonItem_PC_Desdobrar.Id = 16;
            this.barButtonItem_PC_Desdobrar.Name = "barButtonItem_PC_Desdobrar";
            // 
            // barSubItem_Produto
            // 
            this.barSubItem_Produto.Caption = "Vincular com Produto";
            this.barSubItem_Produto.Id = 9;
            this.barSubItem_Produto.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Produto_Manual),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Produto_Codigo)});
            this.barSubItem_Produto.Name = "barSubItem_Produto";
            // 
            // barButtonItem_Produto_Manual
            // 
            this.barButtonItem_Produto_Manual.Caption = "Localizar Item manualmente";
            this.barButtonItem_Produto_Manual.Id = 11;
            this.barButtonItem_Produto_Manual.Name = "barButtonItem_Produto_Manual";
            // 
            // barButtonItem_Produto_Codigo
            // 
            this.barButtonItem_Produto_Codigo.Caption = "Localizar item local utilizando o código externo (nos marcados ou, sem marcação, " +
    "em todos os itens sem produto)";
            this.barButtonItem_Produto_Codigo.Id = 12;
            this.barButtonItem_Produto_Codigo.Name = "barButtonItem_Produto_Codigo";
            // 
            // barButtonItem_Limpar
            // 
            this.barButtonItem_Limpar.Caption = "Limpar Vínculos";
            this.barButtonItem_Limpar.Id = 10;
            this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
            // 
            // barButtonItem_Fator
            // 
            this.barButtonItem_Fator.Caption = "Converter Unidade";
            this.barButtonItem_Fator.Id = 13;
            this.barButtonItem_Fator.Name = "barButtonItem_Fator";
            // 
            // barButtonItem_Movimento
            // 
            this.barButtonItem_Movimento.Caption = "Aplicar Tipo de Movimento";
            this.barButtonItem_Movimento.Id = 14;
            this.barButtonItem_Movimento.Name = "barButtonItem_Movimento";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Vincular);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Limpar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Produto);
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_PC);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Movimento);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Fator);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup4";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Conferir_Marcados);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Conferir_Todos);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // checkEdit_infAdProd
            // 
            this.checkEdit_infAdProd.EditValue = true;
            this.checkEdit_infAdProd.Location = new System.Drawing.Point(2, 511);
            this.checkEdit_infAdProd.MenuManager = this.ribbonControl_Produto;
            this.checkEdit_infAdProd.Name = "checkEdit_infAdProd";
            this.checkEdit_infAdProd.Properties.Caption = "Exibir \"Informações Adicionais do Produto\" (TAG infAdProd) caso exista esta inform" +
    "ação.";
            this.checkEdit_infAdProd.Size = new System.Drawing.Size(984, 20);
            this.checkEdit_infAdProd.StyleController = this.layoutControl_Principal;
            this.checkEdit_infAdProd.TabIndex = 5;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 38);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Conferido});
            this.gridControl_Itens.Size = new System.Drawing.Size(984, 469);
            this.gridControl_Itens.TabIndex = 4;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Conferido,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn19,
            this.gridColumn10,
            this.gridColumn15,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn18,
            this.gridColumn21,
            this.gridColumn23,
            this.gridColumn22,
            this.gridColumn1,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn_nItem_XML});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.PreviewFieldName = "GridCol_infAdProd";
            // 
            // gridColumn_Conferido
            // 
            this.gridColumn_Conferido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conferido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conferido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conferido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conferido.Caption = "Conferido";
            this.gridColumn_Conferido.ColumnEdit = this.repositoryItemImageComboBox_Conferido;
            this.gridColumn_Conferido.FieldName = "GridCol_Conferido";
            this.gridColumn_Conferido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Conferido.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn_Conferido.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn_Conferido.Name = "gridColumn_Conferido";
            this.gridColumn_Conferido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conferido.Visible = true;
            this.gridColumn_Conferido.VisibleIndex = 0;
            this.gridColumn_Conferido.Width = 80;
            // 
            // repositoryItemImageComboBox_Conferido
            // 
            this.repositoryItemImageComboBox_Conferido.AutoHeight = false;
            this.repositoryItemImageComboBox_Conferido.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Conferido.Name = "repositoryItemImageComboBox_Conferido";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "nItem";
            this.gridColumn2.FieldName = "GridCol_nItem";
            this.gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 65;
            // 
            // gridColumn_nItem_XML
            // 
            this.gridColumn_nItem_XML.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_nItem_XML.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_nItem_XML.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_nItem_XML.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_nItem_XML.Caption = "Item XML";
            this.gridColumn_nItem_XML.FieldName = "GridCol_nItem_XML";
            this.gridColumn_nItem_XML.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_nItem_XML.Name = "gridColumn_nItem_XML";
            this.gridColumn_nItem_XML.Width = 65;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Código Externo (cProd)";
            this.gridColumn3.FieldName = "GridCol_cProd";
            this.gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Descrição Externa (xProd)";
            this.gridColumn4.FieldName = "GridCol_xProd";
            this.gridColumn4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 180;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "UN (uCom)";
            this.gridColumn7.FieldName = "GridCol_uCom";
            this.gridColumn7.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código (Local)";
            this.gridColumn5.FieldName = "GridCol_Nosso_Codigo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Descrição (Local)";
            this.gridColumn6.FieldName = "GridCol_Nossa_Descricao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 180;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "UN (Local)";
            this.gridColumn14.FieldName = "GridCol_UN";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 7;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Quantidade (qCom)";
            this.gridColumn8.FieldName = "GridCol_qCom";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Unitário (vUnCom)";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "GridCol_vUnCom";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.Caption = "Fator de UN";
            this.gridColumn19.FieldName = "GridCol_Fator";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 10;
            this.gridColumn19.Width = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Total";
            this.gridColumn10.DisplayFormat.FormatString = "{0:N}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "GridCol_Total_Item";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Item", "{0:N}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 11;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Tipo de Movimento";
            this.gridColumn15.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 12;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "xPed";
            this.gridColumn11.FieldName = "GridCol_xPed";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 13;
            this.gridColumn11.Width = 90;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "nItemPed";
            this.gridColumn12.FieldName = "GridCol_nItemPed";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 14;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "Nosso Pedido";
            this.gridColumn13.FieldName = "GridCol_Nosso_Pedido";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 15;
            this.gridColumn13.Width = 90;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "Origem (orig)";
            this.gridColumn16.FieldName = "GridCol_orig";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 16;
            this.gridColumn16.Width = 90;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "Origem (Local)";
            this.gridColumn17.FieldName = "GridCol_Origem";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 17;
            this.gridColumn17.Width = 90;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "CFOP (CFOP)";
            this.gridColumn20.FieldName = "GridCol_CFOP";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 19;
            this.gridColumn20.Width = 85;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.Caption = "CFOP (Local)";
            this.gridColumn18.FieldName = "GridCol_CFOP_Local";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 20;
            this.gridColumn18.Width = 85;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn21.Caption = "Peso Líquido Unitário (Local)";
            this.gridColumn21.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "GridCol_Peso_Liquido_Local";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 21;
            this.gridColumn21.Width = 120;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.Caption = "NCM (NCM)";
            this.gridColumn23.FieldName = "GridCol_NCM";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 22;
            this.gridColumn23.Width = 85;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "NCM (Local)";
            this.gridColumn22.FieldName = "GridCol_NCM_Local";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 23;
            this.gridColumn22.Width = 85;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "GridCol_Det_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Prod ID";
            this.gridColumn24.FieldName = "GridCol_Prod_Pkey";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn25.Caption = "CST ICMS (CST)";
            this.gridColumn25.FieldName = "GridCol_CST_ICMS";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 18;
            this.gridColumn25.Width = 85;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.Caption = "Frete (vFrete)";
            this.gridColumn26.FieldName = "GridCol_vFrete";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vFrete", "{0:0.##}")});
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 24;
            this.gridColumn26.Width = 100;
            // 
            // gridColumn27
            // 
            this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn27.Caption = "Seguro (vSeg)";
            this.gridColumn27.FieldName = "GridCol_vSeg";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vSeg", "{0:0.##}")});
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 25;
            this.gridColumn27.Width = 100;
            // 
            // gridColumn28
            // 
            this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn28.Caption = "Desconto (vDesc)";
            this.gridColumn28.FieldName = "GridCol_vDesc";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vDesc", "{0:0.##}")});
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 26;
            this.gridColumn28.Width = 100;
            // 
            // gridColumn29
            // 
            this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn29.Caption = "Desp Acc (vOutro)";
            this.gridColumn29.FieldName = "GridCol_vOutro";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vOutro", "{0:0.##}")});
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 27;
            this.gridColumn29.Width = 100;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Toolbar,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(988, 533);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Toolbar
            // 
            this.layoutControlItem_Toolbar.Control = this.ribbonControl_Produto;
            this.layoutControlItem_Toolbar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Toolbar.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Toolbar.MinSize = new System.Drawing.Size(104, 36);
            this.layoutControlItem_Toolbar.Name = "layoutControlItem_Toolbar";
            this.layoutControlItem_Toolbar.Size = new System.Drawing.Size(988, 36);
            this.layoutControlItem_Toolbar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Toolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(988, 473);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_infAdProd;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 509);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(988, 24);
            this.layoutControlItem2.TextVisible = false;
            // 
            // uscPre_NFe_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPre_NFe_Itens";
            this.Size = new System.Drawing.Size(988, 533);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_infAdProd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Conferido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toolbar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conferido;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Conferido;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conferir_Marcados;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conferir_Todos;
        private DevExpress.XtraBars.BarSubItem barSubItem_PC;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PC_Vincular_Item;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PC_Vincular_Pedido;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarSubItem barSubItem_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Manual;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fator;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Movimento;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.CheckEdit checkEdit_infAdProd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PC_Importar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PC_Desdobrar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_nItem_XML;
    }
}
