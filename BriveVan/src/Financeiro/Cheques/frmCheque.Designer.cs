namespace BriveVan.Financeiro.Cheques
{
    partial class frmCheque
    {
        /// <summary>Variável de designer necessária.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Limpar os recursos que estão sendo usados.</summary>
        /// <param name="disposing">TRUE se for necessário descartar os recursos gerenciados; caso contrário, FALSE.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheque));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_CMC7 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Banco = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Bom_Para = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emitente = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_CPF_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RG_IE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Na_Baixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Remover_Vinculo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar_Titulo = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_CMC7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cheque = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bom_Para = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Emitente = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Emitente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CPF_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_RG_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Titulos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Vinculo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhar_Titulo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Titulos = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CMC7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPF_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CMC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bom_Para)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Emitente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPF_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RG_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Vinculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_CMC7);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Banco);
            this.layoutControl_Main.Controls.Add(this.textEdit_Agencia);
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Bom_Para);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.textEdit_Emitente);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Main.Controls.Add(this.textEdit_CPF_CNPJ);
            this.layoutControl_Main.Controls.Add(this.textEdit_RG_IE);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Main.Controls.Add(this.gridControl_Titulos);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Remover_Vinculo);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Detalhar_Titulo);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1074, 239, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(660, 475);
            this.layoutControl_Main.TabIndex = 0;
            // 
            // textEdit_CMC7
            // 
            this.textEdit_CMC7.Location = new System.Drawing.Point(112, 12);
            this.textEdit_CMC7.Name = "textEdit_CMC7";
            this.textEdit_CMC7.Properties.MaxLength = 34;
            this.textEdit_CMC7.Properties.NullValuePrompt = "Passe o cheque na leitora (CMC7)";
            this.textEdit_CMC7.Size = new System.Drawing.Size(536, 20);
            this.textEdit_CMC7.StyleController = this.layoutControl_Main;
            this.textEdit_CMC7.TabIndex = 0;
            // 
            // caltarixFiltro_Banco
            // 
            this.caltarixFiltro_Banco.Banco = null;
            this.caltarixFiltro_Banco.Location = new System.Drawing.Point(82, 69);
            this.caltarixFiltro_Banco.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.caltarixFiltro_Banco.Name = "caltarixFiltro_Banco";
            this.caltarixFiltro_Banco.Size = new System.Drawing.Size(254, 20);
            this.caltarixFiltro_Banco.TabIndex = 1;
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(387, 69);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Properties.MaxLength = 10;
            this.textEdit_Agencia.Size = new System.Drawing.Size(99, 20);
            this.textEdit_Agencia.StyleController = this.layoutControl_Main;
            this.textEdit_Agencia.TabIndex = 2;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(528, 69);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.MaxLength = 20;
            this.textEdit_Conta.Size = new System.Drawing.Size(108, 20);
            this.textEdit_Conta.StyleController = this.layoutControl_Main;
            this.textEdit_Conta.TabIndex = 3;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(82, 93);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Numero.Size = new System.Drawing.Size(168, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Main;
            this.textEdit_Numero.TabIndex = 4;
            // 
            // dateEdit_Bom_Para
            // 
            this.dateEdit_Bom_Para.EditValue = null;
            this.dateEdit_Bom_Para.Location = new System.Drawing.Point(308, 93);
            this.dateEdit_Bom_Para.Name = "dateEdit_Bom_Para";
            this.dateEdit_Bom_Para.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Bom_Para.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Bom_Para.Size = new System.Drawing.Size(135, 20);
            this.dateEdit_Bom_Para.StyleController = this.layoutControl_Main;
            this.dateEdit_Bom_Para.TabIndex = 5;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(480, 93);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(156, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 6;
            // 
            // textEdit_Emitente
            // 
            this.textEdit_Emitente.Location = new System.Drawing.Point(82, 162);
            this.textEdit_Emitente.Name = "textEdit_Emitente";
            this.textEdit_Emitente.Properties.MaxLength = 120;
            this.textEdit_Emitente.Size = new System.Drawing.Size(554, 20);
            this.textEdit_Emitente.StyleController = this.layoutControl_Main;
            this.textEdit_Emitente.TabIndex = 7;
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "F";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(82, 186);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Columns = 2;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "Física"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("J", "Jurídica")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(168, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Main;
            this.radioGroup_Tipo.TabIndex = 8;
            // 
            // textEdit_CPF_CNPJ
            // 
            this.textEdit_CPF_CNPJ.Location = new System.Drawing.Point(311, 186);
            this.textEdit_CPF_CNPJ.Name = "textEdit_CPF_CNPJ";
            this.textEdit_CPF_CNPJ.Properties.MaxLength = 20;
            this.textEdit_CPF_CNPJ.Size = new System.Drawing.Size(132, 20);
            this.textEdit_CPF_CNPJ.StyleController = this.layoutControl_Main;
            this.textEdit_CPF_CNPJ.TabIndex = 9;
            // 
            // textEdit_RG_IE
            // 
            this.textEdit_RG_IE.Location = new System.Drawing.Point(484, 186);
            this.textEdit_RG_IE.Name = "textEdit_RG_IE";
            this.textEdit_RG_IE.Properties.MaxLength = 20;
            this.textEdit_RG_IE.Size = new System.Drawing.Size(152, 20);
            this.textEdit_RG_IE.StyleController = this.layoutControl_Main;
            this.textEdit_RG_IE.TabIndex = 10;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Location = new System.Drawing.Point(12, 450);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(636, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso.TabIndex = 11;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Location = new System.Drawing.Point(24, 297);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(612, 137);
            this.gridControl_Titulos.TabIndex = 12;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Natureza,
            this.gridColumn_ID,
            this.gridColumn_Documento,
            this.gridColumn_Parte,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Na_Baixa});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            // 
            // gridColumn_Natureza
            // 
            this.gridColumn_Natureza.Caption = "Natureza";
            this.gridColumn_Natureza.FieldName = "GridCol_Natureza";
            this.gridColumn_Natureza.Name = "gridColumn_Natureza";
            this.gridColumn_Natureza.Visible = true;
            this.gridColumn_Natureza.VisibleIndex = 0;
            this.gridColumn_Natureza.Width = 70;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "Título";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 1;
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 2;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Parte
            // 
            this.gridColumn_Parte.Caption = "Cliente / Fornecedor";
            this.gridColumn_Parte.FieldName = "GridCol_Parte";
            this.gridColumn_Parte.Name = "gridColumn_Parte";
            this.gridColumn_Parte.Visible = true;
            this.gridColumn_Parte.VisibleIndex = 3;
            this.gridColumn_Parte.Width = 170;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 4;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 5;
            this.gridColumn_Valor.Width = 80;
            // 
            // gridColumn_Na_Baixa
            // 
            this.gridColumn_Na_Baixa.Caption = "Na baixa";
            this.gridColumn_Na_Baixa.FieldName = "GridCol_Na_Baixa";
            this.gridColumn_Na_Baixa.Name = "gridColumn_Na_Baixa";
            this.gridColumn_Na_Baixa.Visible = true;
            this.gridColumn_Na_Baixa.VisibleIndex = 6;
            this.gridColumn_Na_Baixa.Width = 55;
            // 
            // simpleButton_Remover_Vinculo
            // 
            this.simpleButton_Remover_Vinculo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Vinculo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover_Vinculo.ImageOptions.SvgImage")));
            this.simpleButton_Remover_Vinculo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover_Vinculo.Location = new System.Drawing.Point(24, 269);
            this.simpleButton_Remover_Vinculo.Name = "simpleButton_Remover_Vinculo";
            this.simpleButton_Remover_Vinculo.Size = new System.Drawing.Size(146, 24);
            this.simpleButton_Remover_Vinculo.StyleController = this.layoutControl_Main;
            this.simpleButton_Remover_Vinculo.TabIndex = 13;
            this.simpleButton_Remover_Vinculo.Text = "Remover vínculo";
            // 
            // simpleButton_Detalhar_Titulo
            // 
            this.simpleButton_Detalhar_Titulo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar_Titulo.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhar_Titulo.Location = new System.Drawing.Point(174, 269);
            this.simpleButton_Detalhar_Titulo.Name = "simpleButton_Detalhar_Titulo";
            this.simpleButton_Detalhar_Titulo.Size = new System.Drawing.Size(146, 24);
            this.simpleButton_Detalhar_Titulo.StyleController = this.layoutControl_Main;
            this.simpleButton_Detalhar_Titulo.TabIndex = 14;
            this.simpleButton_Detalhar_Titulo.Text = "Detalhar título";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_CMC7,
            this.layoutControlGroup_Cheque,
            this.layoutControlGroup_Emitente,
            this.layoutControlGroup_Titulos,
            this.layoutControlItem_Aviso});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(660, 475);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_CMC7
            // 
            this.layoutControlItem_CMC7.Control = this.textEdit_CMC7;
            this.layoutControlItem_CMC7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_CMC7.Name = "layoutControlItem_CMC7";
            this.layoutControlItem_CMC7.Size = new System.Drawing.Size(640, 24);
            this.layoutControlItem_CMC7.Text = "Leitora de cheques:";
            this.layoutControlItem_CMC7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CMC7.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem_CMC7.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Cheque
            // 
            this.layoutControlGroup_Cheque.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Banco,
            this.layoutControlItem_Agencia,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Bom_Para,
            this.layoutControlItem_Valor});
            this.layoutControlGroup_Cheque.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup_Cheque.Name = "layoutControlGroup_Cheque";
            this.layoutControlGroup_Cheque.Size = new System.Drawing.Size(640, 93);
            this.layoutControlGroup_Cheque.Text = "Cheque";
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.caltarixFiltro_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Agencia
            // 
            this.layoutControlItem_Agencia.Control = this.textEdit_Agencia;
            this.layoutControlItem_Agencia.Location = new System.Drawing.Point(316, 0);
            this.layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            this.layoutControlItem_Agencia.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Agencia.Text = "Agência:";
            this.layoutControlItem_Agencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Agencia.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Agencia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(466, 0);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Conta.Text = "Conta:";
            this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem_Numero.Text = "Número:";
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Bom_Para
            // 
            this.layoutControlItem_Bom_Para.Control = this.dateEdit_Bom_Para;
            this.layoutControlItem_Bom_Para.Location = new System.Drawing.Point(230, 24);
            this.layoutControlItem_Bom_Para.Name = "layoutControlItem_Bom_Para";
            this.layoutControlItem_Bom_Para.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem_Bom_Para.Text = "Bom para:";
            this.layoutControlItem_Bom_Para.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Bom_Para.TextSize = new System.Drawing.Size(49, 13);
            this.layoutControlItem_Bom_Para.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(423, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Emitente
            // 
            this.layoutControlGroup_Emitente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Emitente,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_CPF_CNPJ,
            this.layoutControlItem_RG_IE});
            this.layoutControlGroup_Emitente.Location = new System.Drawing.Point(0, 117);
            this.layoutControlGroup_Emitente.Name = "layoutControlGroup_Emitente";
            this.layoutControlGroup_Emitente.Size = new System.Drawing.Size(640, 107);
            this.layoutControlGroup_Emitente.Text = "Emitente";
            // 
            // layoutControlItem_Emitente
            // 
            this.layoutControlItem_Emitente.Control = this.textEdit_Emitente;
            this.layoutControlItem_Emitente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            this.layoutControlItem_Emitente.Size = new System.Drawing.Size(616, 24);
            this.layoutControlItem_Emitente.Text = "Emitente:";
            this.layoutControlItem_Emitente.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(230, 38);
            this.layoutControlItem_Tipo.Text = "Pessoa:";
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_CPF_CNPJ
            // 
            this.layoutControlItem_CPF_CNPJ.Control = this.textEdit_CPF_CNPJ;
            this.layoutControlItem_CPF_CNPJ.Location = new System.Drawing.Point(230, 24);
            this.layoutControlItem_CPF_CNPJ.Name = "layoutControlItem_CPF_CNPJ";
            this.layoutControlItem_CPF_CNPJ.Size = new System.Drawing.Size(193, 38);
            this.layoutControlItem_CPF_CNPJ.Text = "CPF/CNPJ:";
            this.layoutControlItem_CPF_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CPF_CNPJ.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem_CPF_CNPJ.TextToControlDistance = 5;
            // 
            // layoutControlItem_RG_IE
            // 
            this.layoutControlItem_RG_IE.Control = this.textEdit_RG_IE;
            this.layoutControlItem_RG_IE.Location = new System.Drawing.Point(423, 24);
            this.layoutControlItem_RG_IE.Name = "layoutControlItem_RG_IE";
            this.layoutControlItem_RG_IE.Size = new System.Drawing.Size(193, 38);
            this.layoutControlItem_RG_IE.Text = "RG/IE:";
            this.layoutControlItem_RG_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_RG_IE.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem_RG_IE.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Titulos
            // 
            this.layoutControlGroup_Titulos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Remover_Vinculo,
            this.layoutControlItem_Detalhar_Titulo,
            this.emptySpaceItem_Titulos,
            this.layoutControlItem_Titulos});
            this.layoutControlGroup_Titulos.Location = new System.Drawing.Point(0, 224);
            this.layoutControlGroup_Titulos.Name = "layoutControlGroup_Titulos";
            this.layoutControlGroup_Titulos.Size = new System.Drawing.Size(640, 214);
            this.layoutControlGroup_Titulos.Text = "Títulos associados";
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.gridControl_Titulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(616, 141);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlItem_Remover_Vinculo
            // 
            this.layoutControlItem_Remover_Vinculo.Control = this.simpleButton_Remover_Vinculo;
            this.layoutControlItem_Remover_Vinculo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Remover_Vinculo.Name = "layoutControlItem_Remover_Vinculo";
            this.layoutControlItem_Remover_Vinculo.Size = new System.Drawing.Size(150, 28);
            this.layoutControlItem_Remover_Vinculo.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Titulo
            // 
            this.layoutControlItem_Detalhar_Titulo.Control = this.simpleButton_Detalhar_Titulo;
            this.layoutControlItem_Detalhar_Titulo.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem_Detalhar_Titulo.Name = "layoutControlItem_Detalhar_Titulo";
            this.layoutControlItem_Detalhar_Titulo.Size = new System.Drawing.Size(150, 28);
            this.layoutControlItem_Detalhar_Titulo.TextVisible = false;
            // 
            // emptySpaceItem_Titulos
            // 
            this.emptySpaceItem_Titulos.Location = new System.Drawing.Point(300, 0);
            this.emptySpaceItem_Titulos.Name = "emptySpaceItem_Titulos";
            this.emptySpaceItem_Titulos.Size = new System.Drawing.Size(316, 28);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 438);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(640, 17);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // frmCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 475);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmCheque";
            this.Text = "Cheque";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CMC7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Bom_Para.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPF_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CMC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bom_Para)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Emitente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CPF_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RG_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Vinculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_CMC7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CMC7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cheque;
        private Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraEditors.DateEdit dateEdit_Bom_Para;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bom_Para;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Emitente;
        private DevExpress.XtraEditors.TextEdit textEdit_Emitente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emitente;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_CPF_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CPF_CNPJ;
        private DevExpress.XtraEditors.TextEdit textEdit_RG_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_RG_IE;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parte;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Na_Baixa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Vinculo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Titulo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Vinculo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar_Titulo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Titulos;
    }
}
