namespace BriveVan.Componentes.CALTARIXAnalyticsABC
{
    partial class CALTARIXAnalyticsABC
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
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXAnalyticsABC));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_ABC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Header = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_DataHora = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox_Logo_CALTARIX = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.layoutControl_Detalhe = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Metrica = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Dimensao = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Listagem = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Curva_ABC = new DevExpress.XtraGrid.GridControl();
            this.gridView_Curva_ABC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dim_03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dim_04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dim_05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dim_06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl_ABC = new DevExpress.XtraEditors.LabelControl();
            this.rangeTrackBarControl_ABC = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.xtraTabPage_Barras = new DevExpress.XtraTab.XtraTabPage();
            this.chartControl_01 = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPage_Pizza = new DevExpress.XtraTab.XtraTabPage();
            this.chartControl_02 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Chart_Formato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Chart_Top = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Header)).BeginInit();
            this.panelControl_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).BeginInit();
            this.layoutControl_Detalhe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metrica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Listagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Curva_ABC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Curva_ABC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.caltarixOpcoesGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC)).BeginInit();
            this.xtraTabPage_Barras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).BeginInit();
            this.xtraTabPage_Pizza.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Formato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Top.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_ABC
            // 
            this.gridColumn_ABC.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ABC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ABC.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ABC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ABC.Caption = "Curva ABC";
            this.gridColumn_ABC.FieldName = "Curva_ABC";
            this.gridColumn_ABC.Name = "gridColumn_ABC";
            this.gridColumn_ABC.OptionsColumn.FixedWidth = true;
            this.gridColumn_ABC.Visible = true;
            this.gridColumn_ABC.VisibleIndex = 11;
            this.gridColumn_ABC.Width = 85;
            // 
            // panelControl_Header
            // 
            this.panelControl_Header.Controls.Add(this.labelControl_DataHora);
            this.panelControl_Header.Controls.Add(this.labelControl3);
            this.panelControl_Header.Controls.Add(this.labelControl4);
            this.panelControl_Header.Controls.Add(this.svgImageBox_Logo_CALTARIX);
            this.panelControl_Header.Controls.Add(this.svgImageBox1);
            this.panelControl_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Header.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Header.Name = "panelControl_Header";
            this.panelControl_Header.Size = new System.Drawing.Size(1313, 34);
            this.panelControl_Header.TabIndex = 16;
            // 
            // labelControl_DataHora
            // 
            this.labelControl_DataHora.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DataHora.Appearance.Options.UseFont = true;
            this.labelControl_DataHora.Appearance.Options.UseTextOptions = true;
            this.labelControl_DataHora.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_DataHora.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_DataHora.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_DataHora.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_DataHora.Location = new System.Drawing.Point(862, 2);
            this.labelControl_DataHora.Name = "labelControl_DataHora";
            this.labelControl_DataHora.Size = new System.Drawing.Size(308, 30);
            this.labelControl_DataHora.TabIndex = 4;
            this.labelControl_DataHora.Text = "Dados coletados às dd/MM/yyyy HH:mm ";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl3.Location = new System.Drawing.Point(163, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(565, 30);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Solução integrada para análise gerencial e indicadores";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl4.Location = new System.Drawing.Point(40, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(123, 30);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "CALTARIX Analytics |";
            // 
            // svgImageBox_Logo_CALTARIX
            // 
            this.svgImageBox_Logo_CALTARIX.Dock = System.Windows.Forms.DockStyle.Right;
            this.svgImageBox_Logo_CALTARIX.Location = new System.Drawing.Point(1170, 2);
            this.svgImageBox_Logo_CALTARIX.Name = "svgImageBox_Logo_CALTARIX";
            this.svgImageBox_Logo_CALTARIX.Padding = new System.Windows.Forms.Padding(5);
            this.svgImageBox_Logo_CALTARIX.Size = new System.Drawing.Size(141, 30);
            this.svgImageBox_Logo_CALTARIX.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox_Logo_CALTARIX.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox_Logo_CALTARIX.SvgImage")));
            this.svgImageBox_Logo_CALTARIX.TabIndex = 1;
            this.svgImageBox_Logo_CALTARIX.Text = "svgImageBox2";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.svgImageBox1.Location = new System.Drawing.Point(2, 2);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(38, 30);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 0;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // layoutControl_Detalhe
            // 
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Metrica);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Dimensao);
            this.layoutControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Detalhe.Location = new System.Drawing.Point(0, 34);
            this.layoutControl_Detalhe.Name = "layoutControl_Detalhe";
            this.layoutControl_Detalhe.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1809, 71, 650, 400);
            this.layoutControl_Detalhe.Root = this.Root;
            this.layoutControl_Detalhe.Size = new System.Drawing.Size(1313, 52);
            this.layoutControl_Detalhe.TabIndex = 17;
            this.layoutControl_Detalhe.Text = "layoutControl1";
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(422, 25);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(884, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Observacoes.TabIndex = 7;
            // 
            // textEdit_Metrica
            // 
            this.textEdit_Metrica.Location = new System.Drawing.Point(184, 25);
            this.textEdit_Metrica.Name = "textEdit_Metrica";
            this.textEdit_Metrica.Size = new System.Drawing.Size(234, 20);
            this.textEdit_Metrica.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Metrica.TabIndex = 5;
            // 
            // textEdit_Dimensao
            // 
            this.textEdit_Dimensao.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Dimensao.Name = "textEdit_Dimensao";
            this.textEdit_Dimensao.Size = new System.Drawing.Size(173, 20);
            this.textEdit_Dimensao.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Dimensao.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1313, 52);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.textEdit_Dimensao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(177, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(177, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(177, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Dimensão:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.Control = this.textEdit_Metrica;
            this.layoutControlItem2.Location = new System.Drawing.Point(177, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(238, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(238, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(238, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Métrica:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem4.Control = this.textEdit_Observacoes;
            this.layoutControlItem4.Location = new System.Drawing.Point(415, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(888, 42);
            this.layoutControlItem4.Text = "Observações:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 86);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Listagem;
            this.xtraTabControl1.Size = new System.Drawing.Size(1313, 765);
            this.xtraTabControl1.TabIndex = 18;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Listagem,
            this.xtraTabPage_Barras,
            this.xtraTabPage_Pizza});
            // 
            // xtraTabPage_Listagem
            // 
            this.xtraTabPage_Listagem.Controls.Add(this.gridControl_Curva_ABC);
            this.xtraTabPage_Listagem.Controls.Add(this.panelControl1);
            this.xtraTabPage_Listagem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Listagem.ImageOptions.SvgImage")));
            this.xtraTabPage_Listagem.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Listagem.Name = "xtraTabPage_Listagem";
            this.xtraTabPage_Listagem.Size = new System.Drawing.Size(1311, 737);
            this.xtraTabPage_Listagem.Text = "Listagem";
            // 
            // gridControl_Curva_ABC
            // 
            this.gridControl_Curva_ABC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Curva_ABC.Location = new System.Drawing.Point(0, 34);
            this.gridControl_Curva_ABC.MainView = this.gridView_Curva_ABC;
            this.gridControl_Curva_ABC.Name = "gridControl_Curva_ABC";
            this.gridControl_Curva_ABC.Size = new System.Drawing.Size(1311, 703);
            this.gridControl_Curva_ABC.TabIndex = 4;
            this.gridControl_Curva_ABC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Curva_ABC});
            // 
            // gridView_Curva_ABC
            // 
            this.gridView_Curva_ABC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Dim_03,
            this.gridColumn_Dim_04,
            this.gridColumn_Dim_05,
            this.gridColumn_Dim_06,
            this.gridColumn_Total,
            this.gridColumn4,
            this.gridColumn16,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_ABC});
            gridFormatRule1.Column = this.gridColumn_ABC;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_ABC;
            gridFormatRule1.Name = "Format_A";
            formatConditionRuleExpression1.Expression = "[Curva_ABC] = \'A\'";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_ABC;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_ABC;
            gridFormatRule2.Name = "Format_B";
            formatConditionRuleExpression2.Expression = "[Curva_ABC] = \'B\'";
            formatConditionRuleExpression2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_ABC;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_ABC;
            gridFormatRule3.Name = "Format_C";
            formatConditionRuleExpression3.Expression = "[Curva_ABC] = \'C\'";
            formatConditionRuleExpression3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridView_Curva_ABC.FormatRules.Add(gridFormatRule1);
            this.gridView_Curva_ABC.FormatRules.Add(gridFormatRule2);
            this.gridView_Curva_ABC.FormatRules.Add(gridFormatRule3);
            this.gridView_Curva_ABC.GridControl = this.gridControl_Curva_ABC;
            this.gridView_Curva_ABC.Name = "gridView_Curva_ABC";
            this.gridView_Curva_ABC.OptionsBehavior.Editable = false;
            this.gridView_Curva_ABC.OptionsCustomization.AllowSort = false;
            this.gridView_Curva_ABC.OptionsView.ColumnAutoWidth = false;
            this.gridView_Curva_ABC.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Curva_ABC.OptionsView.ShowFooter = true;
            this.gridView_Curva_ABC.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "#Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 63;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "#Nome";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 100;
            // 
            // gridColumn_Dim_03
            // 
            this.gridColumn_Dim_03.Caption = "Dim_03";
            this.gridColumn_Dim_03.FieldName = "Dim_03";
            this.gridColumn_Dim_03.Name = "gridColumn_Dim_03";
            this.gridColumn_Dim_03.Visible = true;
            this.gridColumn_Dim_03.VisibleIndex = 2;
            // 
            // gridColumn_Dim_04
            // 
            this.gridColumn_Dim_04.Caption = "Dim_04";
            this.gridColumn_Dim_04.FieldName = "Dim_04";
            this.gridColumn_Dim_04.Name = "gridColumn_Dim_04";
            this.gridColumn_Dim_04.Visible = true;
            this.gridColumn_Dim_04.VisibleIndex = 3;
            // 
            // gridColumn_Dim_05
            // 
            this.gridColumn_Dim_05.Caption = "Dim_05";
            this.gridColumn_Dim_05.FieldName = "Dim_05";
            this.gridColumn_Dim_05.Name = "gridColumn_Dim_05";
            this.gridColumn_Dim_05.Visible = true;
            this.gridColumn_Dim_05.VisibleIndex = 4;
            // 
            // gridColumn_Dim_06
            // 
            this.gridColumn_Dim_06.Caption = "Dim_06";
            this.gridColumn_Dim_06.FieldName = "Dim_06";
            this.gridColumn_Dim_06.Name = "gridColumn_Dim_06";
            this.gridColumn_Dim_06.Visible = true;
            this.gridColumn_Dim_06.VisibleIndex = 5;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "TOTAL";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 6;
            this.gridColumn_Total.Width = 101;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "%Participação";
            this.gridColumn4.DisplayFormat.FormatString = "{0:#0.##}%";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Participacao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 94;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "Ranking";
            this.gridColumn16.DisplayFormat.FormatString = "{0:N0}º";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "Ranking";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 8;
            this.gridColumn16.Width = 65;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Acumulado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Total_Acumulado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 9;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "%Acumulado";
            this.gridColumn6.DisplayFormat.FormatString = "{0:#0.##}%";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Percentual_Acumulado";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 10;
            this.gridColumn6.Width = 85;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl1.Controls.Add(this.labelControl_ABC);
            this.panelControl1.Controls.Add(this.rangeTrackBarControl_ABC);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1311, 34);
            this.panelControl1.TabIndex = 3;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(1201, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(108, 32);
            this.caltarixOpcoesGridView.TabIndex = 3;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // labelControl_ABC
            // 
            this.labelControl_ABC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)))); this.labelControl_ABC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_ABC.Appearance.Options.UseFont = true;
            this.labelControl_ABC.Location = new System.Drawing.Point(956, 12);
            this.labelControl_ABC.Name = "labelControl_ABC";
            this.labelControl_ABC.Size = new System.Drawing.Size(235, 13);
            this.labelControl_ABC.TabIndex = 2;
            this.labelControl_ABC.Text = "Faixa ABC: A = 20% | B = 30% | C = 50%";
            // 
            // rangeTrackBarControl_ABC
            // 
            this.rangeTrackBarControl_ABC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeTrackBarControl_ABC.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(20, 50);
            this.rangeTrackBarControl_ABC.Location = new System.Drawing.Point(0, 0);
            this.rangeTrackBarControl_ABC.Name = "rangeTrackBarControl_ABC";
            this.rangeTrackBarControl_ABC.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.rangeTrackBarControl_ABC.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rangeTrackBarControl_ABC.Properties.Maximum = 100;
            this.rangeTrackBarControl_ABC.Properties.ShowLabels = true;
            this.rangeTrackBarControl_ABC.Properties.ShowValueToolTip = true;
            this.rangeTrackBarControl_ABC.Size = new System.Drawing.Size(950, 45);
            this.rangeTrackBarControl_ABC.TabIndex = 1;
            this.rangeTrackBarControl_ABC.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(20, 50);
            // 
            // xtraTabPage_Barras
            // 
            this.xtraTabPage_Barras.Controls.Add(this.chartControl_01);
            this.xtraTabPage_Barras.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Barras.ImageOptions.SvgImage")));
            this.xtraTabPage_Barras.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Barras.Name = "xtraTabPage_Barras";
            this.xtraTabPage_Barras.Size = new System.Drawing.Size(1311, 737);
            this.xtraTabPage_Barras.Text = "Barras";
            // 
            // chartControl_01
            // 
            this.chartControl_01.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chartControl_01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_01.Legend.Name = "Default Legend";
            this.chartControl_01.Location = new System.Drawing.Point(0, 0);
            this.chartControl_01.Name = "chartControl_01";
            this.chartControl_01.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_01.Size = new System.Drawing.Size(1311, 737);
            this.chartControl_01.TabIndex = 2;
            // 
            // xtraTabPage_Pizza
            // 
            this.xtraTabPage_Pizza.Controls.Add(this.chartControl_02);
            this.xtraTabPage_Pizza.Controls.Add(this.panelControl3);
            this.xtraTabPage_Pizza.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pizza.ImageOptions.SvgImage")));
            this.xtraTabPage_Pizza.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Pizza.Name = "xtraTabPage_Pizza";
            this.xtraTabPage_Pizza.Size = new System.Drawing.Size(1311, 737);
            this.xtraTabPage_Pizza.Text = "Pizza";
            // 
            // chartControl_02
            // 
            this.chartControl_02.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chartControl_02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_02.Legend.Name = "Default Legend";
            this.chartControl_02.Location = new System.Drawing.Point(0, 31);
            this.chartControl_02.Name = "chartControl_02";
            this.chartControl_02.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_02.SeriesTemplate.TopNOptions.Count = 2;
            this.chartControl_02.Size = new System.Drawing.Size(1311, 706);
            this.chartControl_02.TabIndex = 6;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.comboBoxEdit_Chart_Formato);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.comboBoxEdit_Chart_Top);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1311, 31);
            this.panelControl3.TabIndex = 5;
            // 
            // comboBoxEdit_Chart_Formato
            // 
            this.comboBoxEdit_Chart_Formato.Location = new System.Drawing.Point(277, 6);
            this.comboBoxEdit_Chart_Formato.Name = "comboBoxEdit_Chart_Formato";
            this.comboBoxEdit_Chart_Formato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Chart_Formato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Chart_Formato.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Chart_Formato.TabIndex = 34;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(176, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(96, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Formato do Gráfico:";
            // 
            // comboBoxEdit_Chart_Top
            // 
            this.comboBoxEdit_Chart_Top.Location = new System.Drawing.Point(69, 6);
            this.comboBoxEdit_Chart_Top.Name = "comboBoxEdit_Chart_Top";
            this.comboBoxEdit_Chart_Top.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Chart_Top.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Chart_Top.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Chart_Top.TabIndex = 34;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "Resumir em:";
            // 
            // CALTARIXAnalyticsABC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.layoutControl_Detalhe);
            this.Controls.Add(this.panelControl_Header);
            this.Name = "CALTARIXAnalyticsABC";
            this.Size = new System.Drawing.Size(1313, 851);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Header)).EndInit();
            this.panelControl_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).EndInit();
            this.layoutControl_Detalhe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metrica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Listagem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Curva_ABC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Curva_ABC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.caltarixOpcoesGridView.ResumeLayout(false);
            this.caltarixOpcoesGridView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC)).EndInit();
            this.xtraTabPage_Barras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).EndInit();
            this.xtraTabPage_Pizza.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Formato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Top.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region [ Componentes Externos ]

        #endregion

        #region [ Componentes Internos ]

        #region [ DevExpress ]
        /// <example>gridColumn_ABC DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ABC;
        #endregion DevExpress

        #region [ Panels ]
        /// <example>panelControl_Header DevExpress</example>
        private DevExpress.XtraEditors.PanelControl panelControl_Header;
        #endregion Panels

        #region [ Label ]
        /// <example>labelControl_DataHora DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl_DataHora;
        /// <example>labelControl3 DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <example>labelControl4 DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl4;
        #endregion Label        

        #region [ Labels ]
        #endregion Labels

        #region [ TextBox ]
        #endregion TextBox

        #region [ Logos ]
        /// <example>svgImageBox_Logo_CALTARIX DevExpress</example>
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_Logo_CALTARIX;
        /// <example>svgImageBox1 DevExpress</example>
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        #endregion Logos

        #region [ Layout ]
        /// <example>layoutControl_Detalhe DevExpress</example>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Detalhe;
        /// <example>textEdit_Observacoes DevExpress</example>
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        /// <example>textEdit_Metrica DevExpress</example>
        private DevExpress.XtraEditors.TextEdit textEdit_Metrica;
        /// <example>textEdit_Dimensao DevExpress</example>
        private DevExpress.XtraEditors.TextEdit textEdit_Dimensao;
        /// <example>Root DevExpress</example>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <example>layoutControlItem1 DevExpress</example>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <example>layoutControlItem2 DevExpress</example>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <example>layoutControlItem4 DevExpress</example>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        #endregion Layout

        #region [ Tab Control ]
        /// <example>xtraTabControl1 DevExpress</example>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        /// <example>xtraTabPage_Listagem DevExpress</example>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Listagem;
        /// <example>xtraTabPage_Barras DevExpress</example>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Barras;
        /// <example>xtraTabPage_Pizza DevExpress</example>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pizza;
        #endregion Tab Control

        #endregion Componentes Internos

        #region [ Main Features Components ]
        /// <example>gridControl_Curva_ABC DevExpress</example>
        private DevExpress.XtraGrid.GridControl gridControl_Curva_ABC;
        /// <example>gridView_Curva_ABC DevExpress</example>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Curva_ABC;
        /// <example>gridColumn_Codigo DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        /// <example>gridColumn_Nome DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        /// <example>gridColumn_Dim_03 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dim_03;
        /// <example>gridColumn_Dim_04 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dim_04;
        /// <example>gridColumn_Dim_05 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dim_05;
        /// <example>gridColumn_Dim_06 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dim_06;
        /// <example>gridColumn_Total DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        /// <example>gridColumn4 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <example>gridColumn16 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        /// <example>gridColumn5 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <example>gridColumn6 DevExpress</example>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <example>panelControl1 DevExpress</example>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView;
        /// <example>popupControlContainer_Layout DevExpress</example>
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        /// <example>labelControl_ABC DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl_ABC;
        /// <example>rangeTrackBarControl_ABC DevExpress</example>
        private DevExpress.XtraEditors.RangeTrackBarControl rangeTrackBarControl_ABC;
        /// <example>chartControl_01 DevExpress</example>
        private DevExpress.XtraCharts.ChartControl chartControl_01;
        /// <example>chartControl_02 DevExpress</example>
        private DevExpress.XtraCharts.ChartControl chartControl_02;
        /// <example>panelControl3 DevExpress</example>
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <example>comboBoxEdit_Chart_Formato DevExpress</example>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Chart_Formato;
        /// <example>labelControl2 DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <example>comboBoxEdit_Chart_Top DevExpress</example>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Chart_Top;
        /// <example>labelControl1 DevExpress</example>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        #endregion 
    }
}
