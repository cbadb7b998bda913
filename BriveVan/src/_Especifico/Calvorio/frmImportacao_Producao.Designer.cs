namespace BriveVan._Especifico.Calvorio
{
    partial class frmImportacao_Producao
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
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog_Abrir = new System.Windows.Forms.OpenFileDialog();
            this.panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Consulta = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cosnulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl_Producao = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Importacao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Estatisticas = new DevExpress.XtraTab.XtraTabPage();
            this.evranoPivotTable_Producao = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.xtraTabPage_Produto_Peso = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Produto_Peso = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produto_Peso = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).BeginInit();
            this.panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cosnulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Producao)).BeginInit();
            this.xtraTabControl_Producao.SuspendLayout();
            this.xtraTabPage_Importacao.SuspendLayout();
            this.xtraTabPage_Estatisticas.SuspendLayout();
            this.xtraTabPage_Produto_Peso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto_Peso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto_Peso)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            // 
            // 
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Importar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1190, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 1;
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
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
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
            // 
            // dockManager_Principal
            // 
            this.dockManager_Principal.Form = this;
            this.dockManager_Principal.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager_Principal.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("ec4a21a8-685d-479c-88ab-cd07c6c894f3");
            this.dockPanel1.Location = new System.Drawing.Point(0, 158);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 84);
            this.dockPanel1.Size = new System.Drawing.Size(1190, 84);
            this.dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1184, 54);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Atualizar_Grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(1092, 3);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(89, 49);
            this.simpleButton_Atualizar_Grid.TabIndex = 14;
            this.simpleButton_Atualizar_Grid.TabStop = false;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // openFileDialog_Abrir
            // 
            this.openFileDialog_Abrir.FileName = "openFileDialog1";
            // 
            // panelControl_GridViewOpcoes
            // 
            this.panelControl_GridViewOpcoes.Controls.Add(this.evranoOpcoesGridView_Consulta);
            this.panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            this.panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1188, 36);
            this.panelControl_GridViewOpcoes.TabIndex = 6;
            // 
            // evranoOpcoesGridView_Consulta
            // 
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Consulta.Location = new System.Drawing.Point(1182, 2);
            this.evranoOpcoesGridView_Consulta.Name = "evranoOpcoesGridView_Consulta";
            this.evranoOpcoesGridView_Consulta.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Consulta.TabIndex = 3;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Cosnulta;
            this.gridControl_Consulta.MenuManager = this.ribbon_Principal;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1188, 352);
            this.gridControl_Consulta.TabIndex = 7;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cosnulta});
            // 
            // gridView_Cosnulta
            // 
            this.gridView_Cosnulta.GridControl = this.gridControl_Consulta;
            this.gridView_Cosnulta.Name = "gridView_Cosnulta";
            this.gridView_Cosnulta.OptionsBehavior.Editable = false;
            this.gridView_Cosnulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Cosnulta.OptionsView.ShowFooter = true;
            // 
            // xtraTabControl_Producao
            // 
            this.xtraTabControl_Producao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Producao.Location = new System.Drawing.Point(0, 242);
            this.xtraTabControl_Producao.Name = "xtraTabControl_Producao";
            this.xtraTabControl_Producao.SelectedTabPage = this.xtraTabPage_Importacao;
            this.xtraTabControl_Producao.Size = new System.Drawing.Size(1190, 413);
            this.xtraTabControl_Producao.TabIndex = 11;
            this.xtraTabControl_Producao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Importacao,
            this.xtraTabPage_Estatisticas,
            this.xtraTabPage_Produto_Peso});
            // 
            // xtraTabPage_Importacao
            // 
            this.xtraTabPage_Importacao.Controls.Add(this.gridControl_Consulta);
            this.xtraTabPage_Importacao.Controls.Add(this.panelControl_GridViewOpcoes);
            this.xtraTabPage_Importacao.Name = "xtraTabPage_Importacao";
            this.xtraTabPage_Importacao.Size = new System.Drawing.Size(1188, 388);
            this.xtraTabPage_Importacao.Text = "Importação";
            // 
            // xtraTabPage_Estatisticas
            // 
            this.xtraTabPage_Estatisticas.Controls.Add(this.evranoPivotTable_Producao);
            this.xtraTabPage_Estatisticas.Name = "xtraTabPage_Estatisticas";
            this.xtraTabPage_Estatisticas.Size = new System.Drawing.Size(1188, 388);
            this.xtraTabPage_Estatisticas.Text = "Estatísticas";
            // 
            // evranoPivotTable_Producao
            // 
            this.evranoPivotTable_Producao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPivotTable_Producao.Enabled = false;
            this.evranoPivotTable_Producao.Location = new System.Drawing.Point(0, 0);
            this.evranoPivotTable_Producao.Name = "evranoPivotTable_Producao";
            this.evranoPivotTable_Producao.Size = new System.Drawing.Size(1188, 388);
            this.evranoPivotTable_Producao.TabIndex = 0;
            // 
            // xtraTabPage_Produto_Peso
            // 
            this.xtraTabPage_Produto_Peso.Controls.Add(this.gridControl_Produto_Peso);
            this.xtraTabPage_Produto_Peso.Name = "xtraTabPage_Produto_Peso";
            this.xtraTabPage_Produto_Peso.Size = new System.Drawing.Size(1188, 388);
            this.xtraTabPage_Produto_Peso.Text = "Lançamento Peso do Produto";
            // 
            // gridControl_Produto_Peso
            // 
            this.gridControl_Produto_Peso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produto_Peso.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produto_Peso.MainView = this.gridView_Produto_Peso;
            this.gridControl_Produto_Peso.MenuManager = this.ribbon_Principal;
            this.gridControl_Produto_Peso.Name = "gridControl_Produto_Peso";
            this.gridControl_Produto_Peso.Size = new System.Drawing.Size(1188, 388);
            this.gridControl_Produto_Peso.TabIndex = 8;
            this.gridControl_Produto_Peso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produto_Peso});
            // 
            // gridView_Produto_Peso
            // 
            this.gridView_Produto_Peso.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Produto_Peso.GridControl = this.gridControl_Produto_Peso;
            this.gridView_Produto_Peso.Name = "gridView_Produto_Peso";
            this.gridView_Produto_Peso.OptionsBehavior.Editable = false;
            this.gridView_Produto_Peso.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Produto_Peso.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Produto";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 290;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Unidade de Medida";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 309;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Peso Liquido";
            this.gridColumn4.FieldName = "prod_peso_liquido";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 314;
            // 
            // frmImportacao_Producao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.xtraTabControl_Producao);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmImportacao_Producao";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Importação de Planilha da Produção";
            this.Load += new System.EventHandler(this.frmImportacao_Producao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).EndInit();
            this.panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cosnulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Producao)).EndInit();
            this.xtraTabControl_Producao.ResumeLayout(false);
            this.xtraTabPage_Importacao.ResumeLayout(false);
            this.xtraTabPage_Estatisticas.ResumeLayout(false);
            this.xtraTabPage_Produto_Peso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto_Peso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto_Peso)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Principal;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Abrir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cosnulta;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Consulta;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Producao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Importacao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Estatisticas;
        private Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Producao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produto_Peso;
        private DevExpress.XtraGrid.GridControl gridControl_Produto_Peso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produto_Peso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
