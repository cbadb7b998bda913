namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    partial class uscOrcamento_Itens_Editor : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOrcamento_Itens_Editor));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Condicao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Movimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Edicao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Previa = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Grade = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Fornecimentos = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Contexto = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Edicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Previa = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Fornecimentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Fornecimentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grade = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl_Toast = new DevExpress.XtraEditors.LabelControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Produto_Descartavel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Resumo_Tributos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Central_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Explodir_Estrutura = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gerador_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar_OS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Resumo_Saldos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desconto_Lote = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Avancado = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Especifico_RalneRel_Formar_Preco = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Especifico_RalneRel_Importador = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Dalsalin_Grade = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Condicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Edicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fornecimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contexto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Edicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Fornecimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.textEdit_Condicao);
            this.layoutControl1.Controls.Add(this.textEdit_Movimento);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.panelControl_Edicao);
            this.layoutControl1.Controls.Add(this.panelControl_Previa);
            this.layoutControl1.Controls.Add(this.panelControl_Grade);
            this.layoutControl1.Controls.Add(this.panelControl_Fornecimentos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 109);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(434, 445, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1280, 564);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(49, 28);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(514, 20);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 4;
            this.textEdit_Cliente.TabStop = false;
            // 
            // textEdit_Condicao
            // 
            this.textEdit_Condicao.Location = new System.Drawing.Point(620, 28);
            this.textEdit_Condicao.Name = "textEdit_Condicao";
            this.textEdit_Condicao.Properties.ReadOnly = true;
            this.textEdit_Condicao.Size = new System.Drawing.Size(243, 20);
            this.textEdit_Condicao.StyleController = this.layoutControl1;
            this.textEdit_Condicao.TabIndex = 5;
            this.textEdit_Condicao.TabStop = false;
            // 
            // textEdit_Movimento
            // 
            this.textEdit_Movimento.Location = new System.Drawing.Point(928, 28);
            this.textEdit_Movimento.Name = "textEdit_Movimento";
            this.textEdit_Movimento.Properties.ReadOnly = true;
            this.textEdit_Movimento.Size = new System.Drawing.Size(155, 20);
            this.textEdit_Movimento.StyleController = this.layoutControl1;
            this.textEdit_Movimento.TabIndex = 6;
            this.textEdit_Movimento.TabStop = false;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Location = new System.Drawing.Point(1120, 28);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(153, 20);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 7;
            this.textEdit_Total.TabStop = false;
            // 
            // panelControl_Edicao
            // 
            this.panelControl_Edicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Edicao.Location = new System.Drawing.Point(2, 57);
            this.panelControl_Edicao.Name = "panelControl_Edicao";
            this.panelControl_Edicao.Size = new System.Drawing.Size(888, 274);
            this.panelControl_Edicao.TabIndex = 8;
            // 
            // panelControl_Previa
            // 
            this.panelControl_Previa.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Previa.Location = new System.Drawing.Point(897, 90);
            this.panelControl_Previa.Name = "panelControl_Previa";
            this.panelControl_Previa.Size = new System.Drawing.Size(378, 245);
            this.panelControl_Previa.TabIndex = 9;
            // 
            // panelControl_Grade
            // 
            this.panelControl_Grade.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Grade.Location = new System.Drawing.Point(2, 342);
            this.panelControl_Grade.Name = "panelControl_Grade";
            this.panelControl_Grade.Size = new System.Drawing.Size(1276, 220);
            this.panelControl_Grade.TabIndex = 10;
            // 
            // panelControl_Fornecimentos
            // 
            this.panelControl_Fornecimentos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Fornecimentos.Location = new System.Drawing.Point(897, 90);
            this.panelControl_Fornecimentos.Name = "panelControl_Fornecimentos";
            this.panelControl_Fornecimentos.Size = new System.Drawing.Size(378, 245);
            this.panelControl_Fornecimentos.TabIndex = 11;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Contexto,
            this.layoutControlItem_Edicao,
            this.tabbedControlGroup_Previa,
            this.layoutControlItem_Grade});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1280, 564);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Contexto
            // 
            this.layoutControlGroup_Contexto.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Contexto.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Contexto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Condicao,
            this.layoutControlItem_Movimento,
            this.layoutControlItem_Total});
            this.layoutControlGroup_Contexto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Contexto.Name = "layoutControlGroup_Contexto";
            this.layoutControlGroup_Contexto.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Contexto.Size = new System.Drawing.Size(1280, 55);
            this.layoutControlGroup_Contexto.Text = "Orçamento";
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.textEdit_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Condicao
            // 
            this.layoutControlItem_Condicao.Control = this.textEdit_Condicao;
            this.layoutControlItem_Condicao.Location = new System.Drawing.Point(560, 0);
            this.layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
            this.layoutControlItem_Condicao.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Condicao.Text = "Condição:";
            this.layoutControlItem_Condicao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Condicao.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItem_Condicao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Movimento
            // 
            this.layoutControlItem_Movimento.Control = this.textEdit_Movimento;
            this.layoutControlItem_Movimento.Location = new System.Drawing.Point(860, 0);
            this.layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            this.layoutControlItem_Movimento.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Movimento.Text = "Movimento:";
            this.layoutControlItem_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Movimento.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Movimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(1080, 0);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItem_Total.Text = "Total Produtos:";
            this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Total.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_Edicao
            // 
            this.layoutControlItem_Edicao.Control = this.panelControl_Edicao;
            this.layoutControlItem_Edicao.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem_Edicao.MaxSize = new System.Drawing.Size(0, 278);
            this.layoutControlItem_Edicao.MinSize = new System.Drawing.Size(5, 278);
            this.layoutControlItem_Edicao.Name = "layoutControlItem_Edicao";
            this.layoutControlItem_Edicao.Size = new System.Drawing.Size(892, 285);
            this.layoutControlItem_Edicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Edicao.TextVisible = false;
            // 
            // tabbedControlGroup_Previa
            // 
            this.tabbedControlGroup_Previa.Location = new System.Drawing.Point(892, 55);
            this.tabbedControlGroup_Previa.Name = "tabbedControlGroup_Previa";
            this.tabbedControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Previa.SelectedTabPage = this.layoutControlGroup_Previa;
            this.tabbedControlGroup_Previa.Size = new System.Drawing.Size(388, 285);
            this.tabbedControlGroup_Previa.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Previa,
            this.layoutControlGroup_Fornecimentos});
            // 
            // layoutControlGroup_Previa
            // 
            this.layoutControlGroup_Previa.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Previa.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Previa.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Previa});
            this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
            this.layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Previa.Size = new System.Drawing.Size(382, 249);
            this.layoutControlGroup_Previa.Text = "Prévia do Item";
            // 
            // layoutControlItem_Previa
            // 
            this.layoutControlItem_Previa.Control = this.panelControl_Previa;
            this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Previa.MaxSize = new System.Drawing.Size(382, 249);
            this.layoutControlItem_Previa.MinSize = new System.Drawing.Size(382, 249);
            this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            this.layoutControlItem_Previa.Size = new System.Drawing.Size(382, 249);
            this.layoutControlItem_Previa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Previa.TextVisible = false;
            // 
            // layoutControlGroup_Fornecimentos
            // 
            this.layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Fornecimentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Fornecimentos});
            this.layoutControlGroup_Fornecimentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Fornecimentos.Name = "layoutControlGroup_Fornecimentos";
            this.layoutControlGroup_Fornecimentos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Fornecimentos.Size = new System.Drawing.Size(382, 249);
            this.layoutControlGroup_Fornecimentos.Text = "Fornecimentos";
            // 
            // layoutControlItem_Fornecimentos
            // 
            this.layoutControlItem_Fornecimentos.Control = this.panelControl_Fornecimentos;
            this.layoutControlItem_Fornecimentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Fornecimentos.MaxSize = new System.Drawing.Size(0, 249);
            this.layoutControlItem_Fornecimentos.MinSize = new System.Drawing.Size(5, 249);
            this.layoutControlItem_Fornecimentos.Name = "layoutControlItem_Fornecimentos";
            this.layoutControlItem_Fornecimentos.Size = new System.Drawing.Size(382, 249);
            this.layoutControlItem_Fornecimentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fornecimentos.TextVisible = false;
            // 
            // layoutControlItem_Grade
            // 
            this.layoutControlItem_Grade.Control = this.panelControl_Grade;
            this.layoutControlItem_Grade.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItem_Grade.Name = "layoutControlItem_Grade";
            this.layoutControlItem_Grade.Size = new System.Drawing.Size(1280, 224);
            this.layoutControlItem_Grade.TextVisible = false;
            // 
            // labelControl_Toast
            // 
            this.labelControl_Toast.Appearance.Options.UseTextOptions = true;
            this.labelControl_Toast.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Toast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Toast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Toast.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Toast.Location = new System.Drawing.Point(0, 673);
            this.labelControl_Toast.Name = "labelControl_Toast";
            this.labelControl_Toast.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Toast.Size = new System.Drawing.Size(1280, 27);
            this.labelControl_Toast.TabIndex = 2;
            this.labelControl_Toast.Text = "##";
            this.labelControl_Toast.Visible = false;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Produto_Descartavel,
            this.barButtonItem_Detalhar_Produto,
            this.barButtonItem_Resumo_Tributos,
            this.barButtonItem_Central_Produto,
            this.barButtonItem_Explodir_Estrutura,
            this.barButtonItem_Gerador_Produto,
            this.barButtonItem_Importar_OS,
            this.barButtonItem_Resumo_Saldos,
            this.barButtonItem_Desconto_Lote,
            this.barButtonItem_Avancado,
            this.barButtonItem_Especifico_RalneRel_Formar_Preco,
            this.barButtonItem_Especifico_RalneRel_Importador,
            this.barButtonItem_Dalsalin_Grade});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 14;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1280, 109);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItem_Produto_Descartavel
            // 
            this.barButtonItem_Produto_Descartavel.Caption = "Produto Descartável (F6)";
            this.barButtonItem_Produto_Descartavel.Enabled = false;
            this.barButtonItem_Produto_Descartavel.Id = 1;
            this.barButtonItem_Produto_Descartavel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Produto_Descartavel.ImageOptions.SvgImage")));
            this.barButtonItem_Produto_Descartavel.Name = "barButtonItem_Produto_Descartavel";
            // 
            // barButtonItem_Detalhar_Produto
            // 
            this.barButtonItem_Detalhar_Produto.Caption = "Detalhar Produto";
            this.barButtonItem_Detalhar_Produto.Enabled = false;
            this.barButtonItem_Detalhar_Produto.Id = 2;
            this.barButtonItem_Detalhar_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar_Produto.Name = "barButtonItem_Detalhar_Produto";
            // 
            // barButtonItem_Resumo_Tributos
            // 
            this.barButtonItem_Resumo_Tributos.Caption = "Resumo Tributos";
            this.barButtonItem_Resumo_Tributos.Enabled = false;
            this.barButtonItem_Resumo_Tributos.Id = 3;
            this.barButtonItem_Resumo_Tributos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Resumo_Tributos.ImageOptions.SvgImage")));
            this.barButtonItem_Resumo_Tributos.Name = "barButtonItem_Resumo_Tributos";
            // 
            // barButtonItem_Central_Produto
            // 
            this.barButtonItem_Central_Produto.Caption = "Central de Informações";
            this.barButtonItem_Central_Produto.Enabled = false;
            this.barButtonItem_Central_Produto.Id = 13;
            this.barButtonItem_Central_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Central_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Central_Produto.Name = "barButtonItem_Central_Produto";
            // 
            // barButtonItem_Explodir_Estrutura
            // 
            this.barButtonItem_Explodir_Estrutura.Caption = "Explodir Estrutura";
            this.barButtonItem_Explodir_Estrutura.Enabled = false;
            this.barButtonItem_Explodir_Estrutura.Id = 4;
            this.barButtonItem_Explodir_Estrutura.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Explodir_Estrutura.ImageOptions.SvgImage")));
            this.barButtonItem_Explodir_Estrutura.Name = "barButtonItem_Explodir_Estrutura";
            // 
            // barButtonItem_Gerador_Produto
            // 
            this.barButtonItem_Gerador_Produto.Caption = "Gerador de Produto";
            this.barButtonItem_Gerador_Produto.Enabled = false;
            this.barButtonItem_Gerador_Produto.Id = 5;
            this.barButtonItem_Gerador_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Gerador_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Gerador_Produto.Name = "barButtonItem_Gerador_Produto";
            // 
            // barButtonItem_Importar_OS
            // 
            this.barButtonItem_Importar_OS.Caption = "Importar OS";
            this.barButtonItem_Importar_OS.Enabled = false;
            this.barButtonItem_Importar_OS.Id = 6;
            this.barButtonItem_Importar_OS.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar_OS.ImageOptions.SvgImage")));
            this.barButtonItem_Importar_OS.Name = "barButtonItem_Importar_OS";
            // 
            // barButtonItem_Resumo_Saldos
            // 
            this.barButtonItem_Resumo_Saldos.Caption = "Resumo de Saldos";
            this.barButtonItem_Resumo_Saldos.Enabled = false;
            this.barButtonItem_Resumo_Saldos.Id = 7;
            this.barButtonItem_Resumo_Saldos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Resumo_Saldos.ImageOptions.SvgImage")));
            this.barButtonItem_Resumo_Saldos.Name = "barButtonItem_Resumo_Saldos";
            // 
            // barButtonItem_Desconto_Lote
            // 
            this.barButtonItem_Desconto_Lote.Caption = "Desconto em Lote";
            this.barButtonItem_Desconto_Lote.Id = 11;
            this.barButtonItem_Desconto_Lote.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desconto_Lote.ImageOptions.SvgImage")));
            this.barButtonItem_Desconto_Lote.Name = "barButtonItem_Desconto_Lote";
            // 
            // barButtonItem_Avancado
            // 
            this.barButtonItem_Avancado.ActAsDropDown = true;
            this.barButtonItem_Avancado.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_Avancado.Caption = "Avançado";
            this.barButtonItem_Avancado.Id = 10;
            this.barButtonItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Avancado.ImageOptions.SvgImage")));
            this.barButtonItem_Avancado.Name = "barButtonItem_Avancado";
            // 
            // barButtonItem_Especifico_RalneRel_Formar_Preco
            // 
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.Caption = "Formar Preço";
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = false;
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.Id = 8;
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Especifico_RalneRel_Formar_Preco.ImageOptions.SvgImage")));
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.Name = "barButtonItem_Especifico_RalneRel_Formar_Preco";
            this.barButtonItem_Especifico_RalneRel_Formar_Preco.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_Especifico_RalneRel_Importador
            // 
            this.barButtonItem_Especifico_RalneRel_Importador.Caption = "Importador";
            this.barButtonItem_Especifico_RalneRel_Importador.Enabled = false;
            this.barButtonItem_Especifico_RalneRel_Importador.Id = 9;
            this.barButtonItem_Especifico_RalneRel_Importador.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Especifico_RalneRel_Importador.ImageOptions.SvgImage")));
            this.barButtonItem_Especifico_RalneRel_Importador.Name = "barButtonItem_Especifico_RalneRel_Importador";
            this.barButtonItem_Especifico_RalneRel_Importador.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_Dalsalin_Grade
            // 
            this.barButtonItem_Dalsalin_Grade.Caption = "Grade de Produtos";
            this.barButtonItem_Dalsalin_Grade.Enabled = false;
            this.barButtonItem_Dalsalin_Grade.Id = 12;
            this.barButtonItem_Dalsalin_Grade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Dalsalin_Grade.ImageOptions.SvgImage")));
            this.barButtonItem_Dalsalin_Grade.Name = "barButtonItem_Dalsalin_Grade";
            this.barButtonItem_Dalsalin_Grade.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Produto_Descartavel);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar_Produto);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Explodir_Estrutura);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Gerador_Produto);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_OS);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Especifico_RalneRel_Formar_Preco);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Especifico_RalneRel_Importador);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Dalsalin_Grade);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Resumo_Tributos);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Central_Produto);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Resumo_Saldos);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Desconto_Lote);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Avancado);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // uscOrcamento_Itens_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.labelControl_Toast);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscOrcamento_Itens_Editor";
            this.Size = new System.Drawing.Size(1280, 700);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Condicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Edicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fornecimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contexto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Edicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Fornecimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Descartavel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Resumo_Tributos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Central_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Explodir_Estrutura;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerador_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_OS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Especifico_RalneRel_Formar_Preco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Especifico_RalneRel_Importador;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Dalsalin_Grade;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Condicao;
        private DevExpress.XtraEditors.TextEdit textEdit_Movimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.PanelControl panelControl_Edicao;
        private DevExpress.XtraEditors.PanelControl panelControl_Previa;
        private DevExpress.XtraEditors.PanelControl panelControl_Grade;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contexto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Edicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grade;
        private DevExpress.XtraEditors.PanelControl panelControl_Fornecimentos;
        private DevExpress.XtraEditors.LabelControl labelControl_Toast;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Previa;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Fornecimentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecimentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Resumo_Saldos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desconto_Lote;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Avancado;
    }
}
