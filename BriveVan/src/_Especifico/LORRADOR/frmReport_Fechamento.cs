/*
 * Edits one closing record for a branch and a date range, and can generate it. The record's id
 * sits in myID, which callers set through ID before the form loads. An empty id means nothing has
 * been generated yet, so Save asks for confirmation and runs Salvar. Salvar calls several stored
 * procedures and writes the header, one detail row per service order and seal group, the summary
 * rows per agent group and the traceability entry notes. With an id set, Shown loads the header,
 * summary values and entry-note grid through Monta_Tela. Save then runs Atualiza_Cabec_Relatorio,
 * and runs Salvar again only when Reprocessar is ticked. The grid lets users add and remove typed
 * notes, edit only quantity and date, and see traceability totals in two labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan;
using CALTARIX;
using BriveVan.Componentes;
using System.Security.Cryptography.X509Certificates;

namespace BriveVan._Especifico.LORRADOR
{
	public partial class frmReport_Fechamento : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Fechamento;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private BarButtonItem barButtonItem_Salvar;
		private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Fechamento;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_Filial;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq1_Final;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq1_Inicial;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq2_Final;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq2_Inicial;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq3_Final;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq3_Inicial;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl_Registro;
		private DevExpress.XtraEditors.TextEdit textEdit_Registro_DCF;
		private DevExpress.XtraEditors.TextEdit textEdit_Qtd_Selos;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Fechamento;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Nota_Entrada;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.GroupControl groupControl_Opcoes;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq4_Inicial_Resumo;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq4_Final_Resumo;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq1_Inicial_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq1_Final_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq2_Inicial_Resumo;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq2_Final_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq3_Inicial_Resumo;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq3_Final_Resumo;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.DateEdit dateEdit_Seq3_Data_Resumo;
		private DevExpress.XtraEditors.DateEdit dateEdit_Seq1_Data_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq2_Qtd_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq1_Qtd_Resumo;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.TextEdit textEdit_Os_Final;
		private DevExpress.XtraEditors.TextEdit textEdit_Os_Inicial;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraGrid.GridControl gridConsultas_Nota_Entrada;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Nota_Entrada;
		/// <summary>
		/// The column object is named rfaos_pkey but is bound to the rfaon_pkey field, and the
		/// remove and edit handlers read the key under that field name.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn rfaos_pkey;
		private DevExpress.XtraGrid.Columns.GridColumn rfaon_nota;
		private DevExpress.XtraGrid.Columns.GridColumn rfaon_data;
		private DevExpress.XtraGrid.Columns.GridColumn rfaon_grupo;
		private DevExpress.XtraEditors.TextEdit textEdit_Nota;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grupo;
		/// <summary>
		/// Typed dataset created by the designer; no code in this form reads or binds it.
		/// </summary>
		private pl_006s.NewDataSet newDataSet1;
		private DevExpress.XtraEditors.DateEdit dateEdit_Data;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Processar;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.TextEdit textEdit_Qtd_Consumida_Grupo_015;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Nota;
		private DevExpress.XtraGrid.Columns.GridColumn rfaon_tipo_nota;
		private DevExpress.XtraGrid.Columns.GridColumn rfaon_qtd;
		private DevExpress.XtraEditors.TextEdit textEdit_Qtd;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.LabelControl labelControl_Qtd_BC;
		private DevExpress.XtraEditors.LabelControl labelControl_Qtd_ABC;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Descarte_AB;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Descarte_ABC;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
		/// <summary>
		/// Id of the closing shown. It is empty for a new closing. Load uses it to enable or
		/// disable the note and discard controls, the Save click uses it to choose between update
		/// and generation, and Salvar replaces it with the generated header id.
		/// </summary>
		private string myID = string.Empty;
		public frmReport_Fechamento()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Write-only switch. Only false has an effect, and it calls Bloquear_Campos. Assigning
		/// true does nothing, so earlier blocking is never undone here.
		/// </summary>
		public Boolean Permitir_Alteracao
		{
			set
			{
				if (!value)
				{
					Bloquear_Campos();
				}
			}
		}
		/// <summary>
		/// Write-only. It must be set before the form is shown, because Load and Shown read myID to
		/// decide the initial state.
		/// </summary>
		public string ID
		{
			set { myID = value; }
		}
		  
        #region "Eventos"
		/// <summary>
		/// Event handlers are attached here rather than in the designer, so grid editing and Save
		/// only work after Load has run. The group combo is filled with the exact texts that Salvar
		/// and Soma_Qtds compare against.
		/// </summary>
		private void frmReport_Fechamento_Load_1(object sender, EventArgs e)
		{
			this.barButtonItem_Salvar.ItemClick += new ItemClickEventHandler(barButtonItem_Salvar_ItemClick);
			// Lets the validation component move its error icon for every field it checks. The
			// form is registered with it in Inicializar_Componentes, which runs a few lines below.
			evranoCadastro_Fechamento.ValidandoCampo += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs>(evranoCadastro_Fechamento_ValidandoCampo);
			this.Shown += new EventHandler(frmReport_Fechamento_Shown);
			gridView_Nota_Entrada.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridConsultas_Nota_Entrada_ShowingEditor);
			gridView_Nota_Entrada.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridConsultas_Nota_Entrada_CellValueChanged);
			gridView_Nota_Entrada.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gridConsultas_Nota_Entrada_ValidatingEditor);
			// Sets images, the close button, the default period and the branch filter. It runs
			// before the enable block below, so the branch is already chosen when the user first
			// sees the form.
			Inicializar_Componentes();

			// These texts are saved as the note group by the Add button. Soma_Qtds totals only the
			// BC and ABC texts, matched character by character against the literals in Salvar. Any
			// edit here must be repeated there, or typed notes will fall out of the totals.
			comboBoxEdit_Grupo.Properties.Items.Add("PÓ QUIMICO BC (001 - 002 - 011)");
			comboBoxEdit_Grupo.Properties.Items.Add("PÓ QUIMICO ABC (003 - 004 - 012 - 014)");
			comboBoxEdit_Grupo.Properties.Items.Add("DIÓXIDO DE CARBONO (005)");
			comboBoxEdit_Grupo.Properties.Items.Add("AMPOLA DE DIÓXIDO DE CARBONO (013)");
			comboBoxEdit_Grupo.Properties.Items.Add("ÁGUA (006 - 007)");
			comboBoxEdit_Grupo.Properties.Items.Add("ESPUMA MECÂNICA (008 - 009)");
			comboBoxEdit_Grupo.Properties.Items.Add("NITROGÊNIO (015)");

			// Without an id there is no header for entry notes or summary rows to attach to. Add,
			// Remove, the two discard fields and Reprocessar are therefore disabled until Salvar
			// produces an id.
			if (myID == string.Empty)
			{
				this.simpleButton_Adicionar.Enabled = false;
				this.simpleButton_Remover.Enabled = false;
				this.evranoTextEditNumero_Descarte_AB.Enabled = false;
				this.evranoTextEditNumero_Descarte_ABC.Enabled = false;
				this.checkEdit_Processar.Enabled = false;
			}
			else
			{
				this.simpleButton_Adicionar.Enabled = true;
				this.simpleButton_Remover.Enabled = true;
				this.evranoTextEditNumero_Descarte_AB.Enabled = true;
				this.evranoTextEditNumero_Descarte_ABC.Enabled = true;
				// For an existing closing the entry-note period is also disabled. The designer
				// already hides it, and its visibility is what guards Inseri_Notas_Entrada in
				// Salvar.
				this.evranoPeriodo_Nota_Entrada.Enabled = false;
				this.checkEdit_Processar.Enabled = true;
			}
			// The mask pattern has no decimal part. This matches Salvar and
			// Atualiza_Cabec_Relatorio, which convert Valor with Convert.ToInt32.
			evranoTextEditNumero_Descarte_AB.Mascara = "######0";
			evranoTextEditNumero_Descarte_ABC.Mascara = "######0";
		}
		/// <summary>
		/// Loading happens on Shown, after the window appears, instead of during Load. The check
		/// here is IsNullOrWhiteSpace while Load tests only for the empty string. A whitespace-only
		/// id therefore enables the controls in Load but loads nothing.
		/// </summary>
		private void frmReport_Fechamento_Shown(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(myID))
				Monta_Tela();
		}
		/// <summary>
		/// Shared cleanup for the finally blocks. It closes with rollback only when the connection
		/// exists and is open. A null or already closed connection is left alone, so it can run
		/// after a constructor failure.
		/// </summary>
		private static void Liberar_Conexao(CALTARIX.ConexaoSqlClient conexao)
		{
			if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
			{
				conexao.Fechar_e_Rollback();
			}
		}
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// a'b becomes a''b. Null becomes an empty string, which makes the literal ''.
		/// </summary>
		private static string Texto_Sql(string valor)
		{
			return valor == null ? string.Empty : valor.Replace("'", "''");
		}
		/// <summary>
		/// Fills every editor from stored data for myID. It opens one connection for the header and
		/// a second for the summary rows. The nested finally blocks release the summary connection
		/// first and the header connection last, even if loading throws.
		/// </summary>
		private void Monta_Tela()
		{
			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				clsFechamento_OS objOsFechamento_Aux = new clsFechamento_OS(Util.Sessao.Sessao_Atual, conexao_Aux);
				CALTARIX.ConexaoSqlClient conexao_Aux_Resumo = null;
				try
				{
					conexao_Aux_Resumo = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					clsFechamento_OS_Resumo objOsFechamento_Resumo_Aux = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, conexao_Aux_Resumo);
					objOsFechamento_Aux.ID = myID;
					objOsFechamento_Aux.Carregar();

					// Only the first table is read. Each summary row whose group code matches
					// overwrites the same editor, so when several rows share a group the last row
					// read decides the value shown.
					System.Data.DataSet dtSet = objOsFechamento_Resumo_Aux.Carregar_Todos(myID);
					if (dtSet.Tables.Count > 0)
					{
						foreach (System.Data.DataRow dr in dtSet.Tables[0].Rows)
						{
							// The code groupings here are the same ones Salvar uses: 001/002/011
							// are BC, 003/004/012/014 are ABC, and 015 carries the consumed
							// quantity. If the sets differ, a saved discard would not come back
							// into its field.
							if (dr["rfaor_grupo_codigo"].ToString() == "001" || dr["rfaor_grupo_codigo"].ToString() == "002" || dr["rfaor_grupo_codigo"].ToString() == "011")
								this.evranoTextEditNumero_Descarte_AB.Text = dr["rfaor_descarte"].ToString();

							if (dr["rfaor_grupo_codigo"].ToString() == "003" || dr["rfaor_grupo_codigo"].ToString() == "004" || dr["rfaor_grupo_codigo"].ToString() == "012" || dr["rfaor_grupo_codigo"].ToString() == "014")
								this.evranoTextEditNumero_Descarte_ABC.Text = dr["rfaor_descarte"].ToString();

							if (dr["rfaor_grupo_codigo"].ToString() == "015")
								this.textEdit_Qtd_Consumida_Grupo_015.Text = dr["rfaor_consumida_grupo_015"].ToString();
						}
					}

					// Replaces the default period set in Inicializar_Componentes with the stored
					// one. That period is what a reprocess sends to the stored procedures.
					this.evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = objOsFechamento_Aux.Periodo_Inicial;
					this.evranoPeriodo_Fechamento.CALTARIX_Data_Final = objOsFechamento_Aux.Periodo_Final;

					this.textEdit_Registro_DCF.Text = objOsFechamento_Aux.Registro_DCF;
					this.textEdit_Seq1_Inicial.Text = objOsFechamento_Aux.Seq_01_Inicial;
					this.textEdit_Seq1_Final.Text = objOsFechamento_Aux.Seq_01_Final;
					this.textEdit_Seq2_Inicial.Text = objOsFechamento_Aux.Seq_02_Inicial;
					this.textEdit_Seq2_Final.Text = objOsFechamento_Aux.Seq_02_Final;
					this.textEdit_Seq3_Inicial.Text = objOsFechamento_Aux.Seq_03_Inicial;
					this.textEdit_Seq3_Final.Text = objOsFechamento_Aux.Seq_03_Final;
					this.textEdit_Qtd_Selos.Text = objOsFechamento_Aux.Qtd_Selos;

					this.textEdit_Seq1_Inicial_Resumo.Text = objOsFechamento_Aux.Seq_01_Inicial_Resumo;
					this.textEdit_Seq1_Final_Resumo.Text = objOsFechamento_Aux.Seq_01_Final_Resumo;
					this.dateEdit_Seq1_Data_Resumo.EditValue = objOsFechamento_Aux.Seq_01_Final_Resumo_Data;
					this.dateEdit_Seq3_Data_Resumo.EditValue = objOsFechamento_Aux.Seq_03_Final_Resumo_Data;
					// The second quantity editor shows Seq_03_Qtd_Selos, not a Seq_02 value.
					// Salvar and Atualiza_Cabec_Relatorio write that editor back to
					// Seq_03_Qtd_Selos, so the round trip stays consistent.
					this.textEdit_Seq1_Qtd_Resumo.Text = objOsFechamento_Aux.Seq_01_Qtd_Selos;
					this.textEdit_Seq2_Qtd_Resumo.Text = objOsFechamento_Aux.Seq_03_Qtd_Selos;

					this.textEdit_Seq1_Inicial_Resumo.Text = objOsFechamento_Aux.Seq_01_Inicial_Resumo;
					this.textEdit_Seq1_Final_Resumo.Text = objOsFechamento_Aux.Seq_01_Final_Resumo;
					this.textEdit_Seq2_Inicial_Resumo.Text = objOsFechamento_Aux.Seq_02_Inicial_Resumo;
					this.textEdit_Seq2_Final_Resumo.Text = objOsFechamento_Aux.Seq_02_Final_Resumo;
					this.textEdit_Seq3_Inicial_Resumo.Text = objOsFechamento_Aux.Seq_03_Inicial_Resumo;
					this.textEdit_Seq3_Final_Resumo.Text = objOsFechamento_Aux.Seq_03_Final_Resumo;
					this.textEdit_Seq4_Inicial_Resumo.Text = objOsFechamento_Aux.Seq_04_Inicial_Resumo;
					this.textEdit_Seq4_Final_Resumo.Text = objOsFechamento_Aux.Seq_04_Final_Resumo;
					this.textEdit_Os_Inicial.Text = objOsFechamento_Aux.Seq_OS_Inicial_Resumo;
					this.textEdit_Os_Final.Text = objOsFechamento_Aux.Seq_OS_Final_Resumo;
					this.memoEdit_Observacao.Text = objOsFechamento_Aux.Observacao;

					// Runs last so the grid and total labels match the header just loaded. It
					// opens its own connection.
					Atualiza_Grid_Nota_Entrada(this.myID);
				}
				finally
				{
					Liberar_Conexao(conexao_Aux_Resumo);
				}
			}
			finally
			{
				Liberar_Conexao(conexao_Aux);
			}
		}
		/// <summary>
		/// Rebinds the entry-note grid to the first table returned for the id. If the data set has
		/// no tables, the previous DataSource stays in place. Totals are then recomputed for myID;
		/// every caller passes myID, so the two match.
		/// </summary>
		private void Atualiza_Grid_Nota_Entrada(string ID)
		{
			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, conexao_Aux);
				DataSet dtSet = objOs_NotaEntrada.Carregar_Todos(ID);
				if (dtSet.Tables.Count > 0)
				{
					this.gridConsultas_Nota_Entrada.DataSource = dtSet.Tables[0];
				}
				Soma_Qtds(myID);
			}
			finally
			{
				Liberar_Conexao(conexao_Aux);
			}
		}

		private void Bloquear_Campos()
		{

		}
		private void evranoCadastro_Fechamento_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e)
		{
			// Only sets where the error icon is drawn. Whether a field is valid is decided by the
			// validation component.
			e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;
		}
		  
        #region "Eventos de Controle"
		/// <summary>
		/// Runs the component validation first and does nothing if it fails. With an id, the header
		/// and summary values are updated, and the full generation runs only when Reprocessar is
		/// ticked. Without an id, the user confirms, the whole closing is generated and the form
		/// closes.
		/// </summary>
		private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (evranoCadastro_Fechamento.Executar_Validar_Cadastro())
			{
                if (myID != string.Empty)
                {
                    Util.Trabalho.Iniciar(true);
					// The header update runs before Salvar. A reprocess then rebuilds detail and
					// summary rows while the header already holds the typed values. Salvar saves
					// the header again from the same editors.
					Atualiza_Cabec_Relatorio();
					if (checkEdit_Processar.Checked)
					{
						Salvar();
					}
                    Util.Mensagem.Exibir_Aviso("Cabeçalho do Relatório Salvo!");
                    // When the form was opened with ShowDialog, setting DialogResult is enough to
                    // close it. That is why this branch has no explicit Close.
                    this.DialogResult = DialogResult.OK;
                    Util.Trabalho.Descansar();
                }
				else
				{
					if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do Relatório?") == DialogResult.Yes)
					{
						Util.Trabalho.Iniciar(true);

						// Salvar returns early with a warning when no branch is selected. This
						// branch still sets OK and closes the form afterwards.
						Salvar();
						this.DialogResult = DialogResult.OK;
						Util.Trabalho.Descansar();
						this.Close();
					}
				}
			}
		}
		/// <summary>
		/// One-time setup called from Load. The images, close button, default period, branch list
		/// and validation registration are all set up here.
		/// </summary>
		private void Inicializar_Componentes()
		{
			////
			//Cria ImageList de 16 para ribbon
			////
			this.ribbon_Fechamento.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			////
			//Cria ImageList de 32 para ribbon
			////
			this.ribbon_Fechamento.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			////
			//Define imagens para barras
			////
			this.barButtonItem_Salvar.ImageIndex = 4;
			// Index 4 refers to the same position in the 16 and 32 pixel collections created just
			// above.
			this.barButtonItem_Salvar.LargeImageIndex = 4;
			////
			//Cria item botão de fechar na página de cadastro
			////
			BarButtonItem barButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Fechamento.Pages[0]);
			// The generated close button sets Cancel, so the caller can tell a closed form from a
			// saved one.
			barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(frmReport_Fechamento_ItemClick);

			this.evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = System.DateTime.Now;
			// Start is the current moment and end is the same time of day on the month's last day.
			// For example, on the 10th of a 30-day month, one month ahead is the 10th of the next
			// month; minus 10 days gives the 30th. On the 31st, when the next month has 30 days,
			// AddMonths clamps to the 30th and minus 31 days gives the 30th, one day before month
			// end.
			this.evranoPeriodo_Fechamento.CALTARIX_Data_Final = System.DateTime.Now.AddMonths(1).AddDays(-System.DateTime.Now.Day);

			CALTARIX.ConexaoSqlClient conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmPre_Despesa_searchLookUpEdit_FluxoCaixa");
			conexao_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
			// The branch filter loads through the connection that already ran the procedure above.
			// The connection is closed at the end of this method, after the filter has been
			// filled.
			this.uscFiltro_Filial_Filial.CALTARIX_Carregar(conexao_Aux);
			this.uscFiltro_Filial_Filial.Filial = Util.Logon.Filial_Atual;
			this.evranoCadastro_Fechamento.Setar_Form_Controlado(this);
			this.uscFiltro_Filial_Filial.CALTARIX_Controle_SearchLookUpEdit.Tag = "#V#";
			this.evranoCadastro_Fechamento.Executar_Validar_Cadastro(false);
			sQuery_Aux = null;
			conexao_Aux.Fechar();
			conexao_Aux = null;
		}
		private void frmReport_Fechamento_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Cancel tells a modal caller that nothing was saved. Close then ends the form.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			this.Close();
		}
		#endregion
		/// <summary>
		/// Clears the output of a previous generation before a reprocess. It deletes the summary
		/// and detail rows and sets traceability entry quantities to zero, while typed notes keep
		/// their quantities. The zeroing matters because Salvar adds each traceability carga to the
		/// quantity already on the note; a rerun would otherwise add on top of the old totals.
		/// </summary>
		private void Deleta_Processamento(string sId)
		{
			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			System.Text.StringBuilder sQuery_Aux = new System.Text.StringBuilder();

			sQuery_Aux.Append("delete from Report_Fechamento_Avaliacao_Os_Resumo where rfaor_rfaos_fkey ='" + Texto_Sql(sId) + "'");
			sQuery_Aux.Append("delete from Report_Fechamento_Avaliacao_Os_Detalhe where rfaoi_rfaos_fkey ='" + Texto_Sql(sId) + "'");
			sQuery_Aux.Append("update Report_Fechamento_Avaliacao_Os_Nota_Entrada set rfaon_qtd=0 where rfaon_tipo_nota='Rastreabilidade' and rfaon_rfaor_rfaos_fkey ='" + Texto_Sql(sId) + "'");

			// The three statements are appended into a single string and sent in one call. The id
			// is escaped with Texto_Sql in each statement.
			conexao_Base_Aux.Executar_Sql(sQuery_Aux.ToString());
			conexao_Base_Aux.Fechar();
		}
		/// <summary>
		/// Generates or regenerates the closing. It stops at once if no branch is selected.
		/// Otherwise it saves the header, then one detail record per service order and seal group,
		/// then summary rows per agent group and traceability notes. It then optionally inserts
		/// entry notes, writes the final seal sequence texts, reports orders whose seal text could
		/// not be parsed, and reloads the screen.
		/// </summary>
		private void Salvar()
		{

			// This check runs before the busy indicator starts, so the early return leaves nothing
			// to stop.
			if (this.uscFiltro_Filial_Filial.Filial == null)
			{
				Util.Mensagem.Exibir_Aviso("Selecione a Filial primeiro.");
				return;
			}

			Util.Trabalho.Iniciar(true);

			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// Service orders for the branch and period. Every later query in this method uses the
			// same branch and period, so header, details and summary cover the same set.
			CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento");
			sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);

			// Each procedure call here gets 240 seconds. Processing a whole period can take longer
			// than a normal call.
			conexao_Base_Aux.CommandTimeout = 240;
			conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);

			System.Data.DataTable dt = sQuery_Aux.Retorno_DataSet.Tables[0];
			string sOsPkey_Aux = string.Empty;
			string sOsDocu_Numb_Aux = string.Empty;
			DateTime sOsAbertura_Aux;

			string sOsextin_Memo_Po = string.Empty;
			string sOsextin_Memo_Apem = string.Empty;
			string sOsextin_Memo_Co2 = string.Empty;

			string sCustAlias_Aux = string.Empty;
			string sFiouDocu_Numb_Aux = string.Empty;

			// Each order resets these dates to DateTime.MinValue when its column is empty. A
			// previous order's date never carries over, and MinValue can never fall inside the
			// period check below.
			DateTime sOs_Extin_Memo_Po_Data = DateTime.MinValue;
			DateTime sOs_Extin_Memo_Apem_Data = DateTime.MinValue;
			DateTime sOs_Extin_Memo_Co2_Data = DateTime.MinValue;
			// Collects document number and seal text joined by a bar for each failed parse, with
			// no separator between entries. It is shown after Fim do processamento.
			string Os_Erradas_Aux = string.Empty;

			clsFechamento_OS_Detalhe objOsFechamentoOsDetalhe_Aux;

			clsFechamento_OS objOsFechamento_Aux = new clsFechamento_OS(Util.Sessao.Sessao_Atual, conexao_Base_Aux);
			objOsFechamento_Aux.Periodo_Inicial = evranoPeriodo_Fechamento.CALTARIX_Data_Inicial;
			objOsFechamento_Aux.Periodo_Final = evranoPeriodo_Fechamento.CALTARIX_Data_Final;

			objOsFechamento_Aux.Registro_DCF = textEdit_Registro_DCF.Text;
			objOsFechamento_Aux.Filial_ID = uscFiltro_Filial_Filial.Filial.ID;
			objOsFechamento_Aux.Seq_01_Inicial = textEdit_Seq1_Inicial.Text;
			objOsFechamento_Aux.Seq_01_Final = textEdit_Seq1_Final.Text;
			objOsFechamento_Aux.Seq_02_Inicial = textEdit_Seq2_Inicial.Text;
			objOsFechamento_Aux.Seq_02_Final = textEdit_Seq2_Final.Text;
			objOsFechamento_Aux.Seq_03_Inicial = textEdit_Seq3_Inicial.Text;
			objOsFechamento_Aux.Seq_03_Final = textEdit_Seq3_Final.Text;
			objOsFechamento_Aux.Qtd_Selos = textEdit_Qtd_Selos.Text;
			objOsFechamento_Aux.Observacao = memoEdit_Observacao.Text;

			objOsFechamento_Aux.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
			objOsFechamento_Aux.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;

			// An empty date editor leaves the header's date as the object holds it, rather than
			// writing a value.
			if (dateEdit_Seq1_Data_Resumo.EditValue != null)
			{
				objOsFechamento_Aux.Seq_01_Final_Resumo_Data = (DateTime)dateEdit_Seq1_Data_Resumo.EditValue;
			}
			objOsFechamento_Aux.Seq_01_Qtd_Selos = textEdit_Seq1_Qtd_Resumo.Text;
			objOsFechamento_Aux.Seq_03_Inicial_Resumo = textEdit_Seq3_Inicial_Resumo.Text;
			objOsFechamento_Aux.Seq_03_Final_Resumo = textEdit_Seq3_Final_Resumo.Text;

			if (dateEdit_Seq3_Data_Resumo.EditValue != null)
			{
				objOsFechamento_Aux.Seq_03_Final_Resumo_Data = (DateTime)dateEdit_Seq3_Data_Resumo.EditValue;
			}

			objOsFechamento_Aux.Seq_02_Inicial_Resumo = textEdit_Seq2_Inicial_Resumo.Text;
			objOsFechamento_Aux.Seq_02_Final_Resumo = textEdit_Seq2_Final_Resumo.Text;
			// The second quantity editor feeds Seq_03_Qtd_Selos, matching the mapping used in
			// Monta_Tela.
			objOsFechamento_Aux.Seq_03_Qtd_Selos = textEdit_Seq2_Qtd_Resumo.Text;
			objOsFechamento_Aux.Seq_04_Inicial_Resumo = textEdit_Seq4_Inicial_Resumo.Text;
			objOsFechamento_Aux.Seq_04_Final_Resumo = textEdit_Seq4_Final_Resumo.Text;

			// Fills the first and last service order numbers from the header procedure before the
			// header is saved. Those values are what Save stores, not the OS editors.
			Pegar_Sequencia_Os_Cabec(objOsFechamento_Aux);

			// On reprocess, old rows for myID are deleted first and the header is given myID as
			// its ID. Every later child row reads objOsFechamento_Aux.ID after the Salvar below,
			// so it must be final by then.
			if (checkEdit_Processar.Checked)
			{
				Deleta_Processamento(myID);
				objOsFechamento_Aux.ID = this.myID;
			}
			// Must come before all child inserts, because details, summaries and notes take the
			// header's ID as their parent.
			objOsFechamento_Aux.Salvar();


			System.Data.DataTable dtsByCompany_Sequencia = new System.Data.DataTable();
			clsFechamento_OS_Resumo objOs_Resumo;

			// One pass per service order. Each order fetches its own seal sequence rows, then runs
			// three separate passes for seal groups 001, 002 and 003.
			foreach (DataRow drCapa_Aux in dt.Rows)
			{

				sOsPkey_Aux = drCapa_Aux["oser_pkey"].ToString();
				sOsDocu_Numb_Aux = drCapa_Aux["oser_docu_numb"].ToString();
				// A direct cast, so the opening date column must hold a non-null date for every
				// order.
				sOsAbertura_Aux = (DateTime)drCapa_Aux["oser_abertura"];

				sOsextin_Memo_Po = drCapa_Aux["oser_extin_memo_po"].ToString();
				sOsextin_Memo_Apem = drCapa_Aux["oser_extin_memo_apem"].ToString();
				sOsextin_Memo_Co2 = drCapa_Aux["oser_extin_memo_co2"].ToString();

				sCustAlias_Aux = drCapa_Aux["cust_alia"].ToString();
				sFiouDocu_Numb_Aux = drCapa_Aux["fiou_docu_numb"].ToString();

				// DBNull converts to an empty string, so an empty string here means the column is
				// null.
				if (drCapa_Aux["oser_extin_memo_po_data"].ToString() != string.Empty)
				{
					sOs_Extin_Memo_Po_Data = (DateTime)drCapa_Aux["oser_extin_memo_po_data"];
				}
				else
				{
					sOs_Extin_Memo_Po_Data = DateTime.MinValue;
				}

				if (drCapa_Aux["oser_extin_memo_apem_data"].ToString() != string.Empty)
				{
					sOs_Extin_Memo_Apem_Data = (DateTime)drCapa_Aux["oser_extin_memo_apem_data"];
				}
				else
				{
					sOs_Extin_Memo_Apem_Data = DateTime.MinValue;
				}

				if (drCapa_Aux["oser_extin_memo_co2_data"].ToString() != string.Empty)
				{
					sOs_Extin_Memo_Co2_Data = (DateTime)drCapa_Aux["oser_extin_memo_co2_data"];
				}
				else
				{
					sOs_Extin_Memo_Co2_Data = DateTime.MinValue;
				}

				// One detail object is reused for the three group passes. Each pass gives it a new
				// agent list and overwrites its seal data, and Salvar can be called on it up to
				// three times.
				objOsFechamentoOsDetalhe_Aux = new clsFechamento_OS_Detalhe(Util.Sessao.Sessao_Atual, conexao_Base_Aux);
				objOsFechamentoOsDetalhe_Aux.Data_Abertura = sOsAbertura_Aux;
				objOsFechamentoOsDetalhe_Aux.Fechamento_ID = objOsFechamento_Aux.ID;
				objOsFechamentoOsDetalhe_Aux.Nome_Cliente = sCustAlias_Aux;
				objOsFechamentoOsDetalhe_Aux.Numero_Documento = sOsDocu_Numb_Aux;
				objOsFechamentoOsDetalhe_Aux.Numero_NF = sFiouDocu_Numb_Aux;

				sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Selo_Sequencia");
				sQuery_Aux.Adicionar_Parametro("@oser_pkey", System.Data.SqlDbType.VarChar, sOsPkey_Aux, false);

				conexao_Base_Aux.CommandTimeout = 240;
				conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);

				dtsByCompany_Sequencia = sQuery_Aux.Retorno_DataSet.Tables[0];

				// Shared by all three passes. NumeroSequencia resets both to 0 on failure, so a
				// failed parse never leaves another group's numbers behind.
				long nSeq_1 = 0, nSeq_2 = 0;
				Boolean sElicencia = false;
				objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor = new List<clsTipo_Agente_Extintor>();
				// Every sequence row of group 001 re-parses the same powder seal text. On success
				// each matching row adds its agent to the list. On failure the order is added to
				// the error text once per matching row.
				foreach (System.Data.DataRow drSequencia_Aux in dtsByCompany_Sequencia.Rows)
				{
					var Agente = new clsTipo_Agente_Extintor();
					Agente.Codigo = drSequencia_Aux["prod_tage_fkey"].ToString();
					Agente.Descricao = drSequencia_Aux["descricao"].ToString();
					Agente.Quantidade = Convert.ToInt32(drSequencia_Aux["quantidade"]);
					Agente.GrupoAgentes = drSequencia_Aux["tage_grupo_selo_sequencia"].ToString();

					// A blank seal text skips the group silently and is not reported as an error.
					if (Agente.GrupoAgentes == "001" && sOsextin_Memo_Po.Trim()!="")
					{
						if (NumeroSequencia(sOsextin_Memo_Po, ref nSeq_1, ref nSeq_2) == true)
						{
							objOsFechamentoOsDetalhe_Aux.Selo_Data = sOs_Extin_Memo_Po_Data;
							objOsFechamentoOsDetalhe_Aux.Selo_Inicial = nSeq_1;
							objOsFechamentoOsDetalhe_Aux.Selo_Final = nSeq_2;
							objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor.Add(Agente);
							sElicencia = true;
						}
						else
						{
							Os_Erradas_Aux = Os_Erradas_Aux + sOsDocu_Numb_Aux + "|" + sOsextin_Memo_Po;
						}
					}
				}
				if (sElicencia == true)
				{
					// Both bounds are exclusive. A seal dated exactly at the period start, such as
					// midnight of the first day when the start is midnight, is not saved; neither
					// is one equal to the end.
					if (objOsFechamento_Aux.Periodo_Inicial < sOs_Extin_Memo_Po_Data && sOs_Extin_Memo_Po_Data < objOsFechamento_Aux.Periodo_Final)
					{
						objOsFechamentoOsDetalhe_Aux.Salvar();
					}

				}
				// Reset before the next group. A success in group 001 must not trigger a save in
				// group 002.
				sElicencia = false;
				objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor = new List<clsTipo_Agente_Extintor>();
				foreach (System.Data.DataRow drSequencia_Aux in dtsByCompany_Sequencia.Rows)
				{
					var Agente = new clsTipo_Agente_Extintor();
					Agente.Codigo = drSequencia_Aux["prod_tage_fkey"].ToString();
					Agente.Descricao = drSequencia_Aux["descricao"].ToString();
					Agente.Quantidade = Convert.ToInt32(drSequencia_Aux["quantidade"]);
					Agente.GrupoAgentes = drSequencia_Aux["tage_grupo_selo_sequencia"].ToString();
					// Same as the 001 pass, but for group 002, using the second seal text and its
					// date.
					if (Agente.GrupoAgentes == "002" && sOsextin_Memo_Apem.Trim() != "")
					{
						if (NumeroSequencia(sOsextin_Memo_Apem, ref nSeq_1, ref nSeq_2) == true)
						{
							objOsFechamentoOsDetalhe_Aux.Selo_Data = sOs_Extin_Memo_Apem_Data;
							objOsFechamentoOsDetalhe_Aux.Selo_Inicial = nSeq_1;
							objOsFechamentoOsDetalhe_Aux.Selo_Final = nSeq_2;
							objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor.Add(Agente);
							sElicencia = true;
						}
						else
						{
							Os_Erradas_Aux = Os_Erradas_Aux + sOsDocu_Numb_Aux + "|" + sOsextin_Memo_Apem;
						}
					}

				}
				if (sElicencia == true)
				{
					if (objOsFechamento_Aux.Periodo_Inicial < sOs_Extin_Memo_Apem_Data && sOs_Extin_Memo_Apem_Data < objOsFechamento_Aux.Periodo_Final)
					{
						objOsFechamentoOsDetalhe_Aux.Salvar();
					}
				}
				sElicencia = false;
				objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor = new List<clsTipo_Agente_Extintor>();
				foreach (System.Data.DataRow drSequencia_Aux in dtsByCompany_Sequencia.Rows)
				{
					var Agente = new clsTipo_Agente_Extintor();
					Agente.Codigo = drSequencia_Aux["prod_tage_fkey"].ToString();
					Agente.Descricao = drSequencia_Aux["descricao"].ToString();
					Agente.Quantidade = Convert.ToInt32(drSequencia_Aux["quantidade"]);
					Agente.GrupoAgentes = drSequencia_Aux["tage_grupo_selo_sequencia"].ToString();
					// Same pass for group 003, using the third seal text and its date.
					if (Agente.GrupoAgentes == "003" && sOsextin_Memo_Co2.Trim() != "")
					{
						if (NumeroSequencia(sOsextin_Memo_Co2, ref nSeq_1, ref nSeq_2) == true)
						{
							objOsFechamentoOsDetalhe_Aux.Selo_Data = sOs_Extin_Memo_Co2_Data;
							objOsFechamentoOsDetalhe_Aux.Selo_Inicial = nSeq_1;
							objOsFechamentoOsDetalhe_Aux.Selo_Final = nSeq_2;
							objOsFechamentoOsDetalhe_Aux.Tipo_Agente_Extintor.Add(Agente);
							sElicencia = true;
						}
						else
						{
							Os_Erradas_Aux = Os_Erradas_Aux + sOsDocu_Numb_Aux + "|" + sOsextin_Memo_Co2;
						}
					}

				}
				if (sElicencia == true)
				{
					if (objOsFechamento_Aux.Periodo_Inicial < sOs_Extin_Memo_Co2_Data && sOs_Extin_Memo_Co2_Data < objOsFechamento_Aux.Periodo_Final)
					{
						objOsFechamentoOsDetalhe_Aux.Salvar();
					}

				}
				sElicencia = false;
			}

			#region Inseri O.S. Sequencia de Resumo
            // Summary rows for the whole period, one per agent and load size as the procedure
            // returns them. Each becomes one summary record under the header.
            sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Selo_Sequencia_Resumo");
			sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);

			conexao_Base_Aux.CommandTimeout = 240;
			conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);

			DataTable drsResumo = sQuery_Aux.Retorno_DataSet.Tables[0];
			// The nominal load is parsed with pt-BR rules, so "2,5" becomes 2.5. The integer and
			// consumed conversions below use the current culture.
			System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("pt-BR");

			foreach (DataRow drResumo in drsResumo.Rows)
			{
				objOs_Resumo = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, conexao_Base_Aux);
				objOs_Resumo.Fechamento_ID = objOsFechamento_Aux.ID;
				objOs_Resumo.Carga_Nominal = Convert.ToDecimal(drResumo["prod_extin_carga_nominal"].ToString(), culture);

				// The limit is strictly greater than 12. A load of 12 is Portátil and 12.5 is
				// Sobre Rodas. The branches for 013 and 015 then blank the transport.
				if (objOs_Resumo.Carga_Nominal > Convert.ToDecimal(12))
				{
					objOs_Resumo.Transporte = "Sobre Rodas";
				}
				else
				{
					objOs_Resumo.Transporte = "Portátil";
				}

				objOs_Resumo.Tipo_Pressurizacao = drResumo["tage_tipo_pressurizacao"].ToString();
				objOs_Resumo.Nivel_ll = Convert.ToInt32(drResumo["qtd_nivel_ll"].ToString());
				objOs_Resumo.Nivel_lll = Convert.ToInt32(drResumo["qtd_nivel_lll"].ToString());
				objOs_Resumo.Quantidade = Convert.ToInt32(drResumo["qtd"].ToString());

				// Total weight is load times count. For example, 6 × 10 = 60.
				objOs_Resumo.Total = Convert.ToDecimal(objOs_Resumo.Carga_Nominal * objOs_Resumo.Quantidade);
				objOs_Resumo.Grupo_Codigo = drResumo["prod_tage_fkey"].ToString();
				
				// Only the BC and ABC groups get a consumed amount and a discard. The discard
				// comes from the form's fields, and Convert.ToInt32 of a decimal rounds to the
				// nearest even number, so 2.5 becomes 2.
				if (drResumo["prod_tage_fkey"].ToString() == "001" || drResumo["prod_tage_fkey"].ToString() == "002" || drResumo["prod_tage_fkey"].ToString() == "011")
				{
					objOs_Resumo.Grupo = "PÓ QUIMICO BC (001 - 002 - 011)";
					objOs_Resumo.Consumida = Convert.ToDecimal(drResumo["qtd_consumida_bc"].ToString());	
					objOs_Resumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_AB.Valor);
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "003" || drResumo["prod_tage_fkey"].ToString() == "004" || drResumo["prod_tage_fkey"].ToString() == "012" || drResumo["prod_tage_fkey"].ToString() == "014")
				{
					objOs_Resumo.Grupo = "PÓ QUIMICO ABC (003 - 004 - 012 - 014)";
					objOs_Resumo.Consumida = Convert.ToDecimal(drResumo["qtd_consumida_abc"].ToString());
					objOs_Resumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_ABC.Valor);
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "005")
				{
					objOs_Resumo.Grupo = "DIÓXIDO DE CARBONO (005)";
					// Carbon dioxide keeps its transport value but loses the pressurization type.
					objOs_Resumo.Tipo_Pressurizacao = "";
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "013")
				{
					objOs_Resumo.Tipo_Pressurizacao = "";
					objOs_Resumo.Grupo = "AMPOLA DE DIÓXIDO DE CARBONO (013)";
					objOs_Resumo.Transporte = "";
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "006" || drResumo["prod_tage_fkey"].ToString() == "007")
				{
					objOs_Resumo.Grupo = "ÁGUA (006 - 007)";
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "008" || drResumo["prod_tage_fkey"].ToString() == "009")
				{
					objOs_Resumo.Grupo = "ESPUMA MECÂNICA (008 - 009)";
				}
				else if (drResumo["prod_tage_fkey"].ToString() == "015")
				{
					objOs_Resumo.Tipo_Pressurizacao = "";
					objOs_Resumo.Grupo = "NITROGÊNIO (015)";
					objOs_Resumo.Transporte = "";
					// The group 015 consumed quantity is stored as the raw editor text. It is not
					// checked to be a number.
					objOs_Resumo.Qtd_Consumida_Grupo_015 = textEdit_Qtd_Consumida_Grupo_015.Text.ToString();
				}
				else
				{
					// Codes outside the known groups get an empty group name and are still saved,
					// unless the check below excludes them.
					objOs_Resumo.Grupo = "";
				}

				// Rows with codes 018 and 030 get a summary object built but are never saved.
				if (drResumo["prod_tage_fkey"].ToString() != "018" && drResumo["prod_tage_fkey"].ToString() != "030")
				{
					objOs_Resumo.Salvar();
				}

				conexao_Base_Aux.Fechar();
			}
			#endregion Inseri O.S. Sequencia de Resumo

			#region Inseri Rastreabilidade ABC e BC
			// Traceability lots for the period. Only powder rows of the BC and ABC groups produce
			// entry notes; all other codes are ignored.
			sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Rastreabilidade_Agente");
			sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
			sQuery_Aux.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);
			conexao_Base_Aux.CommandTimeout = 240;
			conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
			foreach (DataRow drRastr in sQuery_Aux.Retorno_DataSet.Tables[0].Rows)
			{ 
				if (drRastr["prod_tage_fkey"].ToString() == "001" || drRastr["prod_tage_fkey"].ToString() == "002" || drRastr["prod_tage_fkey"].ToString() == "011")
				{
					clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, conexao_Base_Aux);
					objOs_NotaEntrada.Fechamento_Id = objOsFechamento_Aux.ID;
					objOs_NotaEntrada.Nota = drRastr["osrs_rastreabilidade_agente"].ToString();
					// The note date is looked up per lot and falls back to the current time when
					// no date is found.
					objOs_NotaEntrada.Data = Pegar_Rastreabilidade_Data_Lote(objOs_NotaEntrada.Nota);
					objOs_NotaEntrada.Grupo = "PÓ QUIMICO BC (001 - 002 - 011)";
					objOs_NotaEntrada.Tipo_Nota = "Rastreabilidade";
					
					objOs_NotaEntrada.Carregar_Nota();
					// The row's load is added to whatever quantity Carregar_Nota leaves on the
					// object, so several rows for one lot add up. This is why Deleta_Processamento
					// zeroes traceability quantities before a rerun.
					objOs_NotaEntrada.Qtd = objOs_NotaEntrada.Qtd + Convert.ToDecimal(drRastr["prod_extin_carga_nominal"]);
					objOs_NotaEntrada.Salvar();
				}
				if (drRastr["prod_tage_fkey"].ToString() == "003" || drRastr["prod_tage_fkey"].ToString() == "004" || drRastr["prod_tage_fkey"].ToString() == "012" || drRastr["prod_tage_fkey"].ToString() == "014")
				{
					clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, conexao_Base_Aux);
					objOs_NotaEntrada.Fechamento_Id = objOsFechamento_Aux.ID;
					objOs_NotaEntrada.Nota = drRastr["osrs_rastreabilidade_agente"].ToString();
					objOs_NotaEntrada.Data = Pegar_Rastreabilidade_Data_Lote(objOs_NotaEntrada.Nota);
					objOs_NotaEntrada.Grupo = "PÓ QUIMICO ABC (003 - 004 - 012 - 014)";
					objOs_NotaEntrada.Tipo_Nota = "Rastreabilidade";

					objOs_NotaEntrada.Carregar_Nota();
					objOs_NotaEntrada.Qtd = objOs_NotaEntrada.Qtd + Convert.ToDecimal(drRastr["prod_extin_carga_nominal"]);
					objOs_NotaEntrada.Salvar();
				}
			}
			#endregion Inseri Rastreabilidade ABC e BC

			// Guarded by the visibility of the entry-note period editor. The designer sets it
			// hidden.
			if (evranoPeriodo_Nota_Entrada.Visible == true)
			{
				Inseri_Notas_Entrada(objOsFechamento_Aux.ID);
			}
			// Runs after all detail rows are saved, because the sequence lookup reads those detail
			// rows for this header.
			Atualizar_Sequencia_Selos_Final(objOsFechamento_Aux.ID);

			Util.Trabalho.Descansar();
			string msg = "";
			if (Os_Erradas_Aux.Trim() != "")
			{
				msg = " Erros de Sequencia ";
			}
			Util.Mensagem.Exibir_Aviso("Fim do processamento!" + msg + Os_Erradas_Aux);
			// A new closing adopts the generated id. The screen is then reloaded from the database
			// and the note and discard controls are enabled, as if the form had opened with that
			// id.
			myID = objOsFechamento_Aux.ID;
			if (myID != string.Empty)
			{
				Monta_Tela();
				this.simpleButton_Adicionar.Enabled = true;
				this.simpleButton_Remover.Enabled = true;
				this.evranoTextEditNumero_Descarte_AB.Enabled = true;
				this.evranoTextEditNumero_Descarte_ABC.Enabled = true;
				this.checkEdit_Processar.Enabled = true;
			}
		}
		/// <summary>
		/// Updates an existing closing without regenerating it. It loads the header, overwrites the
		/// editable texts, dates and observation, and saves. Then it reloads each summary row and
		/// stores the new discard or group 015 quantity. The period and branch are not written
		/// here; they change only through Salvar.
		/// </summary>
		private void Atualiza_Cabec_Relatorio()
		{
			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				clsFechamento_OS objOsFechamento_Aux = new clsFechamento_OS(Util.Sessao.Sessao_Atual, conexao_Aux);
				objOsFechamento_Aux.ID = myID;
				objOsFechamento_Aux.Carregar();

				objOsFechamento_Aux.Registro_DCF = textEdit_Registro_DCF.Text;
				objOsFechamento_Aux.Seq_01_Inicial = textEdit_Seq1_Inicial.Text;

				objOsFechamento_Aux.Seq_01_Final = textEdit_Seq1_Final.Text;
				objOsFechamento_Aux.Seq_02_Inicial = textEdit_Seq2_Inicial.Text;
				objOsFechamento_Aux.Seq_02_Final = textEdit_Seq2_Final.Text;
				objOsFechamento_Aux.Seq_03_Inicial = textEdit_Seq3_Inicial.Text;
				objOsFechamento_Aux.Seq_03_Final = textEdit_Seq3_Final.Text;
				objOsFechamento_Aux.Qtd_Selos = textEdit_Qtd_Selos.Text;

				objOsFechamento_Aux.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
				objOsFechamento_Aux.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;
				// A cleared date editor keeps the loaded date instead of erasing it.
				if (dateEdit_Seq1_Data_Resumo.EditValue != null)
					objOsFechamento_Aux.Seq_01_Final_Resumo_Data = (DateTime)dateEdit_Seq1_Data_Resumo.EditValue;
				if (dateEdit_Seq3_Data_Resumo.EditValue != null)
					objOsFechamento_Aux.Seq_03_Final_Resumo_Data = (DateTime)dateEdit_Seq3_Data_Resumo.EditValue;
				objOsFechamento_Aux.Seq_01_Qtd_Selos = textEdit_Seq1_Qtd_Resumo.Text;
				objOsFechamento_Aux.Seq_03_Qtd_Selos = textEdit_Seq2_Qtd_Resumo.Text;

				objOsFechamento_Aux.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
				objOsFechamento_Aux.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;
				objOsFechamento_Aux.Seq_02_Inicial_Resumo = textEdit_Seq2_Inicial_Resumo.Text;
				objOsFechamento_Aux.Seq_02_Final_Resumo = textEdit_Seq2_Final_Resumo.Text;
				objOsFechamento_Aux.Seq_03_Inicial_Resumo = textEdit_Seq3_Inicial_Resumo.Text;
				objOsFechamento_Aux.Seq_03_Final_Resumo = textEdit_Seq3_Final_Resumo.Text;
				objOsFechamento_Aux.Seq_04_Inicial_Resumo = textEdit_Seq4_Inicial_Resumo.Text;
				objOsFechamento_Aux.Seq_04_Final_Resumo = textEdit_Seq4_Final_Resumo.Text;

				// Unlike Salvar, the OS range is taken from the editors. A manual correction
				// survives an update without reprocess.
				objOsFechamento_Aux.Seq_OS_Inicial_Resumo = textEdit_Os_Inicial.Text;
				objOsFechamento_Aux.Seq_OS_Final_Resumo = textEdit_Os_Final.Text;
				objOsFechamento_Aux.Observacao = memoEdit_Observacao.Text;
				objOsFechamento_Aux.Salvar();

				CALTARIX.ConexaoSqlClient conexao_Aux_Resumo = null;
				try
				{
					conexao_Aux_Resumo = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					clsFechamento_OS_Resumo objOsFechamento_Resumo_Aux = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, conexao_Aux_Resumo);

					System.Data.DataSet dtSet = objOsFechamento_Resumo_Aux.Carregar_Todos(myID);
					if (dtSet.Tables.Count > 0)
					{
						foreach (System.Data.DataRow dr in dtSet.Tables[0].Rows)
						{
							// Each summary row is reloaded by its own key before changing it, so
							// fields this form does not edit keep their stored values.
							objOsFechamento_Resumo_Aux = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, conexao_Aux_Resumo);
							objOsFechamento_Resumo_Aux.ID = dr["rfaor_pkey"].ToString();
							objOsFechamento_Resumo_Aux.Carregar();

							// Same code groups as Salvar and Monta_Tela. Rows of other groups are
							// saved unchanged.
							if (dr["rfaor_grupo_codigo"].ToString() == "001" || dr["rfaor_grupo_codigo"].ToString() == "002" || dr["rfaor_grupo_codigo"].ToString() == "011")
								objOsFechamento_Resumo_Aux.Descarte = Convert.ToInt32(this.evranoTextEditNumero_Descarte_AB.Valor);

							if (dr["rfaor_grupo_codigo"].ToString() == "003" || dr["rfaor_grupo_codigo"].ToString() == "004" || dr["rfaor_grupo_codigo"].ToString() == "012" || dr["rfaor_grupo_codigo"].ToString() == "014")
								objOsFechamento_Resumo_Aux.Descarte = Convert.ToInt32(this.evranoTextEditNumero_Descarte_ABC.Valor);

							if (dr["rfaor_grupo_codigo"].ToString() == "015")
								objOsFechamento_Resumo_Aux.Qtd_Consumida_Grupo_015 = this.textEdit_Qtd_Consumida_Grupo_015.Text;

							objOsFechamento_Resumo_Aux.Salvar();
						}
					}
				}
				finally
				{
					Liberar_Conexao(conexao_Aux_Resumo);
				}
			}
			finally
			{
				Liberar_Conexao(conexao_Aux);
			}
		}

		/// <summary>
		/// Returns the date of a traceability lot, using the period start and the lot as
		/// parameters. The first row with a non-empty date wins. With no rows, or only empty dates,
		/// it returns the time the method started.
		/// </summary>
		private DateTime Pegar_Rastreabilidade_Data_Lote(string sLote)
		{
			DateTime dData = System.DateTime.Now;

			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Rastreabilidade_Data_Lote");
				sQuery_Aux.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
				sQuery_Aux.Adicionar_Parametro("@Lote", System.Data.SqlDbType.VarChar, sLote, false);
				
				conexao_Aux.CommandTimeout = 240;
				conexao_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
				foreach (DataRow dr in sQuery_Aux.Retorno_DataSet.Tables[0].Rows)
				{
					if (!string.IsNullOrWhiteSpace(dr["Data"].ToString()))
					{
						dData = (DateTime)dr["Data"];
						break;
					}
				}
				return dData;
			}
			finally
			{
				// Closes plainly, with no rollback, and only when the connection is still open.
				if (conexao_Aux != null && conexao_Aux.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					conexao_Aux.Fechar();
				}
			}
		}
		/// <summary>
		/// Copies the first and last service order numbers of the period onto the header. Only the
		/// first returned row is used. With no rows the header keeps its previous values.
		/// </summary>
		private void Pegar_Sequencia_Os_Cabec(clsFechamento_OS objOsFechamento)
		{
			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Cabec");
				sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
				sQuery_Aux.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
				sQuery_Aux.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);

				conexao_Aux.CommandTimeout = 240;
				conexao_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
				foreach (DataRow dr in sQuery_Aux.Retorno_DataSet.Tables[0].Rows)
				{
					objOsFechamento.Seq_OS_Inicial_Resumo = dr["os_inicial"].ToString();
					objOsFechamento.Seq_OS_Final_Resumo = dr["os_final"].ToString();
					break;
				}
			}
			finally
			{
				if (conexao_Aux != null && conexao_Aux.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					conexao_Aux.Fechar();
				}
			}
		}
		/// <summary>
		/// Builds count and range texts for up to four seal sequences of the closing and writes
		/// them into the seq 02 and seq 04 summary columns. It does nothing when the first quantity
		/// editor has text. The branch parameter is the literal "001", not the selected branch.
		/// </summary>
		private void Atualizar_Sequencia_Selos(string rfaos_pkey)
		{
			if (textEdit_Seq1_Qtd_Resumo.Text.Trim() != "")
				return;

			DataTable dtSet_Aux = new DataTable();			
			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Selo_Sequencias");
			sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, "001", false);
			sQuery_Aux.Adicionar_Parametro("@rfaos_pkey", System.Data.SqlDbType.Int, rfaos_pkey, false);

			conexao_Base_Aux.CommandTimeout = 240;
			conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
			dtSet_Aux = sQuery_Aux.Retorno_DataSet.Tables[0];
			int nQtd = 0;
			string sSeq_1 = "";
			string sSeq_2 = "";
			string sSeq_3 = "";
			string sSeq_4 = "";

			for (int I = 0; I < dtSet_Aux.Rows.Count; I++)
			{
				if (I == 0)
				{
					// Count is inclusive: final 149 and start 100 give 1 + 149 − 100 = 50, written
					// as " 50 Inicial 100 Final 149". Leading zeros disappear through the Int32
					// round trip, so "000100" becomes 100.
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_1 = " " + nQtd.ToString() + " Inicial " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 1)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_2 = " " + nQtd.ToString() + " Inicial " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 2)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_3 = " " + nQtd.ToString() + " Inicial " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 3)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_4 = " " + nQtd.ToString() + " Inicial " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				// A fifth row only updates nQtd. Rows after it are skipped, and only four texts
				// are stored.
				if (I == 4)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
				}
			}

			#region Atualiza
			System.Text.StringBuilder sSql_Processa_Os_Aux = new System.Text.StringBuilder();
			sSql_Processa_Os_Aux.Append("update Report_Fechamento_Avaliacao_Os set ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_02_inicial_resumo = '" + sSeq_1 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_02_final_resumo = '" + sSeq_2 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_04_inicial_resumo = '" + sSeq_3 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_04_final_resumo = '" + sSeq_4 + "' ");
			sSql_Processa_Os_Aux.Append("where  rfaos_pkey = '" + Texto_Sql(rfaos_pkey) + "' ");
			conexao_Base_Aux.Executar_Sql(sSql_Processa_Os_Aux.ToString());
			#endregion

			conexao_Base_Aux.Fechar();

		}

		/// <summary>
		/// Called at the end of Salvar. Like the method above, it skips when the first quantity
		/// editor has text, but first rewrites each row's start. The new start is the lowest detail
		/// seal between the previous row's end and this row's end, then the same count and range
		/// texts are formatted with colons.
		/// </summary>
		private void Atualizar_Sequencia_Selos_Final(string rfaos_pkey)
		{
			if (textEdit_Seq1_Qtd_Resumo.Text.Trim() != "")
				return;

			DataTable dtSet_Aux = new DataTable();

			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure sQuery_Aux = new CALTARIX.Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Selo_Sequencias_Final");
			sQuery_Aux.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, "001", false);
			sQuery_Aux.Adicionar_Parametro("@rfaos_pkey", System.Data.SqlDbType.Int, rfaos_pkey, false);

			conexao_Base_Aux.CommandTimeout = 240;
			conexao_Base_Aux.Carregar_Stored_Procedure(sQuery_Aux, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.AutoDetectar);
			dtSet_Aux = sQuery_Aux.Retorno_DataSet.Tables[0];
			int nQtd = 0;
			string sSeq_1 = "";
			string sSeq_2 = "";
			string sSeq_3 = "";
			string sSeq_4 = "";
			string dtInicialAux = "";

			int seq = 0;
			
			foreach (DataRow dr in dtSet_Aux.Rows)
			{
				if (seq == 0)
				{
					try
					{
						// The first row uses "0000" as its lower bound and later rows use the
						// previous row's end. For example, with ends 000150 and 000300, row two
						// gets the lowest detail seal start above 000150 and below 000300.
						dr["inicial"] = retorna_sequencia_incial("0000", dr["final"].ToString(), rfaos_pkey);
					}
					catch (Exception)
					{
						// When no detail seal falls in the range, the lookup throws and the start
						// becomes "000000". The count then equals the end plus one; an end of 150
						// gives 151.
						dr["inicial"] = "000000";
					}
				}
				else
				{
					try
					{ 
						dr["inicial"] = retorna_sequencia_incial(dtInicialAux, dr["final"].ToString(), rfaos_pkey);
					}
					catch (Exception)
					{
						dr["inicial"] = "000000";
					}
				}

				try
				{ 
					dtInicialAux = dr["final"].ToString();
				}
				catch (Exception)
				{
					dtInicialAux = "000000";
				}
				
				seq += 1;

			}

			for (int I = 0; I < dtSet_Aux.Rows.Count; I++)
			{
				if (I == 0)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_1 = " " + nQtd.ToString() + " Inicial: " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 1)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_2 = " " + nQtd.ToString() + " Inicial: " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 2)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					// Rows three and four are prefixed with two spaces, rows one and two with one.
					sSeq_3 = "  " + nQtd.ToString() + " Inicial: " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 3)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
					sSeq_4 = "  " + nQtd.ToString() + " Inicial: " + Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()).ToString();
				}
				if (I == 4)
				{
					nQtd = 1 + Convert.ToInt32(dtSet_Aux.Rows[I]["final"].ToString()) - Convert.ToInt32(dtSet_Aux.Rows[I]["inicial"].ToString());
				}
			}

			#region Atualiza
			System.Text.StringBuilder sSql_Processa_Os_Aux = new System.Text.StringBuilder();
			sSql_Processa_Os_Aux.Append("update Report_Fechamento_Avaliacao_Os set ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_02_inicial_resumo = '" + sSeq_1 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_02_final_resumo = '" + sSeq_2 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_04_inicial_resumo = '" + sSeq_3 + "', ");
			sSql_Processa_Os_Aux.Append("rfaos_seq_04_final_resumo = '" + sSeq_4 + "' ");
			sSql_Processa_Os_Aux.Append("where  rfaos_pkey = '" + Texto_Sql(rfaos_pkey) + "' ");
			conexao_Base_Aux.Executar_Sql(sSql_Processa_Os_Aux.ToString());
			#endregion

			conexao_Base_Aux.Fechar();
		}

		/// <summary>
		/// Returns the smallest detail seal start of the closing strictly between the two bounds.
		/// Both bounds and the id are sent as quoted literals. With no matching row, Rows[0]
		/// throws, and the caller catches that and substitutes "000000".
		/// </summary>
		public string retorna_sequencia_incial(string inicial, string final, string id)
		{
			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			System.Text.StringBuilder sQuery_Aux = new System.Text.StringBuilder();
			System.Data.DataSet dtsByCompany = new System.Data.DataSet();

			sQuery_Aux.Append("select top 1 rfaoi_selo_Inicial ");
			sQuery_Aux.Append("from Report_Fechamento_Avaliacao_Os_Detalhe ");
			sQuery_Aux.AppendFormat("where rfaoi_selo_inicial > '{0}'  and rfaoi_selo_inicial < '{1}' and rfaoi_rfaos_fkey = '{2}' order by rfaoi_selo_Inicial", Texto_Sql(inicial), Texto_Sql(final), Texto_Sql(id));
			dtsByCompany = conexao_Base_Aux.Carregar_DataSet(sQuery_Aux.ToString());

			conexao_Base_Aux.Fechar();

			return dtsByCompany.Tables[0].Rows[0]["rfaoi_selo_Inicial"].ToString();
		}

		/// <summary>
		/// Inserts one entry note per distinct first entry document of the product lots moved in
		/// the entry-note period. Only moves for the three listed product codes that are linked to
		/// an order item count. Each row gets the key MAX + 1, a code, a date and a group.
		/// </summary>
		public void Inseri_Notas_Entrada(string rfaor_rfaos_fkey)
		{
			CALTARIX.ConexaoSqlClient conexao_Base_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.SQLEdit sSql_Remocao_Toggle = new CALTARIX.SQLEdit();
			System.Text.StringBuilder sQuery_Aux = new System.Text.StringBuilder();
			System.Data.DataSet dtsByCompany = new System.Data.DataSet();
			sQuery_Aux.Append("SELECT DISTINCT");
			sQuery_Aux.Append("(");
			sQuery_Aux.Append("SELECT TOP 1 fiin_code ");
			sQuery_Aux.Append("FROM Kardex_Lote ");
			sQuery_Aux.Append("INNER JOIN Fiscal_Document_In ON klot_fiin_fkey = fiin_pkey ");
			sQuery_Aux.Append("WHERE klot_prod_fkey = Klot_Pai.klot_prod_fkey ");
			sQuery_Aux.Append("AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey ");
			sQuery_Aux.Append("ORDER BY klot_data");
			sQuery_Aux.Append(") AS fiin_code,");
			sQuery_Aux.Append("(");
			sQuery_Aux.Append("SELECT TOP 1 fiin_in___date ");
			sQuery_Aux.Append("FROM Kardex_Lote ");
			sQuery_Aux.Append("INNER JOIN Fiscal_Document_In ON klot_fiin_fkey = fiin_pkey ");
			sQuery_Aux.Append("WHERE klot_prod_fkey = Klot_Pai.klot_prod_fkey ");
			sQuery_Aux.Append("AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey ");
			sQuery_Aux.Append("ORDER BY klot_data ");
			sQuery_Aux.Append(") AS fiin_in___date ");
			sQuery_Aux.Append("FROM Kardex_Lote AS Klot_Pai ");
			sQuery_Aux.Append("INNER JOIN Kardex ON Klot_Pai.klot_kard_fkey = kard_pkey ");
			sQuery_Aux.Append("INNER JOIN Product ON Klot_Pai.klot_prod_fkey = prod_pkey ");
			// Both period bounds are formatted as yyyy-MM-dd HH:mm, so seconds are dropped; the
			// end's 23:59:59 becomes 23:59.
			sQuery_Aux.AppendFormat("WHERE  kard_data BETWEEN '{0}' AND '{1}' AND prod_bar__code in ('mp003','mp004','mp002') ", evranoPeriodo_Nota_Entrada.CALTARIX_Data_Inicial.ToString("yyyy-MM-dd HH:mm"), evranoPeriodo_Nota_Entrada.CALTARIX_Data_Final.ToString("yyyy-MM-dd HH:mm"));
			sQuery_Aux.Append("AND NOT kard_osit_fkey IS NULL ");
			dtsByCompany = conexao_Base_Aux.Carregar_DataSet(sQuery_Aux.ToString());

			foreach (System.Data.DataRow dr in dtsByCompany.Tables[0].Rows)
			{
				System.Text.StringBuilder sQuery_Aux_Aux = new System.Text.StringBuilder();
				// The next key is computed again before each insert, so each row sees the one
				// inserted just before it.
				sQuery_Aux_Aux.Append("select ISNULL(MAX(rfaon_pkey),0)+1 as rfaon_pkey from Report_Fechamento_Avaliacao_Os_Nota_Entrada");
				string nPkey = conexao_Base_Aux.Carregar_DataSet(sQuery_Aux_Aux.ToString()).Tables[0].Rows[0]["rfaon_pkey"].ToString();

				sSql_Remocao_Toggle = new CALTARIX.SQLEdit();
				sSql_Remocao_Toggle.AddNew("Report_Fechamento_Avaliacao_Os_Nota_Entrada", CALTARIX.SQLEdit.eType.aeInserir);
				sSql_Remocao_Toggle.Fd("rfaon_pkey", nPkey, CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Caracter, 0, false);
				sSql_Remocao_Toggle.Fd("rfaon_rfaor_rfaos_fkey", rfaor_rfaos_fkey, CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Caracter, 0, false);
				sSql_Remocao_Toggle.Fd("rfaon_nota", dr["fiin_code"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Caracter, 0, false);
				// A direct cast. A lot without an entry document date makes this throw and stops
				// the remaining inserts.
				sSql_Remocao_Toggle.Fd("rfaon_data", (DateTime)dr["fiin_in___date"], CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Data, 0, false);
				// Only a document code equal to "ABC" goes to the ABC group; every other code goes
				// to BC.
				if (dr["fiin_code"].ToString() == "ABC")
				{
					sSql_Remocao_Toggle.Fd("rfaon_grupo", "PÓ QUIMICO ABC (003 - 004 - 012 - 014)", CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Caracter, 0, false);
				}
				else
				{
					sSql_Remocao_Toggle.Fd("rfaon_grupo", "PÓ QUIMICO BC (001 - 002 - 011)", CALTARIX.SQLEdit.eSQLEdit_DataType.aeCampo_Caracter, 0, false);
				}
				sSql_Remocao_Toggle.CreateSQL();
				conexao_Base_Aux.Executar_Sql(sSql_Remocao_Toggle.SQL);
			}
			conexao_Base_Aux.Fechar();
		}
		/// <summary>
		/// Parses a seal text into a first and last number: the first whitespace-separated word and
		/// the last word, after Pegar_Numeros. For example, if those give "00100" and "00149", seq1
		/// is 100 and seq2 is 149. A single word yields the same number twice. Any conversion error
		/// returns false with both set to 0.
		/// </summary>
		public Boolean NumeroSequencia(string texto, ref long seq1, ref long seq2)
		{
			Boolean sElicencia = false;
			// String.Split with no arguments splits on whitespace and keeps empty entries. A
			// trailing space makes the last word empty, which normally fails the conversion.
			string[] Palavras = texto.Split();
			try
			{
				seq1 = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(Palavras[0].ToString()));
				seq2 = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(Palavras[Palavras.Length - 1].ToString()));
				sElicencia = true;
			}
			catch (Exception)
			{
				seq1 = 0;
				seq2 = 0;
			}
			return sElicencia;
		}

		/// <summary>
		/// Saves a typed note under myID with the editors' number, date, group and quantity, then
		/// refreshes the grid and totals. An unreadable quantity shows QTD Inválida! but the note
		/// is still saved with quantity 0.
		/// </summary>
		private void simpleButton_Adicionar_Click(object sender, EventArgs e)
		{
			CALTARIX.ConexaoSqlClient conexao_Aux = null;
			try
			{
				conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = 
					new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual,conexao_Aux);
				objOs_NotaEntrada.Fechamento_Id = this.myID;
				objOs_NotaEntrada.Nota = this.textEdit_Nota.Text;
				objOs_NotaEntrada.Data = this.dateEdit_Data.DateTime;
				objOs_NotaEntrada.Grupo = this.comboBoxEdit_Grupo.Text;
				// The type stored here is Digitadas, not the Digitável text of the hidden radio.
				// Soma_Qtds totals only Rastreabilidade rows, so typed notes never reach the
				// labels.
				objOs_NotaEntrada.Tipo_Nota = "Digitadas";
				decimal custo = 0;
				try
				{
					custo = Convert.ToDecimal(textEdit_Qtd.Text);
				}
				catch (Exception)
				{
					Util.Mensagem.Exibir_Aviso("QTD Inválida!");
				}

				objOs_NotaEntrada.Qtd = custo;
				objOs_NotaEntrada.Salvar();
				Atualiza_Grid_Nota_Entrada(myID);
			}
			finally
			{
				Liberar_Conexao(conexao_Aux);
			}
		}

		private void simpleButton_Remover_Click(object sender, EventArgs e)
		{
			string id = string.Empty;
			try
			{
				// Reads the focused row's key. With no focused row the value is null and ToString
				// throws, which turns into the warning below.
				id = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
			}
			catch
			{
				Util.Mensagem.Exibir_Aviso("Selecione a Nota Primeiro no Grid.");
				return;
			}

			// Errors during deletion or refresh go to the shared error handler instead of
			// propagating. The busy indicator is stopped only on success.
			try
			{
				Util.Trabalho.Iniciar(true);
				
				CALTARIX.ConexaoSqlClient conexao_Aux = null;
				try
				{
					conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					clsFechamento_OS_Nota_Entrada objOs_NotaEntrada =
                        new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, conexao_Aux);

					objOs_NotaEntrada.ID = id;
					objOs_NotaEntrada.Excluir();

					Atualiza_Grid_Nota_Entrada(myID);
					

					Util.Trabalho.Descansar();
				}
				finally
				{
					Liberar_Conexao(conexao_Aux);
				}
			}
			catch (Exception erro)
			{
				Util.ValnoTra.Tratar_Erro(erro);
			}
		}

		private void radioGroup_Tipo_Nota_SelectedIndexChanged(object sender, EventArgs e)
		{
			Atualiza_Grid_Nota_Entrada(myID);
		}

		/// <summary>
		/// Saves an edited quantity or date right away. The record is reloaded by the focused row's
		/// key, the new value is taken from the changed row and saved. Other columns are ignored,
		/// and the focused column test is case-insensitive.
		/// </summary>
		private void gridConsultas_Nota_Entrada_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridViewMix = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			string[] sCampos = new string[] { "rfaon_qtd", "rfaon_data" };
			Boolean sAlterado = false;
			foreach (string s in sCampos)
			{
				if (s.ToUpper() == gridViewMix.FocusedColumn.FieldName.ToUpper())
				{
					sAlterado = true;
				}
			}
			if (sAlterado)
			{
				if (e.Column.FieldName == "rfaon_qtd")
				{
					CALTARIX.ConexaoSqlClient conexao_Aux = null;
					try
					{
						conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
						clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = 
							new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual,conexao_Aux);
						objOs_NotaEntrada.ID = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
						objOs_NotaEntrada.Carregar_ID();
						// Convert.ToDecimal runs after ValidatingEditor has accepted the text as a
						// number, so a rejected value never reaches this point.
						objOs_NotaEntrada.Qtd = Convert.ToDecimal(gridViewMix.GetRowCellValue(e.RowHandle, "rfaon_qtd"));
						objOs_NotaEntrada.Salvar();
					}
					finally
					{
						Liberar_Conexao(conexao_Aux);
					}
				}
				if (e.Column.FieldName == "rfaon_data")
				{
					CALTARIX.ConexaoSqlClient conexao_Aux = null;
					try
					{
						conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
						clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = 
							new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual,conexao_Aux);
						objOs_NotaEntrada.ID = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
						objOs_NotaEntrada.Carregar_ID();
						objOs_NotaEntrada.Data = Convert.ToDateTime(gridViewMix.GetRowCellValue(e.RowHandle, "rfaon_data"));
						objOs_NotaEntrada.Salvar();
					}
					finally
					{
						Liberar_Conexao(conexao_Aux);
					}
				}
			}
		}

		/// <summary>
		/// Rejects a non-numeric quantity and a date that DateTime.Parse cannot read under the
		/// current culture. Setting Valid to false keeps the editor open with the message.
		/// </summary>
		private void gridConsultas_Nota_Entrada_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (gridView_Nota_Entrada.FocusedColumn.FieldName == "rfaon_qtd")
			{
				if (!CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value.ToString()))
				{
					e.ErrorText = "Valor inválido";
					e.Valid = false;
				}
			}
			if (gridView_Nota_Entrada.FocusedColumn.FieldName == "rfaon_data")
			{
				try
				{
					DateTime.Parse(e.Value.ToString());
				}
				catch (Exception)
				{
					e.ErrorText = "Data inválida";
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// Only quantity and date may be edited. Every other column cancels the editor, so the key,
		/// number, group and type stay read-only.
		/// </summary>
		private void gridConsultas_Nota_Entrada_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridViewMix = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			string[] sCampos = new string[] { "rfaon_qtd", "rfaon_data" };
			Boolean sAlterado = false;
			foreach (string s in sCampos)
			{
				if (s.ToUpper() == gridViewMix.FocusedColumn.FieldName.ToUpper())
				{
					sAlterado = true;
				}
			}
			if (!sAlterado)
			{
				e.Cancel = true;
			}
			// The totals are queried again each time an editor is about to open, even when opening
			// is cancelled.
			Soma_Qtds(myID);
		}
		/// <summary>
		/// Recomputes the two traceability total labels from the summed notes of the id. The labels
		/// are cleared first, so a failure leaves them empty and the shared handler reports the
		/// error. Only Rastreabilidade rows are counted, the group must match the BC or ABC text
		/// exactly, and if a group appears twice the last row wins.
		/// </summary>
		private void Soma_Qtds(string ID)
		{
			try
			{
				labelControl_Qtd_BC.Text = "";
				labelControl_Qtd_ABC.Text = "";
				CALTARIX.ConexaoSqlClient conexao_Aux = null;
				try
				{
					conexao_Aux = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					clsFechamento_OS_Nota_Entrada objOs_NotaEntrada = 
						new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual,conexao_Aux);
					DataSet dtSet = objOs_NotaEntrada.Carregar_Todos_Somado(ID);
					decimal qtdbc = 0;
					decimal qtdabc = 0;
					foreach (System.Data.DataRow dr in dtSet.Tables[0].Rows)
					{
						if (dr["rfaon_tipo_nota"].ToString() == "Rastreabilidade")
						{
							if (dr["rfaon_grupo"].ToString() == "PÓ QUIMICO BC (001 - 002 - 011)")
							{
								qtdbc = Convert.ToDecimal(dr["Qtd"]);
							}
							if (dr["rfaon_grupo"].ToString() == "PÓ QUIMICO ABC (003 - 004 - 012 - 014)")
							{
								qtdabc = Convert.ToDecimal(dr["Qtd"]);
							}
						}
					}
					// With no matching rows both totals stay 0 and the labels read "Total Rastr.
					// BC = 0" and "Total Rastr. ABC = 0".
					labelControl_Qtd_BC.Text = "Total Rastr. BC = " + qtdbc.ToString();
					labelControl_Qtd_ABC.Text = "Total Rastr. ABC = " + qtdabc.ToString();
				}
				finally
				{
					Liberar_Conexao(conexao_Aux);
				}
			}
			catch (Exception erro)
			{
				Util.ValnoTra.Tratar_Erro(erro);
			}
		}
		#endregion
	}
}
