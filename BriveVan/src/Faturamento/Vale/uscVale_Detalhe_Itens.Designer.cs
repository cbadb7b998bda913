namespace BriveVan.Faturamento.Vale
{
    partial class uscVale_Detalhe_Itens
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
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Cadastro_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Central_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cancelar_Item = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Cadastro_Produto,
            this.barButtonItem_Central_Produto,
            this.barButtonItem_Cancelar_Item});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1000, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Cadastro_Produto
            // 
            this.barButtonItem_Cadastro_Produto.Caption = "Cadastro do Produto";
            this.barButtonItem_Cadastro_Produto.Id = 1;
            this.barButtonItem_Cadastro_Produto.Name = "barButtonItem_Cadastro_Produto";
            // 
            // barButtonItem_Central_Produto
            // 
            this.barButtonItem_Central_Produto.Caption = "Central de Informações";
            this.barButtonItem_Central_Produto.Id = 2;
            this.barButtonItem_Central_Produto.Name = "barButtonItem_Central_Produto";
            // 
            // barButtonItem_Cancelar_Item
            // 
            this.barButtonItem_Cancelar_Item.Caption = "Cancelar Item";
            this.barButtonItem_Cancelar_Item.Id = 3;
            this.barButtonItem_Cancelar_Item.Name = "barButtonItem_Cancelar_Item";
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cadastro_Produto);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Central_Produto);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cancelar_Item);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1000, 442);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Situacao,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Unidade,
            this.gridColumn_Qtde,
            this.gridColumn_Qtde_Pendente,
            this.gridColumn_Qtde_Faturada,
            this.gridColumn_Qtde_Cancelada,
            this.gridColumn_Unitario,
            this.gridColumn_Total,
            this.gridColumn_Pendente,
            this.gridColumn_Faturado,
            this.gridColumn_Cancelado,
            this.gridColumn_Almoxarifado,
            this.gridColumn_Pkey,
            this.gridColumn_Produto_Pkey});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Sequencia.Caption = "Seq.";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Sequencia", "{0} Registros encontrados")});
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 45;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 1;
            this.gridColumn_Situacao.Width = 95;
            // 
            // gridColumn_Produto_Codigo
            // 
            this.gridColumn_Produto_Codigo.Caption = "Cód. Produto";
            this.gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Visible = true;
            this.gridColumn_Produto_Codigo.VisibleIndex = 2;
            this.gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 3;
            this.gridColumn_Produto.Width = 250;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "Un.";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 4;
            this.gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Qtde";
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "GridCol_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 5;
            this.gridColumn_Qtde.Width = 80;
            // 
            // gridColumn_Qtde_Pendente
            // 
            this.gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pendente.FieldName = "GridCol_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Pendente.Visible = true;
            this.gridColumn_Qtde_Pendente.VisibleIndex = 6;
            this.gridColumn_Qtde_Pendente.Width = 80;
            // 
            // gridColumn_Qtde_Faturada
            // 
            this.gridColumn_Qtde_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Faturada.Caption = "Qtde Faturada";
            this.gridColumn_Qtde_Faturada.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Qtde_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Faturada.FieldName = "GridCol_Qtde_Faturada";
            this.gridColumn_Qtde_Faturada.Name = "gridColumn_Qtde_Faturada";
            this.gridColumn_Qtde_Faturada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Faturada.Visible = true;
            this.gridColumn_Qtde_Faturada.VisibleIndex = 7;
            this.gridColumn_Qtde_Faturada.Width = 80;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Cancelada.FieldName = "GridCol_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Cancelada.Visible = true;
            this.gridColumn_Qtde_Cancelada.VisibleIndex = 8;
            this.gridColumn_Qtde_Cancelada.Width = 80;
            // 
            // gridColumn_Unitario
            // 
            this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "GridCol_Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 9;
            this.gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "GridCol_Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 10;
            this.gridColumn_Total.Width = 100;
            // 
            // gridColumn_Pendente
            // 
            this.gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pendente.Caption = "Pendente";
            this.gridColumn_Pendente.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pendente.FieldName = "GridCol_Pendente";
            this.gridColumn_Pendente.Name = "gridColumn_Pendente";
            this.gridColumn_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pendente", "{0:N2}")});
            this.gridColumn_Pendente.Visible = true;
            this.gridColumn_Pendente.VisibleIndex = 11;
            this.gridColumn_Pendente.Width = 100;
            // 
            // gridColumn_Faturado
            // 
            this.gridColumn_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Faturado.Caption = "Faturado";
            this.gridColumn_Faturado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faturado.FieldName = "GridCol_Faturado";
            this.gridColumn_Faturado.Name = "gridColumn_Faturado";
            this.gridColumn_Faturado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faturado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturado", "{0:N2}")});
            this.gridColumn_Faturado.Visible = true;
            this.gridColumn_Faturado.VisibleIndex = 12;
            this.gridColumn_Faturado.Width = 100;
            // 
            // gridColumn_Cancelado
            // 
            this.gridColumn_Cancelado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cancelado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cancelado.Caption = "Cancelado";
            this.gridColumn_Cancelado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Cancelado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Cancelado.FieldName = "GridCol_Cancelado";
            this.gridColumn_Cancelado.Name = "gridColumn_Cancelado";
            this.gridColumn_Cancelado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cancelado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Cancelado", "{0:N2}")});
            this.gridColumn_Cancelado.Visible = true;
            this.gridColumn_Cancelado.VisibleIndex = 13;
            this.gridColumn_Cancelado.Width = 100;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "GridCol_Almoxarifado";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Width = 150;
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "Pkey";
            this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            this.gridColumn_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey.Width = 100;
            // 
            // gridColumn_Produto_Pkey
            // 
            this.gridColumn_Produto_Pkey.Caption = "Produto Pkey";
            this.gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            this.gridColumn_Produto_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Produto_Pkey.Width = 100;
            // 
            // uscVale_Detalhe_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscVale_Detalhe_Itens";
            this.Size = new System.Drawing.Size(1000, 499);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastro_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Central_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Item;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cancelado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
    }
}
