namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class frmOrdem_Producao_Programacao_Novo_Romaneio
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdem_Producao_Programacao_Novo_Romaneio));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Qtde_Carregada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Carregar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Cancelar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Print_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Mensagem_Inativo = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Mensagem_Inativo)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Qtde_Carregada
            // 
            this.gridColumn_Qtde_Carregada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Carregada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Carregada.Caption = "Qtde Carregada";
            this.gridColumn_Qtde_Carregada.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Carregada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Carregada.FieldName = "GridCol_Qtde_Carregada";
            this.gridColumn_Qtde_Carregada.Name = "gridColumn_Qtde_Carregada";
            this.gridColumn_Qtde_Carregada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Carregada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Carregada", "{0:N3}")});
            this.gridColumn_Qtde_Carregada.Visible = true;
            this.gridColumn_Qtde_Carregada.VisibleIndex = 4;
            this.gridColumn_Qtde_Carregada.Width = 100;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Cancelada.FieldName = "GridCol_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Cancelada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Cancelada", "{0:N3}")});
            this.gridColumn_Qtde_Cancelada.Visible = true;
            this.gridColumn_Qtde_Cancelada.VisibleIndex = 5;
            this.gridColumn_Qtde_Cancelada.Width = 100;
            // 
            // gridColumn_Qtde_Pendente
            // 
            this.gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pendente.FieldName = "GridCol_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Pendente", "{0:N3}")});
            this.gridColumn_Qtde_Pendente.Visible = true;
            this.gridColumn_Qtde_Pendente.VisibleIndex = 6;
            this.gridColumn_Qtde_Pendente.Width = 100;
            // 
            // gridColumn_Qtde_Carregar
            // 
            this.gridColumn_Qtde_Carregar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Carregar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Carregar.Caption = "Carregar";
            this.gridColumn_Qtde_Carregar.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Carregar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Carregar.FieldName = "GridCol_Qtde_Carregar";
            this.gridColumn_Qtde_Carregar.Name = "gridColumn_Qtde_Carregar";
            this.gridColumn_Qtde_Carregar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Carregar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Carregar", "{0:N3}")});
            this.gridColumn_Qtde_Carregar.Visible = true;
            this.gridColumn_Qtde_Carregar.VisibleIndex = 7;
            this.gridColumn_Qtde_Carregar.Width = 90;
            // 
            // gridColumn_Qtde_Cancelar
            // 
            this.gridColumn_Qtde_Cancelar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelar.Caption = "CANCELAR";
            this.gridColumn_Qtde_Cancelar.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Cancelar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Cancelar.FieldName = "GridCol_Qtde_Cancelar";
            this.gridColumn_Qtde_Cancelar.Name = "gridColumn_Qtde_Cancelar";
            this.gridColumn_Qtde_Cancelar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Cancelar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Cancelar", "{0:N3}")});
            this.gridColumn_Qtde_Cancelar.Visible = true;
            this.gridColumn_Qtde_Cancelar.VisibleIndex = 8;
            this.gridColumn_Qtde_Cancelar.Width = 90;
            // 
            // gridColumn_Produto_Ativo
            // 
            this.gridColumn_Produto_Ativo.Caption = "gridColumn5";
            this.gridColumn_Produto_Ativo.FieldName = "GridCol_Produto_Ativo";
            this.gridColumn_Produto_Ativo.Name = "gridColumn_Produto_Ativo";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(645, 333, 1157, 572);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(996, 554);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Carregar);
            this.panelControl1.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl1.Controls.Add(this.simpleButton_Print_Grid);
            this.panelControl1.Controls.Add(this.simpleButton_Imprimir);
            this.panelControl1.Location = new System.Drawing.Point(140, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(854, 55);
            this.panelControl1.TabIndex = 9;
            // 
            // simpleButton_Carregar
            // 
            this.simpleButton_Carregar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Carregar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Carregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Carregar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Carregar.ImageOptions.SvgImage")));
            this.simpleButton_Carregar.Location = new System.Drawing.Point(603, 5);
            this.simpleButton_Carregar.Name = "simpleButton_Carregar";
            this.simpleButton_Carregar.Size = new System.Drawing.Size(124, 45);
            this.simpleButton_Carregar.TabIndex = 3;
            this.simpleButton_Carregar.Text = "CARREGAR todo saldo pendente";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Cancelar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(730, 5);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(121, 45);
            this.simpleButton_Cancelar.TabIndex = 2;
            this.simpleButton_Cancelar.Text = "CANCELAR todo saldo pendente";
            // 
            // simpleButton_Print_Grid
            // 
            this.simpleButton_Print_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Print_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Print_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Print_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Print_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Print_Grid.Location = new System.Drawing.Point(147, 5);
            this.simpleButton_Print_Grid.Name = "simpleButton_Print_Grid";
            this.simpleButton_Print_Grid.Size = new System.Drawing.Size(98, 45);
            this.simpleButton_Print_Grid.TabIndex = 1;
            this.simpleButton_Print_Grid.Text = "Imprimir Grid";
            // 
            // simpleButton_Imprimir
            // 
            this.simpleButton_Imprimir.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Imprimir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.Location = new System.Drawing.Point(5, 5);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            this.simpleButton_Imprimir.Size = new System.Drawing.Size(139, 45);
            this.simpleButton_Imprimir.TabIndex = 0;
            this.simpleButton_Imprimir.Text = "Imprimir Romaneio Completo";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(5, 467);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(986, 82);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 8;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.EditValue = "";
            this.textEdit_Documento.Location = new System.Drawing.Point(9, 30);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Documento.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(120, 22);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 4;
            this.textEdit_Documento.TabStop = false;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 61);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(992, 350);
            this.gridControl_Itens.TabIndex = 7;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn_Qtde_Carregada,
            this.gridColumn_Qtde_Cancelada,
            this.gridColumn_Qtde_Pendente,
            this.gridColumn_Qtde_Carregar,
            this.gridColumn_Qtde_Cancelar,
            this.gridColumn_Produto_Ativo});
            gridFormatRule1.Column = this.gridColumn_Qtde_Carregada;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Qtde_Carregada;
            gridFormatRule1.Name = "Format_Qtde_Carregada";
            formatConditionRuleExpression1.Expression = "[GridCol_Qtde_Carregada] > 0";
            formatConditionRuleExpression1.PredefinedName = "Green Bold Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Qtde_Cancelada;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Qtde_Cancelada;
            gridFormatRule2.Name = "Format_Qtde_Cancelada";
            formatConditionRuleExpression2.Expression = "[GridCol_Qtde_Cancelada] > 0";
            formatConditionRuleExpression2.PredefinedName = "Red Bold Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_Qtde_Pendente;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_Qtde_Pendente;
            gridFormatRule3.Name = "Format_Qtde_Pendente";
            formatConditionRuleExpression3.Expression = "[GridCol_Qtde_Pendente] > 0";
            formatConditionRuleExpression3.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.Column = this.gridColumn_Qtde_Carregar;
            gridFormatRule4.ColumnApplyTo = this.gridColumn_Qtde_Carregar;
            gridFormatRule4.Name = "Format_Qtde_Carregar";
            formatConditionRuleExpression4.Expression = "[GridCol_Qtde_Carregar] > 0";
            formatConditionRuleExpression4.PredefinedName = "Green Fill, Green Text";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.Column = this.gridColumn_Qtde_Cancelar;
            gridFormatRule5.ColumnApplyTo = this.gridColumn_Qtde_Cancelar;
            gridFormatRule5.Name = "Format_Qtde_Cancelar";
            formatConditionRuleExpression5.Expression = "[GridCol_Qtde_Cancelar] > 0";
            formatConditionRuleExpression5.PredefinedName = "Red Fill, Red Text";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            gridFormatRule6.ApplyToRow = true;
            gridFormatRule6.Column = this.gridColumn_Produto_Ativo;
            gridFormatRule6.Name = "Format_Inativo";
            formatConditionRuleExpression6.Expression = "[GridCol_Produto_Ativo] = False";
            formatConditionRuleExpression6.PredefinedName = "Red Fill, Red Text";
            gridFormatRule6.Rule = formatConditionRuleExpression6;
            this.gridView_Itens.FormatRules.Add(gridFormatRule1);
            this.gridView_Itens.FormatRules.Add(gridFormatRule2);
            this.gridView_Itens.FormatRules.Add(gridFormatRule3);
            this.gridView_Itens.FormatRules.Add(gridFormatRule4);
            this.gridView_Itens.FormatRules.Add(gridFormatRule5);
            this.gridView_Itens.FormatRules.Add(gridFormatRule6);
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "GridCol_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} Itens...")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "GridCol_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 192;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "GridCol_UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 55;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Qtde Total";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "GridCol_Qtde_Total";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 90;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlItem2,
            this.simpleLabelItem_Mensagem_Inativo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(996, 554);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(138, 59);
            this.layoutControlGroup1.Text = "Documento";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Documento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(124, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(124, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(124, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Itens;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 59);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(996, 354);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 441);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(996, 113);
            this.layoutControlGroup2.Text = "Observações Gerais";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.memoEdit_Observacoes;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 86);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(14, 86);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(990, 86);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(138, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(858, 59);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleLabelItem_Mensagem_Inativo
            // 
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Mensagem_Inativo.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Mensagem_Inativo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Mensagem_Inativo.ImageOptions.SvgImage")));
            this.simpleLabelItem_Mensagem_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleLabelItem_Mensagem_Inativo.Location = new System.Drawing.Point(0, 413);
            this.simpleLabelItem_Mensagem_Inativo.Name = "simpleLabelItem_Mensagem_Inativo";
            this.simpleLabelItem_Mensagem_Inativo.Size = new System.Drawing.Size(996, 28);
            this.simpleLabelItem_Mensagem_Inativo.Text = "###";
            this.simpleLabelItem_Mensagem_Inativo.TextSize = new System.Drawing.Size(56, 24);
            // 
            // frmOrdem_Producao_Programacao_Novo_Romaneio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 554);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Producao_Programacao_Novo_Romaneio";
            this.Text = "Programação por Romaneio de Embarque";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Mensagem_Inativo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Carregada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Carregar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Print_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Mensagem_Inativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Ativo;
    }
}
