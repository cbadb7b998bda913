/*
 * Builds the control's layout. The top group holds the add/remove toggle, the barcode box, the
 * alert icon and the message panel, and below it are two tabs with the consolidated grid and the
 * reading history grid. Grid column field names must match the columns returned by the grid stored
 * procedure.
 */
namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque {
	partial class uscRomaneio_Conferencia {
		/// <summary>
		/// Owns svgImageCollection, which is released when Dispose runs with disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// History rows turn green when reicf_quantidade &gt; 0 and red otherwise. In the
		/// consolidated grid, the Qtde_Conferida cell is red at 0, yellow while it is between 0 and
		/// roemi_quantidade, and green when it equals roemi_quantidade. Hidden columns 4 and 7 keep
		/// both fields in the view for these expressions.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscRomaneio_Conferencia));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.bandedGridColumn_Qtde_Conferida = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.svgImageBox_Alerta = new DevExpress.XtraEditors.SvgImageBox();
            this.memoEdit_Mensagem = new DevExpress.XtraEditors.MemoEdit();
            this.checkButton_Remover = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Adicionar = new DevExpress.XtraEditors.CheckButton();
            this.gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Operacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Consolidado = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Consolidado = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Item = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Conferir = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn_Qtde_Total = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Conferido = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.textEdit_Barras = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consolidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consolidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Barras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // bandedGridColumn_Qtde_Conferida
            // 
            this.bandedGridColumn_Qtde_Conferida.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Qtde_Conferida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Qtde_Conferida.Caption = "Quantidade";
            this.bandedGridColumn_Qtde_Conferida.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn_Qtde_Conferida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Qtde_Conferida.FieldName = "Qtde_Conferida";
            this.bandedGridColumn_Qtde_Conferida.Name = "bandedGridColumn_Qtde_Conferida";
            this.bandedGridColumn_Qtde_Conferida.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Qtde_Conferida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qtde_Conferida", "{0:N2}")});
            this.bandedGridColumn_Qtde_Conferida.Visible = true;
            this.bandedGridColumn_Qtde_Conferida.Width = 90;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.svgImageBox_Alerta);
            this.layoutControl1.Controls.Add(this.memoEdit_Mensagem);
            this.layoutControl1.Controls.Add(this.checkButton_Remover);
            this.layoutControl1.Controls.Add(this.checkButton_Adicionar);
            this.layoutControl1.Controls.Add(this.gridControl_Historico);
            this.layoutControl1.Controls.Add(this.gridControl_Consolidado);
            this.layoutControl1.Controls.Add(this.textEdit_Barras);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(751, 313, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(927, 551);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // svgImageBox_Alerta
            // 
            this.svgImageBox_Alerta.Location = new System.Drawing.Point(10, 82);
            this.svgImageBox_Alerta.Name = "svgImageBox_Alerta";
            this.svgImageBox_Alerta.Size = new System.Drawing.Size(111, 105);
            this.svgImageBox_Alerta.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox_Alerta.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox_Alerta.SvgImage")));
            this.svgImageBox_Alerta.TabIndex = 10;
            this.svgImageBox_Alerta.Text = "svgImageBox1";
            // 
            // memoEdit_Mensagem
            // 
            this.memoEdit_Mensagem.EditValue = "Aguardando Leitura...";
            this.memoEdit_Mensagem.Location = new System.Drawing.Point(125, 82);
            this.memoEdit_Mensagem.Name = "memoEdit_Mensagem";
            this.memoEdit_Mensagem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Mensagem.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseTextOptions = true;
            this.memoEdit_Mensagem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.memoEdit_Mensagem.Properties.ReadOnly = true;
            this.memoEdit_Mensagem.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_Mensagem.Size = new System.Drawing.Size(792, 105);
            this.memoEdit_Mensagem.StyleController = this.layoutControl1;
            this.memoEdit_Mensagem.TabIndex = 9;
            // 
            // checkButton_Remover
            // 
            this.checkButton_Remover.GroupIndex = 0;
            this.checkButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Remover.ImageOptions.SvgImage")));
            this.checkButton_Remover.Location = new System.Drawing.Point(105, 36);
            this.checkButton_Remover.Name = "checkButton_Remover";
            this.checkButton_Remover.Size = new System.Drawing.Size(86, 42);
            this.checkButton_Remover.StyleController = this.layoutControl1;
            this.checkButton_Remover.TabIndex = 8;
            this.checkButton_Remover.TabStop = false;
            this.checkButton_Remover.Text = "Remover";
            // 
            // checkButton_Adicionar
            // 
            this.checkButton_Adicionar.Checked = true;
            this.checkButton_Adicionar.GroupIndex = 0;
            this.checkButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Adicionar.ImageOptions.SvgImage")));
            this.checkButton_Adicionar.Location = new System.Drawing.Point(10, 36);
            this.checkButton_Adicionar.Name = "checkButton_Adicionar";
            this.checkButton_Adicionar.Size = new System.Drawing.Size(91, 42);
            this.checkButton_Adicionar.StyleController = this.layoutControl1;
            this.checkButton_Adicionar.TabIndex = 7;
            this.checkButton_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Historico
            // 
            this.gridControl_Historico.Location = new System.Drawing.Point(10, 220);
            this.gridControl_Historico.MainView = this.gridView_Historico;
            this.gridControl_Historico.Name = "gridControl_Historico";
            this.gridControl_Historico.Size = new System.Drawing.Size(907, 321);
            this.gridControl_Historico.TabIndex = 6;
            this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Historico});
            // 
            // gridView_Historico
            // 
            this.gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Operacao,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Qtde,
            this.gridColumn8,
            this.gridColumn9});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Format_Add";
            formatConditionRuleExpression1.Expression = "[reicf_quantidade] > 0";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "Format_Remove";
            formatConditionRuleExpression2.Expression = "[reicf_quantidade] <= 0";
            formatConditionRuleExpression2.PredefinedName = "Red Fill, Red Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Historico.FormatRules.Add(gridFormatRule1);
            this.gridView_Historico.FormatRules.Add(gridFormatRule2);
            this.gridView_Historico.GridControl = this.gridControl_Historico;
            this.gridView_Historico.Name = "gridView_Historico";
            // 
            // gridColumn_Operacao
            // 
            this.gridColumn_Operacao.Caption = "Operação";
            this.gridColumn_Operacao.FieldName = "Operacao";
            this.gridColumn_Operacao.Name = "gridColumn_Operacao";
            this.gridColumn_Operacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Operacao.Visible = true;
            this.gridColumn_Operacao.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Data";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "reicf_data";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Usuário";
            this.gridColumn3.FieldName = "cuse_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Código";
            this.gridColumn4.FieldName = "prod_bar__code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Descrição";
            this.gridColumn5.FieldName = "prod_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 207;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "UN";
            this.gridColumn6.FieldName = "prod_unit";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 60;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Quantidade";
            this.gridColumn_Qtde.FieldName = "reicf_quantidade";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 6;
            this.gridColumn_Qtde.Width = 90;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Código de Barras";
            this.gridColumn8.FieldName = "reicf_codigo_barras";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 110;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "ID";
            this.gridColumn9.FieldName = "reicf_id";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridControl_Consolidado
            // 
            this.gridControl_Consolidado.Location = new System.Drawing.Point(10, 220);
            this.gridControl_Consolidado.MainView = this.bandedGridView_Consolidado;
            this.gridControl_Consolidado.Name = "gridControl_Consolidado";
            this.gridControl_Consolidado.Size = new System.Drawing.Size(907, 321);
            this.gridControl_Consolidado.TabIndex = 5;
            this.gridControl_Consolidado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Consolidado});
            // 
            // bandedGridView_Consolidado
            // 
            this.bandedGridView_Consolidado.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Item,
            this.gridBand_Conferir,
            this.gridBand_Conferido});
            this.bandedGridView_Consolidado.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn_Qtde_Total,
            this.bandedGridColumn3,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn_Qtde_Conferida,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn4,
            this.bandedGridColumn7});
            gridFormatRule3.Column = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule3.ColumnApplyTo = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule3.Name = "Format_Vermelho";
            formatConditionRuleExpression3.Expression = "[Qtde_Conferida] = 0";
            formatConditionRuleExpression3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.Column = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule4.ColumnApplyTo = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule4.Name = "Format_Amarelo";
            formatConditionRuleExpression4.Expression = "[Qtde_Conferida] > 0 And [Qtde_Conferida] < [roemi_quantidade]";
            formatConditionRuleExpression4.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.Column = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule5.ColumnApplyTo = this.bandedGridColumn_Qtde_Conferida;
            gridFormatRule5.Name = "Format_Verde";
            formatConditionRuleExpression5.Expression = "[Qtde_Conferida] == [roemi_quantidade]";
            formatConditionRuleExpression5.PredefinedName = "Green Fill, Green Text";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            this.bandedGridView_Consolidado.FormatRules.Add(gridFormatRule3);
            this.bandedGridView_Consolidado.FormatRules.Add(gridFormatRule4);
            this.bandedGridView_Consolidado.FormatRules.Add(gridFormatRule5);
            this.bandedGridView_Consolidado.GridControl = this.gridControl_Consolidado;
            this.bandedGridView_Consolidado.Name = "bandedGridView_Consolidado";
            // 
            // gridBand_Item
            // 
            this.gridBand_Item.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Item.Caption = "Itens do Romaneio";
            this.gridBand_Item.Columns.Add(this.bandedGridColumn1);
            this.gridBand_Item.Columns.Add(this.bandedGridColumn2);
            this.gridBand_Item.Columns.Add(this.bandedGridColumn3);
            this.gridBand_Item.Name = "gridBand_Item";
            this.gridBand_Item.VisibleIndex = 0;
            this.gridBand_Item.Width = 410;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "Código";
            this.bandedGridColumn1.FieldName = "prod_bar__code";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 100;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "Descrição";
            this.bandedGridColumn2.FieldName = "prod_desc";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 255;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn3.Caption = "UN";
            this.bandedGridColumn3.FieldName = "prod_unit";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 55;
            // 
            // gridBand_Conferir
            // 
            this.gridBand_Conferir.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Conferir.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Conferir.Caption = "Totais do Romaneio";
            this.gridBand_Conferir.Columns.Add(this.bandedGridColumn_Qtde_Total);
            this.gridBand_Conferir.Columns.Add(this.bandedGridColumn5);
            this.gridBand_Conferir.Columns.Add(this.bandedGridColumn6);
            this.gridBand_Conferir.Name = "gridBand_Conferir";
            this.gridBand_Conferir.VisibleIndex = 1;
            this.gridBand_Conferir.Width = 240;
            // 
            // bandedGridColumn_Qtde_Total
            // 
            this.bandedGridColumn_Qtde_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Qtde_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn_Qtde_Total.Caption = "Quantidade";
            this.bandedGridColumn_Qtde_Total.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn_Qtde_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn_Qtde_Total.FieldName = "roemi_quantidade";
            this.bandedGridColumn_Qtde_Total.Name = "bandedGridColumn_Qtde_Total";
            this.bandedGridColumn_Qtde_Total.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Qtde_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "roemi_quantidade", "{0:N2}")});
            this.bandedGridColumn_Qtde_Total.Visible = true;
            this.bandedGridColumn_Qtde_Total.Width = 90;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn5.Caption = "Peso Líquido";
            this.bandedGridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn5.FieldName = "Peso_Liquido_Total";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N2}")});
            this.bandedGridColumn5.Visible = true;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn6.Caption = "Peso Bruto";
            this.bandedGridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn6.FieldName = "Peso_Bruto_Total";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Bruto_Total", "{0:N2}")});
            this.bandedGridColumn6.Visible = true;
            // 
            // gridBand_Conferido
            // 
            this.gridBand_Conferido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Conferido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Conferido.Caption = "Conferido";
            this.gridBand_Conferido.Columns.Add(this.bandedGridColumn_Qtde_Conferida);
            this.gridBand_Conferido.Columns.Add(this.bandedGridColumn8);
            this.gridBand_Conferido.Columns.Add(this.bandedGridColumn9);
            this.gridBand_Conferido.Columns.Add(this.bandedGridColumn7);
            this.gridBand_Conferido.Columns.Add(this.bandedGridColumn4);
            this.gridBand_Conferido.Name = "gridBand_Conferido";
            this.gridBand_Conferido.VisibleIndex = 2;
            this.gridBand_Conferido.Width = 240;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn8.Caption = "Peso Líquido";
            this.bandedGridColumn8.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn8.FieldName = "Peso_Liquido_Conferido";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Conferido", "{0:N2}")});
            this.bandedGridColumn8.Visible = true;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn9.Caption = "Peso Bruto";
            this.bandedGridColumn9.DisplayFormat.FormatString = "{0:N2}";
            this.bandedGridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn9.FieldName = "Peso_Bruto_Conferido";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Bruto_Conferido", "{0:N2}")});
            this.bandedGridColumn9.Visible = true;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "roemi_quantidade";
            this.bandedGridColumn7.FieldName = "roemi_quantidade";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "Qtde_Conferida";
            this.bandedGridColumn4.FieldName = "Qtde_Conferida";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            // 
            // textEdit_Barras
            // 
            this.textEdit_Barras.EditValue = "";
            this.textEdit_Barras.Location = new System.Drawing.Point(195, 36);
            this.textEdit_Barras.Name = "textEdit_Barras";
            this.textEdit_Barras.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit_Barras.Properties.Appearance.Font = new System.Drawing.Font("Code 128", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.textEdit_Barras.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Barras.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Barras.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Barras.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Barras.Size = new System.Drawing.Size(722, 42);
            this.textEdit_Barras.StyleController = this.layoutControl1;
            this.textEdit_Barras.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulo,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(927, 551);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup_Titulo.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup_Titulo.CaptionImageOptions.Location = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup_Titulo.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Titulo.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Titulo.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Titulo.CustomizationFormText = "Leitura da Etiqueta - {0}";
            this.layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulo.Size = new System.Drawing.Size(917, 187);
            this.layoutControlGroup_Titulo.Text = "Leitura da Etiqueta - {0}";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Barras;
            this.layoutControlItem1.Location = new System.Drawing.Point(185, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(726, 46);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButton_Adicionar;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(95, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(95, 46);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkButton_Remover;
            this.layoutControlItem5.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(90, 46);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Mensagem;
            this.layoutControlItem6.Location = new System.Drawing.Point(115, 46);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 109);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(14, 109);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(796, 109);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.svgImageBox_Alerta;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(115, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(115, 4);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(115, 109);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 187);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(917, 354);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(911, 325);
            this.layoutControlGroup2.Text = "Consolidado por Produto";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Consolidado;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(911, 325);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(911, 325);
            this.layoutControlGroup3.Text = "Histórico de Leituras";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Historico;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(911, 325);
            this.layoutControlItem3.TextVisible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("highimportance", "image://svgimages/outlook inspired/highimportance.svg");
            this.svgImageCollection.Add("actions_checkcircled", "image://svgimages/icon builder/actions_checkcircled.svg");
            this.svgImageCollection.Add("ENTRADA", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.ENTRADA"))));
            this.svgImageCollection.Add("SAIDA", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.SAIDA"))));
            // 
            // uscRomaneio_Conferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscRomaneio_Conferencia";
            this.Size = new System.Drawing.Size(927, 551);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consolidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consolidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Barras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		/// <summary>
		/// Receives scanner input ending in Enter. The code sets its back colour by mode, so the
		/// designer's white is immediately replaced.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Barras;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraGrid.GridControl gridControl_Consolidado;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraGrid.GridControl gridControl_Historico;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consolidado;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Qtde_Total;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
		/// <summary>
		/// The target of all three consolidated format rules, which compare it against
		/// roemi_quantidade.
		/// </summary>
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Qtde_Conferida;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Item;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Conferir;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Conferido;
		/// <summary>
		/// Shares GroupIndex 0 with checkButton_Adicionar, so checking one unchecks the other.
		/// TabStop is off so that focus stays in the barcode flow.
		/// </summary>
		private DevExpress.XtraEditors.CheckButton checkButton_Remover;
		private DevExpress.XtraEditors.CheckButton checkButton_Adicionar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Mensagem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraEditors.SvgImageBox svgImageBox_Alerta;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		/// <summary>
		/// Keys read by the code: SAIDA and ENTRADA for the title, actions_checkcircled and
		/// highimportance for the alert icon.
		/// </summary>
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Operacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
	}
}
