namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	partial class uscNota_Fiscal_Propria_Cobranca_Duplicatas
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Cobranca_Duplicatas));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.gridControl_Duplicatas = new DevExpress.XtraGrid.GridControl();
			this.gridView_Duplicatas = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
			this.textEdit_Observacoes_Fatura = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Observacoes_Fatura = new DevExpress.XtraLayout.LayoutControlItem();
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Redefinir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Gerar_Boleto = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Vencimentos = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Fatura.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Fatura)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.gridControl_Duplicatas);
			this.layoutControl1.Controls.Add(this.textEdit_Observacoes_Fatura);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 57);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(600, 213);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// gridControl_Duplicatas
			// 
			this.gridControl_Duplicatas.Location = new System.Drawing.Point(2, 2);
			this.gridControl_Duplicatas.MainView = this.gridView_Duplicatas;
			this.gridControl_Duplicatas.Name = "gridControl_Duplicatas";
			this.gridControl_Duplicatas.Size = new System.Drawing.Size(596, 169);
			this.gridControl_Duplicatas.TabIndex = 4;
			this.gridControl_Duplicatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Duplicatas});
			// 
			// gridView_Duplicatas
			// 
			this.gridView_Duplicatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_Pkey,
			this.gridColumn_Documento,
			this.gridColumn_Vencimento,
			this.gridColumn_Valor_Emissao,
			this.gridColumn_Valor_Liquido});
			this.gridView_Duplicatas.GridControl = this.gridControl_Duplicatas;
			this.gridView_Duplicatas.Name = "gridView_Duplicatas";
			// 
			// gridColumn_Pkey
			// 
			this.gridColumn_Pkey.Caption = "Chave";
			this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
			this.gridColumn_Pkey.Name = "gridColumn_Pkey";
			this.gridColumn_Pkey.Width = 80;
			// 
			// gridColumn_Documento
			// 
			this.gridColumn_Documento.Caption = "Documento";
			this.gridColumn_Documento.FieldName = "GridCol_Documento";
			this.gridColumn_Documento.Name = "gridColumn_Documento";
			this.gridColumn_Documento.Visible = true;
			this.gridColumn_Documento.VisibleIndex = 0;
			this.gridColumn_Documento.Width = 140;
			// 
			// gridColumn_Vencimento
			// 
			this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.Caption = "Vencimento";
			this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
			this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
			this.gridColumn_Vencimento.Visible = true;
			this.gridColumn_Vencimento.VisibleIndex = 1;
			this.gridColumn_Vencimento.Width = 120;
			// 
			// gridColumn_Valor_Emissao
			// 
			this.gridColumn_Valor_Emissao.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Valor_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Valor_Emissao.Caption = "Valor Emissão";
			this.gridColumn_Valor_Emissao.DisplayFormat.FormatString = "N2";
			this.gridColumn_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
			this.gridColumn_Valor_Emissao.Name = "gridColumn_Valor_Emissao";
			this.gridColumn_Valor_Emissao.Visible = true;
			this.gridColumn_Valor_Emissao.VisibleIndex = 2;
			this.gridColumn_Valor_Emissao.Width = 160;
			// 
			// gridColumn_Valor_Liquido
			// 
			this.gridColumn_Valor_Liquido.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Valor_Liquido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Valor_Liquido.Caption = "Valor Líquido";
			this.gridColumn_Valor_Liquido.DisplayFormat.FormatString = "N2";
			this.gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
			this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
			this.gridColumn_Valor_Liquido.Visible = true;
			this.gridColumn_Valor_Liquido.VisibleIndex = 3;
			this.gridColumn_Valor_Liquido.Width = 160;
			// 
			// textEdit_Observacoes_Fatura
			// 
			this.textEdit_Observacoes_Fatura.Location = new System.Drawing.Point(2, 191);
			this.textEdit_Observacoes_Fatura.Name = "textEdit_Observacoes_Fatura";
			this.textEdit_Observacoes_Fatura.Properties.ReadOnly = true;
			this.textEdit_Observacoes_Fatura.Size = new System.Drawing.Size(596, 20);
			this.textEdit_Observacoes_Fatura.StyleController = this.layoutControl1;
			this.textEdit_Observacoes_Fatura.TabIndex = 5;
			this.textEdit_Observacoes_Fatura.TabStop = false;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Duplicatas,
			this.layoutControlItem_Observacoes_Fatura});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(600, 213);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Duplicatas
			// 
			this.layoutControlItem_Duplicatas.Control = this.gridControl_Duplicatas;
			this.layoutControlItem_Duplicatas.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
			this.layoutControlItem_Duplicatas.Size = new System.Drawing.Size(600, 173);
			this.layoutControlItem_Duplicatas.TextVisible = false;
			// 
			// layoutControlItem_Observacoes_Fatura
			// 
			this.layoutControlItem_Observacoes_Fatura.Control = this.textEdit_Observacoes_Fatura;
			this.layoutControlItem_Observacoes_Fatura.Location = new System.Drawing.Point(0, 173);
			this.layoutControlItem_Observacoes_Fatura.Name = "layoutControlItem_Observacoes_Fatura";
			this.layoutControlItem_Observacoes_Fatura.Size = new System.Drawing.Size(600, 40);
			this.layoutControlItem_Observacoes_Fatura.Text = "Observações de Fatura (Saem Impressas no DANFE):";
			this.layoutControlItem_Observacoes_Fatura.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Observacoes_Fatura.TextSize = new System.Drawing.Size(257, 13);
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.AllowMinimizeRibbon = false;
			this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl1.ExpandCollapseItem.Id = 0;
			this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbonControl1.ExpandCollapseItem,
			this.barButtonItem_Detalhes,
			this.barButtonItem_Excluir,
			this.barButtonItem_Redefinir,
			this.barButtonItem_Gerar_Boleto,
			this.barButtonItem_Vencimentos});
			this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl1.MaxItemId = 6;
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPage1});
			this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl1.ShowQatLocationSelector = false;
			this.ribbonControl1.ShowToolbarCustomizeItem = false;
			this.ribbonControl1.Size = new System.Drawing.Size(600, 57);
			this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Detalhes
			// 
			this.barButtonItem_Detalhes.Caption = "Detalhes";
			this.barButtonItem_Detalhes.Enabled = false;
			this.barButtonItem_Detalhes.Id = 1;
			this.barButtonItem_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.SvgImage")));
			this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
			// 
			// barButtonItem_Excluir
			// 
			this.barButtonItem_Excluir.Caption = "Excluir";
			this.barButtonItem_Excluir.Enabled = false;
			this.barButtonItem_Excluir.Id = 2;
			this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
			this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
			// 
			// barButtonItem_Redefinir
			// 
			this.barButtonItem_Redefinir.Caption = "Redefinir";
			this.barButtonItem_Redefinir.Enabled = false;
			this.barButtonItem_Redefinir.Id = 3;
			this.barButtonItem_Redefinir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Redefinir.ImageOptions.SvgImage")));
			this.barButtonItem_Redefinir.Name = "barButtonItem_Redefinir";
			// 
			// barButtonItem_Gerar_Boleto
			// 
			this.barButtonItem_Gerar_Boleto.Caption = "Gerar Boleto";
			this.barButtonItem_Gerar_Boleto.Enabled = false;
			this.barButtonItem_Gerar_Boleto.Id = 4;
			this.barButtonItem_Gerar_Boleto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Gerar_Boleto.ImageOptions.SvgImage")));
			this.barButtonItem_Gerar_Boleto.Name = "barButtonItem_Gerar_Boleto";
			// 
			// barButtonItem_Vencimentos
			// 
			this.barButtonItem_Vencimentos.Caption = "Vencimentos";
			this.barButtonItem_Vencimentos.Enabled = false;
			this.barButtonItem_Vencimentos.Id = 5;
			this.barButtonItem_Vencimentos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vencimentos.ImageOptions.SvgImage")));
			this.barButtonItem_Vencimentos.Name = "barButtonItem_Vencimentos";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.ribbonPageGroup1,
			this.ribbonPageGroup2,
			this.ribbonPageGroup3});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhes);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Redefinir);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "ribbonPageGroup1";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Gerar_Boleto);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "ribbonPageGroup2";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Vencimentos);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "ribbonPageGroup3";
			// 
			// uscNota_Fiscal_Propria_Cobranca_Duplicatas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.ribbonControl1);
			this.Name = "uscNota_Fiscal_Propria_Cobranca_Duplicatas";
			this.Size = new System.Drawing.Size(600, 270);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicatas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicatas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Fatura.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Fatura)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Redefinir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Boleto;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Vencimentos;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraGrid.GridControl gridControl_Duplicatas;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Duplicatas;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Emissao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
		private DevExpress.XtraEditors.TextEdit textEdit_Observacoes_Fatura;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duplicatas;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Fatura;
	}
}
