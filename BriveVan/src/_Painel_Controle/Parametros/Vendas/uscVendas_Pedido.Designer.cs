namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    partial class uscVendas_Pedido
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscVendas_Pedido));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Tipo_Frete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_SELLER_NO_CUSTOM_TALL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_ERP_PV_AUTO_LIB_FAT = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SELLER_AUTO_LIB_FAT = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_NO_CUSTOM_TALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PV_AUTO_LIB_FAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_AUTO_LIB_FAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SELLER_AUTO_LIB_FAT);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_PV_AUTO_LIB_FAT);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SELO_PRORROGACAO_LEMBRETE);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Frete);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SELLER_NO_CUSTOM_TALL);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG);
            this.layoutControl_Principal.Controls.Add(this.labelControl2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1268, 1245, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(916, 477);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_Tipo_Frete
            // 
            this.comboBoxEdit_Tipo_Frete.Location = new System.Drawing.Point(114, 251);
            this.comboBoxEdit_Tipo_Frete.Name = "comboBoxEdit_Tipo_Frete";
            this.comboBoxEdit_Tipo_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Frete.Size = new System.Drawing.Size(369, 20);
            this.comboBoxEdit_Tipo_Frete.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Frete.TabIndex = 26;
            // 
            // checkEdit_SELLER_NO_CUSTOM_TALL
            // 
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Location = new System.Drawing.Point(4, 179);
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Name = "checkEdit_SELLER_NO_CUSTOM_TALL";
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Properties.Caption = "Exigir o uso de uma Condição de Pagamento cadastrada no Orçamento e no Pedido de Venda, impedindo o uso de condições customizadas.";
            this.checkEdit_SELLER_NO_CUSTOM_TALL.Size = new System.Drawing.Size(908, 20);
            this.checkEdit_SELLER_NO_CUSTOM_TALL.StyleController = this.layoutControl_Principal;
            this.checkEdit_SELLER_NO_CUSTOM_TALL.TabIndex = 25;
            // 
            // checkEdit_ERP_VENDAS_PV_REFCLI_OBRG
            // 
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Location = new System.Drawing.Point(4, 227);
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Name = "checkEdit_ERP_VENDAS_PV_REFCLI_OBRG";
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Properties.Caption = "Obrigar preenchimento do campo [Referência do Cliente]";
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Size = new System.Drawing.Size(908, 20);
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.TabIndex = 24;
            // 
            // checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA
            // 
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Location = new System.Drawing.Point(16, 95);
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Name = "checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Properties.Caption = "Permitir prorrogar a entrega do pedido de venda ao registrar um motivo de prorrogação";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Size = new System.Drawing.Size(884, 20);
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.TabIndex = 23;
            // 
            // checkEdit_ERP_VENDAS_PV_CANAL_OBRG
            // 
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Location = new System.Drawing.Point(4, 203);
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Name = "checkEdit_ERP_VENDAS_PV_CANAL_OBRG";
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Properties.Caption = "Obrigar preenchimento do campo [Canal de Relacionamento]";
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Size = new System.Drawing.Size(908, 20);
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.TabIndex = 22;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(16, 37);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(884, 30);
            this.labelControl2.StyleController = this.layoutControl_Principal;
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG
            // 
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Location = new System.Drawing.Point(16, 71);
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Name = "textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG";
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Size = new System.Drawing.Size(884, 20);
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.TabIndex = 13;
            // 
            // checkEdit_ERP_VENDAS_PV_CONTATO_OBRG
            // 
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Location = new System.Drawing.Point(4, 368);
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Name = "checkEdit_ERP_VENDAS_PV_CONTATO_OBRG";
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Properties.Caption = "Obrigar preenchimento do campo [Contato do Cliente]";
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Size = new System.Drawing.Size(908, 20);
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.TabIndex = 30;
            // 
            // comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL
            // 
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Location = new System.Drawing.Point(250, 392);
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Name = "comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL";
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Size = new System.Drawing.Size(300, 20);
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.TabIndex = 60;
            // 
            // checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA
            // 
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Location = new System.Drawing.Point(4, 416);
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Name = "checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA";
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Properties.Caption = "Recusar no item do pedido data de entrega ou de fábrica no passado e data de fábrica depois da entrega ao cliente";
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Size = new System.Drawing.Size(908, 20);
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.TabIndex = 61;
            // 
            // textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE
            // 
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Location = new System.Drawing.Point(250, 440);
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Name = "textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE";
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Size = new System.Drawing.Size(662, 20);
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.TabIndex = 62;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.simpleLabelItem1,
            this.layoutControlGroup2,
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG,
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL,
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA,
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(916, 477);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 460);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(912, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(912, 175);
            this.layoutControlGroup1.Text = "Prorrogações de Entrega";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(888, 34);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_SELLER_NO_CUSTOM_TALL;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Tipo_Frete;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 247);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(483, 24);
            this.layoutControlItem7.Text = "Tipo de Frete Padrão:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(483, 247);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(429, 17);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(429, 17);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(429, 24);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "* Parâmetro ignorado caso cliente possua frete padrão definido em seu cadastro";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(387, 13);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG
            // 
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Location = new System.Drawing.Point(16, 143);
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Name = "checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Properties.Caption = "Ao prorrogar, obrigar emissão de Lembrete em evento de Follow-Up aos usuários criadores e de última alteração deste Pedido de Venda (invalida o parâmetro acima)";
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Size = new System.Drawing.Size(884, 20);
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.TabIndex = 27;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem8.TextVisible = false;
            // 
            // checkEdit_SELO_PRORROGACAO_LEMBRETE
            // 
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Location = new System.Drawing.Point(16, 119);
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Name = "checkEdit_SELO_PRORROGACAO_LEMBRETE";
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Properties.Caption = "Marcar por padrão a opção que gera lembrete de follow-up aos criadores do Pedido de Venda quando o mesmo receber um registro de prorrogação.";
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Size = new System.Drawing.Size(884, 20);
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.StyleController = this.layoutControl_Principal;
            this.checkEdit_SELO_PRORROGACAO_LEMBRETE.TabIndex = 28;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_SELO_PRORROGACAO_LEMBRETE;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem9.TextVisible = false;
            // 
            // checkEdit_ERP_PV_AUTO_LIB_FAT
            // 
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Location = new System.Drawing.Point(16, 308);
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Name = "checkEdit_ERP_PV_AUTO_LIB_FAT";
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Properties.Caption = "Liberar para faturamento ao incluir o pedido de venda (a quantidade a faturar de cada item fica com o saldo)";
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.Size = new System.Drawing.Size(884, 20);
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_PV_AUTO_LIB_FAT.TabIndex = 29;
            // 
            // checkEdit_SELLER_AUTO_LIB_FAT
            // 
            this.checkEdit_SELLER_AUTO_LIB_FAT.Location = new System.Drawing.Point(16, 332);
            this.checkEdit_SELLER_AUTO_LIB_FAT.Name = "checkEdit_SELLER_AUTO_LIB_FAT";
            this.checkEdit_SELLER_AUTO_LIB_FAT.Properties.Caption = "Liberar para faturamento a cada gravação do pedido de venda (vale também na alteração)";
            this.checkEdit_SELLER_AUTO_LIB_FAT.Size = new System.Drawing.Size(884, 20);
            this.checkEdit_SELLER_AUTO_LIB_FAT.StyleController = this.layoutControl_Principal;
            this.checkEdit_SELLER_AUTO_LIB_FAT.TabIndex = 30;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 271);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(912, 93);
            this.layoutControlGroup2.Text = "Liberação para Faturamento";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEdit_ERP_PV_AUTO_LIB_FAT;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEdit_SELLER_AUTO_LIB_FAT;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(888, 24);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG
            // 
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG.Control = this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG;
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG.Location = new System.Drawing.Point(0, 364);
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG.Name = "layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG";
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL
            // 
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Control = this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL;
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Location = new System.Drawing.Point(0, 388);
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Name = "layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL";
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Text = "Data de fábrica em dia não útil:";
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA
            // 
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Control = this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA;
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Location = new System.Drawing.Point(0, 412);
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Name = "layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA";
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE
            // 
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Control = this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE;
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Location = new System.Drawing.Point(0, 436);
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Name = "layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE";
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Size = new System.Drawing.Size(912, 24);
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Text = "Produtos sem quantidade no Fluxo de Vendas:";
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.TextToControlDistance = 5;
            // 
            // uscVendas_Pedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscVendas_Pedido";
            this.Size = new System.Drawing.Size(916, 477);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_NO_CUSTOM_TALL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_REFCLI_OBRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_CANAL_OBRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELO_PRORROGACAO_LEMBRETE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PV_AUTO_LIB_FAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_AUTO_LIB_FAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_CONTATO_OBRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_PV_MOTIVO_PRORROG;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_CANAL_OBRG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_PRORROG_ALT_ENTREGA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_REFCLI_OBRG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLER_NO_CUSTOM_TALL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_PRORROG_EVT_OBRG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELO_PRORROGACAO_LEMBRETE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_PV_AUTO_LIB_FAT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLER_AUTO_LIB_FAT;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_CONTATO_OBRG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_PV_CONTATO_OBRG;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_PV_TRAVA_DATA_ENTREGA;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_FLUXO_PRODUTOS_SEM_QTDE;
    }
}
