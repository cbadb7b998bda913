namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    partial class frmOrcamento_AZ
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrcamento_AZ));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Transporte = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Duplicatas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.xtraUserControl_Anexo = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Outros = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Comissao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_CRM = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Outros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Comissao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_CRM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Revisao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Duplicar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Transferir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Questionario = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Manter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Transporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_CRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Comissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Log);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Transporte);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Duplicatas);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Geral);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexo);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Outros);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Comissao);
            this.layoutControl_Principal.Controls.Add(this.panelControl_CRM);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(398, 345, 797, 531);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1093, 594);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Log
            // 
            this.xtraUserControl_Log.Location = new System.Drawing.Point(5, 35);
            this.xtraUserControl_Log.Name = "xtraUserControl_Log";
            this.xtraUserControl_Log.Size = new System.Drawing.Size(1083, 554);
            this.xtraUserControl_Log.TabIndex = 12;
            // 
            // panelControl_Transporte
            // 
            this.panelControl_Transporte.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Transporte.Name = "panelControl_Transporte";
            this.panelControl_Transporte.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Transporte.TabIndex = 11;
            // 
            // panelControl_Duplicatas
            // 
            this.panelControl_Duplicatas.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
            this.panelControl_Duplicatas.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Duplicatas.TabIndex = 13;
            // 
            // panelControl_Geral
            // 
            this.panelControl_Geral.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Geral.TabIndex = 10;
            // 
            // xtraUserControl_Anexo
            // 
            this.xtraUserControl_Anexo.Location = new System.Drawing.Point(5, 35);
            this.xtraUserControl_Anexo.Name = "xtraUserControl_Anexo";
            this.xtraUserControl_Anexo.Size = new System.Drawing.Size(1083, 554);
            this.xtraUserControl_Anexo.TabIndex = 8;
            // 
            // panelControl_Itens
            // 
            this.panelControl_Itens.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl_Itens.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Itens.TabIndex = 7;
            // 
            // panelControl_Outros
            // 
            this.panelControl_Outros.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Outros.Name = "panelControl_Outros";
            this.panelControl_Outros.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Outros.TabIndex = 14;
            // 
            // panelControl_Comissao
            // 
            this.panelControl_Comissao.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Comissao.Name = "panelControl_Comissao";
            this.panelControl_Comissao.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_Comissao.TabIndex = 15;
            // 
            // panelControl_CRM
            // 
            this.panelControl_CRM.Location = new System.Drawing.Point(5, 35);
            this.panelControl_CRM.Name = "panelControl_CRM";
            this.panelControl_CRM.Size = new System.Drawing.Size(1083, 554);
            this.panelControl_CRM.TabIndex = 16;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1093, 594);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1093, 594);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Geral,
            this.layoutControlGroup_Itens,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup_Outros,
            this.layoutControlGroup_Comissao,
            this.layoutControlGroup_CRM,
            this.layoutControlGroup_Anexos,
            this.layoutControlGroup_Log});
            // 
            // layoutControlGroup_Geral
            // 
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
            this.layoutControlGroup_Geral.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Geral.Text = "Dados do Orçamento";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl_Geral;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Itens.Text = "Itens do Orçamento";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup2.Text = "Duplicatas";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl_Duplicatas;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup1.Text = "Transporte e Observações";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Transporte;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Outros
            // 
            this.layoutControlGroup_Outros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup_Outros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Outros.Name = "layoutControlGroup_Outros";
            this.layoutControlGroup_Outros.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Outros.Text = "Outros";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl_Outros;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup_Comissao
            // 
            this.layoutControlGroup_Comissao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup_Comissao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Comissao.Name = "layoutControlGroup_Comissao";
            this.layoutControlGroup_Comissao.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Comissao.Text = "Comissão";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.panelControl_Comissao;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup_CRM
            // 
            this.layoutControlGroup_CRM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup_CRM.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_CRM.Name = "layoutControlGroup_CRM";
            this.layoutControlGroup_CRM.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_CRM.Text = "CRM";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.panelControl_CRM;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup_Anexos
            // 
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Anexos.Text = "Anexos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Anexo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Log
            // 
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Log.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            this.layoutControlGroup_Log.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlGroup_Log.Text = "Log de Eventos";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraUserControl_Log;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1087, 558);
            this.layoutControlItem5.TextVisible = false;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Revisao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Transferir);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Questionario);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Duplicar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Manter);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 594);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(1093, 47);
            this.panelControl_Botoes.TabIndex = 4;
            // 
            // simpleButton_Revisao
            // 
            this.simpleButton_Revisao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Revisao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Revisao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Revisao.ImageOptions.SvgImage")));
            this.simpleButton_Revisao.Location = new System.Drawing.Point(122, 3);
            this.simpleButton_Revisao.Name = "simpleButton_Revisao";
            this.simpleButton_Revisao.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Revisao.TabIndex = 4;
            this.simpleButton_Revisao.Text = "Gerar Revisão";
            // 
            // simpleButton_Transferir
            // 
            this.simpleButton_Transferir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Transferir.Location = new System.Drawing.Point(242, 3);
            this.simpleButton_Transferir.Name = "simpleButton_Transferir";
            this.simpleButton_Transferir.Size = new System.Drawing.Size(150, 41);
            this.simpleButton_Transferir.TabIndex = 5;
            this.simpleButton_Transferir.Text = "Transferir para Filial";
            // 
            // simpleButton_Questionario
            // 
            this.simpleButton_Questionario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Questionario.Location = new System.Drawing.Point(398, 3);
            this.simpleButton_Questionario.Name = "simpleButton_Questionario";
            this.simpleButton_Questionario.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Questionario.TabIndex = 6;
            this.simpleButton_Questionario.Text = "Questionário";
            // 
            // simpleButton_Duplicar
            // 
            this.simpleButton_Duplicar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Duplicar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Duplicar.Location = new System.Drawing.Point(2, 3);
            this.simpleButton_Duplicar.Name = "simpleButton_Duplicar";
            this.simpleButton_Duplicar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Duplicar.TabIndex = 3;
            this.simpleButton_Duplicar.Text = "Duplicar";
            // 
            // simpleButton_Salvar_Fechar
            // 
            this.simpleButton_Salvar_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar_Fechar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Fechar.Location = new System.Drawing.Point(736, 3);
            this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
            this.simpleButton_Salvar_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Fechar.TabIndex = 2;
            this.simpleButton_Salvar_Fechar.Text = "Salvar e Fechar";
            // 
            // simpleButton_Salvar_Manter
            // 
            this.simpleButton_Salvar_Manter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Manter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar_Manter.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Manter.Location = new System.Drawing.Point(856, 3);
            this.simpleButton_Salvar_Manter.Name = "simpleButton_Salvar_Manter";
            this.simpleButton_Salvar_Manter.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Manter.TabIndex = 1;
            this.simpleButton_Salvar_Manter.Text = "&Salvar e Manter";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(976, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // frmOrcamento_AZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1093, 641);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmOrcamento_AZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orçamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Transporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_CRM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Comissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CRM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Duplicar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Transferir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Questionario;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Manter;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Anexo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_Transporte;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Revisao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl_Duplicatas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PanelControl panelControl_Outros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PanelControl panelControl_Comissao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Comissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PanelControl panelControl_CRM;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_CRM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
