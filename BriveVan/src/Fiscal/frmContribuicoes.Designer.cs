namespace BriveVan.Fiscal
{
    partial class frmContribuicoes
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
            this.ribbon_SPED = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Contabilista = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gerar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Bloco_0500 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Bloco_0300 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Bloco_E111 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Bloco_E220 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Bloco_E530 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_Acima = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Local = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Local = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            this.panelControl_Conteudo = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl_SPED = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Contribuicoes = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_EFD_ICMS_IPI = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl_ICMS_IPI = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ICMS_IPI_Vendas = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup_ICMS_IPI_Movimento = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_SPED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acima)).BeginInit();
            this.panelControl_Acima.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).BeginInit();
            this.panelControl_Conteudo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_SPED)).BeginInit();
            this.xtraTabControl_SPED.SuspendLayout();
            this.xtraTabPage_Contribuicoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_EFD_ICMS_IPI)).BeginInit();
            this.panelControl_EFD_ICMS_IPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_ICMS_IPI)).BeginInit();
            this.layoutControl_ICMS_IPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_IPI_Vendas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_IPI_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_SPED
            // 
            this.ribbon_SPED.ApplicationButtonImageOptions.Image = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_SPED.ExpandCollapseItem.Id = 0;
            this.ribbon_SPED.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_SPED.ExpandCollapseItem,
            this.ribbon_SPED.SearchEditItem,
            this.barButtonItem_Contabilista,
            this.barButtonItem_Gerar,
            this.barButtonItem_Bloco_0500,
            this.barButtonItem_Bloco_0300,
            this.barButtonItem_Bloco_E111,
            this.barButtonItem_Bloco_E220,
            this.barButtonItem_Bloco_E530});
            this.ribbon_SPED.Location = new System.Drawing.Point(0, 0);
            this.ribbon_SPED.MaxItemId = 8;
            this.ribbon_SPED.Name = "ribbon_SPED";
            this.ribbon_SPED.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_SPED.Size = new System.Drawing.Size(1233, 158);
            this.ribbon_SPED.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Contabilista
            // 
            this.barButtonItem_Contabilista.Caption = "0100 - Dados do Contabilista";
            this.barButtonItem_Contabilista.Id = 1;
            this.barButtonItem_Contabilista.Name = "barButtonItem_Contabilista";
            // 
            // barButtonItem_Gerar
            // 
            this.barButtonItem_Gerar.Caption = "Gerar";
            this.barButtonItem_Gerar.Id = 2;
            this.barButtonItem_Gerar.Name = "barButtonItem_Gerar";
            // 
            // barButtonItem_Bloco_0500
            // 
            this.barButtonItem_Bloco_0500.Caption = "0500 - Plano de Contas";
            this.barButtonItem_Bloco_0500.Id = 3;
            this.barButtonItem_Bloco_0500.Name = "barButtonItem_Bloco_0500";
            // 
            // barButtonItem_Bloco_0300
            // 
            this.barButtonItem_Bloco_0300.Caption = "0300 - Ativo Imobilizado";
            this.barButtonItem_Bloco_0300.Id = 4;
            this.barButtonItem_Bloco_0300.Name = "barButtonItem_Bloco_0300";
            // 
            // barButtonItem_Bloco_E111
            // 
            this.barButtonItem_Bloco_E111.Caption = "E111 - Ajuste Apuração ICMS";
            this.barButtonItem_Bloco_E111.Id = 5;
            this.barButtonItem_Bloco_E111.Name = "barButtonItem_Bloco_E111";
            // 
            // barButtonItem_Bloco_E220
            // 
            this.barButtonItem_Bloco_E220.Caption = "E220 - Ajuste Apuração ICMS-ST";
            this.barButtonItem_Bloco_E220.Id = 6;
            this.barButtonItem_Bloco_E220.Name = "barButtonItem_Bloco_E220";
            // 
            // barButtonItem_Bloco_E530
            // 
            this.barButtonItem_Bloco_E530.Caption = "E530 - Ajuste Apuração IPI";
            this.barButtonItem_Bloco_E530.Id = 7;
            this.barButtonItem_Bloco_E530.Name = "barButtonItem_Bloco_E530";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "SPED Fiscal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Gerar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "SPED Fiscal";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Contabilista);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Bloco_0500);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Bloco 0";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Bloco E";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 684);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_SPED;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1233, 24);
            // 
            // panelControl_Acima
            // 
            this.panelControl_Acima.Controls.Add(this.groupControl1);
            this.panelControl_Acima.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Acima.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Acima.Name = "panelControl_Acima";
            this.panelControl_Acima.Size = new System.Drawing.Size(1233, 87);
            this.panelControl_Acima.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.simpleButton_Local);
            this.groupControl1.Controls.Add(this.textEdit_Local);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.evranoPeriodo_Periodo);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filial);
            this.groupControl1.Location = new System.Drawing.Point(6, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1222, 78);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Identificação do Contribuinte";
            // 
            // simpleButton_Local
            // 
            this.simpleButton_Local.Location = new System.Drawing.Point(656, 52);
            this.simpleButton_Local.Name = "simpleButton_Local";
            this.simpleButton_Local.Size = new System.Drawing.Size(108, 23);
            this.simpleButton_Local.TabIndex = 6;
            this.simpleButton_Local.Text = "Definir Local";
            // 
            // textEdit_Local
            // 
            this.textEdit_Local.Location = new System.Drawing.Point(70, 54);
            this.textEdit_Local.MenuManager = this.ribbon_SPED;
            this.textEdit_Local.Name = "textEdit_Local";
            this.textEdit_Local.Properties.ReadOnly = true;
            this.textEdit_Local.Size = new System.Drawing.Size(583, 20);
            this.textEdit_Local.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Gerar em:";
            // 
            // evranoPeriodo_Periodo
            // 
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = false;
            this.evranoPeriodo_Periodo.Location = new System.Drawing.Point(574, 27);
            this.evranoPeriodo_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            this.evranoPeriodo_Periodo.Size = new System.Drawing.Size(190, 20);
            this.evranoPeriodo_Periodo.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(529, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Período:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Filial:";
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(70, 27);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(440, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 0;
            // 
            // panelControl_Conteudo
            // 
            this.panelControl_Conteudo.Controls.Add(this.xtraTabControl_SPED);
            this.panelControl_Conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Conteudo.Location = new System.Drawing.Point(0, 245);
            this.panelControl_Conteudo.Name = "panelControl_Conteudo";
            this.panelControl_Conteudo.Size = new System.Drawing.Size(1233, 439);
            this.panelControl_Conteudo.TabIndex = 3;
            // 
            // xtraTabControl_SPED
            // 
            this.xtraTabControl_SPED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_SPED.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl_SPED.Name = "xtraTabControl_SPED";
            this.xtraTabControl_SPED.SelectedTabPage = this.xtraTabPage_Contribuicoes;
            this.xtraTabControl_SPED.Size = new System.Drawing.Size(1229, 435);
            this.xtraTabControl_SPED.TabIndex = 0;
            this.xtraTabControl_SPED.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Contribuicoes});
            // 
            // xtraTabPage_Contribuicoes
            // 
            this.xtraTabPage_Contribuicoes.Controls.Add(this.panelControl_EFD_ICMS_IPI);
            this.xtraTabPage_Contribuicoes.Name = "xtraTabPage_Contribuicoes";
            this.xtraTabPage_Contribuicoes.Size = new System.Drawing.Size(1227, 410);
            this.xtraTabPage_Contribuicoes.Text = "EDF Contribuições";
            // 
            // panelControl_EFD_ICMS_IPI
            // 
            this.panelControl_EFD_ICMS_IPI.Controls.Add(this.layoutControl_ICMS_IPI);
            this.panelControl_EFD_ICMS_IPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_EFD_ICMS_IPI.Location = new System.Drawing.Point(0, 0);
            this.panelControl_EFD_ICMS_IPI.Name = "panelControl_EFD_ICMS_IPI";
            this.panelControl_EFD_ICMS_IPI.Size = new System.Drawing.Size(1227, 410);
            this.panelControl_EFD_ICMS_IPI.TabIndex = 7;
            // 
            // layoutControl_ICMS_IPI
            // 
            this.layoutControl_ICMS_IPI.Controls.Add(this.checkEdit_ICMS_IPI_Vendas);
            this.layoutControl_ICMS_IPI.Controls.Add(this.checkEdit_ICMS_IPI_DOC_Cod_Participante);
            this.layoutControl_ICMS_IPI.Controls.Add(this.radioGroup_ICMS_IPI_Movimento);
            this.layoutControl_ICMS_IPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_ICMS_IPI.Location = new System.Drawing.Point(2, 2);
            this.layoutControl_ICMS_IPI.Name = "layoutControl_ICMS_IPI";
            this.layoutControl_ICMS_IPI.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, 256, 478, 340);
            this.layoutControl_ICMS_IPI.Root = this.Root;
            this.layoutControl_ICMS_IPI.Size = new System.Drawing.Size(1223, 406);
            this.layoutControl_ICMS_IPI.TabIndex = 8;
            this.layoutControl_ICMS_IPI.Text = "layoutControl1";
            // 
            // checkEdit_ICMS_IPI_Vendas
            // 
            this.checkEdit_ICMS_IPI_Vendas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_ICMS_IPI_Vendas.Location = new System.Drawing.Point(24, 107);
            this.checkEdit_ICMS_IPI_Vendas.MenuManager = this.ribbon_SPED;
            this.checkEdit_ICMS_IPI_Vendas.Name = "checkEdit_ICMS_IPI_Vendas";
            this.checkEdit_ICMS_IPI_Vendas.Properties.Caption = "Relacionar somente notas fiscais de saída que sejam de VENDA (Faturamento)";
            this.checkEdit_ICMS_IPI_Vendas.Size = new System.Drawing.Size(444, 20);
            this.checkEdit_ICMS_IPI_Vendas.StyleController = this.layoutControl_ICMS_IPI;
            this.checkEdit_ICMS_IPI_Vendas.TabIndex = 2;
            // 
            // checkEdit_ICMS_IPI_DOC_Cod_Participante
            // 
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Location = new System.Drawing.Point(24, 83);
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.MenuManager = this.ribbon_SPED;
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Name = "checkEdit_ICMS_IPI_DOC_Cod_Participante";
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Properties.Caption = "Utilizar o CNPJ/CPF como Código do Participante";
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Size = new System.Drawing.Size(444, 20);
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.StyleController = this.layoutControl_ICMS_IPI;
            this.checkEdit_ICMS_IPI_DOC_Cod_Participante.TabIndex = 3;
            // 
            // radioGroup_ICMS_IPI_Movimento
            // 
            this.radioGroup_ICMS_IPI_Movimento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_ICMS_IPI_Movimento.Location = new System.Drawing.Point(24, 45);
            this.radioGroup_ICMS_IPI_Movimento.MenuManager = this.ribbon_SPED;
            this.radioGroup_ICMS_IPI_Movimento.Name = "radioGroup_ICMS_IPI_Movimento";
            this.radioGroup_ICMS_IPI_Movimento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ambos os Movimentos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Entradas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Saídas")});
            this.radioGroup_ICMS_IPI_Movimento.Size = new System.Drawing.Size(444, 34);
            this.radioGroup_ICMS_IPI_Movimento.StyleController = this.layoutControl_ICMS_IPI;
            this.radioGroup_ICMS_IPI_Movimento.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1223, 406);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(472, 386);
            this.layoutControlGroup1.Text = "Parâmetros do Arquivo";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_ICMS_IPI_Movimento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(448, 38);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_ICMS_IPI_DOC_Cod_Participante;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_ICMS_IPI_Vendas;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 86);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(448, 255);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(472, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(731, 386);
            // 
            // frmContribuicoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1233, 708);
            this.Controls.Add(this.panelControl_Conteudo);
            this.Controls.Add(this.panelControl_Acima);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_SPED);
            this.Name = "frmContribuicoes";
            this.Ribbon = this.ribbon_SPED;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "SPED Contribuicoes";
            this.Load += new System.EventHandler(this.frmContribuicoes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_SPED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acima)).EndInit();
            this.panelControl_Acima.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).EndInit();
            this.panelControl_Conteudo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_SPED)).EndInit();
            this.xtraTabControl_SPED.ResumeLayout(false);
            this.xtraTabPage_Contribuicoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_EFD_ICMS_IPI)).EndInit();
            this.panelControl_EFD_ICMS_IPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_ICMS_IPI)).EndInit();
            this.layoutControl_ICMS_IPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_IPI_Vendas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_IPI_DOC_Cod_Participante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_IPI_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_SPED;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Acima;
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_SPED;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Contribuicoes;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contabilista;
        private DevExpress.XtraEditors.TextEdit textEdit_Local;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Local;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ICMS_IPI_DOC_Cod_Participante;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ICMS_IPI_Vendas;
        private DevExpress.XtraEditors.PanelControl panelControl_EFD_ICMS_IPI;
        private DevExpress.XtraEditors.RadioGroup radioGroup_ICMS_IPI_Movimento;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0500;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0300;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E111;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E220;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E530;
        private DevExpress.XtraLayout.LayoutControl layoutControl_ICMS_IPI;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
