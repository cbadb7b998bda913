namespace BriveVan.Projetos.Manutencao_Projetos
{
    partial class uscProjeto_Cronograma
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Cronograma));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.chartControl_Grafico = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Variacao = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_FullScreen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir_Chart = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Imprimir_TreeList = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar_Filho = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.treeList_Acao = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grafico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Acao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grafico);
            this.layoutControl_Principal.Controls.Add(this.panelControl3);
            this.layoutControl_Principal.Controls.Add(this.panelControl2);
            this.layoutControl_Principal.Controls.Add(this.treeList_Acao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1172, 253, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1214, 465);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // chartControl_Grafico
            // 
            this.chartControl_Grafico.Legend.Name = "Default Legend";
            this.chartControl_Grafico.Location = new System.Drawing.Point(485, 36);
            this.chartControl_Grafico.Name = "chartControl_Grafico";
            this.chartControl_Grafico.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            this.chartControl_Grafico.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grafico.Size = new System.Drawing.Size(727, 427);
            this.chartControl_Grafico.TabIndex = 7;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.radioGroup_Variacao);
            this.panelControl3.Controls.Add(this.simpleButton_FullScreen);
            this.panelControl3.Controls.Add(this.simpleButton_Imprimir_Chart);
            this.panelControl3.Location = new System.Drawing.Point(485, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(727, 30);
            this.panelControl3.TabIndex = 6;
            // 
            // radioGroup_Variacao
            // 
            this.radioGroup_Variacao.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioGroup_Variacao.Location = new System.Drawing.Point(392, 2);
            this.radioGroup_Variacao.Name = "radioGroup_Variacao";
            this.radioGroup_Variacao.Properties.Columns = 3;
            this.radioGroup_Variacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Semanal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Mensal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Diária")});
            this.radioGroup_Variacao.Size = new System.Drawing.Size(333, 26);
            this.radioGroup_Variacao.TabIndex = 2;
            // 
            // simpleButton_FullScreen
            // 
            this.simpleButton_FullScreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_FullScreen.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_FullScreen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_FullScreen.ImageOptions.SvgImage")));
            this.simpleButton_FullScreen.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_FullScreen.Location = new System.Drawing.Point(88, 2);
            this.simpleButton_FullScreen.Name = "simpleButton_FullScreen";
            this.simpleButton_FullScreen.Size = new System.Drawing.Size(90, 26);
            this.simpleButton_FullScreen.TabIndex = 1;
            this.simpleButton_FullScreen.Text = "Tela Cheia";
            // 
            // simpleButton_Imprimir_Chart
            // 
            this.simpleButton_Imprimir_Chart.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Imprimir_Chart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir_Chart.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir_Chart.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir_Chart.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Imprimir_Chart.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Imprimir_Chart.Name = "simpleButton_Imprimir_Chart";
            this.simpleButton_Imprimir_Chart.Size = new System.Drawing.Size(86, 26);
            this.simpleButton_Imprimir_Chart.TabIndex = 0;
            this.simpleButton_Imprimir_Chart.Text = "Imprimir";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Imprimir_TreeList);
            this.panelControl2.Controls.Add(this.simpleButton_Down);
            this.panelControl2.Controls.Add(this.simpleButton_UP);
            this.panelControl2.Controls.Add(this.simpleButton_Limpar);
            this.panelControl2.Controls.Add(this.simpleButton_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar_Filho);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl2.Location = new System.Drawing.Point(413, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(68, 461);
            this.panelControl2.TabIndex = 5;
            // 
            // simpleButton_Imprimir_TreeList
            // 
            this.simpleButton_Imprimir_TreeList.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Imprimir_TreeList.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir_TreeList.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir_TreeList.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir_TreeList.Location = new System.Drawing.Point(3, 350);
            this.simpleButton_Imprimir_TreeList.Name = "simpleButton_Imprimir_TreeList";
            this.simpleButton_Imprimir_TreeList.Size = new System.Drawing.Size(59, 45);
            this.simpleButton_Imprimir_TreeList.TabIndex = 5;
            this.simpleButton_Imprimir_TreeList.Text = "Imprimir";
            // 
            // simpleButton_Down
            // 
            this.simpleButton_Down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Down.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Down.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Down.ImageOptions.SvgImage")));
            this.simpleButton_Down.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Down.Location = new System.Drawing.Point(3, 300);
            this.simpleButton_Down.Name = "simpleButton_Down";
            this.simpleButton_Down.Size = new System.Drawing.Size(62, 30);
            this.simpleButton_Down.TabIndex = 4;
            // 
            // simpleButton_UP
            // 
            this.simpleButton_UP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_UP.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_UP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_UP.ImageOptions.SvgImage")));
            this.simpleButton_UP.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_UP.Location = new System.Drawing.Point(3, 268);
            this.simpleButton_UP.Name = "simpleButton_UP";
            this.simpleButton_UP.Size = new System.Drawing.Size(62, 30);
            this.simpleButton_UP.TabIndex = 4;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(3, 182);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Limpar.TabIndex = 3;
            this.simpleButton_Limpar.Text = "Limpar Lista";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Remover.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(3, 125);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Remover.TabIndex = 2;
            this.simpleButton_Remover.Text = "Remover Item";
            // 
            // simpleButton_Adicionar_Filho
            // 
            this.simpleButton_Adicionar_Filho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar_Filho.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Adicionar_Filho.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Adicionar_Filho.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar_Filho.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar_Filho.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar_Filho.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar_Filho.Location = new System.Drawing.Point(3, 60);
            this.simpleButton_Adicionar_Filho.Name = "simpleButton_Adicionar_Filho";
            this.simpleButton_Adicionar_Filho.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Adicionar_Filho.TabIndex = 1;
            this.simpleButton_Adicionar_Filho.Text = "Adicionar Filho";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Adicionar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(3, 3);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar Item";
            // 
            // treeList_Acao
            // 
            this.treeList_Acao.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8});
            this.treeList_Acao.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList_Acao.Location = new System.Drawing.Point(2, 2);
            this.treeList_Acao.Name = "treeList_Acao";
            this.treeList_Acao.OptionsView.AutoWidth = false;
            this.treeList_Acao.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList_Acao.OptionsView.ShowIndicator = false;
            this.treeList_Acao.Size = new System.Drawing.Size(397, 461);
            this.treeList_Acao.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "ID";
            this.treeListColumn1.FieldName = "ID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 82;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Ação";
            this.treeListColumn2.FieldName = "Ação";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 176;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Previsão Início";
            this.treeListColumn3.FieldName = "Previsão Início";
            this.treeListColumn3.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 94;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Previsão Fim";
            this.treeListColumn4.FieldName = "Previsão Fim";
            this.treeListColumn4.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 94;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Real Início";
            this.treeListColumn5.FieldName = "Real Início";
            this.treeListColumn5.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 94;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Real Fim";
            this.treeListColumn6.FieldName = "Real Fim";
            this.treeListColumn6.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 94;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Valorização";
            this.treeListColumn7.FieldName = "Valorização";
            this.treeListColumn7.Format.FormatString = "{0:C2}";
            this.treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            this.treeListColumn7.Width = 94;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Observações";
            this.treeListColumn8.FieldName = "Observações";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            this.treeListColumn8.Width = 200;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.splitterItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1214, 465);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Acao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(401, 465);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(411, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(72, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(72, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(72, 465);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(401, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 465);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
            this.layoutControlItem3.Location = new System.Drawing.Point(483, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(731, 34);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chartControl_Grafico;
            this.layoutControlItem4.Location = new System.Drawing.Point(483, 34);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(731, 431);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscProjeto_Cronograma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscProjeto_Cronograma";
            this.Size = new System.Drawing.Size(1214, 465);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grafico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Acao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList treeList_Acao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_TreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Filho;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Variacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FullScreen;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_Chart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraCharts.ChartControl chartControl_Grafico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
