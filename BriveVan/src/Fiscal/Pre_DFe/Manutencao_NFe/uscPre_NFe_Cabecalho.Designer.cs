namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    partial class uscPre_NFe_Cabecalho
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPre_NFe_Cabecalho));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Customizacao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Vincular_Fornecedor = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Fornecedor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ_CPF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_UF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_xMun = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_fone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_cMun = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_xBairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_xCpl = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_nro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_xLgr = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_xNome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_natOp = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_dHEmi = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_chNFe = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_serie = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_nNf = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emitente = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem_Vincular = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Customizacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ_CPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xMun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_fone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cMun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xBairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xCpl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xLgr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_natOp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_dHEmi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_chNFe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nNf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vincular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Customizacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Customizacao);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Vincular_Fornecedor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fornecedor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IE);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ_CPF);
            this.layoutControl_Principal.Controls.Add(this.textEdit_UF);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CEP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_xMun);
            this.layoutControl_Principal.Controls.Add(this.textEdit_fone);
            this.layoutControl_Principal.Controls.Add(this.textEdit_cMun);
            this.layoutControl_Principal.Controls.Add(this.textEdit_xBairro);
            this.layoutControl_Principal.Controls.Add(this.textEdit_xCpl);
            this.layoutControl_Principal.Controls.Add(this.textEdit_nro);
            this.layoutControl_Principal.Controls.Add(this.textEdit_xLgr);
            this.layoutControl_Principal.Controls.Add(this.textEdit_xNome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_natOp);
            this.layoutControl_Principal.Controls.Add(this.textEdit_dHEmi);
            this.layoutControl_Principal.Controls.Add(this.textEdit_chNFe);
            this.layoutControl_Principal.Controls.Add(this.textEdit_serie);
            this.layoutControl_Principal.Controls.Add(this.textEdit_nNf);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(466, 386, 826, 474);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1117, 251);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl_Customizacao
            // 
            this.labelControl_Customizacao.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Customizacao.Appearance.Options.UseBackColor = true;
            this.labelControl_Customizacao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Customizacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Customizacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Customizacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Customizacao.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Customizacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl_Customizacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Customizacao.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Customizacao.Name = "labelControl_Customizacao";
            this.labelControl_Customizacao.Size = new System.Drawing.Size(1113, 30);
            this.labelControl_Customizacao.StyleController = this.layoutControl_Principal;
            this.labelControl_Customizacao.TabIndex = 23;
            this.labelControl_Customizacao.Text = "Este documento sofreu modificação e não corresponde mais ao documento original importado - {0} - {1}";
            // 
            // simpleButton_Vincular_Fornecedor
            // 
            this.simpleButton_Vincular_Fornecedor.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Vincular_Fornecedor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Vincular_Fornecedor.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Vincular_Fornecedor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Vincular_Fornecedor.ImageOptions.SvgImage")));
            this.simpleButton_Vincular_Fornecedor.Location = new System.Drawing.Point(1002, 104);
            this.simpleButton_Vincular_Fornecedor.Name = "simpleButton_Vincular_Fornecedor";
            this.simpleButton_Vincular_Fornecedor.Size = new System.Drawing.Size(108, 38);
            this.simpleButton_Vincular_Fornecedor.StyleController = this.layoutControl_Principal;
            this.simpleButton_Vincular_Fornecedor.TabIndex = 22;
            this.simpleButton_Vincular_Fornecedor.Text = "Vincular Fornecedor";
            // 
            // textEdit_Fornecedor
            // 
            this.textEdit_Fornecedor.Location = new System.Drawing.Point(453, 122);
            this.textEdit_Fornecedor.Name = "textEdit_Fornecedor";
            this.textEdit_Fornecedor.Properties.ReadOnly = true;
            this.textEdit_Fornecedor.Size = new System.Drawing.Size(545, 20);
            this.textEdit_Fornecedor.StyleController = this.layoutControl_Principal;
            this.textEdit_Fornecedor.TabIndex = 21;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.EditValue = "";
            this.textEdit_IE.Location = new System.Drawing.Point(306, 122);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IE.Properties.ReadOnly = true;
            this.textEdit_IE.Size = new System.Drawing.Size(143, 20);
            this.textEdit_IE.StyleController = this.layoutControl_Principal;
            this.textEdit_IE.TabIndex = 20;
            // 
            // textEdit_CNPJ_CPF
            // 
            this.textEdit_CNPJ_CPF.EditValue = "";
            this.textEdit_CNPJ_CPF.Location = new System.Drawing.Point(119, 122);
            this.textEdit_CNPJ_CPF.Name = "textEdit_CNPJ_CPF";
            this.textEdit_CNPJ_CPF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CNPJ_CPF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CNPJ_CPF.Properties.ReadOnly = true;
            this.textEdit_CNPJ_CPF.Size = new System.Drawing.Size(183, 20);
            this.textEdit_CNPJ_CPF.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ_CPF.TabIndex = 19;
            // 
            // textEdit_UF
            // 
            this.textEdit_UF.EditValue = "";
            this.textEdit_UF.Location = new System.Drawing.Point(387, 207);
            this.textEdit_UF.Name = "textEdit_UF";
            this.textEdit_UF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_UF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_UF.Properties.ReadOnly = true;
            this.textEdit_UF.Size = new System.Drawing.Size(75, 20);
            this.textEdit_UF.StyleController = this.layoutControl_Principal;
            this.textEdit_UF.TabIndex = 18;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.EditValue = "";
            this.textEdit_CEP.Location = new System.Drawing.Point(466, 207);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CEP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(123, 20);
            this.textEdit_CEP.StyleController = this.layoutControl_Principal;
            this.textEdit_CEP.TabIndex = 17;
            // 
            // textEdit_xMun
            // 
            this.textEdit_xMun.Location = new System.Drawing.Point(127, 207);
            this.textEdit_xMun.Name = "textEdit_xMun";
            this.textEdit_xMun.Properties.ReadOnly = true;
            this.textEdit_xMun.Size = new System.Drawing.Size(256, 20);
            this.textEdit_xMun.StyleController = this.layoutControl_Principal;
            this.textEdit_xMun.TabIndex = 16;
            // 
            // textEdit_fone
            // 
            this.textEdit_fone.Location = new System.Drawing.Point(593, 207);
            this.textEdit_fone.Name = "textEdit_fone";
            this.textEdit_fone.Properties.ReadOnly = true;
            this.textEdit_fone.Size = new System.Drawing.Size(517, 20);
            this.textEdit_fone.StyleController = this.layoutControl_Principal;
            this.textEdit_fone.TabIndex = 15;
            // 
            // textEdit_cMun
            // 
            this.textEdit_cMun.EditValue = "";
            this.textEdit_cMun.Location = new System.Drawing.Point(7, 207);
            this.textEdit_cMun.Name = "textEdit_cMun";
            this.textEdit_cMun.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_cMun.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_cMun.Properties.ReadOnly = true;
            this.textEdit_cMun.Size = new System.Drawing.Size(116, 20);
            this.textEdit_cMun.StyleController = this.layoutControl_Principal;
            this.textEdit_cMun.TabIndex = 14;
            // 
            // textEdit_xBairro
            // 
            this.textEdit_xBairro.Location = new System.Drawing.Point(590, 165);
            this.textEdit_xBairro.Name = "textEdit_xBairro";
            this.textEdit_xBairro.Properties.ReadOnly = true;
            this.textEdit_xBairro.Size = new System.Drawing.Size(520, 20);
            this.textEdit_xBairro.StyleController = this.layoutControl_Principal;
            this.textEdit_xBairro.TabIndex = 13;
            // 
            // textEdit_xCpl
            // 
            this.textEdit_xCpl.Location = new System.Drawing.Point(441, 165);
            this.textEdit_xCpl.Name = "textEdit_xCpl";
            this.textEdit_xCpl.Properties.ReadOnly = true;
            this.textEdit_xCpl.Size = new System.Drawing.Size(145, 20);
            this.textEdit_xCpl.StyleController = this.layoutControl_Principal;
            this.textEdit_xCpl.TabIndex = 12;
            // 
            // textEdit_nro
            // 
            this.textEdit_nro.EditValue = "";
            this.textEdit_nro.Location = new System.Drawing.Point(280, 165);
            this.textEdit_nro.Name = "textEdit_nro";
            this.textEdit_nro.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_nro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_nro.Properties.ReadOnly = true;
            this.textEdit_nro.Size = new System.Drawing.Size(157, 20);
            this.textEdit_nro.StyleController = this.layoutControl_Principal;
            this.textEdit_nro.TabIndex = 11;
            // 
            // textEdit_xLgr
            // 
            this.textEdit_xLgr.Location = new System.Drawing.Point(7, 165);
            this.textEdit_xLgr.Name = "textEdit_xLgr";
            this.textEdit_xLgr.Properties.ReadOnly = true;
            this.textEdit_xLgr.Size = new System.Drawing.Size(269, 20);
            this.textEdit_xLgr.StyleController = this.layoutControl_Principal;
            this.textEdit_xLgr.TabIndex = 10;
            // 
            // textEdit_xNome
            // 
            this.textEdit_xNome.Location = new System.Drawing.Point(7, 122);
            this.textEdit_xNome.Name = "textEdit_xNome";
            this.textEdit_xNome.Properties.ReadOnly = true;
            this.textEdit_xNome.Size = new System.Drawing.Size(108, 20);
            this.textEdit_xNome.StyleController = this.layoutControl_Principal;
            this.textEdit_xNome.TabIndex = 9;
            // 
            // textEdit_natOp
            // 
            this.textEdit_natOp.Location = new System.Drawing.Point(617, 54);
            this.textEdit_natOp.Name = "textEdit_natOp";
            this.textEdit_natOp.Properties.ReadOnly = true;
            this.textEdit_natOp.Size = new System.Drawing.Size(498, 20);
            this.textEdit_natOp.StyleController = this.layoutControl_Principal;
            this.textEdit_natOp.TabIndex = 8;
            // 
            // textEdit_dHEmi
            // 
            this.textEdit_dHEmi.EditValue = "";
            this.textEdit_dHEmi.Location = new System.Drawing.Point(481, 54);
            this.textEdit_dHEmi.Name = "textEdit_dHEmi";
            this.textEdit_dHEmi.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_dHEmi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_dHEmi.Properties.ReadOnly = true;
            this.textEdit_dHEmi.Size = new System.Drawing.Size(132, 20);
            this.textEdit_dHEmi.StyleController = this.layoutControl_Principal;
            this.textEdit_dHEmi.TabIndex = 7;
            // 
            // textEdit_chNFe
            // 
            this.textEdit_chNFe.EditValue = "";
            this.textEdit_chNFe.Location = new System.Drawing.Point(2, 54);
            this.textEdit_chNFe.Name = "textEdit_chNFe";
            this.textEdit_chNFe.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_chNFe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_chNFe.Properties.ReadOnly = true;
            this.textEdit_chNFe.Size = new System.Drawing.Size(295, 20);
            this.textEdit_chNFe.StyleController = this.layoutControl_Principal;
            this.textEdit_chNFe.TabIndex = 6;
            // 
            // textEdit_serie
            // 
            this.textEdit_serie.Location = new System.Drawing.Point(401, 54);
            this.textEdit_serie.Name = "textEdit_serie";
            this.textEdit_serie.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_serie.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_serie.Properties.ReadOnly = true;
            this.textEdit_serie.Size = new System.Drawing.Size(76, 20);
            this.textEdit_serie.StyleController = this.layoutControl_Principal;
            this.textEdit_serie.TabIndex = 5;
            // 
            // textEdit_nNf
            // 
            this.textEdit_nNf.EditValue = "";
            this.textEdit_nNf.Location = new System.Drawing.Point(301, 54);
            this.textEdit_nNf.Name = "textEdit_nNf";
            this.textEdit_nNf.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_nNf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_nNf.Properties.ReadOnly = true;
            this.textEdit_nNf.Size = new System.Drawing.Size(96, 20);
            this.textEdit_nNf.StyleController = this.layoutControl_Principal;
            this.textEdit_nNf.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem_Customizacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1117, 251);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_chNFe;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(299, 40);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(299, 40);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(299, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Chave de Acesso (chNFe):";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(128, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem_Emitente,
            this.simpleSeparator1,
            this.layoutControlItem_Vincular});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 76);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1117, 175);
            this.layoutControlGroup1.Text = "Dados do Emitente";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_xNome;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(112, 42);
            this.layoutControlItem6.Text = "Razão Social (xNome):";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_xLgr;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(273, 42);
            this.layoutControlItem7.Text = "Logradouro (xLgr):";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_nro;
            this.layoutControlItem8.Location = new System.Drawing.Point(273, 43);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(161, 42);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Nº (nro):";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_xCpl;
            this.layoutControlItem9.Location = new System.Drawing.Point(434, 43);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(149, 42);
            this.layoutControlItem9.Text = "Complemento (xCpl):";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(101, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_xBairro;
            this.layoutControlItem10.Location = new System.Drawing.Point(583, 43);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(524, 42);
            this.layoutControlItem10.Text = "Bairro (xBairro):";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_fone;
            this.layoutControlItem12.Location = new System.Drawing.Point(586, 85);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(521, 59);
            this.layoutControlItem12.Text = "Telefone (fone):";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(79, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_cMun;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 85);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(120, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(120, 59);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Município (cMun):";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_xMun;
            this.layoutControlItem13.Location = new System.Drawing.Point(120, 85);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(260, 59);
            this.layoutControlItem13.Text = "(xMun):";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_CEP;
            this.layoutControlItem14.Location = new System.Drawing.Point(459, 85);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(127, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(127, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(127, 59);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "CEP:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_UF;
            this.layoutControlItem15.Location = new System.Drawing.Point(380, 85);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(79, 24);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(79, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(79, 59);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "UF :";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_CNPJ_CPF;
            this.layoutControlItem16.Location = new System.Drawing.Point(112, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(187, 42);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "CNPJ/CPF:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_IE;
            this.layoutControlItem17.Location = new System.Drawing.Point(299, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(147, 24);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(147, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(147, 42);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "IE:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(14, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emitente
            // 
            this.layoutControlItem_Emitente.Control = this.textEdit_Fornecedor;
            this.layoutControlItem_Emitente.Location = new System.Drawing.Point(446, 0);
            this.layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            this.layoutControlItem_Emitente.Size = new System.Drawing.Size(549, 42);
            this.layoutControlItem_Emitente.Text = "Fornecedor Vinculado:";
            this.layoutControlItem_Emitente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Emitente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emitente.TextSize = new System.Drawing.Size(107, 13);
            this.layoutControlItem_Emitente.TextToControlDistance = 5;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 42);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1107, 1);
            // 
            // layoutControlItem_Vincular
            // 
            this.layoutControlItem_Vincular.Control = this.simpleButton_Vincular_Fornecedor;
            this.layoutControlItem_Vincular.Location = new System.Drawing.Point(995, 0);
            this.layoutControlItem_Vincular.MaxSize = new System.Drawing.Size(112, 0);
            this.layoutControlItem_Vincular.MinSize = new System.Drawing.Size(112, 26);
            this.layoutControlItem_Vincular.Name = "layoutControlItem_Vincular";
            this.layoutControlItem_Vincular.Size = new System.Drawing.Size(112, 42);
            this.layoutControlItem_Vincular.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vincular.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Vincular.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_nNf;
            this.layoutControlItem1.Location = new System.Drawing.Point(299, 34);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Número (nNf):";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(69, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_serie;
            this.layoutControlItem2.Location = new System.Drawing.Point(399, 34);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Série (serie):";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_dHEmi;
            this.layoutControlItem4.Location = new System.Drawing.Point(479, 34);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(136, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(136, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(136, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Emissão (dhEmi):";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_natOp;
            this.layoutControlItem5.Location = new System.Drawing.Point(615, 34);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(502, 42);
            this.layoutControlItem5.Text = "Natureza da Operação (natOp):";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(154, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem_Customizacao
            // 
            this.layoutControlItem_Customizacao.Control = this.labelControl_Customizacao;
            this.layoutControlItem_Customizacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Customizacao.Name = "layoutControlItem_Customizacao";
            this.layoutControlItem_Customizacao.Size = new System.Drawing.Size(1117, 34);
            this.layoutControlItem_Customizacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Customizacao.TextVisible = false;
            this.layoutControlItem_Customizacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // uscPre_NFe_Cabecalho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPre_NFe_Cabecalho";
            this.Size = new System.Drawing.Size(1117, 251);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ_CPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xMun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_fone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cMun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xBairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xCpl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xLgr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_xNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_natOp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_dHEmi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_chNFe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nNf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vincular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Customizacao)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_chNFe;
        private DevExpress.XtraEditors.TextEdit textEdit_serie;
        private DevExpress.XtraEditors.TextEdit textEdit_nNf;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_dHEmi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEdit_natOp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_xNome;
        private DevExpress.XtraEditors.TextEdit textEdit_xCpl;
        private DevExpress.XtraEditors.TextEdit textEdit_nro;
        private DevExpress.XtraEditors.TextEdit textEdit_xLgr;
        private DevExpress.XtraEditors.TextEdit textEdit_xBairro;
        private DevExpress.XtraEditors.TextEdit textEdit_xMun;
        private DevExpress.XtraEditors.TextEdit textEdit_fone;
        private DevExpress.XtraEditors.TextEdit textEdit_cMun;
        private DevExpress.XtraEditors.TextEdit textEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ_CPF;
        private DevExpress.XtraEditors.TextEdit textEdit_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emitente;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Vincular_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vincular;
        private DevExpress.XtraEditors.LabelControl labelControl_Customizacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Customizacao;
    }
}
