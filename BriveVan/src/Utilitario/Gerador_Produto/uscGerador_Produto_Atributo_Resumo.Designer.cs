namespace BriveVan.Utilitario.Gerador_Produto
{
    partial class uscGerador_Produto_Atributo_Resumo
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscGerador_Produto_Atributo_Resumo));
            DevExpress.XtraGrid.GridSummaryItem gridSummaryItem1 = new DevExpress.XtraGrid.GridColumnSummaryItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SubTotal_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Formula_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Formula_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem_Titulo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Componentes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_InfoCad = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Rota = new DevExpress.XtraLayout.LayoutControlGroup();
            this.labelControl_Rota = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem_Rota_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl_Etapas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Etapas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Etapa_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Prioridade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Operacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Equipamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Tempo_Producao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Tempo_Setup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa_Orientacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem_Rota_Etapas = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Comparar_Rota = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem_Rota_Comparar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rota_Comparar = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.memoEdit_Descricao_Tecnica = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Componentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_InfoCad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Etapas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Etapas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Etapas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rota_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Comparar_Rota);
            this.layoutControl1.Controls.Add(this.gridControl_Etapas);
            this.layoutControl1.Controls.Add(this.labelControl_Rota);
            this.layoutControl1.Controls.Add(this.memoEdit_Descricao_Tecnica);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Formula_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Formula_Codigo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(426, 387, 603, 557);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(756, 446);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(5, 141);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(746, 300);
            this.gridControl_Itens.TabIndex = 8;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn_Destino,
            this.gridColumn_SubTotal_Produto});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Origem";
            this.gridColumn8.FieldName = "GridCol_Origem_Atributo_Nome";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "GridCol_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 110;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "GridCol_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Quantidade";
            this.gridColumn4.FieldName = "GridCol_Quantidade";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;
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
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Unitário Inicial";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "GridCol_Unitario_Inicial";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            this.gridColumn9.Width = 80;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "%Desconto";
            this.gridColumn12.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "GridCol_Percentual_Desconto";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 6;
            this.gridColumn12.Width = 80;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Unitário Final";
            this.gridColumn13.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "GridCol_Unitario_Final";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 7;
            this.gridColumn13.Width = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "SubTotal";
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "GridCol_SubTotal";
            this.gridColumn10.Name = "gridColumn10";
            gridSummaryItem1.DisplayFormat = "{0:C2}";
            gridSummaryItem1.FieldName = "GridCol_SubTotal_Produto";
            gridSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            gridSummaryItem1});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 8;
            this.gridColumn10.Width = 90;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Observações";
            this.gridColumn11.FieldName = "GridCol_Observacoes";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.Width = 200;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "GridCol_Prod_Pkey";
            this.gridColumn5.FieldName = "GridCol_Prod_Pkey";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "GridCol_Origem_gratr_id";
            this.gridColumn6.FieldName = "GridCol_Origem_gratr_id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "GridCol_Origem_gratv_id";
            this.gridColumn7.FieldName = "GridCol_Origem_gratv_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn_Destino
            // 
            this.gridColumn_Destino.Caption = "Destino";
            this.gridColumn_Destino.FieldName = "GridCol_Destino";
            this.gridColumn_Destino.Name = "gridColumn_Destino";
            this.gridColumn_Destino.Visible = true;
            this.gridColumn_Destino.VisibleIndex = 9;
            this.gridColumn_Destino.Width = 90;
            // 
            // gridColumn_SubTotal_Produto
            // 
            this.gridColumn_SubTotal_Produto.Caption = "GridCol_SubTotal_Produto";
            this.gridColumn_SubTotal_Produto.FieldName = "GridCol_SubTotal_Produto";
            this.gridColumn_SubTotal_Produto.Name = "gridColumn_SubTotal_Produto";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(322, 36);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(210, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 7;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(120, 84);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.ReadOnly = true;
            this.textEdit_Descricao.Size = new System.Drawing.Size(634, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 6;
            // 
            // textEdit_Formula_Descricao
            // 
            this.textEdit_Formula_Descricao.Location = new System.Drawing.Point(120, 60);
            this.textEdit_Formula_Descricao.Name = "textEdit_Formula_Descricao";
            this.textEdit_Formula_Descricao.Properties.ReadOnly = true;
            this.textEdit_Formula_Descricao.Size = new System.Drawing.Size(634, 20);
            this.textEdit_Formula_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Formula_Descricao.TabIndex = 5;
            // 
            // textEdit_Formula_Codigo
            // 
            this.textEdit_Formula_Codigo.Location = new System.Drawing.Point(120, 36);
            this.textEdit_Formula_Codigo.Name = "textEdit_Formula_Codigo";
            this.textEdit_Formula_Codigo.Properties.ReadOnly = true;
            this.textEdit_Formula_Codigo.Size = new System.Drawing.Size(198, 20);
            this.textEdit_Formula_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Formula_Codigo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem_Titulo,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.simpleSeparator1,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(756, 446);
            this.Root.TextVisible = false;
            // 
            // simpleLabelItem_Titulo
            // 
            this.simpleLabelItem_Titulo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Titulo.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Titulo.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Titulo.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Titulo.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem_Titulo.Name = "simpleLabelItem_Titulo";
            this.simpleLabelItem_Titulo.Size = new System.Drawing.Size(756, 33);
            this.simpleLabelItem_Titulo.Text = "Título";
            this.simpleLabelItem_Titulo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Titulo.TextSize = new System.Drawing.Size(58, 29);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Formula_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(320, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(320, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Fórmula de Código:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Formula_Descricao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem2.Text = "Fórmula de Descrição:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Descricao;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem3.Text = "Descrição Final:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Codigo;
            this.layoutControlItem4.Location = new System.Drawing.Point(320, 34);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(534, 34);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(222, 24);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 33);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(756, 1);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 106);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Componentes;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(756, 340);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Componentes,
            this.layoutControlGroup1,
            this.layoutControlGroup_InfoCad,
            this.layoutControlGroup_Rota,
            this.layoutControlGroup_Anexos});
            // 
            // layoutControlGroup_Componentes
            // 
            this.layoutControlGroup_Componentes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Componentes.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Componentes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Componentes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Componentes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Componentes.Name = "layoutControlGroup_Componentes";
            this.layoutControlGroup_Componentes.Size = new System.Drawing.Size(750, 304);
            this.layoutControlGroup_Componentes.Text = "Componentes";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Itens;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(750, 304);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_InfoCad
            // 
            this.layoutControlGroup_InfoCad.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_InfoCad.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_InfoCad.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_InfoCad.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3});
            this.layoutControlGroup_InfoCad.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_InfoCad.Name = "layoutControlGroup_InfoCad";
            this.layoutControlGroup_InfoCad.Size = new System.Drawing.Size(750, 304);
            this.layoutControlGroup_InfoCad.Text = "Informações Cadastrais";
            this.layoutControlGroup_InfoCad.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(750, 304);
            // 
            // layoutControlGroup_Rota
            // 
            this.layoutControlGroup_Rota.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Rota.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Rota.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Rota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Rota_Texto,
            this.layoutControlItem_Rota_Comparar,
            this.emptySpaceItem_Rota_Comparar,
            this.layoutControlItem_Rota_Etapas});
            this.layoutControlGroup_Rota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Rota.Name = "layoutControlGroup_Rota";
            this.layoutControlGroup_Rota.Size = new System.Drawing.Size(750, 304);
            this.layoutControlGroup_Rota.Text = "Rota Associada";
            this.layoutControlGroup_Rota.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // labelControl_Rota
            // 
            this.labelControl_Rota.Appearance.Options.UseTextOptions = true;
            this.labelControl_Rota.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Rota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Rota.Location = new System.Drawing.Point(5, 141);
            this.labelControl_Rota.Name = "labelControl_Rota";
            this.labelControl_Rota.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Rota.Size = new System.Drawing.Size(746, 21);
            this.labelControl_Rota.StyleController = this.layoutControl1;
            this.labelControl_Rota.TabIndex = 11;
            // 
            // layoutControlItem_Rota_Texto
            // 
            this.layoutControlItem_Rota_Texto.Control = this.labelControl_Rota;
            this.layoutControlItem_Rota_Texto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Rota_Texto.Name = "layoutControlItem_Rota_Texto";
            this.layoutControlItem_Rota_Texto.Size = new System.Drawing.Size(750, 25);
            this.layoutControlItem_Rota_Texto.TextVisible = false;
            // 
            // gridControl_Etapas
            // 
            this.gridControl_Etapas.Location = new System.Drawing.Point(5, 166);
            this.gridControl_Etapas.MainView = this.gridView_Etapas;
            this.gridControl_Etapas.Name = "gridControl_Etapas";
            this.gridControl_Etapas.Size = new System.Drawing.Size(746, 275);
            this.gridControl_Etapas.TabIndex = 12;
            this.gridControl_Etapas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Etapas});
            // 
            // gridView_Etapas
            // 
            this.gridView_Etapas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Etapa_Sequencia,
            this.gridColumn_Etapa_Prioridade,
            this.gridColumn_Etapa_Operacao,
            this.gridColumn_Etapa_Equipamento,
            this.gridColumn_Etapa_Tempo_Producao,
            this.gridColumn_Etapa_Tempo_Setup,
            this.gridColumn_Etapa_Orientacao});
            this.gridView_Etapas.GridControl = this.gridControl_Etapas;
            this.gridView_Etapas.Name = "gridView_Etapas";
            // 
            // gridColumn_Etapa_Sequencia
            // 
            this.gridColumn_Etapa_Sequencia.Caption = "Sequência";
            this.gridColumn_Etapa_Sequencia.FieldName = "rotfi_sequencia";
            this.gridColumn_Etapa_Sequencia.Name = "gridColumn_Etapa_Sequencia";
            this.gridColumn_Etapa_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Etapa_Sequencia.Visible = true;
            this.gridColumn_Etapa_Sequencia.VisibleIndex = 0;
            this.gridColumn_Etapa_Sequencia.Width = 70;
            // 
            // gridColumn_Etapa_Prioridade
            // 
            this.gridColumn_Etapa_Prioridade.Caption = "Prioridade";
            this.gridColumn_Etapa_Prioridade.FieldName = "rotfi_sequencia_prioridade";
            this.gridColumn_Etapa_Prioridade.Name = "gridColumn_Etapa_Prioridade";
            this.gridColumn_Etapa_Prioridade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Etapa_Prioridade.Visible = true;
            this.gridColumn_Etapa_Prioridade.VisibleIndex = 1;
            this.gridColumn_Etapa_Prioridade.Width = 70;
            // 
            // gridColumn_Etapa_Operacao
            // 
            this.gridColumn_Etapa_Operacao.Caption = "Operação";
            this.gridColumn_Etapa_Operacao.FieldName = "oper_desc";
            this.gridColumn_Etapa_Operacao.Name = "gridColumn_Etapa_Operacao";
            this.gridColumn_Etapa_Operacao.Visible = true;
            this.gridColumn_Etapa_Operacao.VisibleIndex = 2;
            this.gridColumn_Etapa_Operacao.Width = 150;
            // 
            // gridColumn_Etapa_Equipamento
            // 
            this.gridColumn_Etapa_Equipamento.Caption = "Equipamento";
            this.gridColumn_Etapa_Equipamento.FieldName = "ouqu_desc";
            this.gridColumn_Etapa_Equipamento.Name = "gridColumn_Etapa_Equipamento";
            this.gridColumn_Etapa_Equipamento.Visible = true;
            this.gridColumn_Etapa_Equipamento.VisibleIndex = 3;
            this.gridColumn_Etapa_Equipamento.Width = 150;
            // 
            // gridColumn_Etapa_Tempo_Producao
            // 
            this.gridColumn_Etapa_Tempo_Producao.Caption = "Tempo de Produção";
            this.gridColumn_Etapa_Tempo_Producao.DisplayFormat.FormatString = "n2";
            this.gridColumn_Etapa_Tempo_Producao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Etapa_Tempo_Producao.FieldName = "rotfi_tempo_producao";
            this.gridColumn_Etapa_Tempo_Producao.Name = "gridColumn_Etapa_Tempo_Producao";
            this.gridColumn_Etapa_Tempo_Producao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Etapa_Tempo_Producao.Visible = true;
            this.gridColumn_Etapa_Tempo_Producao.VisibleIndex = 4;
            this.gridColumn_Etapa_Tempo_Producao.Width = 80;
            // 
            // gridColumn_Etapa_Tempo_Setup
            // 
            this.gridColumn_Etapa_Tempo_Setup.Caption = "Tempo de Setup";
            this.gridColumn_Etapa_Tempo_Setup.DisplayFormat.FormatString = "n2";
            this.gridColumn_Etapa_Tempo_Setup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Etapa_Tempo_Setup.FieldName = "rotfi_tempo_setup";
            this.gridColumn_Etapa_Tempo_Setup.Name = "gridColumn_Etapa_Tempo_Setup";
            this.gridColumn_Etapa_Tempo_Setup.OptionsColumn.FixedWidth = true;
            this.gridColumn_Etapa_Tempo_Setup.Visible = true;
            this.gridColumn_Etapa_Tempo_Setup.VisibleIndex = 5;
            this.gridColumn_Etapa_Tempo_Setup.Width = 80;
            // 
            // gridColumn_Etapa_Orientacao
            // 
            this.gridColumn_Etapa_Orientacao.Caption = "Orientação de Fabricação";
            this.gridColumn_Etapa_Orientacao.FieldName = "rotfi_orientacao_fabricacao";
            this.gridColumn_Etapa_Orientacao.Name = "gridColumn_Etapa_Orientacao";
            this.gridColumn_Etapa_Orientacao.Visible = true;
            this.gridColumn_Etapa_Orientacao.VisibleIndex = 6;
            this.gridColumn_Etapa_Orientacao.Width = 200;
            // 
            // layoutControlItem_Rota_Etapas
            // 
            this.layoutControlItem_Rota_Etapas.Control = this.gridControl_Etapas;
            this.layoutControlItem_Rota_Etapas.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem_Rota_Etapas.Name = "layoutControlItem_Rota_Etapas";
            this.layoutControlItem_Rota_Etapas.Size = new System.Drawing.Size(750, 253);
            this.layoutControlItem_Rota_Etapas.TextVisible = false;
            // 
            // simpleButton_Comparar_Rota
            // 
            this.simpleButton_Comparar_Rota.Location = new System.Drawing.Point(5, 166);
            this.simpleButton_Comparar_Rota.Name = "simpleButton_Comparar_Rota";
            this.simpleButton_Comparar_Rota.Size = new System.Drawing.Size(176, 22);
            this.simpleButton_Comparar_Rota.StyleController = this.layoutControl1;
            this.simpleButton_Comparar_Rota.TabIndex = 13;
            this.simpleButton_Comparar_Rota.Text = "Comparar com a matriz";
            this.simpleButton_Comparar_Rota.ToolTip = "Comparar a rota ajustada à mão com a matriz da regra e decidir o que fazer ao gerar";
            // 
            // layoutControlItem_Rota_Comparar
            // 
            this.layoutControlItem_Rota_Comparar.Control = this.simpleButton_Comparar_Rota;
            this.layoutControlItem_Rota_Comparar.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem_Rota_Comparar.Name = "layoutControlItem_Rota_Comparar";
            this.layoutControlItem_Rota_Comparar.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Rota_Comparar.TextVisible = false;
            this.layoutControlItem_Rota_Comparar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem_Rota_Comparar
            // 
            this.emptySpaceItem_Rota_Comparar.Location = new System.Drawing.Point(180, 25);
            this.emptySpaceItem_Rota_Comparar.Name = "emptySpaceItem_Rota_Comparar";
            this.emptySpaceItem_Rota_Comparar.Size = new System.Drawing.Size(570, 26);
            this.emptySpaceItem_Rota_Comparar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup_Anexos
            // 
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(750, 304);
            this.layoutControlGroup_Anexos.Text = "Anexos";
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(750, 304);
            this.layoutControlGroup1.Text = "Descritivo";
            // 
            // memoEdit_Descricao_Tecnica
            // 
            this.memoEdit_Descricao_Tecnica.Location = new System.Drawing.Point(5, 141);
            this.memoEdit_Descricao_Tecnica.Name = "memoEdit_Descricao_Tecnica";
            this.memoEdit_Descricao_Tecnica.Properties.ReadOnly = true;
            this.memoEdit_Descricao_Tecnica.Size = new System.Drawing.Size(746, 300);
            this.memoEdit_Descricao_Tecnica.StyleController = this.layoutControl1;
            this.memoEdit_Descricao_Tecnica.TabIndex = 10;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Descricao_Tecnica;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(750, 304);
            this.layoutControlItem7.TextVisible = false;
            // 
            // uscGerador_Produto_Atributo_Resumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscGerador_Produto_Atributo_Resumo";
            this.Size = new System.Drawing.Size(756, 446);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Componentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_InfoCad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Etapas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Etapas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Etapas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rota_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rota_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Titulo;
        private DevExpress.XtraEditors.TextEdit textEdit_Formula_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Formula_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Componentes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_InfoCad;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Rota;
        private DevExpress.XtraEditors.LabelControl labelControl_Rota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rota_Texto;
        private DevExpress.XtraGrid.GridControl gridControl_Etapas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Etapas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Prioridade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Operacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Equipamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Tempo_Producao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Tempo_Setup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa_Orientacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rota_Etapas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Comparar_Rota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rota_Comparar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rota_Comparar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao_Tecnica;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
