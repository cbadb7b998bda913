namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    partial class uscCad_Fornecedor_Geral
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
            components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Frete_Base_IPI = new DevExpress.XtraEditors.CheckEdit();
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond = new BriveVan.Consultas.Filtros.uscFiltro_Condicao_Pagto_Persistencia_Simples();
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp = new BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples();
            this.caltarixTextEditNumero_Percentual_Frete = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Desconto = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Lead_Time = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_ICMS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_IPI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Site = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Ramo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Criticidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Email_Comercial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Celular = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FAX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone_1 = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Endereco_Comercial = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Email_NFe = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Frete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ramo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Criticidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Celular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_NFe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Frete_Base_IPI);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Transportadora_Persistencia_Simples_Transp);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Percentual_Frete);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Desconto);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Lead_Time);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_ICMS);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_IPI);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Site);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Ramo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Criticidade);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Celular);
            this.layoutControl_Principal.Controls.Add(this.textEdit_FAX);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone_1);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_NFe);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Frete);
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(445, 445, 882, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(855, 414);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_Frete_Base_IPI
            // 
            this.checkEdit_Frete_Base_IPI.EditValue = true;
            this.checkEdit_Frete_Base_IPI.Location = new System.Drawing.Point(576, 308);
            this.checkEdit_Frete_Base_IPI.Name = "checkEdit_Frete_Base_IPI";
            this.checkEdit_Frete_Base_IPI.Properties.Caption = "Frete entra na Base do IPI por padrão.";
            this.checkEdit_Frete_Base_IPI.Size = new System.Drawing.Size(275, 20);
            this.checkEdit_Frete_Base_IPI.StyleController = this.layoutControl_Principal;
            this.checkEdit_Frete_Base_IPI.TabIndex = 43;
            // 
            // uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond
            // 
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = null;
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Location = new System.Drawing.Point(472, 212);
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Name = "uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond";
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Size = new System.Drawing.Size(379, 20);
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.TabIndex = 42;
            // 
            // uscFiltro_Transportadora_Persistencia_Simples_Transp
            // 
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Location = new System.Drawing.Point(472, 188);
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Name = "uscFiltro_Transportadora_Persistencia_Simples_Transp";
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Size = new System.Drawing.Size(379, 20);
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.TabIndex = 41;
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = null;
            // 
            // caltarixTextEditNumero_Percentual_Frete
            // 
            this.caltarixTextEditNumero_Percentual_Frete.Location = new System.Drawing.Point(751, 284);
            this.caltarixTextEditNumero_Percentual_Frete.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Percentual_Frete.Name = "caltarixTextEditNumero_Percentual_Frete";
            this.caltarixTextEditNumero_Percentual_Frete.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_Percentual_Frete.TabIndex = 40;
            this.caltarixTextEditNumero_Percentual_Frete.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // caltarixTextEditNumero_Desconto
            // 
            this.caltarixTextEditNumero_Desconto.Location = new System.Drawing.Point(472, 260);
            this.caltarixTextEditNumero_Desconto.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Desconto.Name = "caltarixTextEditNumero_Desconto";
            this.caltarixTextEditNumero_Desconto.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_Desconto.TabIndex = 39;
            this.caltarixTextEditNumero_Desconto.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // caltarixTextEditNumero_Lead_Time
            // 
            this.caltarixTextEditNumero_Lead_Time.Location = new System.Drawing.Point(472, 284);
            this.caltarixTextEditNumero_Lead_Time.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Lead_Time.Name = "caltarixTextEditNumero_Lead_Time";
            this.caltarixTextEditNumero_Lead_Time.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_Lead_Time.TabIndex = 38;
            this.caltarixTextEditNumero_Lead_Time.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // caltarixTextEditNumero_ICMS
            // 
            this.caltarixTextEditNumero_ICMS.Location = new System.Drawing.Point(751, 236);
            this.caltarixTextEditNumero_ICMS.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_ICMS.Name = "caltarixTextEditNumero_ICMS";
            this.caltarixTextEditNumero_ICMS.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_ICMS.TabIndex = 37;
            this.caltarixTextEditNumero_ICMS.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // caltarixTextEditNumero_IPI
            // 
            this.caltarixTextEditNumero_IPI.Location = new System.Drawing.Point(472, 236);
            this.caltarixTextEditNumero_IPI.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_IPI.Name = "caltarixTextEditNumero_IPI";
            this.caltarixTextEditNumero_IPI.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_IPI.TabIndex = 36;
            this.caltarixTextEditNumero_IPI.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // textEdit_Site
            // 
            this.textEdit_Site.Location = new System.Drawing.Point(69, 236);
            this.textEdit_Site.Name = "textEdit_Site";
            this.textEdit_Site.Properties.MaxLength = 50;
            this.textEdit_Site.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Site.StyleController = this.layoutControl_Principal;
            this.textEdit_Site.TabIndex = 35;
            // 
            // comboBoxEdit_Ramo
            // 
            this.comboBoxEdit_Ramo.Location = new System.Drawing.Point(472, 140);
            this.comboBoxEdit_Ramo.Name = "comboBoxEdit_Ramo";
            this.comboBoxEdit_Ramo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ramo.Size = new System.Drawing.Size(379, 20);
            this.comboBoxEdit_Ramo.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Ramo.TabIndex = 31;
            // 
            // comboBoxEdit_Criticidade
            // 
            this.comboBoxEdit_Criticidade.Location = new System.Drawing.Point(472, 164);
            this.comboBoxEdit_Criticidade.Name = "comboBoxEdit_Criticidade";
            this.comboBoxEdit_Criticidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Criticidade.Size = new System.Drawing.Size(379, 20);
            this.comboBoxEdit_Criticidade.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Criticidade.TabIndex = 30;
            // 
            // textEdit_Email_Comercial
            // 
            this.textEdit_Email_Comercial.Location = new System.Drawing.Point(69, 212);
            this.textEdit_Email_Comercial.Name = "textEdit_Email_Comercial";
            this.textEdit_Email_Comercial.Properties.MaxLength = 240;
            this.textEdit_Email_Comercial.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Email_Comercial.StyleController = this.layoutControl_Principal;
            this.textEdit_Email_Comercial.TabIndex = 18;
            // 
            // textEdit_Celular
            // 
            this.textEdit_Celular.Location = new System.Drawing.Point(69, 188);
            this.textEdit_Celular.Name = "textEdit_Celular";
            this.textEdit_Celular.Properties.NullValuePrompt = "(00) 0000-0000";
            this.textEdit_Celular.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Celular.StyleController = this.layoutControl_Principal;
            this.textEdit_Celular.TabIndex = 17;
            // 
            // textEdit_FAX
            // 
            this.textEdit_FAX.Location = new System.Drawing.Point(69, 164);
            this.textEdit_FAX.Name = "textEdit_FAX";
            this.textEdit_FAX.Properties.MaxLength = 20;
            this.textEdit_FAX.Properties.NullValuePrompt = "(00) 0000-0000";
            this.textEdit_FAX.Size = new System.Drawing.Size(222, 20);
            this.textEdit_FAX.StyleController = this.layoutControl_Principal;
            this.textEdit_FAX.TabIndex = 16;
            // 
            // textEdit_Telefone_1
            // 
            this.textEdit_Telefone_1.Location = new System.Drawing.Point(69, 140);
            this.textEdit_Telefone_1.Name = "textEdit_Telefone_1";
            this.textEdit_Telefone_1.Properties.MaxLength = 20;
            this.textEdit_Telefone_1.Properties.NullValuePrompt = "(00) 0000-0000";
            this.textEdit_Telefone_1.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Telefone_1.StyleController = this.layoutControl_Principal;
            this.textEdit_Telefone_1.TabIndex = 14;
            // 
            // xtraUserControl_Endereco_Comercial
            // 
            this.xtraUserControl_Endereco_Comercial.Location = new System.Drawing.Point(8, 29);
            this.xtraUserControl_Endereco_Comercial.Name = "xtraUserControl_Endereco_Comercial";
            this.xtraUserControl_Endereco_Comercial.Size = new System.Drawing.Size(839, 103);
            this.xtraUserControl_Endereco_Comercial.TabIndex = 13;
            // 
            // textEdit_Email_NFe
            // 
            this.textEdit_Email_NFe.Location = new System.Drawing.Point(69, 260);
            this.textEdit_Email_NFe.Name = "textEdit_Email_NFe";
            this.textEdit_Email_NFe.Properties.MaxLength = 240;
            this.textEdit_Email_NFe.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Email_NFe.StyleController = this.layoutControl_Principal;
            this.textEdit_Email_NFe.TabIndex = 18;
            // 
            // comboBoxEdit_Tipo_Frete
            // 
            this.comboBoxEdit_Tipo_Frete.Location = new System.Drawing.Point(751, 260);
            this.comboBoxEdit_Tipo_Frete.Name = "comboBoxEdit_Tipo_Frete";
            this.comboBoxEdit_Tipo_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Frete.Properties.MaxLength = 60;
            this.comboBoxEdit_Tipo_Frete.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Tipo_Frete.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Frete.TabIndex = 30;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem14,
            this.emptySpaceItem1,
            this.layoutControlItem9,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem_Desconto,
            this.layoutControlItem16,
            this.layoutControlItem13,
            this.layoutControlItem17,
            this.layoutControlItem15,
            this.layoutControlItem18,
            this.layoutControlItem11,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(855, 414);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(851, 136);
            this.layoutControlGroup1.Text = "Endereço Comercial (Faturamento)";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.xtraUserControl_Endereco_Comercial;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(5, 107);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(843, 107);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Telefone_1;
            this.layoutControlItem1.CustomizationFormText = "Telefone:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem1.Text = "Telefone:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_FAX;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem3.Text = "FAX:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Celular;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem4.Text = "Celular:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Email_Comercial;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 208);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem5.Text = "E-Mail:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Site;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 232);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem14.Text = "Site:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 328);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(851, 82);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Ramo;
            this.layoutControlItem9.Location = new System.Drawing.Point(291, 136);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem9.Text = "Ramo de Atividade:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(172, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Email_NFe;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "E-Mail:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 256);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(291, 72);
            this.layoutControlItem2.Text = "E-Mail NF-e:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_Criticidade;
            this.layoutControlItem8.Location = new System.Drawing.Point(291, 160);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem8.Text = "Criticidade dos Materias Fornecidos:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(172, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixTextEditNumero_IPI;
            this.layoutControlItem6.Location = new System.Drawing.Point(291, 232);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(281, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "% IPI Padrão:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(172, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixTextEditNumero_ICMS;
            this.layoutControlItem7.Location = new System.Drawing.Point(572, 232);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "% ICMS Padrão:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(170, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.caltarixTextEditNumero_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(291, 256);
            this.layoutControlItem_Desconto.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(281, 24);
            this.layoutControlItem_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto.Text = "Desconto:";
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(172, 20);
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEdit_Tipo_Frete;
            this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem16.CustomizationFormText = "Criticidade dos Materias Fornecidos:";
            this.layoutControlItem16.Location = new System.Drawing.Point(572, 256);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(139, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Tipo de Frete:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(170, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.caltarixTextEditNumero_Lead_Time;
            this.layoutControlItem13.Location = new System.Drawing.Point(291, 280);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(281, 24);
            this.layoutControlItem13.Text = "Lead-Time Padrão Entrega em Dias:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(172, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.caltarixTextEditNumero_Percentual_Frete;
            this.layoutControlItem17.Location = new System.Drawing.Point(572, 280);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem17.Text = "% Frete sobre Total dos Produtos:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(170, 20);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.uscFiltro_Transportadora_Persistencia_Simples_Transp;
            this.layoutControlItem15.Location = new System.Drawing.Point(291, 184);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem15.Text = "Transportadora Padrão:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(172, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond;
            this.layoutControlItem18.Location = new System.Drawing.Point(291, 208);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem18.Text = "Cond. Pagto. Padrão:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(172, 20);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEdit_Frete_Base_IPI;
            this.layoutControlItem11.Location = new System.Drawing.Point(572, 304);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(291, 304);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(281, 24);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Fornecedor_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Fornecedor_Geral";
            this.Size = new System.Drawing.Size(855, 414);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ramo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Criticidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Celular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_NFe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco_Comercial;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Comercial;
        private DevExpress.XtraEditors.TextEdit textEdit_Celular;
        private DevExpress.XtraEditors.TextEdit textEdit_FAX;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ramo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Criticidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_Site;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Frete;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Desconto;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Lead_Time;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_ICMS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Percentual_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Frete_Base_IPI;
        private Consultas.Filtros.uscFiltro_Condicao_Pagto_Persistencia_Simples uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond;
        private Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Persistencia_Simples_Transp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
