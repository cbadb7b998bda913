namespace BriveVan._Especifico.AZ
{
    public partial class frmCusto_Fundicao_Rateio_V2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Ratear = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Rendimento_Teorico = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Periodo_Final = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Periodo_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Despesas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Despesas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Rateio = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Rateio = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl_Rateio = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Producao = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Simulacao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Tratamento_Capacidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Tratamento_Turnos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl64 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl62 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl63 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Desceragem_Hora = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl56 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl57 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl58 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl59 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl60 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl61 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Desceragem_Hora_Minutos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Desceragem_Tempo_Peca = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Desceragem_Turnos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.groupControl11 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Revestimento_Tempo_Peca = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Revestimento_Funcionarios = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Revestimento_Hora_Recurso = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Revestimento_Tempo_Banho = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Revestimento_Turnos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Rebarbacao_Hora = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Rebarbacao_Funcionarios = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Rebarbacao_Peca = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Rebarbacao_Turnos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Forno_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Forno_Capacidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Injecao_Hora_Maquina = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Injecao_Tempo_Total = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Injecao_Turnos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Rendimento_Previsto = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Rendimento_Medio_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Total_Produzido_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Total_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Ligas_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Ligas_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Tratamento_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Total_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Tratamento_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Rendimento_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Energia_Eletrica_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Gas_Rendimento_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Energia_Eletrica_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Total_Produzido_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Gargalo = new DevExpress.XtraEditors.TextEdit();
            this.evranoTextEditNumero_Capacidade_Producao_Mes = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Unitario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_Material = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Peso_Liquido_Unit = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Kg_Metal = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Dias_Uteis = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Tempo_Turno = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Percentual_Produtivo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Apontamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Apontamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl13 = new DevExpress.XtraEditors.GroupControl();
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.groupControl14 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Apontamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.simpleButton_Apontamento_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rateio)).BeginInit();
            this.panelControl_Rateio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rateio)).BeginInit();
            this.xtraTabControl_Rateio.SuspendLayout();
            this.xtraTabPage_Producao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
            this.xtraTabPage_Simulacao.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).BeginInit();
            this.groupControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gargalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Apontamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Apontamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl13)).BeginInit();
            this.groupControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl14)).BeginInit();
            this.groupControl14.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Ratear});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(1359, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Ratear
            // 
            this.barButtonItem_Ratear.Caption = "Processar Rateio";
            this.barButtonItem_Ratear.Id = 1;
            this.barButtonItem_Ratear.Name = "barButtonItem_Ratear";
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
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Ratear);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            this.ribbonPageGroup1.Visible = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 823);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1359, 31);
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
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("b44a12fd-303f-46f6-84d8-68ea51d89efd");
            this.dockPanel1.Location = new System.Drawing.Point(0, 143);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 102);
            this.dockPanel1.Size = new System.Drawing.Size(1359, 102);
            this.dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.groupControl2);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1351, 75);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.evranoTextEditNumero_Rendimento_Teorico);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(310, 7);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(244, 59);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "Parâmetros";
            // 
            // evranoTextEditNumero_Rendimento_Teorico
            // 
            this.evranoTextEditNumero_Rendimento_Teorico.Location = new System.Drawing.Point(123, 27);
            this.evranoTextEditNumero_Rendimento_Teorico.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rendimento_Teorico.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Teorico.Name = "evranoTextEditNumero_Rendimento_Teorico";
            this.evranoTextEditNumero_Rendimento_Teorico.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Teorico.Size = new System.Drawing.Size(112, 20);
            this.evranoTextEditNumero_Rendimento_Teorico.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Teorico.Valor = 0M;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(113, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "% Rendimento Teórico:";
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(1246, 7);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(102, 47);
            this.simpleButton_Atualizar_Grid.TabIndex = 7;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.dateEdit_Periodo_Final);
            this.groupControl1.Controls.Add(this.dateEdit_Periodo_Inicial);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(297, 59);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Período de Produção para Rateio";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(145, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(6, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "a";
            // 
            // dateEdit_Periodo_Final
            // 
            this.dateEdit_Periodo_Final.EditValue = new System.DateTime(2016, 5, 19, 12, 18, 27, 0);
            this.dateEdit_Periodo_Final.Location = new System.Drawing.Point(157, 27);
            this.dateEdit_Periodo_Final.MenuManager = this.ribbon_Principal;
            this.dateEdit_Periodo_Final.Name = "dateEdit_Periodo_Final";
            this.dateEdit_Periodo_Final.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_Periodo_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Final.Properties.DisplayFormat.FormatString = "y";
            this.dateEdit_Periodo_Final.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Periodo_Final.Properties.Mask.EditMask = "y";
            this.dateEdit_Periodo_Final.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Periodo_Final.TabIndex = 1;
            // 
            // dateEdit_Periodo_Inicial
            // 
            this.dateEdit_Periodo_Inicial.EditValue = new System.DateTime(2016, 5, 19, 12, 18, 27, 0);
            this.dateEdit_Periodo_Inicial.Location = new System.Drawing.Point(10, 27);
            this.dateEdit_Periodo_Inicial.MenuManager = this.ribbon_Principal;
            this.dateEdit_Periodo_Inicial.Name = "dateEdit_Periodo_Inicial";
            this.dateEdit_Periodo_Inicial.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_Periodo_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Inicial.Properties.DisplayFormat.FormatString = "y";
            this.dateEdit_Periodo_Inicial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Periodo_Inicial.Properties.Mask.EditMask = "y";
            this.dateEdit_Periodo_Inicial.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Periodo_Inicial.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 245);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Despesas);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_Rateio);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl_Rateio);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1359, 578);
            this.splitContainerControl1.SplitterPosition = 350;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl_Despesas
            // 
            this.gridControl_Despesas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Despesas.Location = new System.Drawing.Point(0, 20);
            this.gridControl_Despesas.MainView = this.gridView_Despesas;
            this.gridControl_Despesas.MenuManager = this.ribbon_Principal;
            this.gridControl_Despesas.Name = "gridControl_Despesas";
            this.gridControl_Despesas.Size = new System.Drawing.Size(350, 558);
            this.gridControl_Despesas.TabIndex = 0;
            this.gridControl_Despesas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Despesas});
            // 
            // gridView_Despesas
            // 
            this.gridView_Despesas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn15,
            this.gridColumn16});
            this.gridView_Despesas.GridControl = this.gridControl_Despesas;
            this.gridView_Despesas.Name = "gridView_Despesas";
            this.gridView_Despesas.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Despesas.OptionsView.ShowFooter = true;
            this.gridView_Despesas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn1.Caption = "Despesa ou Custo";
            this.gridColumn1.FieldName = "azfrd_despesa";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 111;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Total";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Total";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 67;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn2.Caption = "Parcela Fixa";
            this.gridColumn2.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "azfdv_parcela_fixa";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "azfdv_parcela_fixa", "{0:C2}")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 67;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Parcela Variável por Produção";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "azfdv_parcela_variavel";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "azfdv_parcela_variavel", "{0:C2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 74;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "azfdv_ano_mes";
            this.gridColumn15.FieldName = "azfdv_ano_mes";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "azfdv_azfrd_id";
            this.gridColumn16.FieldName = "azfdv_azfrd_id";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // panelControl_Rateio
            // 
            this.panelControl_Rateio.Controls.Add(this.labelControl_Rateio);
            this.panelControl_Rateio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Rateio.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Rateio.Name = "panelControl_Rateio";
            this.panelControl_Rateio.Size = new System.Drawing.Size(350, 20);
            this.panelControl_Rateio.TabIndex = 0;
            // 
            // labelControl_Rateio
            // 
            this.labelControl_Rateio.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Rateio.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Rateio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Rateio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Rateio.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Rateio.Name = "labelControl_Rateio";
            this.labelControl_Rateio.Size = new System.Drawing.Size(346, 16);
            this.labelControl_Rateio.TabIndex = 0;
            this.labelControl_Rateio.Text = "Natureza dos Custos e Despesas";
            // 
            // xtraTabControl_Rateio
            // 
            this.xtraTabControl_Rateio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Rateio.Location = new System.Drawing.Point(0, 20);
            this.xtraTabControl_Rateio.Name = "xtraTabControl_Rateio";
            this.xtraTabControl_Rateio.SelectedTabPage = this.xtraTabPage_Producao;
            this.xtraTabControl_Rateio.Size = new System.Drawing.Size(1004, 558);
            this.xtraTabControl_Rateio.TabIndex = 2;
            this.xtraTabControl_Rateio.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Producao,
            this.xtraTabPage_Simulacao,
            this.xtraTabPage1});
            // 
            // xtraTabPage_Producao
            // 
            this.xtraTabPage_Producao.Controls.Add(this.gridControl_Produtos);
            this.xtraTabPage_Producao.Name = "xtraTabPage_Producao";
            this.xtraTabPage_Producao.Size = new System.Drawing.Size(998, 530);
            this.xtraTabPage_Producao.Text = "Produção do Período";
            // 
            // gridControl_Produtos
            // 
            this.gridControl_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produtos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produtos.MainView = this.gridView_Produtos;
            this.gridControl_Produtos.MenuManager = this.ribbon_Principal;
            this.gridControl_Produtos.Name = "gridControl_Produtos";
            this.gridControl_Produtos.Size = new System.Drawing.Size(998, 530);
            this.gridControl_Produtos.TabIndex = 1;
            this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produtos});
            // 
            // gridView_Produtos
            // 
            this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn19,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn18,
            this.gridColumn14,
            this.gridColumn17});
            this.gridView_Produtos.GridControl = this.gridControl_Produtos;
            this.gridView_Produtos.Name = "gridView_Produtos";
            this.gridView_Produtos.OptionsBehavior.Editable = false;
            this.gridView_Produtos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Produtos.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Produtos.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Produtos.OptionsView.ShowFooter = true;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código";
            this.gridColumn5.FieldName = "prod_bar__code";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 102;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Produto";
            this.gridColumn6.FieldName = "prod_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 210;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "UN";
            this.gridColumn7.FieldName = "prod_unit";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 30;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Qtde Produzida";
            this.gridColumn8.FieldName = "prom_qty_produzido";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 73;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Tonelagem";
            this.gridColumn9.DisplayFormat.FormatString = "{0:#,##0.000}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Tonelagem";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tonelagem", "{0:#,##0.00}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            this.gridColumn9.Width = 74;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Tempo Apontamento (Minutos)";
            this.gridColumn10.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Minutos_Apontamento";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Minutos_Apontamento", "{0:#,##0.00}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            this.gridColumn10.Width = 83;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "Tipo Liga";
            this.gridColumn20.FieldName = "azprd_tipo_liga";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 6;
            this.gridColumn20.Width = 48;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Custo/Kg Liga";
            this.gridColumn21.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "azmtr_custo_kg";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 7;
            this.gridColumn21.Width = 72;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Rendimento";
            this.gridColumn19.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "prext_numeric_01";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 8;
            this.gridColumn19.Width = 74;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.Caption = "Rateio Custo Fixo";
            this.gridColumn11.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Rateio_Custo_Fixo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Rateio_Custo_Fixo", "{0:C2}")});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 9;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Rateio Custo Variável";
            this.gridColumn12.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "Rateio_Custo_Variavel";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Rateio_Custo_Variavel", "{0:C2}")});
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 76;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Custo Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Custo_Total";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 11;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn18.Caption = "Custo Atual";
            this.gridColumn18.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "prod_buy__pric";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 12;
            this.gridColumn18.Width = 65;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Custo Unitário Calculado (Peças)";
            this.gridColumn14.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Custo_Unitario";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.Width = 98;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "pror_prod_fkey";
            this.gridColumn17.FieldName = "pror_prod_fkey";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // xtraTabPage_Simulacao
            // 
            this.xtraTabPage_Simulacao.Controls.Add(this.xtraScrollableControl1);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl6);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl5);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl4);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl3);
            this.xtraTabPage_Simulacao.Name = "xtraTabPage_Simulacao";
            this.xtraTabPage_Simulacao.Size = new System.Drawing.Size(998, 530);
            this.xtraTabPage_Simulacao.Text = "Simulação";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Controls.Add(this.groupControl9);
            this.xtraScrollableControl1.Controls.Add(this.groupControl12);
            this.xtraScrollableControl1.Controls.Add(this.groupControl11);
            this.xtraScrollableControl1.Controls.Add(this.groupControl10);
            this.xtraScrollableControl1.Controls.Add(this.groupControl8);
            this.xtraScrollableControl1.Controls.Add(this.groupControl7);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(430, 188);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(565, 336);
            this.xtraScrollableControl1.TabIndex = 11;
            // 
            // groupControl9
            // 
            this.groupControl9.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl9.AppearanceCaption.Options.UseFont = true;
            this.groupControl9.Controls.Add(this.evranoTextEditNumero_Tratamento_Unidades_Produzidas);
            this.groupControl9.Controls.Add(this.evranoTextEditNumero_Tratamento_Capacidade);
            this.groupControl9.Controls.Add(this.evranoTextEditNumero_Tratamento_Turnos);
            this.groupControl9.Controls.Add(this.labelControl64);
            this.groupControl9.Controls.Add(this.labelControl62);
            this.groupControl9.Controls.Add(this.labelControl63);
            this.groupControl9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl9.Location = new System.Drawing.Point(0, 480);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(548, 74);
            this.groupControl9.TabIndex = 0;
            this.groupControl9.Text = "Tratamento Térmico";
            // 
            // evranoTextEditNumero_Tratamento_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Location = new System.Drawing.Point(412, 48);
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Name = "evranoTextEditNumero_Tratamento_Unidades_Produzidas";
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Tratamento_Unidades_Produzidas.Valor = 0M;
            // 
            // evranoTextEditNumero_Tratamento_Capacidade
            // 
            this.evranoTextEditNumero_Tratamento_Capacidade.Location = new System.Drawing.Point(152, 24);
            this.evranoTextEditNumero_Tratamento_Capacidade.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Tratamento_Capacidade.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tratamento_Capacidade.Name = "evranoTextEditNumero_Tratamento_Capacidade";
            this.evranoTextEditNumero_Tratamento_Capacidade.ReadOnly = false;
            this.evranoTextEditNumero_Tratamento_Capacidade.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Tratamento_Capacidade.TabIndex = 2;
            this.evranoTextEditNumero_Tratamento_Capacidade.Valor = 700M;
            // 
            // evranoTextEditNumero_Tratamento_Turnos
            // 
            this.evranoTextEditNumero_Tratamento_Turnos.Location = new System.Drawing.Point(152, 48);
            this.evranoTextEditNumero_Tratamento_Turnos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Tratamento_Turnos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tratamento_Turnos.Name = "evranoTextEditNumero_Tratamento_Turnos";
            this.evranoTextEditNumero_Tratamento_Turnos.ReadOnly = false;
            this.evranoTextEditNumero_Tratamento_Turnos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Tratamento_Turnos.TabIndex = 2;
            this.evranoTextEditNumero_Tratamento_Turnos.Valor = 2M;
            // 
            // labelControl64
            // 
            this.labelControl64.Location = new System.Drawing.Point(9, 52);
            this.labelControl64.Name = "labelControl64";
            this.labelControl64.Size = new System.Drawing.Size(37, 13);
            this.labelControl64.TabIndex = 1;
            this.labelControl64.Text = "Turnos:";
            // 
            // labelControl62
            // 
            this.labelControl62.Location = new System.Drawing.Point(9, 29);
            this.labelControl62.Name = "labelControl62";
            this.labelControl62.Size = new System.Drawing.Size(133, 13);
            this.labelControl62.TabIndex = 1;
            this.labelControl62.Text = "Capacidade Trat. (KG/DIA):";
            // 
            // labelControl63
            // 
            this.labelControl63.Location = new System.Drawing.Point(269, 52);
            this.labelControl63.Name = "labelControl63";
            this.labelControl63.Size = new System.Drawing.Size(103, 13);
            this.labelControl63.TabIndex = 1;
            this.labelControl63.Text = "Unidades Produzidas:";
            // 
            // groupControl12
            // 
            this.groupControl12.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl12.AppearanceCaption.Options.UseFont = true;
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Hora);
            this.groupControl12.Controls.Add(this.labelControl56);
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos);
            this.groupControl12.Controls.Add(this.labelControl57);
            this.groupControl12.Controls.Add(this.labelControl58);
            this.groupControl12.Controls.Add(this.labelControl59);
            this.groupControl12.Controls.Add(this.labelControl60);
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Unidades_Produzidas);
            this.groupControl12.Controls.Add(this.labelControl61);
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Hora_Minutos);
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Tempo_Peca);
            this.groupControl12.Controls.Add(this.evranoTextEditNumero_Desceragem_Turnos);
            this.groupControl12.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl12.Location = new System.Drawing.Point(0, 380);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(548, 100);
            this.groupControl12.TabIndex = 0;
            this.groupControl12.Text = "Desceragem (Autoclave)";
            // 
            // evranoTextEditNumero_Desceragem_Hora
            // 
            this.evranoTextEditNumero_Desceragem_Hora.Location = new System.Drawing.Point(410, 25);
            this.evranoTextEditNumero_Desceragem_Hora.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Hora.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Hora.Name = "evranoTextEditNumero_Desceragem_Hora";
            this.evranoTextEditNumero_Desceragem_Hora.ReadOnly = true;
            this.evranoTextEditNumero_Desceragem_Hora.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Hora.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Hora.Valor = 0M;
            // 
            // labelControl56
            // 
            this.labelControl56.Location = new System.Drawing.Point(267, 29);
            this.labelControl56.Name = "labelControl56";
            this.labelControl56.Size = new System.Drawing.Size(70, 13);
            this.labelControl56.TabIndex = 1;
            this.labelControl56.Text = "Hora Máquina:";
            // 
            // evranoTextEditNumero_Desceragem_Qtde_Equipamentos
            // 
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Location = new System.Drawing.Point(150, 25);
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Name = "evranoTextEditNumero_Desceragem_Qtde_Equipamentos";
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.ReadOnly = false;
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Valor = 1M;
            // 
            // labelControl57
            // 
            this.labelControl57.Location = new System.Drawing.Point(267, 54);
            this.labelControl57.Name = "labelControl57";
            this.labelControl57.Size = new System.Drawing.Size(118, 13);
            this.labelControl57.TabIndex = 1;
            this.labelControl57.Text = "Hora Máquina (Minutos):";
            // 
            // labelControl58
            // 
            this.labelControl58.Location = new System.Drawing.Point(7, 29);
            this.labelControl58.Name = "labelControl58";
            this.labelControl58.Size = new System.Drawing.Size(98, 13);
            this.labelControl58.TabIndex = 1;
            this.labelControl58.Text = "Qtde Equipamentos:";
            // 
            // labelControl59
            // 
            this.labelControl59.Location = new System.Drawing.Point(267, 77);
            this.labelControl59.Name = "labelControl59";
            this.labelControl59.Size = new System.Drawing.Size(103, 13);
            this.labelControl59.TabIndex = 1;
            this.labelControl59.Text = "Unidades Produzidas:";
            // 
            // labelControl60
            // 
            this.labelControl60.Location = new System.Drawing.Point(7, 54);
            this.labelControl60.Name = "labelControl60";
            this.labelControl60.Size = new System.Drawing.Size(37, 13);
            this.labelControl60.TabIndex = 1;
            this.labelControl60.Text = "Turnos:";
            // 
            // evranoTextEditNumero_Desceragem_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Location = new System.Drawing.Point(410, 73);
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Name = "evranoTextEditNumero_Desceragem_Unidades_Produzidas";
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Unidades_Produzidas.Valor = 0M;
            // 
            // labelControl61
            // 
            this.labelControl61.Location = new System.Drawing.Point(7, 77);
            this.labelControl61.Name = "labelControl61";
            this.labelControl61.Size = new System.Drawing.Size(131, 13);
            this.labelControl61.TabIndex = 1;
            this.labelControl61.Text = "Tempo Total /PC (Minutos):";
            // 
            // evranoTextEditNumero_Desceragem_Hora_Minutos
            // 
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Location = new System.Drawing.Point(410, 49);
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Name = "evranoTextEditNumero_Desceragem_Hora_Minutos";
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.ReadOnly = true;
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Hora_Minutos.Valor = 0M;
            // 
            // evranoTextEditNumero_Desceragem_Tempo_Peca
            // 
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Location = new System.Drawing.Point(150, 73);
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Name = "evranoTextEditNumero_Desceragem_Tempo_Peca";
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.ReadOnly = false;
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Tempo_Peca.Valor = 0M;
            // 
            // evranoTextEditNumero_Desceragem_Turnos
            // 
            this.evranoTextEditNumero_Desceragem_Turnos.Location = new System.Drawing.Point(150, 49);
            this.evranoTextEditNumero_Desceragem_Turnos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Desceragem_Turnos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Desceragem_Turnos.Name = "evranoTextEditNumero_Desceragem_Turnos";
            this.evranoTextEditNumero_Desceragem_Turnos.ReadOnly = false;
            this.evranoTextEditNumero_Desceragem_Turnos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Desceragem_Turnos.TabIndex = 2;
            this.evranoTextEditNumero_Desceragem_Turnos.Valor = 1M;
            // 
            // groupControl11
            // 
            this.groupControl11.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl11.AppearanceCaption.Options.UseFont = true;
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Tempo_Peca);
            this.groupControl11.Controls.Add(this.labelControl48);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Funcionarios);
            this.groupControl11.Controls.Add(this.labelControl49);
            this.groupControl11.Controls.Add(this.labelControl50);
            this.groupControl11.Controls.Add(this.labelControl55);
            this.groupControl11.Controls.Add(this.labelControl51);
            this.groupControl11.Controls.Add(this.labelControl52);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Unidades_Produzidas);
            this.groupControl11.Controls.Add(this.labelControl54);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto);
            this.groupControl11.Controls.Add(this.labelControl53);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Qtde_Banhos);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Hora_Recurso);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Tempo_Banho);
            this.groupControl11.Controls.Add(this.evranoTextEditNumero_Revestimento_Turnos);
            this.groupControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl11.Location = new System.Drawing.Point(0, 255);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(548, 125);
            this.groupControl11.TabIndex = 0;
            this.groupControl11.Text = "Revestimento";
            // 
            // evranoTextEditNumero_Revestimento_Tempo_Peca
            // 
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Location = new System.Drawing.Point(410, 25);
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Name = "evranoTextEditNumero_Revestimento_Tempo_Peca";
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.ReadOnly = true;
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Tempo_Peca.Valor = 0M;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(267, 29);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(126, 13);
            this.labelControl48.TabIndex = 1;
            this.labelControl48.Text = "Tempo Total/Pc (Minutos):";
            // 
            // evranoTextEditNumero_Revestimento_Funcionarios
            // 
            this.evranoTextEditNumero_Revestimento_Funcionarios.Location = new System.Drawing.Point(150, 25);
            this.evranoTextEditNumero_Revestimento_Funcionarios.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Funcionarios.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Funcionarios.Name = "evranoTextEditNumero_Revestimento_Funcionarios";
            this.evranoTextEditNumero_Revestimento_Funcionarios.ReadOnly = false;
            this.evranoTextEditNumero_Revestimento_Funcionarios.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Funcionarios.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Funcionarios.Valor = 3M;
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(267, 54);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(69, 13);
            this.labelControl49.TabIndex = 1;
            this.labelControl49.Text = "Hora Recurso:";
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(7, 29);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(79, 13);
            this.labelControl50.TabIndex = 1;
            this.labelControl50.Text = "N° Funcionários:";
            // 
            // labelControl55
            // 
            this.labelControl55.Location = new System.Drawing.Point(267, 101);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.Size = new System.Drawing.Size(103, 13);
            this.labelControl55.TabIndex = 1;
            this.labelControl55.Text = "Unidades Produzidas:";
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(267, 77);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(117, 13);
            this.labelControl51.TabIndex = 1;
            this.labelControl51.Text = "Hora Recurso (Minutos):";
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(7, 54);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(37, 13);
            this.labelControl52.TabIndex = 1;
            this.labelControl52.Text = "Turnos:";
            // 
            // evranoTextEditNumero_Revestimento_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Location = new System.Drawing.Point(410, 97);
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Name = "evranoTextEditNumero_Revestimento_Unidades_Produzidas";
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Unidades_Produzidas.Valor = 0M;
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(7, 101);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(66, 13);
            this.labelControl54.TabIndex = 1;
            this.labelControl54.Text = "Qtde Banhos:";
            // 
            // evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto
            // 
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Location = new System.Drawing.Point(410, 73);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Name = "evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto";
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.ReadOnly = true;
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Valor = 0M;
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(7, 77);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(126, 13);
            this.labelControl53.TabIndex = 1;
            this.labelControl53.Text = "Tempo 1 Banho (Minutos):";
            // 
            // evranoTextEditNumero_Revestimento_Qtde_Banhos
            // 
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Location = new System.Drawing.Point(150, 97);
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Name = "evranoTextEditNumero_Revestimento_Qtde_Banhos";
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.ReadOnly = false;
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Qtde_Banhos.Valor = 0M;
            // 
            // evranoTextEditNumero_Revestimento_Hora_Recurso
            // 
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Location = new System.Drawing.Point(410, 49);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Name = "evranoTextEditNumero_Revestimento_Hora_Recurso";
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.ReadOnly = true;
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Hora_Recurso.Valor = 0M;
            // 
            // evranoTextEditNumero_Revestimento_Tempo_Banho
            // 
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Location = new System.Drawing.Point(150, 73);
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Name = "evranoTextEditNumero_Revestimento_Tempo_Banho";
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.ReadOnly = false;
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Tempo_Banho.Valor = 0M;
            // 
            // evranoTextEditNumero_Revestimento_Turnos
            // 
            this.evranoTextEditNumero_Revestimento_Turnos.Location = new System.Drawing.Point(150, 49);
            this.evranoTextEditNumero_Revestimento_Turnos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Revestimento_Turnos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Revestimento_Turnos.Name = "evranoTextEditNumero_Revestimento_Turnos";
            this.evranoTextEditNumero_Revestimento_Turnos.ReadOnly = false;
            this.evranoTextEditNumero_Revestimento_Turnos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Revestimento_Turnos.TabIndex = 2;
            this.evranoTextEditNumero_Revestimento_Turnos.Valor = 0.1M;
            // 
            // groupControl10
            // 
            this.groupControl10.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl10.AppearanceCaption.Options.UseFont = true;
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Hora);
            this.groupControl10.Controls.Add(this.labelControl35);
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Funcionarios);
            this.groupControl10.Controls.Add(this.labelControl43);
            this.groupControl10.Controls.Add(this.labelControl44);
            this.groupControl10.Controls.Add(this.labelControl45);
            this.groupControl10.Controls.Add(this.labelControl46);
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas);
            this.groupControl10.Controls.Add(this.labelControl47);
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Hora_Minutos);
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Peca);
            this.groupControl10.Controls.Add(this.evranoTextEditNumero_Rebarbacao_Turnos);
            this.groupControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl10.Location = new System.Drawing.Point(0, 155);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(548, 100);
            this.groupControl10.TabIndex = 0;
            this.groupControl10.Text = "Rebarbação e Montagem";
            // 
            // evranoTextEditNumero_Rebarbacao_Hora
            // 
            this.evranoTextEditNumero_Rebarbacao_Hora.Location = new System.Drawing.Point(410, 25);
            this.evranoTextEditNumero_Rebarbacao_Hora.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Hora.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Hora.Name = "evranoTextEditNumero_Rebarbacao_Hora";
            this.evranoTextEditNumero_Rebarbacao_Hora.ReadOnly = true;
            this.evranoTextEditNumero_Rebarbacao_Hora.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Hora.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Hora.Valor = 0M;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(267, 29);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(69, 13);
            this.labelControl35.TabIndex = 1;
            this.labelControl35.Text = "Hora Recurso:";
            // 
            // evranoTextEditNumero_Rebarbacao_Funcionarios
            // 
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Location = new System.Drawing.Point(150, 25);
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Name = "evranoTextEditNumero_Rebarbacao_Funcionarios";
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.ReadOnly = false;
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Funcionarios.Valor = 6M;
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(267, 54);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(117, 13);
            this.labelControl43.TabIndex = 1;
            this.labelControl43.Text = "Hora Recurso (Minutos):";
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(7, 29);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(79, 13);
            this.labelControl44.TabIndex = 1;
            this.labelControl44.Text = "N° Funcionários:";
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(267, 77);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(103, 13);
            this.labelControl45.TabIndex = 1;
            this.labelControl45.Text = "Unidades Produzidas:";
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(7, 54);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(37, 13);
            this.labelControl46.TabIndex = 1;
            this.labelControl46.Text = "Turnos:";
            // 
            // evranoTextEditNumero_Rebarbacao_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Location = new System.Drawing.Point(410, 73);
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Name = "evranoTextEditNumero_Rebarbacao_Unidades_Produzidas";
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Valor = 0M;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(7, 77);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(131, 13);
            this.labelControl47.TabIndex = 1;
            this.labelControl47.Text = "Tempo Total /PC (Minutos):";
            // 
            // evranoTextEditNumero_Rebarbacao_Hora_Minutos
            // 
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Location = new System.Drawing.Point(410, 49);
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Name = "evranoTextEditNumero_Rebarbacao_Hora_Minutos";
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.ReadOnly = true;
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Hora_Minutos.Valor = 0M;
            // 
            // evranoTextEditNumero_Rebarbacao_Peca
            // 
            this.evranoTextEditNumero_Rebarbacao_Peca.Location = new System.Drawing.Point(150, 73);
            this.evranoTextEditNumero_Rebarbacao_Peca.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Peca.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Peca.Name = "evranoTextEditNumero_Rebarbacao_Peca";
            this.evranoTextEditNumero_Rebarbacao_Peca.ReadOnly = false;
            this.evranoTextEditNumero_Rebarbacao_Peca.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Peca.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Peca.Valor = 0M;
            // 
            // evranoTextEditNumero_Rebarbacao_Turnos
            // 
            this.evranoTextEditNumero_Rebarbacao_Turnos.Location = new System.Drawing.Point(150, 49);
            this.evranoTextEditNumero_Rebarbacao_Turnos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rebarbacao_Turnos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rebarbacao_Turnos.Name = "evranoTextEditNumero_Rebarbacao_Turnos";
            this.evranoTextEditNumero_Rebarbacao_Turnos.ReadOnly = false;
            this.evranoTextEditNumero_Rebarbacao_Turnos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Rebarbacao_Turnos.TabIndex = 2;
            this.evranoTextEditNumero_Rebarbacao_Turnos.Valor = 1M;
            // 
            // groupControl8
            // 
            this.groupControl8.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl8.AppearanceCaption.Options.UseFont = true;
            this.groupControl8.Controls.Add(this.evranoTextEditNumero_Forno_Unidades_Produzidas);
            this.groupControl8.Controls.Add(this.evranoTextEditNumero_Forno_Capacidade);
            this.groupControl8.Controls.Add(this.labelControl42);
            this.groupControl8.Controls.Add(this.labelControl41);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl8.Location = new System.Drawing.Point(0, 100);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(548, 55);
            this.groupControl8.TabIndex = 0;
            this.groupControl8.Text = "Forno de Fusão";
            // 
            // evranoTextEditNumero_Forno_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Location = new System.Drawing.Point(410, 24);
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Name = "evranoTextEditNumero_Forno_Unidades_Produzidas";
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Forno_Unidades_Produzidas.Valor = 0M;
            // 
            // evranoTextEditNumero_Forno_Capacidade
            // 
            this.evranoTextEditNumero_Forno_Capacidade.Location = new System.Drawing.Point(150, 24);
            this.evranoTextEditNumero_Forno_Capacidade.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Forno_Capacidade.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Forno_Capacidade.Name = "evranoTextEditNumero_Forno_Capacidade";
            this.evranoTextEditNumero_Forno_Capacidade.ReadOnly = false;
            this.evranoTextEditNumero_Forno_Capacidade.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Forno_Capacidade.TabIndex = 2;
            this.evranoTextEditNumero_Forno_Capacidade.Valor = 3000M;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(267, 28);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(103, 13);
            this.labelControl42.TabIndex = 1;
            this.labelControl42.Text = "Unidades Produzidas:";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(7, 28);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(135, 13);
            this.labelControl41.TabIndex = 1;
            this.labelControl41.Text = "Capacidade Fusão (KG)/Dia:";
            // 
            // groupControl7
            // 
            this.groupControl7.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl7.AppearanceCaption.Options.UseFont = true;
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Hora_Maquina);
            this.groupControl7.Controls.Add(this.labelControl40);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Qtde_Equiptos);
            this.groupControl7.Controls.Add(this.labelControl39);
            this.groupControl7.Controls.Add(this.labelControl36);
            this.groupControl7.Controls.Add(this.labelControl21);
            this.groupControl7.Controls.Add(this.labelControl37);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Unidades_Produzidas);
            this.groupControl7.Controls.Add(this.labelControl38);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Hora_Maquina_Min);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Tempo_Total);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_Injecao_Turnos);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl7.Location = new System.Drawing.Point(0, 0);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(548, 100);
            this.groupControl7.TabIndex = 0;
            this.groupControl7.Text = "Injeção de Cera";
            // 
            // evranoTextEditNumero_Injecao_Hora_Maquina
            // 
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Location = new System.Drawing.Point(410, 25);
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Name = "evranoTextEditNumero_Injecao_Hora_Maquina";
            this.evranoTextEditNumero_Injecao_Hora_Maquina.ReadOnly = true;
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Hora_Maquina.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Hora_Maquina.Valor = 0M;
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(267, 29);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(70, 13);
            this.labelControl40.TabIndex = 1;
            this.labelControl40.Text = "Hora Máquina:";
            // 
            // evranoTextEditNumero_Injecao_Qtde_Equiptos
            // 
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Location = new System.Drawing.Point(150, 25);
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Name = "evranoTextEditNumero_Injecao_Qtde_Equiptos";
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.ReadOnly = false;
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Valor = 2M;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(267, 54);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(118, 13);
            this.labelControl39.TabIndex = 1;
            this.labelControl39.Text = "Hora Máquina (Minutos):";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(7, 29);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(98, 13);
            this.labelControl36.TabIndex = 1;
            this.labelControl36.Text = "Qtde Equipamentos:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(267, 77);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(103, 13);
            this.labelControl21.TabIndex = 1;
            this.labelControl21.Text = "Unidades Produzidas:";
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(7, 54);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(37, 13);
            this.labelControl37.TabIndex = 1;
            this.labelControl37.Text = "Turnos:";
            // 
            // evranoTextEditNumero_Injecao_Unidades_Produzidas
            // 
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Location = new System.Drawing.Point(410, 73);
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Name = "evranoTextEditNumero_Injecao_Unidades_Produzidas";
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.ReadOnly = true;
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Unidades_Produzidas.Valor = 0M;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(7, 77);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(131, 13);
            this.labelControl38.TabIndex = 1;
            this.labelControl38.Text = "Tempo Total /PC (Minutos):";
            // 
            // evranoTextEditNumero_Injecao_Hora_Maquina_Min
            // 
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Location = new System.Drawing.Point(410, 49);
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Name = "evranoTextEditNumero_Injecao_Hora_Maquina_Min";
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.ReadOnly = true;
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Hora_Maquina_Min.Valor = 0M;
            // 
            // evranoTextEditNumero_Injecao_Tempo_Total
            // 
            this.evranoTextEditNumero_Injecao_Tempo_Total.Location = new System.Drawing.Point(150, 73);
            this.evranoTextEditNumero_Injecao_Tempo_Total.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Tempo_Total.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Tempo_Total.Name = "evranoTextEditNumero_Injecao_Tempo_Total";
            this.evranoTextEditNumero_Injecao_Tempo_Total.ReadOnly = false;
            this.evranoTextEditNumero_Injecao_Tempo_Total.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Tempo_Total.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Tempo_Total.Valor = 0M;
            // 
            // evranoTextEditNumero_Injecao_Turnos
            // 
            this.evranoTextEditNumero_Injecao_Turnos.Location = new System.Drawing.Point(150, 49);
            this.evranoTextEditNumero_Injecao_Turnos.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Injecao_Turnos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Injecao_Turnos.Name = "evranoTextEditNumero_Injecao_Turnos";
            this.evranoTextEditNumero_Injecao_Turnos.ReadOnly = false;
            this.evranoTextEditNumero_Injecao_Turnos.Size = new System.Drawing.Size(107, 20);
            this.evranoTextEditNumero_Injecao_Turnos.TabIndex = 2;
            this.evranoTextEditNumero_Injecao_Turnos.Valor = 2M;
            // 
            // groupControl6
            // 
            this.groupControl6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl6.AppearanceCaption.Options.UseFont = true;
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Rendimento_Previsto);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Rendimento_Medio_Periodo);
            this.groupControl6.Controls.Add(this.labelControl27);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Total_Produzido_Simulado);
            this.groupControl6.Controls.Add(this.labelControl17);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Ligas_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Ligas_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Tratamento_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Tratamento_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Simulado);
            this.groupControl6.Controls.Add(this.labelControl23);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Periodo);
            this.groupControl6.Controls.Add(this.labelControl22);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Periodo);
            this.groupControl6.Controls.Add(this.labelControl24);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Total_Produzido_Periodo);
            this.groupControl6.Controls.Add(this.labelControl30);
            this.groupControl6.Controls.Add(this.labelControl34);
            this.groupControl6.Controls.Add(this.labelControl25);
            this.groupControl6.Controls.Add(this.labelControl33);
            this.groupControl6.Controls.Add(this.labelControl29);
            this.groupControl6.Controls.Add(this.labelControl20);
            this.groupControl6.Controls.Add(this.labelControl31);
            this.groupControl6.Controls.Add(this.labelControl32);
            this.groupControl6.Controls.Add(this.labelControl28);
            this.groupControl6.Controls.Add(this.labelControl19);
            this.groupControl6.Controls.Add(this.labelControl18);
            this.groupControl6.Location = new System.Drawing.Point(3, 4);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(421, 376);
            this.groupControl6.TabIndex = 10;
            this.groupControl6.Text = "Ajuste de Despesas Variáveis";
            // 
            // evranoTextEditNumero_Rendimento_Previsto
            // 
            this.evranoTextEditNumero_Rendimento_Previsto.Location = new System.Drawing.Point(287, 252);
            this.evranoTextEditNumero_Rendimento_Previsto.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rendimento_Previsto.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Previsto.Name = "evranoTextEditNumero_Rendimento_Previsto";
            this.evranoTextEditNumero_Rendimento_Previsto.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Previsto.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Rendimento_Previsto.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Previsto.Valor = 0M;
            // 
            // evranoTextEditNumero_Rendimento_Medio_Periodo
            // 
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Location = new System.Drawing.Point(179, 252);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Name = "evranoTextEditNumero_Rendimento_Medio_Periodo";
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor = 0M;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(14, 256);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(75, 13);
            this.labelControl27.TabIndex = 12;
            this.labelControl27.Text = "% Rendimento:";
            // 
            // evranoTextEditNumero_Total_Produzido_Simulado
            // 
            this.evranoTextEditNumero_Total_Produzido_Simulado.Location = new System.Drawing.Point(287, 48);
            this.evranoTextEditNumero_Total_Produzido_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Total_Produzido_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Total_Produzido_Simulado.Name = "evranoTextEditNumero_Total_Produzido_Simulado";
            this.evranoTextEditNumero_Total_Produzido_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Total_Produzido_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Total_Produzido_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Total_Produzido_Simulado.Valor = 0M;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(396, 51);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(12, 13);
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "Kg";
            // 
            // evranoTextEditNumero_Custo_Total_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Location = new System.Drawing.Point(287, 346);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Name = "evranoTextEditNumero_Custo_Total_Simulado_Rendimento";
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor = 0M;
            // 
            // evranoTextEditNumero_Custo_Total_Simulado
            // 
            this.evranoTextEditNumero_Custo_Total_Simulado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Simulado.Location = new System.Drawing.Point(287, 209);
            this.evranoTextEditNumero_Custo_Total_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Total_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Simulado.Name = "evranoTextEditNumero_Custo_Total_Simulado";
            this.evranoTextEditNumero_Custo_Total_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Simulado.Valor = 0M;
            // 
            // evranoTextEditNumero_Custo_Ligas_Periodo
            // 
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Location = new System.Drawing.Point(179, 72);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Name = "evranoTextEditNumero_Custo_Ligas_Periodo";
            this.evranoTextEditNumero_Custo_Ligas_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Valor = 0M;
            // 
            // evranoTextEditNumero_Custo_Ligas_Simulado
            // 
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Location = new System.Drawing.Point(287, 72);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Name = "evranoTextEditNumero_Custo_Ligas_Simulado";
            this.evranoTextEditNumero_Custo_Ligas_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Valor = 0M;
            // 
            // evranoTextEditNumero_Gas_Tratamento_Simulado
            // 
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Location = new System.Drawing.Point(287, 185);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Name = "evranoTextEditNumero_Gas_Tratamento_Simulado";
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = 0M;
            // 
            // evranoTextEditNumero_Materia_Prima_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Location = new System.Drawing.Point(287, 299);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Name = "evranoTextEditNumero_Materia_Prima_Simulado_Rendimento";
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor = 0M;
            // 
            // evranoTextEditNumero_Materia_Prima_Simulado
            // 
            this.evranoTextEditNumero_Materia_Prima_Simulado.Location = new System.Drawing.Point(287, 137);
            this.evranoTextEditNumero_Materia_Prima_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Materia_Prima_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Simulado.Name = "evranoTextEditNumero_Materia_Prima_Simulado";
            this.evranoTextEditNumero_Materia_Prima_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Simulado.Valor = 0M;
            // 
            // evranoTextEditNumero_Custo_Total_Periodo
            // 
            this.evranoTextEditNumero_Custo_Total_Periodo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Periodo.Location = new System.Drawing.Point(179, 210);
            this.evranoTextEditNumero_Custo_Total_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Total_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Periodo.Name = "evranoTextEditNumero_Custo_Total_Periodo";
            this.evranoTextEditNumero_Custo_Total_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Periodo.Valor = 0M;
            // 
            // evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Location = new System.Drawing.Point(287, 322);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Name = "evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor = 0M;
            // 
            // evranoTextEditNumero_Gas_Tratamento_Periodo
            // 
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Location = new System.Drawing.Point(179, 184);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Name = "evranoTextEditNumero_Gas_Tratamento_Periodo";
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Valor = 0M;
            // 
            // evranoTextEditNumero_Gas_Rendimento_Simulado
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Location = new System.Drawing.Point(287, 160);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Name = "evranoTextEditNumero_Gas_Rendimento_Simulado";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = 0M;
            // 
            // evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Location = new System.Drawing.Point(287, 275);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Name = "evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor = 0M;
            // 
            // evranoTextEditNumero_Materia_Prima_Periodo
            // 
            this.evranoTextEditNumero_Materia_Prima_Periodo.Location = new System.Drawing.Point(179, 136);
            this.evranoTextEditNumero_Materia_Prima_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Materia_Prima_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Periodo.Name = "evranoTextEditNumero_Materia_Prima_Periodo";
            this.evranoTextEditNumero_Materia_Prima_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Valor = 0M;
            // 
            // evranoTextEditNumero_Energia_Eletrica_Simulado
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Location = new System.Drawing.Point(287, 112);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Name = "evranoTextEditNumero_Energia_Eletrica_Simulado";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = 0M;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(287, 30);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(96, 13);
            this.labelControl23.TabIndex = 1;
            this.labelControl23.Text = "Simulado/Calculado:";
            // 
            // evranoTextEditNumero_Gas_Rendimento_Periodo
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Location = new System.Drawing.Point(179, 160);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Name = "evranoTextEditNumero_Gas_Rendimento_Periodo";
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Valor = 0M;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(179, 30);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(56, 13);
            this.labelControl22.TabIndex = 1;
            this.labelControl22.Text = "No Período:";
            // 
            // evranoTextEditNumero_Energia_Eletrica_Periodo
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Location = new System.Drawing.Point(179, 112);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Name = "evranoTextEditNumero_Energia_Eletrica_Periodo";
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Valor = 0M;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(14, 212);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(59, 13);
            this.labelControl24.TabIndex = 1;
            this.labelControl24.Text = "Custo Total:";
            // 
            // evranoTextEditNumero_Total_Produzido_Periodo
            // 
            this.evranoTextEditNumero_Total_Produzido_Periodo.Location = new System.Drawing.Point(179, 48);
            this.evranoTextEditNumero_Total_Produzido_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Total_Produzido_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Total_Produzido_Periodo.Name = "evranoTextEditNumero_Total_Produzido_Periodo";
            this.evranoTextEditNumero_Total_Produzido_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Total_Produzido_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Total_Produzido_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Total_Produzido_Periodo.Valor = 0M;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(14, 185);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(89, 13);
            this.labelControl30.TabIndex = 1;
            this.labelControl30.Text = "Gás Trat. Termico:";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(14, 323);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(123, 13);
            this.labelControl34.TabIndex = 1;
            this.labelControl34.Text = "Gás Rendimento Variável:";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(14, 75);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(70, 13);
            this.labelControl25.TabIndex = 1;
            this.labelControl25.Text = "Ligas/Material:";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(14, 300);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(111, 13);
            this.labelControl33.TabIndex = 1;
            this.labelControl33.Text = "Matéria-Prima Variável:";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(14, 160);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(123, 13);
            this.labelControl29.TabIndex = 1;
            this.labelControl29.Text = "Gás Rendimento Variável:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 137);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(111, 13);
            this.labelControl20.TabIndex = 1;
            this.labelControl20.Text = "Matéria-Prima Variável:";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(179, 234);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(220, 13);
            this.labelControl31.TabIndex = 1;
            this.labelControl31.Text = "Correção pelo Rendimento Período x Simulado";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(14, 278);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(119, 13);
            this.labelControl32.TabIndex = 1;
            this.labelControl32.Text = "Energia Elétrica Variável:";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(179, 94);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(215, 13);
            this.labelControl28.TabIndex = 1;
            this.labelControl28.Text = "Correção pela Tonelagem Período x Simulado";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(14, 112);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(119, 13);
            this.labelControl19.TabIndex = 1;
            this.labelControl19.Text = "Energia Elétrica Variável:";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(14, 51);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(106, 13);
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "Tonelagem Produzida:";
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.Controls.Add(this.textEdit_Gargalo);
            this.groupControl5.Controls.Add(this.evranoTextEditNumero_Capacidade_Producao_Mes);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.evranoTextEditNumero_Custo_Unitario);
            this.groupControl5.Controls.Add(this.labelControl9);
            this.groupControl5.Controls.Add(this.labelControl26);
            this.groupControl5.Controls.Add(this.labelControl10);
            this.groupControl5.Location = new System.Drawing.Point(3, 386);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(421, 141);
            this.groupControl5.TabIndex = 9;
            this.groupControl5.Text = "Resultado da Simulação";
            // 
            // textEdit_Gargalo
            // 
            this.textEdit_Gargalo.Location = new System.Drawing.Point(172, 81);
            this.textEdit_Gargalo.MenuManager = this.ribbon_Principal;
            this.textEdit_Gargalo.Name = "textEdit_Gargalo";
            this.textEdit_Gargalo.Properties.ReadOnly = true;
            this.textEdit_Gargalo.Size = new System.Drawing.Size(219, 20);
            this.textEdit_Gargalo.TabIndex = 3;
            // 
            // evranoTextEditNumero_Capacidade_Producao_Mes
            // 
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Location = new System.Drawing.Point(172, 32);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Name = "evranoTextEditNumero_Capacidade_Producao_Mes";
            this.evranoTextEditNumero_Capacidade_Producao_Mes.ReadOnly = false;
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.TabIndex = 2;
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Valor = 0M;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(282, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(44, 13);
            this.labelControl13.TabIndex = 1;
            this.labelControl13.Text = "Unidades";
            // 
            // evranoTextEditNumero_Custo_Unitario
            // 
            this.evranoTextEditNumero_Custo_Unitario.Location = new System.Drawing.Point(172, 56);
            this.evranoTextEditNumero_Custo_Unitario.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Unitario.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Unitario.Name = "evranoTextEditNumero_Custo_Unitario";
            this.evranoTextEditNumero_Custo_Unitario.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Unitario.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Unitario.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Unitario.Valor = 0M;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 84);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(89, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Recurso Limitador:";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(11, 60);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(72, 13);
            this.labelControl26.TabIndex = 1;
            this.labelControl26.Text = "Custo Unitário:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(11, 35);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(146, 13);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "Capacidade de Produção/Mês:";
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.Controls.Add(this.comboBoxEdit_Material);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Peso_Liquido_Unit);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Custo_Kg_Metal);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Location = new System.Drawing.Point(430, 64);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(564, 121);
            this.groupControl4.TabIndex = 8;
            this.groupControl4.Text = "Material Produzido";
            // 
            // comboBoxEdit_Material
            // 
            this.comboBoxEdit_Material.Location = new System.Drawing.Point(130, 90);
            this.comboBoxEdit_Material.MenuManager = this.ribbon_Principal;
            this.comboBoxEdit_Material.Name = "comboBoxEdit_Material";
            this.comboBoxEdit_Material.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Material.Size = new System.Drawing.Size(128, 20);
            this.comboBoxEdit_Material.TabIndex = 7;
            // 
            // evranoTextEditNumero_Peso_Liquido_Unit
            // 
            this.evranoTextEditNumero_Peso_Liquido_Unit.Location = new System.Drawing.Point(9, 90);
            this.evranoTextEditNumero_Peso_Liquido_Unit.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Peso_Liquido_Unit.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Peso_Liquido_Unit.Name = "evranoTextEditNumero_Peso_Liquido_Unit";
            this.evranoTextEditNumero_Peso_Liquido_Unit.ReadOnly = false;
            this.evranoTextEditNumero_Peso_Liquido_Unit.Size = new System.Drawing.Size(116, 20);
            this.evranoTextEditNumero_Peso_Liquido_Unit.TabIndex = 2;
            this.evranoTextEditNumero_Peso_Liquido_Unit.Valor = 0M;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(262, 75);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(77, 13);
            this.labelControl16.TabIndex = 1;
            this.labelControl16.Text = "Custo Kg/Metal:";
            // 
            // evranoTextEditNumero_Custo_Kg_Metal
            // 
            this.evranoTextEditNumero_Custo_Kg_Metal.Location = new System.Drawing.Point(263, 90);
            this.evranoTextEditNumero_Custo_Kg_Metal.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Custo_Kg_Metal.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Kg_Metal.Name = "evranoTextEditNumero_Custo_Kg_Metal";
            this.evranoTextEditNumero_Custo_Kg_Metal.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Kg_Metal.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Kg_Metal.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Kg_Metal.Valor = 0M;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(9, 72);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(103, 13);
            this.labelControl15.TabIndex = 1;
            this.labelControl15.Text = "Peso Líquido Unitário:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(130, 72);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(42, 13);
            this.labelControl14.TabIndex = 1;
            this.labelControl14.Text = "Material:";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Complemento_WHERE = "prod_type = \'2\'";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(8, 40);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(548, 24);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 6;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Tag = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(76, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Item Fabricado:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Dias_Uteis);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Tempo_Turno);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Percentual_Produtivo);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Location = new System.Drawing.Point(430, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(564, 54);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Recursos";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(13, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(106, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Tempo Turno (Horas):";
            // 
            // evranoTextEditNumero_Dias_Uteis
            // 
            this.evranoTextEditNumero_Dias_Uteis.Location = new System.Drawing.Point(262, 28);
            this.evranoTextEditNumero_Dias_Uteis.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Dias_Uteis.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Dias_Uteis.Name = "evranoTextEditNumero_Dias_Uteis";
            this.evranoTextEditNumero_Dias_Uteis.ReadOnly = false;
            this.evranoTextEditNumero_Dias_Uteis.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_Dias_Uteis.TabIndex = 2;
            this.evranoTextEditNumero_Dias_Uteis.Valor = 20M;
            // 
            // evranoTextEditNumero_Tempo_Turno
            // 
            this.evranoTextEditNumero_Tempo_Turno.Location = new System.Drawing.Point(130, 28);
            this.evranoTextEditNumero_Tempo_Turno.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Tempo_Turno.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tempo_Turno.Name = "evranoTextEditNumero_Tempo_Turno";
            this.evranoTextEditNumero_Tempo_Turno.ReadOnly = false;
            this.evranoTextEditNumero_Tempo_Turno.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_Tempo_Turno.TabIndex = 2;
            this.evranoTextEditNumero_Tempo_Turno.Valor = 8.8M;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(206, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(51, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Dias Úteis:";
            // 
            // evranoTextEditNumero_Percentual_Produtivo
            // 
            this.evranoTextEditNumero_Percentual_Produtivo.Location = new System.Drawing.Point(449, 28);
            this.evranoTextEditNumero_Percentual_Produtivo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Percentual_Produtivo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Percentual_Produtivo.Name = "evranoTextEditNumero_Percentual_Produtivo";
            this.evranoTextEditNumero_Percentual_Produtivo.ReadOnly = false;
            this.evranoTextEditNumero_Percentual_Produtivo.Size = new System.Drawing.Size(69, 20);
            this.evranoTextEditNumero_Percentual_Produtivo.TabIndex = 4;
            this.evranoTextEditNumero_Percentual_Produtivo.Valor = 75M;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(340, 32);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(104, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Percentual Produtivo:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1004, 20);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(1000, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Rateio por Produção do Período";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Apontamentos);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(998, 530);
            this.xtraTabPage1.Text = "Consultar Apontamentos";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupControl14);
            this.panelControl2.Controls.Add(this.simpleButton_Apontamento_Atualizar_Grid);
            this.panelControl2.Controls.Add(this.groupControl13);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(998, 82);
            this.panelControl2.TabIndex = 0;
            // 
            // gridControl_Apontamentos
            // 
            this.gridControl_Apontamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Apontamentos.Location = new System.Drawing.Point(0, 82);
            this.gridControl_Apontamentos.MainView = this.gridView_Apontamento;
            this.gridControl_Apontamentos.MenuManager = this.ribbon_Principal;
            this.gridControl_Apontamentos.Name = "gridControl_Apontamentos";
            this.gridControl_Apontamentos.Size = new System.Drawing.Size(998, 448);
            this.gridControl_Apontamentos.TabIndex = 1;
            this.gridControl_Apontamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Apontamento});
            // 
            // gridView_Apontamento
            // 
            this.gridView_Apontamento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35});
            this.gridView_Apontamento.GridControl = this.gridControl_Apontamentos;
            this.gridView_Apontamento.Name = "gridView_Apontamento";
            this.gridView_Apontamento.OptionsBehavior.Editable = false;
            this.gridView_Apontamento.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Apontamento.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Apontamento.OptionsView.ShowFooter = true;
            this.gridView_Apontamento.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl13
            // 
            this.groupControl13.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Apontamento);
            this.groupControl13.Location = new System.Drawing.Point(221, 5);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(664, 54);
            this.groupControl13.TabIndex = 0;
            this.groupControl13.Text = "Produto";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Apontamento
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Complemento_WHERE = "prod_type = \'2\'";
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Location = new System.Drawing.Point(5, 23);
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Name = "uscFiltro_Produto_Persistencia_Simples_Apontamento";
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Size = new System.Drawing.Size(654, 24);
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.TabIndex = 7;
            this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Tag = "";
            // 
            // groupControl14
            // 
            this.groupControl14.Controls.Add(this.evranoPeriodo_Apontamento);
            this.groupControl14.Location = new System.Drawing.Point(5, 5);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(213, 72);
            this.groupControl14.TabIndex = 1;
            this.groupControl14.Text = "Período";
            // 
            // evranoPeriodo_Apontamento
            // 
            this.evranoPeriodo_Apontamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoPeriodo_Apontamento.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Apontamento.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Apontamento.CALTARIX_Data_Preenchida = true;
            this.evranoPeriodo_Apontamento.CALTARIX_Exibir_Atalho = true;
            this.evranoPeriodo_Apontamento.CALTARIX_Exibir_CheckEdit = true;
            this.evranoPeriodo_Apontamento.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Apontamento.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Apontamento.Location = new System.Drawing.Point(4, 23);
            this.evranoPeriodo_Apontamento.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Apontamento.Name = "evranoPeriodo_Apontamento";
            this.evranoPeriodo_Apontamento.Size = new System.Drawing.Size(205, 43);
            this.evranoPeriodo_Apontamento.TabIndex = 0;
            // 
            // simpleButton_Apontamento_Atualizar_Grid
            // 
            this.simpleButton_Apontamento_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Apontamento_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Apontamento_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Apontamento_Atualizar_Grid.Location = new System.Drawing.Point(891, 5);
            this.simpleButton_Apontamento_Atualizar_Grid.Name = "simpleButton_Apontamento_Atualizar_Grid";
            this.simpleButton_Apontamento_Atualizar_Grid.Size = new System.Drawing.Size(102, 47);
            this.simpleButton_Apontamento_Atualizar_Grid.TabIndex = 7;
            this.simpleButton_Apontamento_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "OP";
            this.gridColumn22.FieldName = "pror_docu_numb";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 0;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Emissão";
            this.gridColumn23.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn23.FieldName = "pror_regi_date";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 1;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Produto";
            this.gridColumn24.FieldName = "prod_desc";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 2;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Programado";
            this.gridColumn25.FieldName = "prom_qty";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 3;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Sequência";
            this.gridColumn26.FieldName = "prom_qty_sequencia";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 4;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Data Apontamento";
            this.gridColumn27.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn27.FieldName = "prmd_apon_date";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 5;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Operador";
            this.gridColumn28.FieldName = "Operador";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 6;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Atividade";
            this.gridColumn29.FieldName = "Atividade";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 7;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Oper";
            this.gridColumn30.FieldName = "prmd_oper_code";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 8;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Equipamento";
            this.gridColumn31.FieldName = "Equipamento";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 9;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Tempo Padrão Unit";
            this.gridColumn32.FieldName = "prmd_tempo_producao_padrao";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 10;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "Tempo Produção";
            this.gridColumn33.FieldName = "Tempo_Producao";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 11;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "Tempo Setup";
            this.gridColumn34.FieldName = "prmd_tempo_setup";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 12;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Quantidade";
            this.gridColumn35.FieldName = "prmd_qtde";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 13;
            // 
            // frmCusto_Fundicao_Rateio_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 854);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmCusto_Fundicao_Rateio_V2";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Fundição - Cálculo de Custo da Produção por Rateio";
            this.Load += new System.EventHandler(this.frmCusto_Fundicao_Rateio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rateio)).EndInit();
            this.panelControl_Rateio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rateio)).EndInit();
            this.xtraTabControl_Rateio.ResumeLayout(false);
            this.xtraTabPage_Producao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
            this.xtraTabPage_Simulacao.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            this.groupControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            this.groupControl12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).EndInit();
            this.groupControl11.ResumeLayout(false);
            this.groupControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Gargalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Apontamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Apontamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl13)).EndInit();
            this.groupControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl14)).EndInit();
            this.groupControl14.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
