namespace BriveVan.Financeiro.Fluxo_Caixa
{
    partial class frmFluxo_Caixa_Centro_Custo_Detalhe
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl_Arvore = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Contas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Chave = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Classificacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Valor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Percentual = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Tipo_No = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Centro_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Apropriado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Grafico = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl_Graficos = new DevExpress.XtraEditors.SplitContainerControl();
            this.chartControl_Rosca = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Rosca_Topo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Rosca_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            this.chartControl_Pareto = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Pareto_Topo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Pareto_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel1)).BeginInit();
            this.splitContainerControl_Arvore.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel2)).BeginInit();
            this.splitContainerControl_Arvore.Panel2.SuspendLayout();
            this.splitContainerControl_Arvore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grafico)).BeginInit();
            this.panelControl_Grafico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel1)).BeginInit();
            this.splitContainerControl_Graficos.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel2)).BeginInit();
            this.splitContainerControl_Graficos.Panel2.SuspendLayout();
            this.splitContainerControl_Graficos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Rosca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rosca_Topo)).BeginInit();
            this.panelControl_Rosca_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Pareto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pareto_Topo)).BeginInit();
            this.panelControl_Pareto_Topo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_Topo.Controls.Add(this.labelControl_Titulo);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(1200, 96);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Left;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(0, 62);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 1;
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.AllowHtmlString = true;
            this.labelControl_Titulo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Titulo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Titulo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Titulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Titulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Titulo.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.labelControl_Titulo.Size = new System.Drawing.Size(1200, 62);
            this.labelControl_Titulo.TabIndex = 0;
            this.labelControl_Titulo.Text = "Título";
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 96);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.splitContainerControl_Arvore);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.panelControl_Grafico);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1200, 604);
            this.splitContainerControl_Principal.SplitterPosition = 430;
            this.splitContainerControl_Principal.TabIndex = 1;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Arvore
            // 
            this.splitContainerControl_Arvore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Arvore.Horizontal = false;
            this.splitContainerControl_Arvore.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Arvore.Name = "splitContainerControl_Arvore";
            this.splitContainerControl_Arvore.Panel1.Controls.Add(this.treeList_Contas);
            this.splitContainerControl_Arvore.Panel1.Text = "Panel1";
            this.splitContainerControl_Arvore.Panel2.Controls.Add(this.gridControl_Titulos);
            this.splitContainerControl_Arvore.Panel2.Text = "Panel2";
            this.splitContainerControl_Arvore.Size = new System.Drawing.Size(430, 604);
            this.splitContainerControl_Arvore.SplitterPosition = 330;
            this.splitContainerControl_Arvore.TabIndex = 0;
            this.splitContainerControl_Arvore.Text = "splitContainerControl_Arvore";
            // 
            // treeList_Contas
            // 
            this.treeList_Contas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Chave,
            this.treeListColumn_Descricao,
            this.treeListColumn_Classificacao,
            this.treeListColumn_Valor,
            this.treeListColumn_Percentual,
            this.treeListColumn_Tipo_No});
            this.treeList_Contas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Contas.Location = new System.Drawing.Point(0, 0);
            this.treeList_Contas.Name = "treeList_Contas";
            this.treeList_Contas.Size = new System.Drawing.Size(430, 330);
            this.treeList_Contas.TabIndex = 0;
            // 
            // treeListColumn_Chave
            // 
            this.treeListColumn_Chave.Caption = "Chave";
            this.treeListColumn_Chave.FieldName = "Chave";
            this.treeListColumn_Chave.Name = "treeListColumn_Chave";
            this.treeListColumn_Chave.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Descricao
            // 
            this.treeListColumn_Descricao.Caption = "Plano de Contas";
            this.treeListColumn_Descricao.FieldName = "Descricao";
            this.treeListColumn_Descricao.MinWidth = 160;
            this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
            this.treeListColumn_Descricao.Visible = true;
            this.treeListColumn_Descricao.VisibleIndex = 0;
            this.treeListColumn_Descricao.Width = 320;
            // 
            // treeListColumn_Classificacao
            // 
            this.treeListColumn_Classificacao.Caption = "Classificação";
            this.treeListColumn_Classificacao.FieldName = "Classificacao";
            this.treeListColumn_Classificacao.MinWidth = 70;
            this.treeListColumn_Classificacao.Name = "treeListColumn_Classificacao";
            this.treeListColumn_Classificacao.Visible = true;
            this.treeListColumn_Classificacao.VisibleIndex = 1;
            this.treeListColumn_Classificacao.Width = 100;
            // 
            // treeListColumn_Valor
            // 
            this.treeListColumn_Valor.Caption = "Valor";
            this.treeListColumn_Valor.FieldName = "Valor";
            this.treeListColumn_Valor.MinWidth = 90;
            this.treeListColumn_Valor.Name = "treeListColumn_Valor";
            this.treeListColumn_Valor.Visible = true;
            this.treeListColumn_Valor.VisibleIndex = 2;
            this.treeListColumn_Valor.Width = 120;
            // 
            // treeListColumn_Percentual
            // 
            this.treeListColumn_Percentual.Caption = "%";
            this.treeListColumn_Percentual.FieldName = "Percentual";
            this.treeListColumn_Percentual.MinWidth = 60;
            this.treeListColumn_Percentual.Name = "treeListColumn_Percentual";
            this.treeListColumn_Percentual.Visible = true;
            this.treeListColumn_Percentual.VisibleIndex = 3;
            this.treeListColumn_Percentual.Width = 70;
            // 
            // treeListColumn_Tipo_No
            // 
            this.treeListColumn_Tipo_No.Caption = "Tipo";
            this.treeListColumn_Tipo_No.FieldName = "Tipo_No";
            this.treeListColumn_Tipo_No.Name = "treeListColumn_Tipo_No";
            this.treeListColumn_Tipo_No.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(430, 264);
            this.gridControl_Titulos.TabIndex = 0;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Data,
            this.gridColumn_Documento,
            this.gridColumn_Fornecedor,
            this.gridColumn_Conta,
            this.gridColumn_Centro_Custo,
            this.gridColumn_Percentual,
            this.gridColumn_Valor_Fluxo,
            this.gridColumn_Valor_Apropriado,
            this.gridColumn_Observacoes});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.AllowEdit = false;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Documento", "{0:N0} linhas")});
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 2;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 3;
            this.gridColumn_Fornecedor.Width = 180;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Plano de Contas";
            this.gridColumn_Conta.FieldName = "Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.OptionsColumn.AllowEdit = false;
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 4;
            this.gridColumn_Conta.Width = 180;
            // 
            // gridColumn_Centro_Custo
            // 
            this.gridColumn_Centro_Custo.Caption = "Centro de Custo";
            this.gridColumn_Centro_Custo.FieldName = "Centro_Custo";
            this.gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            this.gridColumn_Centro_Custo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Centro_Custo.Visible = true;
            this.gridColumn_Centro_Custo.VisibleIndex = 5;
            this.gridColumn_Centro_Custo.Width = 160;
            // 
            // gridColumn_Percentual
            // 
            this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Percentual.Caption = "% Rateio";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "Percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.OptionsColumn.AllowEdit = false;
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 6;
            this.gridColumn_Percentual.Width = 70;
            // 
            // gridColumn_Valor_Fluxo
            // 
            this.gridColumn_Valor_Fluxo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Fluxo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Fluxo.Caption = "Valor no Fluxo";
            this.gridColumn_Valor_Fluxo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Fluxo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Fluxo.FieldName = "Valor_Fluxo";
            this.gridColumn_Valor_Fluxo.Name = "gridColumn_Valor_Fluxo";
            this.gridColumn_Valor_Fluxo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Fluxo.Visible = true;
            this.gridColumn_Valor_Fluxo.VisibleIndex = 7;
            this.gridColumn_Valor_Fluxo.Width = 105;
            // 
            // gridColumn_Valor_Apropriado
            // 
            this.gridColumn_Valor_Apropriado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Apropriado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Apropriado.Caption = "Valor Apropriado";
            this.gridColumn_Valor_Apropriado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Apropriado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Apropriado.FieldName = "Valor_Apropriado";
            this.gridColumn_Valor_Apropriado.Name = "gridColumn_Valor_Apropriado";
            this.gridColumn_Valor_Apropriado.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Apropriado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Apropriado", "{0:N2}")});
            this.gridColumn_Valor_Apropriado.Visible = true;
            this.gridColumn_Valor_Apropriado.VisibleIndex = 8;
            this.gridColumn_Valor_Apropriado.Width = 115;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 9;
            this.gridColumn_Observacoes.Width = 250;
            // 
            // panelControl_Grafico
            // 
            this.panelControl_Grafico.Controls.Add(this.splitContainerControl_Graficos);
            this.panelControl_Grafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Grafico.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Grafico.Name = "panelControl_Grafico";
            this.panelControl_Grafico.Size = new System.Drawing.Size(760, 604);
            this.panelControl_Grafico.TabIndex = 0;
            // 
            // splitContainerControl_Graficos
            // 
            this.splitContainerControl_Graficos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Graficos.Horizontal = false;
            this.splitContainerControl_Graficos.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl_Graficos.Name = "splitContainerControl_Graficos";
            this.splitContainerControl_Graficos.Panel1.Controls.Add(this.chartControl_Rosca);
            this.splitContainerControl_Graficos.Panel1.Controls.Add(this.panelControl_Rosca_Topo);
            this.splitContainerControl_Graficos.Panel1.Text = "Panel1";
            this.splitContainerControl_Graficos.Panel2.Controls.Add(this.chartControl_Pareto);
            this.splitContainerControl_Graficos.Panel2.Controls.Add(this.panelControl_Pareto_Topo);
            this.splitContainerControl_Graficos.Panel2.Text = "Panel2";
            this.splitContainerControl_Graficos.Size = new System.Drawing.Size(756, 600);
            this.splitContainerControl_Graficos.SplitterPosition = 300;
            this.splitContainerControl_Graficos.TabIndex = 0;
            this.splitContainerControl_Graficos.Text = "splitContainerControl_Graficos";
            // 
            // chartControl_Rosca
            // 
            this.chartControl_Rosca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Rosca.Legend.Name = "Default Legend";
            this.chartControl_Rosca.Location = new System.Drawing.Point(0, 26);
            this.chartControl_Rosca.Name = "chartControl_Rosca";
            this.chartControl_Rosca.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Rosca.Size = new System.Drawing.Size(756, 274);
            this.chartControl_Rosca.TabIndex = 1;
            // 
            // panelControl_Rosca_Topo
            // 
            this.panelControl_Rosca_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rosca_Topo.Controls.Add(this.simpleButton_Rosca_Tela_Cheia);
            this.panelControl_Rosca_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Rosca_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Rosca_Topo.Name = "panelControl_Rosca_Topo";
            this.panelControl_Rosca_Topo.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Rosca_Topo.Size = new System.Drawing.Size(756, 26);
            this.panelControl_Rosca_Topo.TabIndex = 0;
            // 
            // simpleButton_Rosca_Tela_Cheia
            // 
            this.simpleButton_Rosca_Tela_Cheia.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Rosca_Tela_Cheia.Location = new System.Drawing.Point(584, 2);
            this.simpleButton_Rosca_Tela_Cheia.Name = "simpleButton_Rosca_Tela_Cheia";
            this.simpleButton_Rosca_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            this.simpleButton_Rosca_Tela_Cheia.TabIndex = 0;
            this.simpleButton_Rosca_Tela_Cheia.Text = "Exibir em Tela Cheia";
            this.simpleButton_Rosca_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            // 
            // chartControl_Pareto
            // 
            this.chartControl_Pareto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Pareto.Legend.Name = "Default Legend";
            this.chartControl_Pareto.Location = new System.Drawing.Point(0, 26);
            this.chartControl_Pareto.Name = "chartControl_Pareto";
            this.chartControl_Pareto.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Pareto.Size = new System.Drawing.Size(756, 264);
            this.chartControl_Pareto.TabIndex = 1;
            // 
            // panelControl_Pareto_Topo
            // 
            this.panelControl_Pareto_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Pareto_Topo.Controls.Add(this.simpleButton_Pareto_Tela_Cheia);
            this.panelControl_Pareto_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Pareto_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Pareto_Topo.Name = "panelControl_Pareto_Topo";
            this.panelControl_Pareto_Topo.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Pareto_Topo.Size = new System.Drawing.Size(756, 26);
            this.panelControl_Pareto_Topo.TabIndex = 0;
            // 
            // simpleButton_Pareto_Tela_Cheia
            // 
            this.simpleButton_Pareto_Tela_Cheia.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Pareto_Tela_Cheia.Location = new System.Drawing.Point(584, 2);
            this.simpleButton_Pareto_Tela_Cheia.Name = "simpleButton_Pareto_Tela_Cheia";
            this.simpleButton_Pareto_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            this.simpleButton_Pareto_Tela_Cheia.TabIndex = 0;
            this.simpleButton_Pareto_Tela_Cheia.Text = "Exibir em Tela Cheia";
            this.simpleButton_Pareto_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            // 
            // frmFluxo_Caixa_Centro_Custo_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "frmFluxo_Caixa_Centro_Custo_Detalhe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalhamento do Centro de Custo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel1)).EndInit();
            this.splitContainerControl_Arvore.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel2)).EndInit();
            this.splitContainerControl_Arvore.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore)).EndInit();
            this.splitContainerControl_Arvore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grafico)).EndInit();
            this.panelControl_Grafico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel1)).EndInit();
            this.splitContainerControl_Graficos.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel2)).EndInit();
            this.splitContainerControl_Graficos.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos)).EndInit();
            this.splitContainerControl_Graficos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Rosca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rosca_Topo)).EndInit();
            this.panelControl_Rosca_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Pareto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pareto_Topo)).EndInit();
            this.panelControl_Pareto_Topo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Arvore;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Centro_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Apropriado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraTreeList.TreeList treeList_Contas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Chave;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Classificacao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Valor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Percentual;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Tipo_No;
        private DevExpress.XtraEditors.PanelControl panelControl_Grafico;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Graficos;
        private DevExpress.XtraEditors.PanelControl panelControl_Rosca_Topo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Rosca_Tela_Cheia;
        private DevExpress.XtraCharts.ChartControl chartControl_Rosca;
        private DevExpress.XtraEditors.PanelControl panelControl_Pareto_Topo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Pareto_Tela_Cheia;
        private DevExpress.XtraCharts.ChartControl chartControl_Pareto;
    }
}
