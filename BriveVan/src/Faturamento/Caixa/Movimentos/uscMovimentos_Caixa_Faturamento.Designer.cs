namespace BriveVan.Faturamento.Caixa.Movimentos
{
    partial class uscMovimentos_Caixa_Faturamento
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dropDownButton_Relatorios_Vendas = new DevExpress.XtraEditors.DropDownButton();
            this.simpleButton_Redefinir = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Notas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Notas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Notas_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Notas_Total_Rebatido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Itens_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Referencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Duplicatas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Duplicatas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Duplicatas_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Forma_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Rebate_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Rebate_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Trocas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Trocas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Trocas_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trocas_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trocas_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trocas_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trocas_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem_Relatorios_Vendas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Redefinir = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Topo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Notas = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.tabbedControlGroup_Nota = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Duplicatas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Trocas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Trocas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Trocas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Trocas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Relatorios_Vendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Redefinir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Trocas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trocas)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dropDownButton_Relatorios_Vendas);
            this.layoutControl1.Controls.Add(this.simpleButton_Redefinir);
            this.layoutControl1.Controls.Add(this.gridControl_Notas);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Duplicatas);
            this.layoutControl1.Controls.Add(this.gridControl_Trocas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // dropDownButton_Relatorios_Vendas
            // 
            this.dropDownButton_Relatorios_Vendas.Location = new System.Drawing.Point(4, 4);
            this.dropDownButton_Relatorios_Vendas.Name = "dropDownButton_Relatorios_Vendas";
            this.dropDownButton_Relatorios_Vendas.Size = new System.Drawing.Size(156, 22);
            this.dropDownButton_Relatorios_Vendas.StyleController = this.layoutControl1;
            this.dropDownButton_Relatorios_Vendas.TabIndex = 20;
            this.dropDownButton_Relatorios_Vendas.Text = "Relatórios de Vendas";
            // 
            // simpleButton_Redefinir
            // 
            this.simpleButton_Redefinir.Location = new System.Drawing.Point(164, 4);
            this.simpleButton_Redefinir.Name = "simpleButton_Redefinir";
            this.simpleButton_Redefinir.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Redefinir.StyleController = this.layoutControl1;
            this.simpleButton_Redefinir.TabIndex = 21;
            this.simpleButton_Redefinir.Text = "Redefinir";
            // 
            // gridControl_Notas
            // 
            this.gridControl_Notas.Location = new System.Drawing.Point(4, 22);
            this.gridControl_Notas.MainView = this.gridView_Notas;
            this.gridControl_Notas.Name = "gridControl_Notas";
            this.gridControl_Notas.Size = new System.Drawing.Size(992, 256);
            this.gridControl_Notas.TabIndex = 1;
            this.gridControl_Notas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Notas});
            // 
            // gridView_Notas
            // 
            this.gridView_Notas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Notas_Vendedor,
            this.gridColumn_Notas_Nota,
            this.gridColumn_Notas_Pedido,
            this.gridColumn_Notas_Emissao,
            this.gridColumn_Notas_Cliente,
            this.gridColumn_Notas_Total,
            this.gridColumn_Notas_Total_Rebatido});
            this.gridView_Notas.GridControl = this.gridControl_Notas;
            this.gridView_Notas.Name = "gridView_Notas";
            this.gridView_Notas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Notas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Notas_Vendedor
            // 
            this.gridColumn_Notas_Vendedor.Caption = "Vendedor";
            this.gridColumn_Notas_Vendedor.FieldName = "GridCol_Vendedor";
            this.gridColumn_Notas_Vendedor.Name = "gridColumn_Notas_Vendedor";
            this.gridColumn_Notas_Vendedor.Visible = true;
            this.gridColumn_Notas_Vendedor.VisibleIndex = 0;
            this.gridColumn_Notas_Vendedor.Width = 110;
            // 
            // gridColumn_Notas_Nota
            // 
            this.gridColumn_Notas_Nota.Caption = "Nota";
            this.gridColumn_Notas_Nota.FieldName = "GridCol_Nota";
            this.gridColumn_Notas_Nota.Name = "gridColumn_Notas_Nota";
            this.gridColumn_Notas_Nota.Visible = true;
            this.gridColumn_Notas_Nota.VisibleIndex = 1;
            this.gridColumn_Notas_Nota.Width = 90;
            // 
            // gridColumn_Notas_Pedido
            // 
            this.gridColumn_Notas_Pedido.Caption = "Pedido";
            this.gridColumn_Notas_Pedido.FieldName = "GridCol_Pedido";
            this.gridColumn_Notas_Pedido.Name = "gridColumn_Notas_Pedido";
            this.gridColumn_Notas_Pedido.Visible = true;
            this.gridColumn_Notas_Pedido.VisibleIndex = 2;
            this.gridColumn_Notas_Pedido.Width = 90;
            // 
            // gridColumn_Notas_Emissao
            // 
            this.gridColumn_Notas_Emissao.Caption = "Emissão";
            this.gridColumn_Notas_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Notas_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Notas_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Notas_Emissao.Name = "gridColumn_Notas_Emissao";
            this.gridColumn_Notas_Emissao.Visible = true;
            this.gridColumn_Notas_Emissao.VisibleIndex = 3;
            this.gridColumn_Notas_Emissao.Width = 110;
            // 
            // gridColumn_Notas_Cliente
            // 
            this.gridColumn_Notas_Cliente.Caption = "Cliente";
            this.gridColumn_Notas_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Notas_Cliente.Name = "gridColumn_Notas_Cliente";
            this.gridColumn_Notas_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Cliente", "{0} Registros encontrados")});
            this.gridColumn_Notas_Cliente.Visible = true;
            this.gridColumn_Notas_Cliente.VisibleIndex = 4;
            this.gridColumn_Notas_Cliente.Width = 260;
            // 
            // gridColumn_Notas_Total
            // 
            this.gridColumn_Notas_Total.Caption = "Total";
            this.gridColumn_Notas_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Notas_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Notas_Total.FieldName = "GridCol_Total";
            this.gridColumn_Notas_Total.Name = "gridColumn_Notas_Total";
            this.gridColumn_Notas_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Notas_Total.Visible = true;
            this.gridColumn_Notas_Total.VisibleIndex = 5;
            this.gridColumn_Notas_Total.Width = 100;
            // 
            // gridColumn_Notas_Total_Rebatido
            // 
            this.gridColumn_Notas_Total_Rebatido.Caption = "Total Rebatido";
            this.gridColumn_Notas_Total_Rebatido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Notas_Total_Rebatido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Notas_Total_Rebatido.FieldName = "GridCol_Total_Rebatido";
            this.gridColumn_Notas_Total_Rebatido.Name = "gridColumn_Notas_Total_Rebatido";
            this.gridColumn_Notas_Total_Rebatido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Rebatido", "{0:N2}")});
            this.gridColumn_Notas_Total_Rebatido.Visible = true;
            this.gridColumn_Notas_Total_Rebatido.VisibleIndex = 6;
            this.gridColumn_Notas_Total_Rebatido.Width = 110;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(7, 318);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(986, 235);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Itens_Codigo,
            this.gridColumn_Itens_Lote,
            this.gridColumn_Itens_Referencia,
            this.gridColumn_Itens_Descricao,
            this.gridColumn_Itens_Quantidade,
            this.gridColumn_Itens_Unitario,
            this.gridColumn_Itens_Total});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Itens_Codigo
            // 
            this.gridColumn_Itens_Codigo.Caption = "Código";
            this.gridColumn_Itens_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Itens_Codigo.Name = "gridColumn_Itens_Codigo";
            this.gridColumn_Itens_Codigo.Visible = true;
            this.gridColumn_Itens_Codigo.VisibleIndex = 0;
            this.gridColumn_Itens_Codigo.Width = 120;
            // 
            // gridColumn_Itens_Lote
            // 
            this.gridColumn_Itens_Lote.Caption = "Lote";
            this.gridColumn_Itens_Lote.FieldName = "GridCol_Lote";
            this.gridColumn_Itens_Lote.Name = "gridColumn_Itens_Lote";
            this.gridColumn_Itens_Lote.Visible = true;
            this.gridColumn_Itens_Lote.VisibleIndex = 1;
            this.gridColumn_Itens_Lote.Width = 100;
            // 
            // gridColumn_Itens_Referencia
            // 
            this.gridColumn_Itens_Referencia.Caption = "Referência";
            this.gridColumn_Itens_Referencia.FieldName = "GridCol_Referencia";
            this.gridColumn_Itens_Referencia.Name = "gridColumn_Itens_Referencia";
            this.gridColumn_Itens_Referencia.Visible = true;
            this.gridColumn_Itens_Referencia.VisibleIndex = 2;
            this.gridColumn_Itens_Referencia.Width = 110;
            // 
            // gridColumn_Itens_Descricao
            // 
            this.gridColumn_Itens_Descricao.Caption = "Descrição";
            this.gridColumn_Itens_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Itens_Descricao.Name = "gridColumn_Itens_Descricao";
            this.gridColumn_Itens_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Descricao", "{0} Registros encontrados")});
            this.gridColumn_Itens_Descricao.Visible = true;
            this.gridColumn_Itens_Descricao.VisibleIndex = 3;
            this.gridColumn_Itens_Descricao.Width = 300;
            // 
            // gridColumn_Itens_Quantidade
            // 
            this.gridColumn_Itens_Quantidade.Caption = "Qtde";
            this.gridColumn_Itens_Quantidade.DisplayFormat.FormatString = "N2";
            this.gridColumn_Itens_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Itens_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Itens_Quantidade.Name = "gridColumn_Itens_Quantidade";
            this.gridColumn_Itens_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:N2}")});
            this.gridColumn_Itens_Quantidade.Visible = true;
            this.gridColumn_Itens_Quantidade.VisibleIndex = 4;
            this.gridColumn_Itens_Quantidade.Width = 80;
            // 
            // gridColumn_Itens_Unitario
            // 
            this.gridColumn_Itens_Unitario.Caption = "Unitário";
            this.gridColumn_Itens_Unitario.DisplayFormat.FormatString = "N2";
            this.gridColumn_Itens_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Itens_Unitario.FieldName = "GridCol_Unitario";
            this.gridColumn_Itens_Unitario.Name = "gridColumn_Itens_Unitario";
            this.gridColumn_Itens_Unitario.Visible = true;
            this.gridColumn_Itens_Unitario.VisibleIndex = 5;
            this.gridColumn_Itens_Unitario.Width = 90;
            // 
            // gridColumn_Itens_Total
            // 
            this.gridColumn_Itens_Total.Caption = "Total";
            this.gridColumn_Itens_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Itens_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Itens_Total.FieldName = "GridCol_Total";
            this.gridColumn_Itens_Total.Name = "gridColumn_Itens_Total";
            this.gridColumn_Itens_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Itens_Total.Visible = true;
            this.gridColumn_Itens_Total.VisibleIndex = 6;
            this.gridColumn_Itens_Total.Width = 100;
            // 
            // gridControl_Duplicatas
            // 
            this.gridControl_Duplicatas.Location = new System.Drawing.Point(7, 318);
            this.gridControl_Duplicatas.MainView = this.gridView_Duplicatas;
            this.gridControl_Duplicatas.Name = "gridControl_Duplicatas";
            this.gridControl_Duplicatas.Size = new System.Drawing.Size(986, 235);
            this.gridControl_Duplicatas.TabIndex = 3;
            this.gridControl_Duplicatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Duplicatas});
            // 
            // gridView_Duplicatas
            // 
            this.gridView_Duplicatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Duplicatas_Documento,
            this.gridColumn_Duplicatas_Valor,
            this.gridColumn_Duplicatas_Forma_Pagamento,
            this.gridColumn_Duplicatas_Rebate_Percentual,
            this.gridColumn_Duplicatas_Rebate_Valor,
            this.gridColumn_Duplicatas_Vencimento,
            this.gridColumn_Duplicatas_Valor_Liquido});
            this.gridView_Duplicatas.GridControl = this.gridControl_Duplicatas;
            this.gridView_Duplicatas.Name = "gridView_Duplicatas";
            this.gridView_Duplicatas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Duplicatas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Duplicatas_Documento
            // 
            this.gridColumn_Duplicatas_Documento.Caption = "Documento";
            this.gridColumn_Duplicatas_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Duplicatas_Documento.Name = "gridColumn_Duplicatas_Documento";
            this.gridColumn_Duplicatas_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Documento", "{0} Registros encontrados")});
            this.gridColumn_Duplicatas_Documento.Visible = true;
            this.gridColumn_Duplicatas_Documento.VisibleIndex = 0;
            this.gridColumn_Duplicatas_Documento.Width = 130;
            // 
            // gridColumn_Duplicatas_Valor
            // 
            this.gridColumn_Duplicatas_Valor.Caption = "Valor Emissão";
            this.gridColumn_Duplicatas_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicatas_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicatas_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Duplicatas_Valor.Name = "gridColumn_Duplicatas_Valor";
            this.gridColumn_Duplicatas_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Duplicatas_Valor.Visible = true;
            this.gridColumn_Duplicatas_Valor.VisibleIndex = 1;
            this.gridColumn_Duplicatas_Valor.Width = 100;
            // 
            // gridColumn_Duplicatas_Forma_Pagamento
            // 
            this.gridColumn_Duplicatas_Forma_Pagamento.Caption = "Forma de Pagamento";
            this.gridColumn_Duplicatas_Forma_Pagamento.FieldName = "GridCol_Forma_Pagamento";
            this.gridColumn_Duplicatas_Forma_Pagamento.Name = "gridColumn_Duplicatas_Forma_Pagamento";
            this.gridColumn_Duplicatas_Forma_Pagamento.Visible = true;
            this.gridColumn_Duplicatas_Forma_Pagamento.VisibleIndex = 2;
            this.gridColumn_Duplicatas_Forma_Pagamento.Width = 150;
            // 
            // gridColumn_Duplicatas_Rebate_Percentual
            // 
            this.gridColumn_Duplicatas_Rebate_Percentual.Caption = "% Rebate";
            this.gridColumn_Duplicatas_Rebate_Percentual.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicatas_Rebate_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicatas_Rebate_Percentual.FieldName = "GridCol_Rebate_Percentual";
            this.gridColumn_Duplicatas_Rebate_Percentual.Name = "gridColumn_Duplicatas_Rebate_Percentual";
            this.gridColumn_Duplicatas_Rebate_Percentual.Visible = true;
            this.gridColumn_Duplicatas_Rebate_Percentual.VisibleIndex = 3;
            this.gridColumn_Duplicatas_Rebate_Percentual.Width = 80;
            // 
            // gridColumn_Duplicatas_Rebate_Valor
            // 
            this.gridColumn_Duplicatas_Rebate_Valor.Caption = "$ Rebate";
            this.gridColumn_Duplicatas_Rebate_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicatas_Rebate_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicatas_Rebate_Valor.FieldName = "GridCol_Rebate_Valor";
            this.gridColumn_Duplicatas_Rebate_Valor.Name = "gridColumn_Duplicatas_Rebate_Valor";
            this.gridColumn_Duplicatas_Rebate_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Rebate_Valor", "{0:N2}")});
            this.gridColumn_Duplicatas_Rebate_Valor.Visible = true;
            this.gridColumn_Duplicatas_Rebate_Valor.VisibleIndex = 4;
            this.gridColumn_Duplicatas_Rebate_Valor.Width = 90;
            // 
            // gridColumn_Duplicatas_Vencimento
            // 
            this.gridColumn_Duplicatas_Vencimento.Caption = "Vencimento";
            this.gridColumn_Duplicatas_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Duplicatas_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Duplicatas_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Duplicatas_Vencimento.Name = "gridColumn_Duplicatas_Vencimento";
            this.gridColumn_Duplicatas_Vencimento.Visible = true;
            this.gridColumn_Duplicatas_Vencimento.VisibleIndex = 5;
            this.gridColumn_Duplicatas_Vencimento.Width = 90;
            // 
            // gridColumn_Duplicatas_Valor_Liquido
            // 
            this.gridColumn_Duplicatas_Valor_Liquido.Caption = "Valor Líquido";
            this.gridColumn_Duplicatas_Valor_Liquido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicatas_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicatas_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Duplicatas_Valor_Liquido.Name = "gridColumn_Duplicatas_Valor_Liquido";
            this.gridColumn_Duplicatas_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Liquido", "{0:N2}")});
            this.gridColumn_Duplicatas_Valor_Liquido.Visible = true;
            this.gridColumn_Duplicatas_Valor_Liquido.VisibleIndex = 6;
            this.gridColumn_Duplicatas_Valor_Liquido.Width = 100;
            // 
            // gridControl_Trocas
            // 
            this.gridControl_Trocas.Location = new System.Drawing.Point(7, 318);
            this.gridControl_Trocas.MainView = this.gridView_Trocas;
            this.gridControl_Trocas.Name = "gridControl_Trocas";
            this.gridControl_Trocas.Size = new System.Drawing.Size(986, 235);
            this.gridControl_Trocas.TabIndex = 4;
            this.gridControl_Trocas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Trocas});
            // 
            // gridView_Trocas
            // 
            this.gridView_Trocas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Trocas_Nota,
            this.gridColumn_Trocas_Codigo,
            this.gridColumn_Trocas_Lote,
            this.gridColumn_Trocas_Produto,
            this.gridColumn_Trocas_Total});
            this.gridView_Trocas.GridControl = this.gridControl_Trocas;
            this.gridView_Trocas.Name = "gridView_Trocas";
            this.gridView_Trocas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Trocas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Trocas_Nota
            // 
            this.gridColumn_Trocas_Nota.Caption = "Nota";
            this.gridColumn_Trocas_Nota.FieldName = "GridCol_Nota";
            this.gridColumn_Trocas_Nota.Name = "gridColumn_Trocas_Nota";
            this.gridColumn_Trocas_Nota.Visible = true;
            this.gridColumn_Trocas_Nota.VisibleIndex = 0;
            this.gridColumn_Trocas_Nota.Width = 90;
            // 
            // gridColumn_Trocas_Codigo
            // 
            this.gridColumn_Trocas_Codigo.Caption = "Código";
            this.gridColumn_Trocas_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Trocas_Codigo.Name = "gridColumn_Trocas_Codigo";
            this.gridColumn_Trocas_Codigo.Visible = true;
            this.gridColumn_Trocas_Codigo.VisibleIndex = 1;
            this.gridColumn_Trocas_Codigo.Width = 120;
            // 
            // gridColumn_Trocas_Lote
            // 
            this.gridColumn_Trocas_Lote.Caption = "Lote";
            this.gridColumn_Trocas_Lote.FieldName = "GridCol_Lote";
            this.gridColumn_Trocas_Lote.Name = "gridColumn_Trocas_Lote";
            this.gridColumn_Trocas_Lote.Visible = true;
            this.gridColumn_Trocas_Lote.VisibleIndex = 2;
            this.gridColumn_Trocas_Lote.Width = 100;
            // 
            // gridColumn_Trocas_Produto
            // 
            this.gridColumn_Trocas_Produto.Caption = "Produto";
            this.gridColumn_Trocas_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Trocas_Produto.Name = "gridColumn_Trocas_Produto";
            this.gridColumn_Trocas_Produto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Produto", "{0} Registros encontrados")});
            this.gridColumn_Trocas_Produto.Visible = true;
            this.gridColumn_Trocas_Produto.VisibleIndex = 3;
            this.gridColumn_Trocas_Produto.Width = 300;
            // 
            // gridColumn_Trocas_Total
            // 
            this.gridColumn_Trocas_Total.Caption = "Total";
            this.gridColumn_Trocas_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Trocas_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Trocas_Total.FieldName = "GridCol_Total";
            this.gridColumn_Trocas_Total.Name = "gridColumn_Trocas_Total";
            this.gridColumn_Trocas_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Trocas_Total.Visible = true;
            this.gridColumn_Trocas_Total.VisibleIndex = 4;
            this.gridColumn_Trocas_Total.Width = 100;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Relatorios_Vendas,
            this.layoutControlItem_Redefinir,
            this.emptySpaceItem_Topo,
            this.layoutControlItem_Notas,
            this.splitterItem1,
            this.tabbedControlGroup_Nota});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1000, 560);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Relatorios_Vendas
            // 
            this.layoutControlItem_Relatorios_Vendas.Control = this.dropDownButton_Relatorios_Vendas;
            this.layoutControlItem_Relatorios_Vendas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Relatorios_Vendas.MaxSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Relatorios_Vendas.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Relatorios_Vendas.Name = "layoutControlItem_Relatorios_Vendas";
            this.layoutControlItem_Relatorios_Vendas.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Relatorios_Vendas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Relatorios_Vendas.TextVisible = false;
            // 
            // layoutControlItem_Redefinir
            // 
            this.layoutControlItem_Redefinir.Control = this.simpleButton_Redefinir;
            this.layoutControlItem_Redefinir.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItem_Redefinir.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Redefinir.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Redefinir.Name = "layoutControlItem_Redefinir";
            this.layoutControlItem_Redefinir.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Redefinir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Redefinir.TextVisible = false;
            // 
            // emptySpaceItem_Topo
            // 
            this.emptySpaceItem_Topo.Location = new System.Drawing.Point(270, 0);
            this.emptySpaceItem_Topo.Name = "emptySpaceItem_Topo";
            this.emptySpaceItem_Topo.Size = new System.Drawing.Size(726, 26);
            // 
            // layoutControlItem_Notas
            // 
            this.layoutControlItem_Notas.Control = this.gridControl_Notas;
            this.layoutControlItem_Notas.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Notas.Name = "layoutControlItem_Notas";
            this.layoutControlItem_Notas.Size = new System.Drawing.Size(996, 252);
            this.layoutControlItem_Notas.Text = "Documentos fiscais de venda (duplo clique abre a nota)";
            this.layoutControlItem_Notas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Notas.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_Notas.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem_Notas.TextToControlDistance = 5;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 278);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(996, 10);
            // 
            // tabbedControlGroup_Nota
            // 
            this.tabbedControlGroup_Nota.Location = new System.Drawing.Point(0, 288);
            this.tabbedControlGroup_Nota.Name = "tabbedControlGroup_Nota";
            this.tabbedControlGroup_Nota.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Nota.SelectedTabPage = this.layoutControlGroup_Itens;
            this.tabbedControlGroup_Nota.Size = new System.Drawing.Size(996, 268);
            this.tabbedControlGroup_Nota.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Itens,
            this.layoutControlGroup_Duplicatas,
            this.layoutControlGroup_Trocas});
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Itens});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(990, 239);
            this.layoutControlGroup_Itens.Text = "Itens do Documento Fiscal";
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(990, 239);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlGroup_Duplicatas
            // 
            this.layoutControlGroup_Duplicatas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Duplicatas});
            this.layoutControlGroup_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Duplicatas.Name = "layoutControlGroup_Duplicatas";
            this.layoutControlGroup_Duplicatas.Size = new System.Drawing.Size(990, 239);
            this.layoutControlGroup_Duplicatas.Text = "Contas a Receber";
            // 
            // layoutControlItem_Duplicatas
            // 
            this.layoutControlItem_Duplicatas.Control = this.gridControl_Duplicatas;
            this.layoutControlItem_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
            this.layoutControlItem_Duplicatas.Size = new System.Drawing.Size(990, 239);
            this.layoutControlItem_Duplicatas.TextVisible = false;
            // 
            // layoutControlGroup_Trocas
            // 
            this.layoutControlGroup_Trocas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Trocas});
            this.layoutControlGroup_Trocas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Trocas.Name = "layoutControlGroup_Trocas";
            this.layoutControlGroup_Trocas.Size = new System.Drawing.Size(990, 239);
            this.layoutControlGroup_Trocas.Text = "Devolução / Troca";
            // 
            // layoutControlItem_Trocas
            // 
            this.layoutControlItem_Trocas.Control = this.gridControl_Trocas;
            this.layoutControlItem_Trocas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Trocas.Name = "layoutControlItem_Trocas";
            this.layoutControlItem_Trocas.Size = new System.Drawing.Size(990, 239);
            this.layoutControlItem_Trocas.TextVisible = false;
            // 
            // uscMovimentos_Caixa_Faturamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscMovimentos_Caixa_Faturamento";
            this.Size = new System.Drawing.Size(1000, 560);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Trocas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Trocas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Relatorios_Vendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Redefinir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Trocas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trocas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Relatorios_Vendas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Redefinir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Relatorios_Vendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Redefinir;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Topo;
        private DevExpress.XtraGrid.GridControl gridControl_Notas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Notas_Total_Rebatido;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Referencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens_Total;
        private DevExpress.XtraGrid.GridControl gridControl_Duplicatas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Duplicatas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Forma_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Rebate_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Rebate_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas_Valor_Liquido;
        private DevExpress.XtraGrid.GridControl gridControl_Trocas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Trocas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trocas_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trocas_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trocas_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trocas_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trocas_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duplicatas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Trocas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Notas;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Nota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Duplicatas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Trocas;
    }
}
