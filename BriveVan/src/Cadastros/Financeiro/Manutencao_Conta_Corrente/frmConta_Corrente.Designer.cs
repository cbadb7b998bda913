namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    partial class frmConta_Corrente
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Prefixo_CNAB = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Browse = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Local_Remessa = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta_Contabil = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Gerente_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Gerente_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Gerente_Nome = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_CNAB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Abertura = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Encerramento = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_Limite = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Agencia_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Agencia_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Titular = new DevExpress.XtraEditors.TextEdit();
            this.toggleSwitch_Situacao = new DevExpress.XtraEditors.ToggleSwitch();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Banco_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
            this.tabbedControlGroup_Abas = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Cadastro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Log = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
            this.radioGroup_Restricao = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefixo_CNAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Remessa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Contabil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_CNAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Abertura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Abertura.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Encerramento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Encerramento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cadastro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Restricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.radioGroup_Restricao);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Prefixo_CNAB);
            this.layoutControl1.Controls.Add(this.simpleButton_Browse);
            this.layoutControl1.Controls.Add(this.textEdit_Local_Remessa);
            this.layoutControl1.Controls.Add(this.textEdit_Conta_Contabil);
            this.layoutControl1.Controls.Add(this.textEdit_Gerente_Telefone);
            this.layoutControl1.Controls.Add(this.textEdit_Gerente_Email);
            this.layoutControl1.Controls.Add(this.textEdit_Gerente_Nome);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_CNAB);
            this.layoutControl1.Controls.Add(this.dateEdit_Abertura);
            this.layoutControl1.Controls.Add(this.dateEdit_Encerramento);
            this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Limite);
            this.layoutControl1.Controls.Add(this.textEdit_Agencia_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_Agencia_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Titular);
            this.layoutControl1.Controls.Add(this.toggleSwitch_Situacao);
            this.layoutControl1.Controls.Add(this.textEdit_Conta);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Banco_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Log);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(419, 449, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(860, 511);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(7, 404);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(822, 53);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 48;
            // 
            // textEdit_Prefixo_CNAB
            // 
            this.textEdit_Prefixo_CNAB.Location = new System.Drawing.Point(527, 348);
            this.textEdit_Prefixo_CNAB.Name = "textEdit_Prefixo_CNAB";
            this.textEdit_Prefixo_CNAB.Size = new System.Drawing.Size(297, 20);
            this.textEdit_Prefixo_CNAB.StyleController = this.layoutControl1;
            this.textEdit_Prefixo_CNAB.TabIndex = 47;
            // 
            // simpleButton_Browse
            // 
            this.simpleButton_Browse.Location = new System.Drawing.Point(764, 324);
            this.simpleButton_Browse.Name = "simpleButton_Browse";
            this.simpleButton_Browse.Size = new System.Drawing.Size(60, 20);
            this.simpleButton_Browse.StyleController = this.layoutControl1;
            this.simpleButton_Browse.TabIndex = 46;
            this.simpleButton_Browse.Text = "...";
            // 
            // textEdit_Local_Remessa
            // 
            this.textEdit_Local_Remessa.Location = new System.Drawing.Point(113, 324);
            this.textEdit_Local_Remessa.Name = "textEdit_Local_Remessa";
            this.textEdit_Local_Remessa.Properties.ReadOnly = true;
            this.textEdit_Local_Remessa.Size = new System.Drawing.Size(647, 20);
            this.textEdit_Local_Remessa.StyleController = this.layoutControl1;
            this.textEdit_Local_Remessa.TabIndex = 45;
            // 
            // textEdit_Conta_Contabil
            // 
            this.textEdit_Conta_Contabil.Location = new System.Drawing.Point(608, 140);
            this.textEdit_Conta_Contabil.Name = "textEdit_Conta_Contabil";
            this.textEdit_Conta_Contabil.Size = new System.Drawing.Size(216, 20);
            this.textEdit_Conta_Contabil.StyleController = this.layoutControl1;
            this.textEdit_Conta_Contabil.TabIndex = 44;
            // 
            // textEdit_Gerente_Telefone
            // 
            this.textEdit_Gerente_Telefone.Location = new System.Drawing.Point(581, 263);
            this.textEdit_Gerente_Telefone.Name = "textEdit_Gerente_Telefone";
            this.textEdit_Gerente_Telefone.Size = new System.Drawing.Size(243, 20);
            this.textEdit_Gerente_Telefone.StyleController = this.layoutControl1;
            this.textEdit_Gerente_Telefone.TabIndex = 43;
            // 
            // textEdit_Gerente_Email
            // 
            this.textEdit_Gerente_Email.Location = new System.Drawing.Point(113, 263);
            this.textEdit_Gerente_Email.Name = "textEdit_Gerente_Email";
            this.textEdit_Gerente_Email.Size = new System.Drawing.Size(410, 20);
            this.textEdit_Gerente_Email.StyleController = this.layoutControl1;
            this.textEdit_Gerente_Email.TabIndex = 42;
            // 
            // textEdit_Gerente_Nome
            // 
            this.textEdit_Gerente_Nome.Location = new System.Drawing.Point(113, 239);
            this.textEdit_Gerente_Nome.Name = "textEdit_Gerente_Nome";
            this.textEdit_Gerente_Nome.Size = new System.Drawing.Size(711, 20);
            this.textEdit_Gerente_Nome.StyleController = this.layoutControl1;
            this.textEdit_Gerente_Nome.TabIndex = 41;
            // 
            // comboBoxEdit_Tipo_CNAB
            // 
            this.comboBoxEdit_Tipo_CNAB.Location = new System.Drawing.Point(113, 348);
            this.comboBoxEdit_Tipo_CNAB.Name = "comboBoxEdit_Tipo_CNAB";
            this.comboBoxEdit_Tipo_CNAB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_CNAB.Size = new System.Drawing.Size(87, 20);
            this.comboBoxEdit_Tipo_CNAB.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_CNAB.TabIndex = 40;
            // 
            // dateEdit_Abertura
            // 
            this.dateEdit_Abertura.EditValue = null;
            this.dateEdit_Abertura.Location = new System.Drawing.Point(113, 140);
            this.dateEdit_Abertura.Name = "dateEdit_Abertura";
            this.dateEdit_Abertura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Abertura.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Abertura.Size = new System.Drawing.Size(105, 20);
            this.dateEdit_Abertura.StyleController = this.layoutControl1;
            this.dateEdit_Abertura.TabIndex = 39;
            // 
            // dateEdit_Encerramento
            // 
            this.dateEdit_Encerramento.EditValue = null;
            this.dateEdit_Encerramento.Location = new System.Drawing.Point(718, 51);
            this.dateEdit_Encerramento.Name = "dateEdit_Encerramento";
            this.dateEdit_Encerramento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Encerramento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Encerramento.Size = new System.Drawing.Size(114, 20);
            this.dateEdit_Encerramento.StyleController = this.layoutControl1;
            this.dateEdit_Encerramento.TabIndex = 38;
            // 
            // caltarixTextEditNumero_Limite
            // 
            this.caltarixTextEditNumero_Limite.Location = new System.Drawing.Point(264, 140);
            this.caltarixTextEditNumero_Limite.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Limite.Name = "caltarixTextEditNumero_Limite";
            this.caltarixTextEditNumero_Limite.Size = new System.Drawing.Size(108, 20);
            this.caltarixTextEditNumero_Limite.TabIndex = 37;
            this.caltarixTextEditNumero_Limite.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // textEdit_Agencia_Nome
            // 
            this.textEdit_Agencia_Nome.Location = new System.Drawing.Point(538, 116);
            this.textEdit_Agencia_Nome.Name = "textEdit_Agencia_Nome";
            this.textEdit_Agencia_Nome.Size = new System.Drawing.Size(286, 20);
            this.textEdit_Agencia_Nome.StyleController = this.layoutControl1;
            this.textEdit_Agencia_Nome.TabIndex = 10;
            // 
            // textEdit_Agencia_Numero
            // 
            this.textEdit_Agencia_Numero.Location = new System.Drawing.Point(105, 52);
            this.textEdit_Agencia_Numero.Name = "textEdit_Agencia_Numero";
            this.textEdit_Agencia_Numero.Size = new System.Drawing.Size(224, 20);
            this.textEdit_Agencia_Numero.StyleController = this.layoutControl1;
            this.textEdit_Agencia_Numero.TabIndex = 9;
            // 
            // textEdit_Titular
            // 
            this.textEdit_Titular.Location = new System.Drawing.Point(113, 116);
            this.textEdit_Titular.Name = "textEdit_Titular";
            this.textEdit_Titular.Size = new System.Drawing.Size(320, 20);
            this.textEdit_Titular.StyleController = this.layoutControl1;
            this.textEdit_Titular.TabIndex = 8;
            // 
            // toggleSwitch_Situacao
            // 
            this.toggleSwitch_Situacao.EditValue = true;
            this.toggleSwitch_Situacao.Location = new System.Drawing.Point(642, 28);
            this.toggleSwitch_Situacao.Name = "toggleSwitch_Situacao";
            this.toggleSwitch_Situacao.Properties.OffText = "Conta Inativa";
            this.toggleSwitch_Situacao.Properties.OnText = "Conta Ativa";
            this.toggleSwitch_Situacao.Properties.ReadOnly = true;
            this.toggleSwitch_Situacao.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toggleSwitch_Situacao.Size = new System.Drawing.Size(190, 18);
            this.toggleSwitch_Situacao.StyleController = this.layoutControl1;
            this.toggleSwitch_Situacao.TabIndex = 7;
            this.toggleSwitch_Situacao.TabStop = false;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(410, 52);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Size = new System.Drawing.Size(201, 20);
            this.textEdit_Conta.StyleController = this.layoutControl1;
            this.textEdit_Conta.TabIndex = 5;
            // 
            // caltarixFiltro_Banco_searchLookUpEdit
            // 
            this.caltarixFiltro_Banco_searchLookUpEdit.Banco = null;
            this.caltarixFiltro_Banco_searchLookUpEdit.Location = new System.Drawing.Point(105, 28);
            this.caltarixFiltro_Banco_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_searchLookUpEdit.Name = "caltarixFiltro_Banco_searchLookUpEdit";
            this.caltarixFiltro_Banco_searchLookUpEdit.Size = new System.Drawing.Size(506, 20);
            this.caltarixFiltro_Banco_searchLookUpEdit.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.tabbedControlGroup_Abas,
            this.layoutControlItem2,
            this.layoutControlItem19});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(860, 511);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.caltarixFiltro_Banco_searchLookUpEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(635, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "  Banco:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.toggleSwitch_Situacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(662, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(194, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(194, 22);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(194, 23);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(635, 24);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(27, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(27, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(27, 48);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 11);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 11);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(856, 11);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.textEdit_Agencia_Numero;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItem5.Text = "  Agência  Nº:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.dateEdit_Encerramento;
            this.layoutControlItem8.Location = new System.Drawing.Point(662, 47);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(194, 25);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Encerramento:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.emptySpaceItem4,
            this.layoutControlItem14,
            this.layoutControlItem7,
            this.layoutControlItem20});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(832, 123);
            this.layoutControlGroup1.Text = "Informações Diversas";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Titular;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(425, 24);
            this.layoutControlItem3.Text = "Titular:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Agencia_Nome;
            this.layoutControlItem6.Location = new System.Drawing.Point(425, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(391, 24);
            this.layoutControlItem6.Text = "Nome Agência:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dateEdit_Abertura;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Abertura:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(89, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(364, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(61, 24);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Conta_Contabil;
            this.layoutControlItem14.Location = new System.Drawing.Point(425, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(391, 24);
            this.layoutControlItem14.Text = "Conta Contábil (para exportação):";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(166, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixTextEditNumero_Limite;
            this.layoutControlItem7.Location = new System.Drawing.Point(210, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem7.Text = "  Limite:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 123);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(832, 85);
            this.layoutControlGroup2.Text = "Informações de Contato";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Gerente_Nome;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(816, 24);
            this.layoutControlItem11.Text = "Gerente:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Gerente_Email;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem12.Text = "Email:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Gerente_Telefone;
            this.layoutControlItem13.Location = new System.Drawing.Point(515, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem13.Text = " Telefone:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(49, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 208);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(832, 85);
            this.layoutControlGroup3.Text = "Configurações de CNAB";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_Tipo_CNAB;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Tipo CNAB:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_Local_Remessa;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(752, 24);
            this.layoutControlItem15.Text = "Local da Remessa:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.simpleButton_Browse;
            this.layoutControlItem16.Location = new System.Drawing.Point(752, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(23, 1);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(64, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Prefixo_CNAB;
            this.layoutControlItem17.Location = new System.Drawing.Point(417, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(399, 24);
            this.layoutControlItem17.Text = "Prefixo do Arquivo:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(192, 24);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(225, 24);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 293);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(832, 84);
            this.layoutControlGroup4.Text = "Observações";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.memoEdit_Observacoes;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(826, 57);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.Control = this.textEdit_Conta;
            this.layoutControlItem2.Location = new System.Drawing.Point(329, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItem2.Text = " Nº da Conta:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(105, 4);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(727, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 49;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem19.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem19.Control = this.caltarixFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(856, 24);
            this.layoutControlItem19.Text = "  Filial:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(89, 13);
            // 
            // xtraFolderBrowserDialog
            // 
            this.xtraFolderBrowserDialog.SelectedPath = "xtraFolderBrowserDialog1";
            // 
            // radioGroup_Restricao
            // 
            this.radioGroup_Restricao.EditValue = "LIVRE";
            this.radioGroup_Restricao.Location = new System.Drawing.Point(113, 164);
            this.radioGroup_Restricao.Name = "radioGroup_Restricao";
            this.radioGroup_Restricao.Properties.Columns = 3;
            this.radioGroup_Restricao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Restricao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("LIVRE", "Sem Restrição"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CHEQUE", "Conta Cheque (Apenas movimentos com Cheque)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ESPECIE", "Cheque Não Permitido")});
            this.radioGroup_Restricao.Size = new System.Drawing.Size(711, 34);
            this.radioGroup_Restricao.StyleController = this.layoutControl1;
            this.radioGroup_Restricao.TabIndex = 50;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.radioGroup_Restricao;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(816, 38);
            this.layoutControlItem20.Text = "Restrições:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(89, 13);
            // 
            // xtraUserControl_Log
            // 
            this.xtraUserControl_Log.Location = new System.Drawing.Point(26, 131);
            this.xtraUserControl_Log.Name = "xtraUserControl_Log";
            this.xtraUserControl_Log.Size = new System.Drawing.Size(828, 373);
            this.xtraUserControl_Log.TabIndex = 20;
            // 
            // tabbedControlGroup_Abas
            // 
            this.tabbedControlGroup_Abas.Location = new System.Drawing.Point(0, 83);
            this.tabbedControlGroup_Abas.Name = "tabbedControlGroup_Abas";
            this.tabbedControlGroup_Abas.SelectedTabPage = this.layoutControlGroup_Cadastro;
            this.tabbedControlGroup_Abas.Size = new System.Drawing.Size(856, 424);
            this.tabbedControlGroup_Abas.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Cadastro,
            this.layoutControlGroup_Log});
            // 
            // layoutControlGroup_Cadastro
            // 
            this.layoutControlGroup_Cadastro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup_Cadastro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Cadastro.Name = "layoutControlGroup_Cadastro";
            this.layoutControlGroup_Cadastro.Size = new System.Drawing.Size(832, 377);
            this.layoutControlGroup_Cadastro.Text = "Cadastro";
            // 
            // layoutControlGroup_Log
            // 
            this.layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Log});
            this.layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            this.layoutControlGroup_Log.Size = new System.Drawing.Size(832, 377);
            this.layoutControlGroup_Log.Text = "Log";
            // 
            // layoutControlItem_Log
            // 
            this.layoutControlItem_Log.Control = this.xtraUserControl_Log;
            this.layoutControlItem_Log.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Log.Name = "layoutControlItem_Log";
            this.layoutControlItem_Log.Size = new System.Drawing.Size(832, 377);
            this.layoutControlItem_Log.TextVisible = false;
            // 
            // frmConta_Corrente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 511);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmConta_Corrente";
            this.Text = "Conta Corrente";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefixo_CNAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Remessa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Contabil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gerente_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_CNAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Abertura.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Abertura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Encerramento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Encerramento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cadastro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Restricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Abas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cadastro;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Titular;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.DateEdit dateEdit_Encerramento;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Limite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta_Contabil;
        private DevExpress.XtraEditors.TextEdit textEdit_Gerente_Telefone;
        private DevExpress.XtraEditors.TextEdit textEdit_Gerente_Email;
        private DevExpress.XtraEditors.TextEdit textEdit_Gerente_Nome;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_CNAB;
        private DevExpress.XtraEditors.DateEdit dateEdit_Abertura;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEdit_Prefixo_CNAB;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Browse;
        private DevExpress.XtraEditors.TextEdit textEdit_Local_Remessa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Restricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    }
}
