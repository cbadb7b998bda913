namespace BriveVan.Consultas.GR.Vendas
{
    partial class uscGR_Vendas_Metas_Evolucao_Mensal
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            chartControl_Meta_Vendas = new DevExpress.XtraCharts.ChartControl();
            gridControl_Meta_Vendas = new DevExpress.XtraGrid.GridControl();
            gridView_Meta_Vendas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            splitContainerControl_Main = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)chartControl_Meta_Vendas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Meta_Vendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Meta_Vendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Main).BeginInit();
            splitContainerControl_Main.SuspendLayout();
            SuspendLayout();
            // 
            // chartControl_Meta_Vendas
            // 
            chartControl_Meta_Vendas.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            // 
            // 
            // 
            xyDiagram1.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            chartControl_Meta_Vendas.Diagram = xyDiagram1;
            chartControl_Meta_Vendas.Dock = System.Windows.Forms.DockStyle.Fill;
            chartControl_Meta_Vendas.Legend.Name = "Default Legend";
            chartControl_Meta_Vendas.Location = new System.Drawing.Point(0, 0);
            chartControl_Meta_Vendas.Name = "chartControl_Meta_Vendas";
            // 
            // 
            // 
            series1.Name = "Venda Mensal";
            sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(84, 141, 212);
            series1.View = sideBySideBarSeriesView1;
            series2.Name = "Venda Acumulada";
            sideBySideBarSeriesView2.Color = System.Drawing.Color.FromArgb(155, 187, 89);
            series2.View = sideBySideBarSeriesView2;
            series3.Name = "Meta Mensal";
            lineSeriesView1.Color = System.Drawing.Color.FromArgb(0, 112, 192);
            series3.View = lineSeriesView1;
            series4.Name = "Meta Acumulada";
            lineSeriesView2.Color = System.Drawing.Color.FromArgb(240, 0, 0);
            series4.View = lineSeriesView2;
            chartControl_Meta_Vendas.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2, series3, series4 };
            chartControl_Meta_Vendas.Size = new System.Drawing.Size(941, 277);
            chartControl_Meta_Vendas.TabIndex = 0;
            // 
            // gridControl_Meta_Vendas
            // 
            gridControl_Meta_Vendas.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Meta_Vendas.Location = new System.Drawing.Point(0, 0);
            gridControl_Meta_Vendas.MainView = gridView_Meta_Vendas;
            gridControl_Meta_Vendas.Name = "gridControl_Meta_Vendas";
            gridControl_Meta_Vendas.Size = new System.Drawing.Size(941, 149);
            gridControl_Meta_Vendas.TabIndex = 4;
            gridControl_Meta_Vendas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Meta_Vendas });
            // 
            // gridView_Meta_Vendas
            // 
            gridView_Meta_Vendas.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            gridView_Meta_Vendas.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView_Meta_Vendas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn23, gridColumn24, gridColumn25, gridColumn26, gridColumn27, gridColumn28, gridColumn29, gridColumn30, gridColumn31, gridColumn32, gridColumn33, gridColumn34, gridColumn35 });
            gridView_Meta_Vendas.GridControl = gridControl_Meta_Vendas;
            gridView_Meta_Vendas.Name = "gridView_Meta_Vendas";
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = "Item";
            gridColumn23.FieldName = "Item";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 0;
            gridColumn23.Width = 54;
            // 
            // gridColumn24
            // 
            gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn24.Caption = "Janeiro";
            gridColumn24.DisplayFormat.FormatString = "{0:N2}";
            gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn24.FieldName = "Janeiro";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.OptionsColumn.FixedWidth = true;
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 1;
            gridColumn24.Width = 83;
            // 
            // gridColumn25
            // 
            gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn25.Caption = "Fevereiro";
            gridColumn25.DisplayFormat.FormatString = "{0:N2}";
            gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn25.FieldName = "Fevereiro";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.OptionsColumn.FixedWidth = true;
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 2;
            gridColumn25.Width = 83;
            // 
            // gridColumn26
            // 
            gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn26.Caption = "Março";
            gridColumn26.DisplayFormat.FormatString = "{0:N2}";
            gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn26.FieldName = "Março";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.OptionsColumn.FixedWidth = true;
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 3;
            gridColumn26.Width = 83;
            // 
            // gridColumn27
            // 
            gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn27.Caption = "Abril";
            gridColumn27.DisplayFormat.FormatString = "{0:N2}";
            gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn27.FieldName = "Abril";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.OptionsColumn.FixedWidth = true;
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 4;
            gridColumn27.Width = 83;
            // 
            // gridColumn28
            // 
            gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn28.Caption = "Maio";
            gridColumn28.DisplayFormat.FormatString = "{0:N2}";
            gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn28.FieldName = "Maio";
            gridColumn28.Name = "gridColumn28";
            gridColumn28.OptionsColumn.FixedWidth = true;
            gridColumn28.Visible = true;
            gridColumn28.VisibleIndex = 5;
            gridColumn28.Width = 83;
            // 
            // gridColumn29
            // 
            gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn29.Caption = "Junho";
            gridColumn29.DisplayFormat.FormatString = "{0:N2}";
            gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn29.FieldName = "Junho";
            gridColumn29.Name = "gridColumn29";
            gridColumn29.OptionsColumn.FixedWidth = true;
            gridColumn29.Visible = true;
            gridColumn29.VisibleIndex = 6;
            gridColumn29.Width = 83;
            // 
            // gridColumn30
            // 
            gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn30.Caption = "Julho";
            gridColumn30.DisplayFormat.FormatString = "{0:N2}";
            gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn30.FieldName = "Julho";
            gridColumn30.Name = "gridColumn30";
            gridColumn30.OptionsColumn.FixedWidth = true;
            gridColumn30.Visible = true;
            gridColumn30.VisibleIndex = 7;
            gridColumn30.Width = 83;
            // 
            // gridColumn31
            // 
            gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn31.Caption = "Agosto";
            gridColumn31.DisplayFormat.FormatString = "{0:N2}";
            gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn31.FieldName = "Agosto";
            gridColumn31.Name = "gridColumn31";
            gridColumn31.OptionsColumn.FixedWidth = true;
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 8;
            gridColumn31.Width = 83;
            // 
            // gridColumn32
            // 
            gridColumn32.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn32.Caption = "Setembro";
            gridColumn32.DisplayFormat.FormatString = "{0:N2}";
            gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn32.FieldName = "Setembro";
            gridColumn32.Name = "gridColumn32";
            gridColumn32.OptionsColumn.FixedWidth = true;
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 9;
            gridColumn32.Width = 83;
            // 
            // gridColumn33
            // 
            gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn33.Caption = "Outubro";
            gridColumn33.DisplayFormat.FormatString = "{0:N2}";
            gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn33.FieldName = "Outubro";
            gridColumn33.Name = "gridColumn33";
            gridColumn33.OptionsColumn.FixedWidth = true;
            gridColumn33.Visible = true;
            gridColumn33.VisibleIndex = 10;
            gridColumn33.Width = 83;
            // 
            // gridColumn34
            // 
            gridColumn34.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn34.Caption = "Novembro";
            gridColumn34.DisplayFormat.FormatString = "{0:N2}";
            gridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn34.FieldName = "Novembro";
            gridColumn34.Name = "gridColumn34";
            gridColumn34.OptionsColumn.FixedWidth = true;
            gridColumn34.Visible = true;
            gridColumn34.VisibleIndex = 11;
            gridColumn34.Width = 83;
            // 
            // gridColumn35
            // 
            gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn35.Caption = "Dezembro";
            gridColumn35.DisplayFormat.FormatString = "{0:N2}";
            gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn35.FieldName = "Dezembro";
            gridColumn35.Name = "gridColumn35";
            gridColumn35.OptionsColumn.FixedWidth = true;
            gridColumn35.Visible = true;
            gridColumn35.VisibleIndex = 12;
            gridColumn35.Width = 83;
            // 
            // splitContainerControl_Main
            // 
            splitContainerControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl_Main.Horizontal = false;
            splitContainerControl_Main.Location = new System.Drawing.Point(0, 0);
            splitContainerControl_Main.Name = "splitContainerControl_Main";
            // 
            // splitContainerControl_Main.Panel1
            // 
            splitContainerControl_Main.Panel1.Controls.Add(gridControl_Meta_Vendas);
            splitContainerControl_Main.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Main.Panel2
            // 
            splitContainerControl_Main.Panel2.Controls.Add(chartControl_Meta_Vendas);
            splitContainerControl_Main.Panel2.Text = "Panel2";
            splitContainerControl_Main.Size = new System.Drawing.Size(941, 431);
            splitContainerControl_Main.SplitterPosition = 149;
            splitContainerControl_Main.TabIndex = 6;
            splitContainerControl_Main.Text = "splitContainerControl1";
            // 
            // uscGR_Vendas_Metas_Evolucao_Mensal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl_Main);
            Name = "uscGR_Vendas_Metas_Evolucao_Mensal";
            Size = new System.Drawing.Size(941, 431);
            Load += uscGR_Evolucao_Mensal_Load;
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series4).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Meta_Vendas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Meta_Vendas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Meta_Vendas).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Main).EndInit();
            splitContainerControl_Main.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraCharts.ChartControl chartControl_Meta_Vendas;
        private DevExpress.XtraGrid.GridControl gridControl_Meta_Vendas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Meta_Vendas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Main;
    }
}
