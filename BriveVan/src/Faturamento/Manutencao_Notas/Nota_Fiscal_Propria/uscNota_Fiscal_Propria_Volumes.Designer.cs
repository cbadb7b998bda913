namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Volumes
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Embalagem = new DevExpress.XtraEditors.TextEdit();
            this.ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Impressoes = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Imprimir_Etiqueta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir_PackingList = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir_PackingList_ES = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.textEdit_Dimensoes = new DevExpress.XtraEditors.TextEdit();
            this.caltarixTextEditNumero_Peso = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Volumes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Volumes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embalagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Embalagem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Dimensoes);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Peso);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Botoes);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Detalhe);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Volumes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1033, 200, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1012, 466);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Embalagem
            // 
            this.textEdit_Embalagem.Location = new System.Drawing.Point(383, 52);
            this.textEdit_Embalagem.MenuManager = this.ribbonControl_Principal;
            this.textEdit_Embalagem.Name = "textEdit_Embalagem";
            this.textEdit_Embalagem.Properties.ReadOnly = true;
            this.textEdit_Embalagem.Size = new System.Drawing.Size(622, 20);
            this.textEdit_Embalagem.StyleController = this.layoutControl_Principal;
            this.textEdit_Embalagem.TabIndex = 14;
            // 
            // ribbonControl_Principal
            // 
            this.ribbonControl_Principal.AllowMinimizeRibbon = false;
            this.ribbonControl_Principal.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Principal.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Excluir,
            this.barSubItem_Impressoes,
            this.barButtonItem_Imprimir_Etiqueta,
            this.barButtonItem_Imprimir_PackingList,
            this.barButtonItem1,
            this.barButtonItem_Imprimir_PackingList_ES});
            this.ribbonControl_Principal.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Principal.MaxItemId = 8;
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
            this.ribbonControl_Principal.Size = new System.Drawing.Size(273, 109);
            this.ribbonControl_Principal.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Principal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 2;
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barSubItem_Impressoes
            // 
            this.barSubItem_Impressoes.Caption = "Impressões";
            this.barSubItem_Impressoes.Id = 3;
            this.barSubItem_Impressoes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Imprimir_Etiqueta),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Imprimir_PackingList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Imprimir_PackingList_ES)});
            this.barSubItem_Impressoes.Name = "barSubItem_Impressoes";
            // 
            // barButtonItem_Imprimir_Etiqueta
            // 
            this.barButtonItem_Imprimir_Etiqueta.Caption = "Etiquetas";
            this.barButtonItem_Imprimir_Etiqueta.Id = 4;
            this.barButtonItem_Imprimir_Etiqueta.Name = "barButtonItem_Imprimir_Etiqueta";
            // 
            // barButtonItem_Imprimir_PackingList
            // 
            this.barButtonItem_Imprimir_PackingList.Caption = "Packing List Inglês";
            this.barButtonItem_Imprimir_PackingList.Id = 5;
            this.barButtonItem_Imprimir_PackingList.Name = "barButtonItem_Imprimir_PackingList";
            // 
            // barButtonItem_Imprimir_PackingList_ES
            // 
            this.barButtonItem_Imprimir_PackingList_ES.Caption = "Packing List Espanhol";
            this.barButtonItem_Imprimir_PackingList_ES.Id = 7;
            this.barButtonItem_Imprimir_PackingList_ES.Name = "barButtonItem_Imprimir_PackingList_ES";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 6;
            this.barButtonItem1.Name = "barButtonItem1";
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Impressoes);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // textEdit_Dimensoes
            // 
            this.textEdit_Dimensoes.Location = new System.Drawing.Point(612, 76);
            this.textEdit_Dimensoes.Name = "textEdit_Dimensoes";
            this.textEdit_Dimensoes.Properties.ReadOnly = true;
            this.textEdit_Dimensoes.Size = new System.Drawing.Size(393, 20);
            this.textEdit_Dimensoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Dimensoes.TabIndex = 13;
            // 
            // caltarixTextEditNumero_Peso
            // 
            this.caltarixTextEditNumero_Peso.Location = new System.Drawing.Point(383, 76);
            this.caltarixTextEditNumero_Peso.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Peso.Name = "caltarixTextEditNumero_Peso";
            this.caltarixTextEditNumero_Peso.ReadOnly = true;
            this.caltarixTextEditNumero_Peso.Size = new System.Drawing.Size(146, 20);
            this.caltarixTextEditNumero_Peso.TabIndex = 12;
            this.caltarixTextEditNumero_Peso.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(383, 100);
            this.memoEdit_Observacoes.MenuManager = this.ribbonControl_Principal;
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(622, 42);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 11;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(383, 28);
            this.textEdit_Nome.MenuManager = this.ribbonControl_Principal;
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.ReadOnly = true;
            this.textEdit_Nome.Size = new System.Drawing.Size(622, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 10;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.ribbonControl_Principal);
            this.panelControl_Botoes.Location = new System.Drawing.Point(7, 28);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(277, 77);
            this.panelControl_Botoes.TabIndex = 9;
            // 
            // gridControl_Detalhe
            // 
            this.gridControl_Detalhe.Location = new System.Drawing.Point(304, 146);
            this.gridControl_Detalhe.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhe.Name = "gridControl_Detalhe";
            this.gridControl_Detalhe.Size = new System.Drawing.Size(701, 313);
            this.gridControl_Detalhe.TabIndex = 5;
            this.gridControl_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhe});
            // 
            // gridView_Detalhe
            // 
            this.gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn11,
            this.gridColumn13,
            this.gridColumn12});
            this.gridView_Detalhe.GridControl = this.gridControl_Detalhe;
            this.gridView_Detalhe.Name = "gridView_Detalhe";
            this.gridView_Detalhe.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "fiot_prod_bar__code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 149;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Descrição";
            this.gridColumn4.FieldName = "fivd_prod_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 165;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UN";
            this.gridColumn5.FieldName = "fiot_prod_unit";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 60;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Lote";
            this.gridColumn6.FieldName = "fivd_lote_numero";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Quantidade";
            this.gridColumn7.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "fivd_qty";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Apelido";
            this.gridColumn11.FieldName = "fivd_prod_alia";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 150;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Peso Líquido Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:N3} Kg";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Peso_Liquido_Total";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N3} Kg")});
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 6;
            this.gridColumn13.Width = 90;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "ID";
            this.gridColumn12.FieldName = "fivd_pkey";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridControl_Volumes
            // 
            this.gridControl_Volumes.Location = new System.Drawing.Point(7, 109);
            this.gridControl_Volumes.MainView = this.gridView_Volumes;
            this.gridControl_Volumes.Name = "gridControl_Volumes";
            this.gridControl_Volumes.Size = new System.Drawing.Size(277, 350);
            this.gridControl_Volumes.TabIndex = 4;
            this.gridControl_Volumes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Volumes});
            // 
            // gridView_Volumes
            // 
            this.gridView_Volumes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn2});
            this.gridView_Volumes.GridControl = this.gridControl_Volumes;
            this.gridView_Volumes.Name = "gridView_Volumes";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Identificação do Volume";
            this.gridColumn1.FieldName = "Volume";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fiov_desc", "{0} Volumes")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Observações";
            this.gridColumn8.FieldName = "fiov_memo";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Peso";
            this.gridColumn9.FieldName = "fiov_peso";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Dimensões";
            this.gridColumn10.FieldName = "fiov_dimensao";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "fiov_pkey";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1012, 466);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(287, 462);
            this.layoutControlGroup1.Text = "Volumes Existentes";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Volumes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 81);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(281, 354);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl_Botoes;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 81);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(281, 81);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup2.Location = new System.Drawing.Point(297, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(711, 462);
            this.layoutControlGroup2.Text = "Detalhamento do Volume Selecionado";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Detalhe;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(705, 317);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Nome;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(705, 24);
            this.layoutControlItem4.Text = "Identificação:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.memoEdit_Observacoes;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(705, 46);
            this.layoutControlItem5.Text = "Observações:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixTextEditNumero_Peso;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(229, 24);
            this.layoutControlItem6.Text = "Peso:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Dimensoes;
            this.layoutControlItem7.Location = new System.Drawing.Point(229, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItem7.Text = "Dimensões:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Embalagem;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(705, 24);
            this.layoutControlItem8.Text = "Embalagem:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(67, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(287, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 462);
            // 
            // uscNota_Fiscal_Propria_Volumes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscNota_Fiscal_Propria_Volumes";
            this.Size = new System.Drawing.Size(1012, 466);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embalagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.panelControl_Botoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        private DevExpress.XtraGrid.GridControl gridControl_Volumes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Volumes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Peso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_Dimensoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraBars.BarSubItem barSubItem_Impressoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir_Etiqueta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir_PackingList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.TextEdit textEdit_Embalagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir_PackingList_ES;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    }
}
