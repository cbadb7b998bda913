namespace BriveVan._Especifico.FENVETOR
{
    partial class frmIntegracao_Vtex
    {
        /// <summary>
        /// Variável de designer necessária.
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Upload_Site = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            label_Erros = new System.Windows.Forms.Label();
            dockManager_Geral = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            xtraScrollableControl_Filtros = new DevExpress.XtraEditors.XtraScrollableControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            simpleButton_Encontrar_Arquivo = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Caminho = new DevExpress.XtraEditors.TextEdit();
            checkEdit_So_Imagens = new DevExpress.XtraEditors.CheckEdit();
            panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            checkEdit_Nao_Exibir_Imagens = new DevExpress.XtraEditors.CheckEdit();
            evranoOpcoesGridView_Geral = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            evranoCadastro1 = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Geral).BeginInit();
            dockPanel_Filtros_Servidor.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            xtraScrollableControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Caminho.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_So_Imagens.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).BeginInit();
            panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Nao_Exibir_Imagens.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.SuspendLayout();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem, barButtonItem_Upload_Site });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 2;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon_Principal.Size = new System.Drawing.Size(1164, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Upload_Site
            // 
            barButtonItem_Upload_Site.Caption = "Subir para o Site VTEX";
            barButtonItem_Upload_Site.Id = 1;
            barButtonItem_Upload_Site.Name = "barButtonItem_Upload_Site";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Upload_Site);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 658);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1164, 24);
            // 
            // label_Erros
            // 
            label_Erros.AutoSize = true;
            label_Erros.Location = new System.Drawing.Point(8, 0);
            label_Erros.Name = "label_Erros";
            label_Erros.Size = new System.Drawing.Size(0, 13);
            label_Erros.TabIndex = 23;
            // 
            // dockManager_Geral
            // 
            dockManager_Geral.Form = this;
            dockManager_Geral.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel_Filtros_Servidor });
            dockManager_Geral.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
            // 
            // dockPanel_Filtros_Servidor
            // 
            dockPanel_Filtros_Servidor.Controls.Add(dockPanel1_Container);
            dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            dockPanel_Filtros_Servidor.ID = new System.Guid("e62692b1-647c-4591-bd1e-3f772b028d85");
            dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 158);
            dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 99);
            dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1164, 99);
            dockPanel_Filtros_Servidor.Text = "dockPanel1";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(xtraScrollableControl_Filtros);
            dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(1158, 69);
            dockPanel1_Container.TabIndex = 0;
            // 
            // xtraScrollableControl_Filtros
            // 
            xtraScrollableControl_Filtros.Controls.Add(groupControl2);
            xtraScrollableControl_Filtros.Controls.Add(label_Erros);
            xtraScrollableControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraScrollableControl_Filtros.Location = new System.Drawing.Point(0, 0);
            xtraScrollableControl_Filtros.Name = "xtraScrollableControl_Filtros";
            xtraScrollableControl_Filtros.Size = new System.Drawing.Size(1158, 69);
            xtraScrollableControl_Filtros.TabIndex = 0;
            // 
            // groupControl2
            // 
            groupControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.Controls.Add(simpleButton_Encontrar_Arquivo);
            groupControl2.Controls.Add(labelControl1);
            groupControl2.Controls.Add(textEdit_Caminho);
            groupControl2.Location = new System.Drawing.Point(3, 3);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(713, 63);
            groupControl2.TabIndex = 176;
            groupControl2.Text = "Busca arquivo Excel para importação";
            // 
            // simpleButton_Encontrar_Arquivo
            // 
            simpleButton_Encontrar_Arquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Encontrar_Arquivo.Location = new System.Drawing.Point(614, 26);
            simpleButton_Encontrar_Arquivo.Name = "simpleButton_Encontrar_Arquivo";
            simpleButton_Encontrar_Arquivo.Size = new System.Drawing.Size(94, 23);
            simpleButton_Encontrar_Arquivo.TabIndex = 2;
            simpleButton_Encontrar_Arquivo.Text = "Encontrar";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(9, 31);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(163, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Local onde se encontra o arquivo:";
            // 
            // textEdit_Caminho
            // 
            textEdit_Caminho.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Caminho.Location = new System.Drawing.Point(196, 28);
            textEdit_Caminho.Name = "textEdit_Caminho";
            textEdit_Caminho.Properties.ReadOnly = true;
            textEdit_Caminho.Size = new System.Drawing.Size(412, 20);
            textEdit_Caminho.TabIndex = 0;
            // 
            // checkEdit_So_Imagens
            // 
            checkEdit_So_Imagens.Location = new System.Drawing.Point(15, 6);
            checkEdit_So_Imagens.MenuManager = ribbon_Principal;
            checkEdit_So_Imagens.Name = "checkEdit_So_Imagens";
            checkEdit_So_Imagens.Properties.Caption = "Exibir apenas produtos com imagens na pasta UPLOAD";
            checkEdit_So_Imagens.Size = new System.Drawing.Size(317, 20);
            checkEdit_So_Imagens.TabIndex = 34;
            // 
            // panelControl_GridViewOpcoes
            // 
            panelControl_GridViewOpcoes.Controls.Add(checkEdit_Nao_Exibir_Imagens);
            panelControl_GridViewOpcoes.Controls.Add(evranoOpcoesGridView_Geral);
            panelControl_GridViewOpcoes.Controls.Add(checkEdit_So_Imagens);
            panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 0);
            panelControl_GridViewOpcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1164, 36);
            panelControl_GridViewOpcoes.TabIndex = 28;
            // 
            // checkEdit_Nao_Exibir_Imagens
            // 
            checkEdit_Nao_Exibir_Imagens.Location = new System.Drawing.Point(338, 6);
            checkEdit_Nao_Exibir_Imagens.MenuManager = ribbon_Principal;
            checkEdit_Nao_Exibir_Imagens.Name = "checkEdit_Nao_Exibir_Imagens";
            checkEdit_Nao_Exibir_Imagens.Properties.Caption = "Exibir imagens dos itens ao selecionar";
            checkEdit_Nao_Exibir_Imagens.Size = new System.Drawing.Size(317, 20);
            checkEdit_Nao_Exibir_Imagens.TabIndex = 35;
            // 
            // evranoOpcoesGridView_Geral
            // 
            evranoOpcoesGridView_Geral.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Geral.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Geral.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Geral.Dock = System.Windows.Forms.DockStyle.Right;
            evranoOpcoesGridView_Geral.Location = new System.Drawing.Point(795, 2);
            evranoOpcoesGridView_Geral.Name = "evranoOpcoesGridView_Geral";
            evranoOpcoesGridView_Geral.Size = new System.Drawing.Size(367, 32);
            evranoOpcoesGridView_Geral.TabIndex = 1;
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1 });
            gridControl_Consulta.Size = new System.Drawing.Size(1164, 355);
            gridControl_Consulta.TabIndex = 33;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn7, gridColumn2, gridColumn17, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn14, gridColumn15, gridColumn16, gridColumn11, gridColumn24, gridColumn12, gridColumn8, gridColumn10, gridColumn9, gridColumn13, gridColumn18, gridColumn20, gridColumn19, gridColumn21, gridColumn22, gridColumn23, gridColumn25, gridColumn26 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsBehavior.Editable = false;
            gridView_Consulta.OptionsSelection.MultiSelect = true;
            gridView_Consulta.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 100;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn7.Caption = "Código Resumido";
            gridColumn7.FieldName = "prod_codigo_resumido";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 2;
            gridColumn7.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 20;
            // 
            // gridColumn17
            // 
            gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn17.Caption = "Linha Produto";
            gridColumn17.FieldName = "lnprd_id";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.OptionsColumn.FixedWidth = true;
            gridColumn17.Visible = true;
            gridColumn17.VisibleIndex = 4;
            gridColumn17.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Foto";
            gridColumn3.FieldName = "prod_picture_small";
            gridColumn3.MaxWidth = 50;
            gridColumn3.MinWidth = 50;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Data Atualização";
            gridColumn4.FieldName = "prod_loja_virtual_data_envio";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 9;
            gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Unidade";
            gridColumn5.FieldName = "prod_unit";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Familia";
            gridColumn6.FieldName = "fal3_desc";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Width = 100;
            // 
            // gridColumn14
            // 
            gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn14.Caption = "Altura";
            gridColumn14.FieldName = "prod_cubagem_altura";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.Width = 100;
            // 
            // gridColumn15
            // 
            gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn15.Caption = "Largura";
            gridColumn15.FieldName = "prod_cubagem_largura";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.Width = 100;
            // 
            // gridColumn16
            // 
            gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn16.Caption = "Comprimento";
            gridColumn16.FieldName = "prod_cubagem_comprimento";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.OptionsColumn.FixedWidth = true;
            gridColumn16.Width = 100;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "Vitrine";
            gridColumn11.FieldName = "tipr_codigo_loja_virtual";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 5;
            gridColumn11.Width = 100;
            // 
            // gridColumn24
            // 
            gridColumn24.AppearanceCell.Options.UseTextOptions = true;
            gridColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn24.Caption = "ShopOnline";
            gridColumn24.FieldName = "tipr_codigo_loja_virtual_2";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.OptionsColumn.FixedWidth = true;
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 6;
            gridColumn24.Width = 100;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn12.Caption = "Preço Venda";
            gridColumn12.FieldName = "prod_sell_price";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Width = 100;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Enviar";
            gridColumn8.FieldName = "prod_loja_virtual_enviar";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Width = 100;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "Upload Image";
            gridColumn10.FieldName = "prod_loja_virtual_imagem";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.UnboundType = DevExpress.Data.UnboundColumnType.String;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 7;
            gridColumn10.Width = 100;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Situação";
            gridColumn9.FieldName = "prod_loja_virtual_situacao";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Width = 100;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Fornecedor";
            gridColumn13.FieldName = "Fornecedor";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.FixedWidth = true;
            gridColumn13.Width = 100;
            // 
            // gridColumn18
            // 
            gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn18.Caption = "Dimensões";
            gridColumn18.FieldName = "Dimensao";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.OptionsColumn.FixedWidth = true;
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 8;
            gridColumn18.Width = 100;
            // 
            // gridColumn20
            // 
            gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn20.Caption = "Disponivel";
            gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn20.FieldName = "Disponivel";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.OptionsColumn.FixedWidth = true;
            gridColumn20.Visible = true;
            gridColumn20.VisibleIndex = 10;
            gridColumn20.Width = 100;
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = "ID";
            gridColumn19.FieldName = "prod_pkey";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.OptionsColumn.FixedWidth = true;
            gridColumn19.Width = 100;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = "Data Ult. Compra";
            gridColumn21.FieldName = "kard_data";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.OptionsColumn.FixedWidth = true;
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 11;
            gridColumn21.Width = 100;
            // 
            // gridColumn22
            // 
            gridColumn22.Caption = "Fornecedor";
            gridColumn22.FieldName = "dist_desc";
            gridColumn22.Name = "gridColumn22";
            gridColumn22.OptionsColumn.FixedWidth = true;
            gridColumn22.Visible = true;
            gridColumn22.VisibleIndex = 12;
            gridColumn22.Width = 100;
            // 
            // gridColumn23
            // 
            gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn23.Caption = "Enviar Preço";
            gridColumn23.ColumnEdit = repositoryItemCheckEdit1;
            gridColumn23.FieldName = "prext_numeric_02";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.OptionsColumn.FixedWidth = true;
            gridColumn23.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 13;
            gridColumn23.Width = 100;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.DisplayValueChecked = "1";
            repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = "Tipo Cadastro";
            gridColumn25.FieldName = "tipo_cadastro";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.OptionsColumn.FixedWidth = true;
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 14;
            gridColumn25.Width = 100;
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = "Designer";
            gridColumn26.FieldName = "prod_designer";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.OptionsColumn.FixedWidth = true;
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 15;
            gridColumn26.Width = 100;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Collapsed = true;
            splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 257);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(gridControl_Consulta);
            splitContainerControl1.Panel1.Controls.Add(panelControl_GridViewOpcoes);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(1164, 401);
            splitContainerControl1.SplitterPosition = 350;
            splitContainerControl1.TabIndex = 38;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // evranoCadastro1
            // 
            evranoCadastro1.Chave = "";
            evranoCadastro1.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // frmIntegracao_Vtex
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1164, 682);
            Controls.Add(splitContainerControl1);
            Controls.Add(dockPanel_Filtros_Servidor);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmIntegracao_Vtex";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Integração Vtex";
            Load += frmIntegracao_Vtex_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Geral).EndInit();
            dockPanel_Filtros_Servidor.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            xtraScrollableControl_Filtros.ResumeLayout(false);
            xtraScrollableControl_Filtros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Caminho.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_So_Imagens.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).EndInit();
            panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Nao_Exibir_Imagens.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
