namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    partial class uscRequisicao_Compra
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.comboBoxEdit_Prioridade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_Tipo_Cotacao = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit();
            this.checkEdit_Lote_Automatico = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.caltarixCentroCustoReceita = new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Entrega = new DevExpress.XtraEditors.DateEdit();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixTextEditNumero_Qtde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto_Cadastrado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto_Livre = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Projeto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Prioridade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Lote_Automatico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Cadastrado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Projeto_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Prioridade);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo_Cotacao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Lote_Automatico);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Grupo);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.caltarixCentroCustoReceita);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Produto);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Entrega);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Qtde);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(506, 564, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(864, 387);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(91, 4);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(565, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 41;
            // 
            // comboBoxEdit_Prioridade
            // 
            this.comboBoxEdit_Prioridade.Location = new System.Drawing.Point(761, 54);
            this.comboBoxEdit_Prioridade.Name = "comboBoxEdit_Prioridade";
            this.comboBoxEdit_Prioridade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Prioridade.Size = new System.Drawing.Size(94, 20);
            this.comboBoxEdit_Prioridade.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Prioridade.TabIndex = 40;
            // 
            // radioGroup_Tipo_Cotacao
            // 
            this.radioGroup_Tipo_Cotacao.Location = new System.Drawing.Point(341, 52);
            this.radioGroup_Tipo_Cotacao.Name = "radioGroup_Tipo_Cotacao";
            this.radioGroup_Tipo_Cotacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("COMPRA", "De Compra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("COTACAO", "De Cotação")});
            this.radioGroup_Tipo_Cotacao.Size = new System.Drawing.Size(176, 34);
            this.radioGroup_Tipo_Cotacao.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo_Cotacao.TabIndex = 39;
            // 
            // caltarixFiltro_Usuario_searchLookUpEdit_Requisitante
            // 
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Location = new System.Drawing.Point(529, 54);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Name = "caltarixFiltro_Usuario_searchLookUpEdit_Requisitante";
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Size = new System.Drawing.Size(218, 20);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.TabIndex = 38;
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Usuario = null;
            // 
            // checkEdit_Lote_Automatico
            // 
            this.checkEdit_Lote_Automatico.EditValue = true;
            this.checkEdit_Lote_Automatico.Location = new System.Drawing.Point(149, 54);
            this.checkEdit_Lote_Automatico.Name = "checkEdit_Lote_Automatico";
            this.checkEdit_Lote_Automatico.Properties.Caption = "Atribuir Sequência Automática";
            this.checkEdit_Lote_Automatico.Size = new System.Drawing.Size(180, 20);
            this.checkEdit_Lote_Automatico.StyleController = this.layoutControl_Principal;
            this.checkEdit_Lote_Automatico.TabIndex = 36;
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Location = new System.Drawing.Point(9, 54);
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Properties.MaxLength = 20;
            this.textEdit_Grupo.Properties.ReadOnly = true;
            this.textEdit_Grupo.Size = new System.Drawing.Size(136, 20);
            this.textEdit_Grupo.StyleController = this.layoutControl_Principal;
            this.textEdit_Grupo.TabIndex = 34;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(103, 246);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(757, 137);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 33;
            // 
            // caltarixCentroCustoReceita
            // 
            this.caltarixCentroCustoReceita.CALTARIX_ReadOnly = false;
            this.caltarixCentroCustoReceita.Location = new System.Drawing.Point(103, 198);
            this.caltarixCentroCustoReceita.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixCentroCustoReceita.Name = "caltarixCentroCustoReceita";
            this.caltarixCentroCustoReceita.Size = new System.Drawing.Size(757, 20);
            this.caltarixCentroCustoReceita.TabIndex = 32;
            // 
            // textEdit_Produto
            // 
            this.textEdit_Produto.Location = new System.Drawing.Point(141, 137);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Size = new System.Drawing.Size(256, 20);
            this.textEdit_Produto.StyleController = this.layoutControl_Principal;
            this.textEdit_Produto.TabIndex = 31;
            // 
            // dateEdit_Entrega
            // 
            this.dateEdit_Entrega.EditValue = new System.DateTime(2022, 5, 10, 11, 12, 19, 0);
            this.dateEdit_Entrega.Location = new System.Drawing.Point(642, 174);
            this.dateEdit_Entrega.Name = "dateEdit_Entrega";
            this.dateEdit_Entrega.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Entrega.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Entrega.Properties.DisplayFormat.FormatString = "D";
            this.dateEdit_Entrega.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Entrega.Properties.MaskSettings.Set("mask", "D");
            this.dateEdit_Entrega.Size = new System.Drawing.Size(218, 20);
            this.dateEdit_Entrega.StyleController = this.layoutControl_Principal;
            this.dateEdit_Entrega.TabIndex = 30;
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "CADASTRADO";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(9, 119);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Columns = 1;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CADASTRADO", "Item Cadastrado"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AVULSO", "Item sem Cadastro")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(128, 46);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo.TabIndex = 2;
            // 
            // caltarixTextEditNumero_Qtde
            // 
            this.caltarixTextEditNumero_Qtde.Location = new System.Drawing.Point(103, 174);
            this.caltarixTextEditNumero_Qtde.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Qtde.Name = "caltarixTextEditNumero_Qtde";
            this.caltarixTextEditNumero_Qtde.Size = new System.Drawing.Size(162, 20);
            this.caltarixTextEditNumero_Qtde.TabIndex = 29;
            this.caltarixTextEditNumero_Qtde.Valor = 0M;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(401, 137);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(454, 20);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem7,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.emptySpaceItem3,
            this.layoutControlItem2,
            this.layoutControlItem13});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(864, 387);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Produto_Cadastrado,
            this.layoutControlItem5,
            this.layoutControlItem_Produto_Livre});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 89);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(860, 81);
            this.layoutControlGroup1.Text = "Item Requisitado";
            // 
            // layoutControlItem_Produto_Cadastrado
            // 
            this.layoutControlItem_Produto_Cadastrado.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem_Produto_Cadastrado.Location = new System.Drawing.Point(392, 0);
            this.layoutControlItem_Produto_Cadastrado.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Produto_Cadastrado.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem_Produto_Cadastrado.Name = "layoutControlItem_Produto_Cadastrado";
            this.layoutControlItem_Produto_Cadastrado.Size = new System.Drawing.Size(458, 50);
            this.layoutControlItem_Produto_Cadastrado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto_Cadastrado.Text = "Produto:";
            this.layoutControlItem_Produto_Cadastrado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Produto_Cadastrado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Produto_Cadastrado.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Produto_Cadastrado.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.radioGroup_Tipo;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(132, 50);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(132, 50);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(132, 50);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem_Produto_Livre
            // 
            this.layoutControlItem_Produto_Livre.Control = this.textEdit_Produto;
            this.layoutControlItem_Produto_Livre.Location = new System.Drawing.Point(132, 0);
            this.layoutControlItem_Produto_Livre.Name = "layoutControlItem_Produto_Livre";
            this.layoutControlItem_Produto_Livre.Size = new System.Drawing.Size(260, 50);
            this.layoutControlItem_Produto_Livre.Text = "Produto:";
            this.layoutControlItem_Produto_Livre.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Produto_Livre.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Produto_Livre.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Produto_Livre.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Observacoes;
            this.layoutControlItem7.CustomizationFormText = "Observações (serão somadas à observação individual de cada itwm):";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 242);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(860, 141);
            this.layoutControlItem7.Text = "Observações:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(334, 65);
            this.layoutControlGroup2.Text = "Lote/Grupo de Lançamento:";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem8.Control = this.textEdit_Grupo;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(140, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(140, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(140, 34);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Lote/Grupo de Lançamento:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEdit_Lote_Automatico;
            this.layoutControlItem10.Location = new System.Drawing.Point(140, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(184, 34);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(334, 24);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(186, 65);
            this.layoutControlGroup4.Text = "Tipo de Requisição";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.radioGroup_Tipo_Cotacao;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(180, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(180, 38);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(180, 38);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixTextEditNumero_Qtde;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem4.Text = "Quantidade:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.dateEdit_Entrega;
            this.layoutControlItem6.Location = new System.Drawing.Point(498, 170);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(362, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(362, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(362, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Prazo de Entrega Solicitado:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(135, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixCentroCustoReceita;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 194);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(199, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(860, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Centro de Custo:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(265, 170);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(233, 24);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutControlGroup3.Location = new System.Drawing.Point(520, 24);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(232, 65);
            this.layoutControlGroup3.Text = "Requisitante";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(222, 34);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup5.Location = new System.Drawing.Point(752, 24);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup5.Size = new System.Drawing.Size(108, 65);
            this.layoutControlGroup5.Text = "Prioridade";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Prioridade;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(98, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(98, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(98, 34);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(656, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(204, 24);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.Control = this.caltarixFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(656, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(656, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Filial Emitente:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(82, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Projeto_Persistencia_Single
            // 
            this.caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto = null;
            this.caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Projeto_Persistencia_Single.Location = new System.Drawing.Point(103, 222);
            this.caltarixFiltro_Projeto_Persistencia_Single.Name = "caltarixFiltro_Projeto_Persistencia_Single";
            this.caltarixFiltro_Projeto_Persistencia_Single.Size = new System.Drawing.Size(757, 20);
            this.caltarixFiltro_Projeto_Persistencia_Single.TabIndex = 235;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.caltarixFiltro_Projeto_Persistencia_Single;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(860, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Projeto Vinculado:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(87, 13);
            // 
            // uscRequisicao_Compra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscRequisicao_Compra";
            this.Size = new System.Drawing.Size(864, 387);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Prioridade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Lote_Automatico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Entrega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Cadastrado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateEdit_Entrega;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Qtde;
        private Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto_Cadastrado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto_Livre;
        private Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita caltarixCentroCustoReceita;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Lote_Automatico;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit caltarixFiltro_Usuario_searchLookUpEdit_Requisitante;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Cotacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Prioridade;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single caltarixFiltro_Projeto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    }
}
