namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class uscPedido_Venda_Itens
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPedido_Venda_Itens));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Referencia_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Moeda_Estrangeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cotacao_Moeda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Lista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Base_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_IVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Com_IPI_ST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Item_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_Embalagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Kit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Frete_Rateado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesas_Acessorias_Rateado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Seguro_Rateado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Rateado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.simpleButton_Subir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Descer = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Desconto_Medio = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Legendas = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Subir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Ordem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Desconto_Medio = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Legendas = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Editar_Itens = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar_Itens = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu_Importar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem_Importar_Planilha = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar_Documento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Reprecificar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desconto_Lote = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Avancado = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Resumo_Tributos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Central_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cancelar_Item = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar_Planilha = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Legendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Subir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Ordem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Medio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Importar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.simpleButton_Subir);
            this.layoutControl1.Controls.Add(this.simpleButton_Descer);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto_Medio);
            this.layoutControl1.Controls.Add(this.panelControl_Legendas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 109);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1100, 451);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1036, 393);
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
            this.gridColumn_Quantidade_Faturada,
            this.gridColumn_Quantidade_Cancelada,
            this.gridColumn_Preco_Moeda_Estrangeira,
            this.gridColumn_Cotacao_Moeda,
            this.gridColumn_Preco_Lista,
            this.gridColumn_Desconto_Percentual,
            this.gridColumn_Unitario,
            this.gridColumn_SubTotal,
            this.gridColumn_ICMS_Aliquota,
            this.gridColumn_ICMS_Base_Percentual,
            this.gridColumn_ICMS_ST_IVA,
            this.gridColumn_ICMS_ST_Valor_Base,
            this.gridColumn_ICMS_ST_Valor,
            this.gridColumn_IPI_Aliquota,
            this.gridColumn_Total_Com_IPI_ST,
            this.gridColumn_Data_Entrega,
            this.gridColumn_Pedido_Cliente,
            this.gridColumn_Numero_Item_Pedido_Cliente,
            this.gridColumn_Observacoes,
            this.gridColumn_Observacoes_Embalagem,
            this.gridColumn_Descricao_Tecnica,
            this.gridColumn_Almoxarifado,
            this.gridColumn_Kit,
            this.gridColumn_Frete_Rateado,
            this.gridColumn_Despesas_Acessorias_Rateado,
            this.gridColumn_Seguro_Rateado,
            this.gridColumn_Desconto_Rateado,
            this.gridColumn_ICMS_Valor_Base,
            this.gridColumn_ICMS_Valor,
            this.gridColumn_IPI_Valor_Base,
            this.gridColumn_IPI_Valor,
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
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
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
            this.gridColumn_Codigo.Width = 100;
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
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados")});
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 3;
            this.gridColumn_Descricao.Width = 240;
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
            this.gridColumn_Quantidade.Width = 65;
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
            this.gridColumn_Quantidade_Faturada.VisibleIndex = 6;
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
            this.gridColumn_Preco_Moeda_Estrangeira.VisibleIndex = 7;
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
            this.gridColumn_Cotacao_Moeda.VisibleIndex = 8;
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
            this.gridColumn_Preco_Lista.VisibleIndex = 9;
            this.gridColumn_Preco_Lista.Width = 80;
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
            this.gridColumn_Desconto_Percentual.VisibleIndex = 10;
            this.gridColumn_Desconto_Percentual.Width = 70;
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
            this.gridColumn_Unitario.VisibleIndex = 11;
            this.gridColumn_Unitario.Width = 80;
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
            this.gridColumn_SubTotal.VisibleIndex = 12;
            this.gridColumn_SubTotal.Width = 80;
            // 
            // gridColumn_ICMS_Aliquota
            // 
            this.gridColumn_ICMS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Aliquota.Caption = "% ICMS";
            this.gridColumn_ICMS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_ICMS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Aliquota.FieldName = "ICMS_Aliquota";
            this.gridColumn_ICMS_Aliquota.Name = "gridColumn_ICMS_Aliquota";
            this.gridColumn_ICMS_Aliquota.Visible = true;
            this.gridColumn_ICMS_Aliquota.VisibleIndex = 13;
            this.gridColumn_ICMS_Aliquota.Width = 50;
            // 
            // gridColumn_ICMS_Base_Percentual
            // 
            this.gridColumn_ICMS_Base_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Base_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Base_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Base_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Base_Percentual.Caption = "% Base ICMS";
            this.gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Base_Percentual.FieldName = "ICMS_Base_Percentual";
            this.gridColumn_ICMS_Base_Percentual.Name = "gridColumn_ICMS_Base_Percentual";
            this.gridColumn_ICMS_Base_Percentual.Visible = true;
            this.gridColumn_ICMS_Base_Percentual.VisibleIndex = 14;
            this.gridColumn_ICMS_Base_Percentual.Width = 80;
            // 
            // gridColumn_ICMS_ST_IVA
            // 
            this.gridColumn_ICMS_ST_IVA.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_IVA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_IVA.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_IVA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_IVA.Caption = "% IVA";
            this.gridColumn_ICMS_ST_IVA.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_ICMS_ST_IVA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_IVA.FieldName = "ICMS_ST_IVA";
            this.gridColumn_ICMS_ST_IVA.Name = "gridColumn_ICMS_ST_IVA";
            this.gridColumn_ICMS_ST_IVA.Visible = true;
            this.gridColumn_ICMS_ST_IVA.VisibleIndex = 15;
            this.gridColumn_ICMS_ST_IVA.Width = 50;
            // 
            // gridColumn_ICMS_ST_Valor_Base
            // 
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor_Base.Caption = "Base ICMS-ST";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor_Base.FieldName = "ICMS_ST_Valor_Base";
            this.gridColumn_ICMS_ST_Valor_Base.Name = "gridColumn_ICMS_ST_Valor_Base";
            this.gridColumn_ICMS_ST_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_ST_Valor_Base", "{0:N2}")});
            this.gridColumn_ICMS_ST_Valor_Base.Visible = true;
            this.gridColumn_ICMS_ST_Valor_Base.VisibleIndex = 16;
            this.gridColumn_ICMS_ST_Valor_Base.Width = 90;
            // 
            // gridColumn_ICMS_ST_Valor
            // 
            this.gridColumn_ICMS_ST_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor.Caption = "Valor ICMS-ST";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor.FieldName = "ICMS_ST_Valor";
            this.gridColumn_ICMS_ST_Valor.Name = "gridColumn_ICMS_ST_Valor";
            this.gridColumn_ICMS_ST_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_ST_Valor", "{0:N2}")});
            this.gridColumn_ICMS_ST_Valor.Visible = true;
            this.gridColumn_ICMS_ST_Valor.VisibleIndex = 17;
            this.gridColumn_ICMS_ST_Valor.Width = 90;
            // 
            // gridColumn_IPI_Aliquota
            // 
            this.gridColumn_IPI_Aliquota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IPI_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Aliquota.Caption = "% IPI";
            this.gridColumn_IPI_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_IPI_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Aliquota.FieldName = "IPI_Aliquota";
            this.gridColumn_IPI_Aliquota.Name = "gridColumn_IPI_Aliquota";
            this.gridColumn_IPI_Aliquota.Visible = true;
            this.gridColumn_IPI_Aliquota.VisibleIndex = 18;
            this.gridColumn_IPI_Aliquota.Width = 50;
            // 
            // gridColumn_Total_Com_IPI_ST
            // 
            this.gridColumn_Total_Com_IPI_ST.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Total_Com_IPI_ST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Com_IPI_ST.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Com_IPI_ST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Com_IPI_ST.Caption = "Total c/IPI+ST";
            this.gridColumn_Total_Com_IPI_ST.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total_Com_IPI_ST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Com_IPI_ST.FieldName = "Total_Com_IPI_ST";
            this.gridColumn_Total_Com_IPI_ST.Name = "gridColumn_Total_Com_IPI_ST";
            this.gridColumn_Total_Com_IPI_ST.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Com_IPI_ST", "{0:N2}")});
            this.gridColumn_Total_Com_IPI_ST.Visible = true;
            this.gridColumn_Total_Com_IPI_ST.VisibleIndex = 19;
            this.gridColumn_Total_Com_IPI_ST.Width = 100;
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
            this.gridColumn_Data_Entrega.VisibleIndex = 20;
            this.gridColumn_Data_Entrega.Width = 80;
            // 
            // gridColumn_Pedido_Cliente
            // 
            this.gridColumn_Pedido_Cliente.Caption = "Ped. Cliente";
            this.gridColumn_Pedido_Cliente.FieldName = "Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Name = "gridColumn_Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Visible = true;
            this.gridColumn_Pedido_Cliente.VisibleIndex = 21;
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
            this.gridColumn_Numero_Item_Pedido_Cliente.VisibleIndex = 22;
            this.gridColumn_Numero_Item_Pedido_Cliente.Width = 100;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 23;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Observacoes_Embalagem
            // 
            this.gridColumn_Observacoes_Embalagem.Caption = "Obs. Embalagem";
            this.gridColumn_Observacoes_Embalagem.FieldName = "Observacoes_Embalagem";
            this.gridColumn_Observacoes_Embalagem.Name = "gridColumn_Observacoes_Embalagem";
            this.gridColumn_Observacoes_Embalagem.Visible = true;
            this.gridColumn_Observacoes_Embalagem.VisibleIndex = 24;
            this.gridColumn_Observacoes_Embalagem.Width = 150;
            // 
            // gridColumn_Descricao_Tecnica
            // 
            this.gridColumn_Descricao_Tecnica.Caption = "Descrição Técnica";
            this.gridColumn_Descricao_Tecnica.FieldName = "Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Name = "gridColumn_Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Visible = true;
            this.gridColumn_Descricao_Tecnica.VisibleIndex = 25;
            this.gridColumn_Descricao_Tecnica.Width = 200;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "Almoxarifado";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Visible = true;
            this.gridColumn_Almoxarifado.VisibleIndex = 26;
            this.gridColumn_Almoxarifado.Width = 200;
            // 
            // gridColumn_Kit
            // 
            this.gridColumn_Kit.Caption = "Kit";
            this.gridColumn_Kit.FieldName = "Kit";
            this.gridColumn_Kit.Name = "gridColumn_Kit";
            this.gridColumn_Kit.Visible = true;
            this.gridColumn_Kit.VisibleIndex = 27;
            this.gridColumn_Kit.Width = 90;
            // 
            // gridColumn_Frete_Rateado
            // 
            this.gridColumn_Frete_Rateado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Frete_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Frete_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete_Rateado.Caption = "Frete Rat.";
            this.gridColumn_Frete_Rateado.DisplayFormat.FormatString = "N2";
            this.gridColumn_Frete_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Frete_Rateado.FieldName = "Frete_Rateado";
            this.gridColumn_Frete_Rateado.Name = "gridColumn_Frete_Rateado";
            this.gridColumn_Frete_Rateado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Frete_Rateado", "{0:N2}")});
            this.gridColumn_Frete_Rateado.Width = 80;
            // 
            // gridColumn_Despesas_Acessorias_Rateado
            // 
            this.gridColumn_Despesas_Acessorias_Rateado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Despesas_Acessorias_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas_Acessorias_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Despesas_Acessorias_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas_Acessorias_Rateado.Caption = "Desp. Acess. Rat.";
            this.gridColumn_Despesas_Acessorias_Rateado.DisplayFormat.FormatString = "N2";
            this.gridColumn_Despesas_Acessorias_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Despesas_Acessorias_Rateado.FieldName = "Despesas_Acessorias_Rateado";
            this.gridColumn_Despesas_Acessorias_Rateado.Name = "gridColumn_Despesas_Acessorias_Rateado";
            this.gridColumn_Despesas_Acessorias_Rateado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Despesas_Acessorias_Rateado", "{0:N2}")});
            this.gridColumn_Despesas_Acessorias_Rateado.Width = 90;
            // 
            // gridColumn_Seguro_Rateado
            // 
            this.gridColumn_Seguro_Rateado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Seguro_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Seguro_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro_Rateado.Caption = "Seguro Rat.";
            this.gridColumn_Seguro_Rateado.DisplayFormat.FormatString = "N2";
            this.gridColumn_Seguro_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Seguro_Rateado.FieldName = "Seguro_Rateado";
            this.gridColumn_Seguro_Rateado.Name = "gridColumn_Seguro_Rateado";
            this.gridColumn_Seguro_Rateado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Seguro_Rateado", "{0:N2}")});
            this.gridColumn_Seguro_Rateado.Width = 80;
            // 
            // gridColumn_Desconto_Rateado
            // 
            this.gridColumn_Desconto_Rateado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Rateado.Caption = "Desconto Rat.";
            this.gridColumn_Desconto_Rateado.DisplayFormat.FormatString = "N2";
            this.gridColumn_Desconto_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto_Rateado.FieldName = "Desconto_Rateado";
            this.gridColumn_Desconto_Rateado.Name = "gridColumn_Desconto_Rateado";
            this.gridColumn_Desconto_Rateado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Desconto_Rateado", "{0:N2}")});
            this.gridColumn_Desconto_Rateado.Width = 80;
            // 
            // gridColumn_ICMS_Valor_Base
            // 
            this.gridColumn_ICMS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor_Base.Caption = "Base ICMS";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor_Base.FieldName = "ICMS_Valor_Base";
            this.gridColumn_ICMS_Valor_Base.Name = "gridColumn_ICMS_Valor_Base";
            this.gridColumn_ICMS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_Valor_Base", "{0:N2}")});
            this.gridColumn_ICMS_Valor_Base.Width = 80;
            // 
            // gridColumn_ICMS_Valor
            // 
            this.gridColumn_ICMS_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor.Caption = "Valor ICMS";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor.FieldName = "ICMS_Valor";
            this.gridColumn_ICMS_Valor.Name = "gridColumn_ICMS_Valor";
            this.gridColumn_ICMS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_Valor", "{0:N2}")});
            this.gridColumn_ICMS_Valor.Width = 80;
            // 
            // gridColumn_IPI_Valor_Base
            // 
            this.gridColumn_IPI_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor_Base.Caption = "Base IPI";
            this.gridColumn_IPI_Valor_Base.DisplayFormat.FormatString = "N2";
            this.gridColumn_IPI_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Valor_Base.FieldName = "IPI_Valor_Base";
            this.gridColumn_IPI_Valor_Base.Name = "gridColumn_IPI_Valor_Base";
            this.gridColumn_IPI_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IPI_Valor_Base", "{0:N2}")});
            this.gridColumn_IPI_Valor_Base.Width = 80;
            // 
            // gridColumn_IPI_Valor
            // 
            this.gridColumn_IPI_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor.Caption = "Valor IPI";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Valor.FieldName = "IPI_Valor";
            this.gridColumn_IPI_Valor.Name = "gridColumn_IPI_Valor";
            this.gridColumn_IPI_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IPI_Valor", "{0:N2}")});
            this.gridColumn_IPI_Valor.Width = 80;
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
            this.gridColumn_Campo_Livre_01.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_01.FieldName = "Campo_Livre_01";
            this.gridColumn_Campo_Livre_01.Name = "gridColumn_Campo_Livre_01";
            this.gridColumn_Campo_Livre_01.Width = 120;
            // 
            // gridColumn_Campo_Livre_02
            // 
            this.gridColumn_Campo_Livre_02.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_02.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_02.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_02.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_02.Caption = "Campo Livre 02";
            this.gridColumn_Campo_Livre_02.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_02.FieldName = "Campo_Livre_02";
            this.gridColumn_Campo_Livre_02.Name = "gridColumn_Campo_Livre_02";
            this.gridColumn_Campo_Livre_02.Width = 120;
            // 
            // gridColumn_Campo_Livre_03
            // 
            this.gridColumn_Campo_Livre_03.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_03.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_03.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_03.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_03.Caption = "Campo Livre 03";
            this.gridColumn_Campo_Livre_03.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_03.FieldName = "Campo_Livre_03";
            this.gridColumn_Campo_Livre_03.Name = "gridColumn_Campo_Livre_03";
            this.gridColumn_Campo_Livre_03.Width = 120;
            // 
            // gridColumn_Campo_Livre_04
            // 
            this.gridColumn_Campo_Livre_04.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_04.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_04.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_04.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_04.Caption = "Campo Livre 04";
            this.gridColumn_Campo_Livre_04.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_04.FieldName = "Campo_Livre_04";
            this.gridColumn_Campo_Livre_04.Name = "gridColumn_Campo_Livre_04";
            this.gridColumn_Campo_Livre_04.Width = 120;
            // 
            // gridColumn_Campo_Livre_05
            // 
            this.gridColumn_Campo_Livre_05.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_05.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_05.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_05.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_05.Caption = "Campo Livre 05";
            this.gridColumn_Campo_Livre_05.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_05.FieldName = "Campo_Livre_05";
            this.gridColumn_Campo_Livre_05.Name = "gridColumn_Campo_Livre_05";
            this.gridColumn_Campo_Livre_05.Width = 120;
            // 
            // gridColumn_Campo_Livre_06
            // 
            this.gridColumn_Campo_Livre_06.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_06.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_06.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_06.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_06.Caption = "Campo Livre 06";
            this.gridColumn_Campo_Livre_06.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_06.FieldName = "Campo_Livre_06";
            this.gridColumn_Campo_Livre_06.Name = "gridColumn_Campo_Livre_06";
            this.gridColumn_Campo_Livre_06.Width = 120;
            // 
            // gridColumn_Campo_Livre_07
            // 
            this.gridColumn_Campo_Livre_07.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_07.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_07.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_07.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_07.Caption = "Campo Livre 07";
            this.gridColumn_Campo_Livre_07.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_07.FieldName = "Campo_Livre_07";
            this.gridColumn_Campo_Livre_07.Name = "gridColumn_Campo_Livre_07";
            this.gridColumn_Campo_Livre_07.Width = 120;
            // 
            // gridColumn_Campo_Livre_08
            // 
            this.gridColumn_Campo_Livre_08.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_08.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_08.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_08.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_08.Caption = "Campo Livre 08";
            this.gridColumn_Campo_Livre_08.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_08.FieldName = "Campo_Livre_08";
            this.gridColumn_Campo_Livre_08.Name = "gridColumn_Campo_Livre_08";
            this.gridColumn_Campo_Livre_08.Width = 120;
            // 
            // gridColumn_Campo_Livre_09
            // 
            this.gridColumn_Campo_Livre_09.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_09.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_09.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_09.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_09.Caption = "Campo Livre 09";
            this.gridColumn_Campo_Livre_09.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_09.FieldName = "Campo_Livre_09";
            this.gridColumn_Campo_Livre_09.Name = "gridColumn_Campo_Livre_09";
            this.gridColumn_Campo_Livre_09.Width = 120;
            // 
            // gridColumn_Campo_Livre_10
            // 
            this.gridColumn_Campo_Livre_10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_10.Caption = "Campo Livre 10";
            this.gridColumn_Campo_Livre_10.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_10.FieldName = "Campo_Livre_10";
            this.gridColumn_Campo_Livre_10.Name = "gridColumn_Campo_Livre_10";
            this.gridColumn_Campo_Livre_10.Width = 120;
            // 
            // gridColumn_Campo_Livre_11
            // 
            this.gridColumn_Campo_Livre_11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_11.Caption = "Campo Livre 11";
            this.gridColumn_Campo_Livre_11.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_11.FieldName = "Campo_Livre_11";
            this.gridColumn_Campo_Livre_11.Name = "gridColumn_Campo_Livre_11";
            this.gridColumn_Campo_Livre_11.Width = 120;
            // 
            // gridColumn_Campo_Livre_12
            // 
            this.gridColumn_Campo_Livre_12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_12.Caption = "Campo Livre 12";
            this.gridColumn_Campo_Livre_12.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_12.FieldName = "Campo_Livre_12";
            this.gridColumn_Campo_Livre_12.Name = "gridColumn_Campo_Livre_12";
            this.gridColumn_Campo_Livre_12.Width = 120;
            // 
            // gridColumn_Campo_Livre_13
            // 
            this.gridColumn_Campo_Livre_13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_13.Caption = "Campo Livre 13";
            this.gridColumn_Campo_Livre_13.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_13.FieldName = "Campo_Livre_13";
            this.gridColumn_Campo_Livre_13.Name = "gridColumn_Campo_Livre_13";
            this.gridColumn_Campo_Livre_13.Width = 120;
            // 
            // gridColumn_Campo_Livre_14
            // 
            this.gridColumn_Campo_Livre_14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_14.Caption = "Campo Livre 14";
            this.gridColumn_Campo_Livre_14.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_14.FieldName = "Campo_Livre_14";
            this.gridColumn_Campo_Livre_14.Name = "gridColumn_Campo_Livre_14";
            this.gridColumn_Campo_Livre_14.Width = 120;
            // 
            // gridColumn_Campo_Livre_15
            // 
            this.gridColumn_Campo_Livre_15.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_15.Caption = "Campo Livre 15";
            this.gridColumn_Campo_Livre_15.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_15.FieldName = "Campo_Livre_15";
            this.gridColumn_Campo_Livre_15.Name = "gridColumn_Campo_Livre_15";
            this.gridColumn_Campo_Livre_15.Width = 120;
            // 
            // gridColumn_Campo_Livre_16
            // 
            this.gridColumn_Campo_Livre_16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_16.Caption = "Campo Livre 16";
            this.gridColumn_Campo_Livre_16.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_16.FieldName = "Campo_Livre_16";
            this.gridColumn_Campo_Livre_16.Name = "gridColumn_Campo_Livre_16";
            this.gridColumn_Campo_Livre_16.Width = 120;
            // 
            // gridColumn_Campo_Livre_17
            // 
            this.gridColumn_Campo_Livre_17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_17.Caption = "Campo Livre 17";
            this.gridColumn_Campo_Livre_17.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_17.FieldName = "Campo_Livre_17";
            this.gridColumn_Campo_Livre_17.Name = "gridColumn_Campo_Livre_17";
            this.gridColumn_Campo_Livre_17.Width = 120;
            // 
            // gridColumn_Campo_Livre_18
            // 
            this.gridColumn_Campo_Livre_18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_18.Caption = "Campo Livre 18";
            this.gridColumn_Campo_Livre_18.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_18.FieldName = "Campo_Livre_18";
            this.gridColumn_Campo_Livre_18.Name = "gridColumn_Campo_Livre_18";
            this.gridColumn_Campo_Livre_18.Width = 120;
            // 
            // gridColumn_Campo_Livre_19
            // 
            this.gridColumn_Campo_Livre_19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_19.Caption = "Campo Livre 19";
            this.gridColumn_Campo_Livre_19.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_19.FieldName = "Campo_Livre_19";
            this.gridColumn_Campo_Livre_19.Name = "gridColumn_Campo_Livre_19";
            this.gridColumn_Campo_Livre_19.Width = 120;
            // 
            // gridColumn_Campo_Livre_20
            // 
            this.gridColumn_Campo_Livre_20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Campo_Livre_20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Campo_Livre_20.Caption = "Campo Livre 20";
            this.gridColumn_Campo_Livre_20.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Campo_Livre_20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Campo_Livre_20.FieldName = "Campo_Livre_20";
            this.gridColumn_Campo_Livre_20.Name = "gridColumn_Campo_Livre_20";
            this.gridColumn_Campo_Livre_20.Width = 120;
            // 
            // simpleButton_Subir
            // 
            this.simpleButton_Subir.Enabled = false;
            this.simpleButton_Subir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Subir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Subir.ImageOptions.SvgImage")));
            this.simpleButton_Subir.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 14);
            this.simpleButton_Subir.Location = new System.Drawing.Point(1042, 2);
            this.simpleButton_Subir.Name = "simpleButton_Subir";
            this.simpleButton_Subir.Size = new System.Drawing.Size(56, 36);
            this.simpleButton_Subir.StyleController = this.layoutControl1;
            this.simpleButton_Subir.TabIndex = 5;
            this.simpleButton_Subir.Text = "Subir";
            // 
            // simpleButton_Descer
            // 
            this.simpleButton_Descer.Enabled = false;
            this.simpleButton_Descer.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton_Descer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Descer.ImageOptions.SvgImage")));
            this.simpleButton_Descer.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 14);
            this.simpleButton_Descer.Location = new System.Drawing.Point(1042, 42);
            this.simpleButton_Descer.Name = "simpleButton_Descer";
            this.simpleButton_Descer.Size = new System.Drawing.Size(56, 36);
            this.simpleButton_Descer.StyleController = this.layoutControl1;
            this.simpleButton_Descer.TabIndex = 6;
            this.simpleButton_Descer.Text = "Descer";
            // 
            // textEdit_Desconto_Medio
            // 
            this.textEdit_Desconto_Medio.Location = new System.Drawing.Point(94, 399);
            this.textEdit_Desconto_Medio.Name = "textEdit_Desconto_Medio";
            this.textEdit_Desconto_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto_Medio.Properties.ReadOnly = true;
            this.textEdit_Desconto_Medio.Size = new System.Drawing.Size(144, 20);
            this.textEdit_Desconto_Medio.StyleController = this.layoutControl1;
            this.textEdit_Desconto_Medio.TabIndex = 7;
            this.textEdit_Desconto_Medio.TabStop = false;
            // 
            // panelControl_Legendas
            // 
            this.panelControl_Legendas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Legendas.Location = new System.Drawing.Point(242, 399);
            this.panelControl_Legendas.Name = "panelControl_Legendas";
            this.panelControl_Legendas.Size = new System.Drawing.Size(856, 50);
            this.panelControl_Legendas.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Itens,
            this.layoutControlItem_Subir,
            this.layoutControlItem_Descer,
            this.emptySpaceItem_Ordem,
            this.layoutControlItem_Desconto_Medio,
            this.emptySpaceItem_Rodape,
            this.layoutControlItem_Legendas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 451);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1040, 397);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Subir
            // 
            this.layoutControlItem_Subir.Control = this.simpleButton_Subir;
            this.layoutControlItem_Subir.Location = new System.Drawing.Point(1040, 0);
            this.layoutControlItem_Subir.MaxSize = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Subir.MinSize = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Subir.Name = "layoutControlItem_Subir";
            this.layoutControlItem_Subir.Size = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Subir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Subir.TextVisible = false;
            // 
            // layoutControlItem_Descer
            // 
            this.layoutControlItem_Descer.Control = this.simpleButton_Descer;
            this.layoutControlItem_Descer.Location = new System.Drawing.Point(1040, 40);
            this.layoutControlItem_Descer.MaxSize = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Descer.MinSize = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Descer.Name = "layoutControlItem_Descer";
            this.layoutControlItem_Descer.Size = new System.Drawing.Size(60, 40);
            this.layoutControlItem_Descer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Descer.TextVisible = false;
            // 
            // emptySpaceItem_Ordem
            // 
            this.emptySpaceItem_Ordem.Location = new System.Drawing.Point(1040, 80);
            this.emptySpaceItem_Ordem.Name = "emptySpaceItem_Ordem";
            this.emptySpaceItem_Ordem.Size = new System.Drawing.Size(60, 317);
            // 
            // layoutControlItem_Desconto_Medio
            // 
            this.layoutControlItem_Desconto_Medio.Control = this.textEdit_Desconto_Medio;
            this.layoutControlItem_Desconto_Medio.Location = new System.Drawing.Point(0, 397);
            this.layoutControlItem_Desconto_Medio.Name = "layoutControlItem_Desconto_Medio";
            this.layoutControlItem_Desconto_Medio.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem_Desconto_Medio.Text = "Desconto Médio:";
            this.layoutControlItem_Desconto_Medio.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 421);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(240, 30);
            // 
            // layoutControlItem_Legendas
            // 
            this.layoutControlItem_Legendas.Control = this.panelControl_Legendas;
            this.layoutControlItem_Legendas.Location = new System.Drawing.Point(240, 397);
            this.layoutControlItem_Legendas.Name = "layoutControlItem_Legendas";
            this.layoutControlItem_Legendas.Size = new System.Drawing.Size(860, 54);
            this.layoutControlItem_Legendas.TextVisible = false;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Editar_Itens,
            this.barButtonItem_Remover,
            this.barButtonItem_Importar_Itens,
            this.barButtonItem_Reprecificar,
            this.barButtonItem_Desconto_Lote,
            this.barButtonItem_Avancado,
            this.barButtonItem_Resumo_Tributos,
            this.barButtonItem_Central_Produto,
            this.barButtonItem_Cancelar_Item,
            this.barButtonItem_Editar_Planilha,
            this.barButtonItem_Importar_Planilha,
            this.barButtonItem_Importar_Documento});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 13;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1100, 109);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Editar_Itens
            // 
            this.barButtonItem_Editar_Itens.Caption = "Editar Itens";
            this.barButtonItem_Editar_Itens.Enabled = false;
            this.barButtonItem_Editar_Itens.Id = 1;
            this.barButtonItem_Editar_Itens.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar_Itens.ImageOptions.SvgImage")));
            this.barButtonItem_Editar_Itens.Name = "barButtonItem_Editar_Itens";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover";
            this.barButtonItem_Remover.Enabled = false;
            this.barButtonItem_Remover.Id = 2;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // barButtonItem_Importar_Itens
            // 
            this.barButtonItem_Importar_Itens.ActAsDropDown = true;
            this.barButtonItem_Importar_Itens.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_Importar_Itens.Caption = "Importar Itens";
            this.barButtonItem_Importar_Itens.DropDownControl = this.popupMenu_Importar;
            this.barButtonItem_Importar_Itens.Enabled = false;
            this.barButtonItem_Importar_Itens.Id = 3;
            this.barButtonItem_Importar_Itens.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar_Itens.ImageOptions.SvgImage")));
            this.barButtonItem_Importar_Itens.Name = "barButtonItem_Importar_Itens";
            // 
            // popupMenu_Importar
            // 
            this.popupMenu_Importar.ItemLinks.Add(this.barButtonItem_Importar_Planilha);
            this.popupMenu_Importar.ItemLinks.Add(this.barButtonItem_Importar_Documento);
            this.popupMenu_Importar.Name = "popupMenu_Importar";
            this.popupMenu_Importar.Ribbon = this.ribbonControl1;
            // 
            // barButtonItem_Importar_Planilha
            // 
            this.barButtonItem_Importar_Planilha.Caption = "Importar de Planilha";
            this.barButtonItem_Importar_Planilha.Id = 10;
            this.barButtonItem_Importar_Planilha.Name = "barButtonItem_Importar_Planilha";
            // 
            // barButtonItem_Importar_Documento
            // 
            this.barButtonItem_Importar_Documento.Caption = "Importar de Outro Documento";
            this.barButtonItem_Importar_Documento.Id = 11;
            this.barButtonItem_Importar_Documento.Name = "barButtonItem_Importar_Documento";
            // 
            // barButtonItem_Reprecificar
            // 
            this.barButtonItem_Reprecificar.Caption = "Reprecificar";
            this.barButtonItem_Reprecificar.Enabled = false;
            this.barButtonItem_Reprecificar.Id = 4;
            this.barButtonItem_Reprecificar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Reprecificar.ImageOptions.SvgImage")));
            this.barButtonItem_Reprecificar.Name = "barButtonItem_Reprecificar";
            // 
            // barButtonItem_Desconto_Lote
            // 
            this.barButtonItem_Desconto_Lote.Caption = "Desconto em Lote";
            this.barButtonItem_Desconto_Lote.Enabled = false;
            this.barButtonItem_Desconto_Lote.Id = 5;
            this.barButtonItem_Desconto_Lote.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desconto_Lote.ImageOptions.SvgImage")));
            this.barButtonItem_Desconto_Lote.Name = "barButtonItem_Desconto_Lote";
            // 
            // barButtonItem_Avancado
            // 
            this.barButtonItem_Avancado.ActAsDropDown = true;
            this.barButtonItem_Avancado.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_Avancado.Caption = "Avançado";
            this.barButtonItem_Avancado.Id = 8;
            this.barButtonItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Avancado.ImageOptions.SvgImage")));
            this.barButtonItem_Avancado.Name = "barButtonItem_Avancado";
            // 
            // barButtonItem_Resumo_Tributos
            // 
            this.barButtonItem_Resumo_Tributos.Caption = "Resumo Tributos";
            this.barButtonItem_Resumo_Tributos.Enabled = false;
            this.barButtonItem_Resumo_Tributos.Id = 6;
            this.barButtonItem_Resumo_Tributos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Resumo_Tributos.ImageOptions.SvgImage")));
            this.barButtonItem_Resumo_Tributos.Name = "barButtonItem_Resumo_Tributos";
            // 
            // barButtonItem_Central_Produto
            // 
            this.barButtonItem_Central_Produto.Caption = "Central de Informações";
            this.barButtonItem_Central_Produto.Enabled = false;
            this.barButtonItem_Central_Produto.Id = 12;
            this.barButtonItem_Central_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Central_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Central_Produto.Name = "barButtonItem_Central_Produto";
            // 
            // barButtonItem_Cancelar_Item
            // 
            this.barButtonItem_Cancelar_Item.Caption = "Cancelar Item";
            this.barButtonItem_Cancelar_Item.Enabled = false;
            this.barButtonItem_Cancelar_Item.Id = 7;
            this.barButtonItem_Cancelar_Item.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar_Item.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar_Item.Name = "barButtonItem_Cancelar_Item";
            // 
            // barButtonItem_Editar_Planilha
            // 
            this.barButtonItem_Editar_Planilha.Caption = "Editar em Planilha";
            this.barButtonItem_Editar_Planilha.Id = 9;
            this.barButtonItem_Editar_Planilha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar_Planilha.ImageOptions.SvgImage")));
            this.barButtonItem_Editar_Planilha.Name = "barButtonItem_Editar_Planilha";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Editar_Itens);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cancelar_Item);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_Itens);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Editar_Planilha);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Reprecificar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Desconto_Lote);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Avancado);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Resumo_Tributos);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Central_Produto);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // uscPedido_Venda_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscPedido_Venda_Itens";
            this.Size = new System.Drawing.Size(1100, 560);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Legendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Subir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Ordem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Medio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Importar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Itens;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Item;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Itens;
        private DevExpress.XtraBars.PopupMenu popupMenu_Importar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Reprecificar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desconto_Lote;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Resumo_Tributos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Central_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Planilha;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Planilha;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Documento;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Referencia_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Moeda_Estrangeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cotacao_Moeda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Lista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Aliquota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Base_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_IVA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Aliquota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Com_IPI_ST;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Item_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_Embalagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Tecnica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Kit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frete_Rateado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas_Acessorias_Rateado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Seguro_Rateado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Rateado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor;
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
        private DevExpress.XtraEditors.SimpleButton simpleButton_Subir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Descer;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto_Medio;
        private DevExpress.XtraEditors.PanelControl panelControl_Legendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Subir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Ordem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Medio;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legendas;
    }
}
