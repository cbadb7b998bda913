namespace BriveVan.Consultas._DashBoards.Faturamento
{
    partial class uscWidget_Faturamento_Curva_ABC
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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Consulta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoOpcoesGridView_Consulta = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.progressPanel_Progresso_Detalhe = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gridControl_Detalhes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome_Detalhe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl_Grafico = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.chartControl_02 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Grafico_02_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Grafico_02_Top_N = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Imprimir_Grafico_02 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.chartControl_01 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Imprimir_Grafico_01 = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel_Progresso = new DevExpress.XtraWaitForm.ProgressPanel();
            this.backgroundWorker_Consulta = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Detalhe = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grafico)).BeginInit();
            this.xtraTabControl_Grafico.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Grafico_02_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Grafico_02_Top_N.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(900, 450);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(894, 422);
            this.xtraTabPage1.Text = "Consulta";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Consulta);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.progressPanel_Progresso_Detalhe);
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl_Detalhes);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(894, 422);
            this.splitContainerControl1.SplitterPosition = 277;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(894, 241);
            this.gridControl_Consulta.TabIndex = 0;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn_Nome,
            this.gridColumn_Quantidade,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn16,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn15});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.Editable = false;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            this.gridView_Consulta.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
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
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade", "SUM={0:0.##}")});
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Total";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Total";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 101;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "%Faturamento";
            this.gridColumn4.DisplayFormat.FormatString = "{0:#0.##}%";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Percentual_Faturamento";
            this.gridColumn4.Name = "gridColumn4";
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
            this.gridColumn16.Caption = "Posição";
            this.gridColumn16.FieldName = "Posicao";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 4;
            this.gridColumn16.Width = 58;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Total Acumulado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Valor_Acumulado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "%Acumulado";
            this.gridColumn6.DisplayFormat.FormatString = "{0:#0.##}%";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Percentual_Acumulado";
            this.gridColumn6.Name = "gridColumn6";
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
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 85;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Chave";
            this.gridColumn15.FieldName = "chave";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Consulta);
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Consulta);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(894, 36);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Consulta:";
            // 
            // comboBoxEdit_Consulta
            // 
            this.comboBoxEdit_Consulta.Location = new System.Drawing.Point(57, 8);
            this.comboBoxEdit_Consulta.Name = "comboBoxEdit_Consulta";
            this.comboBoxEdit_Consulta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Consulta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Consulta.Size = new System.Drawing.Size(461, 20);
            this.comboBoxEdit_Consulta.TabIndex = 1;
            // 
            // evranoOpcoesGridView_Consulta
            // 
            this.evranoOpcoesGridView_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Consulta.Location = new System.Drawing.Point(888, 2);
            this.evranoOpcoesGridView_Consulta.Name = "evranoOpcoesGridView_Consulta";
            this.evranoOpcoesGridView_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Consulta.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Consulta.TabIndex = 0;
            this.evranoOpcoesGridView_Consulta.CALTARIX_TreeList_Controlado = null;
            // 
            // progressPanel_Progresso_Detalhe
            // 
            this.progressPanel_Progresso_Detalhe.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Progresso_Detalhe.Appearance.Options.UseBackColor = true;
            this.progressPanel_Progresso_Detalhe.BarAnimationElementThickness = 2;
            this.progressPanel_Progresso_Detalhe.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Progresso_Detalhe.Location = new System.Drawing.Point(22, 32);
            this.progressPanel_Progresso_Detalhe.Name = "progressPanel_Progresso_Detalhe";
            this.progressPanel_Progresso_Detalhe.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Progresso_Detalhe.TabIndex = 3;
            this.progressPanel_Progresso_Detalhe.Text = "progressPanel1";
            this.progressPanel_Progresso_Detalhe.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // gridControl_Detalhes
            // 
            this.gridControl_Detalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Detalhes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Detalhes.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhes.Name = "gridControl_Detalhes";
            this.gridControl_Detalhes.Size = new System.Drawing.Size(894, 140);
            this.gridControl_Detalhes.TabIndex = 0;
            this.gridControl_Detalhes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhe});
            // 
            // gridView_Detalhe
            // 
            this.gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn_Nome_Detalhe,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.gridView_Detalhe.GridControl = this.gridControl_Detalhes;
            this.gridView_Detalhe.Name = "gridView_Detalhe";
            this.gridView_Detalhe.OptionsBehavior.Editable = false;
            this.gridView_Detalhe.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Filial";
            this.gridColumn8.FieldName = "Filial";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 125;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "Documento";
            this.gridColumn9.FieldName = "fiou_docu_numb";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 97;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Emissão";
            this.gridColumn10.FieldName = "fiou_date";
            this.gridColumn10.GroupFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn10.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn_Nome_Detalhe
            // 
            this.gridColumn_Nome_Detalhe.Caption = "#Nome";
            this.gridColumn_Nome_Detalhe.FieldName = "Nome";
            this.gridColumn_Nome_Detalhe.Name = "gridColumn_Nome_Detalhe";
            this.gridColumn_Nome_Detalhe.Visible = true;
            this.gridColumn_Nome_Detalhe.VisibleIndex = 3;
            this.gridColumn_Nome_Detalhe.Width = 265;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Total";
            this.gridColumn12.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "Total_Produto";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Width = 110;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Qtde Itens";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Qtde_Itens";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 5;
            this.gridColumn13.Width = 87;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Qtde Volumes";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Qtde_Volumes";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 6;
            this.gridColumn14.Width = 92;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.xtraTabControl_Grafico);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(894, 422);
            this.xtraTabPage2.Text = "Gráfico";
            // 
            // xtraTabControl_Grafico
            // 
            this.xtraTabControl_Grafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Grafico.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl_Grafico.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Grafico.Name = "xtraTabControl_Grafico";
            this.xtraTabControl_Grafico.PaintStyleName = "PropertyView";
            this.xtraTabControl_Grafico.SelectedTabPage = this.xtraTabPage4;
            this.xtraTabControl_Grafico.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl_Grafico.Size = new System.Drawing.Size(894, 422);
            this.xtraTabControl_Grafico.TabIndex = 3;
            this.xtraTabControl_Grafico.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage4,
            this.xtraTabPage3});
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.chartControl_02);
            this.xtraTabPage4.Controls.Add(this.panelControl3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(892, 401);
            this.xtraTabPage4.Text = "Pizza por Ranking Geral";
            // 
            // chartControl_02
            // 
            this.chartControl_02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_02.Legend.Name = "Default Legend";
            this.chartControl_02.Location = new System.Drawing.Point(0, 31);
            this.chartControl_02.Name = "chartControl_02";
            this.chartControl_02.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_02.SeriesTemplate.TopNOptions.Count = 2;
            this.chartControl_02.Size = new System.Drawing.Size(892, 370);
            this.chartControl_02.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.radioGroup_Grafico_02_Tipo);
            this.panelControl3.Controls.Add(this.radioGroup_Grafico_02_Top_N);
            this.panelControl3.Controls.Add(this.simpleButton_Imprimir_Grafico_02);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(892, 31);
            this.panelControl3.TabIndex = 3;
            // 
            // radioGroup_Grafico_02_Tipo
            // 
            this.radioGroup_Grafico_02_Tipo.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Grafico_02_Tipo.Location = new System.Drawing.Point(304, 2);
            this.radioGroup_Grafico_02_Tipo.Name = "radioGroup_Grafico_02_Tipo";
            this.radioGroup_Grafico_02_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pizza 3D"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pizza"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Donut 3D"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Donut")});
            this.radioGroup_Grafico_02_Tipo.Size = new System.Drawing.Size(295, 27);
            this.radioGroup_Grafico_02_Tipo.TabIndex = 5;
            // 
            // radioGroup_Grafico_02_Top_N
            // 
            this.radioGroup_Grafico_02_Top_N.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Grafico_02_Top_N.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Grafico_02_Top_N.Name = "radioGroup_Grafico_02_Top_N";
            this.radioGroup_Grafico_02_Top_N.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top 5"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top10"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top 15"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top 20"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos")});
            this.radioGroup_Grafico_02_Top_N.Size = new System.Drawing.Size(302, 27);
            this.radioGroup_Grafico_02_Top_N.TabIndex = 3;
            // 
            // simpleButton_Imprimir_Grafico_02
            // 
            this.simpleButton_Imprimir_Grafico_02.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Imprimir_Grafico_02.Location = new System.Drawing.Point(815, 2);
            this.simpleButton_Imprimir_Grafico_02.Name = "simpleButton_Imprimir_Grafico_02";
            this.simpleButton_Imprimir_Grafico_02.Size = new System.Drawing.Size(75, 27);
            this.simpleButton_Imprimir_Grafico_02.TabIndex = 2;
            this.simpleButton_Imprimir_Grafico_02.Text = "Imprimir";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.chartControl_01);
            this.xtraTabPage3.Controls.Add(this.panelControl2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(892, 401);
            this.xtraTabPage3.Text = "Barras por Curva ABC";
            // 
            // chartControl_01
            // 
            this.chartControl_01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_01.Legend.Name = "Default Legend";
            this.chartControl_01.Location = new System.Drawing.Point(0, 31);
            this.chartControl_01.Name = "chartControl_01";
            this.chartControl_01.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_01.Size = new System.Drawing.Size(892, 370);
            this.chartControl_01.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleButton_Imprimir_Grafico_01);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(892, 31);
            this.panelControl2.TabIndex = 2;
            // 
            // simpleButton_Imprimir_Grafico_01
            // 
            this.simpleButton_Imprimir_Grafico_01.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Imprimir_Grafico_01.Location = new System.Drawing.Point(815, 2);
            this.simpleButton_Imprimir_Grafico_01.Name = "simpleButton_Imprimir_Grafico_01";
            this.simpleButton_Imprimir_Grafico_01.Size = new System.Drawing.Size(75, 27);
            this.simpleButton_Imprimir_Grafico_01.TabIndex = 2;
            this.simpleButton_Imprimir_Grafico_01.Text = "Imprimir";
            // 
            // progressPanel_Progresso
            // 
            this.progressPanel_Progresso.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Progresso.Appearance.Options.UseBackColor = true;
            this.progressPanel_Progresso.BarAnimationElementThickness = 2;
            this.progressPanel_Progresso.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Progresso.Location = new System.Drawing.Point(708, -36);
            this.progressPanel_Progresso.Name = "progressPanel_Progresso";
            this.progressPanel_Progresso.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Progresso.TabIndex = 2;
            this.progressPanel_Progresso.Text = "progressPanel1";
            this.progressPanel_Progresso.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // uscWidget_Faturamento_Curva_ABC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel_Progresso);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "uscWidget_Faturamento_Curva_ABC";
            this.Size = new System.Drawing.Size(900, 450);
            this.Load += new System.EventHandler(this.uscWidget_Faturamento_Curva_ABC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grafico)).EndInit();
            this.xtraTabControl_Grafico.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Grafico_02_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Grafico_02_Top_N.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Consulta;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Progresso;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraCharts.ChartControl chartControl_01;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_Grafico_01;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Grafico;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraCharts.ChartControl chartControl_02;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Consulta;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Progresso_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_Grafico_02;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Grafico_02_Top_N;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Grafico_02_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
    }
}
