namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor_Resumo_Metas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Resumo_Metas));
            this.layoutControl_Metas = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Ano = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_Comparar = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Meta_Anual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Realizado_Ano = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Atingimento_Ano = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Diferenca_Ano = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Meta_Acumulada = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Realizado_Acumulado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Atingimento_Acumulado = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Meses = new DevExpress.XtraGrid.GridControl();
            this.gridView_Meses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Mes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Meta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Realizado_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atingimento_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Realizado_Faturamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atingimento_Faturamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Faturamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chartControl_Metas = new DevExpress.XtraCharts.ChartControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comparar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Meta_Anual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Realizado_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atingimento_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Diferenca_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Meta_Acumulada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Realizado_Acumulado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atingimento_Acumulado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Livre = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Grafico = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grafico = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Metas)).BeginInit();
            this.layoutControl_Metas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Comparar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Meta_Anual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Realizado_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atingimento_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Meta_Acumulada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Realizado_Acumulado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atingimento_Acumulado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Meses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Meses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Metas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meta_Anual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Realizado_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atingimento_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meta_Acumulada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Realizado_Acumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atingimento_Acumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Grafico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grafico)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Metas
            // 
            this.layoutControl_Metas.Controls.Add(this.comboBoxEdit_Ano);
            this.layoutControl_Metas.Controls.Add(this.radioGroup_Comparar);
            this.layoutControl_Metas.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Meta_Anual);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Realizado_Ano);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Atingimento_Ano);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Diferenca_Ano);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Meta_Acumulada);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Realizado_Acumulado);
            this.layoutControl_Metas.Controls.Add(this.textEdit_Atingimento_Acumulado);
            this.layoutControl_Metas.Controls.Add(this.gridControl_Meses);
            this.layoutControl_Metas.Controls.Add(this.chartControl_Metas);
            this.layoutControl_Metas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Metas.Location = new System.Drawing.Point(0, 30);
            this.layoutControl_Metas.Name = "layoutControl_Metas";
            this.layoutControl_Metas.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(485, 460, 650, 400);
            this.layoutControl_Metas.Root = this.Root;
            this.layoutControl_Metas.Size = new System.Drawing.Size(1100, 370);
            this.layoutControl_Metas.TabIndex = 0;
            this.layoutControl_Metas.Text = "layoutControl_Metas";
            // 
            // comboBoxEdit_Ano
            // 
            this.comboBoxEdit_Ano.Location = new System.Drawing.Point(2, 20);
            this.comboBoxEdit_Ano.Name = "comboBoxEdit_Ano";
            this.comboBoxEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ano.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Ano.Size = new System.Drawing.Size(94, 20);
            this.comboBoxEdit_Ano.StyleController = this.layoutControl_Metas;
            this.comboBoxEdit_Ano.TabIndex = 1;
            // 
            // radioGroup_Comparar
            // 
            this.radioGroup_Comparar.Location = new System.Drawing.Point(100, 20);
            this.radioGroup_Comparar.Name = "radioGroup_Comparar";
            this.radioGroup_Comparar.Properties.Columns = 2;
            this.radioGroup_Comparar.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Comparar.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FATURAMENTO", "Faturamento (notas)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("VENDAS", "Vendas (pedidos)")});
            this.radioGroup_Comparar.Size = new System.Drawing.Size(277, 24);
            this.radioGroup_Comparar.StyleController = this.layoutControl_Metas;
            this.radioGroup_Comparar.TabIndex = 2;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Appearance.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.labelControl_Aviso.Appearance.Options.UseBackColor = true;
            this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Aviso.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Aviso.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Aviso.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Aviso.ImageOptions.SvgImage")));
            this.labelControl_Aviso.Location = new System.Drawing.Point(391, 2);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(707, 42);
            this.labelControl_Aviso.StyleController = this.layoutControl_Metas;
            this.labelControl_Aviso.TabIndex = 3;
            this.labelControl_Aviso.Text = " ";
            // 
            // textEdit_Meta_Anual
            // 
            this.textEdit_Meta_Anual.Location = new System.Drawing.Point(2, 66);
            this.textEdit_Meta_Anual.Name = "textEdit_Meta_Anual";
            this.textEdit_Meta_Anual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Meta_Anual.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Meta_Anual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Meta_Anual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Meta_Anual.Properties.ReadOnly = true;
            this.textEdit_Meta_Anual.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Meta_Anual.StyleController = this.layoutControl_Metas;
            this.textEdit_Meta_Anual.TabIndex = 4;
            // 
            // textEdit_Realizado_Ano
            // 
            this.textEdit_Realizado_Ano.Location = new System.Drawing.Point(121, 66);
            this.textEdit_Realizado_Ano.Name = "textEdit_Realizado_Ano";
            this.textEdit_Realizado_Ano.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Realizado_Ano.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Realizado_Ano.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Realizado_Ano.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Realizado_Ano.Properties.ReadOnly = true;
            this.textEdit_Realizado_Ano.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Realizado_Ano.StyleController = this.layoutControl_Metas;
            this.textEdit_Realizado_Ano.TabIndex = 5;
            // 
            // textEdit_Atingimento_Ano
            // 
            this.textEdit_Atingimento_Ano.Location = new System.Drawing.Point(251, 66);
            this.textEdit_Atingimento_Ano.Name = "textEdit_Atingimento_Ano";
            this.textEdit_Atingimento_Ano.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Atingimento_Ano.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Atingimento_Ano.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Atingimento_Ano.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Atingimento_Ano.Properties.ReadOnly = true;
            this.textEdit_Atingimento_Ano.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Atingimento_Ano.StyleController = this.layoutControl_Metas;
            this.textEdit_Atingimento_Ano.TabIndex = 6;
            // 
            // textEdit_Diferenca_Ano
            // 
            this.textEdit_Diferenca_Ano.Location = new System.Drawing.Point(330, 66);
            this.textEdit_Diferenca_Ano.Name = "textEdit_Diferenca_Ano";
            this.textEdit_Diferenca_Ano.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Diferenca_Ano.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Diferenca_Ano.Properties.ReadOnly = true;
            this.textEdit_Diferenca_Ano.Size = new System.Drawing.Size(121, 20);
            this.textEdit_Diferenca_Ano.StyleController = this.layoutControl_Metas;
            this.textEdit_Diferenca_Ano.TabIndex = 7;
            // 
            // textEdit_Meta_Acumulada
            // 
            this.textEdit_Meta_Acumulada.Location = new System.Drawing.Point(455, 66);
            this.textEdit_Meta_Acumulada.Name = "textEdit_Meta_Acumulada";
            this.textEdit_Meta_Acumulada.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Meta_Acumulada.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Meta_Acumulada.Properties.ReadOnly = true;
            this.textEdit_Meta_Acumulada.Size = new System.Drawing.Size(103, 20);
            this.textEdit_Meta_Acumulada.StyleController = this.layoutControl_Metas;
            this.textEdit_Meta_Acumulada.TabIndex = 8;
            // 
            // textEdit_Realizado_Acumulado
            // 
            this.textEdit_Realizado_Acumulado.Location = new System.Drawing.Point(562, 66);
            this.textEdit_Realizado_Acumulado.Name = "textEdit_Realizado_Acumulado";
            this.textEdit_Realizado_Acumulado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Realizado_Acumulado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Realizado_Acumulado.Properties.ReadOnly = true;
            this.textEdit_Realizado_Acumulado.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Realizado_Acumulado.StyleController = this.layoutControl_Metas;
            this.textEdit_Realizado_Acumulado.TabIndex = 9;
            // 
            // textEdit_Atingimento_Acumulado
            // 
            this.textEdit_Atingimento_Acumulado.Location = new System.Drawing.Point(686, 66);
            this.textEdit_Atingimento_Acumulado.Name = "textEdit_Atingimento_Acumulado";
            this.textEdit_Atingimento_Acumulado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Atingimento_Acumulado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Atingimento_Acumulado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Atingimento_Acumulado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Atingimento_Acumulado.Properties.ReadOnly = true;
            this.textEdit_Atingimento_Acumulado.Size = new System.Drawing.Size(111, 20);
            this.textEdit_Atingimento_Acumulado.StyleController = this.layoutControl_Metas;
            this.textEdit_Atingimento_Acumulado.TabIndex = 10;
            // 
            // gridControl_Meses
            // 
            this.gridControl_Meses.Location = new System.Drawing.Point(5, 120);
            this.gridControl_Meses.MainView = this.gridView_Meses;
            this.gridControl_Meses.Name = "gridControl_Meses";
            this.gridControl_Meses.Size = new System.Drawing.Size(1090, 245);
            this.gridControl_Meses.TabIndex = 11;
            this.gridControl_Meses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Meses});
            // 
            // gridView_Meses
            // 
            this.gridView_Meses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Mes,
            this.gridColumn_Meta,
            this.gridColumn_Realizado_Pedidos,
            this.gridColumn_Atingimento_Pedidos,
            this.gridColumn_Diferenca_Pedidos,
            this.gridColumn_Realizado_Faturamento,
            this.gridColumn_Atingimento_Faturamento,
            this.gridColumn_Diferenca_Faturamento});
            this.gridView_Meses.GridControl = this.gridControl_Meses;
            this.gridView_Meses.Name = "gridView_Meses";
            this.gridView_Meses.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Mes
            // 
            this.gridColumn_Mes.Caption = "Mês";
            this.gridColumn_Mes.FieldName = "Col_Mes_Nome";
            this.gridColumn_Mes.Name = "gridColumn_Mes";
            this.gridColumn_Mes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Mes.Visible = true;
            this.gridColumn_Mes.VisibleIndex = 0;
            this.gridColumn_Mes.Width = 80;
            // 
            // gridColumn_Meta
            // 
            this.gridColumn_Meta.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Meta.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Meta.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Meta.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Meta.Caption = "Meta";
            this.gridColumn_Meta.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Meta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Meta.FieldName = "Col_Meta";
            this.gridColumn_Meta.Name = "gridColumn_Meta";
            this.gridColumn_Meta.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Meta", "{0:C2}")});
            this.gridColumn_Meta.Visible = true;
            this.gridColumn_Meta.VisibleIndex = 1;
            this.gridColumn_Meta.Width = 120;
            // 
            // gridColumn_Realizado_Pedidos
            // 
            this.gridColumn_Realizado_Pedidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Realizado_Pedidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Realizado_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Realizado_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Realizado_Pedidos.Caption = "Realizado em Pedidos";
            this.gridColumn_Realizado_Pedidos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Realizado_Pedidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Realizado_Pedidos.FieldName = "Col_Realizado_Pedidos";
            this.gridColumn_Realizado_Pedidos.Name = "gridColumn_Realizado_Pedidos";
            this.gridColumn_Realizado_Pedidos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Realizado_Pedidos", "{0:C2}")});
            this.gridColumn_Realizado_Pedidos.Width = 160;
            // 
            // gridColumn_Atingimento_Pedidos
            // 
            this.gridColumn_Atingimento_Pedidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Atingimento_Pedidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atingimento_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atingimento_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atingimento_Pedidos.Caption = "Atingimento";
            this.gridColumn_Atingimento_Pedidos.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Atingimento_Pedidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Atingimento_Pedidos.FieldName = "Col_Atingimento_Pedidos";
            this.gridColumn_Atingimento_Pedidos.Name = "gridColumn_Atingimento_Pedidos";
            this.gridColumn_Atingimento_Pedidos.Width = 100;
            // 
            // gridColumn_Diferenca_Pedidos
            // 
            this.gridColumn_Diferenca_Pedidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Pedidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Pedidos.Caption = "Diferença";
            this.gridColumn_Diferenca_Pedidos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Diferenca_Pedidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Pedidos.FieldName = "Col_Diferenca_Pedidos";
            this.gridColumn_Diferenca_Pedidos.Name = "gridColumn_Diferenca_Pedidos";
            this.gridColumn_Diferenca_Pedidos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Diferenca_Pedidos", "{0:C2}")});
            this.gridColumn_Diferenca_Pedidos.Width = 120;
            // 
            // gridColumn_Realizado_Faturamento
            // 
            this.gridColumn_Realizado_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Realizado_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Realizado_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Realizado_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Realizado_Faturamento.Caption = "Realizado em Faturamento";
            this.gridColumn_Realizado_Faturamento.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Realizado_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Realizado_Faturamento.FieldName = "Col_Realizado_Faturamento";
            this.gridColumn_Realizado_Faturamento.Name = "gridColumn_Realizado_Faturamento";
            this.gridColumn_Realizado_Faturamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Realizado_Faturamento", "{0:C2}")});
            this.gridColumn_Realizado_Faturamento.Visible = true;
            this.gridColumn_Realizado_Faturamento.VisibleIndex = 2;
            this.gridColumn_Realizado_Faturamento.Width = 160;
            // 
            // gridColumn_Atingimento_Faturamento
            // 
            this.gridColumn_Atingimento_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Atingimento_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atingimento_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atingimento_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atingimento_Faturamento.Caption = "Atingimento";
            this.gridColumn_Atingimento_Faturamento.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Atingimento_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Atingimento_Faturamento.FieldName = "Col_Atingimento_Faturamento";
            this.gridColumn_Atingimento_Faturamento.Name = "gridColumn_Atingimento_Faturamento";
            this.gridColumn_Atingimento_Faturamento.Visible = true;
            this.gridColumn_Atingimento_Faturamento.VisibleIndex = 3;
            this.gridColumn_Atingimento_Faturamento.Width = 100;
            // 
            // gridColumn_Diferenca_Faturamento
            // 
            this.gridColumn_Diferenca_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Faturamento.Caption = "Diferença";
            this.gridColumn_Diferenca_Faturamento.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Diferenca_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Faturamento.FieldName = "Col_Diferenca_Faturamento";
            this.gridColumn_Diferenca_Faturamento.Name = "gridColumn_Diferenca_Faturamento";
            this.gridColumn_Diferenca_Faturamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Diferenca_Faturamento", "{0:C2}")});
            this.gridColumn_Diferenca_Faturamento.Visible = true;
            this.gridColumn_Diferenca_Faturamento.VisibleIndex = 4;
            this.gridColumn_Diferenca_Faturamento.Width = 120;
            // 
            // chartControl_Metas
            // 
            this.chartControl_Metas.Legend.Name = "Default Legend";
            this.chartControl_Metas.Location = new System.Drawing.Point(5, 120);
            this.chartControl_Metas.Name = "chartControl_Metas";
            this.chartControl_Metas.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Metas.Size = new System.Drawing.Size(1090, 245);
            this.chartControl_Metas.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Ano,
            this.layoutControlItem_Comparar,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Meta_Anual,
            this.layoutControlItem_Realizado_Ano,
            this.layoutControlItem_Atingimento_Ano,
            this.layoutControlItem_Diferenca_Ano,
            this.emptySpaceItem_Livre,
            this.emptySpaceItem1,
            this.tabbedControlGroup1,
            this.layoutControlItem_Meta_Acumulada,
            this.layoutControlItem_Realizado_Acumulado,
            this.layoutControlItem_Atingimento_Acumulado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 370);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Ano
            // 
            this.layoutControlItem_Ano.Control = this.comboBoxEdit_Ano;
            this.layoutControlItem_Ano.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ano.MaxSize = new System.Drawing.Size(98, 0);
            this.layoutControlItem_Ano.MinSize = new System.Drawing.Size(98, 42);
            this.layoutControlItem_Ano.Name = "layoutControlItem_Ano";
            this.layoutControlItem_Ano.Size = new System.Drawing.Size(98, 46);
            this.layoutControlItem_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ano.Text = "Exercício:";
            this.layoutControlItem_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ano.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ano.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comparar
            // 
            this.layoutControlItem_Comparar.Control = this.radioGroup_Comparar;
            this.layoutControlItem_Comparar.Location = new System.Drawing.Point(98, 0);
            this.layoutControlItem_Comparar.MaxSize = new System.Drawing.Size(281, 46);
            this.layoutControlItem_Comparar.MinSize = new System.Drawing.Size(281, 46);
            this.layoutControlItem_Comparar.Name = "layoutControlItem_Comparar";
            this.layoutControlItem_Comparar.Size = new System.Drawing.Size(281, 46);
            this.layoutControlItem_Comparar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Comparar.Text = "Comparar com:";
            this.layoutControlItem_Comparar.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comparar.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Comparar.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItem_Comparar.TextToControlDistance = 5;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(389, 0);
            this.layoutControlItem_Aviso.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem_Aviso.MinSize = new System.Drawing.Size(104, 46);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(711, 46);
            this.layoutControlItem_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso.TextVisible = false;
            this.layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_Meta_Anual
            // 
            this.layoutControlItem_Meta_Anual.Control = this.textEdit_Meta_Anual;
            this.layoutControlItem_Meta_Anual.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Meta_Anual.MaxSize = new System.Drawing.Size(119, 46);
            this.layoutControlItem_Meta_Anual.MinSize = new System.Drawing.Size(119, 46);
            this.layoutControlItem_Meta_Anual.Name = "layoutControlItem_Meta_Anual";
            this.layoutControlItem_Meta_Anual.Size = new System.Drawing.Size(119, 46);
            this.layoutControlItem_Meta_Anual.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Meta_Anual.Text = "Meta do exercício:";
            this.layoutControlItem_Meta_Anual.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Meta_Anual.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Meta_Anual.TextSize = new System.Drawing.Size(88, 13);
            this.layoutControlItem_Meta_Anual.TextToControlDistance = 5;
            // 
            // layoutControlItem_Realizado_Ano
            // 
            this.layoutControlItem_Realizado_Ano.Control = this.textEdit_Realizado_Ano;
            this.layoutControlItem_Realizado_Ano.Location = new System.Drawing.Point(119, 46);
            this.layoutControlItem_Realizado_Ano.MaxSize = new System.Drawing.Size(130, 0);
            this.layoutControlItem_Realizado_Ano.MinSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Realizado_Ano.Name = "layoutControlItem_Realizado_Ano";
            this.layoutControlItem_Realizado_Ano.Size = new System.Drawing.Size(130, 46);
            this.layoutControlItem_Realizado_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Realizado_Ano.Text = "Realizado no exercício:";
            this.layoutControlItem_Realizado_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Realizado_Ano.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Realizado_Ano.TextSize = new System.Drawing.Size(110, 13);
            this.layoutControlItem_Realizado_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Atingimento_Ano
            // 
            this.layoutControlItem_Atingimento_Ano.Control = this.textEdit_Atingimento_Ano;
            this.layoutControlItem_Atingimento_Ano.Location = new System.Drawing.Point(249, 46);
            this.layoutControlItem_Atingimento_Ano.MaxSize = new System.Drawing.Size(79, 0);
            this.layoutControlItem_Atingimento_Ano.MinSize = new System.Drawing.Size(79, 42);
            this.layoutControlItem_Atingimento_Ano.Name = "layoutControlItem_Atingimento_Ano";
            this.layoutControlItem_Atingimento_Ano.Size = new System.Drawing.Size(79, 46);
            this.layoutControlItem_Atingimento_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Atingimento_Ano.Text = "Atingimento:";
            this.layoutControlItem_Atingimento_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Atingimento_Ano.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Atingimento_Ano.TextSize = new System.Drawing.Size(61, 13);
            this.layoutControlItem_Atingimento_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Diferenca_Ano
            // 
            this.layoutControlItem_Diferenca_Ano.Control = this.textEdit_Diferenca_Ano;
            this.layoutControlItem_Diferenca_Ano.Location = new System.Drawing.Point(328, 46);
            this.layoutControlItem_Diferenca_Ano.MaxSize = new System.Drawing.Size(125, 0);
            this.layoutControlItem_Diferenca_Ano.MinSize = new System.Drawing.Size(125, 42);
            this.layoutControlItem_Diferenca_Ano.Name = "layoutControlItem_Diferenca_Ano";
            this.layoutControlItem_Diferenca_Ano.Size = new System.Drawing.Size(125, 46);
            this.layoutControlItem_Diferenca_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Diferenca_Ano.Text = "Diferença:";
            this.layoutControlItem_Diferenca_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Diferenca_Ano.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Diferenca_Ano.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Diferenca_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Meta_Acumulada
            // 
            this.layoutControlItem_Meta_Acumulada.Control = this.textEdit_Meta_Acumulada;
            this.layoutControlItem_Meta_Acumulada.Location = new System.Drawing.Point(453, 46);
            this.layoutControlItem_Meta_Acumulada.MaxSize = new System.Drawing.Size(107, 0);
            this.layoutControlItem_Meta_Acumulada.MinSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem_Meta_Acumulada.Name = "layoutControlItem_Meta_Acumulada";
            this.layoutControlItem_Meta_Acumulada.Size = new System.Drawing.Size(107, 46);
            this.layoutControlItem_Meta_Acumulada.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Meta_Acumulada.Text = "Meta até o mês:";
            this.layoutControlItem_Meta_Acumulada.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Meta_Acumulada.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Meta_Acumulada.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Meta_Acumulada.TextToControlDistance = 5;
            // 
            // layoutControlItem_Realizado_Acumulado
            // 
            this.layoutControlItem_Realizado_Acumulado.Control = this.textEdit_Realizado_Acumulado;
            this.layoutControlItem_Realizado_Acumulado.Location = new System.Drawing.Point(560, 46);
            this.layoutControlItem_Realizado_Acumulado.MaxSize = new System.Drawing.Size(124, 0);
            this.layoutControlItem_Realizado_Acumulado.MinSize = new System.Drawing.Size(124, 42);
            this.layoutControlItem_Realizado_Acumulado.Name = "layoutControlItem_Realizado_Acumulado";
            this.layoutControlItem_Realizado_Acumulado.Size = new System.Drawing.Size(124, 46);
            this.layoutControlItem_Realizado_Acumulado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Realizado_Acumulado.Text = "Realizado até o mês:";
            this.layoutControlItem_Realizado_Acumulado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Realizado_Acumulado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Realizado_Acumulado.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem_Realizado_Acumulado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Atingimento_Acumulado
            // 
            this.layoutControlItem_Atingimento_Acumulado.Control = this.textEdit_Atingimento_Acumulado;
            this.layoutControlItem_Atingimento_Acumulado.Location = new System.Drawing.Point(684, 46);
            this.layoutControlItem_Atingimento_Acumulado.MaxSize = new System.Drawing.Size(115, 0);
            this.layoutControlItem_Atingimento_Acumulado.MinSize = new System.Drawing.Size(115, 42);
            this.layoutControlItem_Atingimento_Acumulado.Name = "layoutControlItem_Atingimento_Acumulado";
            this.layoutControlItem_Atingimento_Acumulado.Size = new System.Drawing.Size(115, 46);
            this.layoutControlItem_Atingimento_Acumulado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Atingimento_Acumulado.Text = "Atingimento até o mês:";
            this.layoutControlItem_Atingimento_Acumulado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Atingimento_Acumulado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Atingimento_Acumulado.TextSize = new System.Drawing.Size(111, 13);
            this.layoutControlItem_Atingimento_Acumulado.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Livre
            // 
            this.emptySpaceItem_Livre.Location = new System.Drawing.Point(799, 46);
            this.emptySpaceItem_Livre.Name = "emptySpaceItem_Livre";
            this.emptySpaceItem_Livre.Size = new System.Drawing.Size(301, 46);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(379, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 46);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 92);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1100, 278);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup_Grafico});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grid});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1094, 249);
            this.layoutControlGroup1.Text = "Listagem";
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Meses;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(1094, 249);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // layoutControlGroup_Grafico
            // 
            this.layoutControlGroup_Grafico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grafico});
            this.layoutControlGroup_Grafico.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Grafico.Name = "layoutControlGroup_Grafico";
            this.layoutControlGroup_Grafico.Size = new System.Drawing.Size(1094, 249);
            this.layoutControlGroup_Grafico.Text = "Gráfico";
            // 
            // layoutControlItem_Grafico
            // 
            this.layoutControlItem_Grafico.Control = this.chartControl_Metas;
            this.layoutControlItem_Grafico.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grafico.Name = "layoutControlItem_Grafico";
            this.layoutControlItem_Grafico.Size = new System.Drawing.Size(1094, 249);
            this.layoutControlItem_Grafico.TextVisible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(1100, 30);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // uscInfo_Vendedor_Resumo_Metas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Metas);
            this.Controls.Add(this.labelControl2);
            this.Name = "uscInfo_Vendedor_Resumo_Metas";
            this.Size = new System.Drawing.Size(1100, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Metas)).EndInit();
            this.layoutControl_Metas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Comparar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Meta_Anual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Realizado_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atingimento_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Meta_Acumulada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Realizado_Acumulado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atingimento_Acumulado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Meses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Meses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Metas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meta_Anual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Realizado_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atingimento_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meta_Acumulada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Realizado_Acumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atingimento_Acumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Grafico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grafico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Metas;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ano;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Comparar;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraEditors.TextEdit textEdit_Meta_Anual;
        private DevExpress.XtraEditors.TextEdit textEdit_Realizado_Ano;
        private DevExpress.XtraEditors.TextEdit textEdit_Atingimento_Ano;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenca_Ano;
        private DevExpress.XtraEditors.TextEdit textEdit_Meta_Acumulada;
        private DevExpress.XtraEditors.TextEdit textEdit_Realizado_Acumulado;
        private DevExpress.XtraEditors.TextEdit textEdit_Atingimento_Acumulado;
        private DevExpress.XtraGrid.GridControl gridControl_Meses;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Meses;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Meta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Realizado_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atingimento_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Realizado_Faturamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atingimento_Faturamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Faturamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comparar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Meta_Anual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Realizado_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atingimento_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Diferenca_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Meta_Acumulada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Realizado_Acumulado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atingimento_Acumulado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Livre;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Grafico;
        private DevExpress.XtraCharts.ChartControl chartControl_Metas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grafico;
    }
}
