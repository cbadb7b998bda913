namespace BriveVan.Financeiro.Desconto_Titulo
{
    partial class uscProcesso_Desconto_Sintetico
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProcesso_Desconto_Sintetico));
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.panelControl_Filtro = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl_Filtro = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit_Data_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Data_Final = new DevExpress.XtraEditors.DateEdit();
            this.imageComboBoxEdit_Carteira = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Data_Inicial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Carteira = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Filtro = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Processos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Processos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Processos_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Financeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Numero_Financeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Titulos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Face = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Encargos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Pendentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Pagos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Recomprados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Mantidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Juros_Recompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processos_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulos_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Pagador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Atraso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Face = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Encargos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Situacao_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Juros_Recompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Titulos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Pago_Cliente = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recomprar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Manter_Financeira = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Voltar_Pendente = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Titulos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Acoes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControl_Titulos = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtro)).BeginInit();
            this.panelControl_Filtro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).BeginInit();
            this.layoutControl_Filtro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Inicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("barButtonItem_Desfazer_Processo", "image://svgimages/history/undo.svg");
            // 
            // panelControl_Filtro
            // 
            this.panelControl_Filtro.Controls.Add(this.layoutControl_Filtro);
            this.panelControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtro.Name = "panelControl_Filtro";
            this.panelControl_Filtro.Size = new System.Drawing.Size(1150, 32);
            this.panelControl_Filtro.TabIndex = 0;
            // 
            // layoutControl_Filtro
            // 
            this.layoutControl_Filtro.Controls.Add(this.dateEdit_Data_Inicial);
            this.layoutControl_Filtro.Controls.Add(this.dateEdit_Data_Final);
            this.layoutControl_Filtro.Controls.Add(this.imageComboBoxEdit_Carteira);
            this.layoutControl_Filtro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Filtro.Location = new System.Drawing.Point(2, 2);
            this.layoutControl_Filtro.Name = "layoutControl_Filtro";
            this.layoutControl_Filtro.Root = this.Root;
            this.layoutControl_Filtro.Size = new System.Drawing.Size(1146, 28);
            this.layoutControl_Filtro.TabIndex = 0;
            this.layoutControl_Filtro.Text = "layoutControl_Filtro";
            // 
            // dateEdit_Data_Inicial
            // 
            this.dateEdit_Data_Inicial.EditValue = null;
            this.dateEdit_Data_Inicial.Location = new System.Drawing.Point(51, 4);
            this.dateEdit_Data_Inicial.Name = "dateEdit_Data_Inicial";
            this.dateEdit_Data_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Inicial.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Data_Inicial.StyleController = this.layoutControl_Filtro;
            this.dateEdit_Data_Inicial.TabIndex = 0;
            // 
            // dateEdit_Data_Final
            // 
            this.dateEdit_Data_Final.EditValue = null;
            this.dateEdit_Data_Final.Location = new System.Drawing.Point(189, 4);
            this.dateEdit_Data_Final.Name = "dateEdit_Data_Final";
            this.dateEdit_Data_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Final.Size = new System.Drawing.Size(121, 20);
            this.dateEdit_Data_Final.StyleController = this.layoutControl_Filtro;
            this.dateEdit_Data_Final.TabIndex = 1;
            // 
            // imageComboBoxEdit_Carteira
            // 
            this.imageComboBoxEdit_Carteira.Location = new System.Drawing.Point(362, 4);
            this.imageComboBoxEdit_Carteira.Name = "imageComboBoxEdit_Carteira";
            this.imageComboBoxEdit_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Carteira.Size = new System.Drawing.Size(258, 20);
            this.imageComboBoxEdit_Carteira.StyleController = this.layoutControl_Filtro;
            this.imageComboBoxEdit_Carteira.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data_Inicial,
            this.layoutControlItem_Data_Final,
            this.layoutControlItem_Carteira,
            this.emptySpaceItem_Filtro});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1146, 28);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Data_Inicial
            // 
            this.layoutControlItem_Data_Inicial.Control = this.dateEdit_Data_Inicial;
            this.layoutControlItem_Data_Inicial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Data_Inicial.Name = "layoutControlItem_Data_Inicial";
            this.layoutControlItem_Data_Inicial.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Data_Inicial.Text = "Data de:";
            this.layoutControlItem_Data_Inicial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Data_Inicial.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Data_Inicial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Data_Final
            // 
            this.layoutControlItem_Data_Final.Control = this.dateEdit_Data_Final;
            this.layoutControlItem_Data_Final.Location = new System.Drawing.Point(170, 0);
            this.layoutControlItem_Data_Final.Name = "layoutControlItem_Data_Final";
            this.layoutControlItem_Data_Final.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem_Data_Final.Text = "a:";
            this.layoutControlItem_Data_Final.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Data_Final.TextSize = new System.Drawing.Size(10, 13);
            this.layoutControlItem_Data_Final.TextToControlDistance = 5;
            // 
            // layoutControlItem_Carteira
            // 
            this.layoutControlItem_Carteira.Control = this.imageComboBoxEdit_Carteira;
            this.layoutControlItem_Carteira.Location = new System.Drawing.Point(310, 0);
            this.layoutControlItem_Carteira.Name = "layoutControlItem_Carteira";
            this.layoutControlItem_Carteira.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Carteira.Text = "Carteira:";
            this.layoutControlItem_Carteira.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Carteira.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem_Carteira.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Filtro
            // 
            this.emptySpaceItem_Filtro.Location = new System.Drawing.Point(620, 0);
            this.emptySpaceItem_Filtro.Name = "emptySpaceItem_Filtro";
            this.emptySpaceItem_Filtro.Size = new System.Drawing.Size(522, 24);
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Horizontal = false;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 32);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_Processos);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.gridControl_Titulos);
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.ribbonControl_Titulos);
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.labelControl_Titulos);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1150, 590);
            this.splitContainerControl_Principal.SplitterPosition = 260;
            this.splitContainerControl_Principal.TabIndex = 1;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // gridControl_Processos
            // 
            this.gridControl_Processos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Processos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Processos.MainView = this.gridView_Processos;
            this.gridControl_Processos.Name = "gridControl_Processos";
            this.gridControl_Processos.Size = new System.Drawing.Size(1150, 260);
            this.gridControl_Processos.TabIndex = 0;
            this.gridControl_Processos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Processos});
            // 
            // gridView_Processos
            // 
            this.gridView_Processos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Processos_ID,
            this.gridColumn_Processos_Numero,
            this.gridColumn_Processos_Data,
            this.gridColumn_Processos_Situacao,
            this.gridColumn_Processos_Filial,
            this.gridColumn_Processos_Carteira,
            this.gridColumn_Processos_Financeira,
            this.gridColumn_Processos_Numero_Financeira,
            this.gridColumn_Processos_Conta,
            this.gridColumn_Processos_Titulos,
            this.gridColumn_Processos_Face,
            this.gridColumn_Processos_Juros,
            this.gridColumn_Processos_Encargos,
            this.gridColumn_Processos_Liquido,
            this.gridColumn_Processos_Pendentes,
            this.gridColumn_Processos_Pagos,
            this.gridColumn_Processos_Recomprados,
            this.gridColumn_Processos_Mantidos,
            this.gridColumn_Processos_Juros_Recompra,
            this.gridColumn_Processos_Observacoes});
            this.gridView_Processos.GridControl = this.gridControl_Processos;
            this.gridView_Processos.Name = "gridView_Processos";
            this.gridView_Processos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Processos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Processos_ID
            // 
            this.gridColumn_Processos_ID.Caption = "ID";
            this.gridColumn_Processos_ID.FieldName = "dsctt_id";
            this.gridColumn_Processos_ID.Name = "gridColumn_Processos_ID";
            this.gridColumn_Processos_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_ID.Width = 50;
            // 
            // gridColumn_Processos_Numero
            // 
            this.gridColumn_Processos_Numero.Caption = "Nº";
            this.gridColumn_Processos_Numero.FieldName = "Numero";
            this.gridColumn_Processos_Numero.Name = "gridColumn_Processos_Numero";
            this.gridColumn_Processos_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Numero.Visible = true;
            this.gridColumn_Processos_Numero.VisibleIndex = 0;
            this.gridColumn_Processos_Numero.Width = 55;
            // 
            // gridColumn_Processos_Data
            // 
            this.gridColumn_Processos_Data.Caption = "Data";
            this.gridColumn_Processos_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Processos_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Processos_Data.FieldName = "Data";
            this.gridColumn_Processos_Data.Name = "gridColumn_Processos_Data";
            this.gridColumn_Processos_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Data.Visible = true;
            this.gridColumn_Processos_Data.VisibleIndex = 1;
            this.gridColumn_Processos_Data.Width = 80;
            // 
            // gridColumn_Processos_Situacao
            // 
            this.gridColumn_Processos_Situacao.Caption = "Situação";
            this.gridColumn_Processos_Situacao.FieldName = "Situacao";
            this.gridColumn_Processos_Situacao.Name = "gridColumn_Processos_Situacao";
            this.gridColumn_Processos_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Situacao.Visible = true;
            this.gridColumn_Processos_Situacao.VisibleIndex = 2;
            this.gridColumn_Processos_Situacao.Width = 80;
            // 
            // gridColumn_Processos_Filial
            // 
            this.gridColumn_Processos_Filial.Caption = "Filial";
            this.gridColumn_Processos_Filial.FieldName = "Filial";
            this.gridColumn_Processos_Filial.Name = "gridColumn_Processos_Filial";
            this.gridColumn_Processos_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Filial.Visible = true;
            this.gridColumn_Processos_Filial.VisibleIndex = 3;
            this.gridColumn_Processos_Filial.Width = 45;
            // 
            // gridColumn_Processos_Carteira
            // 
            this.gridColumn_Processos_Carteira.Caption = "Carteira";
            this.gridColumn_Processos_Carteira.FieldName = "Carteira";
            this.gridColumn_Processos_Carteira.Name = "gridColumn_Processos_Carteira";
            this.gridColumn_Processos_Carteira.Visible = true;
            this.gridColumn_Processos_Carteira.VisibleIndex = 4;
            this.gridColumn_Processos_Carteira.Width = 150;
            // 
            // gridColumn_Processos_Financeira
            // 
            this.gridColumn_Processos_Financeira.Caption = "Financeira";
            this.gridColumn_Processos_Financeira.FieldName = "Financeira";
            this.gridColumn_Processos_Financeira.Name = "gridColumn_Processos_Financeira";
            this.gridColumn_Processos_Financeira.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Financeira", "{0} Registros encontrados")});
            this.gridColumn_Processos_Financeira.Visible = true;
            this.gridColumn_Processos_Financeira.VisibleIndex = 5;
            this.gridColumn_Processos_Financeira.Width = 200;
            // 
            // gridColumn_Processos_Numero_Financeira
            // 
            this.gridColumn_Processos_Numero_Financeira.Caption = "Nº na financeira";
            this.gridColumn_Processos_Numero_Financeira.FieldName = "Numero_Financeira";
            this.gridColumn_Processos_Numero_Financeira.Name = "gridColumn_Processos_Numero_Financeira";
            this.gridColumn_Processos_Numero_Financeira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Numero_Financeira.Visible = true;
            this.gridColumn_Processos_Numero_Financeira.VisibleIndex = 6;
            this.gridColumn_Processos_Numero_Financeira.Width = 100;
            // 
            // gridColumn_Processos_Conta
            // 
            this.gridColumn_Processos_Conta.Caption = "Conta";
            this.gridColumn_Processos_Conta.FieldName = "Conta";
            this.gridColumn_Processos_Conta.Name = "gridColumn_Processos_Conta";
            this.gridColumn_Processos_Conta.Visible = true;
            this.gridColumn_Processos_Conta.VisibleIndex = 7;
            this.gridColumn_Processos_Conta.Width = 150;
            // 
            // gridColumn_Processos_Titulos
            // 
            this.gridColumn_Processos_Titulos.Caption = "Títulos";
            this.gridColumn_Processos_Titulos.DisplayFormat.FormatString = "N0";
            this.gridColumn_Processos_Titulos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Titulos.FieldName = "Titulos";
            this.gridColumn_Processos_Titulos.Name = "gridColumn_Processos_Titulos";
            this.gridColumn_Processos_Titulos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Titulos.Visible = true;
            this.gridColumn_Processos_Titulos.VisibleIndex = 8;
            this.gridColumn_Processos_Titulos.Width = 55;
            // 
            // gridColumn_Processos_Face
            // 
            this.gridColumn_Processos_Face.Caption = "Valor de face";
            this.gridColumn_Processos_Face.DisplayFormat.FormatString = "N2";
            this.gridColumn_Processos_Face.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Face.FieldName = "Face";
            this.gridColumn_Processos_Face.Name = "gridColumn_Processos_Face";
            this.gridColumn_Processos_Face.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Face.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Face", "{0:N2}")});
            this.gridColumn_Processos_Face.Visible = true;
            this.gridColumn_Processos_Face.VisibleIndex = 9;
            this.gridColumn_Processos_Face.Width = 100;
            // 
            // gridColumn_Processos_Juros
            // 
            this.gridColumn_Processos_Juros.Caption = "Juros";
            this.gridColumn_Processos_Juros.DisplayFormat.FormatString = "N2";
            this.gridColumn_Processos_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Juros.FieldName = "Juros";
            this.gridColumn_Processos_Juros.Name = "gridColumn_Processos_Juros";
            this.gridColumn_Processos_Juros.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Juros.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Juros", "{0:N2}")});
            this.gridColumn_Processos_Juros.Visible = true;
            this.gridColumn_Processos_Juros.VisibleIndex = 10;
            this.gridColumn_Processos_Juros.Width = 85;
            // 
            // gridColumn_Processos_Encargos
            // 
            this.gridColumn_Processos_Encargos.Caption = "Outros encargos";
            this.gridColumn_Processos_Encargos.DisplayFormat.FormatString = "N2";
            this.gridColumn_Processos_Encargos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Encargos.FieldName = "Encargos";
            this.gridColumn_Processos_Encargos.Name = "gridColumn_Processos_Encargos";
            this.gridColumn_Processos_Encargos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Encargos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Encargos", "{0:N2}")});
            this.gridColumn_Processos_Encargos.Visible = true;
            this.gridColumn_Processos_Encargos.VisibleIndex = 11;
            this.gridColumn_Processos_Encargos.Width = 85;
            // 
            // gridColumn_Processos_Liquido
            // 
            this.gridColumn_Processos_Liquido.Caption = "Líquido";
            this.gridColumn_Processos_Liquido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Processos_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Liquido.FieldName = "Liquido";
            this.gridColumn_Processos_Liquido.Name = "gridColumn_Processos_Liquido";
            this.gridColumn_Processos_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Liquido", "{0:N2}")});
            this.gridColumn_Processos_Liquido.Visible = true;
            this.gridColumn_Processos_Liquido.VisibleIndex = 12;
            this.gridColumn_Processos_Liquido.Width = 100;
            // 
            // gridColumn_Processos_Pendentes
            // 
            this.gridColumn_Processos_Pendentes.AppearanceCell.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gridColumn_Processos_Pendentes.AppearanceCell.Options.UseFont = true;
            this.gridColumn_Processos_Pendentes.Caption = "Pendentes";
            this.gridColumn_Processos_Pendentes.DisplayFormat.FormatString = "N0";
            this.gridColumn_Processos_Pendentes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Pendentes.FieldName = "Pendentes";
            this.gridColumn_Processos_Pendentes.Name = "gridColumn_Processos_Pendentes";
            this.gridColumn_Processos_Pendentes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Pendentes.Visible = true;
            this.gridColumn_Processos_Pendentes.VisibleIndex = 13;
            this.gridColumn_Processos_Pendentes.Width = 70;
            // 
            // gridColumn_Processos_Pagos
            // 
            this.gridColumn_Processos_Pagos.Caption = "Pagos pelo cliente";
            this.gridColumn_Processos_Pagos.DisplayFormat.FormatString = "N0";
            this.gridColumn_Processos_Pagos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Pagos.FieldName = "Pagos";
            this.gridColumn_Processos_Pagos.Name = "gridColumn_Processos_Pagos";
            this.gridColumn_Processos_Pagos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Pagos.Visible = true;
            this.gridColumn_Processos_Pagos.VisibleIndex = 14;
            this.gridColumn_Processos_Pagos.Width = 70;
            // 
            // gridColumn_Processos_Recomprados
            // 
            this.gridColumn_Processos_Recomprados.Caption = "Recomprados";
            this.gridColumn_Processos_Recomprados.DisplayFormat.FormatString = "N0";
            this.gridColumn_Processos_Recomprados.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Recomprados.FieldName = "Recomprados";
            this.gridColumn_Processos_Recomprados.Name = "gridColumn_Processos_Recomprados";
            this.gridColumn_Processos_Recomprados.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Recomprados.Visible = true;
            this.gridColumn_Processos_Recomprados.VisibleIndex = 15;
            this.gridColumn_Processos_Recomprados.Width = 80;
            // 
            // gridColumn_Processos_Mantidos
            // 
            this.gridColumn_Processos_Mantidos.Caption = "Mantidos na financeira";
            this.gridColumn_Processos_Mantidos.DisplayFormat.FormatString = "N0";
            this.gridColumn_Processos_Mantidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Mantidos.FieldName = "Mantidos";
            this.gridColumn_Processos_Mantidos.Name = "gridColumn_Processos_Mantidos";
            this.gridColumn_Processos_Mantidos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Mantidos.Visible = true;
            this.gridColumn_Processos_Mantidos.VisibleIndex = 16;
            this.gridColumn_Processos_Mantidos.Width = 80;
            // 
            // gridColumn_Processos_Juros_Recompra
            // 
            this.gridColumn_Processos_Juros_Recompra.Caption = "Juros das recompras";
            this.gridColumn_Processos_Juros_Recompra.DisplayFormat.FormatString = "N2";
            this.gridColumn_Processos_Juros_Recompra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Processos_Juros_Recompra.FieldName = "Juros_Recompra";
            this.gridColumn_Processos_Juros_Recompra.Name = "gridColumn_Processos_Juros_Recompra";
            this.gridColumn_Processos_Juros_Recompra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processos_Juros_Recompra.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Juros_Recompra", "{0:N2}")});
            this.gridColumn_Processos_Juros_Recompra.Visible = true;
            this.gridColumn_Processos_Juros_Recompra.VisibleIndex = 17;
            this.gridColumn_Processos_Juros_Recompra.Width = 90;
            // 
            // gridColumn_Processos_Observacoes
            // 
            this.gridColumn_Processos_Observacoes.Caption = "Observações";
            this.gridColumn_Processos_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Processos_Observacoes.Name = "gridColumn_Processos_Observacoes";
            this.gridColumn_Processos_Observacoes.Visible = true;
            this.gridColumn_Processos_Observacoes.VisibleIndex = 18;
            this.gridColumn_Processos_Observacoes.Width = 200;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 77);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(1150, 243);
            this.gridControl_Titulos.TabIndex = 2;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulos_ID,
            this.gridColumn_Titulos_Documento,
            this.gridColumn_Titulos_Pagador,
            this.gridColumn_Titulos_Vencimento,
            this.gridColumn_Titulos_Atraso,
            this.gridColumn_Titulos_Face,
            this.gridColumn_Titulos_Juros,
            this.gridColumn_Titulos_Encargos,
            this.gridColumn_Titulos_Situacao,
            this.gridColumn_Titulos_Situacao_Data,
            this.gridColumn_Titulos_Juros_Recompra});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Titulos_ID
            // 
            this.gridColumn_Titulos_ID.Caption = "ID";
            this.gridColumn_Titulos_ID.FieldName = "dscti_id";
            this.gridColumn_Titulos_ID.Name = "gridColumn_Titulos_ID";
            this.gridColumn_Titulos_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_ID.Width = 50;
            // 
            // gridColumn_Titulos_Documento
            // 
            this.gridColumn_Titulos_Documento.Caption = "Documento";
            this.gridColumn_Titulos_Documento.FieldName = "Documento";
            this.gridColumn_Titulos_Documento.Name = "gridColumn_Titulos_Documento";
            this.gridColumn_Titulos_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Documento.Visible = true;
            this.gridColumn_Titulos_Documento.VisibleIndex = 0;
            this.gridColumn_Titulos_Documento.Width = 110;
            // 
            // gridColumn_Titulos_Pagador
            // 
            this.gridColumn_Titulos_Pagador.Caption = "Pagador";
            this.gridColumn_Titulos_Pagador.FieldName = "Pagador";
            this.gridColumn_Titulos_Pagador.Name = "gridColumn_Titulos_Pagador";
            this.gridColumn_Titulos_Pagador.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Pagador", "{0} Registros encontrados")});
            this.gridColumn_Titulos_Pagador.Visible = true;
            this.gridColumn_Titulos_Pagador.VisibleIndex = 1;
            this.gridColumn_Titulos_Pagador.Width = 230;
            // 
            // gridColumn_Titulos_Vencimento
            // 
            this.gridColumn_Titulos_Vencimento.Caption = "Vencimento";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulos_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Titulos_Vencimento.Name = "gridColumn_Titulos_Vencimento";
            this.gridColumn_Titulos_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Vencimento.Visible = true;
            this.gridColumn_Titulos_Vencimento.VisibleIndex = 2;
            this.gridColumn_Titulos_Vencimento.Width = 80;
            // 
            // gridColumn_Titulos_Atraso
            // 
            this.gridColumn_Titulos_Atraso.Caption = "Atraso (dias)";
            this.gridColumn_Titulos_Atraso.DisplayFormat.FormatString = "N0";
            this.gridColumn_Titulos_Atraso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Atraso.FieldName = "Atraso";
            this.gridColumn_Titulos_Atraso.Name = "gridColumn_Titulos_Atraso";
            this.gridColumn_Titulos_Atraso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Atraso.Visible = true;
            this.gridColumn_Titulos_Atraso.VisibleIndex = 3;
            this.gridColumn_Titulos_Atraso.Width = 65;
            // 
            // gridColumn_Titulos_Face
            // 
            this.gridColumn_Titulos_Face.Caption = "Valor de face";
            this.gridColumn_Titulos_Face.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Face.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Face.FieldName = "Face";
            this.gridColumn_Titulos_Face.Name = "gridColumn_Titulos_Face";
            this.gridColumn_Titulos_Face.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Face.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Face", "{0:N2}")});
            this.gridColumn_Titulos_Face.Visible = true;
            this.gridColumn_Titulos_Face.VisibleIndex = 4;
            this.gridColumn_Titulos_Face.Width = 100;
            // 
            // gridColumn_Titulos_Juros
            // 
            this.gridColumn_Titulos_Juros.Caption = "Juros";
            this.gridColumn_Titulos_Juros.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Juros.FieldName = "Juros";
            this.gridColumn_Titulos_Juros.Name = "gridColumn_Titulos_Juros";
            this.gridColumn_Titulos_Juros.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Juros.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Juros", "{0:N2}")});
            this.gridColumn_Titulos_Juros.Visible = true;
            this.gridColumn_Titulos_Juros.VisibleIndex = 5;
            this.gridColumn_Titulos_Juros.Width = 85;
            // 
            // gridColumn_Titulos_Encargos
            // 
            this.gridColumn_Titulos_Encargos.Caption = "Outros encargos";
            this.gridColumn_Titulos_Encargos.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Encargos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Encargos.FieldName = "Encargos";
            this.gridColumn_Titulos_Encargos.Name = "gridColumn_Titulos_Encargos";
            this.gridColumn_Titulos_Encargos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Encargos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Encargos", "{0:N2}")});
            this.gridColumn_Titulos_Encargos.Visible = true;
            this.gridColumn_Titulos_Encargos.VisibleIndex = 6;
            this.gridColumn_Titulos_Encargos.Width = 85;
            // 
            // gridColumn_Titulos_Situacao
            // 
            this.gridColumn_Titulos_Situacao.Caption = "Situação";
            this.gridColumn_Titulos_Situacao.FieldName = "Situacao";
            this.gridColumn_Titulos_Situacao.Name = "gridColumn_Titulos_Situacao";
            this.gridColumn_Titulos_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Situacao.Visible = true;
            this.gridColumn_Titulos_Situacao.VisibleIndex = 7;
            this.gridColumn_Titulos_Situacao.Width = 150;
            // 
            // gridColumn_Titulos_Situacao_Data
            // 
            this.gridColumn_Titulos_Situacao_Data.Caption = "Situação em";
            this.gridColumn_Titulos_Situacao_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Titulos_Situacao_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulos_Situacao_Data.FieldName = "Situacao_Data";
            this.gridColumn_Titulos_Situacao_Data.Name = "gridColumn_Titulos_Situacao_Data";
            this.gridColumn_Titulos_Situacao_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Situacao_Data.Visible = true;
            this.gridColumn_Titulos_Situacao_Data.VisibleIndex = 8;
            this.gridColumn_Titulos_Situacao_Data.Width = 110;
            // 
            // gridColumn_Titulos_Juros_Recompra
            // 
            this.gridColumn_Titulos_Juros_Recompra.Caption = "Juros da recompra";
            this.gridColumn_Titulos_Juros_Recompra.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Juros_Recompra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Juros_Recompra.FieldName = "Juros_Recompra";
            this.gridColumn_Titulos_Juros_Recompra.Name = "gridColumn_Titulos_Juros_Recompra";
            this.gridColumn_Titulos_Juros_Recompra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Juros_Recompra.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Juros_Recompra", "{0:N2}")});
            this.gridColumn_Titulos_Juros_Recompra.Visible = true;
            this.gridColumn_Titulos_Juros_Recompra.VisibleIndex = 9;
            this.gridColumn_Titulos_Juros_Recompra.Width = 90;
            // 
            // ribbonControl_Titulos
            // 
            this.ribbonControl_Titulos.AllowMinimizeRibbon = false;
            this.ribbonControl_Titulos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Titulos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Titulos.ExpandCollapseItem,
            this.barButtonItem_Pago_Cliente,
            this.barButtonItem_Recomprar,
            this.barButtonItem_Manter_Financeira,
            this.barButtonItem_Voltar_Pendente});
            this.ribbonControl_Titulos.Location = new System.Drawing.Point(0, 20);
            this.ribbonControl_Titulos.MaxItemId = 5;
            this.ribbonControl_Titulos.Name = "ribbonControl_Titulos";
            this.ribbonControl_Titulos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Titulos});
            this.ribbonControl_Titulos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Titulos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Titulos.ShowQatLocationSelector = false;
            this.ribbonControl_Titulos.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Titulos.Size = new System.Drawing.Size(1150, 57);
            this.ribbonControl_Titulos.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Titulos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Pago_Cliente
            // 
            this.barButtonItem_Pago_Cliente.Caption = "Pago pelo Cliente";
            this.barButtonItem_Pago_Cliente.Id = 1;
            this.barButtonItem_Pago_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Pago_Cliente.ImageOptions.SvgImage")));
            this.barButtonItem_Pago_Cliente.Name = "barButtonItem_Pago_Cliente";
            // 
            // barButtonItem_Recomprar
            // 
            this.barButtonItem_Recomprar.Caption = "Recomprar";
            this.barButtonItem_Recomprar.Id = 2;
            this.barButtonItem_Recomprar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recomprar.ImageOptions.SvgImage")));
            this.barButtonItem_Recomprar.Name = "barButtonItem_Recomprar";
            // 
            // barButtonItem_Manter_Financeira
            // 
            this.barButtonItem_Manter_Financeira.Caption = "Manter na Financeira";
            this.barButtonItem_Manter_Financeira.Id = 3;
            this.barButtonItem_Manter_Financeira.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Manter_Financeira.ImageOptions.SvgImage")));
            this.barButtonItem_Manter_Financeira.Name = "barButtonItem_Manter_Financeira";
            // 
            // barButtonItem_Voltar_Pendente
            // 
            this.barButtonItem_Voltar_Pendente.Caption = "Voltar para Pendente";
            this.barButtonItem_Voltar_Pendente.Id = 4;
            this.barButtonItem_Voltar_Pendente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Voltar_Pendente.ImageOptions.SvgImage")));
            this.barButtonItem_Voltar_Pendente.Name = "barButtonItem_Voltar_Pendente";
            // 
            // ribbonPage_Titulos
            // 
            this.ribbonPage_Titulos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Acoes});
            this.ribbonPage_Titulos.Name = "ribbonPage_Titulos";
            this.ribbonPage_Titulos.Text = "Títulos";
            // 
            // ribbonPageGroup_Acoes
            // 
            this.ribbonPageGroup_Acoes.ItemLinks.Add(this.barButtonItem_Pago_Cliente);
            this.ribbonPageGroup_Acoes.ItemLinks.Add(this.barButtonItem_Recomprar);
            this.ribbonPageGroup_Acoes.ItemLinks.Add(this.barButtonItem_Manter_Financeira);
            this.ribbonPageGroup_Acoes.ItemLinks.Add(this.barButtonItem_Voltar_Pendente);
            this.ribbonPageGroup_Acoes.Name = "ribbonPageGroup_Acoes";
            this.ribbonPageGroup_Acoes.Text = "Ações";
            // 
            // labelControl_Titulos
            // 
            this.labelControl_Titulos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Titulos.Appearance.Options.UseFont = true;
            this.labelControl_Titulos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Titulos.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Titulos.Name = "labelControl_Titulos";
            this.labelControl_Titulos.Padding = new System.Windows.Forms.Padding(4, 3, 0, 0);
            this.labelControl_Titulos.Size = new System.Drawing.Size(1150, 20);
            this.labelControl_Titulos.TabIndex = 1;
            this.labelControl_Titulos.Text = "Títulos do processo";
            // 
            // uscProcesso_Desconto_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Filtro);
            this.Name = "uscProcesso_Desconto_Sintetico";
            this.Size = new System.Drawing.Size(1150, 622);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtro)).EndInit();
            this.panelControl_Filtro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).EndInit();
            this.layoutControl_Filtro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Inicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            this.splitContainerControl_Principal.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Filtro;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Filtro;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Inicial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Final;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Carteira;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Inicial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Final;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Carteira;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Filtro;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Processos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Processos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Carteira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Financeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Numero_Financeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Face;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Encargos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Pendentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Pagos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Recomprados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Mantidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Juros_Recompra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Processos_Observacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Pagador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Atraso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Face;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Encargos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Situacao_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Juros_Recompra;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Titulos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Pago_Cliente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recomprar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Manter_Financeira;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Voltar_Pendente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Titulos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Acoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulos;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
