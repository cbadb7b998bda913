namespace BriveVan.Cadastros.Transportadora
{
    partial class frmTransportadora
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.textEdit_Frete_Perc = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Site = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Email_Comercial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FAX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone_1 = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Endereco_Comercial = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Email_NFe = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IM = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Pessoa = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fantasia = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IM = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete_Perc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_NFe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Frete_Perc);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Memo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Site);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_FAX);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone_1);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_NFe);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IE);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IM);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Pessoa);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(445, 445, 882, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(785, 393);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Frete_Perc
            // 
            this.textEdit_Frete_Perc.Location = new System.Drawing.Point(683, 369);
            this.textEdit_Frete_Perc.Name = "textEdit_Frete_Perc";
            this.textEdit_Frete_Perc.Size = new System.Drawing.Size(98, 20);
            this.textEdit_Frete_Perc.StyleController = this.layoutControl_Principal;
            this.textEdit_Frete_Perc.TabIndex = 48;
            // 
            // memoEdit_Memo
            // 
            this.memoEdit_Memo.Location = new System.Drawing.Point(83, 284);
            this.memoEdit_Memo.Name = "memoEdit_Memo";
            this.memoEdit_Memo.Size = new System.Drawing.Size(698, 81);
            this.memoEdit_Memo.StyleController = this.layoutControl_Principal;
            this.memoEdit_Memo.TabIndex = 47;
            // 
            // textEdit_Fantasia
            // 
            this.textEdit_Fantasia.Location = new System.Drawing.Point(83, 52);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Size = new System.Drawing.Size(602, 20);
            this.textEdit_Fantasia.StyleController = this.layoutControl_Principal;
            this.textEdit_Fantasia.TabIndex = 46;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(83, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(602, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 45;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(83, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Size = new System.Drawing.Size(84, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 44;
            // 
            // textEdit_Site
            // 
            this.textEdit_Site.Location = new System.Drawing.Point(569, 236);
            this.textEdit_Site.Name = "textEdit_Site";
            this.textEdit_Site.Properties.MaxLength = 50;
            this.textEdit_Site.Size = new System.Drawing.Size(212, 20);
            this.textEdit_Site.StyleController = this.layoutControl_Principal;
            this.textEdit_Site.TabIndex = 35;
            // 
            // textEdit_Email_Comercial
            // 
            this.textEdit_Email_Comercial.Location = new System.Drawing.Point(286, 236);
            this.textEdit_Email_Comercial.Name = "textEdit_Email_Comercial";
            this.textEdit_Email_Comercial.Properties.MaxLength = 240;
            this.textEdit_Email_Comercial.Size = new System.Drawing.Size(214, 20);
            this.textEdit_Email_Comercial.StyleController = this.layoutControl_Principal;
            this.textEdit_Email_Comercial.TabIndex = 18;
            // 
            // textEdit_FAX
            // 
            this.textEdit_FAX.Location = new System.Drawing.Point(83, 260);
            this.textEdit_FAX.Name = "textEdit_FAX";
            this.textEdit_FAX.Properties.MaxLength = 20;
            this.textEdit_FAX.Properties.NullValuePrompt = "(00) 0000-0000";
            this.textEdit_FAX.Size = new System.Drawing.Size(134, 20);
            this.textEdit_FAX.StyleController = this.layoutControl_Principal;
            this.textEdit_FAX.TabIndex = 16;
            // 
            // textEdit_Telefone_1
            // 
            this.textEdit_Telefone_1.Location = new System.Drawing.Point(83, 236);
            this.textEdit_Telefone_1.Name = "textEdit_Telefone_1";
            this.textEdit_Telefone_1.Properties.MaxLength = 20;
            this.textEdit_Telefone_1.Properties.NullValuePrompt = "(00) 0000-0000";
            this.textEdit_Telefone_1.Size = new System.Drawing.Size(134, 20);
            this.textEdit_Telefone_1.StyleController = this.layoutControl_Principal;
            this.textEdit_Telefone_1.TabIndex = 14;
            // 
            // xtraUserControl_Endereco_Comercial
            // 
            this.xtraUserControl_Endereco_Comercial.Location = new System.Drawing.Point(8, 125);
            this.xtraUserControl_Endereco_Comercial.Name = "xtraUserControl_Endereco_Comercial";
            this.xtraUserControl_Endereco_Comercial.Size = new System.Drawing.Size(769, 103);
            this.xtraUserControl_Endereco_Comercial.TabIndex = 13;
            // 
            // textEdit_Email_NFe
            // 
            this.textEdit_Email_NFe.Location = new System.Drawing.Point(286, 260);
            this.textEdit_Email_NFe.Name = "textEdit_Email_NFe";
            this.textEdit_Email_NFe.Properties.MaxLength = 240;
            this.textEdit_Email_NFe.Size = new System.Drawing.Size(214, 20);
            this.textEdit_Email_NFe.StyleController = this.layoutControl_Principal;
            this.textEdit_Email_NFe.TabIndex = 18;
            // 
            // textEdit_CNPJ
            // 
            this.textEdit_CNPJ.EditValue = "";
            this.textEdit_CNPJ.Location = new System.Drawing.Point(83, 76);
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CNPJ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CNPJ.Size = new System.Drawing.Size(124, 20);
            this.textEdit_CNPJ.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ.TabIndex = 30;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.Location = new System.Drawing.Point(230, 76);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IE.Size = new System.Drawing.Size(115, 20);
            this.textEdit_IE.StyleController = this.layoutControl_Principal;
            this.textEdit_IE.TabIndex = 31;
            // 
            // textEdit_IM
            // 
            this.textEdit_IM.Location = new System.Drawing.Point(370, 76);
            this.textEdit_IM.Name = "textEdit_IM";
            this.textEdit_IM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IM.Size = new System.Drawing.Size(130, 20);
            this.textEdit_IM.StyleController = this.layoutControl_Principal;
            this.textEdit_IM.TabIndex = 32;
            // 
            // radioGroup_Pessoa
            // 
            this.radioGroup_Pessoa.EditValue = "FISICA";
            this.radioGroup_Pessoa.Location = new System.Drawing.Point(702, 28);
            this.radioGroup_Pessoa.Name = "radioGroup_Pessoa";
            this.radioGroup_Pessoa.Properties.Columns = 1;
            this.radioGroup_Pessoa.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FISICA", "Física"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("JURIDICA", "Jurídica")});
            this.radioGroup_Pessoa.Size = new System.Drawing.Size(76, 41);
            this.radioGroup_Pessoa.StyleController = this.layoutControl_Principal;
            this.radioGroup_Pessoa.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem12,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_Fantasia,
            this.emptySpaceItem4,
            this.layoutControlItem6,
            this.emptySpaceItem6,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem14,
            this.layoutControlGroup3,
            this.layoutControlItem7,
            this.layoutControlItem_CNPJ,
            this.layoutControlItem_IE,
            this.layoutControlItem_IM,
            this.emptySpaceItem1,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(785, 393);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(781, 136);
            this.layoutControlGroup1.Text = "Endereço Comercial (Faturamento)";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.xtraUserControl_Endereco_Comercial;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(5, 107);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(773, 107);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Telefone_1;
            this.layoutControlItem1.CustomizationFormText = "Telefone:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 232);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(217, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(217, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Telefone:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_FAX;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 256);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(217, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(217, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "FAX:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(500, 256);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(281, 24);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Codigo;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(167, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(167, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Código:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Nome;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(685, 24);
            this.layoutControlItem_Razao_Social.Text = "Razão Social:";
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Fantasia
            // 
            this.layoutControlItem_Fantasia.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Fantasia.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Fantasia.Name = "layoutControlItem_Fantasia";
            this.layoutControlItem_Fantasia.Size = new System.Drawing.Size(685, 24);
            this.layoutControlItem_Fantasia.Text = "Fantasia:";
            this.layoutControlItem_Fantasia.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(685, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 72);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Memo;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(781, 85);
            this.layoutControlItem6.Text = "Observações:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 365);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(358, 24);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Email_Comercial;
            this.layoutControlItem5.Location = new System.Drawing.Point(217, 232);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(283, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(283, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(283, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "E-Mail:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Email_NFe;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "E-Mail:";
            this.layoutControlItem2.Location = new System.Drawing.Point(217, 256);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(283, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(283, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(283, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "E-Mail NF-e:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Site;
            this.layoutControlItem14.Location = new System.Drawing.Point(500, 232);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(281, 24);
            this.layoutControlItem14.Text = "Site:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "Pessoa";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(695, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(86, 72);
            this.layoutControlGroup3.Text = "Pessoa";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.radioGroup_Pessoa;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(80, 29);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 45);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem3";
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Frete_Perc;
            this.layoutControlItem7.Location = new System.Drawing.Point(358, 365);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(423, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItem7.Text = "%Frete padrão sobre Total dos Produtos nos Pedidos de Compra:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(316, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem_CNPJ
            // 
            this.layoutControlItem_CNPJ.Control = this.textEdit_CNPJ;
            this.layoutControlItem_CNPJ.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_CNPJ.CustomizationFormText = "CNPJ:";
            this.layoutControlItem_CNPJ.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_CNPJ.MaxSize = new System.Drawing.Size(207, 0);
            this.layoutControlItem_CNPJ.MinSize = new System.Drawing.Size(207, 24);
            this.layoutControlItem_CNPJ.Name = "layoutControlItem_CNPJ";
            this.layoutControlItem_CNPJ.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem_CNPJ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CNPJ.Text = "CNPJ:";
            this.layoutControlItem_CNPJ.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_IE.CustomizationFormText = "IE:";
            this.layoutControlItem_IE.Location = new System.Drawing.Point(207, 72);
            this.layoutControlItem_IE.MaxSize = new System.Drawing.Size(138, 24);
            this.layoutControlItem_IE.MinSize = new System.Drawing.Size(138, 24);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(138, 24);
            this.layoutControlItem_IE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IE.Text = "IE:";
            this.layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IE.TextSize = new System.Drawing.Size(14, 13);
            this.layoutControlItem_IE.TextToControlDistance = 5;
            // 
            // layoutControlItem_IM
            // 
            this.layoutControlItem_IM.Control = this.textEdit_IM;
            this.layoutControlItem_IM.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_IM.CustomizationFormText = "IM:";
            this.layoutControlItem_IM.Location = new System.Drawing.Point(345, 72);
            this.layoutControlItem_IM.MaxSize = new System.Drawing.Size(155, 24);
            this.layoutControlItem_IM.MinSize = new System.Drawing.Size(155, 24);
            this.layoutControlItem_IM.Name = "layoutControlItem_IM";
            this.layoutControlItem_IM.Size = new System.Drawing.Size(155, 24);
            this.layoutControlItem_IM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IM.Text = "IM:";
            this.layoutControlItem_IM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IM.TextSize = new System.Drawing.Size(16, 13);
            this.layoutControlItem_IM.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(500, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(281, 24);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(167, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(518, 24);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmTransportadora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 393);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmTransportadora";
            this.Text = "Transportadora";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete_Perc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_NFe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Site;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Comercial;
        private DevExpress.XtraEditors.TextEdit textEdit_FAX;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone_1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco_Comercial;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_NFe;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fantasia;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_IM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IM;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Memo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Pessoa;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete_Perc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
