namespace BriveVan.Producao.Manutencao_OP
{
	partial class frmOP_Apontamentos_Linha_Tempo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOP_Apontamentos_Linha_Tempo));
			this.ribbonControl_Linha_Tempo = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barCheckItem_Por_Operacao = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem_Por_Operador = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem_Por_Equipamento = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem_Expandir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Recolher = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Aproximar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Afastar = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem_Tempo_Padrao = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem_Avisos = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
			this.barStaticItem_Legenda = new DevExpress.XtraBars.BarStaticItem();
			this.ribbonPage_Linha_Tempo = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Visao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Estrutura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Escala = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Analise = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Imprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Legenda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ganttControl_Linha_Tempo = new DevExpress.XtraGantt.GanttControl();
			this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Inicio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Real = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Padrao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Linha_Tempo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl_Linha_Tempo)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl_Linha_Tempo
			// 
			this.ribbonControl_Linha_Tempo.AllowMinimizeRibbon = false;
			this.ribbonControl_Linha_Tempo.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Linha_Tempo.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Linha_Tempo.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Linha_Tempo.ExpandCollapseItem,
            this.barCheckItem_Por_Operacao,
            this.barCheckItem_Por_Operador,
            this.barCheckItem_Por_Equipamento,
            this.barButtonItem_Expandir,
            this.barButtonItem_Recolher,
            this.barButtonItem_Aproximar,
            this.barButtonItem_Afastar,
            this.barCheckItem_Tempo_Padrao,
            this.barButtonItem_Avisos,
            this.barButtonItem_Imprimir,
            this.barStaticItem_Legenda});
			this.ribbonControl_Linha_Tempo.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl_Linha_Tempo.MaxItemId = 12;
			this.ribbonControl_Linha_Tempo.Name = "ribbonControl_Linha_Tempo";
			this.ribbonControl_Linha_Tempo.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Linha_Tempo});
			this.ribbonControl_Linha_Tempo.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Linha_Tempo.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Linha_Tempo.ShowQatLocationSelector = false;
			this.ribbonControl_Linha_Tempo.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Linha_Tempo.Size = new System.Drawing.Size(1184, 57);
			this.ribbonControl_Linha_Tempo.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Linha_Tempo.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barCheckItem_Por_Operacao
			// 
			this.barCheckItem_Por_Operacao.Caption = "Por Operação";
			this.barCheckItem_Por_Operacao.Id = 1;
			this.barCheckItem_Por_Operacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Por_Operacao.ImageOptions.SvgImage")));
			this.barCheckItem_Por_Operacao.Name = "barCheckItem_Por_Operacao";
			// 
			// barCheckItem_Por_Operador
			// 
			this.barCheckItem_Por_Operador.Caption = "Por Operador";
			this.barCheckItem_Por_Operador.Id = 2;
			this.barCheckItem_Por_Operador.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Por_Operador.ImageOptions.SvgImage")));
			this.barCheckItem_Por_Operador.Name = "barCheckItem_Por_Operador";
			// 
			// barCheckItem_Por_Equipamento
			// 
			this.barCheckItem_Por_Equipamento.Caption = "Por Equipamento";
			this.barCheckItem_Por_Equipamento.Id = 3;
			this.barCheckItem_Por_Equipamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Por_Equipamento.ImageOptions.SvgImage")));
			this.barCheckItem_Por_Equipamento.Name = "barCheckItem_Por_Equipamento";
			// 
			// barButtonItem_Expandir
			// 
			this.barButtonItem_Expandir.Caption = "Expandir";
			this.barButtonItem_Expandir.Id = 4;
			this.barButtonItem_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Expandir.ImageOptions.SvgImage")));
			this.barButtonItem_Expandir.Name = "barButtonItem_Expandir";
			// 
			// barButtonItem_Recolher
			// 
			this.barButtonItem_Recolher.Caption = "Recolher";
			this.barButtonItem_Recolher.Id = 5;
			this.barButtonItem_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recolher.ImageOptions.SvgImage")));
			this.barButtonItem_Recolher.Name = "barButtonItem_Recolher";
			// 
			// barButtonItem_Aproximar
			// 
			this.barButtonItem_Aproximar.Caption = "Aproximar";
			this.barButtonItem_Aproximar.Id = 6;
			this.barButtonItem_Aproximar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aproximar.ImageOptions.SvgImage")));
			this.barButtonItem_Aproximar.Name = "barButtonItem_Aproximar";
			// 
			// barButtonItem_Afastar
			// 
			this.barButtonItem_Afastar.Caption = "Afastar";
			this.barButtonItem_Afastar.Id = 7;
			this.barButtonItem_Afastar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Afastar.ImageOptions.SvgImage")));
			this.barButtonItem_Afastar.Name = "barButtonItem_Afastar";
			// 
			// barCheckItem_Tempo_Padrao
			// 
			this.barCheckItem_Tempo_Padrao.Caption = "Tempo Padrão";
			this.barCheckItem_Tempo_Padrao.Checked = true;
			this.barCheckItem_Tempo_Padrao.Id = 8;
			this.barCheckItem_Tempo_Padrao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Tempo_Padrao.ImageOptions.SvgImage")));
			this.barCheckItem_Tempo_Padrao.Name = "barCheckItem_Tempo_Padrao";
			// 
			// barButtonItem_Avisos
			// 
			this.barButtonItem_Avisos.Caption = "Avisos do Coletor";
			this.barButtonItem_Avisos.Enabled = false;
			this.barButtonItem_Avisos.Id = 9;
			this.barButtonItem_Avisos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Avisos.ImageOptions.SvgImage")));
			this.barButtonItem_Avisos.Name = "barButtonItem_Avisos";
			// 
			// barButtonItem_Imprimir
			// 
			this.barButtonItem_Imprimir.Caption = "Imprimir";
			this.barButtonItem_Imprimir.Id = 10;
			this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
			this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
			// 
			// barStaticItem_Legenda
			// 
			this.barStaticItem_Legenda.Caption = "Amarelo: setup. Vermelho: retrabalho. Destaque: problema no coletor (duplo clique e" +
    "xplica). Barra fina: tempo padrão.";
			this.barStaticItem_Legenda.Id = 11;
			this.barStaticItem_Legenda.Name = "barStaticItem_Legenda";
			// 
			// ribbonPage_Linha_Tempo
			// 
			this.ribbonPage_Linha_Tempo.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Visao,
            this.ribbonPageGroup_Estrutura,
            this.ribbonPageGroup_Escala,
            this.ribbonPageGroup_Analise,
            this.ribbonPageGroup_Imprimir,
            this.ribbonPageGroup_Legenda});
			this.ribbonPage_Linha_Tempo.Name = "ribbonPage_Linha_Tempo";
			this.ribbonPage_Linha_Tempo.Text = "Linha do Tempo";
			// 
			// ribbonPageGroup_Visao
			// 
			this.ribbonPageGroup_Visao.ItemLinks.Add(this.barCheckItem_Por_Operacao);
			this.ribbonPageGroup_Visao.ItemLinks.Add(this.barCheckItem_Por_Operador);
			this.ribbonPageGroup_Visao.ItemLinks.Add(this.barCheckItem_Por_Equipamento);
			this.ribbonPageGroup_Visao.Name = "ribbonPageGroup_Visao";
			this.ribbonPageGroup_Visao.Text = "Visão";
			// 
			// ribbonPageGroup_Estrutura
			// 
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Expandir);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recolher);
			this.ribbonPageGroup_Estrutura.Name = "ribbonPageGroup_Estrutura";
			this.ribbonPageGroup_Estrutura.Text = "Estrutura";
			// 
			// ribbonPageGroup_Escala
			// 
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Aproximar);
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Afastar);
			this.ribbonPageGroup_Escala.Name = "ribbonPageGroup_Escala";
			this.ribbonPageGroup_Escala.Text = "Escala";
			// 
			// ribbonPageGroup_Analise
			// 
			this.ribbonPageGroup_Analise.ItemLinks.Add(this.barCheckItem_Tempo_Padrao);
			this.ribbonPageGroup_Analise.ItemLinks.Add(this.barButtonItem_Avisos);
			this.ribbonPageGroup_Analise.Name = "ribbonPageGroup_Analise";
			this.ribbonPageGroup_Analise.Text = "Análise";
			// 
			// ribbonPageGroup_Imprimir
			// 
			this.ribbonPageGroup_Imprimir.ItemLinks.Add(this.barButtonItem_Imprimir);
			this.ribbonPageGroup_Imprimir.Name = "ribbonPageGroup_Imprimir";
			this.ribbonPageGroup_Imprimir.Text = "Imprimir";
			// 
			// ribbonPageGroup_Legenda
			// 
			this.ribbonPageGroup_Legenda.ItemLinks.Add(this.barStaticItem_Legenda);
			this.ribbonPageGroup_Legenda.Name = "ribbonPageGroup_Legenda";
			this.ribbonPageGroup_Legenda.Text = "Legenda";
			// 
			// ganttControl_Linha_Tempo
			// 
			this.ganttControl_Linha_Tempo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ganttControl_Linha_Tempo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Descricao,
            this.treeListColumn_Inicio,
            this.treeListColumn_Fim,
            this.treeListColumn_Real,
            this.treeListColumn_Padrao});
			this.ganttControl_Linha_Tempo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ganttControl_Linha_Tempo.Location = new System.Drawing.Point(0, 57);
			this.ganttControl_Linha_Tempo.Name = "ganttControl_Linha_Tempo";
			this.ganttControl_Linha_Tempo.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Manual;
			this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.False;
			this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.False;
			this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.False;
			this.ganttControl_Linha_Tempo.OptionsView.AutoWidth = false;
			this.ganttControl_Linha_Tempo.Size = new System.Drawing.Size(1184, 504);
			this.ganttControl_Linha_Tempo.SplitterPosition = 640;
			this.ganttControl_Linha_Tempo.TabIndex = 1;
			this.ganttControl_Linha_Tempo.TreeListMappings.HierarchyColumn = this.treeListColumn_Descricao;
			// 
			// treeListColumn_Descricao
			// 
			this.treeListColumn_Descricao.Caption = "Operação / Apontamento";
			this.treeListColumn_Descricao.FieldName = "Texto";
			this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
			this.treeListColumn_Descricao.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Descricao.Visible = true;
			this.treeListColumn_Descricao.VisibleIndex = 0;
			this.treeListColumn_Descricao.Width = 330;
			// 
			// treeListColumn_Inicio
			// 
			this.treeListColumn_Inicio.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn_Inicio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn_Inicio.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn_Inicio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn_Inicio.Caption = "Início";
			this.treeListColumn_Inicio.FieldName = "Inicio";
			this.treeListColumn_Inicio.Format.FormatString = "dd/MM/yyyy HH:mm";
			this.treeListColumn_Inicio.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Inicio.Name = "treeListColumn_Inicio";
			this.treeListColumn_Inicio.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Inicio.Visible = true;
			this.treeListColumn_Inicio.VisibleIndex = 1;
			this.treeListColumn_Inicio.Width = 105;
			// 
			// treeListColumn_Fim
			// 
			this.treeListColumn_Fim.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn_Fim.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn_Fim.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn_Fim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn_Fim.Caption = "Fim";
			this.treeListColumn_Fim.FieldName = "Fim";
			this.treeListColumn_Fim.Format.FormatString = "dd/MM/yyyy HH:mm";
			this.treeListColumn_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Fim.Name = "treeListColumn_Fim";
			this.treeListColumn_Fim.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Fim.Visible = true;
			this.treeListColumn_Fim.VisibleIndex = 2;
			this.treeListColumn_Fim.Width = 105;
			// 
			// treeListColumn_Real
			// 
			this.treeListColumn_Real.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn_Real.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn_Real.Caption = "Real (min)";
			this.treeListColumn_Real.FieldName = "Minutos_Real";
			this.treeListColumn_Real.Format.FormatString = "{0:N0}";
			this.treeListColumn_Real.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn_Real.Name = "treeListColumn_Real";
			this.treeListColumn_Real.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Real.Visible = true;
			this.treeListColumn_Real.VisibleIndex = 3;
			this.treeListColumn_Real.Width = 70;
			// 
			// treeListColumn_Padrao
			// 
			this.treeListColumn_Padrao.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn_Padrao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn_Padrao.Caption = "Padrão (min)";
			this.treeListColumn_Padrao.FieldName = "Minutos_Padrao";
			this.treeListColumn_Padrao.Format.FormatString = "{0:N0}";
			this.treeListColumn_Padrao.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn_Padrao.Name = "treeListColumn_Padrao";
			this.treeListColumn_Padrao.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Padrao.Visible = true;
			this.treeListColumn_Padrao.VisibleIndex = 4;
			this.treeListColumn_Padrao.Width = 75;
			// 
			// frmOP_Apontamentos_Linha_Tempo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1184, 561);
			this.Controls.Add(this.ganttControl_Linha_Tempo);
			this.Controls.Add(this.ribbonControl_Linha_Tempo);
			this.Name = "frmOP_Apontamentos_Linha_Tempo";
			this.Text = "Linha do Tempo dos Apontamentos";
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Linha_Tempo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl_Linha_Tempo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Linha_Tempo;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Por_Operacao;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Por_Operador;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Por_Equipamento;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Expandir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Recolher;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Aproximar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Afastar;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Tempo_Padrao;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Avisos;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
		private DevExpress.XtraBars.BarStaticItem barStaticItem_Legenda;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Linha_Tempo;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Visao;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Estrutura;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Escala;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Analise;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Imprimir;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Legenda;
		private DevExpress.XtraGantt.GanttControl ganttControl_Linha_Tempo;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Inicio;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Fim;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Real;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Padrao;
	}
}
