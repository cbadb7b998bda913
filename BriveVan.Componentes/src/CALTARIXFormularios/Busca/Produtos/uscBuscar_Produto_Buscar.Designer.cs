namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    partial class uscBuscar_Produto_Buscar
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscBuscar_Produto_Buscar));
            this.layoutControl_Busca = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.gridControl_Buscar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Buscar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit_Colunas = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.evranoOpcoesGridView_Busca = new CALTARIXOpcoesGridView();
            this.comboBoxEdit_TOP = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Buscar = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Busca = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.checkEdit_Descartavel = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Natureza = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Produto_Foco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Familia_N3_Foco = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes_Foco = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Anexos = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Sem_Ficha_Tecnica = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit();
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Unidade_Medida_searchLookUpEdit();
            this.caltarixFiltro_Fabricante_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fabricante = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Filtros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descartavel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sem_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Produto_Foco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto_Foco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Familia_N3_Foco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes_Foco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Anexos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Busca)).BeginInit();
            this.layoutControl_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Colunas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Buscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Busca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Descartavel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto_Foco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia_N3_Foco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Foco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Ficha_Tecnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabricante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descartavel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Ficha_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Produto_Foco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Foco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Familia_N3_Foco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Foco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Busca
            // 
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl_Busca.Controls.Add(this.gridControl_Buscar);
            this.layoutControl_Busca.Controls.Add(this.panelControl3);
            this.layoutControl_Busca.Controls.Add(this.comboBoxEdit_TOP);
            this.layoutControl_Busca.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl_Busca.Controls.Add(this.textEdit_Buscar);
            this.layoutControl_Busca.Controls.Add(this.comboBoxEdit_Busca);
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl_Busca.Controls.Add(this.checkEdit_Descartavel);
            this.layoutControl_Busca.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl_Busca.Controls.Add(this.comboBoxEdit_Natureza);
            this.layoutControl_Busca.Controls.Add(this.textEdit_Produto_Foco);
            this.layoutControl_Busca.Controls.Add(this.textEdit_Familia_N3_Foco);
            this.layoutControl_Busca.Controls.Add(this.memoEdit_Observacoes_Foco);
            this.layoutControl_Busca.Controls.Add(this.simpleButton_Anexos);
            this.layoutControl_Busca.Controls.Add(this.checkEdit_Sem_Ficha_Tecnica);
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Tipo_Produto_searchLookUpEdit);
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Unidade_Medida_searchLookUpEdit);
            this.layoutControl_Busca.Controls.Add(this.caltarixFiltro_Fabricante_searchLookUpEdit);
            this.layoutControl_Busca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Busca.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Busca.Name = "layoutControl_Busca";
            this.layoutControl_Busca.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1468, 404, 650, 400);
            this.layoutControl_Busca.Root = this.Root;
            this.layoutControl_Busca.Size = new System.Drawing.Size(920, 566);
            this.layoutControl_Busca.TabIndex = 11;
            this.layoutControl_Busca.Text = "layoutControl1";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(357, 78);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 18;
            // 
            // gridControl_Buscar
            // 
            this.gridControl_Buscar.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Buscar.Location = new System.Drawing.Point(2, 192);
            this.gridControl_Buscar.MainView = this.gridView_Buscar;
            this.gridControl_Buscar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Buscar.Name = "gridControl_Buscar";
            this.gridControl_Buscar.Size = new System.Drawing.Size(916, 272);
            this.gridControl_Buscar.TabIndex = 2;
            this.gridControl_Buscar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Buscar});
            // 
            // gridView_Buscar
            // 
            this.gridView_Buscar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn20,
            this.gridColumn4,
            this.gridColumn8,
            this.gridColumn7,
            this.gridColumn15,
            this.gridColumn14,
            this.gridColumn6,
            this.gridColumn18,
            this.gridColumn17,
            this.gridColumn16,
            this.gridColumn10,
            this.gridColumn9,
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn5,
            this.gridColumn11,
            this.gridColumn21,
            this.gridColumn19,
            this.gridColumn22,
            this.gridColumn2});
            this.gridView_Buscar.GridControl = this.gridControl_Buscar;
            this.gridView_Buscar.Name = "gridView_Buscar";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "prod_bar__code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 130;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Descrição";
            this.gridColumn1.FieldName = "prod_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Campo_Busca", "{0} Registros Encontrados")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 170;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Fantasia";
            this.gridColumn20.FieldName = "Fantasia";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Width = 45;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UN";
            this.gridColumn4.FieldName = "prod_unit";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 50;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Fabricante";
            this.gridColumn8.FieldName = "fact_desc";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 85;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Disponível";
            this.gridColumn7.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Disponivel";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 85;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Empenhado";
            this.gridColumn15.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "Empenhado";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Físico";
            this.gridColumn14.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Fisico";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Preço 1";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "prod_sell_price";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn18.Caption = "Preço 2";
            this.gridColumn18.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "prod_sell_pric2";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Width = 85;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn17.Caption = "Preço 3";
            this.gridColumn17.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "prod_sell_pric3";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Width = 85;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.Caption = "Preço 4";
            this.gridColumn16.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "prod_sell_pric4";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Width = 85;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "%ICMS";
            this.gridColumn10.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "prod_defa_tax1";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Width = 70;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "%IPI";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "prod_defa_tax2";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Width = 70;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Família N1";
            this.gridColumn13.FieldName = "fal1_desc";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Família N2";
            this.gridColumn12.FieldName = "fal2_desc";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Família N3";
            this.gridColumn5.FieldName = "fal3_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Localização";
            this.gridColumn11.FieldName = "Localizacao";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn21.Caption = "NCM";
            this.gridColumn21.FieldName = "prod_fisc_clas";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Width = 95;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn19.Caption = "Mínimo";
            this.gridColumn19.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "prod_min__qty";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Width = 70;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn22.Caption = "Máximo";
            this.gridColumn22.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn22.FieldName = "prod_max__qty";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Width = 70;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "prod_pkey";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.checkedComboBoxEdit_Colunas);
            this.panelControl3.Controls.Add(this.evranoOpcoesGridView_Busca);
            this.panelControl3.Location = new System.Drawing.Point(2, 153);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(916, 35);
            this.panelControl3.TabIndex = 16;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(9, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Exibir Colunas:";
            // 
            // checkedComboBoxEdit_Colunas
            // 
            this.checkedComboBoxEdit_Colunas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxEdit_Colunas.Location = new System.Drawing.Point(97, 9);
            this.checkedComboBoxEdit_Colunas.Name = "checkedComboBoxEdit_Colunas";
            this.checkedComboBoxEdit_Colunas.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.checkedComboBoxEdit_Colunas.Properties.Appearance.Options.UseBackColor = true;
            this.checkedComboBoxEdit_Colunas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_Colunas.Size = new System.Drawing.Size(703, 20);
            this.checkedComboBoxEdit_Colunas.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Busca
            // 
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Busca.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Busca.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Busca.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Busca.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Busca.Location = new System.Drawing.Point(806, 2);
            this.evranoOpcoesGridView_Busca.Name = "evranoOpcoesGridView_Busca";
            this.evranoOpcoesGridView_Busca.Size = new System.Drawing.Size(108, 32);
            this.evranoOpcoesGridView_Busca.TabIndex = 0;
            // 
            // comboBoxEdit_TOP
            // 
            this.comboBoxEdit_TOP.Location = new System.Drawing.Point(672, 20);
            this.comboBoxEdit_TOP.Name = "comboBoxEdit_TOP";
            this.comboBoxEdit_TOP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TOP.Size = new System.Drawing.Size(146, 20);
            this.comboBoxEdit_TOP.StyleController = this.layoutControl_Busca;
            this.comboBoxEdit_TOP.TabIndex = 8;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.Location = new System.Drawing.Point(822, 2);
            this.simpleButton_Buscar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(96, 38);
            this.simpleButton_Buscar.StyleController = this.layoutControl_Busca;
            this.simpleButton_Buscar.TabIndex = 1;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // textEdit_Buscar
            // 
            this.textEdit_Buscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Buscar.Location = new System.Drawing.Point(165, 20);
            this.textEdit_Buscar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Buscar.Name = "textEdit_Buscar";
            this.textEdit_Buscar.Size = new System.Drawing.Size(503, 20);
            this.textEdit_Buscar.StyleController = this.layoutControl_Busca;
            this.textEdit_Buscar.TabIndex = 0;
            // 
            // comboBoxEdit_Busca
            // 
            this.comboBoxEdit_Busca.Location = new System.Drawing.Point(2, 20);
            this.comboBoxEdit_Busca.Name = "comboBoxEdit_Busca";
            this.comboBoxEdit_Busca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Busca.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Busca.Size = new System.Drawing.Size(159, 20);
            this.comboBoxEdit_Busca.StyleController = this.layoutControl_Busca;
            this.comboBoxEdit_Busca.TabIndex = 7;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(357, 126);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 19;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(684, 126);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 20;
            // 
            // checkEdit_Descartavel
            // 
            this.checkEdit_Descartavel.Location = new System.Drawing.Point(5, 126);
            this.checkEdit_Descartavel.Name = "checkEdit_Descartavel";
            this.checkEdit_Descartavel.Properties.Caption = "Descartável";
            this.checkEdit_Descartavel.Size = new System.Drawing.Size(123, 20);
            this.checkEdit_Descartavel.StyleController = this.layoutControl_Busca;
            this.checkEdit_Descartavel.TabIndex = 21;
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(97, 78);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(158, 20);
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl_Busca;
            this.comboBoxEdit_Situacao.TabIndex = 17;
            // 
            // comboBoxEdit_Natureza
            // 
            this.comboBoxEdit_Natureza.Location = new System.Drawing.Point(97, 102);
            this.comboBoxEdit_Natureza.Name = "comboBoxEdit_Natureza";
            this.comboBoxEdit_Natureza.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Natureza.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Natureza.Size = new System.Drawing.Size(158, 20);
            this.comboBoxEdit_Natureza.StyleController = this.layoutControl_Busca;
            this.comboBoxEdit_Natureza.TabIndex = 23;
            // 
            // textEdit_Produto_Foco
            // 
            this.textEdit_Produto_Foco.Location = new System.Drawing.Point(97, 492);
            this.textEdit_Produto_Foco.Name = "textEdit_Produto_Foco";
            this.textEdit_Produto_Foco.Properties.ReadOnly = true;
            this.textEdit_Produto_Foco.Size = new System.Drawing.Size(414, 20);
            this.textEdit_Produto_Foco.StyleController = this.layoutControl_Busca;
            this.textEdit_Produto_Foco.TabIndex = 30;
            this.textEdit_Produto_Foco.TabStop = false;
            // 
            // textEdit_Familia_N3_Foco
            // 
            this.textEdit_Familia_N3_Foco.Location = new System.Drawing.Point(607, 492);
            this.textEdit_Familia_N3_Foco.Name = "textEdit_Familia_N3_Foco";
            this.textEdit_Familia_N3_Foco.Properties.ReadOnly = true;
            this.textEdit_Familia_N3_Foco.Size = new System.Drawing.Size(208, 20);
            this.textEdit_Familia_N3_Foco.StyleController = this.layoutControl_Busca;
            this.textEdit_Familia_N3_Foco.TabIndex = 31;
            this.textEdit_Familia_N3_Foco.TabStop = false;
            // 
            // memoEdit_Observacoes_Foco
            // 
            this.memoEdit_Observacoes_Foco.Location = new System.Drawing.Point(97, 516);
            this.memoEdit_Observacoes_Foco.Name = "memoEdit_Observacoes_Foco";
            this.memoEdit_Observacoes_Foco.Properties.ReadOnly = true;
            this.memoEdit_Observacoes_Foco.Size = new System.Drawing.Size(818, 45);
            this.memoEdit_Observacoes_Foco.StyleController = this.layoutControl_Busca;
            this.memoEdit_Observacoes_Foco.TabIndex = 32;
            this.memoEdit_Observacoes_Foco.TabStop = false;
            // 
            // simpleButton_Anexos
            // 
            this.simpleButton_Anexos.Enabled = false;
            this.simpleButton_Anexos.Location = new System.Drawing.Point(819, 492);
            this.simpleButton_Anexos.Name = "simpleButton_Anexos";
            this.simpleButton_Anexos.Size = new System.Drawing.Size(96, 20);
            this.simpleButton_Anexos.StyleController = this.layoutControl_Busca;
            this.simpleButton_Anexos.TabIndex = 33;
            this.simpleButton_Anexos.Text = "Anexos (0)";
            // 
            // checkEdit_Sem_Ficha_Tecnica
            // 
            this.checkEdit_Sem_Ficha_Tecnica.Location = new System.Drawing.Point(132, 126);
            this.checkEdit_Sem_Ficha_Tecnica.Name = "checkEdit_Sem_Ficha_Tecnica";
            this.checkEdit_Sem_Ficha_Tecnica.Properties.Caption = "Sem ficha técnica";
            this.checkEdit_Sem_Ficha_Tecnica.Size = new System.Drawing.Size(123, 20);
            this.checkEdit_Sem_Ficha_Tecnica.StyleController = this.layoutControl_Busca;
            this.checkEdit_Sem_Ficha_Tecnica.TabIndex = 22;
            // 
            // caltarixFiltro_Tipo_Produto_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Location = new System.Drawing.Point(357, 102);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Produto_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.TabIndex = 24;
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey = "";
            // 
            // caltarixFiltro_Unidade_Medida_searchLookUpEdit
            // 
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit.Location = new System.Drawing.Point(684, 102);
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit.Name = "caltarixFiltro_Unidade_Medida_searchLookUpEdit";
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Unidade_Medida_searchLookUpEdit.TabIndex = 25;
            // 
            // caltarixFiltro_Fabricante_searchLookUpEdit
            // 
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Location = new System.Drawing.Point(684, 78);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Name = "caltarixFiltro_Fabricante_searchLookUpEdit";
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Size = new System.Drawing.Size(231, 20);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlGroup1,
            this.layoutControlGroup_Filtros,
            this.layoutControlGroup_Produto_Foco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(920, 566);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Busca;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(163, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(163, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(163, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Busca Por:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(51, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Buscar;
            this.layoutControlItem2.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(507, 42);
            this.layoutControlItem2.Text = " ";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(3, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_Buscar;
            this.layoutControlItem3.Location = new System.Drawing.Point(820, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEdit_TOP;
            this.layoutControlItem4.Location = new System.Drawing.Point(670, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(150, 42);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(150, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(150, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Limitar Resultado:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 42);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(920, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl3;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 151);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(5, 39);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(920, 39);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControl_Buscar;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(920, 276);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Tipo_Produto,
            this.layoutControlItem_Unidade,
            this.layoutControlItem_Fabricante});
            this.layoutControlGroup1.Location = new System.Drawing.Point(260, 52);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(660, 99);
            this.layoutControlGroup1.Text = "Demais Filtros";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Almoxarifado:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(327, 48);
            this.layoutControlItem_Fornecedor.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Fornecedor.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem_Fornecedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Tipo_Produto
            // 
            this.layoutControlItem_Tipo_Produto.Control = this.caltarixFiltro_Tipo_Produto_searchLookUpEdit;
            this.layoutControlItem_Tipo_Produto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Tipo_Produto.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Tipo_Produto.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Tipo_Produto.Name = "layoutControlItem_Tipo_Produto";
            this.layoutControlItem_Tipo_Produto.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem_Tipo_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Produto.Text = "Tipo de Produto:";
            this.layoutControlItem_Tipo_Produto.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Unidade
            // 
            this.layoutControlItem_Unidade.Control = this.caltarixFiltro_Unidade_Medida_searchLookUpEdit;
            this.layoutControlItem_Unidade.Location = new System.Drawing.Point(327, 24);
            this.layoutControlItem_Unidade.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Unidade.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
            this.layoutControlItem_Unidade.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem_Unidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Unidade.Text = "UN:";
            this.layoutControlItem_Unidade.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Fabricante
            // 
            this.layoutControlItem_Fabricante.Control = this.caltarixFiltro_Fabricante_searchLookUpEdit;
            this.layoutControlItem_Fabricante.Location = new System.Drawing.Point(327, 0);
            this.layoutControlItem_Fabricante.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Fabricante.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Fabricante.Name = "layoutControlItem_Fabricante";
            this.layoutControlItem_Fabricante.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem_Fabricante.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fabricante.Text = "Fabricante:";
            this.layoutControlItem_Fabricante.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup_Filtros
            // 
            this.layoutControlGroup_Filtros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Natureza,
            this.layoutControlItem_Descartavel,
            this.layoutControlItem_Sem_Ficha_Tecnica});
            this.layoutControlGroup_Filtros.Location = new System.Drawing.Point(0, 52);
            this.layoutControlGroup_Filtros.Name = "layoutControlGroup_Filtros";
            this.layoutControlGroup_Filtros.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Filtros.Size = new System.Drawing.Size(260, 99);
            this.layoutControlGroup_Filtros.Text = "Filtros";
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem_Situacao.Text = "Situação:";
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.comboBoxEdit_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem_Natureza.Text = "Natureza:";
            this.layoutControlItem_Natureza.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Descartavel
            // 
            this.layoutControlItem_Descartavel.Control = this.checkEdit_Descartavel;
            this.layoutControlItem_Descartavel.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Descartavel.Name = "layoutControlItem_Descartavel";
            this.layoutControlItem_Descartavel.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem_Descartavel.TextVisible = false;
            // 
            // layoutControlItem_Sem_Ficha_Tecnica
            // 
            this.layoutControlItem_Sem_Ficha_Tecnica.Control = this.checkEdit_Sem_Ficha_Tecnica;
            this.layoutControlItem_Sem_Ficha_Tecnica.Location = new System.Drawing.Point(127, 48);
            this.layoutControlItem_Sem_Ficha_Tecnica.Name = "layoutControlItem_Sem_Ficha_Tecnica";
            this.layoutControlItem_Sem_Ficha_Tecnica.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem_Sem_Ficha_Tecnica.TextVisible = false;
            // 
            // layoutControlGroup_Produto_Foco
            // 
            this.layoutControlGroup_Produto_Foco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Produto_Foco,
            this.layoutControlItem_Familia_N3_Foco,
            this.layoutControlItem_Observacoes_Foco,
            this.layoutControlItem_Anexos});
            this.layoutControlGroup_Produto_Foco.Location = new System.Drawing.Point(0, 466);
            this.layoutControlGroup_Produto_Foco.Name = "layoutControlGroup_Produto_Foco";
            this.layoutControlGroup_Produto_Foco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Produto_Foco.Size = new System.Drawing.Size(920, 100);
            this.layoutControlGroup_Produto_Foco.Text = "Produto em foco";
            // 
            // layoutControlItem_Produto_Foco
            // 
            this.layoutControlItem_Produto_Foco.Control = this.textEdit_Produto_Foco;
            this.layoutControlItem_Produto_Foco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Produto_Foco.Name = "layoutControlItem_Produto_Foco";
            this.layoutControlItem_Produto_Foco.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Produto_Foco.Text = "Produto:";
            this.layoutControlItem_Produto_Foco.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Familia_N3_Foco
            // 
            this.layoutControlItem_Familia_N3_Foco.Control = this.textEdit_Familia_N3_Foco;
            this.layoutControlItem_Familia_N3_Foco.Location = new System.Drawing.Point(510, 0);
            this.layoutControlItem_Familia_N3_Foco.Name = "layoutControlItem_Familia_N3_Foco";
            this.layoutControlItem_Familia_N3_Foco.Size = new System.Drawing.Size(304, 24);
            this.layoutControlItem_Familia_N3_Foco.Text = "Família N3:";
            this.layoutControlItem_Familia_N3_Foco.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Observacoes_Foco
            // 
            this.layoutControlItem_Observacoes_Foco.Control = this.memoEdit_Observacoes_Foco;
            this.layoutControlItem_Observacoes_Foco.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Observacoes_Foco.Name = "layoutControlItem_Observacoes_Foco";
            this.layoutControlItem_Observacoes_Foco.Size = new System.Drawing.Size(914, 49);
            this.layoutControlItem_Observacoes_Foco.Text = "Observações:";
            this.layoutControlItem_Observacoes_Foco.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Anexos
            // 
            this.layoutControlItem_Anexos.Control = this.simpleButton_Anexos;
            this.layoutControlItem_Anexos.Location = new System.Drawing.Point(814, 0);
            this.layoutControlItem_Anexos.MaxSize = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Anexos.MinSize = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Anexos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Anexos.TextVisible = false;
            // 
            // uscBuscar_Produto_Buscar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Busca);
            this.Name = "uscBuscar_Produto_Buscar";
            this.Size = new System.Drawing.Size(920, 566);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Busca)).EndInit();
            this.layoutControl_Busca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Colunas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Buscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Busca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Descartavel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto_Foco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia_N3_Foco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Foco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Ficha_Tecnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabricante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descartavel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Ficha_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Produto_Foco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto_Foco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Familia_N3_Foco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Foco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Busca;
        public DevExpress.XtraGrid.GridControl gridControl_Buscar;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView_Buscar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_Colunas;
        private CALTARIXOpcoesGridView evranoOpcoesGridView_Busca;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TOP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.TextEdit textEdit_Buscar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Busca;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Descartavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Filtros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descartavel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Ficha_Tecnica;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto_Foco;
        private DevExpress.XtraEditors.TextEdit textEdit_Familia_N3_Foco;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes_Foco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Produto_Foco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto_Foco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Familia_N3_Foco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Foco;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit caltarixFiltro_Tipo_Produto_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Unidade_Medida_searchLookUpEdit caltarixFiltro_Unidade_Medida_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit caltarixFiltro_Fabricante_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Ficha_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fabricante;
    }
}
