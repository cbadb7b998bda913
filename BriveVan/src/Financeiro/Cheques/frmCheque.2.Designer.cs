namespace BriveVan.Financeiro.Cheques
{
    partial class frmCheque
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheque));
            layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            textEdit_CMC7 = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Banco = new Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Bom_Para = new DevExpress.XtraEditors.DateEdit();
            textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            textEdit_Emitente = new DevExpress.XtraEditors.TextEdit();
            radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            textEdit_CPF_CNPJ = new DevExpress.XtraEditors.TextEdit();
            textEdit_RG_IE = new DevExpress.XtraEditors.TextEdit();
            labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Parte = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Na_Baixa = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButton_Remover_Vinculo = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Detalhar_Titulo = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_CMC7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Cheque = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Bom_Para = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Emitente = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Emitente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_CPF_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_RG_IE = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Titulos = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Remover_Vinculo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhar_Titulo = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Titulos = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_CMC7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Agencia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Conta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Valor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emitente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_CPF_CNPJ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_RG_IE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CMC7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cheque).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Banco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bom_Para).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Valor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Emitente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Emitente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CPF_CNPJ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_RG_IE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover_Vinculo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Titulo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(textEdit_CMC7);
            layoutControl_Main.Controls.Add(caltarixFiltro_Banco);
            layoutControl_Main.Controls.Add(textEdit_Agencia);
            layoutControl_Main.Controls.Add(textEdit_Conta);
            layoutControl_Main.Controls.Add(textEdit_Numero);
            layoutControl_Main.Controls.Add(dateEdit_Bom_Para);
            layoutControl_Main.Controls.Add(textEdit_Valor);
            layoutControl_Main.Controls.Add(textEdit_Emitente);
            layoutControl_Main.Controls.Add(radioGroup_Tipo);
            layoutControl_Main.Controls.Add(textEdit_CPF_CNPJ);
            layoutControl_Main.Controls.Add(textEdit_RG_IE);
            layoutControl_Main.Controls.Add(labelControl_Aviso);
            layoutControl_Main.Controls.Add(gridControl_Titulos);
            layoutControl_Main.Controls.Add(simpleButton_Remover_Vinculo);
            layoutControl_Main.Controls.Add(simpleButton_Detalhar_Titulo);
            layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1074, 239, 650, 400);
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(660, 475);
            layoutControl_Main.TabIndex = 0;
            // 
            // textEdit_CMC7
            // 
            textEdit_CMC7.Location = new System.Drawing.Point(112, 12);
            textEdit_CMC7.Name = "textEdit_CMC7";
            textEdit_CMC7.Properties.MaxLength = 34;
            textEdit_CMC7.Properties.NullValuePrompt = "Passe o cheque na leitora (CMC7)";
            textEdit_CMC7.Size = new System.Drawing.Size(536, 20);
            textEdit_CMC7.StyleController = layoutControl_Main;
            textEdit_CMC7.TabIndex = 0;
            // 
            // caltarixFiltro_Banco
            // 
            caltarixFiltro_Banco.Banco = null;
            caltarixFiltro_Banco.Location = new System.Drawing.Point(82, 69);
            caltarixFiltro_Banco.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Banco.Name = "caltarixFiltro_Banco";
            caltarixFiltro_Banco.Size = new System.Drawing.Size(254, 20);
            caltarixFiltro_Banco.TabIndex = 1;
            // 
            // textEdit_Agencia
            // 
            textEdit_Agencia.Location = new System.Drawing.Point(387, 69);
            textEdit_Agencia.Name = "textEdit_Agencia";
            textEdit_Agencia.Properties.MaxLength = 10;
            textEdit_Agencia.Size = new System.Drawing.Size(99, 20);
            textEdit_Agencia.StyleController = layoutControl_Main;
            textEdit_Agencia.TabIndex = 2;
            // 
            // textEdit_Conta
            // 
            textEdit_Conta.Location = new System.Drawing.Point(528, 69);
            textEdit_Conta.Name = "textEdit_Conta";
            textEdit_Conta.Properties.MaxLength = 20;
            textEdit_Conta.Size = new System.Drawing.Size(108, 20);
            textEdit_Conta.StyleController = layoutControl_Main;
            textEdit_Conta.TabIndex = 3;
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new System.Drawing.Point(82, 93);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.MaxLength = 10;
            textEdit_Numero.Size = new System.Drawing.Size(168, 20);
            textEdit_Numero.StyleController = layoutControl_Main;
            textEdit_Numero.TabIndex = 4;
            // 
            // dateEdit_Bom_Para
            // 
            dateEdit_Bom_Para.EditValue = null;
            dateEdit_Bom_Para.Location = new System.Drawing.Point(308, 93);
            dateEdit_Bom_Para.Name = "dateEdit_Bom_Para";
            dateEdit_Bom_Para.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Bom_Para.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Bom_Para.Size = new System.Drawing.Size(135, 20);
            dateEdit_Bom_Para.StyleController = layoutControl_Main;
            dateEdit_Bom_Para.TabIndex = 5;
            // 
            // textEdit_Valor
            // 
            textEdit_Valor.Location = new System.Drawing.Point(480, 93);
            textEdit_Valor.Name = "textEdit_Valor";
            textEdit_Valor.Size = new System.Drawing.Size(156, 20);
            textEdit_Valor.StyleController = layoutControl_Main;
            textEdit_Valor.TabIndex = 6;
            // 
            // textEdit_Emitente
            // 
            textEdit_Emitente.Location = new System.Drawing.Point(82, 162);
            textEdit_Emitente.Name = "textEdit_Emitente";
            textEdit_Emitente.Properties.MaxLength = 120;
            textEdit_Emitente.Size = new System.Drawing.Size(554, 20);
            textEdit_Emitente.StyleController = layoutControl_Main;
            textEdit_Emitente.TabIndex = 7;
            // 
            // radioGroup_Tipo
            // 
            radioGroup_Tipo.EditValue = "F";
            radioGroup_Tipo.Location = new System.Drawing.Point(82, 186);
            radioGroup_Tipo.Name = "radioGroup_Tipo";
            radioGroup_Tipo.Properties.Columns = 2;
            radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "Física"), new DevExpress.XtraEditors.Controls.RadioGroupItem("J", "Jurídica") });
            radioGroup_Tipo.Size = new System.Drawing.Size(168, 34);
            radioGroup_Tipo.StyleController = layoutControl_Main;
            radioGroup_Tipo.TabIndex = 8;
            // 
            // textEdit_CPF_CNPJ
            // 
            textEdit_CPF_CNPJ.Location = new System.Drawing.Point(311, 186);
            textEdit_CPF_CNPJ.Name = "textEdit_CPF_CNPJ";
            textEdit_CPF_CNPJ.Properties.MaxLength = 20;
            textEdit_CPF_CNPJ.Size = new System.Drawing.Size(132, 20);
            textEdit_CPF_CNPJ.StyleController = layoutControl_Main;
            textEdit_CPF_CNPJ.TabIndex = 9;
            // 
            // textEdit_RG_IE
            // 
            textEdit_RG_IE.Location = new System.Drawing.Point(484, 186);
            textEdit_RG_IE.Name = "textEdit_RG_IE";
            textEdit_RG_IE.Properties.MaxLength = 20;
            textEdit_RG_IE.Size = new System.Drawing.Size(152, 20);
            textEdit_RG_IE.StyleController = layoutControl_Main;
            textEdit_RG_IE.TabIndex = 10;
            // 
            // labelControl_Aviso
            // 
            labelControl_Aviso.Location = new System.Drawing.Point(12, 450);
            labelControl_Aviso.Name = "labelControl_Aviso";
            labelControl_Aviso.Size = new System.Drawing.Size(636, 13);
            labelControl_Aviso.StyleController = layoutControl_Main;
            labelControl_Aviso.TabIndex = 11;
            // 
            // gridControl_Titulos
            // 
            gridControl_Titulos.Location = new System.Drawing.Point(24, 297);
            gridControl_Titulos.MainView = gridView_Titulos;
            gridControl_Titulos.Name = "gridControl_Titulos";
            gridControl_Titulos.Size = new System.Drawing.Size(612, 137);
            gridControl_Titulos.TabIndex = 12;
            gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Titulos });
            // 
            // gridView_Titulos
            // 
            gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Natureza, gridColumn_ID, gridColumn_Documento, gridColumn_Parte, gridColumn_Vencimento, gridColumn_Valor, gridColumn_Na_Baixa });
            gridView_Titulos.GridControl = gridControl_Titulos;
            gridView_Titulos.Name = "gridView_Titulos";
            // 
            // gridColumn_Natureza
            // 
            gridColumn_Natureza.Caption = "Natureza";
            gridColumn_Natureza.FieldName = "GridCol_Natureza";
            gridColumn_Natureza.Name = "gridColumn_Natureza";
            gridColumn_Natureza.Visible = true;
            gridColumn_Natureza.VisibleIndex = 0;
            gridColumn_Natureza.Width = 70;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.Caption = "Título";
            gridColumn_ID.FieldName = "GridCol_ID";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.Visible = true;
            gridColumn_ID.VisibleIndex = 1;
            gridColumn_ID.Width = 60;
            // 
            // gridColumn_Documento
            // 
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "GridCol_Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 2;
            gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Parte
            // 
            gridColumn_Parte.Caption = "Cliente / Fornecedor";
            gridColumn_Parte.FieldName = "GridCol_Parte";
            gridColumn_Parte.Name = "gridColumn_Parte";
            gridColumn_Parte.Visible = true;
            gridColumn_Parte.VisibleIndex = 3;
            gridColumn_Parte.Width = 170;
            // 
            // gridColumn_Vencimento
            // 
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 4;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "GridCol_Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 5;
            gridColumn_Valor.Width = 80;
            // 
            // gridColumn_Na_Baixa
            // 
            gridColumn_Na_Baixa.Caption = "Na baixa";
            gridColumn_Na_Baixa.FieldName = "GridCol_Na_Baixa";
            gridColumn_Na_Baixa.Name = "gridColumn_Na_Baixa";
            gridColumn_Na_Baixa.Visible = true;
            gridColumn_Na_Baixa.VisibleIndex = 6;
            gridColumn_Na_Baixa.Width = 55;
            // 
            // simpleButton_Remover_Vinculo
            // 
            simpleButton_Remover_Vinculo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Remover_Vinculo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Remover_Vinculo.ImageOptions.SvgImage");
            simpleButton_Remover_Vinculo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Remover_Vinculo.Location = new System.Drawing.Point(24, 269);
            simpleButton_Remover_Vinculo.Name = "simpleButton_Remover_Vinculo";
            simpleButton_Remover_Vinculo.Size = new System.Drawing.Size(146, 24);
            simpleButton_Remover_Vinculo.StyleController = layoutControl_Main;
            simpleButton_Remover_Vinculo.TabIndex = 13;
            simpleButton_Remover_Vinculo.Text = "Remover vínculo";
            // 
            // simpleButton_Detalhar_Titulo
            // 
            simpleButton_Detalhar_Titulo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhar_Titulo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhar_Titulo.ImageOptions.SvgImage");
            simpleButton_Detalhar_Titulo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Detalhar_Titulo.Location = new System.Drawing.Point(174, 269);
            simpleButton_Detalhar_Titulo.Name = "simpleButton_Detalhar_Titulo";
            simpleButton_Detalhar_Titulo.Size = new System.Drawing.Size(146, 24);
            simpleButton_Detalhar_Titulo.StyleController = layoutControl_Main;
            simpleButton_Detalhar_Titulo.TabIndex = 14;
            simpleButton_Detalhar_Titulo.Text = "Detalhar título";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_CMC7, layoutControlGroup_Cheque, layoutControlGroup_Emitente, layoutControlGroup_Titulos, layoutControlItem_Aviso });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(660, 475);
            Root.TextVisible = false;
            // 
            // layoutControlItem_CMC7
            // 
            layoutControlItem_CMC7.Control = textEdit_CMC7;
            layoutControlItem_CMC7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_CMC7.Name = "layoutControlItem_CMC7";
            layoutControlItem_CMC7.Size = new System.Drawing.Size(640, 24);
            layoutControlItem_CMC7.Text = "Leitora de cheques:";
            layoutControlItem_CMC7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_CMC7.TextSize = new System.Drawing.Size(95, 13);
            layoutControlItem_CMC7.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Cheque
            // 
            layoutControlGroup_Cheque.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Banco, layoutControlItem_Agencia, layoutControlItem_Conta, layoutControlItem_Numero, layoutControlItem_Bom_Para, layoutControlItem_Valor });
            layoutControlGroup_Cheque.Location = new System.Drawing.Point(0, 24);
            layoutControlGroup_Cheque.Name = "layoutControlGroup_Cheque";
            layoutControlGroup_Cheque.Size = new System.Drawing.Size(640, 93);
            layoutControlGroup_Cheque.Text = "Cheque";
            // 
            // layoutControlItem_Banco
            // 
            layoutControlItem_Banco.Control = caltarixFiltro_Banco;
            layoutControlItem_Banco.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            layoutControlItem_Banco.Size = new System.Drawing.Size(316, 24);
            layoutControlItem_Banco.Text = "Banco:";
            layoutControlItem_Banco.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Agencia
            // 
            layoutControlItem_Agencia.Control = textEdit_Agencia;
            layoutControlItem_Agencia.Location = new System.Drawing.Point(316, 0);
            layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            layoutControlItem_Agencia.Size = new System.Drawing.Size(150, 24);
            layoutControlItem_Agencia.Text = "Agência:";
            layoutControlItem_Agencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Agencia.TextSize = new System.Drawing.Size(42, 13);
            layoutControlItem_Agencia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Conta
            // 
            layoutControlItem_Conta.Control = textEdit_Conta;
            layoutControlItem_Conta.Location = new System.Drawing.Point(466, 0);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new System.Drawing.Size(150, 24);
            layoutControlItem_Conta.Text = "Conta:";
            layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Conta.TextSize = new System.Drawing.Size(33, 13);
            layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            layoutControlItem_Numero.Control = textEdit_Numero;
            layoutControlItem_Numero.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            layoutControlItem_Numero.Size = new System.Drawing.Size(230, 24);
            layoutControlItem_Numero.Text = "Número:";
            layoutControlItem_Numero.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Bom_Para
            // 
            layoutControlItem_Bom_Para.Control = dateEdit_Bom_Para;
            layoutControlItem_Bom_Para.Location = new System.Drawing.Point(230, 24);
            layoutControlItem_Bom_Para.Name = "layoutControlItem_Bom_Para";
            layoutControlItem_Bom_Para.Size = new System.Drawing.Size(193, 24);
            layoutControlItem_Bom_Para.Text = "Bom para:";
            layoutControlItem_Bom_Para.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Bom_Para.TextSize = new System.Drawing.Size(49, 13);
            layoutControlItem_Bom_Para.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor
            // 
            layoutControlItem_Valor.Control = textEdit_Valor;
            layoutControlItem_Valor.Location = new System.Drawing.Point(423, 24);
            layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            layoutControlItem_Valor.Size = new System.Drawing.Size(193, 24);
            layoutControlItem_Valor.Text = "Valor:";
            layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Valor.TextSize = new System.Drawing.Size(28, 13);
            layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Emitente
            // 
            layoutControlGroup_Emitente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Emitente, layoutControlItem_Tipo, layoutControlItem_CPF_CNPJ, layoutControlItem_RG_IE });
            layoutControlGroup_Emitente.Location = new System.Drawing.Point(0, 117);
            layoutControlGroup_Emitente.Name = "layoutControlGroup_Emitente";
            layoutControlGroup_Emitente.Size = new System.Drawing.Size(640, 107);
            layoutControlGroup_Emitente.Text = "Emitente";
            // 
            // layoutControlItem_Emitente
            // 
            layoutControlItem_Emitente.Control = textEdit_Emitente;
            layoutControlItem_Emitente.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            layoutControlItem_Emitente.Size = new System.Drawing.Size(616, 24);
            layoutControlItem_Emitente.Text = "Emitente:";
            layoutControlItem_Emitente.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_Tipo
            // 
            layoutControlItem_Tipo.Control = radioGroup_Tipo;
            layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            layoutControlItem_Tipo.Size = new System.Drawing.Size(230, 38);
            layoutControlItem_Tipo.Text = "Pessoa:";
            layoutControlItem_Tipo.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem_CPF_CNPJ
            // 
            layoutControlItem_CPF_CNPJ.Control = textEdit_CPF_CNPJ;
            layoutControlItem_CPF_CNPJ.Location = new System.Drawing.Point(230, 24);
            layoutControlItem_CPF_CNPJ.Name = "layoutControlItem_CPF_CNPJ";
            layoutControlItem_CPF_CNPJ.Size = new System.Drawing.Size(193, 38);
            layoutControlItem_CPF_CNPJ.Text = "CPF/CNPJ:";
            layoutControlItem_CPF_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_CPF_CNPJ.TextSize = new System.Drawing.Size(52, 13);
            layoutControlItem_CPF_CNPJ.TextToControlDistance = 5;
            // 
            // layoutControlItem_RG_IE
            // 
            layoutControlItem_RG_IE.Control = textEdit_RG_IE;
            layoutControlItem_RG_IE.Location = new System.Drawing.Point(423, 24);
            layoutControlItem_RG_IE.Name = "layoutControlItem_RG_IE";
            layoutControlItem_RG_IE.Size = new System.Drawing.Size(193, 38);
            layoutControlItem_RG_IE.Text = "RG/IE:";
            layoutControlItem_RG_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_RG_IE.TextSize = new System.Drawing.Size(32, 13);
            layoutControlItem_RG_IE.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Titulos
            // 
            layoutControlGroup_Titulos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Remover_Vinculo, layoutControlItem_Detalhar_Titulo, emptySpaceItem_Titulos, layoutControlItem_Titulos });
            layoutControlGroup_Titulos.Location = new System.Drawing.Point(0, 224);
            layoutControlGroup_Titulos.Name = "layoutControlGroup_Titulos";
            layoutControlGroup_Titulos.Size = new System.Drawing.Size(640, 214);
            layoutControlGroup_Titulos.Text = "Títulos associados";
            // 
            // layoutControlItem_Titulos
            // 
            layoutControlItem_Titulos.Control = gridControl_Titulos;
            layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 28);
            layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            layoutControlItem_Titulos.Size = new System.Drawing.Size(616, 141);
            layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlItem_Remover_Vinculo
            // 
            layoutControlItem_Remover_Vinculo.Control = simpleButton_Remover_Vinculo;
            layoutControlItem_Remover_Vinculo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Remover_Vinculo.Name = "layoutControlItem_Remover_Vinculo";
            layoutControlItem_Remover_Vinculo.Size = new System.Drawing.Size(150, 28);
            layoutControlItem_Remover_Vinculo.TextVisible = false;
            // 
            // layoutControlItem_Detalhar_Titulo
            // 
            layoutControlItem_Detalhar_Titulo.Control = simpleButton_Detalhar_Titulo;
            layoutControlItem_Detalhar_Titulo.Location = new System.Drawing.Point(150, 0);
            layoutControlItem_Detalhar_Titulo.Name = "layoutControlItem_Detalhar_Titulo";
            layoutControlItem_Detalhar_Titulo.Size = new System.Drawing.Size(150, 28);
            layoutControlItem_Detalhar_Titulo.TextVisible = false;
            // 
            // emptySpaceItem_Titulos
            // 
            emptySpaceItem_Titulos.Location = new System.Drawing.Point(300, 0);
            emptySpaceItem_Titulos.Name = "emptySpaceItem_Titulos";
            emptySpaceItem_Titulos.Size = new System.Drawing.Size(316, 28);
            // 
            // layoutControlItem_Aviso
            // 
            layoutControlItem_Aviso.Control = labelControl_Aviso;
            layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 438);
            layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            layoutControlItem_Aviso.Size = new System.Drawing.Size(640, 17);
            layoutControlItem_Aviso.TextVisible = false;
            // 
            // frmCheque
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(660, 475);
            Controls.Add(layoutControl_Main);
            Name = "frmCheque";
            Text = "Cheque";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_CMC7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Agencia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Conta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Valor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emitente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_CPF_CNPJ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_RG_IE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CMC7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cheque).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Banco).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agencia).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bom_Para).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Valor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Emitente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Emitente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CPF_CNPJ).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_RG_IE).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover_Vinculo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar_Titulo).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).EndInit();
            ResumeLayout(false);
        }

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
