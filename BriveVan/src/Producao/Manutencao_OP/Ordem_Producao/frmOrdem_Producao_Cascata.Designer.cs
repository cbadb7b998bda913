namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class frmOrdem_Producao_Cascata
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_OP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pendente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Previsao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Almoxarifado_MP = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Quantidade = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Niveis = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Filhas = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Previsao = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Avisos = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Plano = new DevExpress.XtraGrid.GridControl();
            this.gridView_Plano = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estrutura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Necessario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filhas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Em_Producao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Abrir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lead_Time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Previsao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filhas_Existentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_OP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Classificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pendente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Previsao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado_MP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcao_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcao_Niveis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcao_Filhas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcao_Previsao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Avisos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Previsao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado_MP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Niveis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filhas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Previsao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previsao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Niveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Filhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Previsao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_OP);
            this.layoutControl1.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Produto);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Pendente);
            this.layoutControl1.Controls.Add(this.textEdit_Previsao);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Almoxarifado_MP);
            this.layoutControl1.Controls.Add(this.radioGroup_Quantidade);
            this.layoutControl1.Controls.Add(this.radioGroup_Niveis);
            this.layoutControl1.Controls.Add(this.radioGroup_Filhas);
            this.layoutControl1.Controls.Add(this.radioGroup_Previsao);
            this.layoutControl1.Controls.Add(this.labelControl_Avisos);
            this.layoutControl1.Controls.Add(this.gridControl_Plano);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1204, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_OP
            // 
            this.textEdit_OP.Name = "textEdit_OP";
            this.textEdit_OP.Properties.ReadOnly = true;
            this.textEdit_OP.StyleController = this.layoutControl1;
            this.textEdit_OP.TabIndex = 0;
            this.textEdit_OP.TabStop = false;
            // 
            // textEdit_Classificacao
            // 
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.ReadOnly = true;
            this.textEdit_Classificacao.StyleController = this.layoutControl1;
            this.textEdit_Classificacao.TabIndex = 1;
            this.textEdit_Classificacao.TabStop = false;
            // 
            // textEdit_Produto
            // 
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Properties.ReadOnly = true;
            this.textEdit_Produto.StyleController = this.layoutControl1;
            this.textEdit_Produto.TabIndex = 2;
            this.textEdit_Produto.TabStop = false;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.ReadOnly = true;
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 3;
            this.textEdit_Quantidade.TabStop = false;
            // 
            // textEdit_Pendente
            // 
            this.textEdit_Pendente.Name = "textEdit_Pendente";
            this.textEdit_Pendente.Properties.ReadOnly = true;
            this.textEdit_Pendente.StyleController = this.layoutControl1;
            this.textEdit_Pendente.TabIndex = 4;
            this.textEdit_Pendente.TabStop = false;
            // 
            // textEdit_Previsao
            // 
            this.textEdit_Previsao.Name = "textEdit_Previsao";
            this.textEdit_Previsao.Properties.ReadOnly = true;
            this.textEdit_Previsao.StyleController = this.layoutControl1;
            this.textEdit_Previsao.TabIndex = 5;
            this.textEdit_Previsao.TabStop = false;
            // 
            // textEdit_Pedido
            // 
            this.textEdit_Pedido.Name = "textEdit_Pedido";
            this.textEdit_Pedido.Properties.ReadOnly = true;
            this.textEdit_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Pedido.TabIndex = 6;
            this.textEdit_Pedido.TabStop = false;
            // 
            // textEdit_Almoxarifado_MP
            // 
            this.textEdit_Almoxarifado_MP.Name = "textEdit_Almoxarifado_MP";
            this.textEdit_Almoxarifado_MP.Properties.ReadOnly = true;
            this.textEdit_Almoxarifado_MP.StyleController = this.layoutControl1;
            this.textEdit_Almoxarifado_MP.TabIndex = 7;
            this.textEdit_Almoxarifado_MP.TabStop = false;
            // 
            // radioGroup_Quantidade
            // 
            this.radioGroup_Quantidade.Name = "radioGroup_Quantidade";
            this.radioGroup_Quantidade.Properties.Columns = 2;
            this.radioGroup_Quantidade.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Apenas o saldo faltante"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Estrutura completa")});
            this.radioGroup_Quantidade.Size = new System.Drawing.Size(316, 25);
            this.radioGroup_Quantidade.StyleController = this.layoutControl1;
            this.radioGroup_Quantidade.TabIndex = 8;
            // 
            // radioGroup_Niveis
            // 
            this.radioGroup_Niveis.Name = "radioGroup_Niveis";
            this.radioGroup_Niveis.Properties.Columns = 2;
            this.radioGroup_Niveis.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Só o primeiro")});
            this.radioGroup_Niveis.Size = new System.Drawing.Size(256, 25);
            this.radioGroup_Niveis.StyleController = this.layoutControl1;
            this.radioGroup_Niveis.TabIndex = 9;
            // 
            // radioGroup_Filhas
            // 
            this.radioGroup_Filhas.Name = "radioGroup_Filhas";
            this.radioGroup_Filhas.Properties.Columns = 2;
            this.radioGroup_Filhas.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Descontar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Ignorar")});
            this.radioGroup_Filhas.Size = new System.Drawing.Size(276, 25);
            this.radioGroup_Filhas.StyleController = this.layoutControl1;
            this.radioGroup_Filhas.TabIndex = 10;
            // 
            // radioGroup_Previsao
            // 
            this.radioGroup_Previsao.Name = "radioGroup_Previsao";
            this.radioGroup_Previsao.Properties.Columns = 2;
            this.radioGroup_Previsao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Recuar pelo lead time"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Igual à da pai")});
            this.radioGroup_Previsao.Size = new System.Drawing.Size(320, 25);
            this.radioGroup_Previsao.StyleController = this.layoutControl1;
            this.radioGroup_Previsao.TabIndex = 11;
            // 
            // labelControl_Avisos
            // 
            this.labelControl_Avisos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Avisos.Name = "labelControl_Avisos";
            this.labelControl_Avisos.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Avisos.Size = new System.Drawing.Size(1184, 26);
            this.labelControl_Avisos.StyleController = this.layoutControl1;
            this.labelControl_Avisos.TabIndex = 12;
            // 
            // gridControl_Plano
            // 
            this.gridControl_Plano.MainView = this.gridView_Plano;
            this.gridControl_Plano.Name = "gridControl_Plano";
            this.gridControl_Plano.Size = new System.Drawing.Size(1184, 440);
            this.gridControl_Plano.TabIndex = 13;
            this.gridControl_Plano.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Plano});
            // 
            // gridView_Plano
            // 
            this.gridView_Plano.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Classificacao,
            this.gridColumn_Nivel,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Estrutura,
            this.gridColumn_Necessario,
            this.gridColumn_Filhas,
            this.gridColumn_Disponivel,
            this.gridColumn_Em_Producao,
            this.gridColumn_Abrir,
            this.gridColumn_Lead_Time,
            this.gridColumn_Previsao,
            this.gridColumn_Pai,
            this.gridColumn_Situacao,
            this.gridColumn_Filhas_Existentes});
            this.gridView_Plano.GridControl = this.gridControl_Plano;
            this.gridView_Plano.Name = "gridView_Plano";
            this.gridView_Plano.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Classificacao
            // 
            this.gridColumn_Classificacao.Caption = "Classificação Prevista";
            this.gridColumn_Classificacao.FieldName = "Classificacao_Prevista";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.Visible = true;
            this.gridColumn_Classificacao.VisibleIndex = 0;
            this.gridColumn_Classificacao.Width = 140;
            // 
            // gridColumn_Nivel
            // 
            this.gridColumn_Nivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Nivel.Caption = "Nível";
            this.gridColumn_Nivel.FieldName = "Nivel";
            this.gridColumn_Nivel.Name = "gridColumn_Nivel";
            this.gridColumn_Nivel.Visible = true;
            this.gridColumn_Nivel.VisibleIndex = 1;
            this.gridColumn_Nivel.Width = 45;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Produto_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 2;
            this.gridColumn_Codigo.Width = 80;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Produto";
            this.gridColumn_Descricao.FieldName = "Produto_Descricao_Arvore";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 3;
            this.gridColumn_Descricao.Width = 300;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "Produto_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 4;
            this.gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_Estrutura
            // 
            this.gridColumn_Estrutura.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Estrutura.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Estrutura.Caption = "Qtde Estrutura";
            this.gridColumn_Estrutura.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Estrutura.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Estrutura.FieldName = "Quantidade_Estrutura";
            this.gridColumn_Estrutura.Name = "gridColumn_Estrutura";
            this.gridColumn_Estrutura.Visible = true;
            this.gridColumn_Estrutura.VisibleIndex = 5;
            this.gridColumn_Estrutura.Width = 85;
            // 
            // gridColumn_Necessario
            // 
            this.gridColumn_Necessario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Necessario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Necessario.Caption = "Necessário";
            this.gridColumn_Necessario.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Necessario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Necessario.FieldName = "Necessario";
            this.gridColumn_Necessario.Name = "gridColumn_Necessario";
            this.gridColumn_Necessario.Visible = true;
            this.gridColumn_Necessario.VisibleIndex = 6;
            this.gridColumn_Necessario.Width = 85;
            // 
            // gridColumn_Filhas
            // 
            this.gridColumn_Filhas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Filhas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Filhas.Caption = "Em Filhas Existentes";
            this.gridColumn_Filhas.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Filhas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Filhas.FieldName = "Em_Filhas_Existentes";
            this.gridColumn_Filhas.Name = "gridColumn_Filhas";
            this.gridColumn_Filhas.Visible = true;
            this.gridColumn_Filhas.VisibleIndex = 7;
            this.gridColumn_Filhas.Width = 85;
            // 
            // gridColumn_Disponivel
            // 
            this.gridColumn_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Disponivel.Caption = "Disponível MP";
            this.gridColumn_Disponivel.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Disponivel.FieldName = "Disponivel";
            this.gridColumn_Disponivel.Name = "gridColumn_Disponivel";
            this.gridColumn_Disponivel.Visible = true;
            this.gridColumn_Disponivel.VisibleIndex = 8;
            this.gridColumn_Disponivel.Width = 85;
            // 
            // gridColumn_Em_Producao
            // 
            this.gridColumn_Em_Producao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Em_Producao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Em_Producao.Caption = "Em Produção";
            this.gridColumn_Em_Producao.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Em_Producao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Em_Producao.FieldName = "Em_Producao";
            this.gridColumn_Em_Producao.Name = "gridColumn_Em_Producao";
            this.gridColumn_Em_Producao.Visible = true;
            this.gridColumn_Em_Producao.VisibleIndex = 9;
            this.gridColumn_Em_Producao.Width = 85;
            // 
            // gridColumn_Abrir
            // 
            this.gridColumn_Abrir.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Abrir.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Abrir.Caption = "A Abrir";
            this.gridColumn_Abrir.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Abrir.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Abrir.FieldName = "Abrir";
            this.gridColumn_Abrir.Name = "gridColumn_Abrir";
            this.gridColumn_Abrir.Visible = true;
            this.gridColumn_Abrir.VisibleIndex = 10;
            this.gridColumn_Abrir.Width = 85;
            // 
            // gridColumn_Lead_Time
            // 
            this.gridColumn_Lead_Time.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lead_Time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Lead_Time.Caption = "Lead Time";
            this.gridColumn_Lead_Time.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Lead_Time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Lead_Time.FieldName = "Lead_Time";
            this.gridColumn_Lead_Time.Name = "gridColumn_Lead_Time";
            this.gridColumn_Lead_Time.Visible = true;
            this.gridColumn_Lead_Time.VisibleIndex = 11;
            this.gridColumn_Lead_Time.Width = 60;
            // 
            // gridColumn_Previsao
            // 
            this.gridColumn_Previsao.Caption = "Previsão";
            this.gridColumn_Previsao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Previsao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Previsao.FieldName = "Previsao";
            this.gridColumn_Previsao.Name = "gridColumn_Previsao";
            this.gridColumn_Previsao.Visible = true;
            this.gridColumn_Previsao.VisibleIndex = 12;
            this.gridColumn_Previsao.Width = 80;
            // 
            // gridColumn_Pai
            // 
            this.gridColumn_Pai.Caption = "OP Pai";
            this.gridColumn_Pai.FieldName = "Pai_Descricao";
            this.gridColumn_Pai.Name = "gridColumn_Pai";
            this.gridColumn_Pai.Visible = true;
            this.gridColumn_Pai.VisibleIndex = 13;
            this.gridColumn_Pai.Width = 120;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao_Descricao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 14;
            this.gridColumn_Situacao.Width = 110;
            // 
            // gridColumn_Filhas_Existentes
            // 
            this.gridColumn_Filhas_Existentes.Caption = "Filhas Existentes";
            this.gridColumn_Filhas_Existentes.FieldName = "Filhas_Existentes";
            this.gridColumn_Filhas_Existentes.Name = "gridColumn_Filhas_Existentes";
            this.gridColumn_Filhas_Existentes.Visible = true;
            this.gridColumn_Filhas_Existentes.VisibleIndex = 15;
            this.gridColumn_Filhas_Existentes.Width = 140;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_OP,
            this.layoutControlItem_Classificacao,
            this.layoutControlItem_Produto,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Pendente,
            this.layoutControlItem_Previsao,
            this.layoutControlItem_Pedido,
            this.layoutControlItem_Almoxarifado_MP,
            this.layoutControlItem_Opcao_Quantidade,
            this.layoutControlItem_Opcao_Niveis,
            this.layoutControlItem_Opcao_Filhas,
            this.layoutControlItem_Opcao_Previsao,
            this.layoutControlItem_Avisos,
            this.layoutControlItem_Plano});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1204, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_OP
            // 
            this.layoutControlItem_OP.Control = this.textEdit_OP;
            this.layoutControlItem_OP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_OP.Name = "layoutControlItem_OP";
            this.layoutControlItem_OP.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_OP.Text = "OP:";
            this.layoutControlItem_OP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Classificacao
            // 
            this.layoutControlItem_Classificacao.Control = this.textEdit_Classificacao;
            this.layoutControlItem_Classificacao.Location = new System.Drawing.Point(220, 0);
            this.layoutControlItem_Classificacao.Name = "layoutControlItem_Classificacao";
            this.layoutControlItem_Classificacao.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Classificacao.Text = "Classificação:";
            this.layoutControlItem_Classificacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.textEdit_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(520, 0);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(664, 24);
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Pendente
            // 
            this.layoutControlItem_Pendente.Control = this.textEdit_Pendente;
            this.layoutControlItem_Pendente.Location = new System.Drawing.Point(220, 24);
            this.layoutControlItem_Pendente.Name = "layoutControlItem_Pendente";
            this.layoutControlItem_Pendente.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Pendente.Text = "Pendente:";
            this.layoutControlItem_Pendente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Previsao
            // 
            this.layoutControlItem_Previsao.Control = this.textEdit_Previsao;
            this.layoutControlItem_Previsao.Location = new System.Drawing.Point(440, 24);
            this.layoutControlItem_Previsao.Name = "layoutControlItem_Previsao";
            this.layoutControlItem_Previsao.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Previsao.Text = "Previsão:";
            this.layoutControlItem_Previsao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Pedido
            // 
            this.layoutControlItem_Pedido.Control = this.textEdit_Pedido;
            this.layoutControlItem_Pedido.Location = new System.Drawing.Point(660, 24);
            this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
            this.layoutControlItem_Pedido.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem_Pedido.Text = "Pedido de Venda:";
            this.layoutControlItem_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Almoxarifado_MP
            // 
            this.layoutControlItem_Almoxarifado_MP.Control = this.textEdit_Almoxarifado_MP;
            this.layoutControlItem_Almoxarifado_MP.Location = new System.Drawing.Point(900, 24);
            this.layoutControlItem_Almoxarifado_MP.Name = "layoutControlItem_Almoxarifado_MP";
            this.layoutControlItem_Almoxarifado_MP.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem_Almoxarifado_MP.Text = "Almoxarifado MP:";
            this.layoutControlItem_Almoxarifado_MP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Opcao_Quantidade
            // 
            this.layoutControlItem_Opcao_Quantidade.Control = this.radioGroup_Quantidade;
            this.layoutControlItem_Opcao_Quantidade.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Opcao_Quantidade.Name = "layoutControlItem_Opcao_Quantidade";
            this.layoutControlItem_Opcao_Quantidade.Size = new System.Drawing.Size(320, 45);
            this.layoutControlItem_Opcao_Quantidade.Text = "Quantidade das filhas";
            this.layoutControlItem_Opcao_Quantidade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Opcao_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Opcao_Niveis
            // 
            this.layoutControlItem_Opcao_Niveis.Control = this.radioGroup_Niveis;
            this.layoutControlItem_Opcao_Niveis.Location = new System.Drawing.Point(320, 48);
            this.layoutControlItem_Opcao_Niveis.Name = "layoutControlItem_Opcao_Niveis";
            this.layoutControlItem_Opcao_Niveis.Size = new System.Drawing.Size(260, 45);
            this.layoutControlItem_Opcao_Niveis.Text = "Níveis";
            this.layoutControlItem_Opcao_Niveis.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Opcao_Niveis.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Opcao_Filhas
            // 
            this.layoutControlItem_Opcao_Filhas.Control = this.radioGroup_Filhas;
            this.layoutControlItem_Opcao_Filhas.Location = new System.Drawing.Point(580, 48);
            this.layoutControlItem_Opcao_Filhas.Name = "layoutControlItem_Opcao_Filhas";
            this.layoutControlItem_Opcao_Filhas.Size = new System.Drawing.Size(280, 45);
            this.layoutControlItem_Opcao_Filhas.Text = "OPs filhas que já existem";
            this.layoutControlItem_Opcao_Filhas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Opcao_Filhas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Opcao_Previsao
            // 
            this.layoutControlItem_Opcao_Previsao.Control = this.radioGroup_Previsao;
            this.layoutControlItem_Opcao_Previsao.Location = new System.Drawing.Point(860, 48);
            this.layoutControlItem_Opcao_Previsao.Name = "layoutControlItem_Opcao_Previsao";
            this.layoutControlItem_Opcao_Previsao.Size = new System.Drawing.Size(324, 45);
            this.layoutControlItem_Opcao_Previsao.Text = "Previsão das filhas";
            this.layoutControlItem_Opcao_Previsao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Opcao_Previsao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Avisos
            // 
            this.layoutControlItem_Avisos.Control = this.labelControl_Avisos;
            this.layoutControlItem_Avisos.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
            this.layoutControlItem_Avisos.Size = new System.Drawing.Size(1184, 30);
            this.layoutControlItem_Avisos.TextVisible = false;
            // 
            // layoutControlItem_Plano
            // 
            this.layoutControlItem_Plano.Control = this.gridControl_Plano;
            this.layoutControlItem_Plano.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem_Plano.Name = "layoutControlItem_Plano";
            this.layoutControlItem_Plano.Size = new System.Drawing.Size(1184, 497);
            this.layoutControlItem_Plano.TextVisible = false;
            // 
            // frmOrdem_Producao_Cascata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 640);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Producao_Cascata";
            this.Text = "Gerar Ordens em Cascata";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Previsao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado_MP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Niveis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filhas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Previsao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previsao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Niveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Filhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao_Previsao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OP;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Classificacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Pendente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pendente;
        private DevExpress.XtraEditors.TextEdit textEdit_Previsao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previsao;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Almoxarifado_MP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado_MP;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao_Quantidade;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Niveis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao_Niveis;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Filhas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao_Filhas;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Previsao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao_Previsao;
        private DevExpress.XtraEditors.LabelControl labelControl_Avisos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos;
        private DevExpress.XtraGrid.GridControl gridControl_Plano;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Plano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estrutura;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Necessario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filhas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Disponivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Em_Producao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Abrir;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lead_Time;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Previsao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pai;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filhas_Existentes;
    }
}
