namespace BriveVan._Especifico.FENVETOR
{
    partial class frmIntegracao_Vtex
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
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Upload_Site = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.label_Erros = new System.Windows.Forms.Label();
            this.dockManager_Geral = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xtraScrollableControl_Filtros = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Encontrar_Arquivo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Caminho = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_So_Imagens = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Nao_Exibir_Imagens = new DevExpress.XtraEditors.CheckEdit();
            this.evranoOpcoesGridView_Geral = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.evranoCadastro1 = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).BeginInit();
            this.dockPanel_Filtros_Servidor.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.xtraScrollableControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_So_Imagens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).BeginInit();
            this.panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Nao_Exibir_Imagens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Upload_Site});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(1164, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Upload_Site
            // 
            this.barButtonItem_Upload_Site.Caption = "Subir para o Site VTEX";
            this.barButtonItem_Upload_Site.Id = 1;
            this.barButtonItem_Upload_Site.Name = "barButtonItem_Upload_Site";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Upload_Site);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 658);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1164, 24);
            // 
            // label_Erros
            // 
            this.label_Erros.AutoSize = true;
            this.label_Erros.Location = new System.Drawing.Point(8, 0);
            this.label_Erros.Name = "label_Erros";
            this.label_Erros.Size = new System.Drawing.Size(0, 13);
            this.label_Erros.TabIndex = 23;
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
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // dockPanel_Filtros_Servidor
            // 
            this.dockPanel_Filtros_Servidor.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel_Filtros_Servidor.ID = new System.Guid("e62692b1-647c-4591-bd1e-3f772b028d85");
            this.dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 158);
            this.dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            this.dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 99);
            this.dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1164, 99);
            this.dockPanel_Filtros_Servidor.Text = "dockPanel1";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.xtraScrollableControl_Filtros);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1158, 69);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // xtraScrollableControl_Filtros
            // 
            this.xtraScrollableControl_Filtros.Controls.Add(this.groupControl2);
            this.xtraScrollableControl_Filtros.Controls.Add(this.label_Erros);
            this.xtraScrollableControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl_Filtros.Name = "xtraScrollableControl_Filtros";
            this.xtraScrollableControl_Filtros.Size = new System.Drawing.Size(1158, 69);
            this.xtraScrollableControl_Filtros.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.simpleButton_Encontrar_Arquivo);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.textEdit_Caminho);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(713, 63);
            this.groupControl2.TabIndex = 176;
            this.groupControl2.Text = "Busca arquivo Excel para importação";
            // 
            // simpleButton_Encontrar_Arquivo
            // 
            this.simpleButton_Encontrar_Arquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Encontrar_Arquivo.Location = new System.Drawing.Point(614, 26);
            this.simpleButton_Encontrar_Arquivo.Name = "simpleButton_Encontrar_Arquivo";
            this.simpleButton_Encontrar_Arquivo.Size = new System.Drawing.Size(94, 23);
            this.simpleButton_Encontrar_Arquivo.TabIndex = 2;
            this.simpleButton_Encontrar_Arquivo.Text = "Encontrar";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(163, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Local onde se encontra o arquivo:";
            // 
            // textEdit_Caminho
            // 
            this.textEdit_Caminho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Caminho.Location = new System.Drawing.Point(196, 28);
            this.textEdit_Caminho.Name = "textEdit_Caminho";
            this.textEdit_Caminho.Properties.ReadOnly = true;
            this.textEdit_Caminho.Size = new System.Drawing.Size(412, 20);
            this.textEdit_Caminho.TabIndex = 0;
            // 
            // checkEdit_So_Imagens
            // 
            this.checkEdit_So_Imagens.Location = new System.Drawing.Point(15, 6);
            this.checkEdit_So_Imagens.MenuManager = this.ribbon_Principal;
            this.checkEdit_So_Imagens.Name = "checkEdit_So_Imagens";
            this.checkEdit_So_Imagens.Properties.Caption = "Exibir apenas produtos com imagens na pasta UPLOAD";
            this.checkEdit_So_Imagens.Size = new System.Drawing.Size(317, 20);
            this.checkEdit_So_Imagens.TabIndex = 34;
            // 
            // panelControl_GridViewOpcoes
            // 
            this.panelControl_GridViewOpcoes.Controls.Add(this.checkEdit_Nao_Exibir_Imagens);
            this.panelControl_GridViewOpcoes.Controls.Add(this.evranoOpcoesGridView_Geral);
            this.panelControl_GridViewOpcoes.Controls.Add(this.checkEdit_So_Imagens);
            this.panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_GridViewOpcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            this.panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1164, 36);
            this.panelControl_GridViewOpcoes.TabIndex = 28;
            // 
            // checkEdit_Nao_Exibir_Imagens
            // 
            this.checkEdit_Nao_Exibir_Imagens.Location = new System.Drawing.Point(338, 6);
            this.checkEdit_Nao_Exibir_Imagens.MenuManager = this.ribbon_Principal;
            this.checkEdit_Nao_Exibir_Imagens.Name = "checkEdit_Nao_Exibir_Imagens";
            this.checkEdit_Nao_Exibir_Imagens.Properties.Caption = "Exibir imagens dos itens ao selecionar";
            this.checkEdit_Nao_Exibir_Imagens.Size = new System.Drawing.Size(317, 20);
            this.checkEdit_Nao_Exibir_Imagens.TabIndex = 35;
            // 
            // evranoOpcoesGridView_Geral
            // 
            this.evranoOpcoesGridView_Geral.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Geral.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Geral.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Geral.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Geral.Location = new System.Drawing.Point(795, 2);
            this.evranoOpcoesGridView_Geral.Name = "evranoOpcoesGridView_Geral";
            this.evranoOpcoesGridView_Geral.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Geral.TabIndex = 1;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl_Consulta.Size = new System.Drawing.Size(1164, 355);
            this.gridControl_Consulta.TabIndex = 33;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn7,
            this.gridColumn2,
            this.gridColumn17,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn11,
            this.gridColumn24,
            this.gridColumn12,
            this.gridColumn8,
            this.gridColumn10,
            this.gridColumn9,
            this.gridColumn13,
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn19,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn25,
            this.gridColumn26});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.Editable = false;
            this.gridView_Consulta.OptionsSelection.MultiSelect = true;
            this.gridView_Consulta.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn7.Caption = "Código Resumido";
            this.gridColumn7.FieldName = "prod_codigo_resumido";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 20;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "Linha Produto";
            this.gridColumn17.FieldName = "lnprd_id";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 4;
            this.gridColumn17.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Foto";
            this.gridColumn3.FieldName = "prod_picture_small";
            this.gridColumn3.MaxWidth = 50;
            this.gridColumn3.MinWidth = 50;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Data Atualização";
            this.gridColumn4.FieldName = "prod_loja_virtual_data_envio";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 9;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Unidade";
            this.gridColumn5.FieldName = "prod_unit";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Familia";
            this.gridColumn6.FieldName = "fal3_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Altura";
            this.gridColumn14.FieldName = "prod_cubagem_altura";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Largura";
            this.gridColumn15.FieldName = "prod_cubagem_largura";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.Width = 100;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.Caption = "Comprimento";
            this.gridColumn16.FieldName = "prod_cubagem_comprimento";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Vitrine";
            this.gridColumn11.FieldName = "tipr_codigo_loja_virtual";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn24
            // 
            this.gridColumn24.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn24.Caption = "ShopOnline";
            this.gridColumn24.FieldName = "tipr_codigo_loja_virtual_2";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 6;
            this.gridColumn24.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Preço Venda";
            this.gridColumn12.FieldName = "prod_sell_price";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Enviar";
            this.gridColumn8.FieldName = "prod_loja_virtual_enviar";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Upload Image";
            this.gridColumn10.FieldName = "prod_loja_virtual_imagem";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Situação";
            this.gridColumn9.FieldName = "prod_loja_virtual_situacao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Fornecedor";
            this.gridColumn13.FieldName = "Fornecedor";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.Caption = "Dimensões";
            this.gridColumn18.FieldName = "Dimensao";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 8;
            this.gridColumn18.Width = 100;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "Disponivel";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "Disponivel";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 10;
            this.gridColumn20.Width = 100;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "ID";
            this.gridColumn19.FieldName = "prod_pkey";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Width = 100;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Data Ult. Compra";
            this.gridColumn21.FieldName = "kard_data";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 11;
            this.gridColumn21.Width = 100;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Fornecedor";
            this.gridColumn22.FieldName = "dist_desc";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 12;
            this.gridColumn22.Width = 100;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.Caption = "Enviar Preço";
            this.gridColumn23.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn23.FieldName = "prext_numeric_02";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 13;
            this.gridColumn23.Width = 100;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Tipo Cadastro";
            this.gridColumn25.FieldName = "tipo_cadastro";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 14;
            this.gridColumn25.Width = 100;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Designer";
            this.gridColumn26.FieldName = "prod_designer";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 15;
            this.gridColumn26.Width = 100;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Collapsed = true;
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 257);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Consulta);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_GridViewOpcoes);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1164, 401);
            this.splitContainerControl1.SplitterPosition = 350;
            this.splitContainerControl1.TabIndex = 38;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // evranoCadastro1
            // 
            this.evranoCadastro1.Chave = "";
            this.evranoCadastro1.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Nenhum;
            // 
            // frmIntegracao_Vtex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1164, 682);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.dockPanel_Filtros_Servidor);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmIntegracao_Vtex";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Integração Vtex";
            this.Load += new System.EventHandler(this.frmIntegracao_Vtex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).EndInit();
            this.dockPanel_Filtros_Servidor.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.xtraScrollableControl_Filtros.ResumeLayout(false);
            this.xtraScrollableControl_Filtros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_So_Imagens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).EndInit();
            this.panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Nao_Exibir_Imagens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Upload_Site;
        private System.Windows.Forms.Label label_Erros;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Geral;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.CheckEdit checkEdit_So_Imagens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros_Servidor;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Filtros;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Geral;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Nao_Exibir_Imagens;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Encontrar_Arquivo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
    }
}
