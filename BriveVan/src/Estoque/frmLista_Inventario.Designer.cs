namespace BriveVan.Estoque
{
    partial class frmLista_Inventario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Inventario;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraGrid.GridControl gridControl_Listagem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Listagem;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Inventario;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Inventario = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Apurar_Diferenca_Estoque = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Log_Lancamento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar_Access = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aplicar_Custo_Resposicao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aplicar_Custo_Medio = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recalcular_Custo_Reposicao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recalcular_Custo_Medio = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Localizacao = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Calcular_Localizacao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Localizacoes = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Diferencas = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Apurar_Diferenca_Contagem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Apurar_Nao_Contados = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Custo = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Novo_Lancamento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Novo_Lancamento_Lote = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Zerar_Nao_Contados = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Exibir_Descartaveis = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Exibir_Ativos = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Contagem = new DevExpress.XtraEditors.RadioGroup();
            this.searchLookUpEdit_Inventario = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Listagem = new DevExpress.XtraGrid.GridControl();
            this.gridView_Listagem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog_Abrir = new System.Windows.Forms.OpenFileDialog();
            this.evranoOpcoesGridView_Grid = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Inventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Descartaveis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Ativos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Contagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Inventario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Listagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Listagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Inventario
            // 
            this.ribbon_Inventario.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Inventario.ExpandCollapseItem.Id = 0;
            this.ribbon_Inventario.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Inventario.ExpandCollapseItem,
            this.barButtonItem_Apurar_Diferenca_Estoque,
            this.barButtonItem_Log_Lancamento,
            this.barButtonItem_Importar_Access,
            this.barButtonItem_Aplicar_Custo_Resposicao,
            this.barButtonItem_Aplicar_Custo_Medio,
            this.barButtonItem_Recalcular_Custo_Reposicao,
            this.barButtonItem_Recalcular_Custo_Medio,
            this.barSubItem_Localizacao,
            this.barButtonItem_Calcular_Localizacao,
            this.barButtonItem_Atualizar_Localizacoes,
            this.barSubItem_Diferencas,
            this.barButtonItem_Apurar_Diferenca_Contagem,
            this.barSubItem_Custo,
            this.barButtonItem_Novo_Lancamento,
            this.barButtonItem_Novo_Lancamento_Lote,
            this.barButtonItem_Zerar_Nao_Contados,
            this.barButtonItem_Apurar_Nao_Contados,
            this.ribbon_Inventario.SearchEditItem});
            this.ribbon_Inventario.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Inventario.MaxItemId = 23;
            this.ribbon_Inventario.Name = "ribbon_Inventario";
            this.ribbon_Inventario.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Inventario.Size = new System.Drawing.Size(1190, 158);
            this.ribbon_Inventario.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Apurar_Diferenca_Estoque
            // 
            this.barButtonItem_Apurar_Diferenca_Estoque.Caption = "Apurar Diferenças entre Contagem x Estoque";
            this.barButtonItem_Apurar_Diferenca_Estoque.Id = 2;
            this.barButtonItem_Apurar_Diferenca_Estoque.Name = "barButtonItem_Apurar_Diferenca_Estoque";
            // 
            // barButtonItem_Log_Lancamento
            // 
            this.barButtonItem_Log_Lancamento.Caption = "Detalhar Log de Lançamento";
            this.barButtonItem_Log_Lancamento.Id = 3;
            this.barButtonItem_Log_Lancamento.Name = "barButtonItem_Log_Lancamento";
            // 
            // barButtonItem_Importar_Access
            // 
            this.barButtonItem_Importar_Access.Caption = "Importar Contagem MS ACCESS";
            this.barButtonItem_Importar_Access.Id = 4;
            this.barButtonItem_Importar_Access.Name = "barButtonItem_Importar_Access";
            // 
            // barButtonItem_Aplicar_Custo_Resposicao
            // 
            this.barButtonItem_Aplicar_Custo_Resposicao.Caption = "Aplicar Custo de Reposição nos Itens Zerados";
            this.barButtonItem_Aplicar_Custo_Resposicao.Id = 5;
            this.barButtonItem_Aplicar_Custo_Resposicao.Name = "barButtonItem_Aplicar_Custo_Resposicao";
            // 
            // barButtonItem_Aplicar_Custo_Medio
            // 
            this.barButtonItem_Aplicar_Custo_Medio.Caption = "Aplicar Custo Médio nos Itens Zerados";
            this.barButtonItem_Aplicar_Custo_Medio.Id = 6;
            this.barButtonItem_Aplicar_Custo_Medio.Name = "barButtonItem_Aplicar_Custo_Medio";
            // 
            // barButtonItem_Recalcular_Custo_Reposicao
            // 
            this.barButtonItem_Recalcular_Custo_Reposicao.Caption = "Recalcular baseado em Custo de Reposição";
            this.barButtonItem_Recalcular_Custo_Reposicao.Id = 7;
            this.barButtonItem_Recalcular_Custo_Reposicao.Name = "barButtonItem_Recalcular_Custo_Reposicao";
            // 
            // barButtonItem_Recalcular_Custo_Medio
            // 
            this.barButtonItem_Recalcular_Custo_Medio.Caption = "Recalcular baseado em Custo Médio";
            this.barButtonItem_Recalcular_Custo_Medio.Id = 8;
            this.barButtonItem_Recalcular_Custo_Medio.Name = "barButtonItem_Recalcular_Custo_Medio";
            // 
            // barSubItem_Localizacao
            // 
            this.barSubItem_Localizacao.Caption = "Localização";
            this.barSubItem_Localizacao.Id = 9;
            this.barSubItem_Localizacao.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Calcular_Localizacao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Atualizar_Localizacoes)});
            this.barSubItem_Localizacao.Name = "barSubItem_Localizacao";
            // 
            // barButtonItem_Calcular_Localizacao
            // 
            this.barButtonItem_Calcular_Localizacao.Caption = "Calcular Localizações";
            this.barButtonItem_Calcular_Localizacao.Id = 10;
            this.barButtonItem_Calcular_Localizacao.Name = "barButtonItem_Calcular_Localizacao";
            // 
            // barButtonItem_Atualizar_Localizacoes
            // 
            this.barButtonItem_Atualizar_Localizacoes.Caption = "Atualizar Localizações";
            this.barButtonItem_Atualizar_Localizacoes.Enabled = false;
            this.barButtonItem_Atualizar_Localizacoes.Id = 11;
            this.barButtonItem_Atualizar_Localizacoes.Name = "barButtonItem_Atualizar_Localizacoes";
            // 
            // barSubItem_Diferencas
            // 
            this.barSubItem_Diferencas.Caption = "Apurar Diferenças";
            this.barSubItem_Diferencas.Id = 14;
            this.barSubItem_Diferencas.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Apurar_Diferenca_Estoque),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Apurar_Diferenca_Contagem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Apurar_Nao_Contados)});
            this.barSubItem_Diferencas.Name = "barSubItem_Diferencas";
            // 
            // barButtonItem_Apurar_Diferenca_Contagem
            // 
            this.barButtonItem_Apurar_Diferenca_Contagem.Caption = "Apurar Diferenças entre Contagens 1 e 2";
            this.barButtonItem_Apurar_Diferenca_Contagem.Id = 15;
            this.barButtonItem_Apurar_Diferenca_Contagem.Name = "barButtonItem_Apurar_Diferenca_Contagem";
            // 
            // barButtonItem_Apurar_Nao_Contados
            // 
            this.barButtonItem_Apurar_Nao_Contados.Caption = "Apurar os Itens Não Contados";
            this.barButtonItem_Apurar_Nao_Contados.Id = 22;
            this.barButtonItem_Apurar_Nao_Contados.Name = "barButtonItem_Apurar_Nao_Contados";
            // 
            // barSubItem_Custo
            // 
            this.barSubItem_Custo.Caption = "Funções de Custo";
            this.barSubItem_Custo.Id = 16;
            this.barSubItem_Custo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Aplicar_Custo_Resposicao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Aplicar_Custo_Medio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Recalcular_Custo_Reposicao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Recalcular_Custo_Medio)});
            this.barSubItem_Custo.Name = "barSubItem_Custo";
            // 
            // barButtonItem_Novo_Lancamento
            // 
            this.barButtonItem_Novo_Lancamento.Caption = "Lançamento Individual";
            this.barButtonItem_Novo_Lancamento.Id = 18;
            this.barButtonItem_Novo_Lancamento.Name = "barButtonItem_Novo_Lancamento";
            // 
            // barButtonItem_Novo_Lancamento_Lote
            // 
            this.barButtonItem_Novo_Lancamento_Lote.Caption = "Lançamento em Lote";
            this.barButtonItem_Novo_Lancamento_Lote.Id = 19;
            this.barButtonItem_Novo_Lancamento_Lote.Name = "barButtonItem_Novo_Lancamento_Lote";
            // 
            // barButtonItem_Zerar_Nao_Contados
            // 
            this.barButtonItem_Zerar_Nao_Contados.Caption = "Zerar os Não Contados";
            this.barButtonItem_Zerar_Nao_Contados.Id = 20;
            this.barButtonItem_Zerar_Nao_Contados.Name = "barButtonItem_Zerar_Nao_Contados";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5,
            this.ribbonPageGroup2,
            this.ribbonPageGroup4,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Inventário";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.AllowTextClipping = false;
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Novo_Lancamento);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Novo_Lancamento_Lote);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Zerar_Nao_Contados);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Lançamento";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem_Diferencas);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Log_Lancamento);
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem_Localizacao);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Contagem";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barSubItem_Custo);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Custo dos Materiais";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Importar_Access);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Importação";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Inventario;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("f9d47ed0-537f-4888-b166-4d7afc18df88");
            this.dockPanel1.Location = new System.Drawing.Point(0, 158);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 144);
            this.dockPanel1.Size = new System.Drawing.Size(1190, 144);
            this.dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Controls.Add(this.checkEdit_Exibir_Descartaveis);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Limpar);
            this.dockPanel1_Container.Controls.Add(this.checkEdit_Exibir_Ativos);
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Controls.Add(this.searchLookUpEdit_Inventario);
            this.dockPanel1_Container.Controls.Add(this.labelControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1184, 114);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Atualizar_Grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(1087, 58);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(89, 51);
            this.simpleButton_Atualizar_Grid.TabIndex = 12;
            this.simpleButton_Atualizar_Grid.TabStop = false;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // checkEdit_Exibir_Descartaveis
            // 
            this.checkEdit_Exibir_Descartaveis.EditValue = true;
            this.checkEdit_Exibir_Descartaveis.Location = new System.Drawing.Point(489, 56);
            this.checkEdit_Exibir_Descartaveis.MenuManager = this.ribbon_Inventario;
            this.checkEdit_Exibir_Descartaveis.Name = "checkEdit_Exibir_Descartaveis";
            this.checkEdit_Exibir_Descartaveis.Properties.Caption = "Não exibir produtos descartáveis";
            this.checkEdit_Exibir_Descartaveis.Size = new System.Drawing.Size(401, 20);
            this.checkEdit_Exibir_Descartaveis.TabIndex = 4;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Limpar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(1087, 9);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(89, 45);
            this.simpleButton_Limpar.TabIndex = 13;
            this.simpleButton_Limpar.TabStop = false;
            this.simpleButton_Limpar.Text = "Limpar Filtros";
            // 
            // checkEdit_Exibir_Ativos
            // 
            this.checkEdit_Exibir_Ativos.EditValue = true;
            this.checkEdit_Exibir_Ativos.Location = new System.Drawing.Point(489, 33);
            this.checkEdit_Exibir_Ativos.MenuManager = this.ribbon_Inventario;
            this.checkEdit_Exibir_Ativos.Name = "checkEdit_Exibir_Ativos";
            this.checkEdit_Exibir_Ativos.Properties.Caption = "Exibir apenas produtos ATIVO em seu cadastro";
            this.checkEdit_Exibir_Ativos.Size = new System.Drawing.Size(401, 20);
            this.checkEdit_Exibir_Ativos.TabIndex = 3;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.radioGroup_Contagem);
            this.groupControl1.Location = new System.Drawing.Point(8, 33);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(475, 65);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Exibir a Contagem";
            // 
            // radioGroup_Contagem
            // 
            this.radioGroup_Contagem.Location = new System.Drawing.Point(5, 25);
            this.radioGroup_Contagem.MenuManager = this.ribbon_Inventario;
            this.radioGroup_Contagem.Name = "radioGroup_Contagem";
            this.radioGroup_Contagem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Primeira Contagem"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Segunda Contagem", false),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Terceira Contagem", false)});
            this.radioGroup_Contagem.Size = new System.Drawing.Size(465, 35);
            this.radioGroup_Contagem.TabIndex = 0;
            // 
            // searchLookUpEdit_Inventario
            // 
            this.searchLookUpEdit_Inventario.Location = new System.Drawing.Point(148, 7);
            this.searchLookUpEdit_Inventario.MenuManager = this.ribbon_Inventario;
            this.searchLookUpEdit_Inventario.Name = "searchLookUpEdit_Inventario";
            this.searchLookUpEdit_Inventario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Inventario.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Inventario.Size = new System.Drawing.Size(742, 20);
            this.searchLookUpEdit_Inventario.TabIndex = 1;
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
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(8, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(134, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Processo de Inventário:";
            // 
            // gridControl_Listagem
            // 
            this.gridControl_Listagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Listagem.Location = new System.Drawing.Point(0, 338);
            this.gridControl_Listagem.MainView = this.gridView_Listagem;
            this.gridControl_Listagem.MenuManager = this.ribbon_Inventario;
            this.gridControl_Listagem.Name = "gridControl_Listagem";
            this.gridControl_Listagem.Size = new System.Drawing.Size(1190, 317);
            this.gridControl_Listagem.TabIndex = 3;
            this.gridControl_Listagem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Listagem});
            // 
            // gridView_Listagem
            // 
            this.gridView_Listagem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn24,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn21,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn22,
            this.gridColumn23});
            this.gridView_Listagem.GridControl = this.gridControl_Listagem;
            this.gridView_Listagem.Name = "gridView_Listagem";
            this.gridView_Listagem.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Listagem.OptionsView.ShowFooter = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Código";
            this.gridColumn6.FieldName = "Codigo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 98;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Descrição";
            this.gridColumn7.FieldName = "Descricao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "Total de Registros: {0}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 319;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Físico Contado";
            this.gridColumn8.DisplayFormat.FormatString = "#,###,##0.00####";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Fisico_Contado";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Fisico_Contado", "{0:#,###,##0.00##}")});
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 66;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Custo Unitário";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Custo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            this.gridColumn9.Width = 63;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Custo Total";
            this.gridColumn10.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Total";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            this.gridColumn10.Width = 71;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Data do Lançamento";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "Data_Lancamento";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            this.gridColumn11.Width = 82;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "Data da Contagem";
            this.gridColumn12.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "Data_Contagem";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Width = 110;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "Data Atualização";
            this.gridColumn13.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn13.FieldName = "Data_Kardex";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 7;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Saldo no Kardex";
            this.gridColumn14.DisplayFormat.FormatString = "#,###,##0.00####";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Saldo_Kardex";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 8;
            this.gridColumn14.Width = 93;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Diferença de Qtde";
            this.gridColumn15.DisplayFormat.FormatString = "#,###,##0.0000";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "Dif_Qtde";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Dif_Qtde", "{0:#,###,##0.0000}")});
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 9;
            this.gridColumn15.Width = 83;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.Caption = "Diferença de Custo";
            this.gridColumn16.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "Dif_Custo";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Dif_Custo", "{0:C2}")});
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 10;
            this.gridColumn16.Width = 72;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Tipo Kardex";
            this.gridColumn17.FieldName = "Tipo_Kardex";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Width = 138;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Observações";
            this.gridColumn18.FieldName = "Observacoes";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Tipo de Produto";
            this.gridColumn21.FieldName = "tipr_desc";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Pkey";
            this.gridColumn19.FieldName = "Pkey";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "prod_pkey";
            this.gridColumn20.FieldName = "prod_pkey";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "Data Cadastro Produto";
            this.gridColumn22.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn22.FieldName = "prod_regi_date";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Localização";
            this.gridColumn23.FieldName = "Localizacao";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 11;
            this.gridColumn23.Width = 73;
            // 
            // openFileDialog_Abrir
            // 
            this.openFileDialog_Abrir.FileName = "openFileDialog1";
            // 
            // evranoOpcoesGridView_Grid
            // 
            this.evranoOpcoesGridView_Grid.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Grid.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Grid.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Grid.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Grid.Location = new System.Drawing.Point(821, 2);
            this.evranoOpcoesGridView_Grid.Margin = new System.Windows.Forms.Padding(4);
            this.evranoOpcoesGridView_Grid.Name = "evranoOpcoesGridView_Grid";
            this.evranoOpcoesGridView_Grid.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Grid.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Grid);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 302);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1190, 36);
            this.panelControl1.TabIndex = 11;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Situação";
            this.gridColumn24.FieldName = "Situacao";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 0;
            this.gridColumn24.Width = 70;
            // 
            // frmLista_Inventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.gridControl_Listagem);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Inventario);
            this.Name = "frmLista_Inventario";
            this.Ribbon = this.ribbon_Inventario;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Listagem de Inventário";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmLista_Inventario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Inventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Descartaveis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Ativos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Contagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Inventario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Listagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Listagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
