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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Itens_Grid));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Adicionar_Item = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Remover_Item = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Detalhar_Item = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Detalhar_Produto = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mascara_Unidade = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mascara_Automatica = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Item_Referenciado = new DevExpress.XtraEditors.SimpleButton();
            dropDownButton_Avancado = new DevExpress.XtraEditors.DropDownButton();
            caltarixOpcoesGridView_Itens = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Lotes = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Preco_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Pedido_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_A = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_B = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CSOSN = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Reducao_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Base_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_ISS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_ISS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Enquadramento_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Aduaneiro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CST_IBSCBS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_cClassTrib = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Base_IBSCBS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_IBS_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_IBS_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_IBS_Municipio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_IBS_Municipio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aliquota_CBS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_CBS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Base_Comissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Comissao_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Comissao_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Imprimir_Descricao_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Inf_Adicional = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Mascara = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Mascara_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Kardex_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl_Legenda_Ficha_Tecnica = new DevExpress.XtraEditors.LabelControl();
            labelControl_Legenda_Descartavel = new DevExpress.XtraEditors.LabelControl();
            labelControl_Legenda_Inativo = new DevExpress.XtraEditors.LabelControl();
            labelControl_Legenda_Mascara = new DevExpress.XtraEditors.LabelControl();
            textEdit_Quantidade_Itens = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Descartaveis = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Servicos = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Adicionar_Item = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Remover_Item = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhar_Item = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhar_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Mascara_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Mascara_Automatica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Item_Referenciado = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Avancado = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Legenda_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Legenda_Descartavel = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Legenda_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Legenda_Mascara = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Legenda = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Quantidade_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Descartaveis = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Servicos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Quantidade_Itens.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Descartaveis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Produtos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Servicos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar_Item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover_Item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Produto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mascara_Unidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mascara_Automatica).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Item_Referenciado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Avancado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Ficha_Tecnica).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Descartavel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Inativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Mascara).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Legenda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Quantidade_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Descartaveis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Produtos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Servicos).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButton_Adicionar_Item);
            layoutControl1.Controls.Add(simpleButton_Remover_Item);
            layoutControl1.Controls.Add(simpleButton_Detalhar_Item);
            layoutControl1.Controls.Add(simpleButton_Detalhar_Produto);
            layoutControl1.Controls.Add(simpleButton_Mascara_Unidade);
            layoutControl1.Controls.Add(simpleButton_Mascara_Automatica);
            layoutControl1.Controls.Add(simpleButton_Item_Referenciado);
            layoutControl1.Controls.Add(dropDownButton_Avancado);
            layoutControl1.Controls.Add(caltarixOpcoesGridView_Itens);
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Controls.Add(labelControl_Legenda_Ficha_Tecnica);
            layoutControl1.Controls.Add(labelControl_Legenda_Descartavel);
            layoutControl1.Controls.Add(labelControl_Legenda_Inativo);
            layoutControl1.Controls.Add(labelControl_Legenda_Mascara);
            layoutControl1.Controls.Add(textEdit_Quantidade_Itens);
            layoutControl1.Controls.Add(textEdit_Total_Descartaveis);
            layoutControl1.Controls.Add(textEdit_Total_Produtos);
            layoutControl1.Controls.Add(textEdit_Total_Servicos);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1050, 193, 725, 631);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 460);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Adicionar_Item
            // 
            simpleButton_Adicionar_Item.Location = new System.Drawing.Point(2, 2);
            simpleButton_Adicionar_Item.Name = "simpleButton_Adicionar_Item";
            simpleButton_Adicionar_Item.Size = new System.Drawing.Size(91, 32);
            simpleButton_Adicionar_Item.StyleController = layoutControl1;
            simpleButton_Adicionar_Item.TabIndex = 2;
            simpleButton_Adicionar_Item.Text = "Adicionar\r\nItem";
            // 
            // simpleButton_Remover_Item
            // 
            simpleButton_Remover_Item.Location = new System.Drawing.Point(97, 2);
            simpleButton_Remover_Item.Name = "simpleButton_Remover_Item";
            simpleButton_Remover_Item.Size = new System.Drawing.Size(91, 32);
            simpleButton_Remover_Item.StyleController = layoutControl1;
            simpleButton_Remover_Item.TabIndex = 3;
            simpleButton_Remover_Item.Text = "Remover\r\nItem";
            // 
            // simpleButton_Detalhar_Item
            // 
            simpleButton_Detalhar_Item.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhar_Item.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhar_Item.ImageOptions.SvgImage");
            simpleButton_Detalhar_Item.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Detalhar_Item.Location = new System.Drawing.Point(192, 2);
            simpleButton_Detalhar_Item.Name = "simpleButton_Detalhar_Item";
            simpleButton_Detalhar_Item.Size = new System.Drawing.Size(91, 32);
            simpleButton_Detalhar_Item.StyleController = layoutControl1;
            simpleButton_Detalhar_Item.TabIndex = 4;
            simpleButton_Detalhar_Item.Text = "Detalhar\r\nItem";
            // 
            // simpleButton_Detalhar_Produto
            // 
            simpleButton_Detalhar_Produto.Enabled = false;
            simpleButton_Detalhar_Produto.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhar_Produto.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhar_Produto.ImageOptions.SvgImage");
            simpleButton_Detalhar_Produto.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Detalhar_Produto.Location = new System.Drawing.Point(287, 2);
            simpleButton_Detalhar_Produto.Name = "simpleButton_Detalhar_Produto";
            simpleButton_Detalhar_Produto.Size = new System.Drawing.Size(91, 32);
            simpleButton_Detalhar_Produto.StyleController = layoutControl1;
            simpleButton_Detalhar_Produto.TabIndex = 5;
            simpleButton_Detalhar_Produto.Text = "Detalhar\r\nProduto";
            // 
            // simpleButton_Mascara_Unidade
            // 
            simpleButton_Mascara_Unidade.Enabled = false;
            simpleButton_Mascara_Unidade.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Mascara_Unidade.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Mascara_Unidade.ImageOptions.SvgImage");
            simpleButton_Mascara_Unidade.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Mascara_Unidade.Location = new System.Drawing.Point(382, 2);
            simpleButton_Mascara_Unidade.Name = "simpleButton_Mascara_Unidade";
            simpleButton_Mascara_Unidade.Size = new System.Drawing.Size(101, 32);
            simpleButton_Mascara_Unidade.StyleController = layoutControl1;
            simpleButton_Mascara_Unidade.TabIndex = 6;
            simpleButton_Mascara_Unidade.Text = "Máscara de\r\nUnidade";
            // 
            // simpleButton_Mascara_Automatica
            // 
            simpleButton_Mascara_Automatica.Enabled = false;
            simpleButton_Mascara_Automatica.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Mascara_Automatica.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Mascara_Automatica.ImageOptions.SvgImage");
            simpleButton_Mascara_Automatica.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Mascara_Automatica.Location = new System.Drawing.Point(487, 2);
            simpleButton_Mascara_Automatica.Name = "simpleButton_Mascara_Automatica";
            simpleButton_Mascara_Automatica.Size = new System.Drawing.Size(96, 32);
            simpleButton_Mascara_Automatica.StyleController = layoutControl1;
            simpleButton_Mascara_Automatica.TabIndex = 7;
            simpleButton_Mascara_Automatica.Text = "Máscara\r\nAutomática";
            // 
            // simpleButton_Item_Referenciado
            // 
            simpleButton_Item_Referenciado.Enabled = false;
            simpleButton_Item_Referenciado.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Item_Referenciado.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Item_Referenciado.ImageOptions.SvgImage");
            simpleButton_Item_Referenciado.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Item_Referenciado.Location = new System.Drawing.Point(587, 2);
            simpleButton_Item_Referenciado.Name = "simpleButton_Item_Referenciado";
            simpleButton_Item_Referenciado.Size = new System.Drawing.Size(101, 32);
            simpleButton_Item_Referenciado.StyleController = layoutControl1;
            simpleButton_Item_Referenciado.TabIndex = 8;
            simpleButton_Item_Referenciado.Text = "Item\r\nReferenciado";
            // 
            // dropDownButton_Avancado
            // 
            dropDownButton_Avancado.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            dropDownButton_Avancado.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("dropDownButton_Avancado.ImageOptions.SvgImage");
            dropDownButton_Avancado.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            dropDownButton_Avancado.Location = new System.Drawing.Point(692, 2);
            dropDownButton_Avancado.Name = "dropDownButton_Avancado";
            dropDownButton_Avancado.Size = new System.Drawing.Size(96, 32);
            dropDownButton_Avancado.StyleController = layoutControl1;
            dropDownButton_Avancado.TabIndex = 9;
            dropDownButton_Avancado.Text = "Avançado";
            // 
            // caltarixOpcoesGridView_Itens
            // 
            caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Itens.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Itens.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Itens.Location = new System.Drawing.Point(825, 2);
            caltarixOpcoesGridView_Itens.Margin = new System.Windows.Forms.Padding(2);
            caltarixOpcoesGridView_Itens.Name = "caltarixOpcoesGridView_Itens";
            caltarixOpcoesGridView_Itens.Size = new System.Drawing.Size(363, 32);
            caltarixOpcoesGridView_Itens.TabIndex = 10;
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(2, 38);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(996, 379);
            gridControl_Itens.TabIndex = 11;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Item, gridColumn_Lotes, gridColumn_Codigo, gridColumn_Produto, gridColumn_Quantidade, gridColumn_Preco_Unitario, gridColumn_Total, gridColumn_CFOP, gridColumn_Pedido_Cliente, gridColumn_Item_Pedido_Cliente, gridColumn_NCM, gridColumn_CST_A, gridColumn_CST_B, gridColumn_CSOSN, gridColumn_Aliquota_ICMS, gridColumn_Reducao_ICMS, gridColumn_Base_ICMS, gridColumn_Valor_ICMS, gridColumn_Aliquota_IPI, gridColumn_Valor_IPI, gridColumn_Aliquota_ISS, gridColumn_Valor_ISS, gridColumn_Aliquota_PIS, gridColumn_Valor_PIS, gridColumn_Aliquota_COFINS, gridColumn_Valor_COFINS, gridColumn_CST_IPI, gridColumn_Enquadramento_IPI, gridColumn_CST_PIS, gridColumn_CST_COFINS, gridColumn_Valor_Aduaneiro, gridColumn_CST_IBSCBS, gridColumn_cClassTrib, gridColumn_Base_IBSCBS, gridColumn_Aliquota_IBS_UF, gridColumn_Valor_IBS_UF, gridColumn_Aliquota_IBS_Municipio, gridColumn_Valor_IBS_Municipio, gridColumn_Aliquota_CBS, gridColumn_Valor_CBS, gridColumn_Base_Comissao, gridColumn_Comissao_1, gridColumn_Comissao_2, gridColumn_Descricao_Tecnica, gridColumn_Imprimir_Descricao_Tecnica, gridColumn_Observacao, gridColumn_Almoxarifado, gridColumn_Inf_Adicional, gridColumn_Categoria, gridColumn_Mascara, gridColumn_Produto_Pkey, gridColumn_Item_Pkey, gridColumn_Mascara_Pkey, gridColumn_Kardex_Pkey });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Item
            // 
            gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item.Caption = "Item";
            gridColumn_Item.FieldName = "GridCol_Item";
            gridColumn_Item.Name = "gridColumn_Item";
            gridColumn_Item.Visible = true;
            gridColumn_Item.VisibleIndex = 0;
            gridColumn_Item.Width = 45;
            // 
            // gridColumn_Lotes
            // 
            gridColumn_Lotes.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Lotes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Lotes.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Lotes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Lotes.Caption = "Lotes";
            gridColumn_Lotes.FieldName = "GridCol_Lotes";
            gridColumn_Lotes.Name = "gridColumn_Lotes";
            gridColumn_Lotes.Visible = true;
            gridColumn_Lotes.VisibleIndex = 1;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "GridCol_Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 2;
            gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            gridColumn_Produto.Caption = "Produto";
            gridColumn_Produto.FieldName = "GridCol_Produto";
            gridColumn_Produto.Name = "gridColumn_Produto";
            gridColumn_Produto.Visible = true;
            gridColumn_Produto.VisibleIndex = 3;
            gridColumn_Produto.Width = 280;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Qtde";
            gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}") });
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 4;
            gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_Preco_Unitario
            // 
            gridColumn_Preco_Unitario.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Preco_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Preco_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Unitario.Caption = "Preço Unitário";
            gridColumn_Preco_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Preco_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Preco_Unitario.FieldName = "GridCol_Preco_Unitario";
            gridColumn_Preco_Unitario.Name = "gridColumn_Preco_Unitario";
            gridColumn_Preco_Unitario.Visible = true;
            gridColumn_Preco_Unitario.VisibleIndex = 5;
            gridColumn_Preco_Unitario.Width = 110;
            // 
            // gridColumn_Total
            // 
            gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.Caption = "Total";
            gridColumn_Total.DisplayFormat.FormatString = "N2";
            gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total.FieldName = "GridCol_Total";
            gridColumn_Total.Name = "gridColumn_Total";
            gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}") });
            gridColumn_Total.Visible = true;
            gridColumn_Total.VisibleIndex = 6;
            gridColumn_Total.Width = 110;
            // 
            // gridColumn_CFOP
            // 
            gridColumn_CFOP.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CFOP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CFOP.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CFOP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CFOP.Caption = "CFOP";
            gridColumn_CFOP.FieldName = "GridCol_CFOP";
            gridColumn_CFOP.Name = "gridColumn_CFOP";
            gridColumn_CFOP.Visible = true;
            gridColumn_CFOP.VisibleIndex = 7;
            gridColumn_CFOP.Width = 60;
            // 
            // gridColumn_Pedido_Cliente
            // 
            gridColumn_Pedido_Cliente.Caption = "Pedido do Cliente";
            gridColumn_Pedido_Cliente.FieldName = "GridCol_Pedido_Cliente";
            gridColumn_Pedido_Cliente.Name = "gridColumn_Pedido_Cliente";
            gridColumn_Pedido_Cliente.Visible = true;
            gridColumn_Pedido_Cliente.VisibleIndex = 8;
            gridColumn_Pedido_Cliente.Width = 130;
            // 
            // gridColumn_Item_Pedido_Cliente
            // 
            gridColumn_Item_Pedido_Cliente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item_Pedido_Cliente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item_Pedido_Cliente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item_Pedido_Cliente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item_Pedido_Cliente.Caption = "Item Ped. Cliente";
            gridColumn_Item_Pedido_Cliente.FieldName = "GridCol_Item_Pedido_Cliente";
            gridColumn_Item_Pedido_Cliente.Name = "gridColumn_Item_Pedido_Cliente";
            gridColumn_Item_Pedido_Cliente.Visible = true;
            gridColumn_Item_Pedido_Cliente.VisibleIndex = 9;
            gridColumn_Item_Pedido_Cliente.Width = 90;
            // 
            // gridColumn_NCM
            // 
            gridColumn_NCM.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_NCM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_NCM.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_NCM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_NCM.Caption = "NCM";
            gridColumn_NCM.FieldName = "GridCol_NCM";
            gridColumn_NCM.Name = "gridColumn_NCM";
            gridColumn_NCM.Visible = true;
            gridColumn_NCM.VisibleIndex = 10;
            gridColumn_NCM.Width = 90;
            // 
            // gridColumn_CST_A
            // 
            gridColumn_CST_A.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_A.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_A.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_A.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_A.Caption = "Origem";
            gridColumn_CST_A.FieldName = "GridCol_CST_A";
            gridColumn_CST_A.Name = "gridColumn_CST_A";
            gridColumn_CST_A.Visible = true;
            gridColumn_CST_A.VisibleIndex = 11;
            gridColumn_CST_A.Width = 55;
            // 
            // gridColumn_CST_B
            // 
            gridColumn_CST_B.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_B.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_B.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_B.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_B.Caption = "CST ICMS";
            gridColumn_CST_B.FieldName = "GridCol_CST_B";
            gridColumn_CST_B.Name = "gridColumn_CST_B";
            gridColumn_CST_B.Visible = true;
            gridColumn_CST_B.VisibleIndex = 12;
            gridColumn_CST_B.Width = 65;
            // 
            // gridColumn_CSOSN
            // 
            gridColumn_CSOSN.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CSOSN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CSOSN.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CSOSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CSOSN.Caption = "CSOSN";
            gridColumn_CSOSN.FieldName = "GridCol_CSOSN";
            gridColumn_CSOSN.Name = "gridColumn_CSOSN";
            gridColumn_CSOSN.Visible = true;
            gridColumn_CSOSN.VisibleIndex = 13;
            gridColumn_CSOSN.Width = 60;
            // 
            // gridColumn_Aliquota_ICMS
            // 
            gridColumn_Aliquota_ICMS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_ICMS.Caption = "% ICMS";
            gridColumn_Aliquota_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_ICMS.FieldName = "GridCol_Aliquota_ICMS";
            gridColumn_Aliquota_ICMS.Name = "gridColumn_Aliquota_ICMS";
            gridColumn_Aliquota_ICMS.Visible = true;
            gridColumn_Aliquota_ICMS.VisibleIndex = 14;
            gridColumn_Aliquota_ICMS.Width = 70;
            // 
            // gridColumn_Reducao_ICMS
            // 
            gridColumn_Reducao_ICMS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Reducao_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Reducao_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Reducao_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Reducao_ICMS.Caption = "% Red. ICMS";
            gridColumn_Reducao_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Reducao_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Reducao_ICMS.FieldName = "GridCol_Reducao_ICMS";
            gridColumn_Reducao_ICMS.Name = "gridColumn_Reducao_ICMS";
            gridColumn_Reducao_ICMS.Visible = true;
            gridColumn_Reducao_ICMS.VisibleIndex = 15;
            gridColumn_Reducao_ICMS.Width = 80;
            // 
            // gridColumn_Base_ICMS
            // 
            gridColumn_Base_ICMS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Base_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Base_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_ICMS.Caption = "Base ICMS";
            gridColumn_Base_ICMS.DisplayFormat.FormatString = "N2";
            gridColumn_Base_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Base_ICMS.FieldName = "GridCol_Base_ICMS";
            gridColumn_Base_ICMS.Name = "gridColumn_Base_ICMS";
            gridColumn_Base_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS", "{0:N2}") });
            gridColumn_Base_ICMS.Visible = true;
            gridColumn_Base_ICMS.VisibleIndex = 16;
            gridColumn_Base_ICMS.Width = 100;
            // 
            // gridColumn_Valor_ICMS
            // 
            gridColumn_Valor_ICMS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_ICMS.Caption = "Valor ICMS";
            gridColumn_Valor_ICMS.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_ICMS.FieldName = "GridCol_Valor_ICMS";
            gridColumn_Valor_ICMS.Name = "gridColumn_Valor_ICMS";
            gridColumn_Valor_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS", "{0:N2}") });
            gridColumn_Valor_ICMS.Visible = true;
            gridColumn_Valor_ICMS.VisibleIndex = 17;
            gridColumn_Valor_ICMS.Width = 100;
            // 
            // gridColumn_Aliquota_IPI
            // 
            gridColumn_Aliquota_IPI.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IPI.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IPI.Caption = "% IPI";
            gridColumn_Aliquota_IPI.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_IPI.FieldName = "GridCol_Aliquota_IPI";
            gridColumn_Aliquota_IPI.Name = "gridColumn_Aliquota_IPI";
            gridColumn_Aliquota_IPI.Visible = true;
            gridColumn_Aliquota_IPI.VisibleIndex = 18;
            gridColumn_Aliquota_IPI.Width = 65;
            // 
            // gridColumn_Valor_IPI
            // 
            gridColumn_Valor_IPI.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IPI.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IPI.Caption = "Valor IPI";
            gridColumn_Valor_IPI.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_IPI.FieldName = "GridCol_Valor_IPI";
            gridColumn_Valor_IPI.Name = "gridColumn_Valor_IPI";
            gridColumn_Valor_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IPI", "{0:N2}") });
            gridColumn_Valor_IPI.Visible = true;
            gridColumn_Valor_IPI.VisibleIndex = 19;
            gridColumn_Valor_IPI.Width = 100;
            // 
            // gridColumn_Aliquota_ISS
            // 
            gridColumn_Aliquota_ISS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_ISS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_ISS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_ISS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_ISS.Caption = "% ISS";
            gridColumn_Aliquota_ISS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_ISS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_ISS.FieldName = "GridCol_Aliquota_ISS";
            gridColumn_Aliquota_ISS.Name = "gridColumn_Aliquota_ISS";
            gridColumn_Aliquota_ISS.Visible = true;
            gridColumn_Aliquota_ISS.VisibleIndex = 20;
            gridColumn_Aliquota_ISS.Width = 65;
            // 
            // gridColumn_Valor_ISS
            // 
            gridColumn_Valor_ISS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_ISS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_ISS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_ISS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_ISS.Caption = "Valor ISS";
            gridColumn_Valor_ISS.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_ISS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_ISS.FieldName = "GridCol_Valor_ISS";
            gridColumn_Valor_ISS.Name = "gridColumn_Valor_ISS";
            gridColumn_Valor_ISS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ISS", "{0:N2}") });
            gridColumn_Valor_ISS.Visible = true;
            gridColumn_Valor_ISS.VisibleIndex = 21;
            gridColumn_Valor_ISS.Width = 100;
            // 
            // gridColumn_Aliquota_PIS
            // 
            gridColumn_Aliquota_PIS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_PIS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_PIS.Caption = "% PIS";
            gridColumn_Aliquota_PIS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_PIS.FieldName = "GridCol_Aliquota_PIS";
            gridColumn_Aliquota_PIS.Name = "gridColumn_Aliquota_PIS";
            gridColumn_Aliquota_PIS.Visible = true;
            gridColumn_Aliquota_PIS.VisibleIndex = 22;
            gridColumn_Aliquota_PIS.Width = 65;
            // 
            // gridColumn_Valor_PIS
            // 
            gridColumn_Valor_PIS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_PIS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_PIS.Caption = "Valor PIS";
            gridColumn_Valor_PIS.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_PIS.FieldName = "GridCol_Valor_PIS";
            gridColumn_Valor_PIS.Name = "gridColumn_Valor_PIS";
            gridColumn_Valor_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_PIS", "{0:N2}") });
            gridColumn_Valor_PIS.Visible = true;
            gridColumn_Valor_PIS.VisibleIndex = 23;
            gridColumn_Valor_PIS.Width = 100;
            // 
            // gridColumn_Aliquota_COFINS
            // 
            gridColumn_Aliquota_COFINS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_COFINS.Caption = "% COFINS";
            gridColumn_Aliquota_COFINS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_COFINS.FieldName = "GridCol_Aliquota_COFINS";
            gridColumn_Aliquota_COFINS.Name = "gridColumn_Aliquota_COFINS";
            gridColumn_Aliquota_COFINS.Visible = true;
            gridColumn_Aliquota_COFINS.VisibleIndex = 24;
            // 
            // gridColumn_Valor_COFINS
            // 
            gridColumn_Valor_COFINS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_COFINS.Caption = "Valor COFINS";
            gridColumn_Valor_COFINS.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_COFINS.FieldName = "GridCol_Valor_COFINS";
            gridColumn_Valor_COFINS.Name = "gridColumn_Valor_COFINS";
            gridColumn_Valor_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_COFINS", "{0:N2}") });
            gridColumn_Valor_COFINS.Visible = true;
            gridColumn_Valor_COFINS.VisibleIndex = 25;
            gridColumn_Valor_COFINS.Width = 100;
            // 
            // gridColumn_CST_IPI
            // 
            gridColumn_CST_IPI.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_IPI.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_IPI.Caption = "CST IPI";
            gridColumn_CST_IPI.FieldName = "GridCol_CST_IPI";
            gridColumn_CST_IPI.Name = "gridColumn_CST_IPI";
            gridColumn_CST_IPI.Visible = true;
            gridColumn_CST_IPI.VisibleIndex = 26;
            gridColumn_CST_IPI.Width = 60;
            // 
            // gridColumn_Enquadramento_IPI
            // 
            gridColumn_Enquadramento_IPI.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enquadramento_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enquadramento_IPI.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enquadramento_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enquadramento_IPI.Caption = "Enquadr. IPI";
            gridColumn_Enquadramento_IPI.FieldName = "GridCol_Enquadramento_IPI";
            gridColumn_Enquadramento_IPI.Name = "gridColumn_Enquadramento_IPI";
            gridColumn_Enquadramento_IPI.Visible = true;
            gridColumn_Enquadramento_IPI.VisibleIndex = 27;
            gridColumn_Enquadramento_IPI.Width = 80;
            // 
            // gridColumn_CST_PIS
            // 
            gridColumn_CST_PIS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_PIS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_PIS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_PIS.Caption = "CST PIS";
            gridColumn_CST_PIS.FieldName = "GridCol_CST_PIS";
            gridColumn_CST_PIS.Name = "gridColumn_CST_PIS";
            gridColumn_CST_PIS.Visible = true;
            gridColumn_CST_PIS.VisibleIndex = 28;
            gridColumn_CST_PIS.Width = 60;
            // 
            // gridColumn_CST_COFINS
            // 
            gridColumn_CST_COFINS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_COFINS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_COFINS.Caption = "CST COFINS";
            gridColumn_CST_COFINS.FieldName = "GridCol_CST_COFINS";
            gridColumn_CST_COFINS.Name = "gridColumn_CST_COFINS";
            gridColumn_CST_COFINS.Visible = true;
            gridColumn_CST_COFINS.VisibleIndex = 29;
            // 
            // gridColumn_Valor_Aduaneiro
            // 
            gridColumn_Valor_Aduaneiro.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Aduaneiro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Aduaneiro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Aduaneiro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Aduaneiro.Caption = "Valor Aduaneiro (II)";
            gridColumn_Valor_Aduaneiro.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_Aduaneiro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Aduaneiro.FieldName = "GridCol_Valor_Aduaneiro";
            gridColumn_Valor_Aduaneiro.Name = "gridColumn_Valor_Aduaneiro";
            gridColumn_Valor_Aduaneiro.Visible = true;
            gridColumn_Valor_Aduaneiro.VisibleIndex = 30;
            gridColumn_Valor_Aduaneiro.Width = 120;
            // 
            // gridColumn_CST_IBSCBS
            // 
            gridColumn_CST_IBSCBS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CST_IBSCBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_IBSCBS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CST_IBSCBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CST_IBSCBS.Caption = "CST IBS/CBS";
            gridColumn_CST_IBSCBS.FieldName = "GridCol_CST_IBSCBS";
            gridColumn_CST_IBSCBS.Name = "gridColumn_CST_IBSCBS";
            gridColumn_CST_IBSCBS.Visible = true;
            gridColumn_CST_IBSCBS.VisibleIndex = 31;
            gridColumn_CST_IBSCBS.Width = 80;
            // 
            // gridColumn_cClassTrib
            // 
            gridColumn_cClassTrib.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_cClassTrib.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_cClassTrib.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_cClassTrib.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_cClassTrib.Caption = "cClassTrib";
            gridColumn_cClassTrib.FieldName = "GridCol_cClassTrib";
            gridColumn_cClassTrib.Name = "gridColumn_cClassTrib";
            gridColumn_cClassTrib.Visible = true;
            gridColumn_cClassTrib.VisibleIndex = 32;
            gridColumn_cClassTrib.Width = 80;
            // 
            // gridColumn_Base_IBSCBS
            // 
            gridColumn_Base_IBSCBS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Base_IBSCBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_IBSCBS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Base_IBSCBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_IBSCBS.Caption = "Base IBS/CBS";
            gridColumn_Base_IBSCBS.DisplayFormat.FormatString = "N2";
            gridColumn_Base_IBSCBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Base_IBSCBS.FieldName = "GridCol_Base_IBSCBS";
            gridColumn_Base_IBSCBS.Name = "gridColumn_Base_IBSCBS";
            gridColumn_Base_IBSCBS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_IBSCBS", "{0:N2}") });
            gridColumn_Base_IBSCBS.Visible = true;
            gridColumn_Base_IBSCBS.VisibleIndex = 33;
            gridColumn_Base_IBSCBS.Width = 100;
            // 
            // gridColumn_Aliquota_IBS_UF
            // 
            gridColumn_Aliquota_IBS_UF.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_IBS_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IBS_UF.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_IBS_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IBS_UF.Caption = "% IBS UF";
            gridColumn_Aliquota_IBS_UF.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_IBS_UF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_IBS_UF.FieldName = "GridCol_Aliquota_IBS_UF";
            gridColumn_Aliquota_IBS_UF.Name = "gridColumn_Aliquota_IBS_UF";
            gridColumn_Aliquota_IBS_UF.Visible = true;
            gridColumn_Aliquota_IBS_UF.VisibleIndex = 34;
            gridColumn_Aliquota_IBS_UF.Width = 70;
            // 
            // gridColumn_Valor_IBS_UF
            // 
            gridColumn_Valor_IBS_UF.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_IBS_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IBS_UF.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_IBS_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IBS_UF.Caption = "Valor IBS UF";
            gridColumn_Valor_IBS_UF.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_IBS_UF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_IBS_UF.FieldName = "GridCol_Valor_IBS_UF";
            gridColumn_Valor_IBS_UF.Name = "gridColumn_Valor_IBS_UF";
            gridColumn_Valor_IBS_UF.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IBS_UF", "{0:N2}") });
            gridColumn_Valor_IBS_UF.Visible = true;
            gridColumn_Valor_IBS_UF.VisibleIndex = 35;
            gridColumn_Valor_IBS_UF.Width = 100;
            // 
            // gridColumn_Aliquota_IBS_Municipio
            // 
            gridColumn_Aliquota_IBS_Municipio.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_IBS_Municipio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IBS_Municipio.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_IBS_Municipio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_IBS_Municipio.Caption = "% IBS Mun.";
            gridColumn_Aliquota_IBS_Municipio.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_IBS_Municipio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_IBS_Municipio.FieldName = "GridCol_Aliquota_IBS_Municipio";
            gridColumn_Aliquota_IBS_Municipio.Name = "gridColumn_Aliquota_IBS_Municipio";
            gridColumn_Aliquota_IBS_Municipio.Visible = true;
            gridColumn_Aliquota_IBS_Municipio.VisibleIndex = 36;
            // 
            // gridColumn_Valor_IBS_Municipio
            // 
            gridColumn_Valor_IBS_Municipio.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_IBS_Municipio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IBS_Municipio.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_IBS_Municipio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_IBS_Municipio.Caption = "Valor IBS Mun.";
            gridColumn_Valor_IBS_Municipio.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_IBS_Municipio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_IBS_Municipio.FieldName = "GridCol_Valor_IBS_Municipio";
            gridColumn_Valor_IBS_Municipio.Name = "gridColumn_Valor_IBS_Municipio";
            gridColumn_Valor_IBS_Municipio.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IBS_Municipio", "{0:N2}") });
            gridColumn_Valor_IBS_Municipio.Visible = true;
            gridColumn_Valor_IBS_Municipio.VisibleIndex = 37;
            gridColumn_Valor_IBS_Municipio.Width = 100;
            // 
            // gridColumn_Aliquota_CBS
            // 
            gridColumn_Aliquota_CBS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aliquota_CBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_CBS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aliquota_CBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Aliquota_CBS.Caption = "% CBS";
            gridColumn_Aliquota_CBS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Aliquota_CBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aliquota_CBS.FieldName = "GridCol_Aliquota_CBS";
            gridColumn_Aliquota_CBS.Name = "gridColumn_Aliquota_CBS";
            gridColumn_Aliquota_CBS.Visible = true;
            gridColumn_Aliquota_CBS.VisibleIndex = 38;
            gridColumn_Aliquota_CBS.Width = 65;
            // 
            // gridColumn_Valor_CBS
            // 
            gridColumn_Valor_CBS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_CBS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_CBS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_CBS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_CBS.Caption = "Valor CBS";
            gridColumn_Valor_CBS.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_CBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_CBS.FieldName = "GridCol_Valor_CBS";
            gridColumn_Valor_CBS.Name = "gridColumn_Valor_CBS";
            gridColumn_Valor_CBS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_CBS", "{0:N2}") });
            gridColumn_Valor_CBS.Visible = true;
            gridColumn_Valor_CBS.VisibleIndex = 39;
            gridColumn_Valor_CBS.Width = 100;
            // 
            // gridColumn_Base_Comissao
            // 
            gridColumn_Base_Comissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Base_Comissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_Comissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Base_Comissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Base_Comissao.Caption = "% Base Comissão";
            gridColumn_Base_Comissao.DisplayFormat.FormatString = "N2";
            gridColumn_Base_Comissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Base_Comissao.FieldName = "GridCol_Base_Comissao";
            gridColumn_Base_Comissao.Name = "gridColumn_Base_Comissao";
            gridColumn_Base_Comissao.Visible = true;
            gridColumn_Base_Comissao.VisibleIndex = 40;
            gridColumn_Base_Comissao.Width = 100;
            // 
            // gridColumn_Comissao_1
            // 
            gridColumn_Comissao_1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Comissao_1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Comissao_1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Comissao_1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Comissao_1.Caption = "% Comissão 1";
            gridColumn_Comissao_1.DisplayFormat.FormatString = "N2";
            gridColumn_Comissao_1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Comissao_1.FieldName = "GridCol_Comissao_1";
            gridColumn_Comissao_1.Name = "gridColumn_Comissao_1";
            gridColumn_Comissao_1.Visible = true;
            gridColumn_Comissao_1.VisibleIndex = 41;
            gridColumn_Comissao_1.Width = 90;
            // 
            // gridColumn_Comissao_2
            // 
            gridColumn_Comissao_2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Comissao_2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Comissao_2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Comissao_2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Comissao_2.Caption = "% Comissão 2";
            gridColumn_Comissao_2.DisplayFormat.FormatString = "N2";
            gridColumn_Comissao_2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Comissao_2.FieldName = "GridCol_Comissao_2";
            gridColumn_Comissao_2.Name = "gridColumn_Comissao_2";
            gridColumn_Comissao_2.Visible = true;
            gridColumn_Comissao_2.VisibleIndex = 42;
            gridColumn_Comissao_2.Width = 90;
            // 
            // gridColumn_Descricao_Tecnica
            // 
            gridColumn_Descricao_Tecnica.Caption = "Descrição Técnica";
            gridColumn_Descricao_Tecnica.FieldName = "GridCol_Descricao_Tecnica";
            gridColumn_Descricao_Tecnica.Name = "gridColumn_Descricao_Tecnica";
            gridColumn_Descricao_Tecnica.Visible = true;
            gridColumn_Descricao_Tecnica.VisibleIndex = 43;
            gridColumn_Descricao_Tecnica.Width = 200;
            // 
            // gridColumn_Imprimir_Descricao_Tecnica
            // 
            gridColumn_Imprimir_Descricao_Tecnica.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Imprimir_Descricao_Tecnica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Imprimir_Descricao_Tecnica.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Imprimir_Descricao_Tecnica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Imprimir_Descricao_Tecnica.Caption = "Imprime Desc. Técnica";
            gridColumn_Imprimir_Descricao_Tecnica.FieldName = "GridCol_Imprimir_Descricao_Tecnica";
            gridColumn_Imprimir_Descricao_Tecnica.Name = "gridColumn_Imprimir_Descricao_Tecnica";
            gridColumn_Imprimir_Descricao_Tecnica.Visible = true;
            gridColumn_Imprimir_Descricao_Tecnica.VisibleIndex = 44;
            gridColumn_Imprimir_Descricao_Tecnica.Width = 120;
            // 
            // gridColumn_Observacao
            // 
            gridColumn_Observacao.Caption = "Observação do Item";
            gridColumn_Observacao.FieldName = "GridCol_Observacao";
            gridColumn_Observacao.Name = "gridColumn_Observacao";
            gridColumn_Observacao.Visible = true;
            gridColumn_Observacao.VisibleIndex = 45;
            gridColumn_Observacao.Width = 200;
            // 
            // gridColumn_Almoxarifado
            // 
            gridColumn_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Almoxarifado.FieldName = "GridCol_Almoxarifado";
            gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            gridColumn_Almoxarifado.Visible = true;
            gridColumn_Almoxarifado.VisibleIndex = 46;
            gridColumn_Almoxarifado.Width = 150;
            // 
            // gridColumn_Inf_Adicional
            // 
            gridColumn_Inf_Adicional.Caption = "Informação Adicional (infAdProd)";
            gridColumn_Inf_Adicional.FieldName = "GridCol_Inf_Adicional";
            gridColumn_Inf_Adicional.Name = "gridColumn_Inf_Adicional";
            gridColumn_Inf_Adicional.Width = 300;
            // 
            // gridColumn_Categoria
            // 
            gridColumn_Categoria.Caption = "Categoria";
            gridColumn_Categoria.FieldName = "GridCol_Categoria";
            gridColumn_Categoria.Name = "gridColumn_Categoria";
            gridColumn_Categoria.Width = 90;
            // 
            // gridColumn_Mascara
            // 
            gridColumn_Mascara.Caption = "Máscara";
            gridColumn_Mascara.FieldName = "GridCol_Mascara";
            gridColumn_Mascara.Name = "gridColumn_Mascara";
            gridColumn_Mascara.Width = 60;
            // 
            // gridColumn_Produto_Pkey
            // 
            gridColumn_Produto_Pkey.Caption = "Produto (chave)";
            gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            gridColumn_Produto_Pkey.Width = 90;
            // 
            // gridColumn_Item_Pkey
            // 
            gridColumn_Item_Pkey.Caption = "Item (chave)";
            gridColumn_Item_Pkey.FieldName = "GridCol_Item_Pkey";
            gridColumn_Item_Pkey.Name = "gridColumn_Item_Pkey";
            gridColumn_Item_Pkey.Width = 90;
            // 
            // gridColumn_Mascara_Pkey
            // 
            gridColumn_Mascara_Pkey.Caption = "Máscara (chave)";
            gridColumn_Mascara_Pkey.FieldName = "GridCol_Mascara_Pkey";
            gridColumn_Mascara_Pkey.Name = "gridColumn_Mascara_Pkey";
            gridColumn_Mascara_Pkey.Width = 90;
            // 
            // gridColumn_Kardex_Pkey
            // 
            gridColumn_Kardex_Pkey.Caption = "Kardex (chave)";
            gridColumn_Kardex_Pkey.FieldName = "GridCol_Kardex_Pkey";
            gridColumn_Kardex_Pkey.Name = "gridColumn_Kardex_Pkey";
            gridColumn_Kardex_Pkey.Width = 90;
            // 
            // labelControl_Legenda_Ficha_Tecnica
            // 
            labelControl_Legenda_Ficha_Tecnica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Legenda_Ficha_Tecnica.Location = new System.Drawing.Point(2, 421);
            labelControl_Legenda_Ficha_Tecnica.Name = "labelControl_Legenda_Ficha_Tecnica";
            labelControl_Legenda_Ficha_Tecnica.Size = new System.Drawing.Size(216, 13);
            labelControl_Legenda_Ficha_Tecnica.StyleController = layoutControl1;
            labelControl_Legenda_Ficha_Tecnica.TabIndex = 12;
            labelControl_Legenda_Ficha_Tecnica.Text = " Produto com Ficha Técnica";
            // 
            // labelControl_Legenda_Descartavel
            // 
            labelControl_Legenda_Descartavel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Legenda_Descartavel.Location = new System.Drawing.Point(222, 421);
            labelControl_Legenda_Descartavel.Name = "labelControl_Legenda_Descartavel";
            labelControl_Legenda_Descartavel.Size = new System.Drawing.Size(216, 13);
            labelControl_Legenda_Descartavel.StyleController = layoutControl1;
            labelControl_Legenda_Descartavel.TabIndex = 13;
            labelControl_Legenda_Descartavel.Text = " Produto Descartável";
            // 
            // labelControl_Legenda_Inativo
            // 
            labelControl_Legenda_Inativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Legenda_Inativo.Location = new System.Drawing.Point(442, 421);
            labelControl_Legenda_Inativo.Name = "labelControl_Legenda_Inativo";
            labelControl_Legenda_Inativo.Size = new System.Drawing.Size(216, 13);
            labelControl_Legenda_Inativo.StyleController = layoutControl1;
            labelControl_Legenda_Inativo.TabIndex = 14;
            labelControl_Legenda_Inativo.Text = " Produto Inativo";
            // 
            // labelControl_Legenda_Mascara
            // 
            labelControl_Legenda_Mascara.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Legenda_Mascara.Location = new System.Drawing.Point(662, 421);
            labelControl_Legenda_Mascara.Name = "labelControl_Legenda_Mascara";
            labelControl_Legenda_Mascara.Size = new System.Drawing.Size(216, 13);
            labelControl_Legenda_Mascara.StyleController = layoutControl1;
            labelControl_Legenda_Mascara.TabIndex = 15;
            labelControl_Legenda_Mascara.Text = " Produto com Máscara";
            // 
            // textEdit_Quantidade_Itens
            // 
            textEdit_Quantidade_Itens.Location = new System.Drawing.Point(153, 438);
            textEdit_Quantidade_Itens.Name = "textEdit_Quantidade_Itens";
            textEdit_Quantidade_Itens.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Quantidade_Itens.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Quantidade_Itens.Properties.ReadOnly = true;
            textEdit_Quantidade_Itens.Size = new System.Drawing.Size(50, 20);
            textEdit_Quantidade_Itens.StyleController = layoutControl1;
            textEdit_Quantidade_Itens.TabIndex = 16;
            textEdit_Quantidade_Itens.TabStop = false;
            // 
            // textEdit_Total_Descartaveis
            // 
            textEdit_Total_Descartaveis.Location = new System.Drawing.Point(358, 438);
            textEdit_Total_Descartaveis.Name = "textEdit_Total_Descartaveis";
            textEdit_Total_Descartaveis.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Descartaveis.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Descartaveis.Properties.ReadOnly = true;
            textEdit_Total_Descartaveis.Size = new System.Drawing.Size(123, 20);
            textEdit_Total_Descartaveis.StyleController = layoutControl1;
            textEdit_Total_Descartaveis.TabIndex = 17;
            textEdit_Total_Descartaveis.TabStop = false;
            // 
            // textEdit_Total_Produtos
            // 
            textEdit_Total_Produtos.Location = new System.Drawing.Point(636, 438);
            textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Produtos.Properties.ReadOnly = true;
            textEdit_Total_Produtos.Size = new System.Drawing.Size(103, 20);
            textEdit_Total_Produtos.StyleController = layoutControl1;
            textEdit_Total_Produtos.TabIndex = 18;
            textEdit_Total_Produtos.TabStop = false;
            // 
            // textEdit_Total_Servicos
            // 
            textEdit_Total_Servicos.Location = new System.Drawing.Point(894, 438);
            textEdit_Total_Servicos.Name = "textEdit_Total_Servicos";
            textEdit_Total_Servicos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Servicos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Servicos.Properties.ReadOnly = true;
            textEdit_Total_Servicos.Size = new System.Drawing.Size(104, 20);
            textEdit_Total_Servicos.StyleController = layoutControl1;
            textEdit_Total_Servicos.TabIndex = 19;
            textEdit_Total_Servicos.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Adicionar_Item, layoutControlItem_Remover_Item, layoutControlItem_Detalhar_Item, layoutControlItem_Detalhar_Produto, layoutControlItem_Mascara_Unidade, layoutControlItem_Mascara_Automatica, layoutControlItem_Item_Referenciado, layoutControlItem_Avancado, emptySpaceItem_Opcoes, layoutControlItem_Opcoes, layoutControlItem_Itens, layoutControlItem_Legenda_Ficha_Tecnica, layoutControlItem_Legenda_Descartavel, layoutControlItem_Legenda_Inativo, layoutControlItem_Legenda_Mascara, emptySpaceItem_Legenda, layoutControlItem_Quantidade_Itens, layoutControlItem_Total_Descartaveis, layoutControlItem_Total_Produtos, layoutControlItem_Total_Servicos });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1000, 460);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Adicionar_Item
            // 
            layoutControlItem_Adicionar_Item.Control = simpleButton_Adicionar_Item;
            layoutControlItem_Adicionar_Item.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Adicionar_Item.MaxSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Adicionar_Item.MinSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Adicionar_Item.Name = "layoutControlItem_Adicionar_Item";
            layoutControlItem_Adicionar_Item.Size = new System.Drawing.Size(95, 36);
            layoutControlItem_Adicionar_Item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Adicionar_Item.TextVisible = false;
            // 
            // layoutControlItem_Remover_Item
            // 
            layoutControlItem_Remover_Item.Control = simpleButton_Remover_Item;
            layoutControlItem_Remover_Item.Location = new System.Drawing.Point(95, 0);
            layoutControlItem_Remover_Item.MaxSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Remover_Item.MinSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Remover_Item.Name = "layoutControlItem_Remover_Item";
            layoutControlItem_Remover_Item.Size = new System.Drawing.Size(95, 36);
            layoutControlItem_Remover_Item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Remover_Item.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Item
            // 
            layoutControlItem_Detalhar_Item.Control = simpleButton_Detalhar_Item;
            layoutControlItem_Detalhar_Item.Location = new System.Drawing.Point(190, 0);
            layoutControlItem_Detalhar_Item.MaxSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Item.MinSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Item.Name = "layoutControlItem_Detalhar_Item";
            layoutControlItem_Detalhar_Item.Size = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Detalhar_Item.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Produto
            // 
            layoutControlItem_Detalhar_Produto.Control = simpleButton_Detalhar_Produto;
            layoutControlItem_Detalhar_Produto.Location = new System.Drawing.Point(285, 0);
            layoutControlItem_Detalhar_Produto.MaxSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Produto.MinSize = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Produto.Name = "layoutControlItem_Detalhar_Produto";
            layoutControlItem_Detalhar_Produto.Size = new System.Drawing.Size(95, 36);
            layoutControlItem_Detalhar_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Detalhar_Produto.TextVisible = false;
            // 
            // layoutControlItem_Mascara_Unidade
            // 
            layoutControlItem_Mascara_Unidade.Control = simpleButton_Mascara_Unidade;
            layoutControlItem_Mascara_Unidade.Location = new System.Drawing.Point(380, 0);
            layoutControlItem_Mascara_Unidade.MaxSize = new System.Drawing.Size(105, 36);
            layoutControlItem_Mascara_Unidade.MinSize = new System.Drawing.Size(105, 36);
            layoutControlItem_Mascara_Unidade.Name = "layoutControlItem_Mascara_Unidade";
            layoutControlItem_Mascara_Unidade.Size = new System.Drawing.Size(105, 36);
            layoutControlItem_Mascara_Unidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Mascara_Unidade.TextVisible = false;
            // 
            // layoutControlItem_Mascara_Automatica
            // 
            layoutControlItem_Mascara_Automatica.Control = simpleButton_Mascara_Automatica;
            layoutControlItem_Mascara_Automatica.Location = new System.Drawing.Point(485, 0);
            layoutControlItem_Mascara_Automatica.MaxSize = new System.Drawing.Size(100, 36);
            layoutControlItem_Mascara_Automatica.MinSize = new System.Drawing.Size(100, 36);
            layoutControlItem_Mascara_Automatica.Name = "layoutControlItem_Mascara_Automatica";
            layoutControlItem_Mascara_Automatica.Size = new System.Drawing.Size(100, 36);
            layoutControlItem_Mascara_Automatica.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Mascara_Automatica.TextVisible = false;
            // 
            // layoutControlItem_Item_Referenciado
            // 
            layoutControlItem_Item_Referenciado.Control = simpleButton_Item_Referenciado;
            layoutControlItem_Item_Referenciado.Location = new System.Drawing.Point(585, 0);
            layoutControlItem_Item_Referenciado.MaxSize = new System.Drawing.Size(105, 36);
            layoutControlItem_Item_Referenciado.MinSize = new System.Drawing.Size(105, 36);
            layoutControlItem_Item_Referenciado.Name = "layoutControlItem_Item_Referenciado";
            layoutControlItem_Item_Referenciado.Size = new System.Drawing.Size(105, 36);
            layoutControlItem_Item_Referenciado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Item_Referenciado.TextVisible = false;
            // 
            // layoutControlItem_Avancado
            // 
            layoutControlItem_Avancado.Control = dropDownButton_Avancado;
            layoutControlItem_Avancado.Location = new System.Drawing.Point(690, 0);
            layoutControlItem_Avancado.MaxSize = new System.Drawing.Size(100, 36);
            layoutControlItem_Avancado.MinSize = new System.Drawing.Size(100, 36);
            layoutControlItem_Avancado.Name = "layoutControlItem_Avancado";
            layoutControlItem_Avancado.Size = new System.Drawing.Size(100, 36);
            layoutControlItem_Avancado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Avancado.TextVisible = false;
            // 
            // emptySpaceItem_Opcoes
            // 
            emptySpaceItem_Opcoes.Location = new System.Drawing.Point(790, 0);
            emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
            emptySpaceItem_Opcoes.Size = new System.Drawing.Size(33, 36);
            // 
            // layoutControlItem_Opcoes
            // 
            layoutControlItem_Opcoes.Control = caltarixOpcoesGridView_Itens;
            layoutControlItem_Opcoes.Location = new System.Drawing.Point(823, 0);
            layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(367, 36);
            layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(367, 36);
            layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            layoutControlItem_Opcoes.Size = new System.Drawing.Size(367, 36);
            layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Opcoes.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new System.Drawing.Point(0, 36);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new System.Drawing.Size(1000, 383);
            layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Ficha_Tecnica
            // 
            layoutControlItem_Legenda_Ficha_Tecnica.Control = labelControl_Legenda_Ficha_Tecnica;
            layoutControlItem_Legenda_Ficha_Tecnica.Location = new System.Drawing.Point(0, 419);
            layoutControlItem_Legenda_Ficha_Tecnica.Name = "layoutControlItem_Legenda_Ficha_Tecnica";
            layoutControlItem_Legenda_Ficha_Tecnica.Size = new System.Drawing.Size(220, 17);
            layoutControlItem_Legenda_Ficha_Tecnica.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Descartavel
            // 
            layoutControlItem_Legenda_Descartavel.Control = labelControl_Legenda_Descartavel;
            layoutControlItem_Legenda_Descartavel.Location = new System.Drawing.Point(220, 419);
            layoutControlItem_Legenda_Descartavel.Name = "layoutControlItem_Legenda_Descartavel";
            layoutControlItem_Legenda_Descartavel.Size = new System.Drawing.Size(220, 17);
            layoutControlItem_Legenda_Descartavel.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Inativo
            // 
            layoutControlItem_Legenda_Inativo.Control = labelControl_Legenda_Inativo;
            layoutControlItem_Legenda_Inativo.Location = new System.Drawing.Point(440, 419);
            layoutControlItem_Legenda_Inativo.Name = "layoutControlItem_Legenda_Inativo";
            layoutControlItem_Legenda_Inativo.Size = new System.Drawing.Size(220, 17);
            layoutControlItem_Legenda_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Legenda_Mascara
            // 
            layoutControlItem_Legenda_Mascara.Control = labelControl_Legenda_Mascara;
            layoutControlItem_Legenda_Mascara.Location = new System.Drawing.Point(660, 419);
            layoutControlItem_Legenda_Mascara.Name = "layoutControlItem_Legenda_Mascara";
            layoutControlItem_Legenda_Mascara.Size = new System.Drawing.Size(220, 17);
            layoutControlItem_Legenda_Mascara.TextVisible = false;
            // 
            // emptySpaceItem_Legenda
            // 
            emptySpaceItem_Legenda.Location = new System.Drawing.Point(880, 419);
            emptySpaceItem_Legenda.Name = "emptySpaceItem_Legenda";
            emptySpaceItem_Legenda.Size = new System.Drawing.Size(120, 17);
            // 
            // layoutControlItem_Quantidade_Itens
            // 
            layoutControlItem_Quantidade_Itens.Control = textEdit_Quantidade_Itens;
            layoutControlItem_Quantidade_Itens.Location = new System.Drawing.Point(0, 436);
            layoutControlItem_Quantidade_Itens.Name = "layoutControlItem_Quantidade_Itens";
            layoutControlItem_Quantidade_Itens.Size = new System.Drawing.Size(205, 24);
            layoutControlItem_Quantidade_Itens.Text = "Nº de Itens:";
            layoutControlItem_Quantidade_Itens.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem_Total_Descartaveis
            // 
            layoutControlItem_Total_Descartaveis.Control = textEdit_Total_Descartaveis;
            layoutControlItem_Total_Descartaveis.Location = new System.Drawing.Point(205, 436);
            layoutControlItem_Total_Descartaveis.Name = "layoutControlItem_Total_Descartaveis";
            layoutControlItem_Total_Descartaveis.Size = new System.Drawing.Size(278, 24);
            layoutControlItem_Total_Descartaveis.Text = "Total Produtos Descartáveis:";
            layoutControlItem_Total_Descartaveis.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem_Total_Produtos
            // 
            layoutControlItem_Total_Produtos.Control = textEdit_Total_Produtos;
            layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(483, 436);
            layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(258, 24);
            layoutControlItem_Total_Produtos.Text = "Total Produtos:";
            layoutControlItem_Total_Produtos.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem_Total_Servicos
            // 
            layoutControlItem_Total_Servicos.Control = textEdit_Total_Servicos;
            layoutControlItem_Total_Servicos.Location = new System.Drawing.Point(741, 436);
            layoutControlItem_Total_Servicos.Name = "layoutControlItem_Total_Servicos";
            layoutControlItem_Total_Servicos.Size = new System.Drawing.Size(259, 24);
            layoutControlItem_Total_Servicos.Text = "Total Serviços:";
            layoutControlItem_Total_Servicos.TextSize = new System.Drawing.Size(139, 13);
            // 
            // uscNota_Fiscal_Propria_Itens_Grid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Itens_Grid";
            Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Quantidade_Itens.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Descartaveis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Produtos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Servicos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar_Item).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover_Item).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Item).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Produto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mascara_Unidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mascara_Automatica).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Item_Referenciado).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Avancado).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Ficha_Tecnica).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Descartavel).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Inativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legenda_Mascara).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Legenda).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Quantidade_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Descartaveis).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Produtos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Servicos).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Item;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Item;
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
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar_Item;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Item;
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
    }
}
