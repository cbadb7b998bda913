/*
 * A WinForms user control that shows sales totals and margins per manufacturer for an issue-date
 * period, in a read-only grid. The host must call Carregar once to style the grid and wire the
 * Atualizar_Grid and _Limpar_Filtros buttons. After that, Atualizar_Grid sends the period and the
 * five tax-deduction flags to a stored procedure and binds the first result table. Ajustar_Colunas
 * rebuilds the order and visibility of the cost and margin columns from the five cost checkboxes,
 * which both methods read as shared state. Criar_RibbonPage lets a ribbon host add a button that
 * closes the parent form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Winforms;

using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Consultas.Faturamento
{
	/// <summary>
	/// Keeps this control out of the designer toolbox, so it is only created in code.
	/// </summary>
	[ToolboxItem(false)]
	public class uscAnalise_Margem_Por_Fabricante : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Top-docked filter strip holding the period, tax and cost groups and the button panel.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl panelControl_Filtros;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		/// <summary>
		/// Cost-basis checkboxes; each one drives a trio of grid columns through Ajustar_Colunas.
		/// The designer sets no checked state on any of them and disables CMA, CUE and CRA, so the
		/// user can toggle only CMR and CRR.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit checkEdit_CRR;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CRA;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CUE;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CMA;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CMR;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		/// <summary>
		/// Tax-deduction checkboxes, all checked in the designer. They are read only when
		/// Atualizar_Grid builds its parameters.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit checkEdit_Deduzir_COFINS;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Deduzir_PIS;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Deduzir_ICMS_ST;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Deduzir_ICMS;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Deduzir_IPI;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Emissao;
		private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		/// <summary>
		/// Options bar over the grid, bound to gridView_Documento in Inicializar_Componentes.
		/// </summary>
		private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Documento;
		private DevExpress.XtraGrid.GridControl gridControl_Documento;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Documento;
		/// <summary>
		/// Column field names do not follow the data, for example gridColumn12 holds
		/// Custo_Medio_Retroativo. The code finds columns by FieldName, so renaming these fields
		/// has no effect on Ajustar_Colunas.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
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
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;

		/// <summary>
		/// Set by Carregar after the first initialization. It is never reset.
		/// </summary>
		private bool myCarregado = false;
		/// <summary>
		/// Checked for null in Dispose before it is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only, with no data, handlers or styling. Carregar and Atualizar_Grid
		/// do the rest.
		/// </summary>
		public uscAnalise_Margem_Por_Fabricante()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The handlers are attached here, after InitializeComponent, so the checkbox states set in
		/// the designer do not trigger Ajustar_Colunas before the control loads. Only the cost
		/// checkboxes are wired. The tax deduction checkboxes take effect only on the next
		/// Atualizar_Grid.
		/// </summary>
		private void uscAnalise_Margem_Por_Fabricante_Load(object sender, EventArgs e)
		{
			checkEdit_CMA.CheckedChanged += checkEdit_Custo_CheckedChanged;
			checkEdit_CMR.CheckedChanged += checkEdit_Custo_CheckedChanged;
			checkEdit_CRA.CheckedChanged += checkEdit_Custo_CheckedChanged;
			checkEdit_CUE.CheckedChanged += checkEdit_Custo_CheckedChanged;
			checkEdit_CRR.CheckedChanged += checkEdit_Custo_CheckedChanged;

			// Applies the initial checkbox states to the grid columns on first display.
			Ajustar_Colunas();
		}
		/// <summary>
		/// Runs once, through Carregar. It sets grid appearance, hooks the refresh and clear-filter
		/// callbacks into the button panel, and binds the options bar to the grid.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Docking is set here, not in the designer, so the control fills whatever container
			// hosts it.
			this.Dock = System.Windows.Forms.DockStyle.Fill;

			// Describes the grid look: read-only, wrapped headers, auto-filter row, zebra rows,
			// and a footer where the designer's Sum summaries for totals, taxes and costs appear.
			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos evranoGridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
			evranoGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
			evranoGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
			evranoGridView_Atributos.Quebrar_Linha_Row = false;
			evranoGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
			evranoGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
			evranoGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
			evranoGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
			evranoGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
			evranoGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
			evranoGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
			evranoGridView_Atributos.Exibir_Checkbox_Selecao = false;
			evranoGridView_Atributos.Exibir_Foco_Na_Selecao = true;
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Documento, evranoGridView_Atributos);

			// Atualizar_Grid and _Limpar_Filtros are passed as callbacks, so the buttons in
			// panelControl_Botoes call them.
			Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(this.panelControl_Botoes, null, Atualizar_Grid, _Limpar_Filtros, false);

			// Of the options-bar buttons, only column chooser and print are shown.
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Colunas = true;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Editar = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Expandir = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Exportar = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Imprimir = true;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Marcar = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Processar = false;
			this.evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Recolher = false;
			// The designer leaves this null, so the bar controls no view until Carregar runs.
			this.evranoOpcoesGridView_Documento.CALTARIX_GridView_Controlado = this.gridView_Documento;

			// Rebuilds the cost-column layout after the view attributes are applied, so the trios
			// again match their checkboxes.
			Ajustar_Colunas();
		}
		/// <summary>
		/// Resets the period to today for both ends and makes both dates required.
		/// </summary>
		private void _Limpar_Filtros()
		{
			// Both ends get the same instant, with the current time of day. The designer values
			// instead run from midnight to 23:59:59 of one day.
			this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial = System.DateTime.Now;
			this.evranoPeriodo_Emissao.CALTARIX_Data_Final = System.DateTime.Now;
			// Hiding the checkbox means the period filter cannot be switched off.
			this.evranoPeriodo_Emissao.CALTARIX_Exibir_CheckEdit = false;
			this.evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.False;
			this.evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.False;
			// Setting Checked raises CheckedChanged only when the value actually changes. The
			// explicit Ajustar_Colunas call below covers the case where CMR was already checked.
			this.checkEdit_CMR.Checked = true;

			// When CMR was unchecked, the handler has already run once. A second run gives the
			// same layout, since each checked column is moved to the end again in the same
			// sequence.
			Ajustar_Colunas();
		}
		/// <summary>
		/// Shared by all five cost checkboxes. The sender is ignored because the whole layout is
		/// rebuilt each time.
		/// </summary>
		private void checkEdit_Custo_CheckedChanged(object sender, System.EventArgs e)
		{
			Ajustar_Colunas();
		}

		/// <summary>
		/// Call this before the control is used. myCarregado ensures repeated calls do not run
		/// setup twice or add the button callbacks again.
		/// </summary>
		public void Carregar()
		{
			// If Inicializar_Componentes throws, myCarregado stays false, so the next Carregar
			// tries the full setup again.
			if (!myCarregado)
				Inicializar_Componentes();

			myCarregado = true;
		}
		/// <summary>
		/// Reruns the query with the current period and tax choices and rebinds the grid to the
		/// first result table. Each Deduzir_ flag is sent as a bit, so an unchecked box tells the
		/// procedure not to deduct that tax from Total_Liquido.
		/// </summary>
		public void Atualizar_Grid()
		{
			// This call is paired with Util.Trabalho.Descansar at the end of the method.
			Util.Trabalho.Iniciar(true);

			// Each refresh opens its own connection from the logon connection string.
			CALTARIX.ConexaoSqlClient evranoConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// Parameters are added by name, so each name must match a parameter of this procedure.
			CALTARIX.Stored_Procedure evranoSP = new CALTARIX.Stored_Procedure("sp_uscAnalise_Margem_Por_Fabricante_Atualizar_Grid");
			// The period dates are passed exactly as the period editor holds them, including any
			// time part.
			evranoSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Inicial, false);
			evranoSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Final, false);
			evranoSP.Adicionar_Parametro("@Deduzir_IPI", System.Data.SqlDbType.Bit, checkEdit_Deduzir_IPI.Checked, false);
			evranoSP.Adicionar_Parametro("@Deduzir_ICMS", System.Data.SqlDbType.Bit, checkEdit_Deduzir_ICMS.Checked, false);
			evranoSP.Adicionar_Parametro("@Deduzir_ICMS_ST", System.Data.SqlDbType.Bit, checkEdit_Deduzir_ICMS_ST.Checked, false);
			evranoSP.Adicionar_Parametro("@Deduzir_PIS", System.Data.SqlDbType.Bit, checkEdit_Deduzir_PIS.Checked, false);
			evranoSP.Adicionar_Parametro("@Deduzir_COFINS", System.Data.SqlDbType.Bit, checkEdit_Deduzir_COFINS.Checked, false);
			// Requesting a DataSet return fills evranoSP.Retorno_DataSet, which is read on the
			// next line.
			evranoConexao.Carregar_Stored_Procedure(evranoSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			// The grid takes only Tables[0]. Any further result sets the procedure returns are
			// ignored.
			this.gridControl_Documento.DataSource = evranoSP.Retorno_DataSet.Tables[0];
			// Column visibility is reapplied after the new data source is bound, so the chosen
			// cost bases still match their checkboxes.
			Ajustar_Colunas();

			// Ends the busy state begun by Util.Trabalho.Iniciar at the top.
			Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Shows or hides the three columns of each cost basis (total cost, gross margin, net
		/// margin) to match its checkbox. Setting VisibleIndex to the current visible count appends
		/// the column at the right end, so the final left-to-right order follows the order of these
		/// statements: CMA, CMR, CRA, CRR, CUE, each trio kept together. This differs from the
		/// designer order, which puts all cost totals first and then all margins. Reordering these
		/// blocks reorders the grid.
		/// </summary>
		private void Ajustar_Colunas()
		{
			// Columns are looked up by FieldName, so these strings must match the FieldName values
			// set in the designer and the columns returned by the stored procedure.
			this.gridView_Documento.Columns["Custo_Medio_Atual"].Visible = checkEdit_CMA.Checked;
			// A hidden column gets no index. Only checked columns are appended, so the trios of
			// unchecked bases leave no gaps.
			if (checkEdit_CMA.Checked)
				this.gridView_Documento.Columns["Custo_Medio_Atual"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			// Each block of two statements follows one rule: Visible mirrors the checkbox, and the
			// index is set only when the column is shown.
			this.gridView_Documento.Columns["Margem_Bruta_CMA"].Visible = checkEdit_CMA.Checked;
			if (checkEdit_CMA.Checked)
				this.gridView_Documento.Columns["Margem_Bruta_CMA"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Liquida_CMA"].Visible = checkEdit_CMA.Checked;
			if (checkEdit_CMA.Checked)
				this.gridView_Documento.Columns["Margem_Liquida_CMA"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			// Example: with only CMR checked, the five fixed columns (Codigo, fact_alia,
			// fiou_deli_stat, Total_Bruto, Total_Liquido) keep indices 0 to 4.
			// Custo_Medio_Retroativo, Margem_Bruta_CMR and Margem_Liquida_CMR then land at 5, 6
			// and 7, and the other twelve cost columns are hidden.
			this.gridView_Documento.Columns["Custo_Medio_Retroativo"].Visible = checkEdit_CMR.Checked;
			if (checkEdit_CMR.Checked)
				this.gridView_Documento.Columns["Custo_Medio_Retroativo"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Bruta_CMR"].Visible = checkEdit_CMR.Checked;
			if (checkEdit_CMR.Checked)
				this.gridView_Documento.Columns["Margem_Bruta_CMR"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Liquida_CMR"].Visible = checkEdit_CMR.Checked;
			if (checkEdit_CMR.Checked)
				this.gridView_Documento.Columns["Margem_Liquida_CMR"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Custo_Reposicao_Atual"].Visible = checkEdit_CRA.Checked;
			if (checkEdit_CRA.Checked)
				this.gridView_Documento.Columns["Custo_Reposicao_Atual"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Bruta_CRA"].Visible = checkEdit_CRA.Checked;
			if (checkEdit_CRA.Checked)
				this.gridView_Documento.Columns["Margem_Bruta_CRA"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Liquida_CRA"].Visible = checkEdit_CRA.Checked;
			if (checkEdit_CRA.Checked)
				this.gridView_Documento.Columns["Margem_Liquida_CRA"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			// CRR is placed before CUE here, although the designer lists CUE's columns before
			// CRR's.
			this.gridView_Documento.Columns["Custo_Reposicao_Retroativo"].Visible = checkEdit_CRR.Checked;
			if (checkEdit_CRR.Checked)
				this.gridView_Documento.Columns["Custo_Reposicao_Retroativo"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Bruta_CRR"].Visible = checkEdit_CRR.Checked;
			if (checkEdit_CRR.Checked)
				this.gridView_Documento.Columns["Margem_Bruta_CRR"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Liquida_CRR"].Visible = checkEdit_CRR.Checked;
			if (checkEdit_CRR.Checked)
				this.gridView_Documento.Columns["Margem_Liquida_CRR"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Custo_Ultima_Entrada"].Visible = checkEdit_CUE.Checked;
			if (checkEdit_CUE.Checked)
				this.gridView_Documento.Columns["Custo_Ultima_Entrada"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Bruta_CUE"].Visible = checkEdit_CUE.Checked;
			if (checkEdit_CUE.Checked)
				this.gridView_Documento.Columns["Margem_Bruta_CUE"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;

			this.gridView_Documento.Columns["Margem_Liquida_CUE"].Visible = checkEdit_CUE.Checked;
			if (checkEdit_CUE.Checked)
				this.gridView_Documento.Columns["Margem_Liquida_CUE"].VisibleIndex = this.gridView_Documento.VisibleColumns.Count;
		}

		#region Funcoes de RibbonControl
		/// <summary>
		/// Adds a Fechar group with one button that closes the form hosting this control.
		/// </summary>
		public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			// Creates a group on the page the host passes in, captioned and named for closing.
			DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objGrupo_Fechar.Tag = "##";

			// Adds one button to that group, using the same icon index for both sizes.
			DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Erro, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Erro, null, true, false);
			// The click is handled by ObjBotao_Fechar_ItemClick, which closes the parent form.
			objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Fechar_ItemClick);
		}
		private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// This closes the whole hosting form, not just this control. ParentForm is null when
			// the control is not placed on a form.
			this.ParentForm.Close();
		}
		#endregion

		#region Código gerado pelo Designer de Componentes

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class disposes the child controls that InitializeComponent added to
			// Controls.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			panelControl_Filtros = new DevExpress.XtraEditors.PanelControl();
			groupControl2 = new DevExpress.XtraEditors.GroupControl();
			checkEdit_CRR = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_CRA = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_CUE = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_CMA = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_CMR = new DevExpress.XtraEditors.CheckEdit();
			groupControl3 = new DevExpress.XtraEditors.GroupControl();
			checkEdit_Deduzir_COFINS = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Deduzir_PIS = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Deduzir_ICMS_ST = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Deduzir_ICMS = new DevExpress.XtraEditors.CheckEdit();
			checkEdit_Deduzir_IPI = new DevExpress.XtraEditors.CheckEdit();
			groupControl1 = new DevExpress.XtraEditors.GroupControl();
			evranoPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
			panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
			panelControl1 = new DevExpress.XtraEditors.PanelControl();
			evranoOpcoesGridView_Documento = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			gridControl_Documento = new DevExpress.XtraGrid.GridControl();
			gridView_Documento = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn56 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn57 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn58 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)panelControl_Filtros).BeginInit();
			panelControl_Filtros.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
			groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)checkEdit_CRR.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CRA.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CUE.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CMA.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CMR.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
			groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_COFINS.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_PIS.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_ICMS_ST.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_ICMS.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_IPI.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)panelControl_Botoes).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl_Documento).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Documento).BeginInit();
			SuspendLayout();
			// 
			// panelControl_Filtros
			// 
			panelControl_Filtros.Controls.Add(groupControl2);
			panelControl_Filtros.Controls.Add(groupControl3);
			panelControl_Filtros.Controls.Add(groupControl1);
			panelControl_Filtros.Controls.Add(panelControl_Botoes);
			panelControl_Filtros.Dock = DockStyle.Top;
			panelControl_Filtros.Location = new Point(0, 0);
			panelControl_Filtros.Name = "panelControl_Filtros";
			panelControl_Filtros.Size = new Size(1100, 97);
			panelControl_Filtros.TabIndex = 8;
			// 
			// groupControl2
			// 
			groupControl2.Controls.Add(checkEdit_CRR);
			groupControl2.Controls.Add(checkEdit_CRA);
			groupControl2.Controls.Add(checkEdit_CUE);
			groupControl2.Controls.Add(checkEdit_CMA);
			groupControl2.Controls.Add(checkEdit_CMR);
			groupControl2.Location = new Point(450, 5);
			groupControl2.Name = "groupControl2";
			groupControl2.Size = new Size(534, 70);
			groupControl2.TabIndex = 20;
			groupControl2.Text = "Custos Exibidos";
			// 
			// checkEdit_CRR
			// 
			checkEdit_CRR.Location = new Point(330, 24);
			checkEdit_CRR.Name = "checkEdit_CRR";
			checkEdit_CRR.Properties.Caption = "Custo de Reposição Retroativo [CRR]";
			checkEdit_CRR.Size = new Size(204, 19);
			checkEdit_CRR.TabIndex = 7;
			// 
			// checkEdit_CRA
			// 
			checkEdit_CRA.Enabled = false;
			checkEdit_CRA.Location = new Point(176, 46);
			checkEdit_CRA.Name = "checkEdit_CRA";
			checkEdit_CRA.Properties.Caption = "Custo de Reposição Atual [CRA]";
			checkEdit_CRA.Size = new Size(186, 19);
			checkEdit_CRA.TabIndex = 7;
			// 
			// checkEdit_CUE
			// 
			checkEdit_CUE.Enabled = false;
			checkEdit_CUE.Location = new Point(5, 46);
			checkEdit_CUE.Name = "checkEdit_CUE";
			checkEdit_CUE.Properties.Caption = "Custo da Última Entrada [CUE]";
			checkEdit_CUE.Size = new Size(176, 19);
			checkEdit_CUE.TabIndex = 6;
			// 
			// checkEdit_CMA
			// 
			checkEdit_CMA.Enabled = false;
			checkEdit_CMA.Location = new Point(176, 24);
			checkEdit_CMA.Name = "checkEdit_CMA";
			checkEdit_CMA.Properties.Caption = "Custo Médio Atual [CMA]";
			checkEdit_CMA.Size = new Size(153, 19);
			checkEdit_CMA.TabIndex = 9;
			// 
			// checkEdit_CMR
			// 
			checkEdit_CMR.Location = new Point(5, 24);
			checkEdit_CMR.Name = "checkEdit_CMR";
			checkEdit_CMR.Properties.Caption = "Custo Médio Retroativo [CMR]";
			checkEdit_CMR.Size = new Size(176, 19);
			checkEdit_CMR.TabIndex = 8;
			// 
			// groupControl3
			// 
			groupControl3.Controls.Add(checkEdit_Deduzir_COFINS);
			groupControl3.Controls.Add(checkEdit_Deduzir_PIS);
			groupControl3.Controls.Add(checkEdit_Deduzir_ICMS_ST);
			groupControl3.Controls.Add(checkEdit_Deduzir_ICMS);
			groupControl3.Controls.Add(checkEdit_Deduzir_IPI);
			groupControl3.Location = new Point(223, 5);
			groupControl3.Name = "groupControl3";
			groupControl3.Size = new Size(220, 70);
			groupControl3.TabIndex = 19;
			groupControl3.Text = "Deduções para formação do Total Líquido";
			// 
			// checkEdit_Deduzir_COFINS
			// 
			checkEdit_Deduzir_COFINS.EditValue = true;
			checkEdit_Deduzir_COFINS.Location = new Point(63, 46);
			checkEdit_Deduzir_COFINS.Name = "checkEdit_Deduzir_COFINS";
			checkEdit_Deduzir_COFINS.Properties.Caption = "COFINS";
			checkEdit_Deduzir_COFINS.Size = new Size(66, 19);
			checkEdit_Deduzir_COFINS.TabIndex = 0;
			// 
			// checkEdit_Deduzir_PIS
			// 
			checkEdit_Deduzir_PIS.EditValue = true;
			checkEdit_Deduzir_PIS.Location = new Point(6, 46);
			checkEdit_Deduzir_PIS.Name = "checkEdit_Deduzir_PIS";
			checkEdit_Deduzir_PIS.Properties.Caption = "PIS";
			checkEdit_Deduzir_PIS.Size = new Size(44, 19);
			checkEdit_Deduzir_PIS.TabIndex = 0;
			// 
			// checkEdit_Deduzir_ICMS_ST
			// 
			checkEdit_Deduzir_ICMS_ST.EditValue = true;
			checkEdit_Deduzir_ICMS_ST.Location = new Point(135, 24);
			checkEdit_Deduzir_ICMS_ST.Name = "checkEdit_Deduzir_ICMS_ST";
			checkEdit_Deduzir_ICMS_ST.Properties.Caption = "ICMS-ST";
			checkEdit_Deduzir_ICMS_ST.Size = new Size(68, 19);
			checkEdit_Deduzir_ICMS_ST.TabIndex = 0;
			// 
			// checkEdit_Deduzir_ICMS
			// 
			checkEdit_Deduzir_ICMS.EditValue = true;
			checkEdit_Deduzir_ICMS.Location = new Point(63, 24);
			checkEdit_Deduzir_ICMS.Name = "checkEdit_Deduzir_ICMS";
			checkEdit_Deduzir_ICMS.Properties.Caption = "ICMS";
			checkEdit_Deduzir_ICMS.Size = new Size(49, 19);
			checkEdit_Deduzir_ICMS.TabIndex = 0;
			// 
			// checkEdit_Deduzir_IPI
			// 
			checkEdit_Deduzir_IPI.EditValue = true;
			checkEdit_Deduzir_IPI.Location = new Point(6, 24);
			checkEdit_Deduzir_IPI.Name = "checkEdit_Deduzir_IPI";
			checkEdit_Deduzir_IPI.Properties.Caption = "IPI";
			checkEdit_Deduzir_IPI.Size = new Size(49, 19);
			checkEdit_Deduzir_IPI.TabIndex = 0;
			// 
			// groupControl1
			// 
			groupControl1.Controls.Add(evranoPeriodo_Emissao);
			groupControl1.Location = new Point(5, 5);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new Size(212, 70);
			groupControl1.TabIndex = 16;
			groupControl1.Text = "Emissão";
			// 
			// evranoPeriodo_Emissao
			// 
			evranoPeriodo_Emissao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			evranoPeriodo_Emissao.CALTARIX_Data_Final = new DateTime(2013, 8, 19, 23, 59, 59, 0);
			evranoPeriodo_Emissao.CALTARIX_Data_Inicial = new DateTime(2013, 8, 19, 0, 0, 0, 0);
			evranoPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
			evranoPeriodo_Emissao.CALTARIX_Exibir_CheckEdit = false;
			evranoPeriodo_Emissao.Location = new Point(4, 22);
			evranoPeriodo_Emissao.Margin = new Padding(2);
			evranoPeriodo_Emissao.Name = "evranoPeriodo_Emissao";
			evranoPeriodo_Emissao.Size = new Size(200, 43);
			evranoPeriodo_Emissao.TabIndex = 0;
			// 
			// panelControl_Botoes
			// 
			panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl_Botoes.Dock = DockStyle.Right;
			panelControl_Botoes.Location = new Point(992, 2);
			panelControl_Botoes.Name = "panelControl_Botoes";
			panelControl_Botoes.Size = new Size(106, 93);
			panelControl_Botoes.TabIndex = 2;
			// 
			// panelControl1
			// 
			panelControl1.Controls.Add(evranoOpcoesGridView_Documento);
			panelControl1.Dock = DockStyle.Top;
			panelControl1.Location = new Point(0, 97);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new Size(1100, 36);
			panelControl1.TabIndex = 9;
			// 
			// evranoOpcoesGridView_Documento
			// 
			evranoOpcoesGridView_Documento.Dock = DockStyle.Right;
			evranoOpcoesGridView_Documento.CALTARIX_GridView_Controlado = null;
			evranoOpcoesGridView_Documento.Location = new Point(780, 2);
			evranoOpcoesGridView_Documento.Name = "evranoOpcoesGridView_Documento";
			evranoOpcoesGridView_Documento.CALTARIX_PivotGridControl_Controlado = null;
			evranoOpcoesGridView_Documento.Size = new Size(318, 32);
			evranoOpcoesGridView_Documento.TabIndex = 0;
			evranoOpcoesGridView_Documento.CALTARIX_TreeList_Controlado = null;
			// 
			// gridControl_Documento
			// 
			gridControl_Documento.Dock = DockStyle.Fill;
			gridControl_Documento.Location = new Point(0, 133);
			gridControl_Documento.MainView = gridView_Documento;
			gridControl_Documento.Name = "gridControl_Documento";
			gridControl_Documento.Size = new Size(1100, 327);
			gridControl_Documento.TabIndex = 10;
			gridControl_Documento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Documento });
			// 
			// gridView_Documento
			// 
			gridView_Documento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn2, gridColumn1, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn56, gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn57, gridColumn20, gridColumn21, gridColumn22, gridColumn23, gridColumn58 });
			gridView_Documento.GridControl = gridControl_Documento;
			gridView_Documento.Name = "gridView_Documento";
			gridView_Documento.OptionsBehavior.Editable = false;
			gridView_Documento.OptionsView.ColumnAutoWidth = false;
			gridView_Documento.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
			gridView_Documento.OptionsView.ShowAutoFilterRow = true;
			gridView_Documento.OptionsView.ShowFooter = true;
			gridView_Documento.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn2
			// 
			gridColumn2.Caption = "Código";
			gridColumn2.FieldName = "Codigo";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.Visible = true;
			gridColumn2.VisibleIndex = 0;
			// 
			// gridColumn1
			// 
			gridColumn1.Caption = "Fabricante";
			gridColumn1.FieldName = "fact_alia";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.Visible = true;
			gridColumn1.VisibleIndex = 1;
			gridColumn1.Width = 214;
			// 
			// gridColumn4
			// 
			gridColumn4.AppearanceCell.Options.UseTextOptions = true;
			gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn4.Caption = "UF";
			gridColumn4.FieldName = "fiou_deli_stat";
			gridColumn4.Name = "gridColumn4";
			gridColumn4.Visible = true;
			gridColumn4.VisibleIndex = 2;
			gridColumn4.Width = 33;
			// 
			// gridColumn5
			// 
			gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn5.Caption = "Total Bruto";
			gridColumn5.DisplayFormat.FormatString = "{0:C2}";
			gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn5.FieldName = "Total_Bruto";
			gridColumn5.Name = "gridColumn5";
			gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Bruto", "{0:C2}") });
			gridColumn5.Visible = true;
			gridColumn5.VisibleIndex = 3;
			gridColumn5.Width = 90;
			// 
			// gridColumn6
			// 
			gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn6.Caption = "Total Líquido";
			gridColumn6.DisplayFormat.FormatString = "{0:C2}";
			gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn6.FieldName = "Total_Liquido";
			gridColumn6.Name = "gridColumn6";
			gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Liquido", "{0:C2}") });
			gridColumn6.Visible = true;
			gridColumn6.VisibleIndex = 4;
			gridColumn6.Width = 90;
			// 
			// gridColumn7
			// 
			gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn7.Caption = "IPI";
			gridColumn7.DisplayFormat.FormatString = "{0:C2}";
			gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn7.FieldName = "Valor_IPI";
			gridColumn7.Name = "gridColumn7";
			gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_IPI", "{0:C2}") });
			gridColumn7.Width = 90;
			// 
			// gridColumn8
			// 
			gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn8.Caption = "ICMS";
			gridColumn8.DisplayFormat.FormatString = "{0:C2}";
			gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn8.FieldName = "Valor_ICMS";
			gridColumn8.Name = "gridColumn8";
			gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_ICMS", "{0:C2}") });
			gridColumn8.Width = 90;
			// 
			// gridColumn9
			// 
			gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn9.Caption = "ICMS-ST";
			gridColumn9.DisplayFormat.FormatString = "{0:C2}";
			gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn9.FieldName = "Valor_ICMS_ST";
			gridColumn9.Name = "gridColumn9";
			gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_ICMS_ST", "{0:C2}") });
			gridColumn9.Width = 90;
			// 
			// gridColumn10
			// 
			gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn10.Caption = "PIS";
			gridColumn10.DisplayFormat.FormatString = "{0:C2}";
			gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn10.FieldName = "Valor_PIS";
			gridColumn10.Name = "gridColumn10";
			gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_PIS", "{0:C2}") });
			gridColumn10.Width = 90;
			// 
			// gridColumn11
			// 
			gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn11.Caption = "COFINS";
			gridColumn11.DisplayFormat.FormatString = "{0:C2}";
			gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn11.FieldName = "Valor_COFINS";
			gridColumn11.Name = "gridColumn11";
			gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_COFINS", "{0:C2}") });
			gridColumn11.Width = 90;
			// 
			// gridColumn12
			// 
			gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn12.Caption = "Total Custo Médio Retroativo [CMR]";
			gridColumn12.DisplayFormat.FormatString = "{0:C4}";
			gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn12.FieldName = "Custo_Medio_Retroativo";
			gridColumn12.Name = "gridColumn12";
			gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Medio_Retroativo", "{0:#,###,##0.0000}") });
			gridColumn12.Visible = true;
			gridColumn12.VisibleIndex = 5;
			gridColumn12.Width = 121;
			// 
			// gridColumn13
			// 
			gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn13.Caption = "Total Custo Médio Atual [CMA]";
			gridColumn13.DisplayFormat.FormatString = "{0:C4}";
			gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn13.FieldName = "Custo_Medio_Atual";
			gridColumn13.Name = "gridColumn13";
			gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Medio_Atual", "{0:#,###,##0.0000}") });
			gridColumn13.Visible = true;
			gridColumn13.VisibleIndex = 6;
			gridColumn13.Width = 121;
			// 
			// gridColumn14
			// 
			gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn14.Caption = "Total Custo Reposição Atual [CRA]";
			gridColumn14.DisplayFormat.FormatString = "{0:C4}";
			gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn14.FieldName = "Custo_Reposicao_Atual";
			gridColumn14.Name = "gridColumn14";
			gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Reposicao_Atual", "{0:#,###,##0.0000}") });
			gridColumn14.Visible = true;
			gridColumn14.VisibleIndex = 7;
			gridColumn14.Width = 124;
			// 
			// gridColumn15
			// 
			gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn15.Caption = "Total Custo Última Entrada [CUE]";
			gridColumn15.DisplayFormat.FormatString = "{0:C4}";
			gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn15.FieldName = "Custo_Ultima_Entrada";
			gridColumn15.Name = "gridColumn15";
			gridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Ultima_Entrada", "{0:#,###,##0.0000}") });
			gridColumn15.Visible = true;
			gridColumn15.VisibleIndex = 8;
			gridColumn15.Width = 121;
			// 
			// gridColumn56
			// 
			gridColumn56.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn56.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn56.Caption = "Total Custo Reposição Retroativo [CRR]";
			gridColumn56.DisplayFormat.FormatString = "{0:C4}";
			gridColumn56.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn56.FieldName = "Custo_Reposicao_Retroativo";
			gridColumn56.Name = "gridColumn56";
			gridColumn56.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Reposicao_Retroativo", "{0:#,###,##0.0000}") });
			gridColumn56.Visible = true;
			gridColumn56.VisibleIndex = 9;
			gridColumn56.Width = 121;
			// 
			// gridColumn16
			// 
			gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn16.Caption = "Margem Bruta CMR";
			gridColumn16.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn16.FieldName = "Margem_Bruta_CMR";
			gridColumn16.Name = "gridColumn16";
			gridColumn16.Visible = true;
			gridColumn16.VisibleIndex = 10;
			gridColumn16.Width = 96;
			// 
			// gridColumn17
			// 
			gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn17.Caption = "Margem Bruta CMA";
			gridColumn17.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn17.FieldName = "Margem_Bruta_CMA";
			gridColumn17.Name = "gridColumn17";
			gridColumn17.Visible = true;
			gridColumn17.VisibleIndex = 11;
			gridColumn17.Width = 86;
			// 
			// gridColumn18
			// 
			gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn18.Caption = "Margem Bruta CRA";
			gridColumn18.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn18.FieldName = "Margem_Bruta_CRA";
			gridColumn18.Name = "gridColumn18";
			gridColumn18.Visible = true;
			gridColumn18.VisibleIndex = 12;
			gridColumn18.Width = 79;
			// 
			// gridColumn19
			// 
			gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn19.Caption = "Margem Bruta CUE";
			gridColumn19.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn19.FieldName = "Margem_Bruta_CUE";
			gridColumn19.Name = "gridColumn19";
			gridColumn19.Visible = true;
			gridColumn19.VisibleIndex = 13;
			gridColumn19.Width = 84;
			// 
			// gridColumn57
			// 
			gridColumn57.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn57.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn57.Caption = "Margem Bruta CRR";
			gridColumn57.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn57.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn57.FieldName = "Margem_Bruta_CRR";
			gridColumn57.Name = "gridColumn57";
			gridColumn57.Visible = true;
			gridColumn57.VisibleIndex = 14;
			gridColumn57.Width = 84;
			// 
			// gridColumn20
			// 
			gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn20.Caption = "Margem Líquida CMR";
			gridColumn20.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn20.FieldName = "Margem_Liquida_CMR";
			gridColumn20.Name = "gridColumn20";
			gridColumn20.Visible = true;
			gridColumn20.VisibleIndex = 15;
			gridColumn20.Width = 79;
			// 
			// gridColumn21
			// 
			gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn21.Caption = "Margem Líquida CMA";
			gridColumn21.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn21.FieldName = "Margem_Liquida_CMA";
			gridColumn21.Name = "gridColumn21";
			gridColumn21.Visible = true;
			gridColumn21.VisibleIndex = 16;
			// 
			// gridColumn22
			// 
			gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn22.Caption = "Margem Líquida CRA";
			gridColumn22.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn22.FieldName = "Margem_Liquida_CRA";
			gridColumn22.Name = "gridColumn22";
			gridColumn22.Visible = true;
			gridColumn22.VisibleIndex = 17;
			// 
			// gridColumn23
			// 
			gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn23.Caption = "Margem Liquida CUE";
			gridColumn23.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn23.FieldName = "Margem_Liquida_CUE";
			gridColumn23.Name = "gridColumn23";
			gridColumn23.Visible = true;
			gridColumn23.VisibleIndex = 18;
			// 
			// gridColumn58
			// 
			gridColumn58.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn58.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn58.Caption = "Margem Líquida CRR";
			gridColumn58.DisplayFormat.FormatString = "{0:#,###,##0.00}%";
			gridColumn58.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn58.FieldName = "Margem_Liquida_CRR";
			gridColumn58.Name = "gridColumn58";
			gridColumn58.Visible = true;
			gridColumn58.VisibleIndex = 19;
			// 
			// uscAnalise_Margem_Por_Fabricante
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(gridControl_Documento);
			Controls.Add(panelControl1);
			Controls.Add(panelControl_Filtros);
			Name = "uscAnalise_Margem_Por_Fabricante";
			Size = new Size(1100, 460);
			Load += uscAnalise_Margem_Por_Fabricante_Load;
			((System.ComponentModel.ISupportInitialize)panelControl_Filtros).EndInit();
			panelControl_Filtros.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
			groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)checkEdit_CRR.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CRA.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CUE.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CMA.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_CMR.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
			groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_COFINS.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_PIS.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_ICMS_ST.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_ICMS.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit_Deduzir_IPI.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)panelControl_Botoes).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl_Documento).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Documento).EndInit();
			ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
