namespace BriveVan.Vendas.Fluxo_Vendas {
    partial class uscVenda_Item_Edicao {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        // layout items
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Produto;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Preco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrega;

        // componentes
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lista;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Lista;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Moeda;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
        private DevExpress.XtraEditors.TextEdit textEdit_Pre_Preco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pre_Preco;
        private DevExpress.XtraEditors.TextEdit textEdit_Ajuste;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ajuste;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_Fator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fator;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Criticidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Criticidade;
        private DevExpress.XtraEditors.TextEdit textEdit_SubTotal;
        private DevExpress.XtraEditors.TextEdit textEdit_Entrega_Dias;
        private DevExpress.XtraEditors.DateEdit dateEdit_Entrega_Data;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fabrica_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fabrica_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Fabrica_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Item_PC;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;

        // layout item handles
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Lista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Moeda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SubTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Dias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_Item_PC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;

        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Disponivel;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Empenhado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Disponivel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Empenhado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;

        #region Component Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscVenda_Item_Edicao));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Produto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.comboBoxEdit_Lista = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Preco_Lista = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Preco_Moeda = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pre_Preco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ajuste = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fator = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Criticidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_SubTotal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Entrega_Dias = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Entrega_Data = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fabrica_Data = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem_Fabrica_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Fabrica_Data = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textEdit_Pedido_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero_Item_PC = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Almoxarifado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Saldo_Disponivel = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo_Empenhado = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Produto = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Preco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Lista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Lista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Moeda = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SubTotal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entrega_Dias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrega_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_Item_PC = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Novo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Pre_Preco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ajuste = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unitario_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Criticidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Disponivel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Empenhado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Moeda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Preco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ajuste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Criticidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Dias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fabrica_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fabrica_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabrica_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Fabrica_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Item_PC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Disponivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Empenhado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Preco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Moeda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Item_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Preco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ajuste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Disponivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Empenhado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Lista);
            this.layoutControl1.Controls.Add(this.textEdit_Preco_Lista);
            this.layoutControl1.Controls.Add(this.textEdit_Preco_Moeda);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Controls.Add(this.textEdit_Unitario);
            this.layoutControl1.Controls.Add(this.textEdit_Pre_Preco);
            this.layoutControl1.Controls.Add(this.textEdit_Ajuste);
            this.layoutControl1.Controls.Add(this.textEdit_Unitario_Liquido);
            this.layoutControl1.Controls.Add(this.textEdit_Fator);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Criticidade);
            this.layoutControl1.Controls.Add(this.textEdit_SubTotal);
            this.layoutControl1.Controls.Add(this.textEdit_Entrega_Dias);
            this.layoutControl1.Controls.Add(this.dateEdit_Entrega_Data);
            this.layoutControl1.Controls.Add(this.dateEdit_Fabrica_Data);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido_Cliente);
            this.layoutControl1.Controls.Add(this.textEdit_Numero_Item_PC);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo_Disponivel);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo_Empenhado);
            this.layoutControl1.Controls.Add(this.simpleButton_Novo);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(618, 412, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(840, 324);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Lista
            // 
            this.comboBoxEdit_Lista.Location = new System.Drawing.Point(331, 122);
            this.comboBoxEdit_Lista.Name = "comboBoxEdit_Lista";
            this.comboBoxEdit_Lista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Lista.Size = new System.Drawing.Size(55, 20);
            this.comboBoxEdit_Lista.StyleController = this.layoutControl1;
            this.comboBoxEdit_Lista.TabIndex = 6;
            // 
            // textEdit_Preco_Lista
            // 
            this.textEdit_Preco_Lista.Location = new System.Drawing.Point(451, 122);
            this.textEdit_Preco_Lista.Name = "textEdit_Preco_Lista";
            this.textEdit_Preco_Lista.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Preco_Lista.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Preco_Lista.Properties.ReadOnly = true;
            this.textEdit_Preco_Lista.Size = new System.Drawing.Size(50, 20);
            this.textEdit_Preco_Lista.StyleController = this.layoutControl1;
            this.textEdit_Preco_Lista.TabIndex = 7;
            this.textEdit_Preco_Lista.TabStop = false;
            // 
            // textEdit_Preco_Moeda
            // 
            this.textEdit_Preco_Moeda.Location = new System.Drawing.Point(227, 122);
            this.textEdit_Preco_Moeda.Name = "textEdit_Preco_Moeda";
            this.textEdit_Preco_Moeda.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Preco_Moeda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Preco_Moeda.Size = new System.Drawing.Size(69, 20);
            this.textEdit_Preco_Moeda.StyleController = this.layoutControl1;
            this.textEdit_Preco_Moeda.TabIndex = 8;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(72, 122);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(63, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 5;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(573, 122);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto.Size = new System.Drawing.Size(50, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            this.textEdit_Desconto.TabIndex = 8;
            // 
            // textEdit_Unitario
            // 
            this.textEdit_Unitario.Location = new System.Drawing.Point(673, 122);
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Unitario.Size = new System.Drawing.Size(50, 20);
            this.textEdit_Unitario.StyleController = this.layoutControl1;
            this.textEdit_Unitario.TabIndex = 9;
            // 
            // textEdit_Pre_Preco
            // 
            this.textEdit_Pre_Preco.Location = new System.Drawing.Point(64, 146);
            this.textEdit_Pre_Preco.Name = "textEdit_Pre_Preco";
            this.textEdit_Pre_Preco.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pre_Preco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Pre_Preco.Size = new System.Drawing.Size(111, 20);
            this.textEdit_Pre_Preco.StyleController = this.layoutControl1;
            this.textEdit_Pre_Preco.TabIndex = 31;
            // 
            // textEdit_Ajuste
            // 
            this.textEdit_Ajuste.Location = new System.Drawing.Point(235, 146);
            this.textEdit_Ajuste.Name = "textEdit_Ajuste";
            this.textEdit_Ajuste.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ajuste.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Ajuste.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Ajuste.StyleController = this.layoutControl1;
            this.textEdit_Ajuste.TabIndex = 32;
            // 
            // textEdit_Unitario_Liquido
            // 
            this.textEdit_Unitario_Liquido.Location = new System.Drawing.Point(406, 146);
            this.textEdit_Unitario_Liquido.Name = "textEdit_Unitario_Liquido";
            this.textEdit_Unitario_Liquido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Unitario_Liquido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Unitario_Liquido.Size = new System.Drawing.Size(89, 20);
            this.textEdit_Unitario_Liquido.StyleController = this.layoutControl1;
            this.textEdit_Unitario_Liquido.TabIndex = 33;
            // 
            // textEdit_Fator
            // 
            this.textEdit_Fator.Location = new System.Drawing.Point(563, 146);
            this.textEdit_Fator.Name = "textEdit_Fator";
            this.textEdit_Fator.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Fator.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Fator.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Fator.StyleController = this.layoutControl1;
            this.textEdit_Fator.TabIndex = 34;
            // 
            // comboBoxEdit_Criticidade
            // 
            this.comboBoxEdit_Criticidade.Location = new System.Drawing.Point(725, 146);
            this.comboBoxEdit_Criticidade.Name = "comboBoxEdit_Criticidade";
            this.comboBoxEdit_Criticidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Criticidade.Properties.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.comboBoxEdit_Criticidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Criticidade.Size = new System.Drawing.Size(105, 20);
            this.comboBoxEdit_Criticidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Criticidade.TabIndex = 35;
            // 
            // textEdit_SubTotal
            // 
            this.textEdit_SubTotal.Location = new System.Drawing.Point(778, 122);
            this.textEdit_SubTotal.Name = "textEdit_SubTotal";
            this.textEdit_SubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_SubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_SubTotal.Size = new System.Drawing.Size(55, 20);
            this.textEdit_SubTotal.StyleController = this.layoutControl1;
            this.textEdit_SubTotal.TabIndex = 10;
            // 
            // textEdit_Entrega_Dias
            // 
            this.textEdit_Entrega_Dias.Location = new System.Drawing.Point(90, 177);
            this.textEdit_Entrega_Dias.Name = "textEdit_Entrega_Dias";
            this.textEdit_Entrega_Dias.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Entrega_Dias.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Entrega_Dias.Size = new System.Drawing.Size(66, 20);
            this.textEdit_Entrega_Dias.StyleController = this.layoutControl1;
            this.textEdit_Entrega_Dias.TabIndex = 11;
            // 
            // dateEdit_Entrega_Data
            // 
            this.dateEdit_Entrega_Data.EditValue = null;
            this.dateEdit_Entrega_Data.Location = new System.Drawing.Point(248, 177);
            this.dateEdit_Entrega_Data.Name = "dateEdit_Entrega_Data";
            this.dateEdit_Entrega_Data.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Entrega_Data.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Entrega_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Entrega_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Entrega_Data.Size = new System.Drawing.Size(88, 20);
            this.dateEdit_Entrega_Data.StyleController = this.layoutControl1;
            this.dateEdit_Entrega_Data.TabIndex = 21;
            // 
            // dateEdit_Fabrica_Data
            // 
            this.dateEdit_Fabrica_Data.EditValue = null;
            this.dateEdit_Fabrica_Data.Location = new System.Drawing.Point(745, 201);
            this.dateEdit_Fabrica_Data.Name = "dateEdit_Fabrica_Data";
            this.dateEdit_Fabrica_Data.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Fabrica_Data.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Fabrica_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fabrica_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fabrica_Data.Size = new System.Drawing.Size(88, 20);
            this.dateEdit_Fabrica_Data.StyleController = this.layoutControl1;
            this.dateEdit_Fabrica_Data.TabIndex = 22;
            // 
            // textEdit_Pedido_Cliente
            // 
            this.textEdit_Pedido_Cliente.Location = new System.Drawing.Point(449, 177);
            this.textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
            this.textEdit_Pedido_Cliente.Size = new System.Drawing.Size(143, 20);
            this.textEdit_Pedido_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Pedido_Cliente.TabIndex = 12;
            // 
            // textEdit_Numero_Item_PC
            // 
            this.textEdit_Numero_Item_PC.Location = new System.Drawing.Point(758, 177);
            this.textEdit_Numero_Item_PC.Name = "textEdit_Numero_Item_PC";
            this.textEdit_Numero_Item_PC.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Numero_Item_PC.StyleController = this.layoutControl1;
            this.textEdit_Numero_Item_PC.TabIndex = 13;
            // 
            // caltarixFiltro_Almoxarifado
            // 
            this.caltarixFiltro_Almoxarifado.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado.Location = new System.Drawing.Point(74, 2);
            this.caltarixFiltro_Almoxarifado.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado.Name = "caltarixFiltro_Almoxarifado";
            this.caltarixFiltro_Almoxarifado.Size = new System.Drawing.Size(435, 20);
            this.caltarixFiltro_Almoxarifado.TabIndex = 14;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(90, 201);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(743, 58);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 15;
            // 
            // textEdit_Saldo_Disponivel
            // 
            this.textEdit_Saldo_Disponivel.Location = new System.Drawing.Point(570, 2);
            this.textEdit_Saldo_Disponivel.Name = "textEdit_Saldo_Disponivel";
            this.textEdit_Saldo_Disponivel.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Disponivel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_Disponivel.Properties.ReadOnly = true;
            this.textEdit_Saldo_Disponivel.Size = new System.Drawing.Size(101, 20);
            this.textEdit_Saldo_Disponivel.StyleController = this.layoutControl1;
            this.textEdit_Saldo_Disponivel.TabIndex = 19;
            this.textEdit_Saldo_Disponivel.TabStop = false;
            // 
            // textEdit_Saldo_Empenhado
            // 
            this.textEdit_Saldo_Empenhado.Location = new System.Drawing.Point(740, 2);
            this.textEdit_Saldo_Empenhado.Name = "textEdit_Saldo_Empenhado";
            this.textEdit_Saldo_Empenhado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Empenhado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_Empenhado.Properties.ReadOnly = true;
            this.textEdit_Saldo_Empenhado.Size = new System.Drawing.Size(98, 20);
            this.textEdit_Saldo_Empenhado.StyleController = this.layoutControl1;
            this.textEdit_Saldo_Empenhado.TabIndex = 20;
            this.textEdit_Saldo_Empenhado.TabStop = false;
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Novo.Location = new System.Drawing.Point(2, 268);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(116, 30);
            this.simpleButton_Novo.StyleController = this.layoutControl1;
            this.simpleButton_Novo.TabIndex = 16;
            this.simpleButton_Novo.Text = "Novo Item";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(122, 268);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(116, 30);
            this.simpleButton_Adicionar.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar.TabIndex = 17;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(242, 268);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(116, 30);
            this.simpleButton_Remover.StyleController = this.layoutControl1;
            this.simpleButton_Remover.TabIndex = 18;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Produto,
            this.layoutControlGroup_Preco,
            this.layoutControlGroup_Entrega,
            this.layoutControlItem_Novo,
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Remover,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Almoxarifado,
            this.layoutControlItem_Saldo_Disponivel,
            this.layoutControlItem_Saldo_Empenhado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(840, 324);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Produto
            // 
            this.layoutControlGroup_Produto.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup_Produto.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Produto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Produto });
            this.layoutControlGroup_Produto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup_Produto.Name = "layoutControlGroup_Produto";
            this.layoutControlGroup_Produto.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Produto.Size = new System.Drawing.Size(840, 70);
            this.layoutControlGroup_Produto.Text = "Produto ou Serviço";
            // 
            // layoutControlGroup_Preco
            // 
            this.layoutControlGroup_Preco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup_Preco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Preco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Lista,
            this.layoutControlItem_Preco_Lista,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Preco_Moeda,
            this.layoutControlItem_Desconto,
            this.layoutControlItem_Unitario,
            this.layoutControlItem_Pre_Preco,
            this.layoutControlItem_Ajuste,
            this.layoutControlItem_Unitario_Liquido,
            this.layoutControlItem_Fator,
            this.layoutControlItem_Criticidade,
            this.layoutControlItem_SubTotal});
            this.layoutControlGroup_Preco.Location = new System.Drawing.Point(0, 94);
            this.layoutControlGroup_Preco.Name = "layoutControlGroup_Preco";
            this.layoutControlGroup_Preco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Preco.Size = new System.Drawing.Size(840, 79);
            this.layoutControlGroup_Preco.Text = "Preço";
            // 
            // layoutControlItem_Lista
            // 
            this.layoutControlItem_Lista.Control = this.comboBoxEdit_Lista;
            this.layoutControlItem_Lista.Location = new System.Drawing.Point(293, 0);
            this.layoutControlItem_Lista.Name = "layoutControlItem_Lista";
            this.layoutControlItem_Lista.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem_Lista.Text = "Lista:";
            this.layoutControlItem_Lista.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Lista.TextSize = new System.Drawing.Size(26, 13);
            this.layoutControlItem_Lista.TextToControlDistance = 5;
            // 
            // layoutControlItem_Preco_Lista
            // 
            this.layoutControlItem_Preco_Lista.Control = this.textEdit_Preco_Lista;
            this.layoutControlItem_Preco_Lista.Location = new System.Drawing.Point(383, 0);
            this.layoutControlItem_Preco_Lista.Name = "layoutControlItem_Preco_Lista";
            this.layoutControlItem_Preco_Lista.Size = new System.Drawing.Size(115, 24);
            this.layoutControlItem_Preco_Lista.Text = "Preço Lista:";
            this.layoutControlItem_Preco_Lista.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Preco_Lista.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Preco_Lista.TextToControlDistance = 5;
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Quantidade.MaxSize = new System.Drawing.Size(132, 0);
            this.layoutControlItem_Quantidade.MinSize = new System.Drawing.Size(132, 24);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(132, 24);
            this.layoutControlItem_Quantidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Quantidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Preco_Moeda
            // 
            this.layoutControlItem_Preco_Moeda.Control = this.textEdit_Preco_Moeda;
            this.layoutControlItem_Preco_Moeda.Location = new System.Drawing.Point(132, 0);
            this.layoutControlItem_Preco_Moeda.MaxSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem_Preco_Moeda.MinSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem_Preco_Moeda.Name = "layoutControlItem_Preco_Moeda";
            this.layoutControlItem_Preco_Moeda.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem_Preco_Moeda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Preco_Moeda.Text = "Preço em Moeda:";
            this.layoutControlItem_Preco_Moeda.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Preco_Moeda.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem_Preco_Moeda.TextToControlDistance = 5;
            this.layoutControlItem_Preco_Moeda.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(498, 0);
            this.layoutControlItem_Desconto.MaxSize = new System.Drawing.Size(122, 24);
            this.layoutControlItem_Desconto.MinSize = new System.Drawing.Size(122, 24);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(122, 24);
            this.layoutControlItem_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto.Text = "% Desconto:";
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Unitario
            // 
            this.layoutControlItem_Unitario.Control = this.textEdit_Unitario;
            this.layoutControlItem_Unitario.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
            this.layoutControlItem_Unitario.Size = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Unitario.Text = "Unitário:";
            this.layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Unitario.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Unitario.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pre_Preco
            // 
            this.layoutControlItem_Pre_Preco.Control = this.textEdit_Pre_Preco;
            this.layoutControlItem_Pre_Preco.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Pre_Preco.Name = "layoutControlItem_Pre_Preco";
            this.layoutControlItem_Pre_Preco.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem_Pre_Preco.Text = "Pré-Preço:";
            this.layoutControlItem_Pre_Preco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Pre_Preco.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem_Pre_Preco.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ajuste
            // 
            this.layoutControlItem_Ajuste.Control = this.textEdit_Ajuste;
            this.layoutControlItem_Ajuste.Location = new System.Drawing.Point(175, 24);
            this.layoutControlItem_Ajuste.Name = "layoutControlItem_Ajuste";
            this.layoutControlItem_Ajuste.Size = new System.Drawing.Size(135, 24);
            this.layoutControlItem_Ajuste.Text = "% Ajuste:";
            this.layoutControlItem_Ajuste.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ajuste.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItem_Ajuste.TextToControlDistance = 5;
            // 
            // layoutControlItem_Unitario_Liquido
            // 
            this.layoutControlItem_Unitario_Liquido.Control = this.textEdit_Unitario_Liquido;
            this.layoutControlItem_Unitario_Liquido.Location = new System.Drawing.Point(310, 24);
            this.layoutControlItem_Unitario_Liquido.Name = "layoutControlItem_Unitario_Liquido";
            this.layoutControlItem_Unitario_Liquido.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem_Unitario_Liquido.Text = "Unitário Líquido:";
            this.layoutControlItem_Unitario_Liquido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Unitario_Liquido.TextSize = new System.Drawing.Size(84, 13);
            this.layoutControlItem_Unitario_Liquido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fator
            // 
            this.layoutControlItem_Fator.Control = this.textEdit_Fator;
            this.layoutControlItem_Fator.Location = new System.Drawing.Point(495, 24);
            this.layoutControlItem_Fator.Name = "layoutControlItem_Fator";
            this.layoutControlItem_Fator.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Fator.Text = "Fator ICMS:";
            this.layoutControlItem_Fator.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Fator.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Fator.TextToControlDistance = 5;
            // 
            // layoutControlItem_Criticidade
            // 
            this.layoutControlItem_Criticidade.Control = this.comboBoxEdit_Criticidade;
            this.layoutControlItem_Criticidade.Location = new System.Drawing.Point(655, 24);
            this.layoutControlItem_Criticidade.Name = "layoutControlItem_Criticidade";
            this.layoutControlItem_Criticidade.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem_Criticidade.Text = "Criticidade:";
            this.layoutControlItem_Criticidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Criticidade.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Criticidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_SubTotal
            // 
            this.layoutControlItem_SubTotal.Control = this.textEdit_SubTotal;
            this.layoutControlItem_SubTotal.Location = new System.Drawing.Point(720, 0);
            this.layoutControlItem_SubTotal.Name = "layoutControlItem_SubTotal";
            this.layoutControlItem_SubTotal.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem_SubTotal.Text = "SubTotal:";
            this.layoutControlItem_SubTotal.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_SubTotal.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem_SubTotal.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Entrega
            // 
            this.layoutControlGroup_Entrega.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup_Entrega.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entrega_Dias,
            this.layoutControlItem_Entrega_Data,
            this.layoutControlItem_Pedido_Cliente,
            this.layoutControlItem_Numero_Item_PC,
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Fabrica_Data,
            this.emptySpaceItem_Fabrica_Data});
            this.layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 173);
            this.layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            this.layoutControlGroup_Entrega.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Entrega.Size = new System.Drawing.Size(840, 117);
            this.layoutControlGroup_Entrega.Text = "Entrega e Referências";
            // 
            // layoutControlItem_Entrega_Dias
            // 
            this.layoutControlItem_Entrega_Dias.Control = this.textEdit_Entrega_Dias;
            this.layoutControlItem_Entrega_Dias.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entrega_Dias.Name = "layoutControlItem_Entrega_Dias";
            this.layoutControlItem_Entrega_Dias.Size = new System.Drawing.Size(153, 24);
            this.layoutControlItem_Entrega_Dias.Text = "Entrega (Dias):";
            this.layoutControlItem_Entrega_Dias.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Entrega_Dias.TextSize = new System.Drawing.Size(78, 20);
            this.layoutControlItem_Entrega_Dias.TextToControlDistance = 5;
            // 
            // layoutControlItem_Entrega_Data
            // 
            this.layoutControlItem_Entrega_Data.Control = this.dateEdit_Entrega_Data;
            this.layoutControlItem_Entrega_Data.Location = new System.Drawing.Point(153, 0);
            this.layoutControlItem_Entrega_Data.Name = "layoutControlItem_Entrega_Data";
            this.layoutControlItem_Entrega_Data.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem_Entrega_Data.Text = "Data de Entrega:";
            this.layoutControlItem_Entrega_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Entrega_Data.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem_Entrega_Data.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pedido_Cliente
            // 
            this.layoutControlItem_Pedido_Cliente.Control = this.textEdit_Pedido_Cliente;
            this.layoutControlItem_Pedido_Cliente.Location = new System.Drawing.Point(333, 0);
            this.layoutControlItem_Pedido_Cliente.Name = "layoutControlItem_Pedido_Cliente";
            this.layoutControlItem_Pedido_Cliente.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem_Pedido_Cliente.Text = "Documento Atendido:";
            this.layoutControlItem_Pedido_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Pedido_Cliente.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem_Pedido_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero_Item_PC
            // 
            this.layoutControlItem_Numero_Item_PC.Control = this.textEdit_Numero_Item_PC;
            this.layoutControlItem_Numero_Item_PC.Location = new System.Drawing.Point(589, 0);
            this.layoutControlItem_Numero_Item_PC.Name = "layoutControlItem_Numero_Item_PC";
            this.layoutControlItem_Numero_Item_PC.Size = new System.Drawing.Size(241, 24);
            this.layoutControlItem_Numero_Item_PC.Text = "Nº do Item no Pedido do Cliente:";
            this.layoutControlItem_Numero_Item_PC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Numero_Item_PC.TextSize = new System.Drawing.Size(157, 13);
            this.layoutControlItem_Numero_Item_PC.TextToControlDistance = 5;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(650, 62);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(78, 20);
            this.layoutControlItem_Observacoes.TextToControlDistance = 5;

            // layoutControlItem_Fabrica_Data
            // 
            this.layoutControlItem_Fabrica_Data.Control = this.dateEdit_Fabrica_Data;
            this.layoutControlItem_Fabrica_Data.Location = new System.Drawing.Point(650, 24);
            this.layoutControlItem_Fabrica_Data.Name = "layoutControlItem_Fabrica_Data";
            this.layoutControlItem_Fabrica_Data.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem_Fabrica_Data.Text = "Data de Fábrica:";
            this.layoutControlItem_Fabrica_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Fabrica_Data.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem_Fabrica_Data.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Fabrica_Data
            // 
            this.emptySpaceItem_Fabrica_Data.Location = new System.Drawing.Point(650, 48);
            this.emptySpaceItem_Fabrica_Data.Name = "emptySpaceItem_Fabrica_Data";
            this.emptySpaceItem_Fabrica_Data.Size = new System.Drawing.Size(180, 38);

            // 
            // layoutControlItem_Novo
            // 
            this.layoutControlItem_Novo.Control = this.simpleButton_Novo;
            this.layoutControlItem_Novo.Location = new System.Drawing.Point(0, 290);
            this.layoutControlItem_Novo.MaxSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Novo.MinSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Novo.Name = "layoutControlItem_Novo";
            this.layoutControlItem_Novo.Size = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Novo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Novo.TextVisible = false;
            // 
            // layoutControlItem_Adicionar
            // 
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(120, 290);
            this.layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Remover
            // 
            this.layoutControlItem_Remover.Control = this.simpleButton_Remover;
            this.layoutControlItem_Remover.Location = new System.Drawing.Point(240, 290);
            this.layoutControlItem_Remover.MaxSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Remover.MinSize = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            this.layoutControlItem_Remover.Size = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(360, 290);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(480, 34);
            // 
            // layoutControlItem_Almoxarifado
            this.layoutControlItem_Almoxarifado.Control = this.caltarixFiltro_Almoxarifado;
            this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
            this.layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem_Almoxarifado.TextToControlDistance = 5;

            // layoutControlItem_Saldo_Disponivel
            // 
            this.layoutControlItem_Saldo_Disponivel.Control = this.textEdit_Saldo_Disponivel;
            this.layoutControlItem_Saldo_Disponivel.Location = new System.Drawing.Point(511, 0);
            this.layoutControlItem_Saldo_Disponivel.MaxSize = new System.Drawing.Size(162, 24);
            this.layoutControlItem_Saldo_Disponivel.MinSize = new System.Drawing.Size(162, 24);
            this.layoutControlItem_Saldo_Disponivel.Name = "layoutControlItem_Saldo_Disponivel";
            this.layoutControlItem_Saldo_Disponivel.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem_Saldo_Disponivel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Disponivel.Text = "Disponível:";
            this.layoutControlItem_Saldo_Disponivel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Saldo_Disponivel.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem_Saldo_Disponivel.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saldo_Empenhado
            // 
            this.layoutControlItem_Saldo_Empenhado.Control = this.textEdit_Saldo_Empenhado;
            this.layoutControlItem_Saldo_Empenhado.Location = new System.Drawing.Point(673, 0);
            this.layoutControlItem_Saldo_Empenhado.MaxSize = new System.Drawing.Size(167, 24);
            this.layoutControlItem_Saldo_Empenhado.MinSize = new System.Drawing.Size(167, 24);
            this.layoutControlItem_Saldo_Empenhado.Name = "layoutControlItem_Saldo_Empenhado";
            this.layoutControlItem_Saldo_Empenhado.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem_Saldo_Empenhado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Empenhado.Text = "Empenhado:";
            this.layoutControlItem_Saldo_Empenhado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Saldo_Empenhado.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Saldo_Empenhado.TextToControlDistance = 5;
            // 
            // caltarixFiltro_Produto
            // 
            this.caltarixFiltro_Produto.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto.Location = new System.Drawing.Point(7, 52);
            this.caltarixFiltro_Produto.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Produto.Name = "caltarixFiltro_Produto";
            this.caltarixFiltro_Produto.Size = new System.Drawing.Size(826, 35);
            this.caltarixFiltro_Produto.TabIndex = 4;
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.caltarixFiltro_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Produto.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(104, 39);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(830, 39);
            this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto.TextVisible = false;
            // 
            // uscVenda_Item_Edicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Item_Edicao";
            this.Size = new System.Drawing.Size(840, 324);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Moeda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pre_Preco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ajuste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Criticidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Dias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fabrica_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fabrica_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabrica_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Fabrica_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Item_PC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Disponivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Empenhado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Preco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Moeda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Item_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pre_Preco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ajuste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Disponivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Empenhado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
