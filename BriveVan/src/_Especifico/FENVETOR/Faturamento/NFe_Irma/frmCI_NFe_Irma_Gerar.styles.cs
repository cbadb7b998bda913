/*
 * Designer half of the form. It lays out an instruction label on top and a vertical split: the CI
 * grid with its command panel above, and the item label with the item grid below. It also declares
 * the lookup editors. Each column binds to a Linha_CI or Linha_Item property through its FieldName
 * string, so renaming a property without updating that string leaves the column empty. Dispose
 * releases the designer container before the base form.
 */
namespace BriveVan._Especifico.FENVETOR.Faturamento.NFe_Irma
{
	partial class frmCI_NFe_Irma_Gerar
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
			// components may stay null when no designer component registered itself in it, hence
			// the check.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer generated code
		
		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
			this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
			this.gridControl_CIs = new DevExpress.XtraGrid.GridControl();
			this.gridView_CIs = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_CI_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_CI_Data = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Destinatario = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_CI_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo_CI = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit_Serie = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn_Filial_Emissora = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit_Tipo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Total_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Total_NFe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pendencia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit_Tipo_Entrada = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit_Tipo_Saida = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.panelControl_Comandos_CIs = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
			this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Item_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Produto_ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Unitario_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Total = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_CST_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControl_Itens = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
			this.splitContainerControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_CIs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_CIs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Serie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo_Entrada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo_Saida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos_CIs)).BeginInit();
			this.panelControl_Comandos_CIs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl_Instrucoes
			// 
			this.labelControl_Instrucoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl_Instrucoes.Location = new System.Drawing.Point(0, 0);
			this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
			this.labelControl_Instrucoes.Padding = new System.Windows.Forms.Padding(6);
			this.labelControl_Instrucoes.Size = new System.Drawing.Size(1200, 38);
			this.labelControl_Instrucoes.TabIndex = 0;
			this.labelControl_Instrucoes.Text = "Confira a série e o tipo de movimento da NF-e de cada CI: vêm sugeridos pelas NF-e" +
				" coligadas já feitas e podem ser trocados. Os itens da CI em foco aparecem embaix" +
				"o, com o unitário editável. A coluna Pendência mostra o que impede a gravação. O" +
				" Processar grava todas as NF-e de uma vez, só sem pendência.";
			// 
			// splitContainerControl_Principal
			// 
			this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl_Principal.Horizontal = false;
			this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 38);
			this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
			this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_CIs);
			this.splitContainerControl_Principal.Panel1.Controls.Add(this.panelControl_Comandos_CIs);
			this.splitContainerControl_Principal.Panel1.Text = "Panel1";
			this.splitContainerControl_Principal.Panel2.Controls.Add(this.gridControl_Itens);
			this.splitContainerControl_Principal.Panel2.Controls.Add(this.labelControl_Itens);
			this.splitContainerControl_Principal.Panel2.Text = "Panel2";
			this.splitContainerControl_Principal.Size = new System.Drawing.Size(1200, 622);
			this.splitContainerControl_Principal.SplitterPosition = 300;
			this.splitContainerControl_Principal.TabIndex = 1;
			this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
			// 
			// panelControl_Comandos_CIs
			// 
			this.panelControl_Comandos_CIs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Comandos_CIs.Controls.Add(this.simpleButton_Remover);
			this.panelControl_Comandos_CIs.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Comandos_CIs.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Comandos_CIs.Name = "panelControl_Comandos_CIs";
			this.panelControl_Comandos_CIs.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.panelControl_Comandos_CIs.Size = new System.Drawing.Size(1200, 30);
			this.panelControl_Comandos_CIs.TabIndex = 0;
			// 
			// simpleButton_Remover
			// 
			this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Remover.Location = new System.Drawing.Point(0, 2);
			this.simpleButton_Remover.Name = "simpleButton_Remover";
			this.simpleButton_Remover.Size = new System.Drawing.Size(140, 26);
			this.simpleButton_Remover.TabIndex = 0;
			this.simpleButton_Remover.Text = "Remover CI do Lote";
			// 
			// gridControl_CIs
			// 
			this.gridControl_CIs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_CIs.Location = new System.Drawing.Point(0, 30);
			this.gridControl_CIs.MainView = this.gridView_CIs;
			this.gridControl_CIs.Name = "gridControl_CIs";
			this.gridControl_CIs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemLookUpEdit_Serie,
			this.repositoryItemLookUpEdit_Tipo,
			this.repositoryItemLookUpEdit_Tipo_Entrada,
			this.repositoryItemLookUpEdit_Tipo_Saida});
			this.gridControl_CIs.Size = new System.Drawing.Size(1200, 270);
			this.gridControl_CIs.TabIndex = 1;
			this.gridControl_CIs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_CIs});
			// 
			// gridView_CIs
			// 
			this.gridView_CIs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_CI_Numero,
			this.gridColumn_CI_Data,
			this.gridColumn_Destinatario,
			this.gridColumn_CI_Filial,
			this.gridColumn_Tipo_CI,
			this.gridColumn_Serie,
			this.gridColumn_Filial_Emissora,
			this.gridColumn_Tipo_Movimento,
			this.gridColumn_Origem,
			this.gridColumn_Total_Produtos,
			this.gridColumn_ICMS,
			this.gridColumn_IPI,
			this.gridColumn_Total_NFe,
			this.gridColumn_Pendencia});
			this.gridView_CIs.GridControl = this.gridControl_CIs;
			this.gridView_CIs.Name = "gridView_CIs";
			// 
			// gridColumn_CI_Numero
			// 
			this.gridColumn_CI_Numero.Caption = "CI";
			this.gridColumn_CI_Numero.FieldName = "CI_Numero";
			this.gridColumn_CI_Numero.Name = "gridColumn_CI_Numero";
			this.gridColumn_CI_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "CI_Numero", "{0:N0}")});
			this.gridColumn_CI_Numero.Visible = true;
			this.gridColumn_CI_Numero.VisibleIndex = 0;
			this.gridColumn_CI_Numero.Width = 70;
			// 
			// gridColumn_CI_Data
			// 
			this.gridColumn_CI_Data.Caption = "Emissão da CI";
			this.gridColumn_CI_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_CI_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_CI_Data.FieldName = "CI_Data";
			this.gridColumn_CI_Data.Name = "gridColumn_CI_Data";
			this.gridColumn_CI_Data.Visible = true;
			this.gridColumn_CI_Data.VisibleIndex = 1;
			this.gridColumn_CI_Data.Width = 75;
			// 
			// gridColumn_Destinatario
			// 
			this.gridColumn_Destinatario.Caption = "Destinatário";
			this.gridColumn_Destinatario.FieldName = "Destinatario";
			this.gridColumn_Destinatario.Name = "gridColumn_Destinatario";
			this.gridColumn_Destinatario.Visible = true;
			this.gridColumn_Destinatario.VisibleIndex = 2;
			this.gridColumn_Destinatario.Width = 200;
			// 
			// gridColumn_CI_Filial
			// 
			this.gridColumn_CI_Filial.Caption = "Filial da CI";
			this.gridColumn_CI_Filial.FieldName = "CI_Filial";
			this.gridColumn_CI_Filial.Name = "gridColumn_CI_Filial";
			this.gridColumn_CI_Filial.Visible = true;
			this.gridColumn_CI_Filial.VisibleIndex = 3;
			this.gridColumn_CI_Filial.Width = 55;
			// 
			// gridColumn_Tipo_CI
			// 
			this.gridColumn_Tipo_CI.Caption = "Tipo da CI";
			this.gridColumn_Tipo_CI.FieldName = "Tipo_CI";
			this.gridColumn_Tipo_CI.Name = "gridColumn_Tipo_CI";
			this.gridColumn_Tipo_CI.Visible = true;
			this.gridColumn_Tipo_CI.VisibleIndex = 4;
			this.gridColumn_Tipo_CI.Width = 160;
			// 
			// gridColumn_Serie
			// 
			this.gridColumn_Serie.Caption = "Série da NF-e";
			this.gridColumn_Serie.ColumnEdit = this.repositoryItemLookUpEdit_Serie;
			this.gridColumn_Serie.FieldName = "Serie";
			this.gridColumn_Serie.Name = "gridColumn_Serie";
			this.gridColumn_Serie.Visible = true;
			this.gridColumn_Serie.VisibleIndex = 5;
			this.gridColumn_Serie.Width = 130;
			// 
			// repositoryItemLookUpEdit_Serie
			// 
			this.repositoryItemLookUpEdit_Serie.AutoHeight = false;
			this.repositoryItemLookUpEdit_Serie.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit_Serie.Name = "repositoryItemLookUpEdit_Serie";
			// 
			// gridColumn_Filial_Emissora
			// 
			this.gridColumn_Filial_Emissora.Caption = "Filial da NF-e";
			this.gridColumn_Filial_Emissora.FieldName = "Filial_Emissora";
			this.gridColumn_Filial_Emissora.Name = "gridColumn_Filial_Emissora";
			this.gridColumn_Filial_Emissora.Visible = true;
			this.gridColumn_Filial_Emissora.VisibleIndex = 6;
			this.gridColumn_Filial_Emissora.Width = 60;
			// 
			// gridColumn_Tipo_Movimento
			// 
			this.gridColumn_Tipo_Movimento.Caption = "Tipo da NF-e";
			this.gridColumn_Tipo_Movimento.ColumnEdit = this.repositoryItemLookUpEdit_Tipo;
			this.gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
			this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
			this.gridColumn_Tipo_Movimento.Visible = true;
			this.gridColumn_Tipo_Movimento.VisibleIndex = 7;
			this.gridColumn_Tipo_Movimento.Width = 200;
			// 
			// repositoryItemLookUpEdit_Tipo
			// 
			this.repositoryItemLookUpEdit_Tipo.AutoHeight = false;
			this.repositoryItemLookUpEdit_Tipo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit_Tipo.Name = "repositoryItemLookUpEdit_Tipo";
			// 
			// gridColumn_Origem
			// 
			this.gridColumn_Origem.Caption = "Origem das Sugestões";
			this.gridColumn_Origem.FieldName = "Origem";
			this.gridColumn_Origem.Name = "gridColumn_Origem";
			this.gridColumn_Origem.Visible = true;
			this.gridColumn_Origem.VisibleIndex = 8;
			this.gridColumn_Origem.Width = 200;
			// 
			// gridColumn_Total_Produtos
			// 
			this.gridColumn_Total_Produtos.Caption = "Produtos";
			this.gridColumn_Total_Produtos.DisplayFormat.FormatString = "N2";
			this.gridColumn_Total_Produtos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Total_Produtos.FieldName = "Total_Produtos";
			this.gridColumn_Total_Produtos.Name = "gridColumn_Total_Produtos";
			this.gridColumn_Total_Produtos.Visible = true;
			this.gridColumn_Total_Produtos.VisibleIndex = 9;
			this.gridColumn_Total_Produtos.Width = 85;
			// 
			// gridColumn_ICMS
			// 
			this.gridColumn_ICMS.Caption = "ICMS";
			this.gridColumn_ICMS.DisplayFormat.FormatString = "N2";
			this.gridColumn_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_ICMS.FieldName = "ICMS";
			this.gridColumn_ICMS.Name = "gridColumn_ICMS";
			this.gridColumn_ICMS.Visible = true;
			this.gridColumn_ICMS.VisibleIndex = 10;
			this.gridColumn_ICMS.Width = 75;
			// 
			// gridColumn_IPI
			// 
			this.gridColumn_IPI.Caption = "IPI";
			this.gridColumn_IPI.DisplayFormat.FormatString = "N2";
			this.gridColumn_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_IPI.FieldName = "IPI";
			this.gridColumn_IPI.Name = "gridColumn_IPI";
			this.gridColumn_IPI.Visible = true;
			this.gridColumn_IPI.VisibleIndex = 11;
			this.gridColumn_IPI.Width = 70;
			// 
			// gridColumn_Total_NFe
			// 
			this.gridColumn_Total_NFe.Caption = "Total da NF-e";
			this.gridColumn_Total_NFe.DisplayFormat.FormatString = "N2";
			this.gridColumn_Total_NFe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Total_NFe.FieldName = "Total_NFe";
			this.gridColumn_Total_NFe.Name = "gridColumn_Total_NFe";
			this.gridColumn_Total_NFe.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_NFe", "{0:N2}")});
			this.gridColumn_Total_NFe.Visible = true;
			this.gridColumn_Total_NFe.VisibleIndex = 12;
			this.gridColumn_Total_NFe.Width = 90;
			// 
			// gridColumn_Pendencia
			// 
			this.gridColumn_Pendencia.Caption = "Pendência";
			this.gridColumn_Pendencia.FieldName = "Pendencia";
			this.gridColumn_Pendencia.Name = "gridColumn_Pendencia";
			this.gridColumn_Pendencia.Visible = true;
			this.gridColumn_Pendencia.VisibleIndex = 13;
			this.gridColumn_Pendencia.Width = 320;
			// 
			// repositoryItemLookUpEdit_Tipo_Entrada
			// 
			this.repositoryItemLookUpEdit_Tipo_Entrada.AutoHeight = false;
			this.repositoryItemLookUpEdit_Tipo_Entrada.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit_Tipo_Entrada.Name = "repositoryItemLookUpEdit_Tipo_Entrada";
			// 
			// repositoryItemLookUpEdit_Tipo_Saida
			// 
			this.repositoryItemLookUpEdit_Tipo_Saida.AutoHeight = false;
			this.repositoryItemLookUpEdit_Tipo_Saida.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit_Tipo_Saida.Name = "repositoryItemLookUpEdit_Tipo_Saida";
			// 
			// labelControl_Itens
			// 
			this.labelControl_Itens.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl_Itens.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl_Itens.Location = new System.Drawing.Point(0, 0);
			this.labelControl_Itens.Name = "labelControl_Itens";
			this.labelControl_Itens.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
			this.labelControl_Itens.Size = new System.Drawing.Size(1200, 22);
			this.labelControl_Itens.TabIndex = 0;
			this.labelControl_Itens.Text = "Itens da CI em foco";
			// 
			// gridControl_Itens
			// 
			this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Itens.Location = new System.Drawing.Point(0, 22);
			this.gridControl_Itens.MainView = this.gridView_Itens;
			this.gridControl_Itens.Name = "gridControl_Itens";
			this.gridControl_Itens.Size = new System.Drawing.Size(1200, 290);
			this.gridControl_Itens.TabIndex = 1;
			this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Itens});
			// 
			// gridView_Itens
			// 
			this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_Item_Sequencia,
			this.gridColumn_Item_Produto,
			this.gridColumn_Item_Produto_ID,
			this.gridColumn_Item_Descricao,
			this.gridColumn_Item_Quantidade,
			this.gridColumn_Item_Unitario,
			this.gridColumn_Item_Unitario_Origem,
			this.gridColumn_Item_Total,
			this.gridColumn_Item_CFOP,
			this.gridColumn_Item_CST_ICMS,
			this.gridColumn_Item_ICMS});
			this.gridView_Itens.GridControl = this.gridControl_Itens;
			this.gridView_Itens.Name = "gridView_Itens";
			// 
			// gridColumn_Item_Sequencia
			// 
			this.gridColumn_Item_Sequencia.Caption = "Item";
			this.gridColumn_Item_Sequencia.FieldName = "Sequencia";
			this.gridColumn_Item_Sequencia.Name = "gridColumn_Item_Sequencia";
			this.gridColumn_Item_Sequencia.Visible = true;
			this.gridColumn_Item_Sequencia.VisibleIndex = 0;
			this.gridColumn_Item_Sequencia.Width = 45;
			// 
			// gridColumn_Item_Produto
			// 
			this.gridColumn_Item_Produto.Caption = "Produto";
			this.gridColumn_Item_Produto.FieldName = "Produto";
			this.gridColumn_Item_Produto.Name = "gridColumn_Item_Produto";
			this.gridColumn_Item_Produto.Visible = true;
			this.gridColumn_Item_Produto.VisibleIndex = 1;
			this.gridColumn_Item_Produto.Width = 110;
			// 
			// gridColumn_Item_Produto_ID
			// 
			this.gridColumn_Item_Produto_ID.Caption = "ID do Produto";
			this.gridColumn_Item_Produto_ID.FieldName = "Produto_ID";
			this.gridColumn_Item_Produto_ID.Name = "gridColumn_Item_Produto_ID";
			this.gridColumn_Item_Produto_ID.Width = 110;
			// 
			// gridColumn_Item_Descricao
			// 
			this.gridColumn_Item_Descricao.Caption = "Descrição";
			this.gridColumn_Item_Descricao.FieldName = "Descricao";
			this.gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
			this.gridColumn_Item_Descricao.Visible = true;
			this.gridColumn_Item_Descricao.VisibleIndex = 2;
			this.gridColumn_Item_Descricao.Width = 300;
			// 
			// gridColumn_Item_Quantidade
			// 
			this.gridColumn_Item_Quantidade.Caption = "Quantidade";
			this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "N4";
			this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Item_Quantidade.FieldName = "Quantidade";
			this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
			this.gridColumn_Item_Quantidade.Visible = true;
			this.gridColumn_Item_Quantidade.VisibleIndex = 3;
			this.gridColumn_Item_Quantidade.Width = 80;
			// 
			// gridColumn_Item_Unitario
			// 
			this.gridColumn_Item_Unitario.Caption = "Unitário";
			this.gridColumn_Item_Unitario.DisplayFormat.FormatString = "N4";
			this.gridColumn_Item_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Item_Unitario.FieldName = "Unitario";
			this.gridColumn_Item_Unitario.Name = "gridColumn_Item_Unitario";
			this.gridColumn_Item_Unitario.Visible = true;
			this.gridColumn_Item_Unitario.VisibleIndex = 4;
			this.gridColumn_Item_Unitario.Width = 90;
			// 
			// gridColumn_Item_Unitario_Origem
			// 
			this.gridColumn_Item_Unitario_Origem.Caption = "Origem do Unitário";
			this.gridColumn_Item_Unitario_Origem.FieldName = "Unitario_Origem";
			this.gridColumn_Item_Unitario_Origem.Name = "gridColumn_Item_Unitario_Origem";
			this.gridColumn_Item_Unitario_Origem.Visible = true;
			this.gridColumn_Item_Unitario_Origem.VisibleIndex = 5;
			this.gridColumn_Item_Unitario_Origem.Width = 150;
			// 
			// gridColumn_Item_Total
			// 
			this.gridColumn_Item_Total.Caption = "Total";
			this.gridColumn_Item_Total.DisplayFormat.FormatString = "N2";
			this.gridColumn_Item_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Item_Total.FieldName = "Total";
			this.gridColumn_Item_Total.Name = "gridColumn_Item_Total";
			this.gridColumn_Item_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
			this.gridColumn_Item_Total.Visible = true;
			this.gridColumn_Item_Total.VisibleIndex = 6;
			this.gridColumn_Item_Total.Width = 90;
			// 
			// gridColumn_Item_CFOP
			// 
			this.gridColumn_Item_CFOP.Caption = "CFOP";
			this.gridColumn_Item_CFOP.FieldName = "CFOP";
			this.gridColumn_Item_CFOP.Name = "gridColumn_Item_CFOP";
			this.gridColumn_Item_CFOP.Visible = true;
			this.gridColumn_Item_CFOP.VisibleIndex = 7;
			this.gridColumn_Item_CFOP.Width = 55;
			// 
			// gridColumn_Item_CST_ICMS
			// 
			this.gridColumn_Item_CST_ICMS.Caption = "CST ICMS";
			this.gridColumn_Item_CST_ICMS.FieldName = "CST_ICMS";
			this.gridColumn_Item_CST_ICMS.Name = "gridColumn_Item_CST_ICMS";
			this.gridColumn_Item_CST_ICMS.Visible = true;
			this.gridColumn_Item_CST_ICMS.VisibleIndex = 8;
			this.gridColumn_Item_CST_ICMS.Width = 60;
			// 
			// gridColumn_Item_ICMS
			// 
			this.gridColumn_Item_ICMS.Caption = "ICMS";
			this.gridColumn_Item_ICMS.DisplayFormat.FormatString = "N2";
			this.gridColumn_Item_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Item_ICMS.FieldName = "ICMS";
			this.gridColumn_Item_ICMS.Name = "gridColumn_Item_ICMS";
			this.gridColumn_Item_ICMS.Visible = true;
			this.gridColumn_Item_ICMS.VisibleIndex = 9;
			this.gridColumn_Item_ICMS.Width = 75;
			// 
			// frmCI_NFe_Irma_Gerar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1200, 660);
			this.Controls.Add(this.splitContainerControl_Principal);
			this.Controls.Add(this.labelControl_Instrucoes);
			this.Name = "frmCI_NFe_Irma_Gerar";
			this.Text = "Gerar NF-e coligada de CI";
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
			this.splitContainerControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_CIs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_CIs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Serie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo_Entrada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Tipo_Saida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos_CIs)).EndInit();
			this.panelControl_Comandos_CIs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_CIs;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_CIs;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_Numero;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_Data;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_Filial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_CI;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
		/// <summary>
		/// Used as the Serie column's editor. Its list and value member are set at runtime by
		/// Configurar_Lista and Preparar.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Serie;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_Emissora;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Tipo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Produtos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_NFe;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendencia;
		/// <summary>
		/// This one and the exit list below are registered in the CI grid but assigned to no
		/// column. CustomRowCellEditForEditing picks one of them per row when the type cell is
		/// edited.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Tipo_Entrada;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Tipo_Saida;
		private DevExpress.XtraEditors.PanelControl panelControl_Comandos_CIs;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
		/// <summary>
		/// The item grid shows only the rows built by Carregar_Itens. Its Produto_ID column is
		/// defined but not visible.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl_Itens;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Sequencia;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Produto;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Produto_ID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unitario;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unitario_Origem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Total;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_CFOP;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_CST_ICMS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_ICMS;
		private DevExpress.XtraEditors.LabelControl labelControl_Itens;
	}
}
