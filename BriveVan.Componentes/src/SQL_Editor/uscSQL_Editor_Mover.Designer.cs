namespace BriveVan.Componentes.SQL_Editor
{
	partial class uscSQL_Editor_Mover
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Mover));
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Pasta = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem_Mover_Dados = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem_Mover_Log = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem_Mover = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Bases = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Execucao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.labelControl_Servidor = new DevExpress.XtraEditors.LabelControl();
			this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Pasta_Destino = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Espaco = new DevExpress.XtraEditors.LabelControl();
			this.gridControl_Bases = new DevExpress.XtraGrid.GridControl();
			this.gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Estado = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tamanho_MB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Dados_MB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Log_MB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_A_Mover_MB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ultima_Gravacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pastas_Atuais = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Mensagem_Execucao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Servidor = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Pasta_Destino = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Espaco = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Bases = new DevExpress.XtraLayout.LayoutControlItem();
			this.xtraFolderBrowserDialog_Destino = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Destino.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servidor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Destino)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Espaco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bases)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl
			// 
			this.ribbonControl.AllowMinimizeRibbon = false;
			this.ribbonControl.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			// 
			// 
			// 
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Pasta,
            this.barCheckItem_Mover_Dados,
            this.barCheckItem_Mover_Log,
            this.barButtonItem_Mover,
            this.barButtonItem_Cancelar});
			this.ribbonControl.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl.MaxItemId = 7;
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
			this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl.ShowQatLocationSelector = false;
			this.ribbonControl.ShowToolbarCustomizeItem = false;
			this.ribbonControl.Size = new System.Drawing.Size(900, 57);
			this.ribbonControl.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Atualizar
			// 
			this.barButtonItem_Atualizar.Caption = "Atualizar Bases";
			this.barButtonItem_Atualizar.Id = 1;
			this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
			this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
			// 
			// barButtonItem_Pasta
			// 
			this.barButtonItem_Pasta.Caption = "Escolher Pasta de Destino";
			this.barButtonItem_Pasta.Id = 2;
			this.barButtonItem_Pasta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Pasta.ImageOptions.SvgImage")));
			this.barButtonItem_Pasta.Name = "barButtonItem_Pasta";
			// 
			// barCheckItem_Mover_Dados
			// 
			this.barCheckItem_Mover_Dados.BindableChecked = true;
			this.barCheckItem_Mover_Dados.Caption = "Mover Dados";
			this.barCheckItem_Mover_Dados.Checked = true;
			this.barCheckItem_Mover_Dados.Id = 3;
			this.barCheckItem_Mover_Dados.Name = "barCheckItem_Mover_Dados";
			// 
			// barCheckItem_Mover_Log
			// 
			this.barCheckItem_Mover_Log.BindableChecked = true;
			this.barCheckItem_Mover_Log.Caption = "Mover Log";
			this.barCheckItem_Mover_Log.Checked = true;
			this.barCheckItem_Mover_Log.Id = 4;
			this.barCheckItem_Mover_Log.Name = "barCheckItem_Mover_Log";
			// 
			// barButtonItem_Mover
			// 
			this.barButtonItem_Mover.Caption = "Mover Marcadas";
			this.barButtonItem_Mover.Id = 5;
			this.barButtonItem_Mover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover.ImageOptions.SvgImage")));
			this.barButtonItem_Mover.Name = "barButtonItem_Mover";
			// 
			// barButtonItem_Cancelar
			// 
			this.barButtonItem_Cancelar.Caption = "Cancelar";
			this.barButtonItem_Cancelar.Enabled = false;
			this.barButtonItem_Cancelar.Id = 6;
			this.barButtonItem_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage")));
			this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Bases,
            this.ribbonPageGroup_Execucao});
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonPageGroup_Bases
			// 
			this.ribbonPageGroup_Bases.ItemLinks.Add(this.barButtonItem_Atualizar);
			this.ribbonPageGroup_Bases.ItemLinks.Add(this.barButtonItem_Pasta, true);
			this.ribbonPageGroup_Bases.Name = "ribbonPageGroup_Bases";
			this.ribbonPageGroup_Bases.Text = "Bases";
			// 
			// ribbonPageGroup_Execucao
			// 
			this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barCheckItem_Mover_Dados);
			this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barCheckItem_Mover_Log);
			this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Mover, true);
			this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Cancelar);
			this.ribbonPageGroup_Execucao.Name = "ribbonPageGroup_Execucao";
			this.ribbonPageGroup_Execucao.Text = "Execução";
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.labelControl_Servidor);
			this.layoutControl_Principal.Controls.Add(this.labelControl_Resumo);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Pasta_Destino);
			this.layoutControl_Principal.Controls.Add(this.labelControl_Espaco);
			this.layoutControl_Principal.Controls.Add(this.gridControl_Bases);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 57);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(900, 443);
			this.layoutControl_Principal.TabIndex = 1;
			this.layoutControl_Principal.Text = "layoutControl_Principal";
			// 
			// labelControl_Servidor
			// 
			this.labelControl_Servidor.AutoEllipsis = true;
			this.labelControl_Servidor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl_Servidor.Location = new System.Drawing.Point(4, 4);
			this.labelControl_Servidor.Name = "labelControl_Servidor";
			this.labelControl_Servidor.Size = new System.Drawing.Size(444, 13);
			this.labelControl_Servidor.StyleController = this.layoutControl_Principal;
			this.labelControl_Servidor.TabIndex = 2;
			this.labelControl_Servidor.Text = "Servidor";
			// 
			// labelControl_Resumo
			// 
			this.labelControl_Resumo.AutoEllipsis = true;
			this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl_Resumo.Location = new System.Drawing.Point(452, 4);
			this.labelControl_Resumo.Name = "labelControl_Resumo";
			this.labelControl_Resumo.Size = new System.Drawing.Size(444, 13);
			this.labelControl_Resumo.StyleController = this.layoutControl_Principal;
			this.labelControl_Resumo.TabIndex = 3;
			this.labelControl_Resumo.Text = "Bases: 0";
			// 
			// textEdit_Pasta_Destino
			// 
			this.textEdit_Pasta_Destino.Location = new System.Drawing.Point(100, 21);
			this.textEdit_Pasta_Destino.MenuManager = this.ribbonControl;
			this.textEdit_Pasta_Destino.Name = "textEdit_Pasta_Destino";
			this.textEdit_Pasta_Destino.Size = new System.Drawing.Size(348, 20);
			this.textEdit_Pasta_Destino.StyleController = this.layoutControl_Principal;
			this.textEdit_Pasta_Destino.TabIndex = 4;
			// 
			// labelControl_Espaco
			// 
			this.labelControl_Espaco.AutoEllipsis = true;
			this.labelControl_Espaco.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl_Espaco.Location = new System.Drawing.Point(452, 21);
			this.labelControl_Espaco.Name = "labelControl_Espaco";
			this.labelControl_Espaco.Size = new System.Drawing.Size(444, 13);
			this.labelControl_Espaco.StyleController = this.layoutControl_Principal;
			this.labelControl_Espaco.TabIndex = 5;
			this.labelControl_Espaco.Text = "Escolha a pasta de destino.";
			// 
			// gridControl_Bases
			// 
			this.gridControl_Bases.Location = new System.Drawing.Point(4, 45);
			this.gridControl_Bases.MainView = this.gridView_Bases;
			this.gridControl_Bases.MenuManager = this.ribbonControl;
			this.gridControl_Bases.Name = "gridControl_Bases";
			this.gridControl_Bases.Size = new System.Drawing.Size(892, 394);
			this.gridControl_Bases.TabIndex = 6;
			this.gridControl_Bases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bases});
			// 
			// gridView_Bases
			// 
			this.gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Resultado,
            this.gridColumn_Duracao,
            this.gridColumn_Base,
            this.gridColumn_Estado,
            this.gridColumn_Tamanho_MB,
            this.gridColumn_Dados_MB,
            this.gridColumn_Log_MB,
            this.gridColumn_A_Mover_MB,
            this.gridColumn_Ultima_Gravacao,
            this.gridColumn_Pastas_Atuais,
            this.gridColumn_Mensagem,
            this.gridColumn_Mensagem_Execucao});
			this.gridView_Bases.GridControl = this.gridControl_Bases;
			this.gridView_Bases.Name = "gridView_Bases";
			this.gridView_Bases.OptionsView.ColumnAutoWidth = false;
			this.gridView_Bases.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Tamanho_MB, DevExpress.Data.ColumnSortOrder.Descending)});
			// 
			// gridColumn_Situacao
			// 
			this.gridColumn_Situacao.Caption = "Situação";
			this.gridColumn_Situacao.FieldName = "Situacao";
			this.gridColumn_Situacao.Name = "gridColumn_Situacao";
			this.gridColumn_Situacao.Visible = true;
			this.gridColumn_Situacao.VisibleIndex = 0;
			this.gridColumn_Situacao.Width = 90;
			// 
			// gridColumn_Resultado
			// 
			this.gridColumn_Resultado.Caption = "Resultado";
			this.gridColumn_Resultado.FieldName = "Resultado";
			this.gridColumn_Resultado.Name = "gridColumn_Resultado";
			this.gridColumn_Resultado.OptionsColumn.FixedWidth = true;
			this.gridColumn_Resultado.Visible = true;
			this.gridColumn_Resultado.VisibleIndex = 1;
			this.gridColumn_Resultado.Width = 140;
			// 
			// gridColumn_Duracao
			// 
			this.gridColumn_Duracao.Caption = "Duração";
			this.gridColumn_Duracao.FieldName = "Duracao";
			this.gridColumn_Duracao.Name = "gridColumn_Duracao";
			this.gridColumn_Duracao.Visible = true;
			this.gridColumn_Duracao.VisibleIndex = 2;
			this.gridColumn_Duracao.Width = 65;
			// 
			// gridColumn_Base
			// 
			this.gridColumn_Base.Caption = "Base";
			this.gridColumn_Base.FieldName = "Base";
			this.gridColumn_Base.Name = "gridColumn_Base";
			this.gridColumn_Base.Visible = true;
			this.gridColumn_Base.VisibleIndex = 3;
			this.gridColumn_Base.Width = 160;
			// 
			// gridColumn_Estado
			// 
			this.gridColumn_Estado.Caption = "Estado";
			this.gridColumn_Estado.FieldName = "Estado";
			this.gridColumn_Estado.Name = "gridColumn_Estado";
			this.gridColumn_Estado.Visible = true;
			this.gridColumn_Estado.VisibleIndex = 4;
			this.gridColumn_Estado.Width = 70;
			// 
			// gridColumn_Tamanho_MB
			// 
			this.gridColumn_Tamanho_MB.Caption = "Tamanho (MB)";
			this.gridColumn_Tamanho_MB.DisplayFormat.FormatString = "n0";
			this.gridColumn_Tamanho_MB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Tamanho_MB.FieldName = "Tamanho_MB";
			this.gridColumn_Tamanho_MB.Name = "gridColumn_Tamanho_MB";
			this.gridColumn_Tamanho_MB.Visible = true;
			this.gridColumn_Tamanho_MB.VisibleIndex = 5;
			this.gridColumn_Tamanho_MB.Width = 90;
			// 
			// gridColumn_Dados_MB
			// 
			this.gridColumn_Dados_MB.Caption = "Dados (MB)";
			this.gridColumn_Dados_MB.DisplayFormat.FormatString = "n0";
			this.gridColumn_Dados_MB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Dados_MB.FieldName = "Dados_MB";
			this.gridColumn_Dados_MB.Name = "gridColumn_Dados_MB";
			this.gridColumn_Dados_MB.Visible = true;
			this.gridColumn_Dados_MB.VisibleIndex = 6;
			this.gridColumn_Dados_MB.Width = 80;
			// 
			// gridColumn_Log_MB
			// 
			this.gridColumn_Log_MB.Caption = "Log (MB)";
			this.gridColumn_Log_MB.DisplayFormat.FormatString = "n0";
			this.gridColumn_Log_MB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Log_MB.FieldName = "Log_MB";
			this.gridColumn_Log_MB.Name = "gridColumn_Log_MB";
			this.gridColumn_Log_MB.Visible = true;
			this.gridColumn_Log_MB.VisibleIndex = 7;
			this.gridColumn_Log_MB.Width = 80;
			// 
			// gridColumn_A_Mover_MB
			// 
			this.gridColumn_A_Mover_MB.Caption = "A Mover (MB)";
			this.gridColumn_A_Mover_MB.DisplayFormat.FormatString = "n0";
			this.gridColumn_A_Mover_MB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_A_Mover_MB.FieldName = "A_Mover_MB";
			this.gridColumn_A_Mover_MB.Name = "gridColumn_A_Mover_MB";
			this.gridColumn_A_Mover_MB.Visible = true;
			this.gridColumn_A_Mover_MB.VisibleIndex = 8;
			this.gridColumn_A_Mover_MB.Width = 80;
			// 
			// gridColumn_Ultima_Gravacao
			// 
			this.gridColumn_Ultima_Gravacao.Caption = "Última Gravação";
			this.gridColumn_Ultima_Gravacao.FieldName = "Ultima_Gravacao_Descricao";
			this.gridColumn_Ultima_Gravacao.Name = "gridColumn_Ultima_Gravacao";
			this.gridColumn_Ultima_Gravacao.Visible = true;
			this.gridColumn_Ultima_Gravacao.VisibleIndex = 9;
			this.gridColumn_Ultima_Gravacao.Width = 160;
			// 
			// gridColumn_Pastas_Atuais
			// 
			this.gridColumn_Pastas_Atuais.Caption = "Pasta Atual";
			this.gridColumn_Pastas_Atuais.FieldName = "Pastas_Atuais";
			this.gridColumn_Pastas_Atuais.Name = "gridColumn_Pastas_Atuais";
			this.gridColumn_Pastas_Atuais.Visible = true;
			this.gridColumn_Pastas_Atuais.VisibleIndex = 10;
			this.gridColumn_Pastas_Atuais.Width = 220;
			// 
			// gridColumn_Mensagem
			// 
			this.gridColumn_Mensagem.Caption = "Mensagem";
			this.gridColumn_Mensagem.FieldName = "Mensagem";
			this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
			this.gridColumn_Mensagem.Visible = true;
			this.gridColumn_Mensagem.VisibleIndex = 11;
			this.gridColumn_Mensagem.Width = 400;
			// 
			// gridColumn_Mensagem_Execucao
			// 
			this.gridColumn_Mensagem_Execucao.Caption = "Detalhe da Execução";
			this.gridColumn_Mensagem_Execucao.FieldName = "Mensagem_Execucao";
			this.gridColumn_Mensagem_Execucao.Name = "gridColumn_Mensagem_Execucao";
			this.gridColumn_Mensagem_Execucao.Visible = true;
			this.gridColumn_Mensagem_Execucao.VisibleIndex = 12;
			this.gridColumn_Mensagem_Execucao.Width = 400;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Servidor,
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Pasta_Destino,
            this.layoutControlItem_Espaco,
            this.layoutControlItem_Bases});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(900, 443);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Servidor
			// 
			this.layoutControlItem_Servidor.Control = this.labelControl_Servidor;
			this.layoutControlItem_Servidor.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Servidor.Name = "layoutControlItem_Servidor";
			this.layoutControlItem_Servidor.Size = new System.Drawing.Size(448, 17);
			this.layoutControlItem_Servidor.TextVisible = false;
			// 
			// layoutControlItem_Resumo
			// 
			this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
			this.layoutControlItem_Resumo.Location = new System.Drawing.Point(448, 0);
			this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
			this.layoutControlItem_Resumo.Size = new System.Drawing.Size(448, 17);
			this.layoutControlItem_Resumo.TextVisible = false;
			// 
			// layoutControlItem_Pasta_Destino
			// 
			this.layoutControlItem_Pasta_Destino.Control = this.textEdit_Pasta_Destino;
			this.layoutControlItem_Pasta_Destino.Location = new System.Drawing.Point(0, 17);
			this.layoutControlItem_Pasta_Destino.Name = "layoutControlItem_Pasta_Destino";
			this.layoutControlItem_Pasta_Destino.Size = new System.Drawing.Size(448, 24);
			this.layoutControlItem_Pasta_Destino.Text = "Pasta de destino:";
			this.layoutControlItem_Pasta_Destino.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Espaco
			// 
			this.layoutControlItem_Espaco.Control = this.labelControl_Espaco;
			this.layoutControlItem_Espaco.Location = new System.Drawing.Point(448, 17);
			this.layoutControlItem_Espaco.Name = "layoutControlItem_Espaco";
			this.layoutControlItem_Espaco.Size = new System.Drawing.Size(448, 24);
			this.layoutControlItem_Espaco.TextVisible = false;
			// 
			// layoutControlItem_Bases
			// 
			this.layoutControlItem_Bases.Control = this.gridControl_Bases;
			this.layoutControlItem_Bases.Location = new System.Drawing.Point(0, 41);
			this.layoutControlItem_Bases.Name = "layoutControlItem_Bases";
			this.layoutControlItem_Bases.Size = new System.Drawing.Size(896, 398);
			this.layoutControlItem_Bases.TextVisible = false;
			// 
			// uscSQL_Editor_Mover
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Principal);
			this.Controls.Add(this.ribbonControl);
			this.Name = "uscSQL_Editor_Mover";
			this.Size = new System.Drawing.Size(900, 500);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Destino.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servidor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Destino)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Espaco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bases)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Pasta;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Mover_Dados;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Mover_Log;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Mover;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Bases;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Execucao;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraEditors.LabelControl labelControl_Servidor;
		private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
		private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Destino;
		private DevExpress.XtraEditors.LabelControl labelControl_Espaco;
		private DevExpress.XtraGrid.GridControl gridControl_Bases;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bases;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duracao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estado;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho_MB;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dados_MB;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_MB;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_A_Mover_MB;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Gravacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pastas_Atuais;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem_Execucao;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Servidor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pasta_Destino;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Espaco;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bases;
		private DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog_Destino;
	}
}
