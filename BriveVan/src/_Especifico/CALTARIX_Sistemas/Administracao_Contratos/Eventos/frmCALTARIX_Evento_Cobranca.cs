/*
 * Edits a single billing event in a dialog, keeping the record in myCadastro. The caller sets ID
 * or ID_Origem and calls Carregar. Carregar opens a connection, asks myCadastro to duplicate,
 * create or load the record, and copies it onto the controls. The Ok button runs Salvar, which
 * validates the screen and copies it back into myCadastro.Evento. Salvar then runs the business
 * check, asks for confirmation, saves on a new connection, and closes with DialogResult.OK.
 * Aplicar_Regra_Horario keeps the hourly and on-site checks consistent with the chosen unit, both
 * while the user edits and after a load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Eventos
{
	/// <summary>
	/// The dialog is meant to be shown modally. The caller reads DialogResult and, after an OK,
	/// reads ID.
	/// </summary>
	public class frmCALTARIX_Evento_Cobranca : XtraForm
	{
		#region Propriedades Públicas
		/// <summary>ID do evento a editar (vazio = novo registro).</summary>
		public string ID { get; set; } = string.Empty;
		/// <summary>ID de origem para duplicação (vazio = não é duplicação).</summary>
		public string ID_Origem { get; set; } = string.Empty;
		#endregion
		#region Propriedades Privadas
		/// <summary>
		/// Holds the event being edited and its Inclusao flag from construction to close. Its
		/// Conexao is set only while Carregar or Salvar runs.
		/// </summary>
		private BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Evento_Cobranca myCadastro =
			new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Evento_Cobranca(Util.Sessao.Sessao_Atual);
		#endregion
		#region Construtores
		public frmCALTARIX_Evento_Cobranca()
		{
			// The designer controls must exist before Inicializar_Componentes fills and wires
			// them.
			InitializeComponent();
			Inicializar_Componentes();
			// Focus is set on Shown, because the control cannot take focus before the form is
			// visible.
			Shown += (s, e) => textEdit_Descricao.Focus();
		}
		#endregion
		#region Inicialização de componentes
		private void Inicializar_Componentes()
		{
			// Binds the Ok button to Salvar, so Salvar is the only save path on this form.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
			// The three combos are filled from static lists of key/description pairs on the
			// business class.
			_Carregar_Combo(comboBoxEdit_Natureza, Cadastro_Evento_Cobranca.Naturezas);
			_Carregar_Combo(comboBoxEdit_Sinal, Cadastro_Evento_Cobranca.Sinais);
			_Carregar_Combo(comboBoxEdit_Unidade, Cadastro_Evento_Cobranca.Unidades);
			// A unidade 'H' é que define se o evento usa horário; por isso, ao
			// trocar a unidade ou marcar/desmarcar o exige-horário, as opções
			// mudam na hora, antes de o registro ser gravado.
			comboBoxEdit_Unidade.SelectedIndexChanged += (s, e) => Aplicar_Regra_Horario();
			checkEdit_Exige_Horario.CheckedChanged += (s, e) => Aplicar_Regra_Horario();
			textEdit_Ordem.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
			labelControl_Variaveis.Text = "Variáveis aceitas no texto da fatura: " +
				string.Join(", ", Cadastro_Evento_Cobranca.Variaveis);
			// Description and invoice text are the fields that CALTARIX_Executar_Validacao checks
			// in Salvar.
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, "");
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Texto_Modelo, "");
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		/// <summary>
		/// Each pair is added with its key, which Ler_Tela reads back through
		/// CALTARIX_Pegar_Item().Chave.
		/// </summary>
		private void _Carregar_Combo(ComboBoxEdit objCombo, IEnumerable<KeyValuePair<string, string>> listItens)
		{
			// With the text editor disabled, the user can pick only listed items, so every
			// selection maps to a known key.
			objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			foreach (var item in listItens)
				objCombo.CALTARIX_Adicionar_Item(item.Key, item.Value);
			// This assumes a non-empty list. The preselected item lets Ler_Tela read a key from
			// every combo without a null check.
			objCombo.SelectedIndex = 0;
		}
		#endregion
		#region Persistência
		/// <summary>
		/// Returns true when the screen was filled and false when the record cannot be opened. It
		/// must run before the form is shown.
		/// </summary>
		public bool Carregar()
		{
			// The connection is kept in a local so the finally block can close it on every exit
			// path.
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				myCadastro.Conexao = objConexao;
				Exception ex;
				// Duplication takes precedence, so ID is ignored whenever ID_Origem is filled.
				if (!string.IsNullOrWhiteSpace(ID_Origem))
				{
					ex = myCadastro.Duplicar(ID_Origem);
					// An informative exception means the record cannot be opened. The method
					// returns false so the caller does not show the form, while other exceptions
					// are rethrown below.
					if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception) return false;
				}
				else if (string.IsNullOrWhiteSpace(ID))
				{
					ex = myCadastro.Novo();
				}
				else
				{
					ex = myCadastro.Carregar(ID);
					if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception) return false;
				}
				// Errors that are not informative, such as connection or SQL failures, reach the
				// caller as exceptions, and the screen is left unfilled.
				if (ex != null) throw ex;
				Escrever_Tela();
				return true;
			}
			finally
			{
				// The connection is closed only when it is still open, so a failed open does not
				// call Fechar.
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();
				// The connection lives only for this call, so myCadastro never keeps a closed
				// connection between loading and saving.
				myCadastro.Conexao = null;
			}
		}

		private void Escrever_Tela()
		{
			BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Evento_Cobranca evento = myCadastro.Evento;
			// The code is read-only. A new or duplicated record shows placeholder text until
			// Gravar assigns the real code.
			textEdit_Codigo.Text = myCadastro.Inclusao ? "Gerado ao gravar" : evento.ID;
			textEdit_Descricao.Text = evento.Descricao;
			textEdit_Texto_Modelo.Text = evento.Texto_Modelo;
			// A blank Natureza leaves all three combos on the item 0 set by _Carregar_Combo, which
			// is the default for a new record.
			if (!string.IsNullOrWhiteSpace(evento.Natureza))
			{
				comboBoxEdit_Natureza.CALTARIX_Posicionar_Item(evento.Natureza, -1);
				comboBoxEdit_Sinal.CALTARIX_Posicionar_Item(evento.Sinal, -1);
				comboBoxEdit_Unidade.CALTARIX_Posicionar_Item(evento.Unidade, -1);
			}
			textEdit_Grupo.Text = evento.Grupo;
			// Ordem is set through EditValue so the numeric field set up in
			// Inicializar_Componentes receives the number itself.
			textEdit_Ordem.EditValue = evento.Ordem;
			checkEdit_Ativo.Checked = evento.Ativo;
			checkEdit_Exige_Horario.Checked = evento.Exige_Horario;
			checkEdit_Exige_Tecnico.Checked = evento.Exige_Tecnico;
			checkEdit_Atendimento_Local.Checked = evento.Atendimento_Local;
			// Setting the unit and the checks fired this rule while the other fields still held
			// earlier values. It is run again so the enabled state matches the loaded values even
			// when a Checked value did not change and fired no event.
			Aplicar_Regra_Horario();
			// Validation is run again so the field markers match the loaded text rather than the
			// empty form.
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		private void Ler_Tela()
		{
			BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Evento_Cobranca evento = myCadastro.Evento;
			// Text values are trimmed, so text made only of spaces is saved as empty.
			evento.Descricao = textEdit_Descricao.Text.Trim();
			evento.Texto_Modelo = textEdit_Texto_Modelo.Text.Trim();
			// These reads rely on each combo having a selected item, which _Carregar_Combo sets at
			// start.
			evento.Natureza = comboBoxEdit_Natureza.CALTARIX_Pegar_Item().Chave;
			evento.Sinal = comboBoxEdit_Sinal.CALTARIX_Pegar_Item().Chave;
			evento.Unidade = comboBoxEdit_Unidade.CALTARIX_Pegar_Item().Chave;
			evento.Grupo = textEdit_Grupo.Text.Trim();
			// An empty order field is saved as 0.
			evento.Ordem = textEdit_Ordem.CALTARIX_ToInt32(0, "");
			evento.Ativo = checkEdit_Ativo.Checked;
			evento.Exige_Horario = checkEdit_Exige_Horario.Checked;
			evento.Exige_Tecnico = checkEdit_Exige_Tecnico.Checked;
			evento.Atendimento_Local = checkEdit_Atendimento_Local.Checked;
		}

		/// <summary>Habilita ou desabilita o grupo de horário conforme a unidade escolhida.</summary>
		private void Aplicar_Regra_Horario()
		{
			// Pegar_Item is only read when an item is selected, so an empty selection counts as
			// "not hourly" instead of being read.
			bool bolHora = comboBoxEdit_Unidade.SelectedIndex >= 0 &&
				comboBoxEdit_Unidade.CALTARIX_Pegar_Item().Chave == "H";
			// The hourly check can be changed only when the unit key is 'H'.
			checkEdit_Exige_Horario.Enabled = bolHora;
			// Unchecking fires CheckedChanged, which runs this rule again before the next lines
			// run. This step has to come before the on-site rule, which reads the
			// already-corrected hourly check.
			if (!bolHora) checkEdit_Exige_Horario.Checked = false;
			// O atendimento no local só faz sentido onde as horas são o eixo do
			// cálculo, isto é, no evento que exige as horas inicial e final.
			checkEdit_Atendimento_Local.Enabled = checkEdit_Exige_Horario.Checked;
			// Any unit other than 'H' clears both flags in a chain. A loaded record whose flags
			// disagree with its unit is shown, and then saved, with those flags cleared.
			if (!checkEdit_Exige_Horario.Checked) checkEdit_Atendimento_Local.Checked = false;
		}

		private void Salvar()
		{
			// Screen validation runs before anything is copied, so a failed check leaves
			// myCadastro.Evento untouched.
			if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
			// Validar checks myCadastro.Evento, so the screen must be copied into it first.
			Ler_Tela();
			// Validar returns an exception instead of throwing it. In that case the user sees the
			// message and the form stays open.
			Exception ex = myCadastro.Validar();
			if (ex != null)
			{
				Util.Erros.Processar_Erro(ex, null);
				return;
			}
			// An empty ID tells the confirmation that this is an insert.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : myCadastro.Evento.ID) == DialogResult.No) return;
			ConexaoSqlClient objConexao = null;
			Exception exGravacao = null;
			try
			{
				// Iniciar is paired with Descansar in the finally block, so the busy indicator
				// ends even when opening or saving throws.
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				myCadastro.Conexao = objConexao;
				// Gravar reports failure through its return value. A thrown exception is caught
				// below and handled the same way.
				exGravacao = myCadastro.Gravar();
			}
			catch (Exception e)
			{
				// This also catches failures while opening the connection, so every save error
				// takes the same path after Descansar.
				exGravacao = e;
			}
			finally
			{
				Util.Trabalho.Descansar();
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();
				myCadastro.Conexao = null;
			}
			// On failure the form stays open with the user's input, so the save can be retried.
			if (exGravacao != null)
			{
				Util.Erros.Processar_Erro(exGravacao, null);
				return;
			}
			// ID is taken after Gravar so the caller receives the generated code of a new record.
			ID = myCadastro.Evento.ID;
			// Setting DialogResult signals success to the caller before the form closes.
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion
		#region Designer (gerado)
		/// <summary>
		/// Holds the non-visual components, including caltarixValidacao, so Dispose releases them
		/// with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl_Principal;
		private TextEdit textEdit_Codigo;
        private TextEdit textEdit_Descricao;
        private TextEdit textEdit_Texto_Modelo;
        private LabelControl labelControl_Variaveis;
        private ComboBoxEdit comboBoxEdit_Natureza;
        private ComboBoxEdit comboBoxEdit_Sinal;
        private ComboBoxEdit comboBoxEdit_Unidade;
        private TextEdit textEdit_Ordem;
        private TextEdit textEdit_Grupo;
        private CheckEdit checkEdit_Ativo;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Codigo;
        private LayoutControlItem layoutControlItem_Descricao;
        private LayoutControlItem layoutControlItem_Texto_Modelo;
        private LayoutControlItem layoutControlItem_Variaveis;
        private LayoutControlItem layoutControlItem_Natureza;
        private LayoutControlItem layoutControlItem_Sinal;
        private LayoutControlItem layoutControlItem_Unidade;
        private LayoutControlItem layoutControlItem_Ordem;
        private LayoutControlItem layoutControlItem_Grupo;
        private LayoutControlItem layoutControlItem_Ativo;
        private CheckEdit checkEdit_Exige_Horario;
        private CheckEdit checkEdit_Exige_Tecnico;
        private LayoutControlItem layoutControlItem_Exige_Tecnico;
        private LayoutControlItem layoutControlItem_Exige_Horario;
        private CheckEdit checkEdit_Atendimento_Local;
        private LayoutControlItem layoutControlItem_Atendimento_Local;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
		/// <summary>
		/// Checks the controls registered in Inicializar_Componentes. It is created with the
		/// components container.
		/// </summary>
		private CALTARIXValidacao caltarixValidacao;

		/// <summary>
		/// Releases the container's components only on an explicit dispose, then lets the base form
		/// free its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: every editor sits in one docked LayoutControl whose items set
		/// positions and captions. The description, invoice text and group fields are limited to
		/// 120, 240 and 60 characters. The BeginInit and EndInit calls hold back layout updates
		/// until all properties are set.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Texto_Modelo = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Variaveis = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Natureza = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_Sinal = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_Unidade = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Ordem = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Texto_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Variaveis = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Sinal = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Ordem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Grupo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
			this.checkEdit_Exige_Horario = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_Exige_Tecnico = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlItem_Exige_Tecnico = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Exige_Horario = new DevExpress.XtraLayout.LayoutControlItem();
			this.checkEdit_Atendimento_Local = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlItem_Atendimento_Local = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto_Modelo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Natureza.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Sinal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_Modelo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variaveis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Horario.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Tecnico.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Tecnico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Horario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atendimento_Local.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atendimento_Local)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Texto_Modelo);
			this.layoutControl_Principal.Controls.Add(this.labelControl_Variaveis);
			this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Natureza);
			this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Sinal);
			this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Unidade);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Ordem);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Grupo);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Horario);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Tecnico);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Atendimento_Local);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(660, 236);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// textEdit_Codigo
			// 
			this.textEdit_Codigo.Location = new System.Drawing.Point(100, 4);
			this.textEdit_Codigo.Name = "textEdit_Codigo";
			this.textEdit_Codigo.Properties.ReadOnly = true;
			this.textEdit_Codigo.Size = new System.Drawing.Size(140, 20);
			this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
			this.textEdit_Codigo.TabIndex = 0;
			this.textEdit_Codigo.TabStop = false;
			// 
			// textEdit_Descricao
			// 
			this.textEdit_Descricao.Location = new System.Drawing.Point(100, 28);
			this.textEdit_Descricao.Name = "textEdit_Descricao";
			this.textEdit_Descricao.Properties.MaxLength = 120;
			this.textEdit_Descricao.Size = new System.Drawing.Size(556, 20);
			this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
			this.textEdit_Descricao.TabIndex = 1;
			// 
			// textEdit_Texto_Modelo
			// 
			this.textEdit_Texto_Modelo.Location = new System.Drawing.Point(100, 52);
			this.textEdit_Texto_Modelo.Name = "textEdit_Texto_Modelo";
			this.textEdit_Texto_Modelo.Properties.MaxLength = 240;
			this.textEdit_Texto_Modelo.Size = new System.Drawing.Size(556, 20);
			this.textEdit_Texto_Modelo.StyleController = this.layoutControl_Principal;
			this.textEdit_Texto_Modelo.TabIndex = 2;
			// 
			// labelControl_Variaveis
			// 
			this.labelControl_Variaveis.Location = new System.Drawing.Point(4, 76);
			this.labelControl_Variaveis.Name = "labelControl_Variaveis";
			this.labelControl_Variaveis.Size = new System.Drawing.Size(652, 13);
			this.labelControl_Variaveis.StyleController = this.layoutControl_Principal;
			this.labelControl_Variaveis.TabIndex = 3;
			// 
			// comboBoxEdit_Natureza
			// 
			this.comboBoxEdit_Natureza.Location = new System.Drawing.Point(100, 100);
			this.comboBoxEdit_Natureza.Name = "comboBoxEdit_Natureza";
			this.comboBoxEdit_Natureza.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Natureza.Size = new System.Drawing.Size(228, 20);
			this.comboBoxEdit_Natureza.StyleController = this.layoutControl_Principal;
			this.comboBoxEdit_Natureza.TabIndex = 4;
			// 
			// comboBoxEdit_Sinal
			// 
			this.comboBoxEdit_Sinal.Location = new System.Drawing.Point(428, 100);
			this.comboBoxEdit_Sinal.Name = "comboBoxEdit_Sinal";
			this.comboBoxEdit_Sinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Sinal.Size = new System.Drawing.Size(228, 20);
			this.comboBoxEdit_Sinal.StyleController = this.layoutControl_Principal;
			this.comboBoxEdit_Sinal.TabIndex = 5;
			// 
			// comboBoxEdit_Unidade
			// 
			this.comboBoxEdit_Unidade.Location = new System.Drawing.Point(100, 124);
			this.comboBoxEdit_Unidade.Name = "comboBoxEdit_Unidade";
			this.comboBoxEdit_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Unidade.Size = new System.Drawing.Size(228, 20);
			this.comboBoxEdit_Unidade.StyleController = this.layoutControl_Principal;
			this.comboBoxEdit_Unidade.TabIndex = 6;
			// 
			// textEdit_Ordem
			// 
			this.textEdit_Ordem.Location = new System.Drawing.Point(428, 124);
			this.textEdit_Ordem.Name = "textEdit_Ordem";
			this.textEdit_Ordem.Size = new System.Drawing.Size(228, 20);
			this.textEdit_Ordem.StyleController = this.layoutControl_Principal;
			this.textEdit_Ordem.TabIndex = 7;
			// 
			// textEdit_Grupo
			// 
			this.textEdit_Grupo.Location = new System.Drawing.Point(100, 148);
			this.textEdit_Grupo.Name = "textEdit_Grupo";
			this.textEdit_Grupo.Properties.MaxLength = 60;
			this.textEdit_Grupo.Size = new System.Drawing.Size(228, 20);
			this.textEdit_Grupo.StyleController = this.layoutControl_Principal;
			this.textEdit_Grupo.TabIndex = 8;
			// 
			// checkEdit_Ativo
			// 
			this.checkEdit_Ativo.Location = new System.Drawing.Point(332, 148);
			this.checkEdit_Ativo.Name = "checkEdit_Ativo";
			this.checkEdit_Ativo.Properties.Caption = "Ativo";
			this.checkEdit_Ativo.Size = new System.Drawing.Size(324, 20);
			this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
			this.checkEdit_Ativo.TabIndex = 9;
			// 
			// checkEdit_Exige_Horario
			// 
			this.checkEdit_Exige_Horario.Location = new System.Drawing.Point(4, 172);
			this.checkEdit_Exige_Horario.Name = "checkEdit_Exige_Horario";
			this.checkEdit_Exige_Horario.Properties.Caption = "Exige hora inicial e final (só unidade Hora)";
			this.checkEdit_Exige_Horario.Size = new System.Drawing.Size(324, 20);
			this.checkEdit_Exige_Horario.StyleController = this.layoutControl_Principal;
			this.checkEdit_Exige_Horario.TabIndex = 10;
			// 
			// checkEdit_Exige_Tecnico
			// 
			this.checkEdit_Exige_Tecnico.Location = new System.Drawing.Point(332, 172);
			this.checkEdit_Exige_Tecnico.Name = "checkEdit_Exige_Tecnico";
			this.checkEdit_Exige_Tecnico.Properties.Caption = "Exige técnico";
			this.checkEdit_Exige_Tecnico.Size = new System.Drawing.Size(324, 20);
			this.checkEdit_Exige_Tecnico.StyleController = this.layoutControl_Principal;
			this.checkEdit_Exige_Tecnico.TabIndex = 11;
			// 
			// checkEdit_Atendimento_Local
			// 
			this.checkEdit_Atendimento_Local.Location = new System.Drawing.Point(4, 196);
			this.checkEdit_Atendimento_Local.Name = "checkEdit_Atendimento_Local";
			this.checkEdit_Atendimento_Local.Properties.Caption = "Atendimento no local: completa o tempo mínimo e soma o deslocamento do contrato (ex" +
    "ige horário)";
			this.checkEdit_Atendimento_Local.Size = new System.Drawing.Size(652, 20);
			this.checkEdit_Atendimento_Local.StyleController = this.layoutControl_Principal;
			this.checkEdit_Atendimento_Local.TabIndex = 12;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Texto_Modelo,
            this.layoutControlItem_Variaveis,
            this.layoutControlItem_Natureza,
            this.layoutControlItem_Sinal,
            this.layoutControlItem_Unidade,
            this.layoutControlItem_Ordem,
            this.layoutControlItem_Grupo,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Exige_Horario,
            this.layoutControlItem_Exige_Tecnico,
            this.layoutControlItem_Atendimento_Local,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(660, 236);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Codigo
			// 
			this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
			this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
			this.layoutControlItem_Codigo.Size = new System.Drawing.Size(240, 24);
			this.layoutControlItem_Codigo.Text = "Código:";
			this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Descricao
			// 
			this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
			this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
			this.layoutControlItem_Descricao.Size = new System.Drawing.Size(656, 24);
			this.layoutControlItem_Descricao.Text = "Descrição:";
			this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Texto_Modelo
			// 
			this.layoutControlItem_Texto_Modelo.Control = this.textEdit_Texto_Modelo;
			this.layoutControlItem_Texto_Modelo.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem_Texto_Modelo.Name = "layoutControlItem_Texto_Modelo";
			this.layoutControlItem_Texto_Modelo.Size = new System.Drawing.Size(656, 24);
			this.layoutControlItem_Texto_Modelo.Text = "Texto na Fatura:";
			this.layoutControlItem_Texto_Modelo.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Variaveis
			// 
			this.layoutControlItem_Variaveis.Control = this.labelControl_Variaveis;
			this.layoutControlItem_Variaveis.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem_Variaveis.Name = "layoutControlItem_Variaveis";
			this.layoutControlItem_Variaveis.Size = new System.Drawing.Size(656, 24);
			this.layoutControlItem_Variaveis.TextVisible = false;
			// 
			// layoutControlItem_Natureza
			// 
			this.layoutControlItem_Natureza.Control = this.comboBoxEdit_Natureza;
			this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 96);
			this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
			this.layoutControlItem_Natureza.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Natureza.Text = "Natureza:";
			this.layoutControlItem_Natureza.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Sinal
			// 
			this.layoutControlItem_Sinal.Control = this.comboBoxEdit_Sinal;
			this.layoutControlItem_Sinal.Location = new System.Drawing.Point(328, 96);
			this.layoutControlItem_Sinal.Name = "layoutControlItem_Sinal";
			this.layoutControlItem_Sinal.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Sinal.Text = "Sinal:";
			this.layoutControlItem_Sinal.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Unidade
			// 
			this.layoutControlItem_Unidade.Control = this.comboBoxEdit_Unidade;
			this.layoutControlItem_Unidade.Location = new System.Drawing.Point(0, 120);
			this.layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
			this.layoutControlItem_Unidade.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Unidade.Text = "Unidade:";
			this.layoutControlItem_Unidade.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Ordem
			// 
			this.layoutControlItem_Ordem.Control = this.textEdit_Ordem;
			this.layoutControlItem_Ordem.Location = new System.Drawing.Point(328, 120);
			this.layoutControlItem_Ordem.Name = "layoutControlItem_Ordem";
			this.layoutControlItem_Ordem.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Ordem.Text = "Ordem na Fatura:";
			this.layoutControlItem_Ordem.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Grupo
			// 
			this.layoutControlItem_Grupo.Control = this.textEdit_Grupo;
			this.layoutControlItem_Grupo.Location = new System.Drawing.Point(0, 144);
			this.layoutControlItem_Grupo.Name = "layoutControlItem_Grupo";
			this.layoutControlItem_Grupo.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Grupo.Text = "Grupo na Fatura:";
			this.layoutControlItem_Grupo.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem_Exige_Horario
			// 
			this.layoutControlItem_Exige_Horario.Control = this.checkEdit_Exige_Horario;
			this.layoutControlItem_Exige_Horario.Location = new System.Drawing.Point(0, 168);
			this.layoutControlItem_Exige_Horario.Name = "layoutControlItem_Exige_Horario";
			this.layoutControlItem_Exige_Horario.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Exige_Horario.TextVisible = false;
			// 
			// layoutControlItem_Exige_Tecnico
			// 
			this.layoutControlItem_Exige_Tecnico.Control = this.checkEdit_Exige_Tecnico;
			this.layoutControlItem_Exige_Tecnico.Location = new System.Drawing.Point(328, 168);
			this.layoutControlItem_Exige_Tecnico.Name = "layoutControlItem_Exige_Tecnico";
			this.layoutControlItem_Exige_Tecnico.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Exige_Tecnico.TextVisible = false;
			// 
			// layoutControlItem_Atendimento_Local
			// 
			this.layoutControlItem_Atendimento_Local.Control = this.checkEdit_Atendimento_Local;
			this.layoutControlItem_Atendimento_Local.Location = new System.Drawing.Point(0, 192);
			this.layoutControlItem_Atendimento_Local.Name = "layoutControlItem_Atendimento_Local";
			this.layoutControlItem_Atendimento_Local.Size = new System.Drawing.Size(656, 24);
			this.layoutControlItem_Atendimento_Local.TextVisible = false;
			// 
			// layoutControlItem_Ativo
			// 
			this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
			this.layoutControlItem_Ativo.Location = new System.Drawing.Point(328, 144);
			this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
			this.layoutControlItem_Ativo.Size = new System.Drawing.Size(328, 24);
			this.layoutControlItem_Ativo.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(240, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(416, 24);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 216);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(656, 16);
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmCALTARIX_Evento_Cobranca
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(660, 236);
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmCALTARIX_Evento_Cobranca";
			this.Text = "Evento de Cobrança";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto_Modelo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Natureza.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Sinal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_Modelo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variaveis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Horario.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Tecnico.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Tecnico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Horario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atendimento_Local.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atendimento_Local)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
