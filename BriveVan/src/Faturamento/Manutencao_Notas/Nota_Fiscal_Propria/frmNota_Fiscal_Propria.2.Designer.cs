namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class frmNota_Fiscal_Propria
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl_Impostos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Impostos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impostos;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Cobranca;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cobranca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cobranca;
        private DevExpress.XtraEditors.PanelControl panelControl_Transporte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Transporte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transporte;
        private DevExpress.XtraEditors.PanelControl panelControl_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraEditors.PanelControl panelControl_Outros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Outros;
        private DevExpress.XtraEditors.PanelControl panelControl_NFe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NFe;
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Atualizacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Criacao;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNota_Fiscal_Propria));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Anexos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Impostos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Cobranca = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Transporte = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Observacoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Outros = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_NFe = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Impostos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Impostos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cobranca = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cobranca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Transporte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Transporte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Observacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Outros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Outros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_NFe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_NFe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixSessaoDetalhe_Atualizacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.labelControl_Criacao = new DevExpress.XtraEditors.LabelControl();
            this.caltarixSessaoDetalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Anexos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Geral).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Impostos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Cobranca).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Transporte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Outros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_NFe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Impostos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Impostos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Cobranca).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Cobranca).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Transporte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Transporte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Outros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Outros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_NFe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_NFe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.panelControl_Anexos);
            this.layoutControl1.Controls.Add(this.panelControl_Geral);
            this.layoutControl1.Controls.Add(this.panelControl_Impostos);
            this.layoutControl1.Controls.Add(this.panelControl_Itens);
            this.layoutControl1.Controls.Add(this.panelControl_Cobranca);
            this.layoutControl1.Controls.Add(this.panelControl_Transporte);
            this.layoutControl1.Controls.Add(this.panelControl_Observacoes);
            this.layoutControl1.Controls.Add(this.panelControl_Outros);
            this.layoutControl1.Controls.Add(this.panelControl_NFe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(475, 341, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1040, 505);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // panelControl_Anexos
            this.panelControl_Anexos.Location = new System.Drawing.Point(7, 37);
            this.panelControl_Anexos.Name = "panelControl_Anexos";
            this.panelControl_Anexos.Size = new System.Drawing.Size(1026, 461);
            this.panelControl_Anexos.TabIndex = 6;

            // panelControl_Geral
            this.panelControl_Geral.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Geral.TabIndex = 5;

            // panelControl_Impostos
            this.panelControl_Impostos.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Impostos.Name = "panelControl_Impostos";
            this.panelControl_Impostos.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Impostos.TabIndex = 7;

            // panelControl_Itens
            this.panelControl_Itens.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Itens.TabIndex = 8;

            // panelControl_Cobranca
            this.panelControl_Cobranca.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Cobranca.Name = "panelControl_Cobranca";
            this.panelControl_Cobranca.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Cobranca.TabIndex = 9;

            // panelControl_Transporte
            this.panelControl_Transporte.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Transporte.Name = "panelControl_Transporte";
            this.panelControl_Transporte.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Transporte.TabIndex = 10;

            // panelControl_Observacoes
            this.panelControl_Observacoes.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Observacoes.Name = "panelControl_Observacoes";
            this.panelControl_Observacoes.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Observacoes.TabIndex = 11;

            // panelControl_Outros
            this.panelControl_Outros.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Outros.Name = "panelControl_Outros";
            this.panelControl_Outros.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_Outros.TabIndex = 12;

            // panelControl_NFe
            this.panelControl_NFe.Location = new System.Drawing.Point(5, 35);
            this.panelControl_NFe.Name = "panelControl_NFe";
            this.panelControl_NFe.Size = new System.Drawing.Size(1030, 465);
            this.panelControl_NFe.TabIndex = 13;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.tabbedControlGroup1 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1040, 505);
            this.Root.TextVisible = false;
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1040, 505);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup1,
                this.layoutControlGroup_Impostos,
                this.layoutControlGroup_Itens,
                this.layoutControlGroup_Cobranca,
                this.layoutControlGroup_Transporte,
                this.layoutControlGroup_Observacoes,
                this.layoutControlGroup_Outros,
                this.layoutControlGroup_NFe,
                this.layoutControlGroup2});

            // layoutControlGroup1
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem2 });
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup1.Text = "Geral";
            this.layoutControlItem2.Control = this.panelControl_Geral;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem2.TextVisible = false;

            this.layoutControlGroup_Impostos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Impostos });
            this.layoutControlGroup_Impostos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Impostos.Name = "layoutControlGroup_Impostos";
            this.layoutControlGroup_Impostos.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Impostos.Text = "Impostos e Totais";
            this.layoutControlItem_Impostos.Control = this.panelControl_Impostos;
            this.layoutControlItem_Impostos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Impostos.Name = "layoutControlItem_Impostos";
            this.layoutControlItem_Impostos.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Impostos.TextVisible = false;

            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Itens });
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Itens.Text = "Itens";
            this.layoutControlItem_Itens.Control = this.panelControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Itens.TextVisible = false;

            this.layoutControlGroup_Cobranca.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Cobranca });
            this.layoutControlGroup_Cobranca.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Cobranca.Name = "layoutControlGroup_Cobranca";
            this.layoutControlGroup_Cobranca.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Cobranca.Text = "Cobrança";
            this.layoutControlItem_Cobranca.Control = this.panelControl_Cobranca;
            this.layoutControlItem_Cobranca.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cobranca.Name = "layoutControlItem_Cobranca";
            this.layoutControlItem_Cobranca.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Cobranca.TextVisible = false;
            
            this.layoutControlGroup_Transporte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Transporte });
            this.layoutControlGroup_Transporte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Transporte.Name = "layoutControlGroup_Transporte";
            this.layoutControlGroup_Transporte.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Transporte.Text = "Transporte e Outros";
            this.layoutControlItem_Transporte.Control = this.panelControl_Transporte;
            this.layoutControlItem_Transporte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Transporte.Name = "layoutControlItem_Transporte";
            this.layoutControlItem_Transporte.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Transporte.TextVisible = false;

            this.layoutControlGroup_Observacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Observacoes });
            this.layoutControlGroup_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Observacoes.Name = "layoutControlGroup_Observacoes";
            this.layoutControlGroup_Observacoes.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Observacoes.Text = "Observações";
            this.layoutControlItem_Observacoes.Control = this.panelControl_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Observacoes.TextVisible = false;
            
            this.layoutControlGroup_Outros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Outros });
            this.layoutControlGroup_Outros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Outros.Name = "layoutControlGroup_Outros";
            this.layoutControlGroup_Outros.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_Outros.Text = "Outros";
            this.layoutControlItem_Outros.Control = this.panelControl_Outros;
            this.layoutControlItem_Outros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Outros.Name = "layoutControlItem_Outros";
            this.layoutControlItem_Outros.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_Outros.TextVisible = false;

            this.layoutControlGroup_NFe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_NFe });
            this.layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
            this.layoutControlGroup_NFe.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup_NFe.Text = "Nota Fiscal Eletrônica";
            this.layoutControlItem_NFe.Control = this.panelControl_NFe;
            this.layoutControlItem_NFe.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_NFe.Name = "layoutControlItem_NFe";
            this.layoutControlItem_NFe.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem_NFe.TextVisible = false;

            // layoutControlGroup2
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3 });
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlGroup2.Text = "Anexos";
            this.layoutControlItem3.Control = this.panelControl_Anexos;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1030, 465);
            this.layoutControlItem3.TextVisible = false;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.caltarixSessaoDetalhe_Atualizacao);
            this.panelControl1.Controls.Add(this.labelControl_Criacao);
            this.panelControl1.Controls.Add(this.caltarixSessaoDetalhe_Criacao);
            this.panelControl1.Controls.Add(this.simpleButton_Salvar);
            this.panelControl1.Controls.Add(this.simpleButton_Fechar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 505);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl1.Size = new System.Drawing.Size(1040, 50);
            this.panelControl1.TabIndex = 6;
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton3.Enabled = false;
            this.simpleButton3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton3.ImageOptions.SvgImage")));
            this.simpleButton3.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton3.Location = new System.Drawing.Point(5, 3);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(114, 44);
            this.simpleButton3.TabIndex = 21;
            this.simpleButton3.Text = "Volumes";
            this.labelControl1.Location = new System.Drawing.Point(143, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 13);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Última Alteração:";
            this.caltarixSessaoDetalhe_Atualizacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Atualizacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Atualizacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Atualizacao.Location = new System.Drawing.Point(231, 26);
            this.caltarixSessaoDetalhe_Atualizacao.Name = "caltarixSessaoDetalhe_Atualizacao";
            this.caltarixSessaoDetalhe_Atualizacao.Size = new System.Drawing.Size(466, 20);
            this.caltarixSessaoDetalhe_Atualizacao.TabIndex = 19;
            this.labelControl_Criacao.Location = new System.Drawing.Point(143, 7);
            this.labelControl_Criacao.Name = "labelControl_Criacao";
            this.labelControl_Criacao.Size = new System.Drawing.Size(54, 13);
            this.labelControl_Criacao.TabIndex = 18;
            this.labelControl_Criacao.Text = "Criado Por:";
            this.caltarixSessaoDetalhe_Criacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Criacao.Location = new System.Drawing.Point(231, 4);
            this.caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
            this.caltarixSessaoDetalhe_Criacao.Size = new System.Drawing.Size(466, 20);
            this.caltarixSessaoDetalhe_Criacao.TabIndex = 17;
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Enabled = false;
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(805, 3);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(923, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 555);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmNota_Fiscal_Propria";
            this.Text = "Nota Fiscal Própria";
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Anexos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Geral).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Impostos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Cobranca).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Transporte).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Outros).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_NFe).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Impostos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Impostos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Cobranca).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Cobranca).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Transporte).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Transporte).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Outros).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Outros).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_NFe).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_NFe).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
