namespace BriveVan.Estoque.Identificacao_Lote
{
    partial class uscIdentificacao_Lote_Lotes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscIdentificacao_Lote_Lotes));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Largura_S = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comprimento_S = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Lotes = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes();
            this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Validade = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Largura_E = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comprimento_E = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lote = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade_E = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade_S = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Entrada = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Saida = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Lote_Retorno = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Lote_Retorno_Lote = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Lote_Retorno_Saldo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem_Quantidade_E = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade_S = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Saida = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comprimento_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura_E.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comprimento_E.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_E.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Saida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno_Lote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno_Saldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_E)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Saida)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Largura_S);
            this.layoutControl1.Controls.Add(this.textEdit_Comprimento_S);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Lotes);
            this.layoutControl1.Controls.Add(this.textEdit_Localizacao);
            this.layoutControl1.Controls.Add(this.dateEdit_Validade);
            this.layoutControl1.Controls.Add(this.textEdit_Largura_E);
            this.layoutControl1.Controls.Add(this.textEdit_Comprimento_E);
            this.layoutControl1.Controls.Add(this.textEdit_Lote);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade_E);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade_S);
            this.layoutControl1.Controls.Add(this.dateEdit_Data);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1453, 138, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(764, 450);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Largura_S
            // 
            this.textEdit_Largura_S.Location = new System.Drawing.Point(84, 210);
            this.textEdit_Largura_S.Name = "textEdit_Largura_S";
            this.textEdit_Largura_S.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Largura_S.StyleController = this.layoutControl1;
            this.textEdit_Largura_S.TabIndex = 36;
            // 
            // textEdit_Comprimento_S
            // 
            this.textEdit_Comprimento_S.Location = new System.Drawing.Point(84, 186);
            this.textEdit_Comprimento_S.Name = "textEdit_Comprimento_S";
            this.textEdit_Comprimento_S.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Comprimento_S.StyleController = this.layoutControl1;
            this.textEdit_Comprimento_S.TabIndex = 35;
            // 
            // caltarixFiltro_Lotes
            // 
            this.caltarixFiltro_Lotes.Location = new System.Drawing.Point(5, 161);
            this.caltarixFiltro_Lotes.Name = "caltarixFiltro_Lotes";
            this.caltarixFiltro_Lotes.Size = new System.Drawing.Size(754, 20);
            this.caltarixFiltro_Lotes.TabIndex = 34;
            // 
            // textEdit_Localizacao
            // 
            this.textEdit_Localizacao.Location = new System.Drawing.Point(260, 92);
            this.textEdit_Localizacao.Name = "textEdit_Localizacao";
            this.textEdit_Localizacao.Size = new System.Drawing.Size(499, 20);
            this.textEdit_Localizacao.StyleController = this.layoutControl1;
            this.textEdit_Localizacao.TabIndex = 10;
            // 
            // dateEdit_Validade
            // 
            this.dateEdit_Validade.EditValue = null;
            this.dateEdit_Validade.Location = new System.Drawing.Point(260, 68);
            this.dateEdit_Validade.Name = "dateEdit_Validade";
            this.dateEdit_Validade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Validade.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Validade.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Validade.StyleController = this.layoutControl1;
            this.dateEdit_Validade.TabIndex = 9;
            // 
            // textEdit_Largura_E
            // 
            this.textEdit_Largura_E.Location = new System.Drawing.Point(84, 92);
            this.textEdit_Largura_E.Name = "textEdit_Largura_E";
            this.textEdit_Largura_E.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Largura_E.StyleController = this.layoutControl1;
            this.textEdit_Largura_E.TabIndex = 8;
            // 
            // textEdit_Comprimento_E
            // 
            this.textEdit_Comprimento_E.Location = new System.Drawing.Point(84, 68);
            this.textEdit_Comprimento_E.Name = "textEdit_Comprimento_E";
            this.textEdit_Comprimento_E.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Comprimento_E.StyleController = this.layoutControl1;
            this.textEdit_Comprimento_E.TabIndex = 7;
            // 
            // textEdit_Lote
            // 
            this.textEdit_Lote.Location = new System.Drawing.Point(113, 44);
            this.textEdit_Lote.Name = "textEdit_Lote";
            this.textEdit_Lote.Size = new System.Drawing.Size(646, 20);
            this.textEdit_Lote.StyleController = this.layoutControl1;
            this.textEdit_Lote.TabIndex = 6;
            // 
            // textEdit_Quantidade_E
            // 
            this.textEdit_Quantidade_E.Location = new System.Drawing.Point(452, 68);
            this.textEdit_Quantidade_E.Name = "textEdit_Quantidade_E";
            this.textEdit_Quantidade_E.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Quantidade_E.StyleController = this.layoutControl1;
            this.textEdit_Quantidade_E.TabIndex = 11;
            // 
            // textEdit_Quantidade_S
            // 
            this.textEdit_Quantidade_S.Location = new System.Drawing.Point(255, 186);
            this.textEdit_Quantidade_S.Name = "textEdit_Quantidade_S";
            this.textEdit_Quantidade_S.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Quantidade_S.StyleController = this.layoutControl1;
            this.textEdit_Quantidade_S.TabIndex = 37;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(5, 44);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(104, 20);
            this.dateEdit_Data.StyleController = this.layoutControl1;
            this.dateEdit_Data.TabIndex = 5;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 247);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(675, 201);
            this.gridControl_Itens.TabIndex = 0;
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
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "GridCol_Data";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Lote";
            this.gridColumn2.FieldName = "GridCol_Lote";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Qtde";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "GridCol_Quantidade";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Validade";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "GridCol_Validade";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Comprimento";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "GridCol_Comprimento";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Largura";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "GridCol_Largura";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 95;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Localização";
            this.gridColumn7.FieldName = "GridCol_Localizacao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "GridCol_Klot_Pkey";
            this.gridColumn8.FieldName = "GridCol_Klot_Pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(681, 247);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(81, 201);
            this.panelControl1.TabIndex = 4;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(0, 45);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(81, 45);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(81, 45);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlGroup_Entrada,
            this.layoutControlGroup_Saida,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(764, 450);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(679, 245);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(85, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(85, 5);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(85, 205);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Itens;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 245);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(679, 205);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Entrada
            // 
            this.layoutControlGroup_Entrada.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem_Quantidade_E,
            this.emptySpaceItem1,
            this.layoutControlItem8});
            this.layoutControlGroup_Entrada.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Entrada.Name = "layoutControlGroup_Entrada";
            this.layoutControlGroup_Entrada.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Entrada.Size = new System.Drawing.Size(764, 117);
            this.layoutControlGroup_Entrada.Text = "Registro de Lote";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dateEdit_Data;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(108, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Data:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Lote;
            this.layoutControlItem4.Location = new System.Drawing.Point(108, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(650, 42);
            this.layoutControlItem4.Text = "N° do Lote, Corrida ou Série:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(139, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Comprimento_E;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(176, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Comprimento:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Largura_E;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(176, 24);
            this.layoutControlItem6.Text = "Largura:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dateEdit_Validade;
            this.layoutControlItem7.Location = new System.Drawing.Point(176, 42);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem7.Text = "Validade:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(582, 42);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(176, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Quantidade_E
            // 
            this.layoutControlItem_Quantidade_E.Control = this.textEdit_Quantidade_E;
            this.layoutControlItem_Quantidade_E.Location = new System.Drawing.Point(379, 42);
            this.layoutControlItem_Quantidade_E.MaxSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_E.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_E.Name = "layoutControlItem_Quantidade_E";
            this.layoutControlItem_Quantidade_E.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_E.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Quantidade_E.Text = "Quantidade:";
            this.layoutControlItem_Quantidade_E.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Localizacao;
            this.layoutControlItem8.Location = new System.Drawing.Point(176, 66);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(582, 24);
            this.layoutControlItem8.Text = "Localização:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlGroup_Saida
            // 
            this.layoutControlGroup_Saida.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem_Quantidade_S,
            this.emptySpaceItem_Saida,
            this.simpleLabelItem_Lote_Retorno,
            this.simpleLabelItem_Lote_Retorno_Lote,
            this.simpleLabelItem_Lote_Retorno_Saldo});
            this.layoutControlGroup_Saida.Location = new System.Drawing.Point(0, 117);
            this.layoutControlGroup_Saida.Name = "layoutControlGroup_Saida";
            this.layoutControlGroup_Saida.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Saida.Size = new System.Drawing.Size(764, 128);
            this.layoutControlGroup_Saida.Text = "Seleção de Lote";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixFiltro_Lotes;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 43);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(143, 43);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(758, 43);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "N° do Lote, Corrida ou Série:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(139, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Comprimento_S;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(176, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Comprimento:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Largura_S;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(176, 34);
            this.layoutControlItem11.Text = "Largura:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(67, 13);
            // 
            // simpleLabelItem_Lote_Retorno
            // 
            this.simpleLabelItem_Lote_Retorno.AllowHotTrack = false;
            this.simpleLabelItem_Lote_Retorno.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem_Lote_Retorno.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Lote_Retorno.Location = new System.Drawing.Point(176, 67);
            this.simpleLabelItem_Lote_Retorno.Name = "simpleLabelItem_Lote_Retorno";
            this.simpleLabelItem_Lote_Retorno.Size = new System.Drawing.Size(291, 17);
            this.simpleLabelItem_Lote_Retorno.Text = "Lote de Retorno:";
            this.simpleLabelItem_Lote_Retorno.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_Lote_Retorno.TextSize = new System.Drawing.Size(94, 13);
            // 
            // simpleLabelItem_Lote_Retorno_Lote
            // 
            this.simpleLabelItem_Lote_Retorno_Lote.AllowHotTrack = false;
            this.simpleLabelItem_Lote_Retorno_Lote.Location = new System.Drawing.Point(467, 67);
            this.simpleLabelItem_Lote_Retorno_Lote.Name = "simpleLabelItem_Lote_Retorno_Lote";
            this.simpleLabelItem_Lote_Retorno_Lote.Size = new System.Drawing.Size(291, 17);
            this.simpleLabelItem_Lote_Retorno_Lote.Text = "123456.1";
            this.simpleLabelItem_Lote_Retorno_Lote.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_Lote_Retorno_Lote.TextSize = new System.Drawing.Size(46, 13);
            // 
            // simpleLabelItem_Lote_Retorno_Saldo
            // 
            this.simpleLabelItem_Lote_Retorno_Saldo.AllowHotTrack = false;
            this.simpleLabelItem_Lote_Retorno_Saldo.Location = new System.Drawing.Point(176, 84);
            this.simpleLabelItem_Lote_Retorno_Saldo.Name = "simpleLabelItem_Lote_Retorno_Saldo";
            this.simpleLabelItem_Lote_Retorno_Saldo.Size = new System.Drawing.Size(582, 17);
            this.simpleLabelItem_Lote_Retorno_Saldo.Text = "C 4,50 x L 0,98 = 4,41 M2";
            this.simpleLabelItem_Lote_Retorno_Saldo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_Lote_Retorno_Saldo.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem_Quantidade_S
            // 
            this.layoutControlItem_Quantidade_S.Control = this.textEdit_Quantidade_S;
            this.layoutControlItem_Quantidade_S.Location = new System.Drawing.Point(176, 43);
            this.layoutControlItem_Quantidade_S.MaxSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_S.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_S.Name = "layoutControlItem_Quantidade_S";
            this.layoutControlItem_Quantidade_S.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Quantidade_S.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Quantidade_S.Text = "Quantidade:";
            this.layoutControlItem_Quantidade_S.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem_Saida
            // 
            this.emptySpaceItem_Saida.AllowHotTrack = false;
            this.emptySpaceItem_Saida.Location = new System.Drawing.Point(379, 43);
            this.emptySpaceItem_Saida.Name = "emptySpaceItem_Saida";
            this.emptySpaceItem_Saida.Size = new System.Drawing.Size(379, 24);
            this.emptySpaceItem_Saida.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscIdentificacao_Lote_Lotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscIdentificacao_Lote_Lotes";
            this.Size = new System.Drawing.Size(764, 450);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comprimento_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura_E.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comprimento_E.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_E.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Saida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno_Lote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Lote_Retorno_Saldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_E)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Saida)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrada;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Saida;

        private DevExpress.XtraEditors.TextEdit textEdit_Lote;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Validade;
        private DevExpress.XtraEditors.TextEdit textEdit_Largura_E;
        private DevExpress.XtraEditors.TextEdit textEdit_Comprimento_E;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private Componentes.Filtros.CALTARIXFiltro_Lotes caltarixFiltro_Lotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        private DevExpress.XtraEditors.TextEdit textEdit_Largura_S;
        private DevExpress.XtraEditors.TextEdit textEdit_Comprimento_S;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Lote_Retorno;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Lote_Retorno_Lote;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Lote_Retorno_Saldo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_E;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_S;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_E;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_S;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Saida;
    }
}
