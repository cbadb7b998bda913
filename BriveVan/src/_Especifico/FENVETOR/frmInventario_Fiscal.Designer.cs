namespace BriveVan._Especifico.FENVETOR
{
    partial class frmInventario_Fiscal
    {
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
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Geral = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupControl_Filial = new DevExpress.XtraEditors.GroupControl();
            this.searchLookUpEdit_Inventario = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscFiltro_Filial_searchLookUpEdit_Inventario = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            this.groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Inventario = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl_Inventario = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Inventario = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Consulta_Inventario = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta_Inventario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_GridViewOpcoes_Inventario = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Geral_Inventario = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.xtraTabPage_Kardex = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Consulta_Inventario_itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta_Inventario_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_GridViewOpcoes_Inventario_Itens = new DevExpress.XtraEditors.PanelControl();
            this.lblDescricao = new DevExpress.XtraEditors.LabelControl();
            this.lblCodProduto = new DevExpress.XtraEditors.LabelControl();
            this.evranoOpcoesGridView_Geral_Inventario_Itens = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).BeginInit();
            this.dockPanel_Filtros_Servidor.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Filial)).BeginInit();
            this.groupControl_Filial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Inventario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).BeginInit();
            this.groupControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Inventario)).BeginInit();
            this.xtraTabControl_Inventario.SuspendLayout();
            this.xtraTabPage_Inventario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta_Inventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta_Inventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes_Inventario)).BeginInit();
            this.panelControl_GridViewOpcoes_Inventario.SuspendLayout();
            this.xtraTabPage_Kardex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta_Inventario_itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta_Inventario_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes_Inventario_Itens)).BeginInit();
            this.panelControl_GridViewOpcoes_Inventario_Itens.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            // 
            // 
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1020, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 521);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1020, 31);
            // 
            // dockManager_Geral
            // 
            this.dockManager_Geral.Form = this;
            this.dockManager_Geral.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_Filtros_Servidor});
            this.dockManager_Geral.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_Filtros_Servidor
            // 
            this.dockPanel_Filtros_Servidor.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel_Filtros_Servidor.ID = new System.Guid("9cf62243-9adc-4d6a-ac8f-2ab04193e3f3");
            this.dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 143);
            this.dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            this.dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 137);
            this.dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1020, 137);
            this.dockPanel_Filtros_Servidor.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.groupControl_Filial);
            this.dockPanel1_Container.Controls.Add(this.groupControl_Periodo);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Limpar);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1012, 109);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // groupControl_Filial
            // 
            this.groupControl_Filial.Controls.Add(this.searchLookUpEdit_Inventario);
            this.groupControl_Filial.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Inventario);
            this.groupControl_Filial.Location = new System.Drawing.Point(7, 2);
            this.groupControl_Filial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl_Filial.Name = "groupControl_Filial";
            this.groupControl_Filial.Size = new System.Drawing.Size(425, 74);
            this.groupControl_Filial.TabIndex = 4;
            this.groupControl_Filial.Text = "Filial";
            // 
            // searchLookUpEdit_Inventario
            // 
            this.searchLookUpEdit_Inventario.Location = new System.Drawing.Point(4, 51);
            this.searchLookUpEdit_Inventario.Name = "searchLookUpEdit_Inventario";
            this.searchLookUpEdit_Inventario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Inventario.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Inventario.Size = new System.Drawing.Size(412, 20);
            this.searchLookUpEdit_Inventario.TabIndex = 3;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Descrição Inventário";
            this.gridColumn1.FieldName = "inve_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 552;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Data de Início";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "inve_star_date";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 210;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Data de Término";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "inve_stop_date";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 191;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Processado Em";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "inve_update_date";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 212;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Almoxarifado";
            this.gridColumn5.FieldName = "almx_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 553;
            // 
            // uscFiltro_Filial_searchLookUpEdit_Inventario
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Location = new System.Drawing.Point(4, 21);
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Name = "uscFiltro_Filial_searchLookUpEdit_Inventario";
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.Size = new System.Drawing.Size(412, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Inventario.TabIndex = 2;
            // 
            // groupControl_Periodo
            // 
            this.groupControl_Periodo.Controls.Add(this.evranoPeriodo_Inventario);
            this.groupControl_Periodo.Location = new System.Drawing.Point(437, 2);
            this.groupControl_Periodo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl_Periodo.Name = "groupControl_Periodo";
            this.groupControl_Periodo.Size = new System.Drawing.Size(259, 74);
            this.groupControl_Periodo.TabIndex = 4;
            this.groupControl_Periodo.Text = "Período";
            // 
            // evranoPeriodo_Inventario
            // 
            this.evranoPeriodo_Inventario.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Inventario.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Inventario.CALTARIX_Data_Preenchida = true;
            this.evranoPeriodo_Inventario.CALTARIX_Exibir_Atalho = false;
            this.evranoPeriodo_Inventario.CALTARIX_Exibir_CheckEdit = true;
            this.evranoPeriodo_Inventario.Location = new System.Drawing.Point(11, 34);
            this.evranoPeriodo_Inventario.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.evranoPeriodo_Inventario.Name = "evranoPeriodo_Inventario";
            this.evranoPeriodo_Inventario.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Inventario.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Inventario.Size = new System.Drawing.Size(231, 20);
            this.evranoPeriodo_Inventario.TabIndex = 3;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Atualizar_Grid.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(739, 37);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(76, 40);
            this.simpleButton_Atualizar_Grid.TabIndex = 1;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Limpar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(739, 2);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(76, 29);
            this.simpleButton_Limpar.TabIndex = 0;
            this.simpleButton_Limpar.Text = "Limpar Filtros";
            // 
            // xtraTabControl_Inventario
            // 
            this.xtraTabControl_Inventario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Inventario.Location = new System.Drawing.Point(0, 280);
            this.xtraTabControl_Inventario.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabControl_Inventario.Name = "xtraTabControl_Inventario";
            this.xtraTabControl_Inventario.SelectedTabPage = this.xtraTabPage_Inventario;
            this.xtraTabControl_Inventario.Size = new System.Drawing.Size(1020, 241);
            this.xtraTabControl_Inventario.TabIndex = 4;
            this.xtraTabControl_Inventario.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Inventario,
            this.xtraTabPage_Kardex});
            // 
            // xtraTabPage_Inventario
            // 
            this.xtraTabPage_Inventario.Controls.Add(this.gridControl_Consulta_Inventario);
            this.xtraTabPage_Inventario.Controls.Add(this.panelControl_GridViewOpcoes_Inventario);
            this.xtraTabPage_Inventario.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage_Inventario.Name = "xtraTabPage_Inventario";
            this.xtraTabPage_Inventario.Size = new System.Drawing.Size(1014, 213);
            this.xtraTabPage_Inventario.Text = "Inventario";
            // 
            // gridControl_Consulta_Inventario
            // 
            this.gridControl_Consulta_Inventario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta_Inventario.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Consulta_Inventario.MainView = this.gridView_Consulta_Inventario;
            this.gridControl_Consulta_Inventario.MenuManager = this.ribbon_Principal;
            this.gridControl_Consulta_Inventario.Name = "gridControl_Consulta_Inventario";
            this.gridControl_Consulta_Inventario.Size = new System.Drawing.Size(1014, 181);
            this.gridControl_Consulta_Inventario.TabIndex = 4;
            this.gridControl_Consulta_Inventario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta_Inventario});
            // 
            // gridView_Consulta_Inventario
            // 
            this.gridView_Consulta_Inventario.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Produto,
            this.gridColumn6,
            this.gridColumn9,
            this.gridColumn8,
            this.gridColumn7});
            this.gridView_Consulta_Inventario.GridControl = this.gridControl_Consulta_Inventario;
            this.gridView_Consulta_Inventario.Name = "gridView_Consulta_Inventario";
            this.gridView_Consulta_Inventario.OptionsBehavior.Editable = false;
            this.gridView_Consulta_Inventario.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta_Inventario.OptionsView.ShowFooter = true;
            // 
            // Produto
            // 
            this.Produto.Caption = "prod_pkey";
            this.Produto.FieldName = "prod_pkey";
            this.Produto.Name = "Produto";
            this.Produto.Width = 164;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Produto";
            this.gridColumn6.FieldName = "Produto";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 152;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Descrição";
            this.gridColumn9.FieldName = "Descricao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 679;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Quantidade";
            this.gridColumn8.FieldName = "Quantidade";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 158;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Custo Unitário";
            this.gridColumn7.DisplayFormat.FormatString = "#,###,##0.00####";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Custo_Unitario";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 177;
            // 
            // panelControl_GridViewOpcoes_Inventario
            // 
            this.panelControl_GridViewOpcoes_Inventario.Controls.Add(this.evranoOpcoesGridView_Geral_Inventario);
            this.panelControl_GridViewOpcoes_Inventario.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes_Inventario.Location = new System.Drawing.Point(0, 0);
            this.panelControl_GridViewOpcoes_Inventario.Name = "panelControl_GridViewOpcoes_Inventario";
            this.panelControl_GridViewOpcoes_Inventario.Size = new System.Drawing.Size(1014, 32);
            this.panelControl_GridViewOpcoes_Inventario.TabIndex = 3;
            // 
            // evranoOpcoesGridView_Geral_Inventario
            // 
            this.evranoOpcoesGridView_Geral_Inventario.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Colunas = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Editar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Expandir = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Exportar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Marcar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Processar = true;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_Habilitar_Botao_Recolher = true;
            this.evranoOpcoesGridView_Geral_Inventario.Location = new System.Drawing.Point(1008, 2);
            this.evranoOpcoesGridView_Geral_Inventario.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.evranoOpcoesGridView_Geral_Inventario.Name = "evranoOpcoesGridView_Geral_Inventario";
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Geral_Inventario.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Geral_Inventario.TabIndex = 0;
            this.evranoOpcoesGridView_Geral_Inventario.CALTARIX_TreeList_Controlado = null;
            // 
            // xtraTabPage_Kardex
            // 
            this.xtraTabPage_Kardex.Controls.Add(this.gridControl_Consulta_Inventario_itens);
            this.xtraTabPage_Kardex.Controls.Add(this.panelControl_GridViewOpcoes_Inventario_Itens);
            this.xtraTabPage_Kardex.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage_Kardex.Name = "xtraTabPage_Kardex";
            this.xtraTabPage_Kardex.Size = new System.Drawing.Size(1014, 235);
            this.xtraTabPage_Kardex.Text = "Kardex";
            // 
            // gridControl_Consulta_Inventario_itens
            // 
            this.gridControl_Consulta_Inventario_itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta_Inventario_itens.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Consulta_Inventario_itens.MainView = this.gridView_Consulta_Inventario_Itens;
            this.gridControl_Consulta_Inventario_itens.MenuManager = this.ribbon_Principal;
            this.gridControl_Consulta_Inventario_itens.Name = "gridControl_Consulta_Inventario_itens";
            this.gridControl_Consulta_Inventario_itens.Size = new System.Drawing.Size(1014, 203);
            this.gridControl_Consulta_Inventario_itens.TabIndex = 5;
            this.gridControl_Consulta_Inventario_itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta_Inventario_Itens});
            // 
            // gridView_Consulta_Inventario_Itens
            // 
            this.gridView_Consulta_Inventario_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn12,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView_Consulta_Inventario_Itens.GridControl = this.gridControl_Consulta_Inventario_itens;
            this.gridView_Consulta_Inventario_Itens.Name = "gridView_Consulta_Inventario_Itens";
            this.gridView_Consulta_Inventario_Itens.OptionsBehavior.Editable = false;
            this.gridView_Consulta_Inventario_Itens.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta_Inventario_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Saldo Quantidade";
            this.gridColumn14.DisplayFormat.FormatString = "#,###,##0.00####";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Saldo";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 7;
            this.gridColumn14.Width = 165;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Quantidade";
            this.gridColumn12.DisplayFormat.FormatString = "#,###,##0.00####";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "Quantidade";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 6;
            this.gridColumn12.Width = 136;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Data Emissão";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "Data_Emissao";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            this.gridColumn11.Width = 118;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Produto";
            this.gridColumn10.FieldName = "Produto";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Width = 778;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Unidade Medida";
            this.gridColumn13.FieldName = "Unidade_Medida";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 5;
            this.gridColumn13.Width = 103;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "CFOP";
            this.gridColumn15.FieldName = "Cfop";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 4;
            this.gridColumn15.Width = 68;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Documento";
            this.gridColumn16.FieldName = "Numero_Nota";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 0;
            this.gridColumn16.Width = 99;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Descrição Movimento";
            this.gridColumn17.FieldName = "Descricao_Movimento";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 2;
            this.gridColumn17.Width = 373;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Tipo Movimento";
            this.gridColumn18.FieldName = "Tipo_Movimento";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            this.gridColumn18.Width = 104;
            // 
            // panelControl_GridViewOpcoes_Inventario_Itens
            // 
            this.panelControl_GridViewOpcoes_Inventario_Itens.Controls.Add(this.lblDescricao);
            this.panelControl_GridViewOpcoes_Inventario_Itens.Controls.Add(this.lblCodProduto);
            this.panelControl_GridViewOpcoes_Inventario_Itens.Controls.Add(this.evranoOpcoesGridView_Geral_Inventario_Itens);
            this.panelControl_GridViewOpcoes_Inventario_Itens.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes_Inventario_Itens.Location = new System.Drawing.Point(0, 0);
            this.panelControl_GridViewOpcoes_Inventario_Itens.Name = "panelControl_GridViewOpcoes_Inventario_Itens";
            this.panelControl_GridViewOpcoes_Inventario_Itens.Size = new System.Drawing.Size(1014, 32);
            this.panelControl_GridViewOpcoes_Inventario_Itens.TabIndex = 4;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(89, 13);
            this.lblDescricao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(54, 13);
            this.lblDescricao.TabIndex = 2;
            this.lblDescricao.Text = "[Descricao]";
            // 
            // lblCodProduto
            // 
            this.lblCodProduto.Location = new System.Drawing.Point(9, 13);
            this.lblCodProduto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblCodProduto.Name = "lblCodProduto";
            this.lblCodProduto.Size = new System.Drawing.Size(66, 13);
            this.lblCodProduto.TabIndex = 1;
            this.lblCodProduto.Text = "[cod Produto]";
            // 
            // evranoOpcoesGridView_Geral_Inventario_Itens
            // 
            this.evranoOpcoesGridView_Geral_Inventario_Itens.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Colunas = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Editar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Expandir = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Exportar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Marcar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Processar = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_Habilitar_Botao_Recolher = true;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.Location = new System.Drawing.Point(1009, 2);
            this.evranoOpcoesGridView_Geral_Inventario_Itens.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.evranoOpcoesGridView_Geral_Inventario_Itens.Name = "evranoOpcoesGridView_Geral_Inventario_Itens";
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.Size = new System.Drawing.Size(3, 28);
            this.evranoOpcoesGridView_Geral_Inventario_Itens.TabIndex = 0;
            this.evranoOpcoesGridView_Geral_Inventario_Itens.CALTARIX_TreeList_Controlado = null;
            // 
            // frmInventario_Fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 552);
            this.Controls.Add(this.xtraTabControl_Inventario);
            this.Controls.Add(this.dockPanel_Filtros_Servidor);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmInventario_Fiscal";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Inventário Fiscal";
            this.Load += new System.EventHandler(this.frmInventario_Fiscal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).EndInit();
            this.dockPanel_Filtros_Servidor.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Filial)).EndInit();
            this.groupControl_Filial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Inventario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).EndInit();
            this.groupControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Inventario)).EndInit();
            this.xtraTabControl_Inventario.ResumeLayout(false);
            this.xtraTabPage_Inventario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta_Inventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta_Inventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes_Inventario)).EndInit();
            this.panelControl_GridViewOpcoes_Inventario.ResumeLayout(false);
            this.xtraTabPage_Kardex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta_Inventario_itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta_Inventario_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes_Inventario_Itens)).EndInit();
            this.panelControl_GridViewOpcoes_Inventario_Itens.ResumeLayout(false);
            this.panelControl_GridViewOpcoes_Inventario_Itens.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Geral;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros_Servidor;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.GroupControl groupControl_Filial;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Inventario;
        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Inventario;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Inventario;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Inventario;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Inventario;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta_Inventario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta_Inventario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes_Inventario;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Geral_Inventario;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Kardex;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta_Inventario_itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta_Inventario_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes_Inventario_Itens;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Geral_Inventario_Itens;
        private DevExpress.XtraEditors.LabelControl lblCodProduto;
        private DevExpress.XtraEditors.LabelControl lblDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
    }
}
