namespace BriveVan.Producao.Atualizacao_Custo
{
	partial class frmAtualizacao_Custo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAtualizacao_Custo));
			ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
			ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup_Processamento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			ribbonPageGroup_Fechar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			gridControl_Log = new DevExpress.XtraGrid.GridControl();
			gridView_Log = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn_Log_Data = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Log_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Log_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Log_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Log_Resumo = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Log_Opcoes = new DevExpress.XtraGrid.Columns.GridColumn();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			checkEdit_Verificar_Recursividade = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Nivel_Zero = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Preco_Venda = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Ignorar_Servico = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Ignorar_F6 = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Ignorar_Custo_Zero = new DevExpress.XtraEditors.CheckEdit();
			labelControl_Etapa = new DevExpress.XtraEditors.LabelControl();
			labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
			labelControl_Tempos = new DevExpress.XtraEditors.LabelControl();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem_Verificar_Recursividade = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Nivel_Zero = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Preco_Venda = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Ignorar_Servico = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Ignorar_F6 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Ignorar_Custo_Zero = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Etapa = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Tempos = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
			layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl_Log).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Log).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Verificar_Recursividade.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Nivel_Zero.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Preco_Venda.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Servico.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_F6.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Custo_Zero.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Verificar_Recursividade).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Nivel_Zero).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Preco_Venda).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Servico).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_F6).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Custo_Zero).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Etapa).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Tempos).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			SuspendLayout();
			// 
			// ribbon
			// 
			ribbon.ExpandCollapseItem.Id = 0;
			ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem, barButtonItem_Processar, barButtonItem_Fechar });
			ribbon.Location = new System.Drawing.Point(0, 0);
			ribbon.MaxItemId = 3;
			ribbon.Name = "ribbon";
			ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
			ribbon.Size = new System.Drawing.Size(962, 158);
			ribbon.StatusBar = ribbonStatusBar;
			// 
			// barButtonItem_Processar
			// 
			barButtonItem_Processar.Caption = "Processar";
			barButtonItem_Processar.Id = 1;
			barButtonItem_Processar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Processar.ImageOptions.SvgImage");
			barButtonItem_Processar.Name = "barButtonItem_Processar";
			// 
			// barButtonItem_Fechar
			// 
			barButtonItem_Fechar.Caption = "Fechar";
			barButtonItem_Fechar.Id = 2;
			barButtonItem_Fechar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage");
			barButtonItem_Fechar.Name = "barButtonItem_Fechar";
			// 
			// ribbonPage_Principal
			// 
			ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Processamento, ribbonPageGroup_Fechar });
			ribbonPage_Principal.Name = "ribbonPage_Principal";
			ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonPageGroup_Processamento
			// 
			ribbonPageGroup_Processamento.AllowTextClipping = false;
			ribbonPageGroup_Processamento.ItemLinks.Add(barButtonItem_Processar);
			ribbonPageGroup_Processamento.Name = "ribbonPageGroup_Processamento";
			ribbonPageGroup_Processamento.Text = "Processamento";
			// 
			// ribbonPageGroup_Fechar
			// 
			ribbonPageGroup_Fechar.AllowTextClipping = false;
			ribbonPageGroup_Fechar.ItemLinks.Add(barButtonItem_Fechar);
			ribbonPageGroup_Fechar.Name = "ribbonPageGroup_Fechar";
			ribbonPageGroup_Fechar.Text = "Fechar";
			// 
			// ribbonStatusBar
			// 
			ribbonStatusBar.Location = new System.Drawing.Point(0, 536);
			ribbonStatusBar.Name = "ribbonStatusBar";
			ribbonStatusBar.Ribbon = ribbon;
			ribbonStatusBar.Size = new System.Drawing.Size(962, 24);
			// 
			// layoutControl_Principal
			// 
			layoutControl_Principal.Controls.Add(gridControl_Log);
			layoutControl_Principal.Controls.Add(labelControl2);
			layoutControl_Principal.Controls.Add(checkEdit_Verificar_Recursividade);
			layoutControl_Principal.Controls.Add(checkEdit_Nivel_Zero);
			layoutControl_Principal.Controls.Add(checkEdit_Preco_Venda);
			layoutControl_Principal.Controls.Add(checkEdit_Ignorar_Servico);
			layoutControl_Principal.Controls.Add(checkEdit_Ignorar_F6);
			layoutControl_Principal.Controls.Add(checkEdit_Ignorar_Custo_Zero);
			layoutControl_Principal.Controls.Add(labelControl_Etapa);
			layoutControl_Principal.Controls.Add(labelControl_Situacao);
			layoutControl_Principal.Controls.Add(labelControl_Tempos);
			layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
			layoutControl_Principal.Name = "layoutControl_Principal";
			layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(562, 614, 650, 400);
			layoutControl_Principal.Root = Root;
			layoutControl_Principal.Size = new System.Drawing.Size(962, 378);
			layoutControl_Principal.TabIndex = 0;
			layoutControl_Principal.Text = "layoutControl_Principal";
			// 
			// gridControl_Log
			// 
			gridControl_Log.Location = new System.Drawing.Point(4, 233);
			gridControl_Log.MainView = gridView_Log;
			gridControl_Log.MenuManager = ribbon;
			gridControl_Log.Name = "gridControl_Log";
			gridControl_Log.Size = new System.Drawing.Size(954, 141);
			gridControl_Log.TabIndex = 23;
			gridControl_Log.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Log });
			// 
			// gridView_Log
			// 
			gridView_Log.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Log_Data, gridColumn_Log_Situacao, gridColumn_Log_Origem, gridColumn_Log_Usuario, gridColumn_Log_Resumo, gridColumn_Log_Opcoes });
			gridView_Log.GridControl = gridControl_Log;
			gridView_Log.Name = "gridView_Log";
			gridView_Log.OptionsView.ShowViewCaption = true;
			gridView_Log.ViewCaption = "LOG de execuções Anteriores";
			// 
			// gridColumn_Log_Data
			// 
			gridColumn_Log_Data.Caption = "Data";
			gridColumn_Log_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
			gridColumn_Log_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			gridColumn_Log_Data.FieldName = "cpdev_data";
			gridColumn_Log_Data.Name = "gridColumn_Log_Data";
			gridColumn_Log_Data.OptionsColumn.FixedWidth = true;
			gridColumn_Log_Data.Visible = true;
			gridColumn_Log_Data.VisibleIndex = 0;
			gridColumn_Log_Data.Width = 120;
			// 
			// gridColumn_Log_Situacao
			// 
			gridColumn_Log_Situacao.Caption = "Situação";
			gridColumn_Log_Situacao.FieldName = "Situacao";
			gridColumn_Log_Situacao.Name = "gridColumn_Log_Situacao";
			gridColumn_Log_Situacao.OptionsColumn.FixedWidth = true;
			gridColumn_Log_Situacao.Visible = true;
			gridColumn_Log_Situacao.VisibleIndex = 1;
			gridColumn_Log_Situacao.Width = 95;
			// 
			// gridColumn_Log_Origem
			// 
			gridColumn_Log_Origem.Caption = "Origem";
			gridColumn_Log_Origem.FieldName = "cpdev_documento";
			gridColumn_Log_Origem.Name = "gridColumn_Log_Origem";
			gridColumn_Log_Origem.OptionsColumn.FixedWidth = true;
			gridColumn_Log_Origem.Visible = true;
			gridColumn_Log_Origem.VisibleIndex = 2;
			gridColumn_Log_Origem.Width = 80;
			// 
			// gridColumn_Log_Usuario
			// 
			gridColumn_Log_Usuario.Caption = "Usuário";
			gridColumn_Log_Usuario.FieldName = "Usuario";
			gridColumn_Log_Usuario.Name = "gridColumn_Log_Usuario";
			gridColumn_Log_Usuario.OptionsColumn.FixedWidth = true;
			gridColumn_Log_Usuario.Visible = true;
			gridColumn_Log_Usuario.VisibleIndex = 3;
			gridColumn_Log_Usuario.Width = 160;
			// 
			// gridColumn_Log_Resumo
			// 
			gridColumn_Log_Resumo.Caption = "Resumo";
			gridColumn_Log_Resumo.FieldName = "Resumo";
			gridColumn_Log_Resumo.Name = "gridColumn_Log_Resumo";
			gridColumn_Log_Resumo.Visible = true;
			gridColumn_Log_Resumo.VisibleIndex = 4;
			gridColumn_Log_Resumo.Width = 300;
			// 
			// gridColumn_Log_Opcoes
			// 
			gridColumn_Log_Opcoes.Caption = "Opções (CaltaTo)";
			gridColumn_Log_Opcoes.FieldName = "Opcoes";
			gridColumn_Log_Opcoes.Name = "gridColumn_Log_Opcoes";
			gridColumn_Log_Opcoes.Visible = true;
			gridColumn_Log_Opcoes.VisibleIndex = 5;
			gridColumn_Log_Opcoes.Width = 300;
			// 
			// labelControl2
			// 
			labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
			labelControl2.Appearance.Options.UseBackColor = true;
			labelControl2.Appearance.Options.UseTextOptions = true;
			labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopLeft;
			labelControl2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl2.ImageOptions.SvgImage");
			labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			labelControl2.Location = new System.Drawing.Point(4, 4);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new System.Drawing.Size(954, 30);
			labelControl2.StyleController = layoutControl_Principal;
			labelControl2.TabIndex = 21;
			labelControl2.Text = resources.GetString("labelControl2.Text");
			// 
			// checkEdit_Verificar_Recursividade
			// 
			checkEdit_Verificar_Recursividade.EditValue = true;
			checkEdit_Verificar_Recursividade.Location = new System.Drawing.Point(4, 38);
			checkEdit_Verificar_Recursividade.Name = "checkEdit_Verificar_Recursividade";
			checkEdit_Verificar_Recursividade.Properties.Caption = "Rastrear recursividade nas fichas técnicas antes de processar (recomendado). (CaltaTo: /VERIFICAR_RECURSIVIDADE)";
			checkEdit_Verificar_Recursividade.Size = new System.Drawing.Size(954, 20);
			checkEdit_Verificar_Recursividade.StyleController = layoutControl_Principal;
			checkEdit_Verificar_Recursividade.TabIndex = 1;
			// 
			// checkEdit_Nivel_Zero
			// 
			checkEdit_Nivel_Zero.Location = new System.Drawing.Point(4, 62);
			checkEdit_Nivel_Zero.Name = "checkEdit_Nivel_Zero";
			checkEdit_Nivel_Zero.Properties.Caption = "Incluir também os produtos de NÍVEL ZERO, ou seja, os que não são componentes de nenhuma outra estrutura. (CaltaTo: /NIVEL_ZERO)";
			checkEdit_Nivel_Zero.Size = new System.Drawing.Size(954, 20);
			checkEdit_Nivel_Zero.StyleController = layoutControl_Principal;
			checkEdit_Nivel_Zero.TabIndex = 2;
			// 
			// checkEdit_Preco_Venda
			// 
			checkEdit_Preco_Venda.Location = new System.Drawing.Point(4, 86);
			checkEdit_Preco_Venda.Name = "checkEdit_Preco_Venda";
			checkEdit_Preco_Venda.Properties.Caption = "Atualizar o PREÇO DE VENDA (as fixas de 1 a 10) do produto composto quando seu custo for atualizado. (CaltaTo: /PRECO_VENDA)";
			checkEdit_Preco_Venda.Size = new System.Drawing.Size(954, 20);
			checkEdit_Preco_Venda.StyleController = layoutControl_Principal;
			checkEdit_Preco_Venda.TabIndex = 3;
			// 
			// checkEdit_Ignorar_Servico
			// 
			checkEdit_Ignorar_Servico.EditValue = true;
			checkEdit_Ignorar_Servico.Location = new System.Drawing.Point(4, 110);
			checkEdit_Ignorar_Servico.Name = "checkEdit_Ignorar_Servico";
			checkEdit_Ignorar_Servico.Properties.Caption = "Ignorar componentes que sejam SERVIÇO na apuração de custo (não serão incorporados no custo do produto pai). (CaltaTo: /IGNORAR_SERVICO)";
			checkEdit_Ignorar_Servico.Size = new System.Drawing.Size(954, 20);
			checkEdit_Ignorar_Servico.StyleController = layoutControl_Principal;
			checkEdit_Ignorar_Servico.TabIndex = 4;
			// 
			// checkEdit_Ignorar_F6
			// 
			checkEdit_Ignorar_F6.EditValue = true;
			checkEdit_Ignorar_F6.Location = new System.Drawing.Point(4, 134);
			checkEdit_Ignorar_F6.Name = "checkEdit_Ignorar_F6";
			checkEdit_Ignorar_F6.Properties.Caption = "Ignorar componentes que sejam PRODUTO DESCARTÁVEL (F6) na apuração de custo (não serão incorporados no custo do produto pai). (CaltaTo: /IGNORAR_F6)";
			checkEdit_Ignorar_F6.Size = new System.Drawing.Size(954, 20);
			checkEdit_Ignorar_F6.StyleController = layoutControl_Principal;
			checkEdit_Ignorar_F6.TabIndex = 5;
			// 
			// checkEdit_Ignorar_Custo_Zero
			// 
			checkEdit_Ignorar_Custo_Zero.EditValue = true;
			checkEdit_Ignorar_Custo_Zero.Location = new System.Drawing.Point(4, 158);
			checkEdit_Ignorar_Custo_Zero.Name = "checkEdit_Ignorar_Custo_Zero";
			checkEdit_Ignorar_Custo_Zero.Properties.Caption = "NÃO atualizar o Custo de Reposição caso a sua apuração tenha resultado em ZERO. (CaltaTo: /IGNORAR_CUSTO_ZERO)";
			checkEdit_Ignorar_Custo_Zero.Size = new System.Drawing.Size(954, 20);
			checkEdit_Ignorar_Custo_Zero.StyleController = layoutControl_Principal;
			checkEdit_Ignorar_Custo_Zero.TabIndex = 6;
			// 
			// labelControl_Etapa
			// 
			labelControl_Etapa.Location = new System.Drawing.Point(4, 182);
			labelControl_Etapa.Name = "labelControl_Etapa";
			labelControl_Etapa.Size = new System.Drawing.Size(3, 13);
			labelControl_Etapa.StyleController = layoutControl_Principal;
			labelControl_Etapa.TabIndex = 7;
			labelControl_Etapa.Text = " ";
			// 
			// labelControl_Situacao
			// 
			labelControl_Situacao.Location = new System.Drawing.Point(4, 199);
			labelControl_Situacao.Name = "labelControl_Situacao";
			labelControl_Situacao.Size = new System.Drawing.Size(3, 13);
			labelControl_Situacao.StyleController = layoutControl_Principal;
			labelControl_Situacao.TabIndex = 9;
			labelControl_Situacao.Text = " ";
			// 
			// labelControl_Tempos
			// 
			labelControl_Tempos.Location = new System.Drawing.Point(4, 216);
			labelControl_Tempos.Name = "labelControl_Tempos";
			labelControl_Tempos.Size = new System.Drawing.Size(3, 13);
			labelControl_Tempos.StyleController = layoutControl_Principal;
			labelControl_Tempos.TabIndex = 22;
			labelControl_Tempos.Text = " ";
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Verificar_Recursividade, layoutControlItem_Nivel_Zero, layoutControlItem_Preco_Venda, layoutControlItem_Ignorar_Servico, layoutControlItem_Ignorar_F6, layoutControlItem_Ignorar_Custo_Zero, layoutControlItem_Etapa, layoutControlItem_Situacao, layoutControlItem1, layoutControlItem_Tempos, layoutControlItem2 });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			Root.Size = new System.Drawing.Size(962, 378);
			Root.TextVisible = false;
			// 
			// layoutControlItem_Verificar_Recursividade
			// 
			layoutControlItem_Verificar_Recursividade.Control = checkEdit_Verificar_Recursividade;
			layoutControlItem_Verificar_Recursividade.Location = new System.Drawing.Point(0, 34);
			layoutControlItem_Verificar_Recursividade.Name = "layoutControlItem_Verificar_Recursividade";
			layoutControlItem_Verificar_Recursividade.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Verificar_Recursividade.TextVisible = false;
			// 
			// layoutControlItem_Nivel_Zero
			// 
			layoutControlItem_Nivel_Zero.Control = checkEdit_Nivel_Zero;
			layoutControlItem_Nivel_Zero.Location = new System.Drawing.Point(0, 58);
			layoutControlItem_Nivel_Zero.Name = "layoutControlItem_Nivel_Zero";
			layoutControlItem_Nivel_Zero.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Nivel_Zero.TextVisible = false;
			// 
			// layoutControlItem_Preco_Venda
			// 
			layoutControlItem_Preco_Venda.Control = checkEdit_Preco_Venda;
			layoutControlItem_Preco_Venda.Location = new System.Drawing.Point(0, 82);
			layoutControlItem_Preco_Venda.Name = "layoutControlItem_Preco_Venda";
			layoutControlItem_Preco_Venda.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Preco_Venda.TextVisible = false;
			// 
			// layoutControlItem_Ignorar_Servico
			// 
			layoutControlItem_Ignorar_Servico.Control = checkEdit_Ignorar_Servico;
			layoutControlItem_Ignorar_Servico.Location = new System.Drawing.Point(0, 106);
			layoutControlItem_Ignorar_Servico.Name = "layoutControlItem_Ignorar_Servico";
			layoutControlItem_Ignorar_Servico.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Ignorar_Servico.TextVisible = false;
			// 
			// layoutControlItem_Ignorar_F6
			// 
			layoutControlItem_Ignorar_F6.Control = checkEdit_Ignorar_F6;
			layoutControlItem_Ignorar_F6.Location = new System.Drawing.Point(0, 130);
			layoutControlItem_Ignorar_F6.Name = "layoutControlItem_Ignorar_F6";
			layoutControlItem_Ignorar_F6.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Ignorar_F6.TextVisible = false;
			// 
			// layoutControlItem_Ignorar_Custo_Zero
			// 
			layoutControlItem_Ignorar_Custo_Zero.Control = checkEdit_Ignorar_Custo_Zero;
			layoutControlItem_Ignorar_Custo_Zero.Location = new System.Drawing.Point(0, 154);
			layoutControlItem_Ignorar_Custo_Zero.Name = "layoutControlItem_Ignorar_Custo_Zero";
			layoutControlItem_Ignorar_Custo_Zero.Size = new System.Drawing.Size(958, 24);
			layoutControlItem_Ignorar_Custo_Zero.TextVisible = false;
			// 
			// layoutControlItem_Etapa
			// 
			layoutControlItem_Etapa.Control = labelControl_Etapa;
			layoutControlItem_Etapa.Location = new System.Drawing.Point(0, 178);
			layoutControlItem_Etapa.Name = "layoutControlItem_Etapa";
			layoutControlItem_Etapa.Size = new System.Drawing.Size(958, 17);
			layoutControlItem_Etapa.TextVisible = false;
			// 
			// layoutControlItem_Situacao
			// 
			layoutControlItem_Situacao.Control = labelControl_Situacao;
			layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 195);
			layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
			layoutControlItem_Situacao.Size = new System.Drawing.Size(958, 17);
			layoutControlItem_Situacao.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = labelControl2;
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(958, 34);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem_Tempos
			// 
			layoutControlItem_Tempos.Control = labelControl_Tempos;
			layoutControlItem_Tempos.Location = new System.Drawing.Point(0, 212);
			layoutControlItem_Tempos.Name = "layoutControlItem_Tempos";
			layoutControlItem_Tempos.Size = new System.Drawing.Size(958, 17);
			layoutControlItem_Tempos.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = gridControl_Log;
			layoutControlItem2.Location = new System.Drawing.Point(0, 229);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(958, 145);
			layoutControlItem2.TextVisible = false;
			// 
			// frmAtualizacao_Custo
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(962, 560);
			Controls.Add(layoutControl_Principal);
			Controls.Add(ribbon);
			Controls.Add(ribbonStatusBar);
			Name = "frmAtualizacao_Custo";
			Ribbon = ribbon;
			StatusBar = ribbonStatusBar;
			Text = "Atualização de Custo Off-Line (Fichas Técnicas)";
			((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
			layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl_Log).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Log).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Verificar_Recursividade.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Nivel_Zero.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Preco_Venda.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Servico.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_F6.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Custo_Zero.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Verificar_Recursividade).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Nivel_Zero).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Preco_Venda).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Servico).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_F6).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Custo_Zero).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Etapa).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Tempos).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Processamento;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Verificar_Recursividade;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Nivel_Zero;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Preco_Venda;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_Servico;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_F6;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_Custo_Zero;
		private DevExpress.XtraEditors.LabelControl labelControl_Etapa;
		private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Verificar_Recursividade;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nivel_Zero;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Venda;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorar_Servico;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorar_F6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorar_Custo_Zero;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Etapa;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.LabelControl labelControl_Tempos;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tempos;
		private DevExpress.XtraGrid.GridControl gridControl_Log;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Data;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Situacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Origem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Usuario;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Resumo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Opcoes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	}
}
