namespace BriveVan.Componentes.SQL_Editor
{
	partial class uscSQL_Editor_Report_Estatisticas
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

		/// <summary> 
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Report_Estatisticas));
			ribbonControl_Estatisticas = new DevExpress.XtraBars.Ribbon.RibbonControl();
			barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem_Recomendacao = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem_Atualizar_Estatisticas = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
			barCheckItem_Fullscan = new DevExpress.XtraBars.BarCheckItem();
			barStaticItem_DB = new DevExpress.XtraBars.BarStaticItem();
			ribbonPage_Estatisticas = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			ribbonPageGroup_Executar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			splitContainerControl_Estatisticas = new DevExpress.XtraEditors.SplitContainerControl();
			gridControl_Estatisticas = new DevExpress.XtraGrid.GridControl();
			gridView_Estatisticas = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn_Schema = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Estatistica = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Linhas = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Amostra = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Modificacoes = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Modificado = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Ultima_Atualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Sugestao = new DevExpress.XtraGrid.Columns.GridColumn();
			memoEdit_Result = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)ribbonControl_Estatisticas).BeginInit();
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas).BeginInit();
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas.Panel1).BeginInit();
			splitContainerControl_Estatisticas.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas.Panel2).BeginInit();
			splitContainerControl_Estatisticas.Panel2.SuspendLayout();
			splitContainerControl_Estatisticas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl_Estatisticas).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Estatisticas).BeginInit();
			((System.ComponentModel.ISupportInitialize)memoEdit_Result.Properties).BeginInit();
			SuspendLayout();
			// 
			// ribbonControl_Estatisticas
			// 
			ribbonControl_Estatisticas.AllowMinimizeRibbon = false;
			ribbonControl_Estatisticas.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			ribbonControl_Estatisticas.ExpandCollapseItem.Id = 0;
			ribbonControl_Estatisticas.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Estatisticas.ExpandCollapseItem, barButtonItem_Atualizar, barButtonItem_Atualizar_Estatisticas, barButtonItem_Cancelar, barCheckItem_Fullscan, barStaticItem_DB, barButtonItem_Recomendacao });
			ribbonControl_Estatisticas.Location = new System.Drawing.Point(0, 0);
			ribbonControl_Estatisticas.MaxItemId = 7;
			ribbonControl_Estatisticas.Name = "ribbonControl_Estatisticas";
			ribbonControl_Estatisticas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Estatisticas });
			ribbonControl_Estatisticas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			ribbonControl_Estatisticas.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Estatisticas.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			ribbonControl_Estatisticas.ShowQatLocationSelector = false;
			ribbonControl_Estatisticas.ShowToolbarCustomizeItem = false;
			ribbonControl_Estatisticas.Size = new System.Drawing.Size(900, 57);
			ribbonControl_Estatisticas.Toolbar.ShowCustomizeItem = false;
			ribbonControl_Estatisticas.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Atualizar
			// 
			barButtonItem_Atualizar.Caption = "Atualizar";
			barButtonItem_Atualizar.Hint = "Relê as estatísticas da base";
			barButtonItem_Atualizar.Id = 1;
			barButtonItem_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
			barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
			// 
			// barButtonItem_Atualizar_Estatisticas
			// 
			barButtonItem_Atualizar_Estatisticas.Caption = "Atualizar Estatísticas";
			barButtonItem_Atualizar_Estatisticas.Hint = "Atualiza as estatísticas marcadas, uma por vez. Cancelar para depois da que está em andamento";
			barButtonItem_Atualizar_Estatisticas.Id = 2;
			barButtonItem_Atualizar_Estatisticas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Atualizar_Estatisticas.ImageOptions.SvgImage");
			barButtonItem_Atualizar_Estatisticas.Name = "barButtonItem_Atualizar_Estatisticas";
			// 
			// barButtonItem_Recomendacao
			// 
			barButtonItem_Recomendacao.Caption = "Seguir Recomendação";
			barButtonItem_Recomendacao.Hint = "Marca só as estatísticas com sugestão \"Atualizar\" e atualiza, com a mesma confirmação";
			barButtonItem_Recomendacao.Id = 6;
			barButtonItem_Recomendacao.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Recomendacao.ImageOptions.SvgImage");
			barButtonItem_Recomendacao.Name = "barButtonItem_Recomendacao";
			// 
			// barButtonItem_Cancelar
			// 
			barButtonItem_Cancelar.Caption = "Cancelar";
			barButtonItem_Cancelar.Hint = "Para depois da estatística em andamento";
			barButtonItem_Cancelar.Id = 3;
			barButtonItem_Cancelar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage");
			barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
			// 
			// barCheckItem_Fullscan
			// 
			barCheckItem_Fullscan.Caption = "Leitura Completa";
			barCheckItem_Fullscan.Hint = "WITH FULLSCAN em todas as marcadas. Desmarcado: leitura completa só até 1 milhão de linhas e a amostra padrão do SQL Server acima disso";
			barCheckItem_Fullscan.Id = 4;
			barCheckItem_Fullscan.Name = "barCheckItem_Fullscan";
			// 
			// barStaticItem_DB
			// 
			barStaticItem_DB.Caption = "Base";
			barStaticItem_DB.Id = 5;
			barStaticItem_DB.Name = "barStaticItem_DB";
			// 
			// ribbonPage_Estatisticas
			// 
			ribbonPage_Estatisticas.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Lista, ribbonPageGroup_Executar });
			ribbonPage_Estatisticas.Name = "ribbonPage_Estatisticas";
			ribbonPage_Estatisticas.Text = "Principal";
			// 
			// ribbonPageGroup_Lista
			// 
			ribbonPageGroup_Lista.ItemLinks.Add(barStaticItem_DB);
			ribbonPageGroup_Lista.ItemLinks.Add(barButtonItem_Atualizar, true);
			ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
			ribbonPageGroup_Lista.Text = "Lista";
			// 
			// ribbonPageGroup_Executar
			// 
			ribbonPageGroup_Executar.ItemLinks.Add(barButtonItem_Recomendacao);
			ribbonPageGroup_Executar.ItemLinks.Add(barButtonItem_Atualizar_Estatisticas);
			ribbonPageGroup_Executar.ItemLinks.Add(barButtonItem_Cancelar);
			ribbonPageGroup_Executar.ItemLinks.Add(barCheckItem_Fullscan, true);
			ribbonPageGroup_Executar.Name = "ribbonPageGroup_Executar";
			ribbonPageGroup_Executar.Text = "Executar";
			// 
			// splitContainerControl_Estatisticas
			// 
			splitContainerControl_Estatisticas.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainerControl_Estatisticas.Horizontal = false;
			splitContainerControl_Estatisticas.Location = new System.Drawing.Point(0, 57);
			splitContainerControl_Estatisticas.Name = "splitContainerControl_Estatisticas";
			// 
			// splitContainerControl_Estatisticas.Panel1
			// 
			splitContainerControl_Estatisticas.Panel1.Controls.Add(gridControl_Estatisticas);
			splitContainerControl_Estatisticas.Panel1.Text = "Panel1";
			// 
			// splitContainerControl_Estatisticas.Panel2
			// 
			splitContainerControl_Estatisticas.Panel2.Controls.Add(memoEdit_Result);
			splitContainerControl_Estatisticas.Panel2.Text = "Panel2";
			splitContainerControl_Estatisticas.Size = new System.Drawing.Size(900, 543);
			splitContainerControl_Estatisticas.SplitterPosition = 400;
			splitContainerControl_Estatisticas.TabIndex = 1;
			// 
			// gridControl_Estatisticas
			// 
			gridControl_Estatisticas.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl_Estatisticas.Location = new System.Drawing.Point(0, 0);
			gridControl_Estatisticas.MainView = gridView_Estatisticas;
			gridControl_Estatisticas.Name = "gridControl_Estatisticas";
			gridControl_Estatisticas.Size = new System.Drawing.Size(900, 400);
			gridControl_Estatisticas.TabIndex = 0;
			gridControl_Estatisticas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Estatisticas });
			// 
			// gridView_Estatisticas
			// 
			gridView_Estatisticas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Schema, gridColumn_Tabela, gridColumn_Estatistica, gridColumn_Origem, gridColumn_Linhas, gridColumn_Amostra, gridColumn_Modificacoes, gridColumn_Modificado, gridColumn_Ultima_Atualizacao, gridColumn_Dias, gridColumn_Sugestao });
			gridFormatRule1.Column = gridColumn_Sugestao;
			gridFormatRule1.ColumnApplyTo = gridColumn_Sugestao;
			gridFormatRule1.Name = "Format_Atualizar";
			formatConditionRuleExpression1.Expression = "[Sugestao] = 'Atualizar'";
			formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
			gridFormatRule1.Rule = formatConditionRuleExpression1;
			gridView_Estatisticas.FormatRules.Add(gridFormatRule1);
			gridView_Estatisticas.GridControl = gridControl_Estatisticas;
			gridView_Estatisticas.Name = "gridView_Estatisticas";
			gridView_Estatisticas.OptionsView.ColumnAutoWidth = false;
			gridView_Estatisticas.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn_Schema
			// 
			gridColumn_Schema.Caption = "Schema";
			gridColumn_Schema.FieldName = "SchemaName";
			gridColumn_Schema.Name = "gridColumn_Schema";
			gridColumn_Schema.Visible = true;
			gridColumn_Schema.VisibleIndex = 0;
			gridColumn_Schema.Width = 70;
			// 
			// gridColumn_Tabela
			// 
			gridColumn_Tabela.Caption = "Tabela";
			gridColumn_Tabela.FieldName = "TableName";
			gridColumn_Tabela.Name = "gridColumn_Tabela";
			gridColumn_Tabela.Visible = true;
			gridColumn_Tabela.VisibleIndex = 1;
			gridColumn_Tabela.Width = 180;
			// 
			// gridColumn_Estatistica
			// 
			gridColumn_Estatistica.Caption = "Estatística";
			gridColumn_Estatistica.FieldName = "Estatistica";
			gridColumn_Estatistica.Name = "gridColumn_Estatistica";
			gridColumn_Estatistica.Visible = true;
			gridColumn_Estatistica.VisibleIndex = 2;
			gridColumn_Estatistica.Width = 200;
			// 
			// gridColumn_Origem
			// 
			gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Origem.Caption = "Origem";
			gridColumn_Origem.FieldName = "Origem";
			gridColumn_Origem.Name = "gridColumn_Origem";
			gridColumn_Origem.OptionsColumn.FixedWidth = true;
			gridColumn_Origem.Visible = true;
			gridColumn_Origem.VisibleIndex = 3;
			gridColumn_Origem.Width = 80;
			// 
			// gridColumn_Linhas
			// 
			gridColumn_Linhas.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Linhas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Linhas.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Linhas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Linhas.Caption = "Linhas";
			gridColumn_Linhas.DisplayFormat.FormatString = "N0";
			gridColumn_Linhas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Linhas.FieldName = "Linhas";
			gridColumn_Linhas.Name = "gridColumn_Linhas";
			gridColumn_Linhas.OptionsColumn.FixedWidth = true;
			gridColumn_Linhas.Visible = true;
			gridColumn_Linhas.VisibleIndex = 4;
			gridColumn_Linhas.Width = 90;
			// 
			// gridColumn_Amostra
			// 
			gridColumn_Amostra.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Amostra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Amostra.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Amostra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Amostra.Caption = "Amostra (%)";
			gridColumn_Amostra.FieldName = "Amostra_Pct";
			gridColumn_Amostra.Name = "gridColumn_Amostra";
			gridColumn_Amostra.OptionsColumn.FixedWidth = true;
			gridColumn_Amostra.Visible = true;
			gridColumn_Amostra.VisibleIndex = 5;
			gridColumn_Amostra.Width = 70;
			// 
			// gridColumn_Modificacoes
			// 
			gridColumn_Modificacoes.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Modificacoes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Modificacoes.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Modificacoes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Modificacoes.Caption = "Modificações";
			gridColumn_Modificacoes.DisplayFormat.FormatString = "N0";
			gridColumn_Modificacoes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Modificacoes.FieldName = "Modificacoes";
			gridColumn_Modificacoes.Name = "gridColumn_Modificacoes";
			gridColumn_Modificacoes.OptionsColumn.FixedWidth = true;
			gridColumn_Modificacoes.Visible = true;
			gridColumn_Modificacoes.VisibleIndex = 6;
			gridColumn_Modificacoes.Width = 90;
			// 
			// gridColumn_Modificado
			// 
			gridColumn_Modificado.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Modificado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Modificado.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Modificado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Modificado.Caption = "Modificado (%)";
			gridColumn_Modificado.FieldName = "Modificado_Pct";
			gridColumn_Modificado.Name = "gridColumn_Modificado";
			gridColumn_Modificado.OptionsColumn.FixedWidth = true;
			gridColumn_Modificado.Visible = true;
			gridColumn_Modificado.VisibleIndex = 7;
			gridColumn_Modificado.Width = 80;
			// 
			// gridColumn_Ultima_Atualizacao
			// 
			gridColumn_Ultima_Atualizacao.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Ultima_Atualizacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Ultima_Atualizacao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Ultima_Atualizacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Ultima_Atualizacao.Caption = "Última Atualização";
			gridColumn_Ultima_Atualizacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			gridColumn_Ultima_Atualizacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			gridColumn_Ultima_Atualizacao.FieldName = "Ultima_Atualizacao";
			gridColumn_Ultima_Atualizacao.Name = "gridColumn_Ultima_Atualizacao";
			gridColumn_Ultima_Atualizacao.OptionsColumn.FixedWidth = true;
			gridColumn_Ultima_Atualizacao.Visible = true;
			gridColumn_Ultima_Atualizacao.VisibleIndex = 8;
			gridColumn_Ultima_Atualizacao.Width = 110;
			// 
			// gridColumn_Dias
			// 
			gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Dias.Caption = "Dias";
			gridColumn_Dias.FieldName = "Dias";
			gridColumn_Dias.Name = "gridColumn_Dias";
			gridColumn_Dias.OptionsColumn.FixedWidth = true;
			gridColumn_Dias.Visible = true;
			gridColumn_Dias.VisibleIndex = 9;
			gridColumn_Dias.Width = 50;
			// 
			// gridColumn_Sugestao
			// 
			gridColumn_Sugestao.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Sugestao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Sugestao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Sugestao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Sugestao.Caption = "Sugestão";
			gridColumn_Sugestao.FieldName = "Sugestao";
			gridColumn_Sugestao.Name = "gridColumn_Sugestao";
			gridColumn_Sugestao.OptionsColumn.FixedWidth = true;
			gridColumn_Sugestao.Visible = true;
			gridColumn_Sugestao.VisibleIndex = 10;
			gridColumn_Sugestao.Width = 100;
			// 
			// memoEdit_Result
			// 
			memoEdit_Result.Dock = System.Windows.Forms.DockStyle.Fill;
			memoEdit_Result.Location = new System.Drawing.Point(0, 0);
			memoEdit_Result.Name = "memoEdit_Result";
			memoEdit_Result.Properties.ReadOnly = true;
			memoEdit_Result.Size = new System.Drawing.Size(900, 133);
			memoEdit_Result.TabIndex = 0;
			memoEdit_Result.TabStop = false;
			// 
			// uscSQL_Editor_Report_Estatisticas
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(splitContainerControl_Estatisticas);
			Controls.Add(ribbonControl_Estatisticas);
			Name = "uscSQL_Editor_Report_Estatisticas";
			Size = new System.Drawing.Size(900, 600);
			((System.ComponentModel.ISupportInitialize)ribbonControl_Estatisticas).EndInit();
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas.Panel1).EndInit();
			splitContainerControl_Estatisticas.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas.Panel2).EndInit();
			splitContainerControl_Estatisticas.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerControl_Estatisticas).EndInit();
			splitContainerControl_Estatisticas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl_Estatisticas).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Estatisticas).EndInit();
			((System.ComponentModel.ISupportInitialize)memoEdit_Result.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Estatisticas;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Recomendacao;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Estatisticas;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Fullscan;
		private DevExpress.XtraBars.BarStaticItem barStaticItem_DB;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Estatisticas;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Executar;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Estatisticas;
		private DevExpress.XtraGrid.GridControl gridControl_Estatisticas;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Estatisticas;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Schema;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabela;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estatistica;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linhas;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Amostra;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modificacoes;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modificado;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Atualizacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sugestao;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Result;
	}
}
