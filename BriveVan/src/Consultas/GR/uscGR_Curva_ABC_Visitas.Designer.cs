namespace BriveVan.Consultas.GR
{
    partial class uscGR_Curva_ABC_Visitas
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

        private void InitializeComponent()
        {
            this.splitContainerControl_Curva_ABC = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Curva_ABC = new DevExpress.XtraGrid.GridControl();
            this.gridView_Curva_ABC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.labelControl_ABC = new DevExpress.XtraEditors.LabelControl();
            this.rangeTrackBarControl_ABC = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.splitContainerControl_Chart = new DevExpress.XtraEditors.SplitContainerControl();
            this.chartControl_01 = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_02 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Chart_Formato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Chart_Top = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Curva_ABC)).BeginInit();
            this.splitContainerControl_Curva_ABC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Curva_ABC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Curva_ABC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Chart)).BeginInit();
            this.splitContainerControl_Chart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Formato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Top.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Curva_ABC
            // 
            this.splitContainerControl_Curva_ABC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Curva_ABC.Horizontal = false;
            this.splitContainerControl_Curva_ABC.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Curva_ABC.Name = "splitContainerControl_Curva_ABC";
            this.splitContainerControl_Curva_ABC.Panel1.Controls.Add(this.gridControl_Curva_ABC);
            this.splitContainerControl_Curva_ABC.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl_Curva_ABC.Panel1.Text = "Panel1";
            this.splitContainerControl_Curva_ABC.Panel2.Controls.Add(this.splitContainerControl_Chart);
            this.splitContainerControl_Curva_ABC.Panel2.Text = "Panel2";
            this.splitContainerControl_Curva_ABC.Size = new System.Drawing.Size(936, 495);
            this.splitContainerControl_Curva_ABC.SplitterPosition = 199;
            this.splitContainerControl_Curva_ABC.TabIndex = 0;
            this.splitContainerControl_Curva_ABC.Text = "splitContainerControl1";
            // 
            // gridControl_Curva_ABC
            // 
            this.gridControl_Curva_ABC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Curva_ABC.Location = new System.Drawing.Point(0, 34);
            this.gridControl_Curva_ABC.MainView = this.gridView_Curva_ABC;
            this.gridControl_Curva_ABC.Name = "gridControl_Curva_ABC";
            this.gridControl_Curva_ABC.Size = new System.Drawing.Size(936, 165);
            this.gridControl_Curva_ABC.TabIndex = 1;
            this.gridControl_Curva_ABC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Curva_ABC});
            // 
            // gridView_Curva_ABC
            // 
            this.gridView_Curva_ABC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn_Nome,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn16,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Curva_ABC.GridControl = this.gridControl_Curva_ABC;
            this.gridView_Curva_ABC.Name = "gridView_Curva_ABC";
            this.gridView_Curva_ABC.OptionsBehavior.Editable = false;
            this.gridView_Curva_ABC.OptionsCustomization.AllowSort = false;
            this.gridView_Curva_ABC.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Curva_ABC.OptionsView.ShowFooter = true;
            this.gridView_Curva_ABC.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 63;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "#Nome";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 290;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Ocorrências";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Ocorrencias";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 101;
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
            this.gridColumn4.VisibleIndex = 3;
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
            this.gridColumn16.VisibleIndex = 4;
            this.gridColumn16.Width = 58;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Ocorrencias Acumulado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Ocorrencias_Acumulado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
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
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Curva ABC";
            this.gridColumn7.FieldName = "Curva_ABC";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 85;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl1.Controls.Add(this.labelControl_ABC);
            this.panelControl1.Controls.Add(this.rangeTrackBarControl_ABC);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(936, 34);
            this.panelControl1.TabIndex = 2;
            // 
            // caltarixOpcoesGridView
            // 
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
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(826, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(108, 32);
            this.caltarixOpcoesGridView.TabIndex = 3;
            // 
            // labelControl_ABC
            // 
            this.labelControl_ABC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_ABC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_ABC.Appearance.Options.UseFont = true;
            this.labelControl_ABC.Location = new System.Drawing.Point(581, 12);
            this.labelControl_ABC.Name = "labelControl_ABC";
            this.labelControl_ABC.Size = new System.Drawing.Size(235, 13);
            this.labelControl_ABC.TabIndex = 2;
            this.labelControl_ABC.Text = "Faixa ABC: A = 20% | B = 30% | C = 50%";
            // 
            // rangeTrackBarControl_ABC
            // 
            this.rangeTrackBarControl_ABC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeTrackBarControl_ABC.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(20, 50);
            this.rangeTrackBarControl_ABC.Location = new System.Drawing.Point(0, 0);
            this.rangeTrackBarControl_ABC.Name = "rangeTrackBarControl_ABC";
            this.rangeTrackBarControl_ABC.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.rangeTrackBarControl_ABC.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rangeTrackBarControl_ABC.Properties.Maximum = 100;
            this.rangeTrackBarControl_ABC.Properties.ShowLabels = true;
            this.rangeTrackBarControl_ABC.Properties.ShowValueToolTip = true;
            this.rangeTrackBarControl_ABC.Size = new System.Drawing.Size(575, 45);
            this.rangeTrackBarControl_ABC.TabIndex = 1;
            this.rangeTrackBarControl_ABC.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(20, 50);
            // 
            // splitContainerControl_Chart
            // 
            this.splitContainerControl_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Chart.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Chart.Name = "splitContainerControl_Chart";
            this.splitContainerControl_Chart.Panel1.Controls.Add(this.chartControl_01);
            this.splitContainerControl_Chart.Panel1.Text = "Panel1";
            this.splitContainerControl_Chart.Panel2.Controls.Add(this.chartControl_02);
            this.splitContainerControl_Chart.Panel2.Controls.Add(this.panelControl3);
            this.splitContainerControl_Chart.Panel2.Text = "Panel2";
            this.splitContainerControl_Chart.Size = new System.Drawing.Size(936, 286);
            this.splitContainerControl_Chart.SplitterPosition = 512;
            this.splitContainerControl_Chart.TabIndex = 0;
            this.splitContainerControl_Chart.Text = "splitContainerControl1";
            // 
            // chartControl_01
            // 
            this.chartControl_01.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chartControl_01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_01.Legend.Name = "Default Legend";
            this.chartControl_01.Location = new System.Drawing.Point(0, 0);
            this.chartControl_01.Name = "chartControl_01";
            this.chartControl_01.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_01.Size = new System.Drawing.Size(512, 286);
            this.chartControl_01.TabIndex = 1;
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
            this.chartControl_02.Size = new System.Drawing.Size(414, 255);
            this.chartControl_02.TabIndex = 5;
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
            this.panelControl3.Size = new System.Drawing.Size(414, 31);
            this.panelControl3.TabIndex = 4;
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
            // uscGR_Curva_ABC_Visitas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Curva_ABC);
            this.Name = "uscGR_Curva_ABC_Visitas";
            this.Size = new System.Drawing.Size(936, 495);
            this.Load += new System.EventHandler(this.uscGR_Vendas_Curva_ABC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Curva_ABC)).EndInit();
            this.splitContainerControl_Curva_ABC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Curva_ABC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Curva_ABC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl_ABC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Chart)).EndInit();
            this.splitContainerControl_Chart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Formato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Chart_Top.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Curva_ABC;
        private DevExpress.XtraGrid.GridControl gridControl_Curva_ABC;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Curva_ABC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Chart;
        private DevExpress.XtraCharts.ChartControl chartControl_01;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Chart_Formato;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Chart_Top;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_ABC;
        private DevExpress.XtraEditors.RangeTrackBarControl rangeTrackBarControl_ABC;
        private DevExpress.XtraCharts.ChartControl chartControl_02;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
    }
}
