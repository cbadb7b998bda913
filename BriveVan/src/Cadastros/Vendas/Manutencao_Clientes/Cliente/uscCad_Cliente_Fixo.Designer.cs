namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    partial class uscCad_Cliente_Fixo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Cliente_Fixo));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkedComboBoxEdit_Retencoes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.comboBoxEdit_ABC_Potencial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ABC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Nascimento = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_CNPJ = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IM = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE_RG = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Copiar_Fantasia = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Grupo_Empresarial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Canal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_F3 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Class_MEI = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Class_SN = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Tipo_Cliente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Class_Nao_Contribuinte = new DevExpress.XtraEditors.CheckEdit();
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
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IM = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Buscar_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nascimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Retencoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ABC_Potencial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ABC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_RG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo_Empresarial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Canal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_MEI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_SN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_Nao_Contribuinte.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nascimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkedComboBoxEdit_Retencoes);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ABC_Potencial);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ABC);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Nascimento);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.textEdit_SUFRAMA);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IM);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IE_RG);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Copiar_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Grupo_Empresarial);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Canal);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_F3);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Class_MEI);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Class_SN);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Cliente);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Class_Nao_Contribuinte);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Pessoa);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Codificacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(410, 405, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // checkedComboBoxEdit_Retencoes
            // 
            resources.ApplyResources(this.checkedComboBoxEdit_Retencoes, "checkedComboBoxEdit_Retencoes");
            this.checkedComboBoxEdit_Retencoes.Name = "checkedComboBoxEdit_Retencoes";
            this.checkedComboBoxEdit_Retencoes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("checkedComboBoxEdit_Retencoes.Properties.Buttons"))))});
            this.checkedComboBoxEdit_Retencoes.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_ABC_Potencial
            // 
            resources.ApplyResources(this.comboBoxEdit_ABC_Potencial, "comboBoxEdit_ABC_Potencial");
            this.comboBoxEdit_ABC_Potencial.Name = "comboBoxEdit_ABC_Potencial";
            this.comboBoxEdit_ABC_Potencial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ABC_Potencial.Properties.Buttons"))))});
            this.comboBoxEdit_ABC_Potencial.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_ABC
            // 
            resources.ApplyResources(this.comboBoxEdit_ABC, "comboBoxEdit_ABC");
            this.comboBoxEdit_ABC.Name = "comboBoxEdit_ABC";
            this.comboBoxEdit_ABC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ABC.Properties.Buttons"))))});
            this.comboBoxEdit_ABC.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_Nascimento
            // 
            resources.ApplyResources(this.dateEdit_Nascimento, "dateEdit_Nascimento");
            this.dateEdit_Nascimento.Name = "dateEdit_Nascimento";
            this.dateEdit_Nascimento.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Nascimento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Nascimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Nascimento.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Nascimento.Properties.Buttons1"))))});
            this.dateEdit_Nascimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Nascimento.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_Nascimento.StyleController = this.layoutControl_Principal;
            // 
            // simpleButton_CNPJ
            // 
            resources.ApplyResources(this.simpleButton_CNPJ, "simpleButton_CNPJ");
            this.simpleButton_CNPJ.Name = "simpleButton_CNPJ";
            this.simpleButton_CNPJ.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_SUFRAMA
            // 
            resources.ApplyResources(this.textEdit_SUFRAMA, "textEdit_SUFRAMA");
            this.textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            this.textEdit_SUFRAMA.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_SUFRAMA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_SUFRAMA.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_IP
            // 
            resources.ApplyResources(this.textEdit_IP, "textEdit_IP");
            this.textEdit_IP.Name = "textEdit_IP";
            this.textEdit_IP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IP.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_IM
            // 
            resources.ApplyResources(this.textEdit_IM, "textEdit_IM");
            this.textEdit_IM.Name = "textEdit_IM";
            this.textEdit_IM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IM.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_IE_RG
            // 
            resources.ApplyResources(this.textEdit_IE_RG, "textEdit_IE_RG");
            this.textEdit_IE_RG.Name = "textEdit_IE_RG";
            this.textEdit_IE_RG.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IE_RG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IE_RG.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_CNPJ
            // 
            resources.ApplyResources(this.textEdit_CNPJ, "textEdit_CNPJ");
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CNPJ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CNPJ.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_Situacao
            // 
            resources.ApplyResources(this.comboBoxEdit_Situacao, "comboBoxEdit_Situacao");
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Situacao.Properties.Buttons"))))});
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_Copiar_Fantasia
            // 
            resources.ApplyResources(this.checkEdit_Copiar_Fantasia, "checkEdit_Copiar_Fantasia");
            this.checkEdit_Copiar_Fantasia.Name = "checkEdit_Copiar_Fantasia";
            this.checkEdit_Copiar_Fantasia.Properties.Caption = resources.GetString("checkEdit_Copiar_Fantasia.Properties.Caption");
            this.checkEdit_Copiar_Fantasia.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_Grupo_Empresarial
            // 
            resources.ApplyResources(this.comboBoxEdit_Grupo_Empresarial, "comboBoxEdit_Grupo_Empresarial");
            this.comboBoxEdit_Grupo_Empresarial.Name = "comboBoxEdit_Grupo_Empresarial";
            this.comboBoxEdit_Grupo_Empresarial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Grupo_Empresarial.Properties.Buttons"))))});
            this.comboBoxEdit_Grupo_Empresarial.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_Canal
            // 
            resources.ApplyResources(this.comboBoxEdit_Canal, "comboBoxEdit_Canal");
            this.comboBoxEdit_Canal.Name = "comboBoxEdit_Canal";
            this.comboBoxEdit_Canal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Canal.Properties.Buttons"))))});
            this.comboBoxEdit_Canal.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Fantasia
            // 
            resources.ApplyResources(this.textEdit_Fantasia, "textEdit_Fantasia");
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.MaxLength = 60;
            this.textEdit_Fantasia.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Nome
            // 
            resources.ApplyResources(this.textEdit_Nome, "textEdit_Nome");
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 100;
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            // 
            // simpleButton_F3
            // 
            this.simpleButton_F3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_F3.Appearance.Font")));
            this.simpleButton_F3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButton_F3, "simpleButton_F3");
            this.simpleButton_F3.Name = "simpleButton_F3";
            this.simpleButton_F3.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_Class_MEI
            // 
            resources.ApplyResources(this.checkEdit_Class_MEI, "checkEdit_Class_MEI");
            this.checkEdit_Class_MEI.Name = "checkEdit_Class_MEI";
            this.checkEdit_Class_MEI.Properties.Caption = resources.GetString("checkEdit_Class_MEI.Properties.Caption");
            this.checkEdit_Class_MEI.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_Class_SN
            // 
            resources.ApplyResources(this.checkEdit_Class_SN, "checkEdit_Class_SN");
            this.checkEdit_Class_SN.Name = "checkEdit_Class_SN";
            this.checkEdit_Class_SN.Properties.Caption = resources.GetString("checkEdit_Class_SN.Properties.Caption");
            this.checkEdit_Class_SN.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_Tipo_Cliente
            // 
            resources.ApplyResources(this.comboBoxEdit_Tipo_Cliente, "comboBoxEdit_Tipo_Cliente");
            this.comboBoxEdit_Tipo_Cliente.Name = "comboBoxEdit_Tipo_Cliente";
            this.comboBoxEdit_Tipo_Cliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Tipo_Cliente.Properties.Buttons"))))});
            this.comboBoxEdit_Tipo_Cliente.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_Class_Nao_Contribuinte
            // 
            resources.ApplyResources(this.checkEdit_Class_Nao_Contribuinte, "checkEdit_Class_Nao_Contribuinte");
            this.checkEdit_Class_Nao_Contribuinte.Name = "checkEdit_Class_Nao_Contribuinte";
            this.checkEdit_Class_Nao_Contribuinte.Properties.Caption = resources.GetString("checkEdit_Class_Nao_Contribuinte.Properties.Caption");
            this.checkEdit_Class_Nao_Contribuinte.StyleController = this.layoutControl_Principal;
            // 
            // radioGroup_Pessoa
            // 
            resources.ApplyResources(this.radioGroup_Pessoa, "radioGroup_Pessoa");
            this.radioGroup_Pessoa.Name = "radioGroup_Pessoa";
            this.radioGroup_Pessoa.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Pessoa.Properties.Items"), resources.GetString("radioGroup_Pessoa.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Pessoa.Properties.Items2"), resources.GetString("radioGroup_Pessoa.Properties.Items3"))});
            this.radioGroup_Pessoa.StyleController = this.layoutControl_Principal;
            // 
            // radioGroup_Codificacao
            // 
            resources.ApplyResources(this.radioGroup_Codificacao, "radioGroup_Codificacao");
            this.radioGroup_Codificacao.Name = "radioGroup_Codificacao";
            this.radioGroup_Codificacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Codificacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Codificacao.Properties.Items"), resources.GetString("radioGroup_Codificacao.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Codificacao.Properties.Items2"), resources.GetString("radioGroup_Codificacao.Properties.Items3"))});
            this.radioGroup_Codificacao.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Codigo
            // 
            resources.ApplyResources(this.textEdit_Codigo, "textEdit_Codigo");
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Codigo.Properties.MaxLength = 6;
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup4,
            this.layoutControlGroup3,
            this.layoutControlItem_Fantasia,
            this.layoutControlGroup2,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem_CNPJ,
            this.layoutControlItem_IE,
            this.layoutControlItem_IM,
            this.layoutControlItem_IP,
            this.layoutControlItem20,
            this.emptySpaceItem3,
            this.emptySpaceItem6,
            this.layoutControlItem_Buscar_CNPJ,
            this.layoutControlItem_Nascimento,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1002, 262);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceGroup.Font")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceItemCaption.Font")));
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(195, 104);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(129, 27);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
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
            this.layoutControlItem10.Size = new System.Drawing.Size(50, 27);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup4.AppearanceGroup.Font")));
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.layoutControlGroup4.Location = new System.Drawing.Point(590, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(118, 57);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem17.Size = new System.Drawing.Size(112, 30);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup3.AppearanceGroup.Font")));
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(281, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(309, 57);
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit_Tipo_Cliente;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(303, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItem_Fantasia
            // 
            this.layoutControlItem_Fantasia.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Fantasia.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem_Fantasia.Name = "layoutControlItem_Fantasia";
            this.layoutControlItem_Fantasia.Size = new System.Drawing.Size(582, 24);
            resources.ApplyResources(this.layoutControlItem_Fantasia, "layoutControlItem_Fantasia");
            this.layoutControlItem_Fantasia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fantasia.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem_Fantasia.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup2.AppearanceGroup.Font")));
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(195, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(86, 104);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioGroup_Pessoa;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(80, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 77);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_Class_SN;
            this.layoutControlItem7.Location = new System.Drawing.Point(504, 57);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(194, 23);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(194, 23);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(194, 23);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_Class_Nao_Contribuinte;
            this.layoutControlItem4.Location = new System.Drawing.Point(281, 57);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(223, 23);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(223, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(223, 23);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_Class_MEI;
            this.layoutControlItem8.Location = new System.Drawing.Point(631, 80);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(67, 24);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Nome;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(708, 24);
            resources.ApplyResources(this.layoutControlItem_Razao_Social, "layoutControlItem_Razao_Social");
            this.layoutControlItem_Razao_Social.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem_Razao_Social.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEdit_Copiar_Fantasia;
            this.layoutControlItem16.Location = new System.Drawing.Point(582, 128);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(126, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(126, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboBoxEdit_Canal;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(394, 106);
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEdit_Grupo_Empresarial;
            this.layoutControlItem15.Location = new System.Drawing.Point(394, 152);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(314, 106);
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem_CNPJ
            // 
            this.layoutControlItem_CNPJ.Control = this.textEdit_CNPJ;
            this.layoutControlItem_CNPJ.Location = new System.Drawing.Point(718, 0);
            this.layoutControlItem_CNPJ.Name = "layoutControlItem_CNPJ";
            this.layoutControlItem_CNPJ.Size = new System.Drawing.Size(219, 24);
            resources.ApplyResources(this.layoutControlItem_CNPJ, "layoutControlItem_CNPJ");
            this.layoutControlItem_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CNPJ.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_CNPJ.TextToControlDistance = 5;
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE_RG;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(718, 24);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(280, 24);
            resources.ApplyResources(this.layoutControlItem_IE, "layoutControlItem_IE");
            this.layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IE.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_IE.TextToControlDistance = 5;
            // 
            // layoutControlItem_IM
            // 
            this.layoutControlItem_IM.Control = this.textEdit_IM;
            this.layoutControlItem_IM.Location = new System.Drawing.Point(718, 48);
            this.layoutControlItem_IM.Name = "layoutControlItem_IM";
            this.layoutControlItem_IM.Size = new System.Drawing.Size(280, 24);
            resources.ApplyResources(this.layoutControlItem_IM, "layoutControlItem_IM");
            this.layoutControlItem_IM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IM.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_IM.TextToControlDistance = 5;
            // 
            // layoutControlItem_IP
            // 
            this.layoutControlItem_IP.Control = this.textEdit_IP;
            this.layoutControlItem_IP.Location = new System.Drawing.Point(718, 72);
            this.layoutControlItem_IP.Name = "layoutControlItem_IP";
            this.layoutControlItem_IP.Size = new System.Drawing.Size(280, 24);
            resources.ApplyResources(this.layoutControlItem_IP, "layoutControlItem_IP");
            this.layoutControlItem_IP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IP.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem_IP.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textEdit_SUFRAMA;
            this.layoutControlItem20.Location = new System.Drawing.Point(718, 96);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(280, 24);
            resources.ApplyResources(this.layoutControlItem20, "layoutControlItem20");
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(63, 20);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(708, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 258);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(698, 57);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 47);
            // 
            // layoutControlItem_Buscar_CNPJ
            // 
            this.layoutControlItem_Buscar_CNPJ.Control = this.simpleButton_CNPJ;
            this.layoutControlItem_Buscar_CNPJ.Location = new System.Drawing.Point(937, 0);
            this.layoutControlItem_Buscar_CNPJ.MaxSize = new System.Drawing.Size(61, 24);
            this.layoutControlItem_Buscar_CNPJ.MinSize = new System.Drawing.Size(61, 24);
            this.layoutControlItem_Buscar_CNPJ.Name = "layoutControlItem_Buscar_CNPJ";
            this.layoutControlItem_Buscar_CNPJ.Size = new System.Drawing.Size(61, 24);
            this.layoutControlItem_Buscar_CNPJ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_CNPJ.TextVisible = false;
            // 
            // layoutControlItem_Nascimento
            // 
            this.layoutControlItem_Nascimento.Control = this.dateEdit_Nascimento;
            this.layoutControlItem_Nascimento.Location = new System.Drawing.Point(718, 120);
            this.layoutControlItem_Nascimento.Name = "layoutControlItem_Nascimento";
            this.layoutControlItem_Nascimento.Size = new System.Drawing.Size(280, 24);
            resources.ApplyResources(this.layoutControlItem_Nascimento, "layoutControlItem_Nascimento");
            this.layoutControlItem_Nascimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Nascimento.TextSize = new System.Drawing.Size(63, 20);
            this.layoutControlItem_Nascimento.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_ABC;
            this.layoutControlItem9.Location = new System.Drawing.Point(718, 144);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(93, 114);
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxEdit_ABC_Potencial;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(811, 144);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(187, 114);
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkedComboBoxEdit_Retencoes;
            this.layoutControlItem6.Location = new System.Drawing.Point(281, 80);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(350, 24);
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Cliente_Fixo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Cliente_Fixo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Retencoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ABC_Potencial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ABC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_RG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo_Empresarial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Canal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_MEI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_SN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Class_Nao_Contribuinte.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nascimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.SimpleButton simpleButton_F3;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Codificacao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Pessoa;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Class_Nao_Contribuinte;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Class_MEI;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Class_SN;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Cliente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grupo_Empresarial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Canal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Copiar_Fantasia;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.TextEdit textEdit_IP;
        private DevExpress.XtraEditors.TextEdit textEdit_IM;
        private DevExpress.XtraEditors.TextEdit textEdit_IE_RG;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CNPJ;
        private DevExpress.XtraEditors.DateEdit dateEdit_Nascimento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ABC_Potencial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ABC;

        // Layouts
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fantasia;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nascimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_Retencoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
