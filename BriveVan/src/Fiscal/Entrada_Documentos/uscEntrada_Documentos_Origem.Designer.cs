namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class uscEntrada_Documentos_Origem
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
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEntrada_Documentos_Origem));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Pedidos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pedidos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pedido_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Quantidade_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Quantidade_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Entregue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Cancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Pre_Nota_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pre_Nota_Chave = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pre_Nota_Importacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pre_Nota_Validacao_Fiscal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pre_Nota_Recebimento = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Romaneios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Romaneios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Romaneio_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Romaneio_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Romaneio_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Romaneio_Vincular = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Romaneio_Estornar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Lotes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Lote_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pedidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Pre_Nota = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pre_Nota_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pre_Nota_Chave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pre_Nota_Importacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pre_Nota_Recebimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Romaneios = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Romaneio_Vincular = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Romaneio_Estornar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lotes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Chave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Importacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Validacao_Fiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Recebimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pre_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Chave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Importacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Validacao_Fiscal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Recebimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneio_Vincular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneio_Estornar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lotes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Pedidos);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Nota_ID);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Nota_Chave);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Nota_Importacao);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Nota_Validacao_Fiscal);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Nota_Recebimento);
            this.layoutControl1.Controls.Add(this.gridControl_Romaneios);
            this.layoutControl1.Controls.Add(this.simpleButton_Romaneio_Vincular);
            this.layoutControl1.Controls.Add(this.simpleButton_Romaneio_Estornar);
            this.layoutControl1.Controls.Add(this.gridControl_Lotes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Pedidos
            // 
            this.gridControl_Pedidos.Location = new System.Drawing.Point(2, 20);
            this.gridControl_Pedidos.MainView = this.gridView_Pedidos;
            this.gridControl_Pedidos.Name = "gridControl_Pedidos";
            this.gridControl_Pedidos.Size = new System.Drawing.Size(996, 178);
            this.gridControl_Pedidos.TabIndex = 4;
            this.gridControl_Pedidos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pedidos});
            // 
            // gridView_Pedidos
            // 
            this.gridView_Pedidos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pedido_Pedido,
            this.gridColumn_Pedido_Emissao,
            this.gridColumn_Pedido_Codigo,
            this.gridColumn_Pedido_Produto,
            this.gridColumn_Pedido_Quantidade_Nota,
            this.gridColumn_Pedido_Quantidade_Pedido,
            this.gridColumn_Pedido_Entregue,
            this.gridColumn_Pedido_Cancelado,
            this.gridColumn_Pedido_ID});
            this.gridView_Pedidos.GridControl = this.gridControl_Pedidos;
            this.gridView_Pedidos.Name = "gridView_Pedidos";
            this.gridView_Pedidos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Pedido_Pedido
            // 
            this.gridColumn_Pedido_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido_Pedido.FieldName = "GridCol_Pedido";
            this.gridColumn_Pedido_Pedido.Name = "gridColumn_Pedido_Pedido";
            this.gridColumn_Pedido_Pedido.Visible = true;
            this.gridColumn_Pedido_Pedido.VisibleIndex = 0;
            this.gridColumn_Pedido_Pedido.Width = 110;
            // 
            // gridColumn_Pedido_Emissao
            // 
            this.gridColumn_Pedido_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Emissao.Caption = "Emissão";
            this.gridColumn_Pedido_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Pedido_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Pedido_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Pedido_Emissao.Name = "gridColumn_Pedido_Emissao";
            this.gridColumn_Pedido_Emissao.Visible = true;
            this.gridColumn_Pedido_Emissao.VisibleIndex = 1;
            this.gridColumn_Pedido_Emissao.Width = 100;
            // 
            // gridColumn_Pedido_Codigo
            // 
            this.gridColumn_Pedido_Codigo.Caption = "Código";
            this.gridColumn_Pedido_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Pedido_Codigo.Name = "gridColumn_Pedido_Codigo";
            this.gridColumn_Pedido_Codigo.Visible = true;
            this.gridColumn_Pedido_Codigo.VisibleIndex = 2;
            this.gridColumn_Pedido_Codigo.Width = 110;
            // 
            // gridColumn_Pedido_Produto
            // 
            this.gridColumn_Pedido_Produto.Caption = "Produto";
            this.gridColumn_Pedido_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Pedido_Produto.Name = "gridColumn_Pedido_Produto";
            this.gridColumn_Pedido_Produto.Visible = true;
            this.gridColumn_Pedido_Produto.VisibleIndex = 3;
            this.gridColumn_Pedido_Produto.Width = 300;
            // 
            // gridColumn_Pedido_Quantidade_Nota
            // 
            this.gridColumn_Pedido_Quantidade_Nota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Quantidade_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Quantidade_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Quantidade_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Quantidade_Nota.Caption = "Qtde nesta Nota";
            this.gridColumn_Pedido_Quantidade_Nota.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Pedido_Quantidade_Nota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedido_Quantidade_Nota.FieldName = "GridCol_Quantidade_Nota";
            this.gridColumn_Pedido_Quantidade_Nota.Name = "gridColumn_Pedido_Quantidade_Nota";
            this.gridColumn_Pedido_Quantidade_Nota.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade_Nota", "{0:#,##0.00######}")});
            this.gridColumn_Pedido_Quantidade_Nota.Visible = true;
            this.gridColumn_Pedido_Quantidade_Nota.VisibleIndex = 4;
            this.gridColumn_Pedido_Quantidade_Nota.Width = 110;
            // 
            // gridColumn_Pedido_Quantidade_Pedido
            // 
            this.gridColumn_Pedido_Quantidade_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Quantidade_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Quantidade_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Quantidade_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Quantidade_Pedido.Caption = "Qtde do Pedido";
            this.gridColumn_Pedido_Quantidade_Pedido.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Pedido_Quantidade_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedido_Quantidade_Pedido.FieldName = "GridCol_Quantidade_Pedido";
            this.gridColumn_Pedido_Quantidade_Pedido.Name = "gridColumn_Pedido_Quantidade_Pedido";
            this.gridColumn_Pedido_Quantidade_Pedido.Visible = true;
            this.gridColumn_Pedido_Quantidade_Pedido.VisibleIndex = 5;
            this.gridColumn_Pedido_Quantidade_Pedido.Width = 110;
            // 
            // gridColumn_Pedido_Entregue
            // 
            this.gridColumn_Pedido_Entregue.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Entregue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Entregue.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Entregue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Entregue.Caption = "Entregue";
            this.gridColumn_Pedido_Entregue.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Pedido_Entregue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedido_Entregue.FieldName = "GridCol_Entregue";
            this.gridColumn_Pedido_Entregue.Name = "gridColumn_Pedido_Entregue";
            this.gridColumn_Pedido_Entregue.Visible = true;
            this.gridColumn_Pedido_Entregue.VisibleIndex = 6;
            this.gridColumn_Pedido_Entregue.Width = 100;
            // 
            // gridColumn_Pedido_Cancelado
            // 
            this.gridColumn_Pedido_Cancelado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Cancelado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Cancelado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Cancelado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedido_Cancelado.Caption = "Cancelado";
            this.gridColumn_Pedido_Cancelado.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Pedido_Cancelado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedido_Cancelado.FieldName = "GridCol_Cancelado";
            this.gridColumn_Pedido_Cancelado.Name = "gridColumn_Pedido_Cancelado";
            this.gridColumn_Pedido_Cancelado.Visible = true;
            this.gridColumn_Pedido_Cancelado.VisibleIndex = 7;
            this.gridColumn_Pedido_Cancelado.Width = 100;
            // 
            // gridColumn_Pedido_ID
            // 
            this.gridColumn_Pedido_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_ID.Caption = "ID";
            this.gridColumn_Pedido_ID.FieldName = "GridCol_ID";
            this.gridColumn_Pedido_ID.Name = "gridColumn_Pedido_ID";
            this.gridColumn_Pedido_ID.Width = 70;
            // 
            // textEdit_Pre_Nota_ID
            // 
            this.textEdit_Pre_Nota_ID.Location = new System.Drawing.Point(27, 228);
            this.textEdit_Pre_Nota_ID.Name = "textEdit_Pre_Nota_ID";
            this.textEdit_Pre_Nota_ID.Properties.ReadOnly = true;
            this.textEdit_Pre_Nota_ID.Size = new System.Drawing.Size(176, 20);
            this.textEdit_Pre_Nota_ID.StyleController = this.layoutControl1;
            this.textEdit_Pre_Nota_ID.TabIndex = 5;
            this.textEdit_Pre_Nota_ID.TabStop = false;
            // 
            // textEdit_Pre_Nota_Chave
            // 
            this.textEdit_Pre_Nota_Chave.Location = new System.Drawing.Point(299, 228);
            this.textEdit_Pre_Nota_Chave.Name = "textEdit_Pre_Nota_Chave";
            this.textEdit_Pre_Nota_Chave.Properties.ReadOnly = true;
            this.textEdit_Pre_Nota_Chave.Size = new System.Drawing.Size(694, 20);
            this.textEdit_Pre_Nota_Chave.StyleController = this.layoutControl1;
            this.textEdit_Pre_Nota_Chave.TabIndex = 6;
            this.textEdit_Pre_Nota_Chave.TabStop = false;
            // 
            // textEdit_Pre_Nota_Importacao
            // 
            this.textEdit_Pre_Nota_Importacao.Location = new System.Drawing.Point(83, 252);
            this.textEdit_Pre_Nota_Importacao.Name = "textEdit_Pre_Nota_Importacao";
            this.textEdit_Pre_Nota_Importacao.Properties.ReadOnly = true;
            this.textEdit_Pre_Nota_Importacao.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Pre_Nota_Importacao.StyleController = this.layoutControl1;
            this.textEdit_Pre_Nota_Importacao.TabIndex = 7;
            this.textEdit_Pre_Nota_Importacao.TabStop = false;
            // 
            // textEdit_Pre_Nota_Validacao_Fiscal
            // 
            this.textEdit_Pre_Nota_Validacao_Fiscal.Location = new System.Drawing.Point(420, 252);
            this.textEdit_Pre_Nota_Validacao_Fiscal.Name = "textEdit_Pre_Nota_Validacao_Fiscal";
            this.textEdit_Pre_Nota_Validacao_Fiscal.Properties.ReadOnly = true;
            this.textEdit_Pre_Nota_Validacao_Fiscal.Size = new System.Drawing.Size(243, 20);
            this.textEdit_Pre_Nota_Validacao_Fiscal.StyleController = this.layoutControl1;
            this.textEdit_Pre_Nota_Validacao_Fiscal.TabIndex = 8;
            this.textEdit_Pre_Nota_Validacao_Fiscal.TabStop = false;
            // 
            // textEdit_Pre_Nota_Recebimento
            // 
            this.textEdit_Pre_Nota_Recebimento.Location = new System.Drawing.Point(738, 252);
            this.textEdit_Pre_Nota_Recebimento.Name = "textEdit_Pre_Nota_Recebimento";
            this.textEdit_Pre_Nota_Recebimento.Properties.ReadOnly = true;
            this.textEdit_Pre_Nota_Recebimento.Size = new System.Drawing.Size(255, 20);
            this.textEdit_Pre_Nota_Recebimento.StyleController = this.layoutControl1;
            this.textEdit_Pre_Nota_Recebimento.TabIndex = 9;
            this.textEdit_Pre_Nota_Recebimento.TabStop = false;
            // 
            // gridControl_Romaneios
            // 
            this.gridControl_Romaneios.Location = new System.Drawing.Point(2, 299);
            this.gridControl_Romaneios.MainView = this.gridView_Romaneios;
            this.gridControl_Romaneios.Name = "gridControl_Romaneios";
            this.gridControl_Romaneios.Size = new System.Drawing.Size(396, 133);
            this.gridControl_Romaneios.TabIndex = 10;
            this.gridControl_Romaneios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Romaneios});
            // 
            // gridView_Romaneios
            // 
            this.gridView_Romaneios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Romaneio_Documento,
            this.gridColumn_Romaneio_Data,
            this.gridColumn_Romaneio_ID});
            this.gridView_Romaneios.GridControl = this.gridControl_Romaneios;
            this.gridView_Romaneios.Name = "gridView_Romaneios";
            // 
            // gridColumn_Romaneio_Documento
            // 
            this.gridColumn_Romaneio_Documento.Caption = "Documento";
            this.gridColumn_Romaneio_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Romaneio_Documento.Name = "gridColumn_Romaneio_Documento";
            this.gridColumn_Romaneio_Documento.Visible = true;
            this.gridColumn_Romaneio_Documento.VisibleIndex = 0;
            this.gridColumn_Romaneio_Documento.Width = 150;
            // 
            // gridColumn_Romaneio_Data
            // 
            this.gridColumn_Romaneio_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Romaneio_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Romaneio_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Romaneio_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Romaneio_Data.Caption = "Data";
            this.gridColumn_Romaneio_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Romaneio_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Romaneio_Data.FieldName = "GridCol_Data";
            this.gridColumn_Romaneio_Data.Name = "gridColumn_Romaneio_Data";
            this.gridColumn_Romaneio_Data.Visible = true;
            this.gridColumn_Romaneio_Data.VisibleIndex = 1;
            this.gridColumn_Romaneio_Data.Width = 100;
            // 
            // gridColumn_Romaneio_ID
            // 
            this.gridColumn_Romaneio_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Romaneio_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Romaneio_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Romaneio_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Romaneio_ID.Caption = "ID";
            this.gridColumn_Romaneio_ID.FieldName = "GridCol_ID";
            this.gridColumn_Romaneio_ID.Name = "gridColumn_Romaneio_ID";
            this.gridColumn_Romaneio_ID.Width = 70;
            // 
            // simpleButton_Romaneio_Vincular
            // 
            this.simpleButton_Romaneio_Vincular.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Romaneio_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Romaneio_Vincular.ImageOptions.SvgImage")));
            this.simpleButton_Romaneio_Vincular.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Romaneio_Vincular.Location = new System.Drawing.Point(2, 436);
            this.simpleButton_Romaneio_Vincular.Name = "simpleButton_Romaneio_Vincular";
            this.simpleButton_Romaneio_Vincular.Size = new System.Drawing.Size(196, 22);
            this.simpleButton_Romaneio_Vincular.StyleController = this.layoutControl1;
            this.simpleButton_Romaneio_Vincular.TabIndex = 11;
            this.simpleButton_Romaneio_Vincular.Text = "&Vincular Romaneio";
            // 
            // simpleButton_Romaneio_Estornar
            // 
            this.simpleButton_Romaneio_Estornar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Romaneio_Estornar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Romaneio_Estornar.ImageOptions.SvgImage")));
            this.simpleButton_Romaneio_Estornar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Romaneio_Estornar.Location = new System.Drawing.Point(202, 436);
            this.simpleButton_Romaneio_Estornar.Name = "simpleButton_Romaneio_Estornar";
            this.simpleButton_Romaneio_Estornar.Size = new System.Drawing.Size(196, 22);
            this.simpleButton_Romaneio_Estornar.StyleController = this.layoutControl1;
            this.simpleButton_Romaneio_Estornar.TabIndex = 12;
            this.simpleButton_Romaneio_Estornar.Text = "&Estornar Romaneio";
            // 
            // gridControl_Lotes
            // 
            this.gridControl_Lotes.Location = new System.Drawing.Point(402, 299);
            this.gridControl_Lotes.MainView = this.gridView_Lotes;
            this.gridControl_Lotes.Name = "gridControl_Lotes";
            this.gridControl_Lotes.Size = new System.Drawing.Size(596, 159);
            this.gridControl_Lotes.TabIndex = 11;
            this.gridControl_Lotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lotes});
            // 
            // gridView_Lotes
            // 
            this.gridView_Lotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Lote_Lote,
            this.gridColumn_Lote_Codigo,
            this.gridColumn_Lote_Produto,
            this.gridColumn_Lote_Quantidade,
            this.gridColumn_Lote_Data});
            this.gridView_Lotes.GridControl = this.gridControl_Lotes;
            this.gridView_Lotes.Name = "gridView_Lotes";
            this.gridView_Lotes.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Lote_Lote
            // 
            this.gridColumn_Lote_Lote.Caption = "Lote";
            this.gridColumn_Lote_Lote.FieldName = "GridCol_Lote";
            this.gridColumn_Lote_Lote.Name = "gridColumn_Lote_Lote";
            this.gridColumn_Lote_Lote.Visible = true;
            this.gridColumn_Lote_Lote.VisibleIndex = 0;
            this.gridColumn_Lote_Lote.Width = 110;
            // 
            // gridColumn_Lote_Codigo
            // 
            this.gridColumn_Lote_Codigo.Caption = "Código";
            this.gridColumn_Lote_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Lote_Codigo.Name = "gridColumn_Lote_Codigo";
            this.gridColumn_Lote_Codigo.Visible = true;
            this.gridColumn_Lote_Codigo.VisibleIndex = 1;
            this.gridColumn_Lote_Codigo.Width = 100;
            // 
            // gridColumn_Lote_Produto
            // 
            this.gridColumn_Lote_Produto.Caption = "Produto";
            this.gridColumn_Lote_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Lote_Produto.Name = "gridColumn_Lote_Produto";
            this.gridColumn_Lote_Produto.Visible = true;
            this.gridColumn_Lote_Produto.VisibleIndex = 2;
            this.gridColumn_Lote_Produto.Width = 220;
            // 
            // gridColumn_Lote_Quantidade
            // 
            this.gridColumn_Lote_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lote_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Lote_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lote_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Lote_Quantidade.Caption = "Qtde";
            this.gridColumn_Lote_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Lote_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Lote_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Lote_Quantidade.Name = "gridColumn_Lote_Quantidade";
            this.gridColumn_Lote_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Lote_Quantidade.Visible = true;
            this.gridColumn_Lote_Quantidade.VisibleIndex = 3;
            this.gridColumn_Lote_Quantidade.Width = 90;
            // 
            // gridColumn_Lote_Data
            // 
            this.gridColumn_Lote_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lote_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lote_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lote_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lote_Data.Caption = "Data";
            this.gridColumn_Lote_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Lote_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Lote_Data.FieldName = "GridCol_Data";
            this.gridColumn_Lote_Data.Name = "gridColumn_Lote_Data";
            this.gridColumn_Lote_Data.Visible = true;
            this.gridColumn_Lote_Data.VisibleIndex = 4;
            this.gridColumn_Lote_Data.Width = 100;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pedidos,
            this.layoutControlGroup_Pre_Nota,
            this.layoutControlItem_Romaneios,
            this.layoutControlItem_Romaneio_Vincular,
            this.layoutControlItem_Romaneio_Estornar,
            this.layoutControlItem_Lotes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Pedidos
            // 
            this.layoutControlItem_Pedidos.Control = this.gridControl_Pedidos;
            this.layoutControlItem_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pedidos.Name = "layoutControlItem_Pedidos";
            this.layoutControlItem_Pedidos.Size = new System.Drawing.Size(1000, 200);
            this.layoutControlItem_Pedidos.Text = "Pedidos de Compra:";
            this.layoutControlItem_Pedidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pedidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Pedidos.TextSize = new System.Drawing.Size(96, 13);
            this.layoutControlItem_Pedidos.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Pre_Nota
            // 
            this.layoutControlGroup_Pre_Nota.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Pre_Nota.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Pre_Nota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pre_Nota_ID,
            this.layoutControlItem_Pre_Nota_Chave,
            this.layoutControlItem_Pre_Nota_Importacao,
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal,
            this.layoutControlItem_Pre_Nota_Recebimento});
            this.layoutControlGroup_Pre_Nota.Location = new System.Drawing.Point(0, 200);
            this.layoutControlGroup_Pre_Nota.Name = "layoutControlGroup_Pre_Nota";
            this.layoutControlGroup_Pre_Nota.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Pre_Nota.Size = new System.Drawing.Size(1000, 79);
            this.layoutControlGroup_Pre_Nota.Text = "Pré-Nota de Origem";
            // 
            // layoutControlItem_Pre_Nota_ID
            // 
            this.layoutControlItem_Pre_Nota_ID.Control = this.textEdit_Pre_Nota_ID;
            this.layoutControlItem_Pre_Nota_ID.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pre_Nota_ID.Name = "layoutControlItem_Pre_Nota_ID";
            this.layoutControlItem_Pre_Nota_ID.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Pre_Nota_ID.Text = "ID:";
            this.layoutControlItem_Pre_Nota_ID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pre_Nota_ID.TextSize = new System.Drawing.Size(15, 13);
            this.layoutControlItem_Pre_Nota_ID.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pre_Nota_Chave
            // 
            this.layoutControlItem_Pre_Nota_Chave.Control = this.textEdit_Pre_Nota_Chave;
            this.layoutControlItem_Pre_Nota_Chave.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Pre_Nota_Chave.Name = "layoutControlItem_Pre_Nota_Chave";
            this.layoutControlItem_Pre_Nota_Chave.Size = new System.Drawing.Size(790, 24);
            this.layoutControlItem_Pre_Nota_Chave.Text = "Chave de Acesso:";
            this.layoutControlItem_Pre_Nota_Chave.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pre_Nota_Chave.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Pre_Nota_Chave.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pre_Nota_Importacao
            // 
            this.layoutControlItem_Pre_Nota_Importacao.Control = this.textEdit_Pre_Nota_Importacao;
            this.layoutControlItem_Pre_Nota_Importacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Pre_Nota_Importacao.Name = "layoutControlItem_Pre_Nota_Importacao";
            this.layoutControlItem_Pre_Nota_Importacao.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_Pre_Nota_Importacao.Text = "Importada em:";
            this.layoutControlItem_Pre_Nota_Importacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pre_Nota_Importacao.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem_Pre_Nota_Importacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pre_Nota_Validacao_Fiscal
            // 
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.Control = this.textEdit_Pre_Nota_Validacao_Fiscal;
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.Location = new System.Drawing.Point(330, 24);
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.Name = "layoutControlItem_Pre_Nota_Validacao_Fiscal";
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.Text = "Validação Fiscal:";
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Pre_Nota_Validacao_Fiscal.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pre_Nota_Recebimento
            // 
            this.layoutControlItem_Pre_Nota_Recebimento.Control = this.textEdit_Pre_Nota_Recebimento;
            this.layoutControlItem_Pre_Nota_Recebimento.Location = new System.Drawing.Point(660, 24);
            this.layoutControlItem_Pre_Nota_Recebimento.Name = "layoutControlItem_Pre_Nota_Recebimento";
            this.layoutControlItem_Pre_Nota_Recebimento.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_Pre_Nota_Recebimento.Text = "Recebimento:";
            this.layoutControlItem_Pre_Nota_Recebimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pre_Nota_Recebimento.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem_Pre_Nota_Recebimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Romaneios
            // 
            this.layoutControlItem_Romaneios.Control = this.gridControl_Romaneios;
            this.layoutControlItem_Romaneios.Location = new System.Drawing.Point(0, 279);
            this.layoutControlItem_Romaneios.Name = "layoutControlItem_Romaneios";
            this.layoutControlItem_Romaneios.Size = new System.Drawing.Size(400, 155);
            this.layoutControlItem_Romaneios.Text = "Romaneios de Entrada:";
            this.layoutControlItem_Romaneios.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Romaneios.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Romaneios.TextSize = new System.Drawing.Size(112, 13);
            this.layoutControlItem_Romaneios.TextToControlDistance = 5;
            // 
            // layoutControlItem_Romaneio_Vincular
            // 
            this.layoutControlItem_Romaneio_Vincular.Control = this.simpleButton_Romaneio_Vincular;
            this.layoutControlItem_Romaneio_Vincular.Location = new System.Drawing.Point(0, 434);
            this.layoutControlItem_Romaneio_Vincular.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Romaneio_Vincular.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem_Romaneio_Vincular.Name = "layoutControlItem_Romaneio_Vincular";
            this.layoutControlItem_Romaneio_Vincular.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Romaneio_Vincular.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Romaneio_Vincular.TextVisible = false;
            // 
            // layoutControlItem_Romaneio_Estornar
            // 
            this.layoutControlItem_Romaneio_Estornar.Control = this.simpleButton_Romaneio_Estornar;
            this.layoutControlItem_Romaneio_Estornar.Location = new System.Drawing.Point(200, 434);
            this.layoutControlItem_Romaneio_Estornar.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Romaneio_Estornar.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem_Romaneio_Estornar.Name = "layoutControlItem_Romaneio_Estornar";
            this.layoutControlItem_Romaneio_Estornar.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Romaneio_Estornar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Romaneio_Estornar.TextVisible = false;
            // 
            // layoutControlItem_Lotes
            // 
            this.layoutControlItem_Lotes.Control = this.gridControl_Lotes;
            this.layoutControlItem_Lotes.Location = new System.Drawing.Point(400, 279);
            this.layoutControlItem_Lotes.Name = "layoutControlItem_Lotes";
            this.layoutControlItem_Lotes.Size = new System.Drawing.Size(600, 181);
            this.layoutControlItem_Lotes.Text = "Lotes:";
            this.layoutControlItem_Lotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Lotes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Lotes.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem_Lotes.TextToControlDistance = 5;
            // 
            // uscEntrada_Documentos_Origem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEntrada_Documentos_Origem";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Chave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Importacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Validacao_Fiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Nota_Recebimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pre_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Chave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Importacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Validacao_Fiscal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Nota_Recebimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneio_Vincular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneio_Estornar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Pedidos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Quantidade_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Quantidade_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Entregue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Cancelado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Nota_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Nota_Chave;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Nota_Importacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Nota_Validacao_Fiscal;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Nota_Recebimento;
        private DevExpress.XtraGrid.GridControl gridControl_Romaneios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Romaneios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Romaneio_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Romaneio_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Romaneio_ID;
        private DevExpress.XtraGrid.GridControl gridControl_Lotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedidos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Pre_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Nota_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Nota_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Nota_Importacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Nota_Validacao_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Nota_Recebimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Romaneios;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Romaneio_Vincular;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Romaneio_Estornar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Romaneio_Vincular;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Romaneio_Estornar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lotes;
    }
}
