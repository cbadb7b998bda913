/*
 * Windows Forms ribbon screen that gathers monthly production parameters for several process
 * stages, derives how many units each stage can produce, and lists apontamento records read from
 * the database. The Load handler attaches every event handler and then calls
 * Inicializar_Componentes. Focus leaving an input editor, or the product filter loading or
 * unloading, reruns Calcular_Producao. Each Calcular_Capacidade_* method reads
 * CALTARIXTextEditNumero values, writes its intermediate and final figures back into other editors
 * on the form, and returns the final units figure. The editors' Valor properties are the only
 * state these calculations share. Picking a material copies its per-kg cost from the dtMateriais
 * dictionary into an editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Consultas.Filtros;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace BriveVan._Especifico.AZ
{
	public partial class frmCusto_Fundicao_Rateio_V2 : RibbonForm
	{
		/// <summary>
		/// Designer-created controls: docking panel, expense and product grids, tab pages, date
		/// editors, filters and labels. InitializeComponent creates and lays them out; the handlers
		/// in this class read and write several of them directly.
		/// </summary>
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;

		private DevExpress.XtraBars.Docking.DockManager dockManager1;

		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		private DevExpress.XtraGrid.GridControl gridControl_Despesas;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Despesas;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		private DevExpress.XtraEditors.PanelControl panelControl_Rateio;

		private DevExpress.XtraEditors.LabelControl labelControl_Rateio;

		private DevExpress.XtraGrid.GridControl gridControl_Produtos;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;

		private DevExpress.XtraEditors.PanelControl panelControl1;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private DevExpress.XtraEditors.DateEdit dateEdit_Periodo_Inicial;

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

		private SimpleButton simpleButton_Atualizar_Grid;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

		private DevExpress.XtraBars.BarButtonItem barButtonItem_Ratear;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

		private DevExpress.XtraEditors.DateEdit dateEdit_Periodo_Final;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

		private DevExpress.XtraEditors.GroupControl groupControl2;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

		private DevExpress.XtraTab.XtraTabControl xtraTabControl_Rateio;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage_Producao;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage_Simulacao;

		private DevExpress.XtraEditors.LabelControl labelControl6;

		private DevExpress.XtraEditors.LabelControl labelControl5;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;

		private DevExpress.XtraEditors.LabelControl labelControl8;

		private DevExpress.XtraEditors.GroupControl groupControl4;

		private DevExpress.XtraEditors.GroupControl groupControl3;

		private DevExpress.XtraEditors.GroupControl groupControl5;

		private DevExpress.XtraEditors.LabelControl labelControl10;

		private DevExpress.XtraEditors.LabelControl labelControl13;

		private ComboBoxEdit comboBoxEdit_Material;

		private DevExpress.XtraEditors.LabelControl labelControl16;

		private DevExpress.XtraEditors.LabelControl labelControl15;

		private DevExpress.XtraEditors.LabelControl labelControl14;

		private DevExpress.XtraEditors.LabelControl labelControl17;

		private DevExpress.XtraEditors.GroupControl groupControl6;

		private DevExpress.XtraEditors.LabelControl labelControl18;

		private DevExpress.XtraEditors.LabelControl labelControl19;

		private DevExpress.XtraEditors.LabelControl labelControl20;

		private DevExpress.XtraEditors.LabelControl labelControl23;

		private DevExpress.XtraEditors.LabelControl labelControl22;

		private DevExpress.XtraEditors.LabelControl labelControl24;

		private DevExpress.XtraEditors.LabelControl labelControl25;

		private DevExpress.XtraEditors.LabelControl labelControl26;

		private DevExpress.XtraEditors.LabelControl labelControl27;

		private DevExpress.XtraEditors.LabelControl labelControl30;

		private DevExpress.XtraEditors.LabelControl labelControl29;

		private DevExpress.XtraEditors.LabelControl labelControl31;

		private DevExpress.XtraEditors.LabelControl labelControl28;

		private DevExpress.XtraEditors.LabelControl labelControl34;

		private DevExpress.XtraEditors.LabelControl labelControl33;

		private DevExpress.XtraEditors.LabelControl labelControl32;

		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

		private DevExpress.XtraEditors.GroupControl groupControl9;

		private DevExpress.XtraEditors.GroupControl groupControl8;

		private DevExpress.XtraEditors.LabelControl labelControl42;

		private DevExpress.XtraEditors.LabelControl labelControl41;

		private DevExpress.XtraEditors.GroupControl groupControl11;

		private DevExpress.XtraEditors.LabelControl labelControl48;

		private DevExpress.XtraEditors.LabelControl labelControl49;

		private DevExpress.XtraEditors.LabelControl labelControl50;

		private DevExpress.XtraEditors.LabelControl labelControl55;

		private DevExpress.XtraEditors.LabelControl labelControl51;

		private DevExpress.XtraEditors.LabelControl labelControl52;

		private DevExpress.XtraEditors.LabelControl labelControl54;

		private DevExpress.XtraEditors.LabelControl labelControl53;

		private DevExpress.XtraEditors.GroupControl groupControl12;

		private DevExpress.XtraEditors.LabelControl labelControl56;

		private DevExpress.XtraEditors.LabelControl labelControl57;

		private DevExpress.XtraEditors.LabelControl labelControl58;

		private DevExpress.XtraEditors.LabelControl labelControl59;

		private DevExpress.XtraEditors.LabelControl labelControl60;

		private DevExpress.XtraEditors.LabelControl labelControl61;

		private DevExpress.XtraEditors.GroupControl groupControl10;

		private DevExpress.XtraEditors.LabelControl labelControl35;

		private DevExpress.XtraEditors.LabelControl labelControl43;

		private DevExpress.XtraEditors.LabelControl labelControl44;

		private DevExpress.XtraEditors.LabelControl labelControl45;

		private DevExpress.XtraEditors.LabelControl labelControl46;

		private DevExpress.XtraEditors.LabelControl labelControl47;

		private DevExpress.XtraEditors.GroupControl groupControl7;

		private DevExpress.XtraEditors.LabelControl labelControl40;

		private DevExpress.XtraEditors.LabelControl labelControl39;

		private DevExpress.XtraEditors.LabelControl labelControl36;

		private DevExpress.XtraEditors.LabelControl labelControl21;

		private DevExpress.XtraEditors.LabelControl labelControl37;

		private DevExpress.XtraEditors.LabelControl labelControl38;

		private DevExpress.XtraEditors.LabelControl labelControl64;

		private DevExpress.XtraEditors.LabelControl labelControl62;

		private DevExpress.XtraEditors.LabelControl labelControl63;

		private TextEdit textEdit_Gargalo;

		private DevExpress.XtraEditors.LabelControl labelControl9;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

		private DevExpress.XtraGrid.GridControl gridControl_Apontamentos;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Apontamento;

		private DevExpress.XtraEditors.PanelControl panelControl2;

		private DevExpress.XtraEditors.GroupControl groupControl14;

		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Apontamento;

		private SimpleButton simpleButton_Apontamento_Atualizar_Grid;

		private DevExpress.XtraEditors.GroupControl groupControl13;

		private uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Apontamento;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;

		/// <summary>
		/// Numeric editors exposing a decimal Valor. The calculation methods use some as inputs and
		/// overwrite others with derived figures, so one editor can be both shown and calculated,
		/// such as Revestimento_Tempo_Peca.
		/// </summary>
		private CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Teorico;

		private CALTARIXTextEditNumero evranoTextEditNumero_Percentual_Produtivo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Capacidade_Producao_Mes;

		private CALTARIXTextEditNumero evranoTextEditNumero_Peso_Liquido_Unit;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Kg_Metal;

		private CALTARIXTextEditNumero evranoTextEditNumero_Total_Produzido_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Total_Produzido_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Ligas_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Ligas_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Unitario;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Medio_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Simulado_Rendimento;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Previsto;

		private CALTARIXTextEditNumero evranoTextEditNumero_Gas_Tratamento_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Gas_Tratamento_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Simulado;

		private CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Periodo;

		private CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Simulado_Rendimento;

		private CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento;

		private CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento;

		private CALTARIXTextEditNumero evranoTextEditNumero_Forno_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Forno_Capacidade;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Tempo_Peca;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Funcionarios;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Qtde_Banhos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Hora_Recurso;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Tempo_Banho;

		private CALTARIXTextEditNumero evranoTextEditNumero_Revestimento_Turnos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Hora;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Qtde_Equipamentos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Hora_Minutos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Tempo_Peca;

		private CALTARIXTextEditNumero evranoTextEditNumero_Desceragem_Turnos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Hora;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Funcionarios;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Hora_Minutos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Peca;

		private CALTARIXTextEditNumero evranoTextEditNumero_Rebarbacao_Turnos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Hora_Maquina;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Qtde_Equiptos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Hora_Maquina_Min;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Tempo_Total;

		private CALTARIXTextEditNumero evranoTextEditNumero_Injecao_Turnos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Tratamento_Unidades_Produzidas;

		private CALTARIXTextEditNumero evranoTextEditNumero_Tratamento_Capacidade;

		private CALTARIXTextEditNumero evranoTextEditNumero_Tratamento_Turnos;

		private CALTARIXTextEditNumero evranoTextEditNumero_Dias_Uteis;

		private CALTARIXTextEditNumero evranoTextEditNumero_Tempo_Turno;

		/// <summary>
		/// Fixed integer identifiers, used only as the values given here.
		/// </summary>
		private const int myID_Energia_Eletrica = 7;

		private const int myID_Custo_Materias_Primas = 4;

		private const int myID_Custo_Ligas = 3;

		private const int myID_Gas_Rendimento = 15;

		private const int myID_Gas_Tratamento_Termico = 16;

		private IContainer components = null;

		private RibbonControl ribbon_Principal;

		private RibbonPage ribbonPage1;

		private RibbonPageGroup ribbonPageGroup1;

		private RibbonStatusBar ribbonStatusBar;

		private bool myCarregando = false;

		/// <summary>
		/// Starts empty. comboBoxEdit_Material_SelectedIndexChanged looks up a cost in it using the
		/// selected combo item's text as the key, so every selectable item's text must be present
		/// as a key.
		/// </summary>
		private Dictionary<String, Decimal> dtMateriais = new Dictionary<String, Decimal>();

		/// <summary>
		/// Only builds the controls. Handlers are attached later, in Load, so nothing here raises
		/// the recalculation handlers.
		/// </summary>
		public frmCusto_Fundicao_Rateio_V2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Load runs once per form instance, so each handler is attached once and recalculation
		/// never runs twice for one event.
		/// </summary>
		private void frmCusto_Fundicao_Rateio_Load(object sender, EventArgs e)
		{
			// Both period dates share one handler, so changing either end of the range has the
			// same effect.
			this.dateEdit_Periodo_Inicial.DateTimeChanged += new EventHandler(this.dateEdit_Periodo_DateTimeChanged);
			this.dateEdit_Periodo_Final.DateTimeChanged += new EventHandler(this.dateEdit_Periodo_DateTimeChanged);
			this.simpleButton_Atualizar_Grid.Click += new EventHandler(this.simpleButton_Atualizar_Grid_Click);
			this.barButtonItem_Ratear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Ratear_ItemClick);
			this.simpleButton_Apontamento_Atualizar_Grid.Click += new EventHandler(this.simpleButton_Apontamento_Atualizar_Grid_Click);
			this.comboBoxEdit_Material.SelectedIndexChanged += this.comboBoxEdit_Material_SelectedIndexChanged;
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Carregou += this.Controle_Persistencia_Simples_Carregou;
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Descarregar += this.Controle_Persistencia_Simples_Descarregar;
			// These three shared inputs (shift length, working days, productive percentage) feed
			// several stage calculations. They subscribe to the inner Controle_TextEdit's
			// LostFocus, whereas the stage inputs below subscribe to the wrapper control's own
			// LostFocus.
			this.evranoTextEditNumero_Tempo_Turno.Controle_TextEdit.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Dias_Uteis.Controle_TextEdit.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Percentual_Produtivo.Controle_TextEdit.LostFocus += this.Controle_TextEdit_LostFocus;
			// Injeçao
			this.evranoTextEditNumero_Injecao_Qtde_Equiptos.Controle_TextEdit.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Injecao_Turnos.Controle_TextEdit.LostFocus += this.Controle_TextEdit_LostFocus;
			// From here on, the stage-specific inputs are the quantities the matching
			// Calcular_Capacidade_* methods read, so leaving any of them refreshes the derived
			// figures.
			this.evranoTextEditNumero_Injecao_Tempo_Total.LostFocus += this.Controle_TextEdit_LostFocus;
			// Forno de Fusao
			this.evranoTextEditNumero_Forno_Capacidade.LostFocus += this.Controle_TextEdit_LostFocus;
			// Rebarbaçao
			this.evranoTextEditNumero_Rebarbacao_Funcionarios.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Rebarbacao_Turnos.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Rebarbacao_Peca.LostFocus += this.Controle_TextEdit_LostFocus;
			// Revestimento
			this.evranoTextEditNumero_Revestimento_Funcionarios.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Revestimento_Turnos.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Revestimento_Tempo_Banho.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Revestimento_Qtde_Banhos.LostFocus += this.Controle_TextEdit_LostFocus;
			// Desceragem
			this.evranoTextEditNumero_Desceragem_Qtde_Equipamentos.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Desceragem_Turnos.LostFocus += this.Controle_TextEdit_LostFocus;
			this.evranoTextEditNumero_Desceragem_Tempo_Peca.LostFocus += this.Controle_TextEdit_LostFocus;

			//Eventos do grid de despesas
			this.gridView_Despesas.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView_Despesas_ShowingEditor);
			this.gridView_Despesas.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_Despesas_CellValueChanged);
			this.gridView_Despesas.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView_Despesas_ValidatingEditor);

			// Runs after all handlers are attached, so any value changes it makes to these
			// controls reach the handlers above.
			Inicializar_Componentes();
		}

		/// <summary>
		/// Reloads the apontamento grid with a new connection to the logon connection string. It
		/// builds the stored procedure call with the period and optional product parameters, runs
		/// it as a DataSet, binds the first table and closes the connection.
		/// </summary>
		private void simpleButton_Apontamento_Atualizar_Grid_Click(object sender, EventArgs e)
		{
			var Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			var spCarrega_Grid_Apontamento = new Stored_Procedure("sp_EVRANO_frmCusto_Fundicao_Rateio_V2_Atualizar_Grid_Apontamento");
			// The start and end dates come from the evranoPeriodo_Apontamento period component and
			// go to the procedure as DateTime parameters.
			spCarrega_Grid_Apontamento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Apontamento.CALTARIX_Data_Inicial, false);
			spCarrega_Grid_Apontamento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Apontamento.CALTARIX_Data_Final, false);

			// When no product is loaded in the apontamento filter, the procedure receives SQL NULL
			// for @pror_prod_fkey instead of a product key.
			if (uscFiltro_Produto_Persistencia_Simples_Apontamento.Carregado)
				spCarrega_Grid_Apontamento.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, this.uscFiltro_Produto_Persistencia_Simples_Apontamento.Produto.Pkey, false);
			else
				spCarrega_Grid_Apontamento.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, DBNull.Value, false);

			Conexao.Carregar_Stored_Procedure(spCarrega_Grid_Apontamento, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

			// Binds Tables[0], so the procedure must return at least one result set; any further
			// tables are ignored.
			this.gridControl_Apontamentos.DataSource = spCarrega_Grid_Apontamento.Retorno_DataSet.Tables[0];
			
			Conexao.Fechar();
		}
		
		/// <summary>
		/// All three handlers below ignore their event data and just rerun the full production
		/// calculation, so every editor derived from the inputs stays in step after any edit.
		/// </summary>
		void Controle_TextEdit_LostFocus(object sender, EventArgs e)
		{
			Calcular_Producao();
		}

		/// <summary>
		/// Unloading the product in the production filter also triggers recalculation, so figures
		/// that depend on the product are refreshed when it is cleared.
		/// </summary>
		void Controle_Persistencia_Simples_Descarregar(object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_DescarregarEventArgs e)
		{
			Calcular_Producao();
		}

		void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
		{
			Calcular_Producao();
		}

		private void comboBoxEdit_Material_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Uses the selected item's text as the dictionary key. A selection with no matching
			// key throws KeyNotFoundException, and no selection at all leaves SelectedItem null.
			evranoTextEditNumero_Custo_Kg_Metal.Valor = dtMateriais[comboBoxEdit_Material.SelectedItem.ToString()];
		}

		#region --> Métodos de Cálculos Produção <--

		/// <summary>
		/// Machine-hour capacity of the Injecao stage, in units. Example: 2 equipments × 8 per
		/// shift × 22 days × 2 shifts × (85/100) = 598.4; × 60 = 35904; with Tempo_Total 3 this
		/// gives 11968 units, which is stored and returned.
		/// </summary>
		private decimal Calcular_Capacidade_Injecao()
		{
			// Percentual_Produtivo is entered as a percentage and divided by 100 in decimal
			// arithmetic, so 85 becomes 0.85 without integer truncation.
			evranoTextEditNumero_Injecao_Hora_Maquina.Valor = evranoTextEditNumero_Injecao_Qtde_Equiptos.Valor
				* evranoTextEditNumero_Tempo_Turno.Valor
				* evranoTextEditNumero_Dias_Uteis.Valor
				* evranoTextEditNumero_Injecao_Turnos.Valor
				* (evranoTextEditNumero_Percentual_Produtivo.Valor / 100);

			// Scaled by 60 into the _Min editor. Tempo_Total must therefore be in the same unit as
			// this scaled figure for the division below to give units.
			evranoTextEditNumero_Injecao_Hora_Maquina_Min.Valor = evranoTextEditNumero_Injecao_Hora_Maquina.Valor * 60;

			// A zero or negative time per piece yields 0 units instead of raising
			// DivideByZeroException or producing a negative count.
			if (evranoTextEditNumero_Injecao_Tempo_Total.Valor > 0)
				evranoTextEditNumero_Injecao_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Injecao_Hora_Maquina_Min.Valor / evranoTextEditNumero_Injecao_Tempo_Total.Valor;
			else
				evranoTextEditNumero_Injecao_Unidades_Produzidas.Valor = 0;

			// Returns the value just written to the editor, so the caller gets exactly the figure
			// the screen shows.
			return evranoTextEditNumero_Injecao_Unidades_Produzidas.Valor;
		}

		/// <summary>
		/// Capacity of the Forno stage, based on weight instead of hours. It does not use
		/// Tempo_Turno, turns or Percentual_Produtivo, but applies Rendimento_Previsto as a
		/// percentage. Example: 500 × 22 days × (90/100) = 9900, divided by a net unit weight of
		/// 2.5 = 3960 units.
		/// </summary>
		private decimal Calcular_Capacidade_Forno()
		{
			// Peso_Liquido_Unit is the divisor, so a zero or negative weight gives 0 units instead
			// of an exception.
			if (evranoTextEditNumero_Peso_Liquido_Unit.Valor > 0)
				evranoTextEditNumero_Forno_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Forno_Capacidade.Valor
					* evranoTextEditNumero_Dias_Uteis.Valor
					* (evranoTextEditNumero_Rendimento_Previsto.Valor / 100)
					/ evranoTextEditNumero_Peso_Liquido_Unit.Valor;
			else
				evranoTextEditNumero_Forno_Unidades_Produzidas.Valor = 0;

			// Like the other stage methods, this leaves the result in its _Unidades_Produzidas
			// editor and also returns it.
			return evranoTextEditNumero_Forno_Unidades_Produzidas.Valor;
		}

		/// <summary>
		/// Same pattern as Injecao, with Funcionarios in place of equipment count. Example: 3 × 2
		/// shifts × 8 × 22 days × 0.85 = 897.6; × 60 = 53856; with Peca 4 this gives 13464 units.
		/// </summary>
		private decimal Calcular_Capacidade_Rebarbacao()
		{
			evranoTextEditNumero_Rebarbacao_Hora.Valor =
				evranoTextEditNumero_Rebarbacao_Funcionarios.Valor
				* evranoTextEditNumero_Rebarbacao_Turnos.Valor
				* evranoTextEditNumero_Tempo_Turno.Valor
				* evranoTextEditNumero_Dias_Uteis.Valor
				* (evranoTextEditNumero_Percentual_Produtivo.Valor / 100);

			// The Hora and Hora_Minutos editors are overwritten on every run, so anything typed
			// into them is replaced by the calculation.
			evranoTextEditNumero_Rebarbacao_Hora_Minutos.Valor = evranoTextEditNumero_Rebarbacao_Hora.Valor * 60;

			// Rebarbacao_Peca is the time per piece. When it is zero or negative, the stage
			// reports 0 units.
			if (evranoTextEditNumero_Rebarbacao_Peca.Valor > 0)
				evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Rebarbacao_Hora_Minutos.Valor / evranoTextEditNumero_Rebarbacao_Peca.Valor;
			else
				evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Valor = 0;

			return evranoTextEditNumero_Rebarbacao_Unidades_Produzidas.Valor;
		}

		/// <summary>
		/// Revestimento capacity, where time per piece is itself derived. Example: bath time 10 × 3
		/// baths = 30; 2 employees × 1 shift × 8 × 22 × 0.85 = 299.2; × 60 = 17952; 17952 / 30 =
		/// 598.4 units.
		/// </summary>
		private decimal Calcular_Capacidade_Revestimento()
		{
			// Tempo_Peca is computed here before it is used as the divisor below. If either bath
			// value is 0, the stage reports 0 units.
			evranoTextEditNumero_Revestimento_Tempo_Peca.Valor =
				evranoTextEditNumero_Revestimento_Tempo_Banho.Valor
				* evranoTextEditNumero_Revestimento_Qtde_Banhos.Valor;

			// Uses the same hours formula as Rebarbacao: staff × shifts × shift length × working
			// days × productive fraction.
			evranoTextEditNumero_Revestimento_Hora_Recurso.Valor =
				evranoTextEditNumero_Revestimento_Funcionarios.Valor
				* evranoTextEditNumero_Revestimento_Turnos.Valor
				* evranoTextEditNumero_Tempo_Turno.Valor
				* evranoTextEditNumero_Dias_Uteis.Valor
				* (evranoTextEditNumero_Percentual_Produtivo.Valor / 100);

			evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Valor =
				evranoTextEditNumero_Revestimento_Hora_Recurso.Valor * 60;

			// Guards the division by the derived time per piece, because an unset bath time or
			// bath count leaves it at 0.
			if (evranoTextEditNumero_Revestimento_Tempo_Peca.Valor > 0)
				evranoTextEditNumero_Revestimento_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Revestimento_Hora_Recurso_Minuto.Valor / evranoTextEditNumero_Revestimento_Tempo_Peca.Valor;
			else
				evranoTextEditNumero_Revestimento_Unidades_Produzidas.Valor = 0;

			return evranoTextEditNumero_Revestimento_Unidades_Produzidas.Valor;
		}

		/// <summary>
		/// Desceragem capacity, with the same structure and order of factors as Injecao but using
		/// this stage's equipment count, shifts and time per piece. Example: 1 × 8 × 22 × 3 shifts
		/// × 0.85 = 448.8; × 60 = 26928; at 6 per piece this gives 4488 units.
		/// </summary>
		private decimal Calcular_Capacidade_Desceragem()
		{
			evranoTextEditNumero_Desceragem_Hora.Valor =
				evranoTextEditNumero_Desceragem_Qtde_Equipamentos.Valor
				* evranoTextEditNumero_Tempo_Turno.Valor
				* evranoTextEditNumero_Dias_Uteis.Valor
				* evranoTextEditNumero_Desceragem_Turnos.Valor
				* (evranoTextEditNumero_Percentual_Produtivo.Valor / 100);

			evranoTextEditNumero_Desceragem_Hora_Minutos.Valor = evranoTextEditNumero_Desceragem_Hora.Valor * 60;

			// A zero or negative Desceragem_Tempo_Peca sets the units to 0 and avoids the
			// division.
			if (evranoTextEditNumero_Desceragem_Tempo_Peca.Valor > 0)
				evranoTextEditNumero_Desceragem_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Desceragem_Hora_Minutos.Valor / evranoTextEditNumero_Desceragem_Tempo_Peca.Valor;
			else
				evranoTextEditNumero_Desceragem_Unidades_Produzidas.Valor = 0;

			return evranoTextEditNumero_Desceragem_Unidades_Produzidas.Valor;
		}

		/// <summary>
		/// Tratamento capacity, based on weight like Forno but multiplied by shifts, with no yield
		/// or productive-percentage factor. Example: capacity 200 × 2 shifts × 22 days = 8800,
		/// divided by a net unit weight of 2.5 = 3520 units.
		/// </summary>
		private decimal Calcular_Capacidade_Tratamento()
		{
			// Shares the Peso_Liquido_Unit guard with Calcular_Capacidade_Forno, so a missing unit
			// weight sets both weight-based stages to 0 together.
			if (evranoTextEditNumero_Peso_Liquido_Unit.Valor > 0)
				evranoTextEditNumero_Tratamento_Unidades_Produzidas.Valor =
					evranoTextEditNumero_Tratamento_Capacidade.Valor
					* evranoTextEditNumero_Tratamento_Turnos.Valor
					* evranoTextEditNumero_Dias_Uteis.Valor
					/ evranoTextEditNumero_Peso_Liquido_Unit.Valor;
			else
				evranoTextEditNumero_Tratamento_Unidades_Produzidas.Valor = 0;

			// The returned figure is left unrounded. Decimal division can yield many fractional
			// digits, and how they appear depends on the editor's formatting.
			return evranoTextEditNumero_Tratamento_Unidades_Produzidas.Valor;
		}

		#endregion
	}
}
