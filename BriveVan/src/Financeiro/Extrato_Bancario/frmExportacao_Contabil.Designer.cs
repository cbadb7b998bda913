namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmExportacao_Contabil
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportacao_Contabil));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit_Data_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Data_Final = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Conferir = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Contas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Contas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Contas_Exportar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Exportar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_Contas_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contas_Conta_Contabil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Painel = new DevExpress.XtraEditors.LabelControl();
            this.caltarixOpcoesGridView_Previa = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Partidas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Partidas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Partidas_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Conta_Bancaria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Conta_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Conta_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Complemento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Origem_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Pendencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Partidas_Data_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Aviso_Parametros = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Parametros = new DevExpress.XtraGrid.GridControl();
            this.gridView_Parametros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Parametros_Caso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parametros_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Codigo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_Parametros_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parametros_Explicacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Salvar_Parametros = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Selecao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Data_Inicial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conferir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Conferencia = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Painel = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Detalhe = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Opcoes_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Partidas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Parametros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Aviso_Parametros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parametros = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Parametros = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Salvar_Parametros = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageComboBoxEdit_Leiaute = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup_Arquivo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Leiaute = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Exportar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Partidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Partidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Selecao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Inicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conferir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Conferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Partidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Leiaute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leiaute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Inicial);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Final);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Conferir);
            this.layoutControl_Main.Controls.Add(this.gridControl_Contas);
            this.layoutControl_Main.Controls.Add(this.labelControl_Painel);
            this.layoutControl_Main.Controls.Add(this.caltarixOpcoesGridView_Previa);
            this.layoutControl_Main.Controls.Add(this.gridControl_Partidas);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso_Parametros);
            this.layoutControl_Main.Controls.Add(this.gridControl_Parametros);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Salvar_Parametros);
            this.layoutControl_Main.Controls.Add(this.imageComboBoxEdit_Leiaute);
            this.layoutControl_Main.Controls.Add(this.panelControl_Opcoes);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1251, 484, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1200, 720);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // dateEdit_Data_Inicial
            // 
            this.dateEdit_Data_Inicial.EditValue = null;
            this.dateEdit_Data_Inicial.Location = new System.Drawing.Point(77, 31);
            this.dateEdit_Data_Inicial.Name = "dateEdit_Data_Inicial";
            this.dateEdit_Data_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Inicial.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Data_Inicial.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Inicial.TabIndex = 0;
            // 
            // dateEdit_Data_Final
            // 
            this.dateEdit_Data_Final.EditValue = null;
            this.dateEdit_Data_Final.Location = new System.Drawing.Point(255, 31);
            this.dateEdit_Data_Final.Name = "dateEdit_Data_Final";
            this.dateEdit_Data_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Final.Size = new System.Drawing.Size(131, 20);
            this.dateEdit_Data_Final.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Final.TabIndex = 1;
            // 
            // simpleButton_Conferir
            // 
            this.simpleButton_Conferir.Location = new System.Drawing.Point(390, 31);
            this.simpleButton_Conferir.Name = "simpleButton_Conferir";
            this.simpleButton_Conferir.Size = new System.Drawing.Size(202, 22);
            this.simpleButton_Conferir.StyleController = this.layoutControl_Main;
            this.simpleButton_Conferir.TabIndex = 2;
            this.simpleButton_Conferir.Text = "Conferir";
            this.simpleButton_Conferir.ToolTip = "Monta os lançamentos das contas marcadas no período e mostra a conferência e a prévia";
            // 
            // gridControl_Contas
            // 
            this.gridControl_Contas.Location = new System.Drawing.Point(10, 57);
            this.gridControl_Contas.MainView = this.gridView_Contas;
            this.gridControl_Contas.Name = "gridControl_Contas";
            this.gridControl_Contas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Exportar});
            this.gridControl_Contas.Size = new System.Drawing.Size(582, 20);
            this.gridControl_Contas.TabIndex = 3;
            this.gridControl_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Contas});
            // 
            // gridView_Contas
            // 
            this.gridView_Contas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Contas_Exportar,
            this.gridColumn_Contas_Conta,
            this.gridColumn_Contas_Conta_Contabil});
            this.gridView_Contas.GridControl = this.gridControl_Contas;
            this.gridView_Contas.Name = "gridView_Contas";
            this.gridView_Contas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Contas_Exportar
            // 
            this.gridColumn_Contas_Exportar.Caption = "Exportar";
            this.gridColumn_Contas_Exportar.ColumnEdit = this.repositoryItemCheckEdit_Exportar;
            this.gridColumn_Contas_Exportar.FieldName = "GridCol_Exportar";
            this.gridColumn_Contas_Exportar.Name = "gridColumn_Contas_Exportar";
            this.gridColumn_Contas_Exportar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contas_Exportar.Visible = true;
            this.gridColumn_Contas_Exportar.VisibleIndex = 0;
            this.gridColumn_Contas_Exportar.Width = 70;
            // 
            // repositoryItemCheckEdit_Exportar
            // 
            this.repositoryItemCheckEdit_Exportar.AutoHeight = false;
            this.repositoryItemCheckEdit_Exportar.Name = "repositoryItemCheckEdit_Exportar";
            // 
            // gridColumn_Contas_Conta
            // 
            this.gridColumn_Contas_Conta.Caption = "Conta";
            this.gridColumn_Contas_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Contas_Conta.Name = "gridColumn_Contas_Conta";
            this.gridColumn_Contas_Conta.Visible = true;
            this.gridColumn_Contas_Conta.VisibleIndex = 1;
            this.gridColumn_Contas_Conta.Width = 390;
            // 
            // gridColumn_Contas_Conta_Contabil
            // 
            this.gridColumn_Contas_Conta_Contabil.Caption = "Conta Contábil";
            this.gridColumn_Contas_Conta_Contabil.FieldName = "GridCol_Conta_Contabil";
            this.gridColumn_Contas_Conta_Contabil.Name = "gridColumn_Contas_Conta_Contabil";
            this.gridColumn_Contas_Conta_Contabil.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contas_Conta_Contabil.Visible = true;
            this.gridColumn_Contas_Conta_Contabil.VisibleIndex = 2;
            this.gridColumn_Contas_Conta_Contabil.Width = 100;
            // 
            // labelControl_Painel
            // 
            this.labelControl_Painel.AllowHtmlString = true;
            this.labelControl_Painel.Appearance.Options.UseTextOptions = true;
            this.labelControl_Painel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Painel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Painel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Painel.Location = new System.Drawing.Point(602, 31);
            this.labelControl_Painel.Name = "labelControl_Painel";
            this.labelControl_Painel.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.labelControl_Painel.Size = new System.Drawing.Size(588, 21);
            this.labelControl_Painel.StyleController = this.layoutControl_Main;
            this.labelControl_Painel.TabIndex = 4;
            this.labelControl_Painel.Text = " ";
            // 
            // caltarixOpcoesGridView_Previa
            // 
            this.caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Previa.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Previa.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Previa.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Previa.Location = new System.Drawing.Point(19, 119);
            this.caltarixOpcoesGridView_Previa.Name = "caltarixOpcoesGridView_Previa";
            this.caltarixOpcoesGridView_Previa.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Previa.TabIndex = 5;
            // 
            // gridControl_Partidas
            // 
            this.gridControl_Partidas.Location = new System.Drawing.Point(19, 155);
            this.gridControl_Partidas.MainView = this.gridView_Partidas;
            this.gridControl_Partidas.Name = "gridControl_Partidas";
            this.gridControl_Partidas.Size = new System.Drawing.Size(1162, 546);
            this.gridControl_Partidas.TabIndex = 6;
            this.gridControl_Partidas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Partidas});
            // 
            // gridView_Partidas
            // 
            this.gridView_Partidas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Partidas_Lote,
            this.gridColumn_Partidas_Data,
            this.gridColumn_Partidas_Conta_Bancaria,
            this.gridColumn_Partidas_Tipo,
            this.gridColumn_Partidas_Conta_Debito,
            this.gridColumn_Partidas_Conta_Credito,
            this.gridColumn_Partidas_Valor,
            this.gridColumn_Partidas_Historico,
            this.gridColumn_Partidas_Complemento,
            this.gridColumn_Partidas_Origem_Conta,
            this.gridColumn_Partidas_Documento,
            this.gridColumn_Partidas_Nome,
            this.gridColumn_Partidas_Pendencia,
            this.gridColumn_Partidas_Data_Emissao});
            this.gridView_Partidas.GridControl = this.gridControl_Partidas;
            this.gridView_Partidas.Name = "gridView_Partidas";
            this.gridView_Partidas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Partidas_Lote
            // 
            this.gridColumn_Partidas_Lote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Lote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Partidas_Lote.Caption = "Lote";
            this.gridColumn_Partidas_Lote.FieldName = "GridCol_Lote";
            this.gridColumn_Partidas_Lote.Name = "gridColumn_Partidas_Lote";
            this.gridColumn_Partidas_Lote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Lote.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Lote", "{0:N0} lanç.")});
            this.gridColumn_Partidas_Lote.Visible = true;
            this.gridColumn_Partidas_Lote.VisibleIndex = 0;
            this.gridColumn_Partidas_Lote.Width = 60;
            // 
            // gridColumn_Partidas_Data
            // 
            this.gridColumn_Partidas_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Partidas_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Partidas_Data.Caption = "Data";
            this.gridColumn_Partidas_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Partidas_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Partidas_Data.FieldName = "GridCol_Data";
            this.gridColumn_Partidas_Data.Name = "gridColumn_Partidas_Data";
            this.gridColumn_Partidas_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Data.Visible = true;
            this.gridColumn_Partidas_Data.VisibleIndex = 1;
            this.gridColumn_Partidas_Data.Width = 80;
            // 
            // gridColumn_Partidas_Conta_Bancaria
            // 
            this.gridColumn_Partidas_Conta_Bancaria.Caption = "Conta Bancária";
            this.gridColumn_Partidas_Conta_Bancaria.FieldName = "GridCol_Conta_Bancaria";
            this.gridColumn_Partidas_Conta_Bancaria.Name = "gridColumn_Partidas_Conta_Bancaria";
            this.gridColumn_Partidas_Conta_Bancaria.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Conta_Bancaria.Visible = true;
            this.gridColumn_Partidas_Conta_Bancaria.VisibleIndex = 2;
            this.gridColumn_Partidas_Conta_Bancaria.Width = 200;
            // 
            // gridColumn_Partidas_Tipo
            // 
            this.gridColumn_Partidas_Tipo.Caption = "Tipo";
            this.gridColumn_Partidas_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Partidas_Tipo.Name = "gridColumn_Partidas_Tipo";
            this.gridColumn_Partidas_Tipo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Tipo.Visible = true;
            this.gridColumn_Partidas_Tipo.VisibleIndex = 3;
            this.gridColumn_Partidas_Tipo.Width = 95;
            // 
            // gridColumn_Partidas_Conta_Debito
            // 
            this.gridColumn_Partidas_Conta_Debito.Caption = "Débito";
            this.gridColumn_Partidas_Conta_Debito.FieldName = "GridCol_Conta_Debito";
            this.gridColumn_Partidas_Conta_Debito.Name = "gridColumn_Partidas_Conta_Debito";
            this.gridColumn_Partidas_Conta_Debito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Conta_Debito.Visible = true;
            this.gridColumn_Partidas_Conta_Debito.VisibleIndex = 4;
            this.gridColumn_Partidas_Conta_Debito.Width = 80;
            // 
            // gridColumn_Partidas_Conta_Credito
            // 
            this.gridColumn_Partidas_Conta_Credito.Caption = "Crédito";
            this.gridColumn_Partidas_Conta_Credito.FieldName = "GridCol_Conta_Credito";
            this.gridColumn_Partidas_Conta_Credito.Name = "gridColumn_Partidas_Conta_Credito";
            this.gridColumn_Partidas_Conta_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Conta_Credito.Visible = true;
            this.gridColumn_Partidas_Conta_Credito.VisibleIndex = 5;
            this.gridColumn_Partidas_Conta_Credito.Width = 80;
            // 
            // gridColumn_Partidas_Valor
            // 
            this.gridColumn_Partidas_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Partidas_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Partidas_Valor.Caption = "Valor";
            this.gridColumn_Partidas_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Partidas_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Partidas_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Partidas_Valor.Name = "gridColumn_Partidas_Valor";
            this.gridColumn_Partidas_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Partidas_Valor.Visible = true;
            this.gridColumn_Partidas_Valor.VisibleIndex = 6;
            this.gridColumn_Partidas_Valor.Width = 110;
            // 
            // gridColumn_Partidas_Historico
            // 
            this.gridColumn_Partidas_Historico.Caption = "Histórico";
            this.gridColumn_Partidas_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Partidas_Historico.Name = "gridColumn_Partidas_Historico";
            this.gridColumn_Partidas_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Historico.Visible = true;
            this.gridColumn_Partidas_Historico.VisibleIndex = 7;
            this.gridColumn_Partidas_Historico.Width = 70;
            // 
            // gridColumn_Partidas_Complemento
            // 
            this.gridColumn_Partidas_Complemento.Caption = "Complemento";
            this.gridColumn_Partidas_Complemento.FieldName = "GridCol_Complemento";
            this.gridColumn_Partidas_Complemento.Name = "gridColumn_Partidas_Complemento";
            this.gridColumn_Partidas_Complemento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Complemento.Visible = true;
            this.gridColumn_Partidas_Complemento.VisibleIndex = 8;
            this.gridColumn_Partidas_Complemento.Width = 320;
            // 
            // gridColumn_Partidas_Origem_Conta
            // 
            this.gridColumn_Partidas_Origem_Conta.Caption = "Conta Contábil Vem de";
            this.gridColumn_Partidas_Origem_Conta.FieldName = "GridCol_Origem_Conta";
            this.gridColumn_Partidas_Origem_Conta.Name = "gridColumn_Partidas_Origem_Conta";
            this.gridColumn_Partidas_Origem_Conta.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Origem_Conta.Visible = true;
            this.gridColumn_Partidas_Origem_Conta.VisibleIndex = 9;
            this.gridColumn_Partidas_Origem_Conta.Width = 110;
            // 
            // gridColumn_Partidas_Documento
            // 
            this.gridColumn_Partidas_Documento.Caption = "Documento";
            this.gridColumn_Partidas_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Partidas_Documento.Name = "gridColumn_Partidas_Documento";
            this.gridColumn_Partidas_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Documento.Visible = true;
            this.gridColumn_Partidas_Documento.VisibleIndex = 10;
            this.gridColumn_Partidas_Documento.Width = 120;
            // 
            // gridColumn_Partidas_Nome
            // 
            this.gridColumn_Partidas_Nome.Caption = "Fornecedor / Cliente";
            this.gridColumn_Partidas_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Partidas_Nome.Name = "gridColumn_Partidas_Nome";
            this.gridColumn_Partidas_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Nome.Visible = true;
            this.gridColumn_Partidas_Nome.VisibleIndex = 11;
            this.gridColumn_Partidas_Nome.Width = 200;
            // 
            // gridColumn_Partidas_Pendencia
            // 
            this.gridColumn_Partidas_Pendencia.Caption = "Pendência";
            this.gridColumn_Partidas_Pendencia.FieldName = "GridCol_Pendencia";
            this.gridColumn_Partidas_Pendencia.Name = "gridColumn_Partidas_Pendencia";
            this.gridColumn_Partidas_Pendencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Pendencia.Visible = true;
            this.gridColumn_Partidas_Pendencia.VisibleIndex = 12;
            this.gridColumn_Partidas_Pendencia.Width = 280;
            // 
            // gridColumn_Partidas_Data_Emissao
            // 
            this.gridColumn_Partidas_Data_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Partidas_Data_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Partidas_Data_Emissao.Caption = "Emissão do Título";
            this.gridColumn_Partidas_Data_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Partidas_Data_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Partidas_Data_Emissao.FieldName = "GridCol_Data_Emissao";
            this.gridColumn_Partidas_Data_Emissao.Name = "gridColumn_Partidas_Data_Emissao";
            this.gridColumn_Partidas_Data_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Partidas_Data_Emissao.Width = 90;
            // 
            // labelControl_Aviso_Parametros
            // 
            this.labelControl_Aviso_Parametros.AllowHtmlString = true;
            this.labelControl_Aviso_Parametros.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso_Parametros.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Aviso_Parametros.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Aviso_Parametros.Location = new System.Drawing.Point(19, 119);
            this.labelControl_Aviso_Parametros.Name = "labelControl_Aviso_Parametros";
            this.labelControl_Aviso_Parametros.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelControl_Aviso_Parametros.Size = new System.Drawing.Size(1162, 32);
            this.labelControl_Aviso_Parametros.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso_Parametros.TabIndex = 7;
            this.labelControl_Aviso_Parametros.Text = resources.GetString("labelControl_Aviso_Parametros.Text");
            // 
            // gridControl_Parametros
            // 
            this.gridControl_Parametros.Location = new System.Drawing.Point(19, 155);
            this.gridControl_Parametros.MainView = this.gridView_Parametros;
            this.gridControl_Parametros.Name = "gridControl_Parametros";
            this.gridControl_Parametros.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Codigo});
            this.gridControl_Parametros.Size = new System.Drawing.Size(1162, 520);
            this.gridControl_Parametros.TabIndex = 8;
            this.gridControl_Parametros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parametros});
            // 
            // gridView_Parametros
            // 
            this.gridView_Parametros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Parametros_Caso,
            this.gridColumn_Parametros_Conta,
            this.gridColumn_Parametros_Historico,
            this.gridColumn_Parametros_Explicacao});
            this.gridView_Parametros.GridControl = this.gridControl_Parametros;
            this.gridView_Parametros.Name = "gridView_Parametros";
            this.gridView_Parametros.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Parametros_Caso
            // 
            this.gridColumn_Parametros_Caso.Caption = "Caso";
            this.gridColumn_Parametros_Caso.FieldName = "GridCol_Caso";
            this.gridColumn_Parametros_Caso.Name = "gridColumn_Parametros_Caso";
            this.gridColumn_Parametros_Caso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parametros_Caso.Visible = true;
            this.gridColumn_Parametros_Caso.VisibleIndex = 0;
            this.gridColumn_Parametros_Caso.Width = 220;
            // 
            // gridColumn_Parametros_Conta
            // 
            this.gridColumn_Parametros_Conta.Caption = "Conta Contábil";
            this.gridColumn_Parametros_Conta.ColumnEdit = this.repositoryItemTextEdit_Codigo;
            this.gridColumn_Parametros_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Parametros_Conta.Name = "gridColumn_Parametros_Conta";
            this.gridColumn_Parametros_Conta.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parametros_Conta.Visible = true;
            this.gridColumn_Parametros_Conta.VisibleIndex = 1;
            this.gridColumn_Parametros_Conta.Width = 120;
            // 
            // repositoryItemTextEdit_Codigo
            // 
            this.repositoryItemTextEdit_Codigo.AutoHeight = false;
            this.repositoryItemTextEdit_Codigo.MaxLength = 20;
            this.repositoryItemTextEdit_Codigo.Name = "repositoryItemTextEdit_Codigo";
            // 
            // gridColumn_Parametros_Historico
            // 
            this.gridColumn_Parametros_Historico.Caption = "Código do Histórico";
            this.gridColumn_Parametros_Historico.ColumnEdit = this.repositoryItemTextEdit_Codigo;
            this.gridColumn_Parametros_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Parametros_Historico.Name = "gridColumn_Parametros_Historico";
            this.gridColumn_Parametros_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parametros_Historico.Visible = true;
            this.gridColumn_Parametros_Historico.VisibleIndex = 2;
            this.gridColumn_Parametros_Historico.Width = 120;
            // 
            // gridColumn_Parametros_Explicacao
            // 
            this.gridColumn_Parametros_Explicacao.Caption = "Quando é usado";
            this.gridColumn_Parametros_Explicacao.FieldName = "GridCol_Explicacao";
            this.gridColumn_Parametros_Explicacao.Name = "gridColumn_Parametros_Explicacao";
            this.gridColumn_Parametros_Explicacao.Visible = true;
            this.gridColumn_Parametros_Explicacao.VisibleIndex = 3;
            this.gridColumn_Parametros_Explicacao.Width = 680;
            // 
            // simpleButton_Salvar_Parametros
            // 
            this.simpleButton_Salvar_Parametros.Location = new System.Drawing.Point(1011, 679);
            this.simpleButton_Salvar_Parametros.Name = "simpleButton_Salvar_Parametros";
            this.simpleButton_Salvar_Parametros.Size = new System.Drawing.Size(170, 22);
            this.simpleButton_Salvar_Parametros.StyleController = this.layoutControl_Main;
            this.simpleButton_Salvar_Parametros.TabIndex = 9;
            this.simpleButton_Salvar_Parametros.Text = "Salvar Alterações";
            // 
            // imageComboBoxEdit_Leiaute
            // 
            this.imageComboBoxEdit_Leiaute.Location = new System.Drawing.Point(128, 568);
            this.imageComboBoxEdit_Leiaute.Name = "imageComboBoxEdit_Leiaute";
            this.imageComboBoxEdit_Leiaute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Leiaute.Size = new System.Drawing.Size(288, 20);
            this.imageComboBoxEdit_Leiaute.StyleController = this.layoutControl_Main;
            this.imageComboBoxEdit_Leiaute.TabIndex = 10;
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(8, 592);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(408, 114);
            this.panelControl_Opcoes.TabIndex = 11;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Selecao,
            this.layoutControlGroup_Arquivo,
            this.layoutControlGroup_Conferencia,
            this.tabbedControlGroup_Detalhe});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1200, 720);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Selecao
            // 
            this.layoutControlGroup_Selecao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Selecao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Selecao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data_Inicial,
            this.layoutControlItem_Data_Final,
            this.layoutControlItem_Conferir,
            this.layoutControlItem_Contas});
            this.layoutControlGroup_Selecao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Selecao.Name = "layoutControlGroup_Selecao";
            this.layoutControlGroup_Selecao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Selecao.Size = new System.Drawing.Size(420, 530);
            this.layoutControlGroup_Selecao.Text = "Período e contas";
            // 
            // layoutControlItem_Data_Inicial
            // 
            this.layoutControlItem_Data_Inicial.Control = this.dateEdit_Data_Inicial;
            this.layoutControlItem_Data_Inicial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Data_Inicial.MinSize = new System.Drawing.Size(121, 24);
            this.layoutControlItem_Data_Inicial.Name = "layoutControlItem_Data_Inicial";
            this.layoutControlItem_Data_Inicial.Size = new System.Drawing.Size(414, 26);
            this.layoutControlItem_Data_Inicial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Inicial.Text = "Data inicial:";
            this.layoutControlItem_Data_Inicial.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem_Data_Final
            // 
            this.layoutControlItem_Data_Final.Control = this.dateEdit_Data_Final;
            this.layoutControlItem_Data_Final.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Data_Final.MinSize = new System.Drawing.Size(121, 24);
            this.layoutControlItem_Data_Final.Name = "layoutControlItem_Data_Final";
            this.layoutControlItem_Data_Final.Size = new System.Drawing.Size(414, 26);
            this.layoutControlItem_Data_Final.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Final.Text = "Data final:";
            this.layoutControlItem_Data_Final.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem_Conferir
            // 
            this.layoutControlItem_Conferir.Control = this.simpleButton_Conferir;
            this.layoutControlItem_Conferir.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem_Conferir.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem_Conferir.Name = "layoutControlItem_Conferir";
            this.layoutControlItem_Conferir.Size = new System.Drawing.Size(414, 26);
            this.layoutControlItem_Conferir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conferir.TextVisible = false;
            // 
            // layoutControlItem_Contas
            // 
            this.layoutControlItem_Contas.Control = this.gridControl_Contas;
            this.layoutControlItem_Contas.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem_Contas.MinSize = new System.Drawing.Size(200, 200);
            this.layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            this.layoutControlItem_Contas.Size = new System.Drawing.Size(414, 421);
            this.layoutControlItem_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Contas.TextVisible = false;
            // 
            // layoutControlGroup_Conferencia
            // 
            this.layoutControlGroup_Conferencia.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Conferencia.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Conferencia.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Painel});
            this.layoutControlGroup_Conferencia.Location = new System.Drawing.Point(420, 0);
            this.layoutControlGroup_Conferencia.Name = "layoutControlGroup_Conferencia";
            this.layoutControlGroup_Conferencia.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Conferencia.Size = new System.Drawing.Size(770, 250);
            this.layoutControlGroup_Conferencia.Text = "Conferência";
            // 
            // layoutControlItem_Painel
            // 
            this.layoutControlItem_Painel.Control = this.labelControl_Painel;
            this.layoutControlItem_Painel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Painel.MinSize = new System.Drawing.Size(200, 180);
            this.layoutControlItem_Painel.Name = "layoutControlItem_Painel";
            this.layoutControlItem_Painel.Size = new System.Drawing.Size(764, 219);
            this.layoutControlItem_Painel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Painel.TextVisible = false;
            // 
            // tabbedControlGroup_Detalhe
            // 
            this.tabbedControlGroup_Detalhe.Location = new System.Drawing.Point(420, 250);
            this.tabbedControlGroup_Detalhe.Name = "tabbedControlGroup_Detalhe";
            this.tabbedControlGroup_Detalhe.SelectedTabPage = this.layoutControlGroup_Previa;
            this.tabbedControlGroup_Detalhe.Size = new System.Drawing.Size(770, 460);
            this.tabbedControlGroup_Detalhe.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Previa,
            this.layoutControlGroup_Parametros});
            // 
            // layoutControlGroup_Previa
            // 
            this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Opcoes_Previa,
            this.layoutControlItem_Partidas});
            this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
            this.layoutControlGroup_Previa.Size = new System.Drawing.Size(746, 413);
            this.layoutControlGroup_Previa.Text = "Prévia dos lançamentos";
            // 
            // layoutControlItem_Opcoes_Previa
            // 
            this.layoutControlItem_Opcoes_Previa.Control = this.caltarixOpcoesGridView_Previa;
            this.layoutControlItem_Opcoes_Previa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Opcoes_Previa.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Opcoes_Previa.MinSize = new System.Drawing.Size(200, 36);
            this.layoutControlItem_Opcoes_Previa.Name = "layoutControlItem_Opcoes_Previa";
            this.layoutControlItem_Opcoes_Previa.Size = new System.Drawing.Size(746, 36);
            this.layoutControlItem_Opcoes_Previa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcoes_Previa.TextVisible = false;
            // 
            // layoutControlItem_Partidas
            // 
            this.layoutControlItem_Partidas.Control = this.gridControl_Partidas;
            this.layoutControlItem_Partidas.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Partidas.Name = "layoutControlItem_Partidas";
            this.layoutControlItem_Partidas.Size = new System.Drawing.Size(746, 377);
            this.layoutControlItem_Partidas.TextVisible = false;
            // 
            // layoutControlGroup_Parametros
            // 
            this.layoutControlGroup_Parametros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Aviso_Parametros,
            this.layoutControlItem_Parametros,
            this.emptySpaceItem_Parametros,
            this.layoutControlItem_Salvar_Parametros});
            this.layoutControlGroup_Parametros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            this.layoutControlGroup_Parametros.Size = new System.Drawing.Size(746, 413);
            this.layoutControlGroup_Parametros.Text = "Contas e históricos contábeis";
            // 
            // layoutControlItem_Aviso_Parametros
            // 
            this.layoutControlItem_Aviso_Parametros.Control = this.labelControl_Aviso_Parametros;
            this.layoutControlItem_Aviso_Parametros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Aviso_Parametros.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Aviso_Parametros.MinSize = new System.Drawing.Size(200, 36);
            this.layoutControlItem_Aviso_Parametros.Name = "layoutControlItem_Aviso_Parametros";
            this.layoutControlItem_Aviso_Parametros.Size = new System.Drawing.Size(746, 36);
            this.layoutControlItem_Aviso_Parametros.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso_Parametros.TextVisible = false;
            // 
            // layoutControlItem_Parametros
            // 
            this.layoutControlItem_Parametros.Control = this.gridControl_Parametros;
            this.layoutControlItem_Parametros.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Parametros.Name = "layoutControlItem_Parametros";
            this.layoutControlItem_Parametros.Size = new System.Drawing.Size(746, 351);
            this.layoutControlItem_Parametros.TextVisible = false;
            // 
            // emptySpaceItem_Parametros
            // 
            this.emptySpaceItem_Parametros.Location = new System.Drawing.Point(0, 387);
            this.emptySpaceItem_Parametros.Name = "emptySpaceItem_Parametros";
            this.emptySpaceItem_Parametros.Size = new System.Drawing.Size(572, 26);
            // 
            // layoutControlItem_Salvar_Parametros
            // 
            this.layoutControlItem_Salvar_Parametros.Control = this.simpleButton_Salvar_Parametros;
            this.layoutControlItem_Salvar_Parametros.Location = new System.Drawing.Point(572, 387);
            this.layoutControlItem_Salvar_Parametros.MaxSize = new System.Drawing.Size(174, 26);
            this.layoutControlItem_Salvar_Parametros.MinSize = new System.Drawing.Size(174, 26);
            this.layoutControlItem_Salvar_Parametros.Name = "layoutControlItem_Salvar_Parametros";
            this.layoutControlItem_Salvar_Parametros.Size = new System.Drawing.Size(174, 26);
            this.layoutControlItem_Salvar_Parametros.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Salvar_Parametros.TextVisible = false;
            // 
            // layoutControlGroup_Arquivo
            // 
            this.layoutControlGroup_Arquivo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Arquivo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Arquivo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Leiaute,
            this.layoutControlItem_Opcoes});
            this.layoutControlGroup_Arquivo.Location = new System.Drawing.Point(0, 530);
            this.layoutControlGroup_Arquivo.Name = "layoutControlGroup_Arquivo";
            this.layoutControlGroup_Arquivo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Arquivo.Size = new System.Drawing.Size(420, 180);
            this.layoutControlGroup_Arquivo.Text = "Arquivo";
            // 
            // layoutControlItem_Leiaute
            // 
            this.layoutControlItem_Leiaute.Control = this.imageComboBoxEdit_Leiaute;
            this.layoutControlItem_Leiaute.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Leiaute.Name = "layoutControlItem_Leiaute";
            this.layoutControlItem_Leiaute.Size = new System.Drawing.Size(414, 24);
            this.layoutControlItem_Leiaute.Text = "Leiaute:";
            this.layoutControlItem_Leiaute.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem_Opcoes
            // 
            this.layoutControlItem_Opcoes.Control = this.panelControl_Opcoes;
            this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(200, 104);
            this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(414, 125);
            this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcoes.TextVisible = false;
            // 
            // frmExportacao_Contabil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmExportacao_Contabil";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportação Contábil";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Exportar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Partidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Partidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Selecao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Inicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conferir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Conferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Partidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Leiaute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leiaute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Inicial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Final;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Conferir;
        private DevExpress.XtraGrid.GridControl gridControl_Contas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Contas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contas_Exportar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Exportar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contas_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contas_Conta_Contabil;
        private DevExpress.XtraEditors.LabelControl labelControl_Painel;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Previa;
        private DevExpress.XtraGrid.GridControl gridControl_Partidas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Partidas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Conta_Bancaria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Conta_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Conta_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Complemento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Origem_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Pendencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Partidas_Data_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Parametros;
        private DevExpress.XtraGrid.GridControl gridControl_Parametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parametros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parametros_Caso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parametros_Conta;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parametros_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parametros_Explicacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Parametros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Selecao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Inicial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Final;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conferir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Conferencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Painel;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Detalhe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Partidas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parametros;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_Parametros;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Leiaute;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Arquivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Leiaute;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
    }
}
