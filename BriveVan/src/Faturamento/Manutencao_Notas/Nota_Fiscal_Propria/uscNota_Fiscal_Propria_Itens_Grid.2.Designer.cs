namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Itens_Grid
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Detalhar_Item = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar_Produto = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Mascara_Unidade = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Mascara_Automatica = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Item_Referenciado = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_Avancado = new DevExpress.XtraEditors.DropDownButton();
            this.caltarixOpcoesGridView_Itens = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_B = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CSOSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Reducao_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_ISS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_ISS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Enquadramento_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Aduaneiro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CST_IBSCBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cClassTrib = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_IBSCBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_IBS_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_IBS_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_IBS_Municipio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_IBS_Municipio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aliquota_CBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_CBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Comissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Comissao_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Comissao_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Imprimir_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inf_Adicional = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Kardex_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Legenda_Ficha_Tecnica = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Descartavel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Inativo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Mascara = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Quantidade_Itens = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Descartaveis = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Servicos = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Detalhar_Item = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhar_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mascara_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mascara_Automatica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Item_Referenciado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Avancado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Legenda_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Legenda_Descartavel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Legenda_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Legenda_Mascara = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Legenda = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Quantidade_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Descartaveis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Servicos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Itens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Descartaveis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mascara_Unidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mascara_Automatica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Item_Referenciado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avancado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Ficha_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Descartavel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Mascara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Legenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Descartaveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Servicos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhar_Item);
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhar_Produto);
            this.layoutControl1.Controls.Add(this.simpleButton_Mascara_Unidade);
            this.layoutControl1.Controls.Add(this.simpleButton_Mascara_Automatica);
            this.layoutControl1.Controls.Add(this.simpleButton_Item_Referenciado);
            this.layoutControl1.Controls.Add(this.dropDownButton_Avancado);
            this.layoutControl1.Controls.Add(this.caltarixOpcoesGridView_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.labelControl_Legenda_Ficha_Tecnica);
            this.layoutControl1.Controls.Add(this.labelControl_Legenda_Descartavel);
            this.layoutControl1.Controls.Add(this.labelControl_Legenda_Inativo);
            this.layoutControl1.Controls.Add(this.labelControl_Legenda_Mascara);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade_Itens);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Descartaveis);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Servicos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Detalhar_Item
            // 
            this.simpleButton_Detalhar_Item.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Detalhar_Item.Name = "simpleButton_Detalhar_Item";
            this.simpleButton_Detalhar_Item.Size = new System.Drawing.Size(91, 32);
            this.simpleButton_Detalhar_Item.StyleController = this.layoutControl1;
            this.simpleButton_Detalhar_Item.TabIndex = 4;
            this.simpleButton_Detalhar_Item.Text = "Detalhar Item";
            // 
            // simpleButton_Detalhar_Produto
            // 
            this.simpleButton_Detalhar_Produto.Enabled = false;
            this.simpleButton_Detalhar_Produto.Location = new System.Drawing.Point(97, 2);
            this.simpleButton_Detalhar_Produto.Name = "simpleButton_Detalhar_Produto";
            this.simpleButton_Detalhar_Produto.Size = new System.Drawing.Size(101, 32);
            this.simpleButton_Detalhar_Produto.StyleController = this.layoutControl1;
            this.simpleButton_Detalhar_Produto.TabIndex = 5;
            this.simpleButton_Detalhar_Produto.Text = "Detalhar Produto";
            // 
            // simpleButton_Mascara_Unidade
            // 
            this.simpleButton_Mascara_Unidade.Enabled = false;
            this.simpleButton_Mascara_Unidade.Location = new System.Drawing.Point(202, 2);
            this.simpleButton_Mascara_Unidade.Name = "simpleButton_Mascara_Unidade";
            this.simpleButton_Mascara_Unidade.Size = new System.Drawing.Size(111, 32);
            this.simpleButton_Mascara_Unidade.StyleController = this.layoutControl1;
            this.simpleButton_Mascara_Unidade.TabIndex = 6;
            this.simpleButton_Mascara_Unidade.Text = "Máscara de Unidade";
            // 
            // simpleButton_Mascara_Automatica
            // 
            this.simpleButton_Mascara_Automatica.Enabled = false;
            this.simpleButton_Mascara_Automatica.Location = new System.Drawing.Point(317, 2);
            this.simpleButton_Mascara_Automatica.Name = "simpleButton_Mascara_Automatica";
            this.simpleButton_Mascara_Automatica.Size = new System.Drawing.Size(116, 32);
            this.simpleButton_Mascara_Automatica.StyleController = this.layoutControl1;
            this.simpleButton_Mascara_Automatica.TabIndex = 7;
            this.simpleButton_Mascara_Automatica.Text = "Máscara Automática";
            // 
            // simpleButton_Item_Referenciado
            // 
            this.simpleButton_Item_Referenciado.Enabled = false;
            this.simpleButton_Item_Referenciado.Location = new System.Drawing.Point(437, 2);
            this.simpleButton_Item_Referenciado.Name = "simpleButton_Item_Referenciado";
            this.simpleButton_Item_Referenciado.Size = new System.Drawing.Size(101, 32);
            this.simpleButton_Item_Referenciado.StyleController = this.layoutControl1;
            this.simpleButton_Item_Referenciado.TabIndex = 8;
            this.simpleButton_Item_Referenciado.Text = "Item Referenciado";
            // 
            // dropDownButton_Avancado
            // 
            this.dropDownButton_Avancado.Location = new System.Drawing.Point(542, 2);
            this.dropDownButton_Avancado.Name = "dropDownButton_Avancado";
            this.dropDownButton_Avancado.Size = new System.Drawing.Size(84, 32);
            this.dropDownButton_Avancado.StyleController = this.layoutControl1;
            this.dropDownButton_Avancado.TabIndex = 9;
            this.dropDownButton_Avancado.Text = "Avançado";
            // 
            // caltarixOpcoesGridView_Itens
            // 
            this.caltarixOpcoesGridView_Itens.Location = new System.Drawing.Point(635, 2);
            this.caltarixOpcoesGridView_Itens.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixOpcoesGridView_Itens.Name = "caltarixOpcoesGridView_Itens";
            this.caltarixOpcoesGridView_Itens.Size = new System.Drawing.Size(363, 32);
            this.caltarixOpcoesGridView_Itens.TabIndex = 10;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 38);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(996, 372);
            this.gridControl_Itens.TabIndex = 11;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item,
            this.gridColumn_Lotes,
            this.gridColumn_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Quantidade,
            this.gridColumn_Preco_Unitario,
            this.gridColumn_Total,
            this.gridColumn_CFOP,
            this.gridColumn_Pedido_Cliente,
            this.gridColumn_Item_Pedido_Cliente,
            this.gridColumn_NCM,
            this.gridColumn_CST_A,
            this.gridColumn_CST_B,
            this.gridColumn_CSOSN,
            this.gridColumn_Aliquota_ICMS,
            this.gridColumn_Reducao_ICMS,
            this.gridColumn_Base_ICMS,
            this.gridColumn_Valor_ICMS,
            this.gridColumn_Aliquota_IPI,
            this.gridColumn_Valor_IPI,
            this.gridColumn_Aliquota_ISS,
            this.gridColumn_Valor_ISS,
            this.gridColumn_Aliquota_PIS,
            this.gridColumn_Valor_PIS,
            this.gridColumn_Aliquota_COFINS,
            this.gridColumn_Valor_COFINS,
            this.gridColumn_CST_IPI,
            this.gridColumn_Enquadramento_IPI,
            this.gridColumn_CST_PIS,
            this.gridColumn_CST_COFINS,
            this.gridColumn_Valor_Aduaneiro,
            this.gridColumn_CST_IBSCBS,
            this.gridColumn_cClassTrib,
            this.gridColumn_Base_IBSCBS,
            this.gridColumn_Aliquota_IBS_UF,
            this.gridColumn_Valor_IBS_UF,
            this.gridColumn_Aliquota_IBS_Municipio,
            this.gridColumn_Valor_IBS_Municipio,
            this.gridColumn_Aliquota_CBS,
            this.gridColumn_Valor_CBS,
            this.gridColumn_Base_Comissao,
            this.gridColumn_Comissao_1,
            this.gridColumn_Comissao_2,
            this.gridColumn_Descricao_Tecnica,
            this.gridColumn_Imprimir_Descricao_Tecnica,
            this.gridColumn_Observacao,
            this.gridColumn_Almoxarifado,
            this.gridColumn_Inf_Adicional,
            this.gridColumn_Categoria,
            this.gridColumn_Mascara,
            this.gridColumn_Produto_Pkey,
            this.gridColumn_Item_Pkey,
            this.gridColumn_Mascara_Pkey,
            this.gridColumn_Kardex_Pkey});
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
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 0;
            this.gridColumn_Item.Width = 45;
            // 
            // gridColumn_Lotes
            // 
            this.gridColumn_Lotes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lotes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lotes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lotes.Caption = "Lotes";
            this.gridColumn_Lotes.FieldName = "GridCol_Lotes";
            this.gridColumn_Lotes.Name = "gridColumn_Lotes";
            this.gridColumn_Lotes.Visible = true;
            this.gridColumn_Lotes.VisibleIndex = 1;
            this.gridColumn_Lotes.Width = 75;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 2;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 3;
            this.gridColumn_Produto.Width = 280;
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
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_Preco_Unitario
            // 
            this.gridColumn_Preco_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Preco_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Unitario.Caption = "Preço Unitário";
            this.gridColumn_Preco_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Preco_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Unitario.FieldName = "GridCol_Preco_Unitario";
            this.gridColumn_Preco_Unitario.Name = "gridColumn_Preco_Unitario";
            this.gridColumn_Preco_Unitario.Visible = true;
            this.gridColumn_Preco_Unitario.VisibleIndex = 5;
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
            this.gridColumn_Total.VisibleIndex = 6;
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
            this.gridColumn_CFOP.VisibleIndex = 7;
            this.gridColumn_CFOP.Width = 60;
            // 
            // gridColumn_Pedido_Cliente
            // 
            this.gridColumn_Pedido_Cliente.Caption = "Pedido do Cliente";
            this.gridColumn_Pedido_Cliente.FieldName = "GridCol_Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Name = "gridColumn_Pedido_Cliente";
            this.gridColumn_Pedido_Cliente.Visible = true;
            this.gridColumn_Pedido_Cliente.VisibleIndex = 8;
            this.gridColumn_Pedido_Cliente.Width = 130;
            // 
            // gridColumn_Item_Pedido_Cliente
            // 
            this.gridColumn_Item_Pedido_Cliente.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Pedido_Cliente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Pedido_Cliente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Pedido_Cliente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Pedido_Cliente.Caption = "Item Ped. Cliente";
            this.gridColumn_Item_Pedido_Cliente.FieldName = "GridCol_Item_Pedido_Cliente";
            this.gridColumn_Item_Pedido_Cliente.Name = "gridColumn_Item_Pedido_Cliente";
            this.gridColumn_Item_Pedido_Cliente.Visible = true;
            this.gridColumn_Item_Pedido_Cliente.VisibleIndex = 9;
            this.gridColumn_Item_Pedido_Cliente.Width = 90;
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
            this.gridColumn_NCM.VisibleIndex = 10;
            this.gridColumn_NCM.Width = 90;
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
            this.gridColumn_CST_A.VisibleIndex = 11;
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
            this.gridColumn_CST_B.VisibleIndex = 12;
            this.gridColumn_CST_B.Width = 65;
            // 
            // gridColumn_CSOSN
            // 
            this.gridColumn_CSOSN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CSOSN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CSOSN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CSOSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CSOSN.Caption = "CSOSN";
            this.gridColumn_CSOSN.FieldName = "GridCol_CSOSN";
            this.gridColumn_CSOSN.Name = "gridColumn_CSOSN";
            this.gridColumn_CSOSN.Visible = true;
            this.gridColumn_CSOSN.VisibleIndex = 13;
            this.gridColumn_CSOSN.Width = 60;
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
            this.gridColumn_Aliquota_ICMS.Width = 70;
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
            this.gridColumn_Aliquota_IPI.VisibleIndex = 18;
            this.gridColumn_Aliquota_IPI.Width = 65;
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
            this.gridColumn_Valor_IPI.VisibleIndex = 19;
            this.gridColumn_Valor_IPI.Width = 100;
            // 
            // gridColumn_Aliquota_ISS
            // 
            this.gridColumn_Aliquota_ISS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_ISS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_ISS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_ISS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_ISS.Caption = "% ISS";
            this.gridColumn_Aliquota_ISS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_ISS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_ISS.FieldName = "GridCol_Aliquota_ISS";
            this.gridColumn_Aliquota_ISS.Name = "gridColumn_Aliquota_ISS";
            this.gridColumn_Aliquota_ISS.Visible = true;
            this.gridColumn_Aliquota_ISS.VisibleIndex = 20;
            this.gridColumn_Aliquota_ISS.Width = 65;
            // 
            // gridColumn_Valor_ISS
            // 
            this.gridColumn_Valor_ISS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_ISS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_ISS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_ISS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_ISS.Caption = "Valor ISS";
            this.gridColumn_Valor_ISS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_ISS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_ISS.FieldName = "GridCol_Valor_ISS";
            this.gridColumn_Valor_ISS.Name = "gridColumn_Valor_ISS";
            this.gridColumn_Valor_ISS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ISS", "{0:N2}")});
            this.gridColumn_Valor_ISS.Visible = true;
            this.gridColumn_Valor_ISS.VisibleIndex = 21;
            this.gridColumn_Valor_ISS.Width = 100;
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
            this.gridColumn_Aliquota_PIS.VisibleIndex = 22;
            this.gridColumn_Aliquota_PIS.Width = 65;
            // 
            // gridColumn_Valor_PIS
            // 
            this.gridColumn_Valor_PIS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_PIS.Caption = "Valor PIS";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_PIS.FieldName = "GridCol_Valor_PIS";
            this.gridColumn_Valor_PIS.Name = "gridColumn_Valor_PIS";
            this.gridColumn_Valor_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_PIS", "{0:N2}")});
            this.gridColumn_Valor_PIS.Visible = true;
            this.gridColumn_Valor_PIS.VisibleIndex = 23;
            this.gridColumn_Valor_PIS.Width = 100;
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
            this.gridColumn_Aliquota_COFINS.VisibleIndex = 24;
            this.gridColumn_Aliquota_COFINS.Width = 75;
            // 
            // gridColumn_Valor_COFINS
            // 
            this.gridColumn_Valor_COFINS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_COFINS.Caption = "Valor COFINS";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_COFINS.FieldName = "GridCol_Valor_COFINS";
            this.gridColumn_Valor_COFINS.Name = "gridColumn_Valor_COFINS";
            this.gridColumn_Valor_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_COFINS", "{0:N2}")});
            this.gridColumn_Valor_COFINS.Visible = true;
            this.gridColumn_Valor_COFINS.VisibleIndex = 25;
            this.gridColumn_Valor_COFINS.Width = 100;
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
            this.gridColumn_CST_IPI.VisibleIndex = 26;
            this.gridColumn_CST_IPI.Width = 60;
            // 
            // gridColumn_Enquadramento_IPI
            // 
            this.gridColumn_Enquadramento_IPI.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Enquadramento_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Enquadramento_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Enquadramento_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Enquadramento_IPI.Caption = "Enquadr. IPI";
            this.gridColumn_Enquadramento_IPI.FieldName = "GridCol_Enquadramento_IPI";
            this.gridColumn_Enquadramento_IPI.Name = "gridColumn_Enquadramento_IPI";
            this.gridColumn_Enquadramento_IPI.Visible = true;
            this.gridColumn_Enquadramento_IPI.VisibleIndex = 27;
            this.gridColumn_Enquadramento_IPI.Width = 80;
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
            this.gridColumn_CST_PIS.VisibleIndex = 28;
            this.gridColumn_CST_PIS.Width = 60;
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
            this.gridColumn_CST_COFINS.VisibleIndex = 29;
            this.gridColumn_CST_COFINS.Width = 75;
            // 
            // gridColumn_Valor_Aduaneiro
            // 
            this.gridColumn_Valor_Aduaneiro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Aduaneiro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Aduaneiro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Aduaneiro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Aduaneiro.Caption = "Valor Aduaneiro (II)";
            this.gridColumn_Valor_Aduaneiro.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Aduaneiro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Aduaneiro.FieldName = "GridCol_Valor_Aduaneiro";
            this.gridColumn_Valor_Aduaneiro.Name = "gridColumn_Valor_Aduaneiro";
            this.gridColumn_Valor_Aduaneiro.Visible = true;
            this.gridColumn_Valor_Aduaneiro.VisibleIndex = 30;
            this.gridColumn_Valor_Aduaneiro.Width = 120;
            // 
            // gridColumn_CST_IBSCBS
            // 
            this.gridColumn_CST_IBSCBS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CST_IBSCBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_IBSCBS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CST_IBSCBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CST_IBSCBS.Caption = "CST IBS/CBS";
            this.gridColumn_CST_IBSCBS.FieldName = "GridCol_CST_IBSCBS";
            this.gridColumn_CST_IBSCBS.Name = "gridColumn_CST_IBSCBS";
            this.gridColumn_CST_IBSCBS.Visible = true;
            this.gridColumn_CST_IBSCBS.VisibleIndex = 31;
            this.gridColumn_CST_IBSCBS.Width = 80;
            // 
            // gridColumn_cClassTrib
            // 
            this.gridColumn_cClassTrib.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_cClassTrib.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_cClassTrib.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_cClassTrib.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_cClassTrib.Caption = "cClassTrib";
            this.gridColumn_cClassTrib.FieldName = "GridCol_cClassTrib";
            this.gridColumn_cClassTrib.Name = "gridColumn_cClassTrib";
            this.gridColumn_cClassTrib.Visible = true;
            this.gridColumn_cClassTrib.VisibleIndex = 32;
            this.gridColumn_cClassTrib.Width = 80;
            // 
            // gridColumn_Base_IBSCBS
            // 
            this.gridColumn_Base_IBSCBS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_IBSCBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IBSCBS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_IBSCBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IBSCBS.Caption = "Base IBS/CBS";
            this.gridColumn_Base_IBSCBS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_IBSCBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_IBSCBS.FieldName = "GridCol_Base_IBSCBS";
            this.gridColumn_Base_IBSCBS.Name = "gridColumn_Base_IBSCBS";
            this.gridColumn_Base_IBSCBS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_IBSCBS", "{0:N2}")});
            this.gridColumn_Base_IBSCBS.Visible = true;
            this.gridColumn_Base_IBSCBS.VisibleIndex = 33;
            this.gridColumn_Base_IBSCBS.Width = 100;
            // 
            // gridColumn_Aliquota_IBS_UF
            // 
            this.gridColumn_Aliquota_IBS_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IBS_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IBS_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IBS_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IBS_UF.Caption = "% IBS UF";
            this.gridColumn_Aliquota_IBS_UF.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_IBS_UF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_IBS_UF.FieldName = "GridCol_Aliquota_IBS_UF";
            this.gridColumn_Aliquota_IBS_UF.Name = "gridColumn_Aliquota_IBS_UF";
            this.gridColumn_Aliquota_IBS_UF.Visible = true;
            this.gridColumn_Aliquota_IBS_UF.VisibleIndex = 34;
            this.gridColumn_Aliquota_IBS_UF.Width = 70;
            // 
            // gridColumn_Valor_IBS_UF
            // 
            this.gridColumn_Valor_IBS_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_IBS_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IBS_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_IBS_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IBS_UF.Caption = "Valor IBS UF";
            this.gridColumn_Valor_IBS_UF.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_IBS_UF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_IBS_UF.FieldName = "GridCol_Valor_IBS_UF";
            this.gridColumn_Valor_IBS_UF.Name = "gridColumn_Valor_IBS_UF";
            this.gridColumn_Valor_IBS_UF.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IBS_UF", "{0:N2}")});
            this.gridColumn_Valor_IBS_UF.Visible = true;
            this.gridColumn_Valor_IBS_UF.VisibleIndex = 35;
            this.gridColumn_Valor_IBS_UF.Width = 100;
            // 
            // gridColumn_Aliquota_IBS_Municipio
            // 
            this.gridColumn_Aliquota_IBS_Municipio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IBS_Municipio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IBS_Municipio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_IBS_Municipio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_IBS_Municipio.Caption = "% IBS Mun.";
            this.gridColumn_Aliquota_IBS_Municipio.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_IBS_Municipio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_IBS_Municipio.FieldName = "GridCol_Aliquota_IBS_Municipio";
            this.gridColumn_Aliquota_IBS_Municipio.Name = "gridColumn_Aliquota_IBS_Municipio";
            this.gridColumn_Aliquota_IBS_Municipio.Visible = true;
            this.gridColumn_Aliquota_IBS_Municipio.VisibleIndex = 36;
            this.gridColumn_Aliquota_IBS_Municipio.Width = 75;
            // 
            // gridColumn_Valor_IBS_Municipio
            // 
            this.gridColumn_Valor_IBS_Municipio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_IBS_Municipio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IBS_Municipio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_IBS_Municipio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_IBS_Municipio.Caption = "Valor IBS Mun.";
            this.gridColumn_Valor_IBS_Municipio.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_IBS_Municipio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_IBS_Municipio.FieldName = "GridCol_Valor_IBS_Municipio";
            this.gridColumn_Valor_IBS_Municipio.Name = "gridColumn_Valor_IBS_Municipio";
            this.gridColumn_Valor_IBS_Municipio.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IBS_Municipio", "{0:N2}")});
            this.gridColumn_Valor_IBS_Municipio.Visible = true;
            this.gridColumn_Valor_IBS_Municipio.VisibleIndex = 37;
            this.gridColumn_Valor_IBS_Municipio.Width = 100;
            // 
            // gridColumn_Aliquota_CBS
            // 
            this.gridColumn_Aliquota_CBS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_CBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_CBS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aliquota_CBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aliquota_CBS.Caption = "% CBS";
            this.gridColumn_Aliquota_CBS.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Aliquota_CBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aliquota_CBS.FieldName = "GridCol_Aliquota_CBS";
            this.gridColumn_Aliquota_CBS.Name = "gridColumn_Aliquota_CBS";
            this.gridColumn_Aliquota_CBS.Visible = true;
            this.gridColumn_Aliquota_CBS.VisibleIndex = 38;
            this.gridColumn_Aliquota_CBS.Width = 65;
            // 
            // gridColumn_Valor_CBS
            // 
            this.gridColumn_Valor_CBS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_CBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_CBS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_CBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_CBS.Caption = "Valor CBS";
            this.gridColumn_Valor_CBS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_CBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_CBS.FieldName = "GridCol_Valor_CBS";
            this.gridColumn_Valor_CBS.Name = "gridColumn_Valor_CBS";
            this.gridColumn_Valor_CBS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_CBS", "{0:N2}")});
            this.gridColumn_Valor_CBS.Visible = true;
            this.gridColumn_Valor_CBS.VisibleIndex = 39;
            this.gridColumn_Valor_CBS.Width = 100;
            // 
            // gridColumn_Base_Comissao
            // 
            this.gridColumn_Base_Comissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Comissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Comissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Comissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_Comissao.Caption = "% Base Comissão";
            this.gridColumn_Base_Comissao.DisplayFormat.FormatString = "N2";
            this.gridColumn_Base_Comissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_Comissao.FieldName = "GridCol_Base_Comissao";
            this.gridColumn_Base_Comissao.Name = "gridColumn_Base_Comissao";
            this.gridColumn_Base_Comissao.Visible = true;
            this.gridColumn_Base_Comissao.VisibleIndex = 40;
            this.gridColumn_Base_Comissao.Width = 100;
            // 
            // gridColumn_Comissao_1
            // 
            this.gridColumn_Comissao_1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Comissao_1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comissao_1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_1.Caption = "% Comissão 1";
            this.gridColumn_Comissao_1.DisplayFormat.FormatString = "N2";
            this.gridColumn_Comissao_1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Comissao_1.FieldName = "GridCol_Comissao_1";
            this.gridColumn_Comissao_1.Name = "gridColumn_Comissao_1";
            this.gridColumn_Comissao_1.Visible = true;
            this.gridColumn_Comissao_1.VisibleIndex = 41;
            this.gridColumn_Comissao_1.Width = 90;
            // 
            // gridColumn_Comissao_2
            // 
            this.gridColumn_Comissao_2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Comissao_2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comissao_2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_2.Caption = "% Comissão 2";
            this.gridColumn_Comissao_2.DisplayFormat.FormatString = "N2";
            this.gridColumn_Comissao_2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Comissao_2.FieldName = "GridCol_Comissao_2";
            this.gridColumn_Comissao_2.Name = "gridColumn_Comissao_2";
            this.gridColumn_Comissao_2.Visible = true;
            this.gridColumn_Comissao_2.VisibleIndex = 42;
            this.gridColumn_Comissao_2.Width = 90;
            // 
            // gridColumn_Descricao_Tecnica
            // 
            this.gridColumn_Descricao_Tecnica.Caption = "Descrição Técnica";
            this.gridColumn_Descricao_Tecnica.FieldName = "GridCol_Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Name = "gridColumn_Descricao_Tecnica";
            this.gridColumn_Descricao_Tecnica.Visible = true;
            this.gridColumn_Descricao_Tecnica.VisibleIndex = 43;
            this.gridColumn_Descricao_Tecnica.Width = 200;
            // 
            // gridColumn_Imprimir_Descricao_Tecnica
            // 
            this.gridColumn_Imprimir_Descricao_Tecnica.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Imprimir_Descricao_Tecnica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Imprimir_Descricao_Tecnica.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Imprimir_Descricao_Tecnica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Imprimir_Descricao_Tecnica.Caption = "Imprime Desc. Técnica";
            this.gridColumn_Imprimir_Descricao_Tecnica.FieldName = "GridCol_Imprimir_Descricao_Tecnica";
            this.gridColumn_Imprimir_Descricao_Tecnica.Name = "gridColumn_Imprimir_Descricao_Tecnica";
            this.gridColumn_Imprimir_Descricao_Tecnica.Visible = true;
            this.gridColumn_Imprimir_Descricao_Tecnica.VisibleIndex = 44;
            this.gridColumn_Imprimir_Descricao_Tecnica.Width = 120;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação do Item";
            this.gridColumn_Observacao.FieldName = "GridCol_Observacao";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 45;
            this.gridColumn_Observacao.Width = 200;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "GridCol_Almoxarifado";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Visible = true;
            this.gridColumn_Almoxarifado.VisibleIndex = 46;
            this.gridColumn_Almoxarifado.Width = 150;
            // 
            // gridColumn_Inf_Adicional
            // 
            this.gridColumn_Inf_Adicional.Caption = "Informação Adicional (infAdProd)";
            this.gridColumn_Inf_Adicional.FieldName = "GridCol_Inf_Adicional";
            this.gridColumn_Inf_Adicional.Name = "gridColumn_Inf_Adicional";
            this.gridColumn_Inf_Adicional.Width = 300;
            // 
            // gridColumn_Categoria
            // 
            this.gridColumn_Categoria.Caption = "Categoria";
            this.gridColumn_Categoria.FieldName = "GridCol_Categoria";
            this.gridColumn_Categoria.Name = "gridColumn_Categoria";
            this.gridColumn_Categoria.Width = 90;
            // 
            // gridColumn_Mascara
            // 
            this.gridColumn_Mascara.Caption = "Máscara";
            this.gridColumn_Mascara.FieldName = "GridCol_Mascara";
            this.gridColumn_Mascara.Name = "gridColumn_Mascara";
            this.gridColumn_Mascara.Width = 60;
            // 
            // gridColumn_Produto_Pkey
            // 
            this.gridColumn_Produto_Pkey.Caption = "Produto (chave)";
            this.gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Width = 90;
            // 
            // gridColumn_Item_Pkey
            // 
            this.gridColumn_Item_Pkey.Caption = "Item (chave)";
            this.gridColumn_Item_Pkey.FieldName = "GridCol_Item_Pkey";
            this.gridColumn_Item_Pkey.Name = "gridColumn_Item_Pkey";
            this.gridColumn_Item_Pkey.Width = 90;
            // 
            // gridColumn_Mascara_Pkey
            // 
            this.gridColumn_Mascara_Pkey.Caption = "Máscara (chave)";
            this.gridColumn_Mascara_Pkey.FieldName = "GridCol_Mascara_Pkey";
            this.gridColumn_Mascara_Pkey.Name = "gridColumn_Mascara_Pkey";
            this.gridColumn_Mascara_Pkey.Width = 90;
            // 
            // gridColumn_Kardex_Pkey
            // 
            this.gridColumn_Kardex_Pkey.Caption = "Kardex (chave)";
            this.gridColumn_Kardex_Pkey.FieldName = "GridCol_Kardex_Pkey";
            this.gridColumn_Kardex_Pkey.Name = "gridColumn_Kardex_Pkey";
            this.gridColumn_Kardex_Pkey.Width = 90;
            // 
            // labelControl_Legenda_Ficha_Tecnica
            // 
            this.labelControl_Legenda_Ficha_Tecnica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Ficha_Tecnica.Location = new System.Drawing.Point(2, 414);
            this.labelControl_Legenda_Ficha_Tecnica.Name = "labelControl_Legenda_Ficha_Tecnica";
            this.labelControl_Legenda_Ficha_Tecnica.Size = new System.Drawing.Size(216, 20);
            this.labelControl_Legenda_Ficha_Tecnica.StyleController = this.layoutControl1;
            this.labelControl_Legenda_Ficha_Tecnica.TabIndex = 12;
            this.labelControl_Legenda_Ficha_Tecnica.Text = " Produto com Ficha Técnica";
            // 
            // labelControl_Legenda_Descartavel
            // 
            this.labelControl_Legenda_Descartavel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Descartavel.Location = new System.Drawing.Point(222, 414);
            this.labelControl_Legenda_Descartavel.Name = "labelControl_Legenda_Descartavel";
            this.labelControl_Legenda_Descartavel.Size = new System.Drawing.Size(216, 20);
            this.labelControl_Legenda_Descartavel.StyleController = this.layoutControl1;
            this.labelControl_Legenda_Descartavel.TabIndex = 13;
            this.labelControl_Legenda_Descartavel.Text = " Produto Descartável";
            // 
            // labelControl_Legenda_Inativo
            // 
            this.labelControl_Legenda_Inativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Inativo.Location = new System.Drawing.Point(442, 414);
            this.labelControl_Legenda_Inativo.Name = "labelControl_Legenda_Inativo";
            this.labelControl_Legenda_Inativo.Size = new System.Drawing.Size(216, 20);
            this.labelControl_Legenda_Inativo.StyleController = this.layoutControl1;
            this.labelControl_Legenda_Inativo.TabIndex = 14;
            this.labelControl_Legenda_Inativo.Text = " Produto Inativo";
            // 
            // labelControl_Legenda_Mascara
            // 
            this.labelControl_Legenda_Mascara.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Mascara.Location = new System.Drawing.Point(662, 414);
            this.labelControl_Legenda_Mascara.Name = "labelControl_Legenda_Mascara";
            this.labelControl_Legenda_Mascara.Size = new System.Drawing.Size(216, 20);
            this.labelControl_Legenda_Mascara.StyleController = this.layoutControl1;
            this.labelControl_Legenda_Mascara.TabIndex = 15;
            this.labelControl_Legenda_Mascara.Text = " Produto com Máscara";
            // 
            // textEdit_Quantidade_Itens
            // 
            this.textEdit_Quantidade_Itens.Location = new System.Drawing.Point(2, 438);
            this.textEdit_Quantidade_Itens.Name = "textEdit_Quantidade_Itens";
            this.textEdit_Quantidade_Itens.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade_Itens.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade_Itens.Properties.ReadOnly = true;
            this.textEdit_Quantidade_Itens.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Quantidade_Itens.StyleController = this.layoutControl1;
            this.textEdit_Quantidade_Itens.TabIndex = 16;
            this.textEdit_Quantidade_Itens.TabStop = false;
            // 
            // textEdit_Total_Descartaveis
            // 
            this.textEdit_Total_Descartaveis.Location = new System.Drawing.Point(202, 438);
            this.textEdit_Total_Descartaveis.Name = "textEdit_Total_Descartaveis";
            this.textEdit_Total_Descartaveis.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Descartaveis.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Descartaveis.Properties.ReadOnly = true;
            this.textEdit_Total_Descartaveis.Size = new System.Drawing.Size(276, 20);
            this.textEdit_Total_Descartaveis.StyleController = this.layoutControl1;
            this.textEdit_Total_Descartaveis.TabIndex = 17;
            this.textEdit_Total_Descartaveis.TabStop = false;
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(482, 438);
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(256, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 18;
            this.textEdit_Total_Produtos.TabStop = false;
            // 
            // textEdit_Total_Servicos
            // 
            this.textEdit_Total_Servicos.Location = new System.Drawing.Point(742, 438);
            this.textEdit_Total_Servicos.Name = "textEdit_Total_Servicos";
            this.textEdit_Total_Servicos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Servicos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Servicos.Properties.ReadOnly = true;
            this.textEdit_Total_Servicos.Size = new System.Drawing.Size(256, 20);
            this.textEdit_Total_Servicos.StyleController = this.layoutControl1;
            this.textEdit_Total_Servicos.TabIndex = 19;
            this.textEdit_Total_Servicos.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Detalhar_Item,
            this.layoutControlItem_Detalhar_Produto,
            this.layoutControlItem_Mascara_Unidade,
            this.layoutControlItem_Mascara_Automatica,
            this.layoutControlItem_Item_Referenciado,
            this.layoutControlItem_Avancado,
            this.emptySpaceItem_Opcoes,
            this.layoutControlItem_Opcoes,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Legenda_Ficha_Tecnica,
            this.layoutControlItem_Legenda_Descartavel,
            this.layoutControlItem_Legenda_Inativo,
            this.layoutControlItem_Legenda_Mascara,
            this.emptySpaceItem_Legenda,
            this.layoutControlItem_Quantidade_Itens,
            this.layoutControlItem_Total_Descartaveis,
            this.layoutControlItem_Total_Produtos,
            this.layoutControlItem_Total_Servicos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Item
            // 
            this.layoutControlItem_Detalhar_Item.Control = this.simpleButton_Detalhar_Item;
            this.layoutControlItem_Detalhar_Item.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Detalhar_Item.MaxSize = new System.Drawing.Size(95, 36);
            this.layoutControlItem_Detalhar_Item.MinSize = new System.Drawing.Size(95, 36);
            this.layoutControlItem_Detalhar_Item.Name = "layoutControlItem_Detalhar_Item";
            this.layoutControlItem_Detalhar_Item.Size = new System.Drawing.Size(95, 36);
            this.layoutControlItem_Detalhar_Item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhar_Item.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhar_Item.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Produto
            // 
            this.layoutControlItem_Detalhar_Produto.Control = this.simpleButton_Detalhar_Produto;
            this.layoutControlItem_Detalhar_Produto.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem_Detalhar_Produto.MaxSize = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Detalhar_Produto.MinSize = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Detalhar_Produto.Name = "layoutControlItem_Detalhar_Produto";
            this.layoutControlItem_Detalhar_Produto.Size = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Detalhar_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhar_Produto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhar_Produto.TextVisible = false;
            // 
            // layoutControlItem_Mascara_Unidade
            // 
            this.layoutControlItem_Mascara_Unidade.Control = this.simpleButton_Mascara_Unidade;
            this.layoutControlItem_Mascara_Unidade.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Mascara_Unidade.MaxSize = new System.Drawing.Size(115, 36);
            this.layoutControlItem_Mascara_Unidade.MinSize = new System.Drawing.Size(115, 36);
            this.layoutControlItem_Mascara_Unidade.Name = "layoutControlItem_Mascara_Unidade";
            this.layoutControlItem_Mascara_Unidade.Size = new System.Drawing.Size(115, 36);
            this.layoutControlItem_Mascara_Unidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mascara_Unidade.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mascara_Unidade.TextVisible = false;
            // 
            // layoutControlItem_Mascara_Automatica
            // 
            this.layoutControlItem_Mascara_Automatica.Control = this.simpleButton_Mascara_Automatica;
            this.layoutControlItem_Mascara_Automatica.Location = new System.Drawing.Point(315, 0);
            this.layoutControlItem_Mascara_Automatica.MaxSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem_Mascara_Automatica.MinSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem_Mascara_Automatica.Name = "layoutControlItem_Mascara_Automatica";
            this.layoutControlItem_Mascara_Automatica.Size = new System.Drawing.Size(120, 36);
            this.layoutControlItem_Mascara_Automatica.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mascara_Automatica.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mascara_Automatica.TextVisible = false;
            // 
            // layoutControlItem_Item_Referenciado
            // 
            this.layoutControlItem_Item_Referenciado.Control = this.simpleButton_Item_Referenciado;
            this.layoutControlItem_Item_Referenciado.Location = new System.Drawing.Point(435, 0);
            this.layoutControlItem_Item_Referenciado.MaxSize = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Item_Referenciado.MinSize = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Item_Referenciado.Name = "layoutControlItem_Item_Referenciado";
            this.layoutControlItem_Item_Referenciado.Size = new System.Drawing.Size(105, 36);
            this.layoutControlItem_Item_Referenciado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Item_Referenciado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Item_Referenciado.TextVisible = false;
            // 
            // layoutControlItem_Avancado
            // 
            this.layoutControlItem_Avancado.Control = this.dropDownButton_Avancado;
            this.layoutControlItem_Avancado.Location = new System.Drawing.Point(540, 0);
            this.layoutControlItem_Avancado.MaxSize = new System.Drawing.Size(88, 36);
            this.layoutControlItem_Avancado.MinSize = new System.Drawing.Size(88, 36);
            this.layoutControlItem_Avancado.Name = "layoutControlItem_Avancado";
            this.layoutControlItem_Avancado.Size = new System.Drawing.Size(88, 36);
            this.layoutControlItem_Avancado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Avancado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Avancado.TextVisible = false;
            // 
            // emptySpaceItem_Opcoes
            // 
            this.emptySpaceItem_Opcoes.Location = new System.Drawing.Point(628, 0);
            this.emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
            this.emptySpaceItem_Opcoes.Size = new System.Drawing.Size(5, 36);
            // 
            // layoutControlItem_Opcoes
            // 
            this.layoutControlItem_Opcoes.Control = this.caltarixOpcoesGridView_Itens;
            this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(633, 0);
            this.layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Opcoes.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1000, 376);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Ficha_Tecnica
            // 
            this.layoutControlItem_Legenda_Ficha_Tecnica.Control = this.labelControl_Legenda_Ficha_Tecnica;
            this.layoutControlItem_Legenda_Ficha_Tecnica.Location = new System.Drawing.Point(0, 412);
            this.layoutControlItem_Legenda_Ficha_Tecnica.Name = "layoutControlItem_Legenda_Ficha_Tecnica";
            this.layoutControlItem_Legenda_Ficha_Tecnica.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Legenda_Ficha_Tecnica.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Legenda_Ficha_Tecnica.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Descartavel
            // 
            this.layoutControlItem_Legenda_Descartavel.Control = this.labelControl_Legenda_Descartavel;
            this.layoutControlItem_Legenda_Descartavel.Location = new System.Drawing.Point(220, 412);
            this.layoutControlItem_Legenda_Descartavel.Name = "layoutControlItem_Legenda_Descartavel";
            this.layoutControlItem_Legenda_Descartavel.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Legenda_Descartavel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Legenda_Descartavel.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Inativo
            // 
            this.layoutControlItem_Legenda_Inativo.Control = this.labelControl_Legenda_Inativo;
            this.layoutControlItem_Legenda_Inativo.Location = new System.Drawing.Point(440, 412);
            this.layoutControlItem_Legenda_Inativo.Name = "layoutControlItem_Legenda_Inativo";
            this.layoutControlItem_Legenda_Inativo.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Legenda_Inativo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Legenda_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Mascara
            // 
            this.layoutControlItem_Legenda_Mascara.Control = this.labelControl_Legenda_Mascara;
            this.layoutControlItem_Legenda_Mascara.Location = new System.Drawing.Point(660, 412);
            this.layoutControlItem_Legenda_Mascara.Name = "layoutControlItem_Legenda_Mascara";
            this.layoutControlItem_Legenda_Mascara.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Legenda_Mascara.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Legenda_Mascara.TextVisible = false;
            // 
            // emptySpaceItem_Legenda
            // 
            this.emptySpaceItem_Legenda.Location = new System.Drawing.Point(880, 412);
            this.emptySpaceItem_Legenda.Name = "emptySpaceItem_Legenda";
            this.emptySpaceItem_Legenda.Size = new System.Drawing.Size(120, 24);
            // 
            // layoutControlItem_Quantidade_Itens
            // 
            this.layoutControlItem_Quantidade_Itens.Control = this.textEdit_Quantidade_Itens;
            this.layoutControlItem_Quantidade_Itens.Location = new System.Drawing.Point(0, 436);
            this.layoutControlItem_Quantidade_Itens.Name = "layoutControlItem_Quantidade_Itens";
            this.layoutControlItem_Quantidade_Itens.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Quantidade_Itens.Text = "Nº de Itens:";
            // 
            // layoutControlItem_Total_Descartaveis
            // 
            this.layoutControlItem_Total_Descartaveis.Control = this.textEdit_Total_Descartaveis;
            this.layoutControlItem_Total_Descartaveis.Location = new System.Drawing.Point(200, 436);
            this.layoutControlItem_Total_Descartaveis.Name = "layoutControlItem_Total_Descartaveis";
            this.layoutControlItem_Total_Descartaveis.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem_Total_Descartaveis.Text = "Total Produtos Descartáveis:";
            // 
            // layoutControlItem_Total_Produtos
            // 
            this.layoutControlItem_Total_Produtos.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(480, 436);
            this.layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            this.layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Total_Produtos.Text = "Total Produtos:";
            // 
            // layoutControlItem_Total_Servicos
            // 
            this.layoutControlItem_Total_Servicos.Control = this.textEdit_Total_Servicos;
            this.layoutControlItem_Total_Servicos.Location = new System.Drawing.Point(740, 436);
            this.layoutControlItem_Total_Servicos.Name = "layoutControlItem_Total_Servicos";
            this.layoutControlItem_Total_Servicos.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Total_Servicos.Text = "Total Serviços:";
            // 
            // uscNota_Fiscal_Propria_Itens_Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Itens_Grid";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Itens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Descartaveis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mascara_Unidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mascara_Automatica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Item_Referenciado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avancado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Ficha_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Descartavel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legenda_Mascara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Legenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Descartaveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Servicos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Item;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Produto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mascara_Unidade;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mascara_Automatica;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Referenciado;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Avancado;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lotes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CFOP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pedido_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NCM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_A;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_B;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CSOSN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Reducao_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_ISS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_ISS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Enquadramento_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Aduaneiro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_IBSCBS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_cClassTrib;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_IBSCBS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_IBS_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_IBS_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_IBS_Municipio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_IBS_Municipio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aliquota_CBS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_CBS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Comissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comissao_1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comissao_2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Tecnica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Imprimir_Descricao_Tecnica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inf_Adicional;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Kardex_Pkey;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Ficha_Tecnica;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Descartavel;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Inativo;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Mascara;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_Itens;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Descartaveis;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Servicos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar_Item;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mascara_Unidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mascara_Automatica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Item_Referenciado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avancado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Opcoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legenda_Ficha_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legenda_Descartavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legenda_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legenda_Mascara;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Legenda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Descartaveis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Servicos;

        private DevExpress.Utils.Menu.DXPopupMenu myMenu_Avancado = new DevExpress.Utils.Menu.DXPopupMenu();
        private DevExpress.Utils.Menu.DXMenuItem myMenuItem_Adicionar_Item = new DevExpress.Utils.Menu.DXMenuItem("Adicionar Item") { Enabled = false };
        private DevExpress.Utils.Menu.DXMenuItem myMenuItem_Importar_Itens = new DevExpress.Utils.Menu.DXMenuItem("Importar Itens de Outra Nota Fiscal") { Enabled = false };
        private DevExpress.Utils.Menu.DXMenuItem myMenuItem_Livro_Fiscal = new DevExpress.Utils.Menu.DXMenuItem("Detalhar Livro Fiscal do Item") { Enabled = false };
    }
}
