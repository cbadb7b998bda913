namespace BriveVan._Especifico.Calvorio.Pedido_Venda {
    partial class frmPaletes_Pedido_Venda {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.gridControl_Itens_Pedido = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens_Pedido = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Observacao_Item = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.evranoTextEdit_Quantidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem_Quantidade_Devolvida = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Obs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao_Item.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Devolvida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Itens_Pedido);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover);
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl1.Controls.Add(this.textEdit_Observacao_Item);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.evranoTextEdit_Quantidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 365, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(779, 458);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(656, 160);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(111, 22);
            this.simpleButton_Remover.StyleController = this.layoutControl1;
            this.simpleButton_Remover.TabIndex = 33;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(348, 12);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(419, 20);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 32;
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Complemento_WHERE = "";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Permitir_Inativos = false;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(117, 36);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(650, 20);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 31;
            // 
            // gridControl_Itens_Pedido
            // 
            this.gridControl_Itens_Pedido.Location = new System.Drawing.Point(12, 134);
            this.gridControl_Itens_Pedido.MainView = this.gridView_Itens_Pedido;
            this.gridControl_Itens_Pedido.Name = "gridControl_Itens_Pedido";
            this.gridControl_Itens_Pedido.Size = new System.Drawing.Size(640, 310);
            this.gridControl_Itens_Pedido.TabIndex = 15;
            this.gridControl_Itens_Pedido.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens_Pedido});
            // 
            // gridView_Itens_Pedido
            // 
            this.gridView_Itens_Pedido.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Itens_Pedido.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_Itens_Pedido.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn11,
            this.gridColumn1,
            this.gridColumn12});
            this.gridView_Itens_Pedido.GridControl = this.gridControl_Itens_Pedido;
            this.gridView_Itens_Pedido.Name = "gridView_Itens_Pedido";
            this.gridView_Itens_Pedido.OptionsView.ShowFooter = true;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "seli_pkey";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Código";
            this.gridColumn8.FieldName = "seli_prod_bar__code";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Descrição";
            this.gridColumn11.FieldName = "seli_prod_desc";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            this.gridColumn11.Width = 250;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Observação";
            this.gridColumn1.FieldName = "seli_memo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 275;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Quantidade";
            this.gridColumn12.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "seli_qty";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "qtd_palete", "{0:N0}")});
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 100;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(656, 134);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(111, 22);
            this.simpleButton_Adicionar.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar.TabIndex = 28;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // textEdit_Observacao_Item
            // 
            this.textEdit_Observacao_Item.Location = new System.Drawing.Point(117, 60);
            this.textEdit_Observacao_Item.Name = "textEdit_Observacao_Item";
            this.textEdit_Observacao_Item.Properties.MaxLength = 255;
            this.textEdit_Observacao_Item.Size = new System.Drawing.Size(650, 20);
            this.textEdit_Observacao_Item.StyleController = this.layoutControl1;
            this.textEdit_Observacao_Item.TabIndex = 26;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(117, 12);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(122, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 12;
            // 
            // evranoTextEdit_Quantidade
            // 
            this.evranoTextEdit_Quantidade.Location = new System.Drawing.Point(117, 84);
            this.evranoTextEdit_Quantidade.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEdit_Quantidade.Name = "evranoTextEdit_Quantidade";
            this.evranoTextEdit_Quantidade.Size = new System.Drawing.Size(122, 22);
            this.evranoTextEdit_Quantidade.TabIndex = 11;
            this.evranoTextEdit_Quantidade.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator2,
            this.layoutControlItem4,
            this.simpleSeparator1,
            this.layoutControlItem_Quantidade_Devolvida,
            this.emptySpaceItem6,
            this.emptySpaceItem5,
            this.layoutControlItem_Obs,
            this.layoutControlItem_Produto,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(779, 458);
            this.Root.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 436);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(759, 2);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem4.Control = this.textEdit_Numero;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem4.Text = "Numero OC:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(102, 13);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 120);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(759, 2);
            // 
            // layoutControlItem_Quantidade_Devolvida
            // 
            this.layoutControlItem_Quantidade_Devolvida.Control = this.evranoTextEdit_Quantidade;
            this.layoutControlItem_Quantidade_Devolvida.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Quantidade_Devolvida.Name = "layoutControlItem_Quantidade_Devolvida";
            this.layoutControlItem_Quantidade_Devolvida.Size = new System.Drawing.Size(231, 26);
            this.layoutControlItem_Quantidade_Devolvida.Text = "Quantidade:";
            this.layoutControlItem_Quantidade_Devolvida.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 22);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 22);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(759, 22);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(231, 72);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(528, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Obs
            // 
            this.layoutControlItem_Obs.Control = this.textEdit_Observacao_Item;
            this.layoutControlItem_Obs.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Obs.Name = "layoutControlItem_Obs";
            this.layoutControlItem_Obs.Size = new System.Drawing.Size(759, 24);
            this.layoutControlItem_Obs.Text = "Observação do Item:";
            this.layoutControlItem_Obs.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.uscFiltro_Produto_Persistencia_Simples_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(759, 24);
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Cliente;
            this.layoutControlItem2.Location = new System.Drawing.Point(231, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(528, 24);
            this.layoutControlItem2.Text = "Cliente:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(644, 174);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(115, 262);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton_Adicionar;
            this.layoutControlItem10.Location = new System.Drawing.Point(644, 122);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_Remover;
            this.layoutControlItem3.Location = new System.Drawing.Point(644, 148);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Itens_Pedido;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(644, 314);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // frmPaletes_Pedido_Venda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 458);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPaletes_Pedido_Venda";
            this.Text = "Inlcusão do produto Pallets";
            this.Load += new System.EventHandler(this.FrmControle_Paletes_Lancamento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao_Item.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Devolvida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_Devolvida;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private BriveVan.Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples uscFiltro_Fornecedor_Persistencia_Simples;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacao_Item;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens_Pedido;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
