namespace BriveVan.Consultas.GR
{
    partial class uscGR_Visitas_Metas_Reunioes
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.chartControl_Meta_Reunioes = new DevExpress.XtraCharts.ChartControl();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_Meta_Reunioes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_Meta_Reunioes = new DevExpress.XtraGrid.GridControl();
            this.splitContainerControl_Main = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Meta_Reunioes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Meta_Reunioes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Meta_Reunioes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).BeginInit();
            this.splitContainerControl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartControl_Meta_Reunioes
            // 
            this.chartControl_Meta_Reunioes.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            xyDiagram1.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl_Meta_Reunioes.Diagram = xyDiagram1;
            this.chartControl_Meta_Reunioes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Meta_Reunioes.Legend.Name = "Default Legend";
            this.chartControl_Meta_Reunioes.Location = new System.Drawing.Point(0, 0);
            this.chartControl_Meta_Reunioes.Name = "chartControl_Meta_Reunioes";
            series1.Name = "Reuniões Efetuadas";
            sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(155, 187, 89);
            series1.View = sideBySideBarSeriesView1;
            series2.Name = "Efetuadas Acumulado";
            sideBySideBarSeriesView2.Color = System.Drawing.Color.FromArgb(0, 112, 192);
            series2.View = sideBySideBarSeriesView2;
            series3.Name = "Meta Mensal";
            lineSeriesView1.Color = System.Drawing.Color.FromArgb(0, 112, 192);
            series3.View = lineSeriesView1;
            series4.Name = "Meta Acumulado";
            series4.View = lineSeriesView2;
            this.chartControl_Meta_Reunioes.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4};
            this.chartControl_Meta_Reunioes.Size = new System.Drawing.Size(941, 232);
            this.chartControl_Meta_Reunioes.TabIndex = 1;
            // 
            // gridColumn35
            // 
            this.gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn35.Caption = "Dezembro";
            this.gridColumn35.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn35.FieldName = "Dezembro";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.FixedWidth = true;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 12;
            this.gridColumn35.Width = 82;
            // 
            // gridColumn34
            // 
            this.gridColumn34.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn34.Caption = "Novembro";
            this.gridColumn34.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn34.FieldName = "Novembro";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.FixedWidth = true;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 11;
            this.gridColumn34.Width = 82;
            // 
            // gridColumn33
            // 
            this.gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn33.Caption = "Outubro";
            this.gridColumn33.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn33.FieldName = "Outubro";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.OptionsColumn.FixedWidth = true;
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 10;
            this.gridColumn33.Width = 82;
            // 
            // gridColumn32
            // 
            this.gridColumn32.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn32.Caption = "Setembro";
            this.gridColumn32.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.FieldName = "Setembro";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.FixedWidth = true;
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 9;
            this.gridColumn32.Width = 82;
            // 
            // gridColumn31
            // 
            this.gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn31.Caption = "Agosto";
            this.gridColumn31.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn31.FieldName = "Agosto";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.FixedWidth = true;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 8;
            this.gridColumn31.Width = 82;
            // 
            // gridColumn30
            // 
            this.gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn30.Caption = "Julho";
            this.gridColumn30.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn30.FieldName = "Julho";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 7;
            this.gridColumn30.Width = 82;
            // 
            // gridColumn29
            // 
            this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn29.Caption = "Junho";
            this.gridColumn29.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn29.FieldName = "Junho";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.FixedWidth = true;
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 6;
            this.gridColumn29.Width = 82;
            // 
            // gridColumn28
            // 
            this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn28.Caption = "Maio";
            this.gridColumn28.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "Maio";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 5;
            this.gridColumn28.Width = 82;
            // 
            // gridColumn27
            // 
            this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn27.Caption = "Abril";
            this.gridColumn27.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn27.FieldName = "Abril";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 4;
            this.gridColumn27.Width = 82;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.Caption = "Março";
            this.gridColumn26.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "Março";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 3;
            this.gridColumn26.Width = 82;
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn25.Caption = "Fevereiro";
            this.gridColumn25.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "Fevereiro";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 2;
            this.gridColumn25.Width = 82;
            // 
            // gridColumn24
            // 
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn24.Caption = "Janeiro";
            this.gridColumn24.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "Janeiro";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 1;
            this.gridColumn24.Width = 82;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Item";
            this.gridColumn23.FieldName = "Item";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 0;
            this.gridColumn23.Width = 20;
            // 
            // gridView_Meta_Reunioes
            // 
            this.gridView_Meta_Reunioes.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.gridView_Meta_Reunioes.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView_Meta_Reunioes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35});
            this.gridView_Meta_Reunioes.GridControl = this.gridControl_Meta_Reunioes;
            this.gridView_Meta_Reunioes.Name = "gridView_Meta_Reunioes";
            // 
            // gridControl_Meta_Reunioes
            // 
            this.gridControl_Meta_Reunioes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Meta_Reunioes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Meta_Reunioes.MainView = this.gridView_Meta_Reunioes;
            this.gridControl_Meta_Reunioes.Name = "gridControl_Meta_Reunioes";
            this.gridControl_Meta_Reunioes.Size = new System.Drawing.Size(941, 194);
            this.gridControl_Meta_Reunioes.TabIndex = 5;
            this.gridControl_Meta_Reunioes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Meta_Reunioes});
            // 
            // splitContainerControl_Main
            // 
            this.splitContainerControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Main.Horizontal = false;
            this.splitContainerControl_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Main.Name = "splitContainerControl_Main";
            this.splitContainerControl_Main.Panel1.Controls.Add(this.gridControl_Meta_Reunioes);
            this.splitContainerControl_Main.Panel1.Text = "Panel1";
            this.splitContainerControl_Main.Panel2.Controls.Add(this.chartControl_Meta_Reunioes);
            this.splitContainerControl_Main.Panel2.Text = "Panel2";
            this.splitContainerControl_Main.Size = new System.Drawing.Size(941, 431);
            this.splitContainerControl_Main.SplitterPosition = 194;
            this.splitContainerControl_Main.TabIndex = 1;
            this.splitContainerControl_Main.Text = "splitContainerControl1";
            // 
            // uscGR_Visitas_Metas_Reunioes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Main);
            this.Name = "uscGR_Visitas_Metas_Reunioes";
            this.Size = new System.Drawing.Size(941, 431);
            this.Load += new System.EventHandler(this.uscGR_Visitas_Metas_Reunioes_Load);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Meta_Reunioes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Meta_Reunioes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Meta_Reunioes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).EndInit();
            this.splitContainerControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartControl_Meta_Reunioes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Meta_Reunioes;
        private DevExpress.XtraGrid.GridControl gridControl_Meta_Reunioes;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Main;
    }
}
