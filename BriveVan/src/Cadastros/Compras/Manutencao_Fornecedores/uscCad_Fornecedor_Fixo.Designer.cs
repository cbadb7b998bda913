namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    partial class uscCad_Fornecedor_Fixo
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Situacao_Fornecimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_CNPJ = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IM = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Copiar_Fantasia = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Grupo_Empresarial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_F3 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Tipo_Fornecedor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_Pessoa = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Codificacao = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fantasia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IM = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Buscar_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.comboBoxEdit_CRT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Fornecimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo_Empresarial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Codificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CRT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_CRT);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Situacao_Fornecimento);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.textEdit_SUFRAMA);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IM);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IE);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Copiar_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Grupo_Empresarial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_F3);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Fornecedor);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Pessoa);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Codificacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(410, 405, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1002, 262);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // comboBoxEdit_Situacao_Fornecimento
            //
            this.comboBoxEdit_Situacao_Fornecimento.Location = new System.Drawing.Point(425, 61);
            this.comboBoxEdit_Situacao_Fornecimento.Name = "comboBoxEdit_Situacao_Fornecimento";
            this.comboBoxEdit_Situacao_Fornecimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao_Fornecimento.Size = new System.Drawing.Size(286, 20);
            this.comboBoxEdit_Situacao_Fornecimento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Situacao_Fornecimento.TabIndex = 39;
            //
            // simpleButton_CNPJ
            //
            this.simpleButton_CNPJ.Location = new System.Drawing.Point(964, 4);
            this.simpleButton_CNPJ.Name = "simpleButton_CNPJ";
            this.simpleButton_CNPJ.Size = new System.Drawing.Size(34, 20);
            this.simpleButton_CNPJ.StyleController = this.layoutControl_Principal;
            this.simpleButton_CNPJ.TabIndex = 35;
            //
            // textEdit_SUFRAMA
            //
            this.textEdit_SUFRAMA.Location = new System.Drawing.Point(793, 76);
            this.textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            this.textEdit_SUFRAMA.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_SUFRAMA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_SUFRAMA.Size = new System.Drawing.Size(205, 20);
            this.textEdit_SUFRAMA.StyleController = this.layoutControl_Principal;
            this.textEdit_SUFRAMA.TabIndex = 34;
            //
            // textEdit_IM
            //
            this.textEdit_IM.Location = new System.Drawing.Point(760, 52);
            this.textEdit_IM.Name = "textEdit_IM";
            this.textEdit_IM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IM.Size = new System.Drawing.Size(238, 20);
            this.textEdit_IM.StyleController = this.layoutControl_Principal;
            this.textEdit_IM.TabIndex = 32;
            //
            // textEdit_IE
            //
            this.textEdit_IE.Location = new System.Drawing.Point(760, 28);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IE.Size = new System.Drawing.Size(238, 20);
            this.textEdit_IE.StyleController = this.layoutControl_Principal;
            this.textEdit_IE.TabIndex = 31;
            //
            // textEdit_CNPJ
            //
            this.textEdit_CNPJ.EditValue = "";
            this.textEdit_CNPJ.Location = new System.Drawing.Point(760, 4);
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CNPJ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CNPJ.Size = new System.Drawing.Size(200, 20);
            this.textEdit_CNPJ.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ.TabIndex = 30;
            //
            // comboBoxEdit_Situacao
            //
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(567, 31);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(138, 20);
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Situacao.TabIndex = 29;
            //
            // checkEdit_Copiar_Fantasia
            //
            this.checkEdit_Copiar_Fantasia.EditValue = true;
            this.checkEdit_Copiar_Fantasia.Location = new System.Drawing.Point(561, 133);
            this.checkEdit_Copiar_Fantasia.Name = "checkEdit_Copiar_Fantasia";
            this.checkEdit_Copiar_Fantasia.Properties.Caption = "Copiar para Fantasia";
            this.checkEdit_Copiar_Fantasia.Size = new System.Drawing.Size(150, 20);
            this.checkEdit_Copiar_Fantasia.StyleController = this.layoutControl_Principal;
            this.checkEdit_Copiar_Fantasia.TabIndex = 28;
            //
            // comboBoxEdit_Grupo_Empresarial
            //
            this.comboBoxEdit_Grupo_Empresarial.Location = new System.Drawing.Point(99, 157);
            this.comboBoxEdit_Grupo_Empresarial.Name = "comboBoxEdit_Grupo_Empresarial";
            this.comboBoxEdit_Grupo_Empresarial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Grupo_Empresarial.Size = new System.Drawing.Size(458, 20);
            this.comboBoxEdit_Grupo_Empresarial.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Grupo_Empresarial.TabIndex = 27;
            //
            // textEdit_Fantasia
            //
            this.textEdit_Fantasia.Location = new System.Drawing.Point(99, 133);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.MaxLength = 60;
            this.textEdit_Fantasia.Size = new System.Drawing.Size(458, 20);
            this.textEdit_Fantasia.StyleController = this.layoutControl_Principal;
            this.textEdit_Fantasia.TabIndex = 25;
            //
            // textEdit_Nome
            //
            this.textEdit_Nome.Location = new System.Drawing.Point(99, 109);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 100;
            this.textEdit_Nome.Size = new System.Drawing.Size(612, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 24;
            //
            // simpleButton_F3
            //
            this.simpleButton_F3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_F3.Appearance.Options.UseFont = true;
            this.simpleButton_F3.Location = new System.Drawing.Point(141, 73);
            this.simpleButton_F3.Name = "simpleButton_F3";
            this.simpleButton_F3.Size = new System.Drawing.Size(46, 24);
            this.simpleButton_F3.StyleController = this.layoutControl_Principal;
            this.simpleButton_F3.TabIndex = 23;
            this.simpleButton_F3.Text = "F3";
            //
            // comboBoxEdit_Tipo_Fornecedor
            //
            this.comboBoxEdit_Tipo_Fornecedor.Location = new System.Drawing.Point(291, 31);
            this.comboBoxEdit_Tipo_Fornecedor.Name = "comboBoxEdit_Tipo_Fornecedor";
            this.comboBoxEdit_Tipo_Fornecedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Fornecedor.Size = new System.Drawing.Size(260, 20);
            this.comboBoxEdit_Tipo_Fornecedor.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Fornecedor.TabIndex = 19;
            //
            // radioGroup_Pessoa
            //
            this.radioGroup_Pessoa.EditValue = "FISICA";
            this.radioGroup_Pessoa.Location = new System.Drawing.Point(202, 28);
            this.radioGroup_Pessoa.Name = "radioGroup_Pessoa";
            this.radioGroup_Pessoa.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("FISICA", "Física"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("JURIDICA", "Jurídica")});
            this.radioGroup_Pessoa.Size = new System.Drawing.Size(76, 74);
            this.radioGroup_Pessoa.StyleController = this.layoutControl_Principal;
            this.radioGroup_Pessoa.TabIndex = 6;
            //
            // radioGroup_Codificacao
            //
            this.radioGroup_Codificacao.EditValue = "SEQUENCIAL";
            this.radioGroup_Codificacao.Location = new System.Drawing.Point(12, 33);
            this.radioGroup_Codificacao.Name = "radioGroup_Codificacao";
            this.radioGroup_Codificacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("MANUAL", "Digitado"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQUENCIAL", "Automático")});
            this.radioGroup_Codificacao.Size = new System.Drawing.Size(175, 36);
            this.radioGroup_Codificacao.StyleController = this.layoutControl_Principal;
            this.radioGroup_Codificacao.TabIndex = 5;
            //
            // textEdit_Codigo
            //
            this.textEdit_Codigo.Location = new System.Drawing.Point(62, 73);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Codigo.Properties.MaxLength = 6;
            this.textEdit_Codigo.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 4;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup1,
                this.layoutControlGroup4,
                this.layoutControlGroup3,
                this.layoutControlItem_Fantasia,
                this.layoutControlGroup2,
                this.layoutControlItem_Razao_Social,
                this.layoutControlItem16,
                this.layoutControlItem15,
                this.layoutControlItem_CNPJ,
                this.layoutControlItem_IE,
                this.layoutControlItem_IM,
                this.layoutControlItem20,
                this.emptySpaceItem3,
                this.layoutControlItem_Buscar_CNPJ,
                this.layoutControlItem4,
                this.emptySpaceItem1,
                this.emptySpaceItem2,
                this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1002, 262);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup1
            //
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.CustomizationFormText = "Codificação do Fornecedor";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(195, 105);
            this.layoutControlGroup1.Text = "Codificação do Fornecedor";
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.textEdit_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(129, 28);
            this.layoutControlItem1.Text = "Código:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem1.TextToControlDistance = 0;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.radioGroup_Codificacao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(179, 40);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(179, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem10
            //
            this.layoutControlItem10.Control = this.simpleButton_F3;
            this.layoutControlItem10.Location = new System.Drawing.Point(129, 40);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(50, 28);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            //
            // layoutControlGroup4
            //
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.CustomizationFormText = "Situação";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem17});
            this.layoutControlGroup4.Location = new System.Drawing.Point(557, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(154, 57);
            this.layoutControlGroup4.Text = "Situação";
            //
            // layoutControlItem17
            //
            this.layoutControlItem17.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem17.Size = new System.Drawing.Size(148, 30);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextVisible = false;
            //
            // layoutControlGroup3
            //
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "Tipo de Fornecedor";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(281, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(276, 57);
            this.layoutControlGroup3.Text = "Tipo de Fornecedor";
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.comboBoxEdit_Tipo_Fornecedor;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(270, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            //
            // layoutControlItem_Fantasia
            //
            this.layoutControlItem_Fantasia.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Fantasia.Location = new System.Drawing.Point(0, 129);
            this.layoutControlItem_Fantasia.Name = "layoutControlItem_Fantasia";
            this.layoutControlItem_Fantasia.Size = new System.Drawing.Size(557, 24);
            this.layoutControlItem_Fantasia.Text = "Apelido:";
            this.layoutControlItem_Fantasia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fantasia.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem_Fantasia.TextToControlDistance = 5;
            //
            // layoutControlGroup2
            //
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(195, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(86, 105);
            this.layoutControlGroup2.Text = "Pessoa";
            //
            // layoutControlItem3
            //
            this.layoutControlItem3.Control = this.radioGroup_Pessoa;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(80, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 78);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            //
            // layoutControlItem_Razao_Social
            //
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Nome;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 105);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(711, 24);
            this.layoutControlItem_Razao_Social.Text = "Nome:";
            this.layoutControlItem_Razao_Social.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem_Razao_Social.TextToControlDistance = 5;
            //
            // layoutControlItem16
            //
            this.layoutControlItem16.Control = this.checkEdit_Copiar_Fantasia;
            this.layoutControlItem16.Location = new System.Drawing.Point(557, 129);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(126, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextVisible = false;
            //
            // layoutControlItem15
            //
            this.layoutControlItem15.Control = this.comboBoxEdit_Grupo_Empresarial;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(557, 105);
            this.layoutControlItem15.Text = "Grupo Empresarial:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            //
            // layoutControlItem_CNPJ
            //
            this.layoutControlItem_CNPJ.Control = this.textEdit_CNPJ;
            this.layoutControlItem_CNPJ.Location = new System.Drawing.Point(721, 0);
            this.layoutControlItem_CNPJ.Name = "layoutControlItem_CNPJ";
            this.layoutControlItem_CNPJ.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem_CNPJ.Text = "CNPJ:";
            this.layoutControlItem_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CNPJ.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_CNPJ.TextToControlDistance = 5;
            //
            // layoutControlItem_IE
            //
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(721, 24);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(277, 24);
            this.layoutControlItem_IE.Text = "IE:";
            this.layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IE.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_IE.TextToControlDistance = 5;
            //
            // layoutControlItem_IM
            //
            this.layoutControlItem_IM.Control = this.textEdit_IM;
            this.layoutControlItem_IM.Location = new System.Drawing.Point(721, 48);
            this.layoutControlItem_IM.Name = "layoutControlItem_IM";
            this.layoutControlItem_IM.Size = new System.Drawing.Size(277, 24);
            this.layoutControlItem_IM.Text = "IM:";
            this.layoutControlItem_IM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IM.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_IM.TextToControlDistance = 5;
            //
            // layoutControlItem20
            //
            this.layoutControlItem20.Control = this.textEdit_SUFRAMA;
            this.layoutControlItem20.Location = new System.Drawing.Point(721, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(277, 24);
            this.layoutControlItem20.Text = "SUFRAMA:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(63, 20);
            this.layoutControlItem20.TextToControlDistance = 5;
            //
            // emptySpaceItem3
            //
            this.emptySpaceItem3.Location = new System.Drawing.Point(711, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 258);
            this.emptySpaceItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItem_Buscar_CNPJ
            //
            this.layoutControlItem_Buscar_CNPJ.Control = this.simpleButton_CNPJ;
            this.layoutControlItem_Buscar_CNPJ.Location = new System.Drawing.Point(960, 0);
            this.layoutControlItem_Buscar_CNPJ.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Buscar_CNPJ.MinSize = new System.Drawing.Size(1, 24);
            this.layoutControlItem_Buscar_CNPJ.Name = "layoutControlItem_Buscar_CNPJ";
            this.layoutControlItem_Buscar_CNPJ.Size = new System.Drawing.Size(38, 24);
            this.layoutControlItem_Buscar_CNPJ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_CNPJ.TextVisible = false;
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.comboBoxEdit_Situacao_Fornecimento;
            this.layoutControlItem4.CustomizationFormText = "Situação do Fornecimento:";
            this.layoutControlItem4.Location = new System.Drawing.Point(281, 57);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem4.Text = "Situação do Fornecimento:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(128, 13);
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.Location = new System.Drawing.Point(557, 153);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(154, 105);
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.Location = new System.Drawing.Point(721, 96);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(277, 162);
            //
            // caltarixValidacao
            //
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            //
            // comboBoxEdit_CRT
            //
            this.comboBoxEdit_CRT.Location = new System.Drawing.Point(425, 85);
            this.comboBoxEdit_CRT.Name = "comboBoxEdit_CRT";
            this.comboBoxEdit_CRT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CRT.Size = new System.Drawing.Size(286, 20);
            this.comboBoxEdit_CRT.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_CRT.TabIndex = 40;
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.comboBoxEdit_CRT;
            this.layoutControlItem6.Location = new System.Drawing.Point(281, 81);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem6.Text = "Regime Tributário (CRT):";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(128, 13);
            //
            // uscCad_Fornecedor_Fixo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Fornecedor_Fixo";
            this.Size = new System.Drawing.Size(1002, 262);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Fornecimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo_Empresarial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Codificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CRT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Codificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Pessoa;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_F3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grupo_Empresarial;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Copiar_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.TextEdit textEdit_IM;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_CNPJ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao_Fornecimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CRT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
