namespace BriveVan._Especifico.IXTEREL
{
    partial class frmFormulario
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
            this.components = new System.ComponentModel.Container();
			this.ribbon_Formulario = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
			this.searchLookUpEdit_Item = new DevExpress.XtraEditors.SearchLookUpEdit();
			this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Item_Pedido = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
			this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Nota_Saida_Informacoes = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Numero_Pedido_Compra = new DevExpress.XtraEditors.TextEdit();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Serie_Nota_Propria = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButton_Carregar_Nota_Propria = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_Numero_Nota_Propria = new DevExpress.XtraEditors.TextEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
			this.searchLookUpEdit_Modelo = new DevExpress.XtraEditors.SearchLookUpEdit();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl_Opcoes = new DevExpress.XtraEditors.GroupControl();
			this.radioGroup_Tipo_Acao_Disposicao = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Tipo_Acao = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit_Data_Registro = new DevExpress.XtraEditors.DateEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Responsavel = new DevExpress.XtraEditors.TextEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Area = new DevExpress.XtraEditors.TextEdit();
			this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
			this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.evranoCadastro_Certificado = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Formulario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Saida_Informacoes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Pedido_Compra.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie_Nota_Propria.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota_Propria.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).BeginInit();
			this.groupControl_Opcoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Acao_Disposicao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Acao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Registro.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Registro.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Responsavel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Area.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbon_Formulario
			// 
			this.ribbon_Formulario.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
			this.ribbon_Formulario.ExpandCollapseItem.Id = 0;
			this.ribbon_Formulario.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Formulario.ExpandCollapseItem,
            this.barButtonItem_Salvar});
			this.ribbon_Formulario.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Formulario.MaxItemId = 2;
			this.ribbon_Formulario.Name = "ribbon_Formulario";
			this.ribbon_Formulario.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbon_Formulario.Size = new System.Drawing.Size(1030, 143);
			this.ribbon_Formulario.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Salvar
			// 
			this.barButtonItem_Salvar.Caption = "Salvar";
			this.barButtonItem_Salvar.Id = 1;
			this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Certificado";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.AllowTextClipping = false;
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Formulario";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 649);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Formulario;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1030, 31);
			// 
			// simpleButton_Carregar
			// 
			this.simpleButton_Carregar.Location = new System.Drawing.Point(396, 89);
			this.simpleButton_Carregar.Name = "simpleButton_Carregar";
			this.simpleButton_Carregar.Size = new System.Drawing.Size(110, 23);
			this.simpleButton_Carregar.TabIndex = 3;
			this.simpleButton_Carregar.Text = "Carregar";
			// 
			// searchLookUpEdit_Item
			// 
			this.searchLookUpEdit_Item.Location = new System.Drawing.Point(89, 118);
			this.searchLookUpEdit_Item.MenuManager = this.ribbon_Formulario;
			this.searchLookUpEdit_Item.Name = "searchLookUpEdit_Item";
			this.searchLookUpEdit_Item.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchLookUpEdit_Item.Properties.PopupView = this.searchLookUpEdit1View;
			this.searchLookUpEdit_Item.Size = new System.Drawing.Size(927, 20);
			this.searchLookUpEdit_Item.TabIndex = 2;
			this.searchLookUpEdit_Item.Tag = "#V#";
			// 
			// searchLookUpEdit1View
			// 
			this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn13});
			this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
			this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "Item";
			this.gridColumn8.FieldName = "item";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 0;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Código";
			this.gridColumn1.FieldName = "produto";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Produto";
			this.gridColumn2.FieldName = "descricao";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 2;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "UN";
			this.gridColumn3.FieldName = "unidade";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 3;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "chave_documento";
			this.gridColumn5.FieldName = "chave_documento";
			this.gridColumn5.Name = "gridColumn5";
			// 
			// gridColumn9
			// 
			this.gridColumn9.Caption = "chave_item";
			this.gridColumn9.FieldName = "chave_item";
			this.gridColumn9.Name = "gridColumn9";
			// 
			// gridColumn13
			// 
			this.gridColumn13.Caption = "Numero_Pedido_Compra";
			this.gridColumn13.FieldName = "buyo_code";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 4;
			// 
			// textEdit_Documento
			// 
			this.textEdit_Documento.Location = new System.Drawing.Point(89, 91);
			this.textEdit_Documento.MenuManager = this.ribbon_Formulario;
			this.textEdit_Documento.Name = "textEdit_Documento";
			this.textEdit_Documento.Properties.MaxLength = 10;
			this.textEdit_Documento.Size = new System.Drawing.Size(157, 20);
			this.textEdit_Documento.TabIndex = 1;
			// 
			// labelControl_Item_Pedido
			// 
			this.labelControl_Item_Pedido.Location = new System.Drawing.Point(22, 121);
			this.labelControl_Item_Pedido.Name = "labelControl_Item_Pedido";
			this.labelControl_Item_Pedido.Size = new System.Drawing.Size(61, 13);
			this.labelControl_Item_Pedido.TabIndex = 0;
			this.labelControl_Item_Pedido.Text = "Item Pedido:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(10, 94);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(73, 13);
			this.labelControl7.TabIndex = 0;
			this.labelControl7.Text = "Nº NF Entrada:";
			// 
			// gridControl_Item
			// 
			this.gridControl_Item.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Item.Location = new System.Drawing.Point(2, 2);
			this.gridControl_Item.MainView = this.gridView_Itens;
			this.gridControl_Item.MenuManager = this.ribbon_Formulario;
			this.gridControl_Item.Name = "gridControl_Item";
			this.gridControl_Item.Size = new System.Drawing.Size(1022, 153);
			this.gridControl_Item.TabIndex = 3;
			this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
			// 
			// gridView_Itens
			// 
			this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
			this.gridView_Itens.GridControl = this.gridControl_Item;
			this.gridView_Itens.Name = "gridView_Itens";
			this.gridView_Itens.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "ID";
			this.gridColumn7.FieldName = "afoi_id";
			this.gridColumn7.Name = "gridColumn7";
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Descrição";
			this.gridColumn4.FieldName = "afoi_acao_descricao";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 525;
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "Ação";
			this.gridColumn10.FieldName = "afoi_acao";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 1;
			this.gridColumn10.Width = 220;
			// 
			// gridColumn11
			// 
			this.gridColumn11.Caption = "Responsável";
			this.gridColumn11.FieldName = "afoi_responsavel";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 2;
			this.gridColumn11.Width = 164;
			// 
			// gridColumn12
			// 
			this.gridColumn12.Caption = "Data Registro";
			this.gridColumn12.FieldName = "afoi_data_registro";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 0;
			this.gridColumn12.Width = 95;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.labelControl5);
			this.panelControl1.Controls.Add(this.textEdit_Nota_Saida_Informacoes);
			this.panelControl1.Controls.Add(this.textEdit_Numero_Pedido_Compra);
			this.panelControl1.Controls.Add(this.labelControl13);
			this.panelControl1.Controls.Add(this.labelControl11);
			this.panelControl1.Controls.Add(this.comboBoxEdit_Serie_Nota_Propria);
			this.panelControl1.Controls.Add(this.simpleButton_Carregar_Nota_Propria);
			this.panelControl1.Controls.Add(this.textEdit_Numero_Nota_Propria);
			this.panelControl1.Controls.Add(this.labelControl12);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.comboBoxEdit_Serie);
			this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
			this.panelControl1.Controls.Add(this.simpleButton_Remover);
			this.panelControl1.Controls.Add(this.memoEdit_Observacao);
			this.panelControl1.Controls.Add(this.searchLookUpEdit_Modelo);
			this.panelControl1.Controls.Add(this.groupControl_Opcoes);
			this.panelControl1.Controls.Add(this.simpleButton_Carregar);
			this.panelControl1.Controls.Add(this.dateEdit_Emissao);
			this.panelControl1.Controls.Add(this.textEdit_Numero);
			this.panelControl1.Controls.Add(this.searchLookUpEdit_Item);
			this.panelControl1.Controls.Add(this.labelControl6);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.textEdit_Documento);
			this.panelControl1.Controls.Add(this.labelControl_Item_Pedido);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.labelControl7);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(2, 2);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(1026, 345);
			this.panelControl1.TabIndex = 4;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(524, 10);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(38, 13);
			this.labelControl5.TabIndex = 171;
			this.labelControl5.Text = "Modelo:";
			// 
			// textEdit_Nota_Saida_Informacoes
			// 
			this.textEdit_Nota_Saida_Informacoes.Location = new System.Drawing.Point(524, 147);
			this.textEdit_Nota_Saida_Informacoes.MenuManager = this.ribbon_Formulario;
			this.textEdit_Nota_Saida_Informacoes.Name = "textEdit_Nota_Saida_Informacoes";
			this.textEdit_Nota_Saida_Informacoes.Properties.MaxLength = 10;
			this.textEdit_Nota_Saida_Informacoes.Properties.ReadOnly = true;
			this.textEdit_Nota_Saida_Informacoes.Size = new System.Drawing.Size(492, 20);
			this.textEdit_Nota_Saida_Informacoes.TabIndex = 170;
			// 
			// textEdit_Numero_Pedido_Compra
			// 
			this.textEdit_Numero_Pedido_Compra.Location = new System.Drawing.Point(880, 90);
			this.textEdit_Numero_Pedido_Compra.MenuManager = this.ribbon_Formulario;
			this.textEdit_Numero_Pedido_Compra.Name = "textEdit_Numero_Pedido_Compra";
			this.textEdit_Numero_Pedido_Compra.Properties.MaxLength = 10;
			this.textEdit_Numero_Pedido_Compra.Size = new System.Drawing.Size(136, 20);
			this.textEdit_Numero_Pedido_Compra.TabIndex = 169;
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(768, 94);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(106, 13);
			this.labelControl13.TabIndex = 168;
			this.labelControl13.Text = "N° Pedido de Compra:";
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(263, 148);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(28, 13);
			this.labelControl11.TabIndex = 167;
			this.labelControl11.Text = "Série:";
			// 
			// comboBoxEdit_Serie_Nota_Propria
			// 
			this.comboBoxEdit_Serie_Nota_Propria.Location = new System.Drawing.Point(299, 145);
			this.comboBoxEdit_Serie_Nota_Propria.MenuManager = this.ribbon_Formulario;
			this.comboBoxEdit_Serie_Nota_Propria.Name = "comboBoxEdit_Serie_Nota_Propria";
			this.comboBoxEdit_Serie_Nota_Propria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Serie_Nota_Propria.Size = new System.Drawing.Size(82, 20);
			this.comboBoxEdit_Serie_Nota_Propria.TabIndex = 166;
			// 
			// simpleButton_Carregar_Nota_Propria
			// 
			this.simpleButton_Carregar_Nota_Propria.Location = new System.Drawing.Point(396, 144);
			this.simpleButton_Carregar_Nota_Propria.Name = "simpleButton_Carregar_Nota_Propria";
			this.simpleButton_Carregar_Nota_Propria.Size = new System.Drawing.Size(110, 23);
			this.simpleButton_Carregar_Nota_Propria.TabIndex = 164;
			this.simpleButton_Carregar_Nota_Propria.Text = "Carregar";
			// 
			// textEdit_Numero_Nota_Propria
			// 
			this.textEdit_Numero_Nota_Propria.Location = new System.Drawing.Point(89, 146);
			this.textEdit_Numero_Nota_Propria.MenuManager = this.ribbon_Formulario;
			this.textEdit_Numero_Nota_Propria.Name = "textEdit_Numero_Nota_Propria";
			this.textEdit_Numero_Nota_Propria.Properties.MaxLength = 10;
			this.textEdit_Numero_Nota_Propria.Size = new System.Drawing.Size(157, 20);
			this.textEdit_Numero_Nota_Propria.TabIndex = 163;
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(14, 149);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(65, 13);
			this.labelControl12.TabIndex = 162;
			this.labelControl12.Text = "N° NF Venda:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(263, 93);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(28, 13);
			this.labelControl2.TabIndex = 161;
			this.labelControl2.Text = "Série:";
			// 
			// comboBoxEdit_Serie
			// 
			this.comboBoxEdit_Serie.Location = new System.Drawing.Point(299, 90);
			this.comboBoxEdit_Serie.MenuManager = this.ribbon_Formulario;
			this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
			this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Serie.Size = new System.Drawing.Size(82, 20);
			this.comboBoxEdit_Serie.TabIndex = 160;
			// 
			// simpleButton_Adicionar
			// 
			this.simpleButton_Adicionar.Location = new System.Drawing.Point(902, 314);
			this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
			this.simpleButton_Adicionar.Size = new System.Drawing.Size(114, 24);
			this.simpleButton_Adicionar.TabIndex = 158;
			this.simpleButton_Adicionar.Text = "Adiciona";
			// 
			// simpleButton_Remover
			// 
			this.simpleButton_Remover.Location = new System.Drawing.Point(782, 314);
			this.simpleButton_Remover.Name = "simpleButton_Remover";
			this.simpleButton_Remover.Size = new System.Drawing.Size(114, 24);
			this.simpleButton_Remover.TabIndex = 159;
			this.simpleButton_Remover.Text = "Remover";
			// 
			// memoEdit_Observacao
			// 
			this.memoEdit_Observacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.memoEdit_Observacao.Location = new System.Drawing.Point(89, 33);
			this.memoEdit_Observacao.MenuManager = this.ribbon_Formulario;
			this.memoEdit_Observacao.Name = "memoEdit_Observacao";
			this.memoEdit_Observacao.Size = new System.Drawing.Size(927, 38);
			this.memoEdit_Observacao.TabIndex = 8;
			// 
			// searchLookUpEdit_Modelo
			// 
			this.searchLookUpEdit_Modelo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchLookUpEdit_Modelo.Location = new System.Drawing.Point(568, 7);
			this.searchLookUpEdit_Modelo.MenuManager = this.ribbon_Formulario;
			this.searchLookUpEdit_Modelo.Name = "searchLookUpEdit_Modelo";
			this.searchLookUpEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchLookUpEdit_Modelo.Properties.PopupView = this.gridView2;
			this.searchLookUpEdit_Modelo.Size = new System.Drawing.Size(448, 20);
			this.searchLookUpEdit_Modelo.TabIndex = 7;
			this.searchLookUpEdit_Modelo.Tag = "#V#";
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6});
			this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Modelo de Certificado";
			this.gridColumn6.FieldName = "mdcq_nome";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 0;
			// 
			// groupControl_Opcoes
			// 
			this.groupControl_Opcoes.Controls.Add(this.radioGroup_Tipo_Acao_Disposicao);
			this.groupControl_Opcoes.Controls.Add(this.labelControl10);
			this.groupControl_Opcoes.Controls.Add(this.comboBoxEdit_Tipo_Acao);
			this.groupControl_Opcoes.Controls.Add(this.dateEdit_Data_Registro);
			this.groupControl_Opcoes.Controls.Add(this.labelControl9);
			this.groupControl_Opcoes.Controls.Add(this.labelControl1);
			this.groupControl_Opcoes.Controls.Add(this.memoEdit_Descricao);
			this.groupControl_Opcoes.Controls.Add(this.labelControl15);
			this.groupControl_Opcoes.Controls.Add(this.textEdit_Responsavel);
			this.groupControl_Opcoes.Controls.Add(this.labelControl8);
			this.groupControl_Opcoes.Controls.Add(this.textEdit_Area);
			this.groupControl_Opcoes.Location = new System.Drawing.Point(10, 172);
			this.groupControl_Opcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupControl_Opcoes.Name = "groupControl_Opcoes";
			this.groupControl_Opcoes.Size = new System.Drawing.Size(1006, 137);
			this.groupControl_Opcoes.TabIndex = 134;
			this.groupControl_Opcoes.Text = "Ações para não conformidade";
			// 
			// radioGroup_Tipo_Acao_Disposicao
			// 
			this.radioGroup_Tipo_Acao_Disposicao.Location = new System.Drawing.Point(447, 29);
			this.radioGroup_Tipo_Acao_Disposicao.MenuManager = this.ribbon_Formulario;
			this.radioGroup_Tipo_Acao_Disposicao.Name = "radioGroup_Tipo_Acao_Disposicao";
			this.radioGroup_Tipo_Acao_Disposicao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Usar como esta", "Usar como está"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Retrabalhar", "Retrabalhar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Sucatear", "Sucatear"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Devolver Fornecedor", "Devolver Fornecedor"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Estocar", "Estocar")});
			this.radioGroup_Tipo_Acao_Disposicao.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
			this.radioGroup_Tipo_Acao_Disposicao.Size = new System.Drawing.Size(553, 22);
			this.radioGroup_Tipo_Acao_Disposicao.TabIndex = 170;
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(72, 33);
			this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(51, 13);
			this.labelControl10.TabIndex = 169;
			this.labelControl10.Text = "Tipo Ação:";
			// 
			// comboBoxEdit_Tipo_Acao
			// 
			this.comboBoxEdit_Tipo_Acao.Location = new System.Drawing.Point(132, 30);
			this.comboBoxEdit_Tipo_Acao.MenuManager = this.ribbon_Formulario;
			this.comboBoxEdit_Tipo_Acao.Name = "comboBoxEdit_Tipo_Acao";
			this.comboBoxEdit_Tipo_Acao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tipo_Acao.Properties.Items.AddRange(new object[] {
            "Descrição de não conformidade",
            "Disposição",
            "Justificativa / Observação",
            "Ação corretiva realizada pelo fornecedor",
            "Eficácia da acção corretiva realizada pelo fornecedor"});
			this.comboBoxEdit_Tipo_Acao.Size = new System.Drawing.Size(289, 20);
			this.comboBoxEdit_Tipo_Acao.TabIndex = 168;
			// 
			// dateEdit_Data_Registro
			// 
			this.dateEdit_Data_Registro.EditValue = null;
			this.dateEdit_Data_Registro.Location = new System.Drawing.Point(900, 108);
			this.dateEdit_Data_Registro.MenuManager = this.ribbon_Formulario;
			this.dateEdit_Data_Registro.Name = "dateEdit_Data_Registro";
			this.dateEdit_Data_Registro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Data_Registro.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Data_Registro.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_Data_Registro.TabIndex = 167;
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(867, 111);
			this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(27, 13);
			this.labelControl9.TabIndex = 166;
			this.labelControl9.Text = "Data:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(8, 58);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(118, 13);
			this.labelControl1.TabIndex = 164;
			this.labelControl1.Text = "Complemento Descrição:";
			// 
			// memoEdit_Descricao
			// 
			this.memoEdit_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.memoEdit_Descricao.Location = new System.Drawing.Point(132, 56);
			this.memoEdit_Descricao.MenuManager = this.ribbon_Formulario;
			this.memoEdit_Descricao.Name = "memoEdit_Descricao";
			this.memoEdit_Descricao.Size = new System.Drawing.Size(868, 46);
			this.memoEdit_Descricao.TabIndex = 163;
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(530, 111);
			this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(27, 13);
			this.labelControl15.TabIndex = 147;
			this.labelControl15.Text = "Área:";
			// 
			// textEdit_Responsavel
			// 
			this.textEdit_Responsavel.Location = new System.Drawing.Point(132, 108);
			this.textEdit_Responsavel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.textEdit_Responsavel.Name = "textEdit_Responsavel";
			this.textEdit_Responsavel.Properties.MaxLength = 100;
			this.textEdit_Responsavel.Size = new System.Drawing.Size(392, 20);
			this.textEdit_Responsavel.TabIndex = 129;
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(61, 111);
			this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(65, 13);
			this.labelControl8.TabIndex = 128;
			this.labelControl8.Text = "Responsável:";
			// 
			// textEdit_Area
			// 
			this.textEdit_Area.Location = new System.Drawing.Point(563, 108);
			this.textEdit_Area.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.textEdit_Area.Name = "textEdit_Area";
			this.textEdit_Area.Properties.MaxLength = 100;
			this.textEdit_Area.Size = new System.Drawing.Size(298, 20);
			this.textEdit_Area.TabIndex = 130;
			// 
			// dateEdit_Emissao
			// 
			this.dateEdit_Emissao.EditValue = null;
			this.dateEdit_Emissao.Location = new System.Drawing.Point(394, 7);
			this.dateEdit_Emissao.MenuManager = this.ribbon_Formulario;
			this.dateEdit_Emissao.Name = "dateEdit_Emissao";
			this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit_Emissao.Size = new System.Drawing.Size(112, 20);
			this.dateEdit_Emissao.TabIndex = 6;
			this.dateEdit_Emissao.Tag = "#V#";
			// 
			// textEdit_Numero
			// 
			this.textEdit_Numero.Location = new System.Drawing.Point(89, 6);
			this.textEdit_Numero.MenuManager = this.ribbon_Formulario;
			this.textEdit_Numero.Name = "textEdit_Numero";
			this.textEdit_Numero.Properties.ReadOnly = true;
			this.textEdit_Numero.Size = new System.Drawing.Size(236, 20);
			this.textEdit_Numero.TabIndex = 5;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(16, 35);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(67, 13);
			this.labelControl6.TabIndex = 4;
			this.labelControl6.Text = "Observações:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(346, 10);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(42, 13);
			this.labelControl4.TabIndex = 4;
			this.labelControl4.Text = "Emissão:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(12, 9);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(69, 13);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "N° Formulário:";
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.panelControl4);
			this.panelControl3.Controls.Add(this.panelControl1);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(0, 143);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(1030, 506);
			this.panelControl3.TabIndex = 8;
			// 
			// panelControl4
			// 
			this.panelControl4.Controls.Add(this.gridControl_Item);
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl4.Location = new System.Drawing.Point(2, 347);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(1026, 157);
			this.panelControl4.TabIndex = 5;
			// 
			// evranoCadastro_Certificado
			// 
			this.evranoCadastro_Certificado.Chave = "";
			this.evranoCadastro_Certificado.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
			// 
			// frmFormulario
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1030, 680);
			this.ControlBox = false;
			this.Controls.Add(this.panelControl3);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Formulario);
			this.Name = "frmFormulario";
			this.Ribbon = this.ribbon_Formulario;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Formulario Conformidade";
			this.Load += new System.EventHandler(this.frmFormulario_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Formulario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Saida_Informacoes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Pedido_Compra.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie_Nota_Propria.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota_Propria.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).EndInit();
			this.groupControl_Opcoes.ResumeLayout(false);
			this.groupControl_Opcoes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Acao_Disposicao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Acao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Registro.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Registro.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Responsavel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Area.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Formulario;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraGrid.GridControl gridControl_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Modelo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Certificado;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.LabelControl labelControl_Item_Pedido;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.GroupControl groupControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit_Responsavel;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit_Area;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Acao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Registro;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Acao_Disposicao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Pedido_Compra;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie_Nota_Propria;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar_Nota_Propria;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Nota_Propria;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.TextEdit textEdit_Nota_Saida_Informacoes;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
