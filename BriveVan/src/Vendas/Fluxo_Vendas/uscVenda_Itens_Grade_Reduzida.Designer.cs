namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class uscVenda_Itens_Grade_Reduzida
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Referencia_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Convertida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Moeda_Estrangeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cotacao_Moeda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Lista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entrega_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Item_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_Embalagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Kit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Projeto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lista_Preco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo_Livre_20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1280, 289);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1276, 285);
            this.gridControl_Itens.TabIndex = 4;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item,
            this.gridColumn_Codigo,
            this.gridColumn_Referencia_Cliente,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Quantidade,
            this.gridColumn_Quantidade_Convertida,
            this.gridColumn_Quantidade_Faturada,
            this.gridColumn_Quantidade_Cancelada,
            this.gridColumn_Preco_Moeda_Estrangeira,
            this.gridColumn_Cotacao_Moeda,
            this.gridColumn_Preco_Lista,
            this.gridColumn_Desconto_Percentual,
            this.gridColumn_Unitario,
            this.gridColumn_SubTotal,
            this.gridColumn_Entrega_Dias,
            this.gridColumn_Data_Entrega,
            this.gridColumn_Pedido_Cliente,
            this.gridColumn_Numero_Item_Pedido_Cliente,
            this.gridColumn_Observacoes,
            this.gridColumn_Observacoes_Embalagem,
            this.gridColumn_Descricao_Tecnica,
            this.gridColumn_Almoxarifado,
            this.gridColumn_Kit,
            this.gridColumn_Projeto,
            this.gridColumn_Lista_Preco,
            this.gridColumn_OS,
            this.gridColumn_Campo_Livre_01,
            this.gridColumn_Campo_Livre_02,
            this.gridColumn_Campo_Livre_03,
            this.gridColumn_Campo_Livre_04,
            this.gridColumn_Campo_Livre_05,
            this.gridColumn_Campo_Livre_06,
            this.gridColumn_Campo_Livre_07,
            this.gridColumn_Campo_Livre_08,
            this.gridColumn_Campo_Livre_09,
            this.gridColumn_Campo_Livre_10,
            this.gridColumn_Campo_Livre_11,
            this.gridColumn_Campo_Livre_12,
            this.gridColumn_Campo_Livre_13,
            this.gridColumn_Campo_Livre_14,
            this.gridColumn_Campo_Livre_15,
            this.gridColumn_Campo_Livre_16,
            this.gridColumn_Campo_Livre_17,
            this.gridColumn_Campo_Livre_18,
            this.gridColumn_Campo_Livre_19,
            this.gridColumn_Campo_Livre_20});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Item
            // 
            this.gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.Caption = "Item";
            this.gridColumn_Item.FieldName = "Item";
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 0;
            this.gridColumn_Item.Width = 45;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Referencia_Cliente
            // 
            this.gridColumn_Referencia_Cliente.Caption = "Ref. do Cliente";
            this.gridColumn_Referencia_Cliente.FieldName = "Referencia_Cliente";
            this.gridColumn_Referencia_Cliente.Name = "gridColumn_Referencia_Cliente";
            this.gridColumn_Referencia_Cliente.Visible = true;
            this.gridColumn_Referencia_Cliente.VisibleIndex = 2;
            this.gridColumn_Referencia_Cliente.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Produto";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados")});
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 3;
            this.gridColumn_Descricao.Width = 380;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 4;
            this.gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Qtde";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 5;
            this.gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Quantidade_Convertida
            // 
            this.gridColumn_Quantidade_Convertida.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Convertida.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Convertida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Convertida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Convertida.Caption = "Pedido";
            this.gridColumn_Quantidade_Convertida.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade_Convertida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade_Convertida.FieldName = "Quantidade_Convertida";
            this.gridColumn_Quantidade_Convertida.Name = "gridColumn_Quantidade_Convertida";
            this.gridColumn_Quantidade_Convertida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade_Convertida", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade_Convertida.Visible = true;
            this.gridColumn_Quantidade_Convertida.VisibleIndex = 6;
            this.gridColumn_Quantidade_Convertida.Width = 60;
            // 
            // gridColumn_Quantidade_Faturada
            // 
            this.gridColumn_Quantidade_Faturada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Faturada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Faturada.Caption = "Faturado";
            this.gridColumn_Quantidade_Faturada.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade_Faturada.FieldName = "Quantidade_Faturada";
            this.gridColumn_Quantidade_Faturada.Name = "gridColumn_Quantidade_Faturada";
            this.gridColumn_Quantidade_Faturada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade_Faturada", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade_Faturada.Visible = true;
            this.gridColumn_Quantidade_Faturada.VisibleIndex = 7;
            this.gridColumn_Quantidade_Faturada.Width = 60;
            // 
            // gridColumn_Quantidade_Cancelada
            // 
            this.gridColumn_Quantidade_Cancelada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Cancelada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade_Cancelada.Caption = "Cancelado";
            this.gridColumn_Quantidade_Cancelada.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade_Cancelada.FieldName = "Quantidade_Cancelada";
            this.gridColumn_Quantidade_Cancelada.Name = "gridColumn_Quantidade_Cancelada";
            this.gridColumn_Quantidade_Cancelada.Width = 65;
            // 
            // gridColumn_Preco_Moeda_Estrangeira
            // 
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Moeda_Estrangeira.Caption = "Preço em Moeda";
            this.gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Moeda_Estrangeira.FieldName = "Preco_Moeda_Estrangeira";
            this.gridColumn_Preco_Moeda_Estrangeira.Name = "gridColumn_Preco_Moeda_Estrangeira";
            this.gridColumn_Preco_Moeda_Estrangeira.Visible = true;
            this.gridColumn_Preco_Moeda_Estrangeira.VisibleIndex = 8;
            this.gridColumn_Preco_Moeda_Estrangeira.Width = 80;
            // 
            // gridColumn_Cotacao_Moeda
            // 
            this.gridColumn_Cotacao_Moeda.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cotacao_Moeda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cotacao_Moeda.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cotacao_Moeda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cotacao_Moeda.Caption = "Cotação";
            this.gridColumn_Cotacao_Moeda.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Cotacao_Moeda.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Cotacao_Moeda.FieldName = "Cotacao_Moeda";
            this.gridColumn_Cotacao_Moeda.Name = "gridColumn_Cotacao_Moeda";
            this.gridColumn_Cotacao_Moeda.Visible = true;
            this.gridColumn_Cotacao_Moeda.VisibleIndex = 9;
            this.gridColumn_Cotacao_Moeda.Width = 80;
            // 
            // gridColumn_Preco_Lista
            // 
            this.gridColumn_Preco_Lista.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Preco_Lista.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Lista.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Lista.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Lista.Caption = "Preço Lista";
            this.gridColumn_Preco_Lista.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Preco_Lista.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Lista.FieldName = "Preco_Lista";
            this.gridColumn_Preco_Lista.Name = "gridColumn_Preco_Lista";
            this.gridColumn_Preco_Lista.Visible = true;
            this.gridColumn_Preco_Lista.VisibleIndex = 10;
            this.gridColumn_Preco_Lista.Width = 100;
            // 
            // gridColumn_Desconto_Percentual
            // 
            this.gridColumn_Desconto_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Percentual.Caption = "% Desconto";
            this.gridColumn_Desconto_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Desconto_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto_Percentual.FieldName = "Desconto_Percentual";
            this.gridColumn_Desconto_Percentual.Name = "gridColumn_Desconto_Percentual";
            this.gridColumn_Desconto_Percentual.Visible = true;
            this.gridColumn_Desconto_Percentual.VisibleIndex = 11;
            this.gridColumn_Desconto_Percentual.Width = 80;
            // 
            // gridColumn_Unitario
            // 
            this.gridColumn_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 12;
            this.gridColumn_Unitario.Width = 100;
            // 
            // gridColumn_SubTotal
            // 
            this.gridColumn_SubTotal.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_SubTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_SubTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_SubTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_SubTotal.Caption = "SubTotal";
            this.gridColumn_SubTotal.DisplayFormat.FormatString = "N2";
            this.gridColumn_SubTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SubTotal.FieldName = "SubTotal";
            this.gridColumn_SubTotal.Name = "gridColumn_SubTotal";
            this.gridColumn_SubTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SubTotal", "{0:N2}")});
            this.gridColumn_SubTotal.Visible = true;
            this.gridColumn_SubTotal.VisibleIndex = 13;
            this.gridColumn_SubTotal.Width = 110;
            // 
            // gridColumn_Entrega_Dias
            // 
            this.gridColumn_Entrega_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Entrega_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrega_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Entrega_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrega_Dias.Caption = "Entrega (Dias)";
            this.gridColumn_Entrega_Dias.FieldName = "Entrega_Dias";
            this.gridColumn_Entrega_Dias.Name = "gridColumn_Entrega_Dias";
            this.gridColumn_Entrega_Dias.Visible = true;
            this.gridColumn_Entrega_Dias.VisibleIndex = 14;
            this.gridColumn_Entrega_Dias.Width = 80;
            // 
            // gridColumn_Data_Entrega
            // 
            this.gridColumn_Data_Entrega.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.Caption = "Entrega";
            this.gridColumn_Data_Entrega.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Entrega.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Entrega.FieldName = "Data_Entrega";
            this.gridColumn_Data_Entrega.Name = "gridColumn_Data_Entrega";
            this.gridColumn_Data_Entrega.Visible = true;
            this.gridColumn_Data_Entrega.VisibleIndex = 15;
            this.gridColumn_Data_Entrega.Width = 80;
            // 
            // gridColumn_Pedido_Cliente
            // 
            this.gridColumn_Pedido_Cliente.Caption = "Ped. Cliente";
            this.gridColumn_Pedido_Cliente.FieldName = "Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Name = "gridColumn_Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Visible = true;
            this.gridColumn_Pedido_Cliente.VisibleIndex = 16;
            this.gridColumn_Pedido_Cliente.Width = 110;
            // 
            // gridColumn_Numero_Item_Pedido_Cliente
            // 
            this.gridColumn_Numero_Item_Pedido_Cliente.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero_Item_Pedido_Cliente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_Item_Pedido_Cliente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero_Item_Pedido_Cliente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_Item_Pedido_Cliente.Caption = "Nº Item PC";
            this.gridColumn_Numero_Item_Pedido_Cliente.FieldName = "Numero_Item_Pedido_Cliente";
            this.gridColumn_Numero_Item_Pedido_Cliente.Name = "gridColumn_Numero_Item_Pedido_Cliente";
            this.gridColumn_Numero_Item_Pedido_Cliente.Visible = true;
            this.gridColumn_Numero_Item_Pedido_Cliente.VisibleIndex = 17;
            this.gridColumn_Numero_Item_Pedido_Cliente.Width = 100;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 18;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Observacoes_Embalagem
            // 
            this.gridColumn_Observacoes_Embalagem.Caption = "Obs. Embalagem";
            this.gridColumn_Observacoes_Embalagem.FieldName = "Observacoes_Embalagem";
            this.gridColumn_Observacoes_Embalagem.Name = "gridColumn_Observacoes_Embalagem";
            this.gridColumn_Observacoes_Embalagem.Visible = true;
            this.gridColumn_Observacoes_Embalagem.VisibleIndex = 19;
            this.gridColumn_Observacoes_Embalagem.Width = 150;
            // 
            // gridColumn_Descricao_Tecnica
            // 
            this.gridColumn_Descricao_Tecnica.Caption = "Descrição Técnica";
            this.gridColumn_Descricao_Tecnica.FieldName = "Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Name = "gridColumn_Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Visible = true;
            this.gridColumn_Descricao_Tecnica.VisibleIndex = 20;
            this.gridColumn_Descricao_Tecnica.Width = 200;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "Almoxarifado";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Visible = true;
            this.gridColumn_Almoxarifado.VisibleIndex = 21;
            this.gridColumn_Almoxarifado.Width = 200;
            // 
            // gridColumn_Kit
            // 
            this.gridColumn_Kit.Caption = "Kit";
            this.gridColumn_Kit.FieldName = "Kit";
            this.gridColumn_Kit.Name = "gridColumn_Kit";
            this.gridColumn_Kit.Visible = true;
            this.gridColumn_Kit.VisibleIndex = 22;
            this.gridColumn_Kit.Width = 100;
            // 
            // gridColumn_Projeto
            // 
            this.gridColumn_Projeto.Caption = "Projeto Atendido";
            this.gridColumn_Projeto.FieldName = "Projeto";
            this.gridColumn_Projeto.Name = "gridColumn_Projeto";
            this.gridColumn_Projeto.Width = 120;
            // 
            // gridColumn_Lista_Preco
            // 
            this.gridColumn_Lista_Preco.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lista_Preco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lista_Preco.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lista_Preco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lista_Preco.Caption = "Lista de Preço";
            this.gridColumn_Lista_Preco.FieldName = "Lista_Preco";
            this.gridColumn_Lista_Preco.Name = "gridColumn_Lista_Preco";
            this.gridColumn_Lista_Preco.Width = 80;
            // 
            // gridColumn_OS
            // 
            this.gridColumn_OS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_OS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_OS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_OS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_OS.Caption = "OS de Origem";
            this.gridColumn_OS.FieldName = "OS";
            this.gridColumn_OS.Name = "gridColumn_OS";
            this.gridColumn_OS.Width = 80;
            // 
            // gridColumn_Campo_Livre_01
            // 
            this.gridColumn_Campo_Livre_01.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_01.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_01.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_01.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_01.Caption = "Campo Livre 01";
            this.gridColumn_Campo_Livre_01.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_01.FieldName = "Campo_Livre_01";
            this.gridColumn_Campo_Livre_01.Name = "gridColumn_Campo_Livre_01";
            this.gridColumn_Campo_Livre_01.Width = 90;
            // 
            // gridColumn_Campo_Livre_02
            // 
            this.gridColumn_Campo_Livre_02.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_02.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_02.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_02.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_02.Caption = "Campo Livre 02";
            this.gridColumn_Campo_Livre_02.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_02.FieldName = "Campo_Livre_02";
            this.gridColumn_Campo_Livre_02.Name = "gridColumn_Campo_Livre_02";
            this.gridColumn_Campo_Livre_02.Width = 90;
            // 
            // gridColumn_Campo_Livre_03
            // 
            this.gridColumn_Campo_Livre_03.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_03.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_03.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_03.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_03.Caption = "Campo Livre 03";
            this.gridColumn_Campo_Livre_03.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_03.FieldName = "Campo_Livre_03";
            this.gridColumn_Campo_Livre_03.Name = "gridColumn_Campo_Livre_03";
            this.gridColumn_Campo_Livre_03.Width = 90;
            // 
            // gridColumn_Campo_Livre_04
            // 
            this.gridColumn_Campo_Livre_04.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_04.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_04.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_04.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_04.Caption = "Campo Livre 04";
            this.gridColumn_Campo_Livre_04.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_04.FieldName = "Campo_Livre_04";
            this.gridColumn_Campo_Livre_04.Name = "gridColumn_Campo_Livre_04";
            this.gridColumn_Campo_Livre_04.Width = 90;
            // 
            // gridColumn_Campo_Livre_05
            // 
            this.gridColumn_Campo_Livre_05.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_05.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_05.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_05.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_05.Caption = "Campo Livre 05";
            this.gridColumn_Campo_Livre_05.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_05.FieldName = "Campo_Livre_05";
            this.gridColumn_Campo_Livre_05.Name = "gridColumn_Campo_Livre_05";
            this.gridColumn_Campo_Livre_05.Width = 90;
            // 
            // gridColumn_Campo_Livre_06
            // 
            this.gridColumn_Campo_Livre_06.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_06.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_06.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_06.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_06.Caption = "Campo Livre 06";
            this.gridColumn_Campo_Livre_06.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_06.FieldName = "Campo_Livre_06";
            this.gridColumn_Campo_Livre_06.Name = "gridColumn_Campo_Livre_06";
            this.gridColumn_Campo_Livre_06.Width = 90;
            // 
            // gridColumn_Campo_Livre_07
            // 
            this.gridColumn_Campo_Livre_07.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_07.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_07.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_07.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_07.Caption = "Campo Livre 07";
            this.gridColumn_Campo_Livre_07.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_07.FieldName = "Campo_Livre_07";
            this.gridColumn_Campo_Livre_07.Name = "gridColumn_Campo_Livre_07";
            this.gridColumn_Campo_Livre_07.Width = 90;
            // 
            // gridColumn_Campo_Livre_08
            // 
            this.gridColumn_Campo_Livre_08.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_08.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_08.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_08.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_08.Caption = "Campo Livre 08";
            this.gridColumn_Campo_Livre_08.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_08.FieldName = "Campo_Livre_08";
            this.gridColumn_Campo_Livre_08.Name = "gridColumn_Campo_Livre_08";
            this.gridColumn_Campo_Livre_08.Width = 90;
            // 
            // gridColumn_Campo_Livre_09
            // 
            this.gridColumn_Campo_Livre_09.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_09.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_09.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_09.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_09.Caption = "Campo Livre 09";
            this.gridColumn_Campo_Livre_09.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_09.FieldName = "Campo_Livre_09";
            this.gridColumn_Campo_Livre_09.Name = "gridColumn_Campo_Livre_09";
            this.gridColumn_Campo_Livre_09.Width = 90;
            // 
            // gridColumn_Campo_Livre_10
            // 
            this.gridColumn_Campo_Livre_10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_10.Caption = "Campo Livre 10";
            this.gridColumn_Campo_Livre_10.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_10.FieldName = "Campo_Livre_10";
            this.gridColumn_Campo_Livre_10.Name = "gridColumn_Campo_Livre_10";
            this.gridColumn_Campo_Livre_10.Width = 90;
            // 
            // gridColumn_Campo_Livre_11
            // 
            this.gridColumn_Campo_Livre_11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_11.Caption = "Campo Livre 11";
            this.gridColumn_Campo_Livre_11.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_11.FieldName = "Campo_Livre_11";
            this.gridColumn_Campo_Livre_11.Name = "gridColumn_Campo_Livre_11";
            this.gridColumn_Campo_Livre_11.Width = 90;
            // 
            // gridColumn_Campo_Livre_12
            // 
            this.gridColumn_Campo_Livre_12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_12.Caption = "Campo Livre 12";
            this.gridColumn_Campo_Livre_12.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_12.FieldName = "Campo_Livre_12";
            this.gridColumn_Campo_Livre_12.Name = "gridColumn_Campo_Livre_12";
            this.gridColumn_Campo_Livre_12.Width = 90;
            // 
            // gridColumn_Campo_Livre_13
            // 
            this.gridColumn_Campo_Livre_13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_13.Caption = "Campo Livre 13";
            this.gridColumn_Campo_Livre_13.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_13.FieldName = "Campo_Livre_13";
            this.gridColumn_Campo_Livre_13.Name = "gridColumn_Campo_Livre_13";
            this.gridColumn_Campo_Livre_13.Width = 90;
            // 
            // gridColumn_Campo_Livre_14
            // 
            this.gridColumn_Campo_Livre_14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_14.Caption = "Campo Livre 14";
            this.gridColumn_Campo_Livre_14.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_14.FieldName = "Campo_Livre_14";
            this.gridColumn_Campo_Livre_14.Name = "gridColumn_Campo_Livre_14";
            this.gridColumn_Campo_Livre_14.Width = 90;
            // 
            // gridColumn_Campo_Livre_15
            // 
            this.gridColumn_Campo_Livre_15.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_15.Caption = "Campo Livre 15";
            this.gridColumn_Campo_Livre_15.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_15.FieldName = "Campo_Livre_15";
            this.gridColumn_Campo_Livre_15.Name = "gridColumn_Campo_Livre_15";
            this.gridColumn_Campo_Livre_15.Width = 90;
            // 
            // gridColumn_Campo_Livre_16
            // 
            this.gridColumn_Campo_Livre_16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_16.Caption = "Campo Livre 16";
            this.gridColumn_Campo_Livre_16.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_16.FieldName = "Campo_Livre_16";
            this.gridColumn_Campo_Livre_16.Name = "gridColumn_Campo_Livre_16";
            this.gridColumn_Campo_Livre_16.Width = 90;
            // 
            // gridColumn_Campo_Livre_17
            // 
            this.gridColumn_Campo_Livre_17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_17.Caption = "Campo Livre 17";
            this.gridColumn_Campo_Livre_17.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_17.FieldName = "Campo_Livre_17";
            this.gridColumn_Campo_Livre_17.Name = "gridColumn_Campo_Livre_17";
            this.gridColumn_Campo_Livre_17.Width = 90;
            // 
            // gridColumn_Campo_Livre_18
            // 
            this.gridColumn_Campo_Livre_18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_18.Caption = "Campo Livre 18";
            this.gridColumn_Campo_Livre_18.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_18.FieldName = "Campo_Livre_18";
            this.gridColumn_Campo_Livre_18.Name = "gridColumn_Campo_Livre_18";
            this.gridColumn_Campo_Livre_18.Width = 90;
            // 
            // gridColumn_Campo_Livre_19
            // 
            this.gridColumn_Campo_Livre_19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_19.Caption = "Campo Livre 19";
            this.gridColumn_Campo_Livre_19.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_19.FieldName = "Campo_Livre_19";
            this.gridColumn_Campo_Livre_19.Name = "gridColumn_Campo_Livre_19";
            this.gridColumn_Campo_Livre_19.Width = 90;
            // 
            // gridColumn_Campo_Livre_20
            // 
            this.gridColumn_Campo_Livre_20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_20.Caption = "Campo Livre 20";
            this.gridColumn_Campo_Livre_20.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Campo_Livre_20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_20.FieldName = "Campo_Livre_20";
            this.gridColumn_Campo_Livre_20.Name = "gridColumn_Campo_Livre_20";
            this.gridColumn_Campo_Livre_20.Width = 90;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Itens});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1280, 289);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1280, 289);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // uscVenda_Itens_Grade_Reduzida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Itens_Grade_Reduzida";
            this.Size = new System.Drawing.Size(1280, 289);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Referencia_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Convertida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Moeda_Estrangeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cotacao_Moeda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Lista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entrega_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Item_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_Embalagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Tecnica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Kit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Projeto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lista_Preco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_01;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_02;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_03;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_04;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_05;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_06;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_07;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_08;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_09;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo_Livre_20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    }
}
