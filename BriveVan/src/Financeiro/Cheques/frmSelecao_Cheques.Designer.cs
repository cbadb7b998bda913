namespace BriveVan.Financeiro.Cheques
{
    partial class frmSelecao_Cheques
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelecao_Cheques));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Banco = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emitente = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_CPF_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RG_IE = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Bom_Para = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit_De = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Ate = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Filtrar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Exibir_Duplicados = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_CMC7 = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Cheques = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cheques = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bom_Para = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Total = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_CMC7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_CMC7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Novo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emitente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CPF_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_RG_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bom_Para = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Novo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Novo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Filtro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_De = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filtrar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exibir_Duplicados = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Filtro = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPF_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Duplicados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CMC7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CMC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_CMC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPF_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RG_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bom_Para)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_De)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filtrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir_Duplicados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Banco);
            this.layoutControl_Main.Controls.Add(this.textEdit_Agencia);
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Main.Controls.Add(this.textEdit_Emitente);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Main.Controls.Add(this.textEdit_CPF_CNPJ);
            this.layoutControl_Main.Controls.Add(this.textEdit_RG_IE);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Bom_Para);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Remover_Novo);
            this.layoutControl_Main.Controls.Add(this.dateEdit_De);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Ate);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Filtrar);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Exibir_Duplicados);
            this.layoutControl_Main.Controls.Add(this.textEdit_CMC7);
            this.layoutControl_Main.Controls.Add(this.gridControl_Cheques);
            this.layoutControl_Main.Controls.Add(this.labelControl_Total);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(820, 500);
            this.layoutControl_Main.TabIndex = 0;
            // 
            // caltarixFiltro_Banco
            // 
            this.caltarixFiltro_Banco.Banco = null;
            this.caltarixFiltro_Banco.Location = new System.Drawing.Point(24, 87);
            this.caltarixFiltro_Banco.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco.Name = "caltarixFiltro_Banco";
            this.caltarixFiltro_Banco.Size = new System.Drawing.Size(289, 20);
            this.caltarixFiltro_Banco.TabIndex = 0;
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(317, 87);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Size = new System.Drawing.Size(157, 20);
            this.textEdit_Agencia.StyleController = this.layoutControl_Main;
            this.textEdit_Agencia.TabIndex = 1;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(478, 87);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Size = new System.Drawing.Size(157, 20);
            this.textEdit_Conta.StyleController = this.layoutControl_Main;
            this.textEdit_Conta.TabIndex = 2;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(639, 87);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Size = new System.Drawing.Size(157, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Main;
            this.textEdit_Numero.TabIndex = 3;
            // 
            // textEdit_Emitente
            // 
            this.textEdit_Emitente.Location = new System.Drawing.Point(24, 129);
            this.textEdit_Emitente.Name = "textEdit_Emitente";
            this.textEdit_Emitente.Size = new System.Drawing.Size(289, 20);
            this.textEdit_Emitente.StyleController = this.layoutControl_Main;
            this.textEdit_Emitente.TabIndex = 4;
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.Location = new System.Drawing.Point(317, 129);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Columns = 2;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "Física"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("J", "Jurídica")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(157, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Main;
            this.radioGroup_Tipo.TabIndex = 5;
            // 
            // textEdit_CPF_CNPJ
            // 
            this.textEdit_CPF_CNPJ.Location = new System.Drawing.Point(478, 129);
            this.textEdit_CPF_CNPJ.Name = "textEdit_CPF_CNPJ";
            this.textEdit_CPF_CNPJ.Size = new System.Drawing.Size(157, 20);
            this.textEdit_CPF_CNPJ.StyleController = this.layoutControl_Main;
            this.textEdit_CPF_CNPJ.TabIndex = 6;
            // 
            // textEdit_RG_IE
            // 
            this.textEdit_RG_IE.Location = new System.Drawing.Point(639, 129);
            this.textEdit_RG_IE.Name = "textEdit_RG_IE";
            this.textEdit_RG_IE.Size = new System.Drawing.Size(157, 20);
            this.textEdit_RG_IE.StyleController = this.layoutControl_Main;
            this.textEdit_RG_IE.TabIndex = 7;
            // 
            // dateEdit_Bom_Para
            // 
            this.dateEdit_Bom_Para.EditValue = null;
            this.dateEdit_Bom_Para.Location = new System.Drawing.Point(248, 167);
            this.dateEdit_Bom_Para.Name = "dateEdit_Bom_Para";
            this.dateEdit_Bom_Para.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Bom_Para.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Bom_Para.Size = new System.Drawing.Size(114, 20);
            this.dateEdit_Bom_Para.StyleController = this.layoutControl_Main;
            this.dateEdit_Bom_Para.TabIndex = 8;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(402, 167);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 9;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(526, 167);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(127, 22);
            this.simpleButton_Adicionar.StyleController = this.layoutControl_Main;
            this.simpleButton_Adicionar.TabIndex = 10;
            this.simpleButton_Adicionar.Text = "Adicionar Cheque";
            // 
            // simpleButton_Remover_Novo
            // 
            this.simpleButton_Remover_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Remover_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover_Novo.Location = new System.Drawing.Point(657, 167);
            this.simpleButton_Remover_Novo.Name = "simpleButton_Remover_Novo";
            this.simpleButton_Remover_Novo.Size = new System.Drawing.Size(139, 22);
            this.simpleButton_Remover_Novo.StyleController = this.layoutControl_Main;
            this.simpleButton_Remover_Novo.TabIndex = 11;
            this.simpleButton_Remover_Novo.Text = "Remover Cheque";
            // 
            // dateEdit_De
            // 
            this.dateEdit_De.EditValue = null;
            this.dateEdit_De.Location = new System.Drawing.Point(100, 238);
            this.dateEdit_De.Name = "dateEdit_De";
            this.dateEdit_De.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_De.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_De.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_De.StyleController = this.layoutControl_Main;
            this.dateEdit_De.TabIndex = 12;
            // 
            // dateEdit_Ate
            // 
            this.dateEdit_Ate.EditValue = null;
            this.dateEdit_Ate.Location = new System.Drawing.Point(230, 238);
            this.dateEdit_Ate.Name = "dateEdit_Ate";
            this.dateEdit_Ate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Ate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Ate.Size = new System.Drawing.Size(90, 20);
            this.dateEdit_Ate.StyleController = this.layoutControl_Main;
            this.dateEdit_Ate.TabIndex = 13;
            // 
            // simpleButton_Filtrar
            // 
            this.simpleButton_Filtrar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Filtrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Filtrar.ImageOptions.SvgImage")));
            this.simpleButton_Filtrar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Filtrar.Location = new System.Drawing.Point(324, 238);
            this.simpleButton_Filtrar.Name = "simpleButton_Filtrar";
            this.simpleButton_Filtrar.Size = new System.Drawing.Size(133, 22);
            this.simpleButton_Filtrar.StyleController = this.layoutControl_Main;
            this.simpleButton_Filtrar.TabIndex = 14;
            this.simpleButton_Filtrar.Text = "Filtrar";
            // 
            // checkEdit_Exibir_Duplicados
            // 
            this.checkEdit_Exibir_Duplicados.Location = new System.Drawing.Point(461, 238);
            this.checkEdit_Exibir_Duplicados.Name = "checkEdit_Exibir_Duplicados";
            this.checkEdit_Exibir_Duplicados.Properties.Caption = "Exibir duplicados";
            this.checkEdit_Exibir_Duplicados.Size = new System.Drawing.Size(325, 20);
            this.checkEdit_Exibir_Duplicados.StyleController = this.layoutControl_Main;
            this.checkEdit_Exibir_Duplicados.TabIndex = 17;
            // 
            // textEdit_CMC7
            // 
            this.textEdit_CMC7.Location = new System.Drawing.Point(112, 12);
            this.textEdit_CMC7.Name = "textEdit_CMC7";
            this.textEdit_CMC7.Properties.MaxLength = 34;
            this.textEdit_CMC7.Properties.NullValuePrompt = "Passe o cheque na leitora (CMC7)";
            this.textEdit_CMC7.Size = new System.Drawing.Size(346, 20);
            this.textEdit_CMC7.StyleController = this.layoutControl_Main;
            this.textEdit_CMC7.TabIndex = 18;
            // 
            // gridControl_Cheques
            // 
            this.gridControl_Cheques.Location = new System.Drawing.Point(12, 276);
            this.gridControl_Cheques.MainView = this.gridView_Cheques;
            this.gridControl_Cheques.Name = "gridControl_Cheques";
            this.gridControl_Cheques.Size = new System.Drawing.Size(796, 195);
            this.gridControl_Cheques.TabIndex = 15;
            this.gridControl_Cheques.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cheques});
            // 
            // gridView_Cheques
            // 
            this.gridView_Cheques.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Banco,
            this.gridColumn_Agencia,
            this.gridColumn_Conta,
            this.gridColumn_Numero,
            this.gridColumn_Emitente,
            this.gridColumn_Bom_Para,
            this.gridColumn_Valor,
            this.gridColumn_Situacao});
            this.gridView_Cheques.GridControl = this.gridControl_Cheques;
            this.gridView_Cheques.Name = "gridView_Cheques";
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 0;
            this.gridColumn_Banco.Width = 60;
            // 
            // gridColumn_Agencia
            // 
            this.gridColumn_Agencia.Caption = "Agência";
            this.gridColumn_Agencia.FieldName = "GridCol_Agencia";
            this.gridColumn_Agencia.Name = "gridColumn_Agencia";
            this.gridColumn_Agencia.Visible = true;
            this.gridColumn_Agencia.VisibleIndex = 1;
            this.gridColumn_Agencia.Width = 70;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 90;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 3;
            this.gridColumn_Numero.Width = 80;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente";
            this.gridColumn_Emitente.FieldName = "GridCol_Emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 4;
            this.gridColumn_Emitente.Width = 260;
            // 
            // gridColumn_Bom_Para
            // 
            this.gridColumn_Bom_Para.Caption = "Bom para";
            this.gridColumn_Bom_Para.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Bom_Para.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bom_Para.FieldName = "GridCol_Bom_Para";
            this.gridColumn_Bom_Para.Name = "gridColumn_Bom_Para";
            this.gridColumn_Bom_Para.Visible = true;
            this.gridColumn_Bom_Para.VisibleIndex = 5;
            this.gridColumn_Bom_Para.Width = 80;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 7;
            this.gridColumn_Situacao.Width = 70;
            // 
            // labelControl_Total
            // 
            this.labelControl_Total.Location = new System.Drawing.Point(12, 475);
            this.labelControl_Total.Name = "labelControl_Total";
            this.labelControl_Total.Size = new System.Drawing.Size(129, 13);
            this.labelControl_Total.StyleController = this.layoutControl_Main;
            this.labelControl_Total.TabIndex = 16;
            this.labelControl_Total.Text = "0 cheque(s) selecionado(s)";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_CMC7,
            this.emptySpaceItem_CMC7,
            this.layoutControlGroup_Novo,
            this.layoutControlGroup_Filtro,
            this.layoutControlItem_Grid,
            this.layoutControlItem_Total});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(820, 500);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_CMC7
            // 
            this.layoutControlItem_CMC7.Control = this.textEdit_CMC7;
            this.layoutControlItem_CMC7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_CMC7.Name = "layoutControlItem_CMC7";
            this.layoutControlItem_CMC7.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_CMC7.Text = "Leitora de cheques:";
            this.layoutControlItem_CMC7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CMC7.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem_CMC7.TextToControlDistance = 5;
            // 
            // emptySpaceItem_CMC7
            // 
            this.emptySpaceItem_CMC7.Location = new System.Drawing.Point(450, 0);
            this.emptySpaceItem_CMC7.Name = "emptySpaceItem_CMC7";
            this.emptySpaceItem_CMC7.Size = new System.Drawing.Size(350, 24);
            // 
            // layoutControlGroup_Novo
            // 
            this.layoutControlGroup_Novo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Banco,
            this.layoutControlItem_Agencia,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Emitente,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_CPF_CNPJ,
            this.layoutControlItem_RG_IE,
            this.layoutControlItem_Bom_Para,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Remover_Novo,
            this.emptySpaceItem_Novo});
            this.layoutControlGroup_Novo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup_Novo.Name = "layoutControlGroup_Novo";
            this.layoutControlGroup_Novo.Size = new System.Drawing.Size(800, 169);
            this.layoutControlGroup_Novo.Text = "Cheque recebido (novo)";
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.caltarixFiltro_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(293, 42);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Banco.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem_Banco.TextToControlDistance = 5;
            // 
            // layoutControlItem_Agencia
            // 
            this.layoutControlItem_Agencia.Control = this.textEdit_Agencia;
            this.layoutControlItem_Agencia.Location = new System.Drawing.Point(293, 0);
            this.layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            this.layoutControlItem_Agencia.Size = new System.Drawing.Size(161, 42);
            this.layoutControlItem_Agencia.Text = "Agência:";
            this.layoutControlItem_Agencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Agencia.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Agencia.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Agencia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(454, 0);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(161, 42);
            this.layoutControlItem_Conta.Text = "Conta:";
            this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Conta.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(615, 0);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(161, 42);
            this.layoutControlItem_Numero.Text = "Número:";
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emitente
            // 
            this.layoutControlItem_Emitente.Control = this.textEdit_Emitente;
            this.layoutControlItem_Emitente.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            this.layoutControlItem_Emitente.Size = new System.Drawing.Size(293, 56);
            this.layoutControlItem_Emitente.Text = "Emitente:";
            this.layoutControlItem_Emitente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Emitente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emitente.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem_Emitente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(293, 42);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(161, 56);
            this.layoutControlItem_Tipo.Text = "Pessoa:";
            this.layoutControlItem_Tipo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem_Tipo.TextToControlDistance = 5;
            // 
            // layoutControlItem_CPF_CNPJ
            // 
            this.layoutControlItem_CPF_CNPJ.Control = this.textEdit_CPF_CNPJ;
            this.layoutControlItem_CPF_CNPJ.Location = new System.Drawing.Point(454, 42);
            this.layoutControlItem_CPF_CNPJ.Name = "layoutControlItem_CPF_CNPJ";
            this.layoutControlItem_CPF_CNPJ.Size = new System.Drawing.Size(161, 56);
            this.layoutControlItem_CPF_CNPJ.Text = "CPF/CNPJ:";
            this.layoutControlItem_CPF_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CPF_CNPJ.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_CPF_CNPJ.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem_CPF_CNPJ.TextToControlDistance = 5;
            // 
            // layoutControlItem_RG_IE
            // 
            this.layoutControlItem_RG_IE.Control = this.textEdit_RG_IE;
            this.layoutControlItem_RG_IE.Location = new System.Drawing.Point(615, 42);
            this.layoutControlItem_RG_IE.Name = "layoutControlItem_RG_IE";
            this.layoutControlItem_RG_IE.Size = new System.Drawing.Size(161, 56);
            this.layoutControlItem_RG_IE.Text = "RG/IE:";
            this.layoutControlItem_RG_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_RG_IE.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_RG_IE.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem_RG_IE.TextToControlDistance = 5;
            // 
            // layoutControlItem_Bom_Para
            // 
            this.layoutControlItem_Bom_Para.Control = this.dateEdit_Bom_Para;
            this.layoutControlItem_Bom_Para.Location = new System.Drawing.Point(148, 98);
            this.layoutControlItem_Bom_Para.Name = "layoutControlItem_Bom_Para";
            this.layoutControlItem_Bom_Para.Size = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Bom_Para.Text = "Bom para:";
            this.layoutControlItem_Bom_Para.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(342, 98);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Valor.Text = " Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicionar
            // 
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(502, 98);
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItem_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Remover_Novo
            // 
            this.layoutControlItem_Remover_Novo.Control = this.simpleButton_Remover_Novo;
            this.layoutControlItem_Remover_Novo.Location = new System.Drawing.Point(633, 98);
            this.layoutControlItem_Remover_Novo.Name = "layoutControlItem_Remover_Novo";
            this.layoutControlItem_Remover_Novo.Size = new System.Drawing.Size(143, 26);
            this.layoutControlItem_Remover_Novo.TextVisible = false;
            // 
            // emptySpaceItem_Novo
            // 
            this.emptySpaceItem_Novo.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem_Novo.Name = "emptySpaceItem_Novo";
            this.emptySpaceItem_Novo.Size = new System.Drawing.Size(148, 26);
            // 
            // layoutControlGroup_Filtro
            // 
            this.layoutControlGroup_Filtro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_De,
            this.layoutControlItem_Ate,
            this.layoutControlItem_Filtrar,
            this.layoutControlItem_Exibir_Duplicados,
            this.emptySpaceItem_Filtro});
            this.layoutControlGroup_Filtro.Location = new System.Drawing.Point(0, 193);
            this.layoutControlGroup_Filtro.Name = "layoutControlGroup_Filtro";
            this.layoutControlGroup_Filtro.Size = new System.Drawing.Size(800, 71);
            this.layoutControlGroup_Filtro.Text = "Filtro dos cheques em custódia";
            // 
            // layoutControlItem_De
            // 
            this.layoutControlItem_De.Control = this.dateEdit_De;
            this.layoutControlItem_De.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_De.MaxSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem_De.MinSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem_De.Name = "layoutControlItem_De";
            this.layoutControlItem_De.Size = new System.Drawing.Size(175, 26);
            this.layoutControlItem_De.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_De.Text = "Bom para de:";
            this.layoutControlItem_De.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem_Ate
            // 
            this.layoutControlItem_Ate.Control = this.dateEdit_Ate;
            this.layoutControlItem_Ate.Location = new System.Drawing.Point(175, 0);
            this.layoutControlItem_Ate.MaxSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem_Ate.MinSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem_Ate.Name = "layoutControlItem_Ate";
            this.layoutControlItem_Ate.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem_Ate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ate.Text = " até: ";
            this.layoutControlItem_Ate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ate.TextSize = new System.Drawing.Size(26, 13);
            this.layoutControlItem_Ate.TextToControlDistance = 5;
            // 
            // layoutControlItem_Filtrar
            // 
            this.layoutControlItem_Filtrar.Control = this.simpleButton_Filtrar;
            this.layoutControlItem_Filtrar.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem_Filtrar.Name = "layoutControlItem_Filtrar";
            this.layoutControlItem_Filtrar.Size = new System.Drawing.Size(137, 26);
            this.layoutControlItem_Filtrar.TextVisible = false;
            // 
            // layoutControlItem_Exibir_Duplicados
            // 
            this.layoutControlItem_Exibir_Duplicados.Control = this.checkEdit_Exibir_Duplicados;
            this.layoutControlItem_Exibir_Duplicados.Location = new System.Drawing.Point(437, 0);
            this.layoutControlItem_Exibir_Duplicados.Name = "layoutControlItem_Exibir_Duplicados";
            this.layoutControlItem_Exibir_Duplicados.Size = new System.Drawing.Size(329, 26);
            this.layoutControlItem_Exibir_Duplicados.TextVisible = false;
            // 
            // emptySpaceItem_Filtro
            // 
            this.emptySpaceItem_Filtro.Location = new System.Drawing.Point(766, 0);
            this.emptySpaceItem_Filtro.Name = "emptySpaceItem_Filtro";
            this.emptySpaceItem_Filtro.Size = new System.Drawing.Size(10, 26);
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Cheques;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(800, 199);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.labelControl_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 463);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(800, 17);
            this.layoutControlItem_Total.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmSelecao_Cheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 500);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmSelecao_Cheques";
            this.Text = "Cheques";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPF_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Duplicados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CMC7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CMC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_CMC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPF_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RG_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bom_Para)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_De)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filtrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir_Duplicados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Novo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Filtro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Duplicados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exibir_Duplicados;
        private DevExpress.XtraEditors.TextEdit textEdit_CMC7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CMC7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_CMC7;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Emitente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emitente;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_CPF_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CPF_CNPJ;
        private DevExpress.XtraEditors.TextEdit textEdit_RG_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_RG_IE;
        private DevExpress.XtraEditors.DateEdit dateEdit_Bom_Para;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bom_Para;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Novo;
        private DevExpress.XtraEditors.DateEdit dateEdit_De;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_De;
        private DevExpress.XtraEditors.DateEdit dateEdit_Ate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ate;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Filtrar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filtrar;
        private DevExpress.XtraGrid.GridControl gridControl_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraEditors.LabelControl labelControl_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cheques;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bom_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Novo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Filtro;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
