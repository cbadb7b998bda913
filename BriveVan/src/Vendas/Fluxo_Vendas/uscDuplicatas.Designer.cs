namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class uscDuplicatas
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
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDuplicatas));
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Pendente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Qtde_Parcelas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkButton_Cond_Definida = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cond_Customizada = new DevExpress.XtraEditors.CheckButton();
            this.gridControl_Duplicata = new DevExpress.XtraGrid.GridControl();
            this.gridView_Duplicata = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Custom_Botao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Custom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Custom_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Custom_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Qtde_Parcelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Botao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Custom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixFiltro_Condicao_Pagto_searchLookUpEdit
            // 
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = null;
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Location = new System.Drawing.Point(175, 4);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Name = "caltarixFiltro_Condicao_Pagto_searchLookUpEdit";
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Size = new System.Drawing.Size(813, 20);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.TabIndex = 117;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Pendente);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Qtde_Parcelas);
            this.layoutControl1.Controls.Add(this.checkButton_Cond_Definida);
            this.layoutControl1.Controls.Add(this.checkButton_Cond_Customizada);
            this.layoutControl1.Controls.Add(this.gridControl_Duplicata);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(615, 415, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(990, 399);
            this.layoutControl1.TabIndex = 118;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Pendente
            // 
            this.textEdit_Pendente.Location = new System.Drawing.Point(353, 377);
            this.textEdit_Pendente.Name = "textEdit_Pendente";
            this.textEdit_Pendente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Pendente.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Pendente.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pendente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pendente.Properties.ReadOnly = true;
            this.textEdit_Pendente.Size = new System.Drawing.Size(104, 20);
            this.textEdit_Pendente.StyleController = this.layoutControl1;
            this.textEdit_Pendente.TabIndex = 131;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Location = new System.Drawing.Point(97, 377);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 130;
            // 
            // comboBoxEdit_Qtde_Parcelas
            // 
            this.comboBoxEdit_Qtde_Parcelas.Location = new System.Drawing.Point(266, 32);
            this.comboBoxEdit_Qtde_Parcelas.Name = "comboBoxEdit_Qtde_Parcelas";
            this.comboBoxEdit_Qtde_Parcelas.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit_Qtde_Parcelas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_Qtde_Parcelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Qtde_Parcelas.Size = new System.Drawing.Size(57, 20);
            this.comboBoxEdit_Qtde_Parcelas.StyleController = this.layoutControl1;
            this.comboBoxEdit_Qtde_Parcelas.TabIndex = 129;
            // 
            // checkButton_Cond_Definida
            // 
            this.checkButton_Cond_Definida.Checked = true;
            this.checkButton_Cond_Definida.GroupIndex = 0;
            this.checkButton_Cond_Definida.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Cond_Definida.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Cond_Definida.ImageOptions.SvgImage")));
            this.checkButton_Cond_Definida.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Cond_Definida.Location = new System.Drawing.Point(2, 2);
            this.checkButton_Cond_Definida.Name = "checkButton_Cond_Definida";
            this.checkButton_Cond_Definida.Size = new System.Drawing.Size(169, 24);
            this.checkButton_Cond_Definida.StyleController = this.layoutControl1;
            this.checkButton_Cond_Definida.TabIndex = 122;
            this.checkButton_Cond_Definida.Text = "Condição Pré-Definida:";
            // 
            // checkButton_Cond_Customizada
            // 
            this.checkButton_Cond_Customizada.GroupIndex = 0;
            this.checkButton_Cond_Customizada.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Cond_Customizada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Cond_Customizada.ImageOptions.SvgImage")));
            this.checkButton_Cond_Customizada.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Cond_Customizada.Location = new System.Drawing.Point(2, 30);
            this.checkButton_Cond_Customizada.Name = "checkButton_Cond_Customizada";
            this.checkButton_Cond_Customizada.Size = new System.Drawing.Size(169, 24);
            this.checkButton_Cond_Customizada.StyleController = this.layoutControl1;
            this.checkButton_Cond_Customizada.TabIndex = 121;
            this.checkButton_Cond_Customizada.TabStop = false;
            this.checkButton_Cond_Customizada.Text = "Condição Personalizada:";
            // 
            // gridControl_Duplicata
            // 
            this.gridControl_Duplicata.Location = new System.Drawing.Point(2, 58);
            this.gridControl_Duplicata.MainView = this.gridView_Duplicata;
            this.gridControl_Duplicata.Name = "gridControl_Duplicata";
            this.gridControl_Duplicata.Size = new System.Drawing.Size(986, 315);
            this.gridControl_Duplicata.TabIndex = 120;
            this.gridControl_Duplicata.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Duplicata});
            // 
            // gridView_Duplicata
            // 
            this.gridView_Duplicata.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Duplicata.GridControl = this.gridControl_Duplicata;
            this.gridView_Duplicata.Name = "gridView_Duplicata";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Dias";
            this.gridColumn1.FieldName = "Dias";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Vencimento";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "Vencimento";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Valor";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "%";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N4}%";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Percentual";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Percentual", "{0:N4}%")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 85;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Tipo de Pagamento";
            this.gridColumn5.FieldName = "Tipo_Pagamento_Nome";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 626;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Tipo_Pagamento_ID";
            this.gridColumn6.FieldName = "Tipo_Pagamento_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Tipo_Pagamento_acpa_tipo_uso";
            this.gridColumn7.FieldName = "Tipo_Pagamento_acpa_tipo_uso";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(363, 32);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(276, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 119;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem_Custom_Botao,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.emptySpaceItem_Custom,
            this.layoutControlItem_Custom_Nome,
            this.layoutControlItem_Custom_Quantidade,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(990, 399);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Duplicata;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(990, 319);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem_Custom_Botao
            // 
            this.layoutControlItem_Custom_Botao.Control = this.checkButton_Cond_Customizada;
            this.layoutControlItem_Custom_Botao.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem_Custom_Botao.MaxSize = new System.Drawing.Size(173, 28);
            this.layoutControlItem_Custom_Botao.MinSize = new System.Drawing.Size(173, 28);
            this.layoutControlItem_Custom_Botao.Name = "layoutControlItem_Custom_Botao";
            this.layoutControlItem_Custom_Botao.Size = new System.Drawing.Size(173, 28);
            this.layoutControlItem_Custom_Botao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Custom_Botao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Custom_Botao.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkButton_Cond_Definida;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(173, 28);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(173, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(173, 28);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(173, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(817, 28);
            this.layoutControlItem1.Text = "Condição de Pagamento:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem_Custom
            // 
            this.emptySpaceItem_Custom.AllowHotTrack = false;
            this.emptySpaceItem_Custom.Location = new System.Drawing.Point(641, 28);
            this.emptySpaceItem_Custom.Name = "emptySpaceItem_Custom";
            this.emptySpaceItem_Custom.Size = new System.Drawing.Size(349, 28);
            this.emptySpaceItem_Custom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Custom_Nome
            // 
            this.layoutControlItem_Custom_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Custom_Nome.Location = new System.Drawing.Point(325, 28);
            this.layoutControlItem_Custom_Nome.MaxSize = new System.Drawing.Size(316, 26);
            this.layoutControlItem_Custom_Nome.MinSize = new System.Drawing.Size(316, 26);
            this.layoutControlItem_Custom_Nome.Name = "layoutControlItem_Custom_Nome";
            this.layoutControlItem_Custom_Nome.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem_Custom_Nome.Size = new System.Drawing.Size(316, 28);
            this.layoutControlItem_Custom_Nome.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Custom_Nome.Text = "Nome:";
            this.layoutControlItem_Custom_Nome.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Custom_Nome.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem_Custom_Nome.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem_Custom_Nome.TextToControlDistance = 5;
            // 
            // layoutControlItem_Custom_Quantidade
            // 
            this.layoutControlItem_Custom_Quantidade.Control = this.comboBoxEdit_Qtde_Parcelas;
            this.layoutControlItem_Custom_Quantidade.Location = new System.Drawing.Point(173, 28);
            this.layoutControlItem_Custom_Quantidade.MaxSize = new System.Drawing.Size(152, 24);
            this.layoutControlItem_Custom_Quantidade.MinSize = new System.Drawing.Size(152, 24);
            this.layoutControlItem_Custom_Quantidade.Name = "layoutControlItem_Custom_Quantidade";
            this.layoutControlItem_Custom_Quantidade.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem_Custom_Quantidade.Size = new System.Drawing.Size(152, 28);
            this.layoutControlItem_Custom_Quantidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Custom_Quantidade.Text = "Qtde de Parcelas:";
            this.layoutControlItem_Custom_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Custom_Quantidade.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem_Custom_Quantidade.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.Control = this.textEdit_Total;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 375);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(199, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(199, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(199, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Total do Pedido:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(459, 375);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(531, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.Control = this.textEdit_Pendente;
            this.layoutControlItem3.Location = new System.Drawing.Point(199, 375);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(260, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(260, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Pendente de Lançamento:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(147, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // uscDuplicatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscDuplicatas";
            this.Size = new System.Drawing.Size(990, 399);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Qtde_Parcelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Duplicata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Duplicata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Botao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Custom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custom_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custom_Nome;
        private DevExpress.XtraGrid.GridControl gridControl_Duplicata;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Duplicata;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckButton checkButton_Cond_Definida;
        private DevExpress.XtraEditors.CheckButton checkButton_Cond_Customizada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custom_Botao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Custom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Qtde_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custom_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Pendente;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
