namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class uscEntrada_Documentos_Itens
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEntrada_Documentos_Itens));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Itens = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.simpleButton_Lotes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Retorno_Remessa = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Importar_XML = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Receber_Pedido = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Recebido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Compra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_B = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Reducao_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Credito_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_ICMS_ST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Credito_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Credito_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Credito_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Seguro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atualiza_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FCI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Quantidade_Itens = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Totais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Itens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Itens);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Retorno_Remessa);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Lotes);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Importar_XML);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Receber_Pedido);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Alterar);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1000, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 0;
            // 
            // caltarixOpcoesGridView_Itens
            // 
            this.caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Itens.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Itens.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Itens.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Itens.Location = new System.Drawing.Point(631, 2);
            this.caltarixOpcoesGridView_Itens.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixOpcoesGridView_Itens.Name = "caltarixOpcoesGridView_Itens";
            this.caltarixOpcoesGridView_Itens.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Itens.TabIndex = 5;
            // 
            // simpleButton_Importar_XML
            // 
            this.simpleButton_Importar_XML.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar_XML.Location = new System.Drawing.Point(442, 2);
            this.simpleButton_Importar_XML.Name = "simpleButton_Importar_XML";
            this.simpleButton_Importar_XML.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Importar_XML.TabIndex = 4;
            this.simpleButton_Importar_XML.Text = "Importar &XML";
            // 
            // simpleButton_Lotes
            // 
            this.simpleButton_Lotes.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Lotes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Lotes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Lotes.ImageOptions.SvgImage")));
            this.simpleButton_Lotes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Lotes.Location = new System.Drawing.Point(552, 2);
            this.simpleButton_Lotes.Name = "simpleButton_Lotes";
            this.simpleButton_Lotes.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Lotes.TabIndex = 6;
            this.simpleButton_Lotes.Text = "&Lotes";
            // 
            // simpleButton_Retorno_Remessa
            // 
            this.simpleButton_Retorno_Remessa.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Retorno_Remessa.Location = new System.Drawing.Point(662, 2);
            this.simpleButton_Retorno_Remessa.Name = "simpleButton_Retorno_Remessa";
            this.simpleButton_Retorno_Remessa.Size = new System.Drawing.Size(130, 32);
            this.simpleButton_Retorno_Remessa.TabIndex = 7;
            this.simpleButton_Retorno_Remessa.Text = "Retorno de Re&messa";
            // 
            // simpleButton_Receber_Pedido
            // 
            this.simpleButton_Receber_Pedido.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Receber_Pedido.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Receber_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Receber_Pedido.ImageOptions.SvgImage")));
            this.simpleButton_Receber_Pedido.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Receber_Pedido.Location = new System.Drawing.Point(332, 2);
            this.simpleButton_Receber_Pedido.Name = "simpleButton_Receber_Pedido";
            this.simpleButton_Receber_Pedido.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Receber_Pedido.TabIndex = 3;
            this.simpleButton_Receber_Pedido.Text = "Receber &Pedido";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover.Location = new System.Drawing.Point(222, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Remover.TabIndex = 2;
            this.simpleButton_Remover.Text = "&Remover Item";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage")));
            this.simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alterar.Location = new System.Drawing.Point(112, 2);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Alterar.TabIndex = 1;
            this.simpleButton_Alterar.Text = "Al&terar Item";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "&Adicionar Item";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade_Itens);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Nota);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 36);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 424);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(996, 396);
            this.gridControl_Itens.TabIndex = 5;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item,
            this.gridColumn_Item_Pkey,
            this.gridColumn_Produto_Pkey,
            this.gridColumn_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Unidade,
            this.gridColumn_Quantidade,
            this.gridColumn_Recebido,
            this.gridColumn_Pedido_Compra,
            this.gridColumn_Preco_Unitario,
            this.gridColumn_Total,
            this.gridColumn_CFOP,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_NCM,
            this.gridColumn_CST_A,
            this.gridColumn_CST_B,
            this.gridColumn_Aliquota_ICMS,
            this.gridColumn_Reducao_ICMS,
            this.gridColumn_Base_ICMS,
            this.gridColumn_Valor_ICMS,
            this.gridColumn_Base_Credito_ICMS,
            this.gridColumn_Credito_ICMS,
            this.gridColumn_Base_ICMS_ST,
            this.gridColumn_ICMS_ST,
            this.gridColumn_IVA,
            this.gridColumn_Diferenca_ICMS,
            this.gridColumn_CST_IPI,
            this.gridColumn_Aliquota_IPI,
            this.gridColumn_Base_IPI,
            this.gridColumn_Valor_IPI,
            this.gridColumn_Base_Credito_IPI,
            this.gridColumn_Credito_IPI,
            this.gridColumn_CST_PIS,
            this.gridColumn_Base_Credito_PIS,
            this.gridColumn_Aliquota_PIS,
            this.gridColumn_Credito_PIS,
            this.gridColumn_CST_COFINS,
            this.gridColumn_Base_Credito_COFINS,
            this.gridColumn_Aliquota_COFINS,
            this.gridColumn_Credito_COFINS,
            this.gridColumn_Frete,
            this.gridColumn_Desconto,
            this.gridColumn_Despesas,
            this.gridColumn_Seguro,
            this.gridColumn_Custo_Total,
            this.gridColumn_Custo_Unitario,
            this.gridColumn_Atualiza_Custo,
            this.gridColumn_Custo_Atual,
            this.gridColumn_Peso_Unitario,
            this.gridColumn_Peso_Total,
            this.gridColumn_FCI});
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
            this.gridColumn_Item.FieldName = "GridCol_Item";
            this.gridColumn_Item.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 0;
            this.gridColumn_Item.Width = 45;
            // 
            // gridColumn_Item_Pkey
            // 
            this.gridColumn_Item_Pkey.Caption = "Chave do Item";
            this.gridColumn_Item_Pkey.FieldName = "GridCol_Item_Pkey";
            this.gridColumn_Item_Pkey.Name = "gridColumn_Item_Pkey";
            this.gridColumn_Item_Pkey.Width = 80;
            // 
            // gridColumn_Produto_Pkey
            // 
            this.gridColumn_Produto_Pkey.Caption = "Chave do Produto";
            this.gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Width = 80;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Descrição";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 2;
            this.gridColumn_Produto.Width = 260;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 45;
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
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_Recebido
            // 
            this.gridColumn_Recebido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Recebido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Recebido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido.Caption = "Recebido";
            this.gridColumn_Recebido.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Recebido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Recebido.FieldName = "GridCol_Recebido";
            this.gridColumn_Recebido.Name = "gridColumn_Recebido";
            this.gridColumn_Recebido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Recebido", "{0:#,##0.00######}")});
            this.gridColumn_Recebido.Visible = true;
            this.gridColumn_Recebido.VisibleIndex = 5;
            this.gridColumn_Recebido.Width = 90;
            // 
            // gridColumn_Pedido_Compra
            // 
            this.gridColumn_Pedido_Compra.Caption = "Pedido de Compra";
            this.gridColumn_Pedido_Compra.FieldName = "GridCol_Pedido_Compra";
            this.gridColumn_Pedido_Compra.Name = "gridColumn_Pedido_Compra";
            this.gridColumn_Pedido_Compra.Visible = true;
            this.gridColumn_Pedido_Compra.VisibleIndex = 6;
            this.gridColumn_Pedido_Compra.Width = 120;
            // 
            // gridColumn_Preco_Unitario
            // 
            this.gridColumn_Preco_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Preco_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Unitario.Caption = "Unitário";
            this.gridColumn_Preco_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Preco_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Unitario.FieldName = "GridCol_Preco_Unitario";
            this.gridColumn_Preco_Unitario.Name = "gridColumn_Preco_Unitario";
            this.gridColumn_Preco_Unitario.Visible = true;
            this.gridColumn_Preco_Unitario.VisibleIndex = 7;
            this.gridColumn_Preco_Unitario.Width = 110;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "GridCol_Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 8;
            this.gridColumn_Total.Width = 110;
            // 
            // gridColumn_CFOP
            // 
            this.gridColumn_CFOP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CFOP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CFOP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CFOP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CFOP.Caption = "CFOP";
            this.gridColumn_CFOP.FieldName = "GridCol_CFOP";
            this.gridColumn_CFOP.Name = "gridColumn_CFOP";
            this.gridColumn_CFOP.Visible = true;
            this.gridColumn_CFOP.VisibleIndex = 9;
            this.gridColumn_CFOP.Width = 60;
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Visible = true;
            this.gridColumn_Tipo_Movimento.VisibleIndex = 10;
            this.gridColumn_Tipo_Movimento.Width = 230;
            // 
            // gridColumn_NCM
            // 
            this.gridColumn_NCM.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_NCM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_NCM.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_NCM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_NCM.Caption = "NCM";
            this.gridColumn_NCM.FieldName = "GridCol_NCM";
            this.gridColumn_NCM.Name = "gridColumn_NCM";
            this.gridColumn_NCM.Visible = true;
            this.gridColumn_NCM.VisibleIndex = 11;
            this.gridColumn_NCM.Width = 85;
            // 
            // gridColumn_CST_A
            // 
            this.gridColumn_CST_A.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_A.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_A.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_A.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_A.Caption = "Origem";
            this.gridColumn_CST_A.FieldName = "GridCol_CST_A";
            this.gridColumn_CST_A.Name = "gridColumn_CST_A";
            this.gridColumn_CST_A.Visible = true;
            this.gridColumn_CST_A.VisibleIndex = 12;
            this.gridColumn_CST_A.Width = 55;
            // 
            // gridColumn_CST_B
            // 
            this.gridColumn_CST_B.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_B.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_B.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_B.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_B.Caption = "CST ICMS";
            this.gridColumn_CST_B.FieldName = "GridCol_CST_B";
            this.gridColumn_CST_B.Name = "gridColumn_CST_B";
            this.gridColumn_CST_B.Visible = true;
            this.gridColumn_CST_B.VisibleIndex = 13;
            this.gridColumn_CST_B.Width = 65;
            // 
            // gridColumn_Aliquota_ICMS
            // 
            this.gridColumn_Aliquota_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_ICMS.Caption = "% ICMS";
            this.gridColumn_Aliquota_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_ICMS.FieldName = "GridCol_Aliquota_ICMS";
            this.gridColumn_Aliquota_ICMS.Name = "gridColumn_Aliquota_ICMS";
            this.gridColumn_Aliquota_ICMS.Visible = true;
            this.gridColumn_Aliquota_ICMS.VisibleIndex = 14;
            this.gridColumn_Aliquota_ICMS.Width = 65;
            // 
            // gridColumn_Reducao_ICMS
            // 
            this.gridColumn_Reducao_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Reducao_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Reducao_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Reducao_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Reducao_ICMS.Caption = "% Red. ICMS";
            this.gridColumn_Reducao_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Reducao_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Reducao_ICMS.FieldName = "GridCol_Reducao_ICMS";
            this.gridColumn_Reducao_ICMS.Name = "gridColumn_Reducao_ICMS";
            this.gridColumn_Reducao_ICMS.Visible = true;
            this.gridColumn_Reducao_ICMS.VisibleIndex = 15;
            this.gridColumn_Reducao_ICMS.Width = 80;
            // 
            // gridColumn_Base_ICMS
            // 
            this.gridColumn_Base_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_ICMS.Caption = "Base ICMS";
            this.gridColumn_Base_ICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_ICMS.FieldName = "GridCol_Base_ICMS";
            this.gridColumn_Base_ICMS.Name = "gridColumn_Base_ICMS";
            this.gridColumn_Base_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS", "{0:N2}")});
            this.gridColumn_Base_ICMS.Visible = true;
            this.gridColumn_Base_ICMS.VisibleIndex = 16;
            this.gridColumn_Base_ICMS.Width = 100;
            // 
            // gridColumn_Valor_ICMS
            // 
            this.gridColumn_Valor_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_ICMS.Caption = "Valor ICMS";
            this.gridColumn_Valor_ICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_ICMS.FieldName = "GridCol_Valor_ICMS";
            this.gridColumn_Valor_ICMS.Name = "gridColumn_Valor_ICMS";
            this.gridColumn_Valor_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS", "{0:N2}")});
            this.gridColumn_Valor_ICMS.Visible = true;
            this.gridColumn_Valor_ICMS.VisibleIndex = 17;
            this.gridColumn_Valor_ICMS.Width = 100;
            // 
            // gridColumn_Base_Credito_ICMS
            // 
            this.gridColumn_Base_Credito_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_ICMS.Caption = "Base Créd. ICMS";
            this.gridColumn_Base_Credito_ICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_Credito_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_Credito_ICMS.FieldName = "GridCol_Base_Credito_ICMS";
            this.gridColumn_Base_Credito_ICMS.Name = "gridColumn_Base_Credito_ICMS";
            this.gridColumn_Base_Credito_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_Credito_ICMS", "{0:N2}")});
            this.gridColumn_Base_Credito_ICMS.Visible = true;
            this.gridColumn_Base_Credito_ICMS.VisibleIndex = 18;
            this.gridColumn_Base_Credito_ICMS.Width = 110;
            // 
            // gridColumn_Credito_ICMS
            // 
            this.gridColumn_Credito_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Credito_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Credito_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_ICMS.Caption = "Créd. ICMS";
            this.gridColumn_Credito_ICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Credito_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Credito_ICMS.FieldName = "GridCol_Credito_ICMS";
            this.gridColumn_Credito_ICMS.Name = "gridColumn_Credito_ICMS";
            this.gridColumn_Credito_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Credito_ICMS", "{0:N2}")});
            this.gridColumn_Credito_ICMS.Visible = true;
            this.gridColumn_Credito_ICMS.VisibleIndex = 19;
            this.gridColumn_Credito_ICMS.Width = 100;
            // 
            // gridColumn_Base_ICMS_ST
            // 
            this.gridColumn_Base_ICMS_ST.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_ICMS_ST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_ICMS_ST.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_ICMS_ST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_ICMS_ST.Caption = "Base ICMS ST";
            this.gridColumn_Base_ICMS_ST.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_ICMS_ST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_ICMS_ST.FieldName = "GridCol_Base_ICMS_ST";
            this.gridColumn_Base_ICMS_ST.Name = "gridColumn_Base_ICMS_ST";
            this.gridColumn_Base_ICMS_ST.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS_ST", "{0:N2}")});
            this.gridColumn_Base_ICMS_ST.Visible = true;
            this.gridColumn_Base_ICMS_ST.VisibleIndex = 20;
            this.gridColumn_Base_ICMS_ST.Width = 100;
            // 
            // gridColumn_ICMS_ST
            // 
            this.gridColumn_ICMS_ST.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST.Caption = "ICMS ST";
            this.gridColumn_ICMS_ST.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_ST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST.FieldName = "GridCol_ICMS_ST";
            this.gridColumn_ICMS_ST.Name = "gridColumn_ICMS_ST";
            this.gridColumn_ICMS_ST.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_ICMS_ST", "{0:N2}")});
            this.gridColumn_ICMS_ST.Visible = true;
            this.gridColumn_ICMS_ST.VisibleIndex = 21;
            this.gridColumn_ICMS_ST.Width = 100;
            // 
            // gridColumn_IVA
            // 
            this.gridColumn_IVA.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IVA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IVA.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IVA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IVA.Caption = "% IVA";
            this.gridColumn_IVA.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_IVA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IVA.FieldName = "GridCol_IVA";
            this.gridColumn_IVA.Name = "gridColumn_IVA";
            this.gridColumn_IVA.Visible = true;
            this.gridColumn_IVA.VisibleIndex = 22;
            this.gridColumn_IVA.Width = 65;
            // 
            // gridColumn_Diferenca_ICMS
            // 
            this.gridColumn_Diferenca_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_ICMS.Caption = "% Acrésc. ICMS";
            this.gridColumn_Diferenca_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Diferenca_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_ICMS.FieldName = "GridCol_Diferenca_ICMS";
            this.gridColumn_Diferenca_ICMS.Name = "gridColumn_Diferenca_ICMS";
            this.gridColumn_Diferenca_ICMS.Visible = true;
            this.gridColumn_Diferenca_ICMS.VisibleIndex = 23;
            this.gridColumn_Diferenca_ICMS.Width = 90;
            // 
            // gridColumn_CST_IPI
            // 
            this.gridColumn_CST_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_IPI.Caption = "CST IPI";
            this.gridColumn_CST_IPI.FieldName = "GridCol_CST_IPI";
            this.gridColumn_CST_IPI.Name = "gridColumn_CST_IPI";
            this.gridColumn_CST_IPI.Visible = true;
            this.gridColumn_CST_IPI.VisibleIndex = 24;
            this.gridColumn_CST_IPI.Width = 60;
            // 
            // gridColumn_Aliquota_IPI
            // 
            this.gridColumn_Aliquota_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IPI.Caption = "% IPI";
            this.gridColumn_Aliquota_IPI.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_IPI.FieldName = "GridCol_Aliquota_IPI";
            this.gridColumn_Aliquota_IPI.Name = "gridColumn_Aliquota_IPI";
            this.gridColumn_Aliquota_IPI.Visible = true;
            this.gridColumn_Aliquota_IPI.VisibleIndex = 25;
            this.gridColumn_Aliquota_IPI.Width = 60;
            // 
            // gridColumn_Base_IPI
            // 
            this.gridColumn_Base_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IPI.Caption = "Base IPI";
            this.gridColumn_Base_IPI.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_IPI.FieldName = "GridCol_Base_IPI";
            this.gridColumn_Base_IPI.Name = "gridColumn_Base_IPI";
            this.gridColumn_Base_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_IPI", "{0:N2}")});
            this.gridColumn_Base_IPI.Visible = true;
            this.gridColumn_Base_IPI.VisibleIndex = 26;
            this.gridColumn_Base_IPI.Width = 100;
            // 
            // gridColumn_Valor_IPI
            // 
            this.gridColumn_Valor_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IPI.Caption = "Valor IPI";
            this.gridColumn_Valor_IPI.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_IPI.FieldName = "GridCol_Valor_IPI";
            this.gridColumn_Valor_IPI.Name = "gridColumn_Valor_IPI";
            this.gridColumn_Valor_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IPI", "{0:N2}")});
            this.gridColumn_Valor_IPI.Visible = true;
            this.gridColumn_Valor_IPI.VisibleIndex = 27;
            this.gridColumn_Valor_IPI.Width = 100;
            // 
            // gridColumn_Base_Credito_IPI
            // 
            this.gridColumn_Base_Credito_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_IPI.Caption = "Base Créd. IPI";
            this.gridColumn_Base_Credito_IPI.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_Credito_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_Credito_IPI.FieldName = "GridCol_Base_Credito_IPI";
            this.gridColumn_Base_Credito_IPI.Name = "gridColumn_Base_Credito_IPI";
            this.gridColumn_Base_Credito_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_Credito_IPI", "{0:N2}")});
            this.gridColumn_Base_Credito_IPI.Visible = true;
            this.gridColumn_Base_Credito_IPI.VisibleIndex = 28;
            this.gridColumn_Base_Credito_IPI.Width = 110;
            // 
            // gridColumn_Credito_IPI
            // 
            this.gridColumn_Credito_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Credito_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Credito_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_IPI.Caption = "Créd. IPI";
            this.gridColumn_Credito_IPI.DisplayFormat.FormatString = "N2";
            this.gridColumn_Credito_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Credito_IPI.FieldName = "GridCol_Credito_IPI";
            this.gridColumn_Credito_IPI.Name = "gridColumn_Credito_IPI";
            this.gridColumn_Credito_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Credito_IPI", "{0:N2}")});
            this.gridColumn_Credito_IPI.Visible = true;
            this.gridColumn_Credito_IPI.VisibleIndex = 29;
            this.gridColumn_Credito_IPI.Width = 100;
            // 
            // gridColumn_CST_PIS
            // 
            this.gridColumn_CST_PIS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_PIS.Caption = "CST PIS";
            this.gridColumn_CST_PIS.FieldName = "GridCol_CST_PIS";
            this.gridColumn_CST_PIS.Name = "gridColumn_CST_PIS";
            this.gridColumn_CST_PIS.Visible = true;
            this.gridColumn_CST_PIS.VisibleIndex = 30;
            this.gridColumn_CST_PIS.Width = 60;
            // 
            // gridColumn_Base_Credito_PIS
            // 
            this.gridColumn_Base_Credito_PIS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_PIS.Caption = "Base Créd. PIS";
            this.gridColumn_Base_Credito_PIS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_Credito_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_Credito_PIS.FieldName = "GridCol_Base_Credito_PIS";
            this.gridColumn_Base_Credito_PIS.Name = "gridColumn_Base_Credito_PIS";
            this.gridColumn_Base_Credito_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_Credito_PIS", "{0:N2}")});
            this.gridColumn_Base_Credito_PIS.Visible = true;
            this.gridColumn_Base_Credito_PIS.VisibleIndex = 31;
            this.gridColumn_Base_Credito_PIS.Width = 110;
            // 
            // gridColumn_Aliquota_PIS
            // 
            this.gridColumn_Aliquota_PIS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_PIS.Caption = "% PIS";
            this.gridColumn_Aliquota_PIS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_PIS.FieldName = "GridCol_Aliquota_PIS";
            this.gridColumn_Aliquota_PIS.Name = "gridColumn_Aliquota_PIS";
            this.gridColumn_Aliquota_PIS.Visible = true;
            this.gridColumn_Aliquota_PIS.VisibleIndex = 32;
            this.gridColumn_Aliquota_PIS.Width = 65;
            // 
            // gridColumn_Credito_PIS
            // 
            this.gridColumn_Credito_PIS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Credito_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Credito_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_PIS.Caption = "Créd. PIS";
            this.gridColumn_Credito_PIS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Credito_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Credito_PIS.FieldName = "GridCol_Credito_PIS";
            this.gridColumn_Credito_PIS.Name = "gridColumn_Credito_PIS";
            this.gridColumn_Credito_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Credito_PIS", "{0:N2}")});
            this.gridColumn_Credito_PIS.Visible = true;
            this.gridColumn_Credito_PIS.VisibleIndex = 33;
            this.gridColumn_Credito_PIS.Width = 100;
            // 
            // gridColumn_CST_COFINS
            // 
            this.gridColumn_CST_COFINS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_COFINS.Caption = "CST COFINS";
            this.gridColumn_CST_COFINS.FieldName = "GridCol_CST_COFINS";
            this.gridColumn_CST_COFINS.Name = "gridColumn_CST_COFINS";
            this.gridColumn_CST_COFINS.Visible = true;
            this.gridColumn_CST_COFINS.VisibleIndex = 34;
            // 
            // gridColumn_Base_Credito_COFINS
            // 
            this.gridColumn_Base_Credito_COFINS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Credito_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Credito_COFINS.Caption = "Base Créd. COFINS";
            this.gridColumn_Base_Credito_COFINS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_Credito_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_Credito_COFINS.FieldName = "GridCol_Base_Credito_COFINS";
            this.gridColumn_Base_Credito_COFINS.Name = "gridColumn_Base_Credito_COFINS";
            this.gridColumn_Base_Credito_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_Credito_COFINS", "{0:N2}")});
            this.gridColumn_Base_Credito_COFINS.Visible = true;
            this.gridColumn_Base_Credito_COFINS.VisibleIndex = 35;
            this.gridColumn_Base_Credito_COFINS.Width = 120;
            // 
            // gridColumn_Aliquota_COFINS
            // 
            this.gridColumn_Aliquota_COFINS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_COFINS.Caption = "% COFINS";
            this.gridColumn_Aliquota_COFINS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_COFINS.FieldName = "GridCol_Aliquota_COFINS";
            this.gridColumn_Aliquota_COFINS.Name = "gridColumn_Aliquota_COFINS";
            this.gridColumn_Aliquota_COFINS.Visible = true;
            this.gridColumn_Aliquota_COFINS.VisibleIndex = 36;
            // 
            // gridColumn_Credito_COFINS
            // 
            this.gridColumn_Credito_COFINS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Credito_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Credito_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Credito_COFINS.Caption = "Créd. COFINS";
            this.gridColumn_Credito_COFINS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Credito_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Credito_COFINS.FieldName = "GridCol_Credito_COFINS";
            this.gridColumn_Credito_COFINS.Name = "gridColumn_Credito_COFINS";
            this.gridColumn_Credito_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Credito_COFINS", "{0:N2}")});
            this.gridColumn_Credito_COFINS.Visible = true;
            this.gridColumn_Credito_COFINS.VisibleIndex = 37;
            this.gridColumn_Credito_COFINS.Width = 100;
            // 
            // gridColumn_Frete
            // 
            this.gridColumn_Frete.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Frete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Frete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete.Caption = "Frete Rat.";
            this.gridColumn_Frete.DisplayFormat.FormatString = "N2";
            this.gridColumn_Frete.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Frete.FieldName = "GridCol_Frete";
            this.gridColumn_Frete.Name = "gridColumn_Frete";
            this.gridColumn_Frete.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Frete", "{0:N2}")});
            this.gridColumn_Frete.Visible = true;
            this.gridColumn_Frete.VisibleIndex = 38;
            this.gridColumn_Frete.Width = 90;
            // 
            // gridColumn_Desconto
            // 
            this.gridColumn_Desconto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.Caption = "Desconto Rat.";
            this.gridColumn_Desconto.DisplayFormat.FormatString = "N2";
            this.gridColumn_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto.FieldName = "GridCol_Desconto";
            this.gridColumn_Desconto.Name = "gridColumn_Desconto";
            this.gridColumn_Desconto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Desconto", "{0:N2}")});
            this.gridColumn_Desconto.Visible = true;
            this.gridColumn_Desconto.VisibleIndex = 39;
            this.gridColumn_Desconto.Width = 90;
            // 
            // gridColumn_Despesas
            // 
            this.gridColumn_Despesas.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Despesas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Despesas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas.Caption = "Desp. Acess. Rat.";
            this.gridColumn_Despesas.DisplayFormat.FormatString = "N2";
            this.gridColumn_Despesas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Despesas.FieldName = "GridCol_Despesas";
            this.gridColumn_Despesas.Name = "gridColumn_Despesas";
            this.gridColumn_Despesas.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Despesas", "{0:N2}")});
            this.gridColumn_Despesas.Visible = true;
            this.gridColumn_Despesas.VisibleIndex = 40;
            this.gridColumn_Despesas.Width = 100;
            // 
            // gridColumn_Seguro
            // 
            this.gridColumn_Seguro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Seguro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Seguro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro.Caption = "Seguro Rat.";
            this.gridColumn_Seguro.DisplayFormat.FormatString = "N2";
            this.gridColumn_Seguro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Seguro.FieldName = "GridCol_Seguro";
            this.gridColumn_Seguro.Name = "gridColumn_Seguro";
            this.gridColumn_Seguro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Seguro", "{0:N2}")});
            this.gridColumn_Seguro.Visible = true;
            this.gridColumn_Seguro.VisibleIndex = 41;
            this.gridColumn_Seguro.Width = 90;
            // 
            // gridColumn_Custo_Total
            // 
            this.gridColumn_Custo_Total.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Total.Caption = "Custo Total";
            this.gridColumn_Custo_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Custo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Total.FieldName = "GridCol_Custo_Total";
            this.gridColumn_Custo_Total.Name = "gridColumn_Custo_Total";
            this.gridColumn_Custo_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Total", "{0:N2}")});
            this.gridColumn_Custo_Total.Visible = true;
            this.gridColumn_Custo_Total.VisibleIndex = 42;
            this.gridColumn_Custo_Total.Width = 100;
            // 
            // gridColumn_Custo_Unitario
            // 
            this.gridColumn_Custo_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Unitario.Caption = "Custo Unit.";
            this.gridColumn_Custo_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Custo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Unitario.FieldName = "GridCol_Custo_Unitario";
            this.gridColumn_Custo_Unitario.Name = "gridColumn_Custo_Unitario";
            this.gridColumn_Custo_Unitario.Visible = true;
            this.gridColumn_Custo_Unitario.VisibleIndex = 43;
            this.gridColumn_Custo_Unitario.Width = 100;
            // 
            // gridColumn_Atualiza_Custo
            // 
            this.gridColumn_Atualiza_Custo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Atualiza_Custo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Atualiza_Custo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atualiza_Custo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Atualiza_Custo.Caption = "At. Custo";
            this.gridColumn_Atualiza_Custo.FieldName = "GridCol_Atualiza_Custo";
            this.gridColumn_Atualiza_Custo.Name = "gridColumn_Atualiza_Custo";
            this.gridColumn_Atualiza_Custo.Visible = true;
            this.gridColumn_Atualiza_Custo.VisibleIndex = 44;
            this.gridColumn_Atualiza_Custo.Width = 70;
            // 
            // gridColumn_Custo_Atual
            // 
            this.gridColumn_Custo_Atual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Atual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Atual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Atual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Atual.Caption = "Custo Atual";
            this.gridColumn_Custo_Atual.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Custo_Atual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Atual.FieldName = "GridCol_Custo_Atual";
            this.gridColumn_Custo_Atual.Name = "gridColumn_Custo_Atual";
            this.gridColumn_Custo_Atual.Visible = true;
            this.gridColumn_Custo_Atual.VisibleIndex = 45;
            this.gridColumn_Custo_Atual.Width = 100;
            // 
            // gridColumn_Peso_Unitario
            // 
            this.gridColumn_Peso_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Peso_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Unitario.Caption = "Peso Líq. Unit.";
            this.gridColumn_Peso_Unitario.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Peso_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Unitario.FieldName = "GridCol_Peso_Unitario";
            this.gridColumn_Peso_Unitario.Name = "gridColumn_Peso_Unitario";
            this.gridColumn_Peso_Unitario.Visible = true;
            this.gridColumn_Peso_Unitario.VisibleIndex = 46;
            this.gridColumn_Peso_Unitario.Width = 100;
            // 
            // gridColumn_Peso_Total
            // 
            this.gridColumn_Peso_Total.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Peso_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Total.Caption = "Peso Líq. Total";
            this.gridColumn_Peso_Total.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Peso_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Total.FieldName = "GridCol_Peso_Total";
            this.gridColumn_Peso_Total.Name = "gridColumn_Peso_Total";
            this.gridColumn_Peso_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Total", "{0:#,##0.00######}")});
            this.gridColumn_Peso_Total.Visible = true;
            this.gridColumn_Peso_Total.VisibleIndex = 47;
            this.gridColumn_Peso_Total.Width = 100;
            // 
            // gridColumn_FCI
            // 
            this.gridColumn_FCI.Caption = "Nº FCI";
            this.gridColumn_FCI.FieldName = "GridCol_FCI";
            this.gridColumn_FCI.Name = "gridColumn_FCI";
            this.gridColumn_FCI.Visible = true;
            this.gridColumn_FCI.VisibleIndex = 48;
            this.gridColumn_FCI.Width = 250;
            // 
            // textEdit_Quantidade_Itens
            // 
            this.textEdit_Quantidade_Itens.Location = new System.Drawing.Point(88, 402);
            this.textEdit_Quantidade_Itens.Name = "textEdit_Quantidade_Itens";
            this.textEdit_Quantidade_Itens.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade_Itens.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade_Itens.Properties.ReadOnly = true;
            this.textEdit_Quantidade_Itens.Size = new System.Drawing.Size(110, 20);
            this.textEdit_Quantidade_Itens.StyleController = this.layoutControl1;
            this.textEdit_Quantidade_Itens.TabIndex = 6;
            this.textEdit_Quantidade_Itens.TabStop = false;
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(568, 402);
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 7;
            this.textEdit_Total_Produtos.TabStop = false;
            // 
            // textEdit_Total_Nota
            // 
            this.textEdit_Total_Nota.Location = new System.Drawing.Point(828, 402);
            this.textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            this.textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Nota.Properties.ReadOnly = true;
            this.textEdit_Total_Nota.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Total_Nota.StyleController = this.layoutControl1;
            this.textEdit_Total_Nota.TabIndex = 8;
            this.textEdit_Total_Nota.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Itens,
            this.layoutControlItem_Quantidade_Itens,
            this.emptySpaceItem_Totais,
            this.layoutControlItem_Total_Produtos,
            this.layoutControlItem_Total_Nota});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 424);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1000, 400);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Quantidade_Itens
            // 
            this.layoutControlItem_Quantidade_Itens.Control = this.textEdit_Quantidade_Itens;
            this.layoutControlItem_Quantidade_Itens.Location = new System.Drawing.Point(0, 400);
            this.layoutControlItem_Quantidade_Itens.Name = "layoutControlItem_Quantidade_Itens";
            this.layoutControlItem_Quantidade_Itens.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Quantidade_Itens.Text = "Nº de Itens:";
            this.layoutControlItem_Quantidade_Itens.TextSize = new System.Drawing.Size(74, 13);
            // 
            // emptySpaceItem_Totais
            // 
            this.emptySpaceItem_Totais.Location = new System.Drawing.Point(200, 400);
            this.emptySpaceItem_Totais.Name = "emptySpaceItem_Totais";
            this.emptySpaceItem_Totais.Size = new System.Drawing.Size(280, 24);
            // 
            // layoutControlItem_Total_Produtos
            // 
            this.layoutControlItem_Total_Produtos.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(480, 400);
            this.layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            this.layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Total_Produtos.Text = "Total Produtos:";
            this.layoutControlItem_Total_Produtos.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem_Total_Nota
            // 
            this.layoutControlItem_Total_Nota.Control = this.textEdit_Total_Nota;
            this.layoutControlItem_Total_Nota.Location = new System.Drawing.Point(740, 400);
            this.layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            this.layoutControlItem_Total_Nota.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Total_Nota.Text = "Total da Nota:";
            this.layoutControlItem_Total_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // uscEntrada_Documentos_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscEntrada_Documentos_Itens";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Itens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Recebido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Compra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CFOP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NCM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_A;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_B;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Reducao_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Credito_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_ICMS_ST;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IVA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Credito_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Credito_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Credito_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frete;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Seguro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atualiza_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCI;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_Itens;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_Itens;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Totais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Nota;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Receber_Pedido;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Lotes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Retorno_Remessa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_XML;
    }
}
