/*
 * Lays out the route maintenance form: a ribbon page with Principal and Manutenção groups, a
 * top-docked filter panel holding the revision radio group and the partial product code box, and a
 * Sintético tab whose grid shows eight columns bound to fields of the stored procedure result. The
 * Analítico tab holds no controls. The revision icons, combo items and options-bar bindings are
 * filled in at runtime by the code-behind rather than here.
 */
namespace BriveVan.Producao
{
    partial class frmManutencao_Rotas_Fabricacao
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
            // Disposes components, which owns the dock manager and the revision image list, before
            // the base form releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Duplicar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Revisar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
            barButtonItem_Avancado_Cod_Inteligente = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            radioGroup_Revisao = new DevExpress.XtraEditors.RadioGroup();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Consulta = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox_Revisao = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit_Icone = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Sintetico = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Analitico = new DevExpress.XtraTab.XtraTabPage();
            imageList_Revisao = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Principal).BeginInit();
            dockPanel_Filtros_Servidor.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Revisao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Botoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).BeginInit();
            panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Revisao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit_Icone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage_Sintetico.SuspendLayout();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem, ribbon_Principal.SearchEditItem, barButtonItem_Novo, barButtonItem_Detalhar, barButtonItem_Duplicar, barButtonItem_Revisar, barButtonItem_Excluir, barSubItem_Avancado, barButtonItem_Avancado_Cod_Inteligente });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 9;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon_Principal.Size = new System.Drawing.Size(1016, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Novo
            // 
            barButtonItem_Novo.Caption = "Novo";
            barButtonItem_Novo.Id = 1;
            barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Detalhar
            // 
            barButtonItem_Detalhar.Caption = "Detalhar";
            barButtonItem_Detalhar.Id = 2;
            barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // barButtonItem_Duplicar
            // 
            barButtonItem_Duplicar.Caption = "Duplicar";
            barButtonItem_Duplicar.Id = 3;
            barButtonItem_Duplicar.Name = "barButtonItem_Duplicar";
            // 
            // barButtonItem_Revisar
            // 
            barButtonItem_Revisar.Caption = "Gerar Revisão";
            barButtonItem_Revisar.Id = 4;
            barButtonItem_Revisar.Name = "barButtonItem_Revisar";
            // 
            // barButtonItem_Excluir
            // 
            barButtonItem_Excluir.Caption = "Excluir";
            barButtonItem_Excluir.Id = 5;
            barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barSubItem_Avancado
            // 
            barSubItem_Avancado.Caption = "Opções Avançadas";
            barSubItem_Avancado.Id = 7;
            barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_Avancado_Cod_Inteligente) });
            barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Avancado_Cod_Inteligente
            // 
            barButtonItem_Avancado_Cod_Inteligente.Caption = "Atributos Código Inteligente";
            barButtonItem_Avancado_Cod_Inteligente.Id = 8;
            barButtonItem_Avancado_Cod_Inteligente.Name = "barButtonItem_Avancado_Cod_Inteligente";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Rota";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Novo);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Detalhar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Excluir);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.AllowTextClipping = false;
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Duplicar);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Revisar);
            ribbonPageGroup2.ItemLinks.Add(barSubItem_Avancado);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "Manutenção";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 543);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1016, 24);
            // 
            // dockManager_Principal
            // 
            dockManager_Principal.Form = this;
            dockManager_Principal.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel_Filtros_Servidor });
            dockManager_Principal.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
            // 
            // dockPanel_Filtros_Servidor
            // 
            dockPanel_Filtros_Servidor.Controls.Add(dockPanel1_Container);
            dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            dockPanel_Filtros_Servidor.ID = new System.Guid("663f7156-e1bb-428f-a557-a686eec33179");
            dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 158);
            dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 123);
            dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1016, 123);
            dockPanel_Filtros_Servidor.Text = "dockPanel1";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(flowLayoutPanel1);
            dockPanel1_Container.Controls.Add(panelControl_Botoes);
            dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(1010, 93);
            dockPanel1_Container.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(groupControl1);
            flowLayoutPanel1.Controls.Add(groupControl2);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(918, 93);
            flowLayoutPanel1.TabIndex = 17;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(radioGroup_Revisao);
            groupControl1.Location = new System.Drawing.Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(102, 89);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Revisões";
            // 
            // radioGroup_Revisao
            // 
            radioGroup_Revisao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            radioGroup_Revisao.Location = new System.Drawing.Point(5, 23);
            radioGroup_Revisao.MenuManager = ribbon_Principal;
            radioGroup_Revisao.Name = "radioGroup_Revisao";
            radioGroup_Revisao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Vigentes"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Obsoletas"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todas") });
            radioGroup_Revisao.Size = new System.Drawing.Size(92, 61);
            radioGroup_Revisao.TabIndex = 1;
            // 
            // groupControl2
            // 
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.Controls.Add(textEdit_Codigo);
            groupControl2.Location = new System.Drawing.Point(111, 3);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(217, 52);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "Código de Produto Parcial";
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(5, 23);
            textEdit_Codigo.MenuManager = ribbon_Principal;
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Size = new System.Drawing.Size(204, 20);
            textEdit_Codigo.TabIndex = 0;
            // 
            // panelControl_Botoes
            // 
            panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl_Botoes.Location = new System.Drawing.Point(918, 0);
            panelControl_Botoes.Name = "panelControl_Botoes";
            panelControl_Botoes.Size = new System.Drawing.Size(92, 93);
            panelControl_Botoes.TabIndex = 16;
            // 
            // panelControl_GridViewOpcoes
            // 
            panelControl_GridViewOpcoes.Controls.Add(evranoOpcoesGridView_Consulta);
            panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 0);
            panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1014, 32);
            panelControl_GridViewOpcoes.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Consulta
            // 
            evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Consulta.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            evranoOpcoesGridView_Consulta.Location = new System.Drawing.Point(645, 2);
            evranoOpcoesGridView_Consulta.Name = "evranoOpcoesGridView_Consulta";
            evranoOpcoesGridView_Consulta.Size = new System.Drawing.Size(367, 32);
            evranoOpcoesGridView_Consulta.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 32);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.MenuManager = ribbon_Principal;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit_Icone, repositoryItemImageComboBox_Revisao });
            gridControl_Consulta.Size = new System.Drawing.Size(1014, 205);
            gridControl_Consulta.TabIndex = 5;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn9, gridColumn1, gridColumn2, gridColumn3, gridColumn8, gridColumn7, gridColumn4, gridColumn5 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Situação Revisão";
            gridColumn9.ColumnEdit = repositoryItemImageComboBox_Revisao;
            gridColumn9.FieldName = "Situacao_Revisao";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 0;
            gridColumn9.Width = 87;
            // 
            // repositoryItemImageComboBox_Revisao
            // 
            repositoryItemImageComboBox_Revisao.AutoHeight = false;
            repositoryItemImageComboBox_Revisao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemImageComboBox_Revisao.Name = "repositoryItemImageComboBox_Revisao";
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "rotaf_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 45;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "rotaf_nome";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 273;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Revisão Número";
            gridColumn3.FieldName = "rotaf_revisao_numero";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 58;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "Revisão Anterior";
            gridColumn8.FieldName = "Anterior_rotaf_id";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 4;
            gridColumn8.Width = 61;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Revisão Próxima";
            gridColumn7.FieldName = "Proxima_rotaf_id";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn7.Width = 63;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Última Alteração";
            gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn4.FieldName = "rotaf_alteracao_data";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 6;
            gridColumn4.Width = 76;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Observações";
            gridColumn5.FieldName = "rotaf_observacoes";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 7;
            gridColumn5.Width = 375;
            // 
            // repositoryItemPictureEdit_Icone
            // 
            repositoryItemPictureEdit_Icone.Name = "repositoryItemPictureEdit_Icone";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            xtraTabControl1.Location = new System.Drawing.Point(0, 281);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage_Sintetico;
            xtraTabControl1.Size = new System.Drawing.Size(1016, 262);
            xtraTabControl1.TabIndex = 9;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Sintetico, xtraTabPage_Analitico });
            // 
            // xtraTabPage_Sintetico
            // 
            xtraTabPage_Sintetico.Controls.Add(gridControl_Consulta);
            xtraTabPage_Sintetico.Controls.Add(panelControl_GridViewOpcoes);
            xtraTabPage_Sintetico.Name = "xtraTabPage_Sintetico";
            xtraTabPage_Sintetico.Size = new System.Drawing.Size(1014, 237);
            xtraTabPage_Sintetico.Text = "Sintético";
            // 
            // xtraTabPage_Analitico
            // 
            xtraTabPage_Analitico.Name = "xtraTabPage_Analitico";
            xtraTabPage_Analitico.Size = new System.Drawing.Size(1014, 237);
            xtraTabPage_Analitico.Text = "Analítico";
            // 
            // imageList_Revisao
            // 
            imageList_Revisao.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageList_Revisao.ImageSize = new System.Drawing.Size(16, 16);
            imageList_Revisao.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmManutencao_Rotas_Fabricacao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1016, 567);
            Controls.Add(xtraTabControl1);
            Controls.Add(dockPanel_Filtros_Servidor);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmManutencao_Rotas_Fabricacao";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Manutenção de Rotas de Fabricação";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Principal).EndInit();
            dockPanel_Filtros_Servidor.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Revisao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Botoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).EndInit();
            panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Revisao).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit_Icone).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage_Sintetico.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Principal;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros_Servidor;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        /// <summary>
        /// Holds the rotaf_id column that every row action and the refocus loop read, so renaming
        /// that field breaks them.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Consulta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Duplicar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Revisar;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Analitico;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Sintetico;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Its three items (Vigentes, Obsoletas, Todas) are in the order whose index Atualizar_Grid
        /// sends as the revision filter.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Revisao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_Icone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// Editor for the Situacao_Revisao column; its items are added at runtime.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Revisao;
        /// <summary>
        /// Empty at design time; Inicializar_Componentes adds four 16x16 icons whose order must
        /// match the combo items.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_Revisao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        /// <summary>
        /// Sits inside the Opções Avançadas submenu and is disabled at load.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Avancado_Cod_Inteligente;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Partial product code filter; it is trimmed before sending, or sent as DBNull when blank.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
    }
}
