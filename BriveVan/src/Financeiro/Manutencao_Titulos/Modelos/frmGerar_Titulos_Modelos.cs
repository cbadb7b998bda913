/*
 * Builds, previews and saves, as one batch, the bills that come from a list of template keys.
 * Abrir creates the form, and Carregar loads the templates, fills the month list and builds the
 * first preview. Every later change goes through Executar: a month or count change rebuilds the
 * preview, the button rebuilds it, and a due date edit rechecks it for existing bills. Each of
 * these reads the controls into myGeracao, runs one of its methods on a new connection, and then
 * redraws the grid and the summary. Gerar reads and validates the items, asks for confirmation,
 * saves them through Gravar and closes with OK.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.Financeiro.Titulo_Modelo;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;



namespace BriveVan.Financeiro.Manutencao_Titulos.Modelos
{
	/// <summary>
	/// Dialog that previews, edits and saves, as one batch, the bills built from the chosen
	/// templates. myGeracao holds all state, and the controls only feed and show it.
	/// </summary>
	public class frmGerar_Titulos_Modelos : DevExpress.XtraEditors.XtraForm
	{

		/// <summary>
		/// True only while Carregar fills the month combo and the spin. Their EditValueChanged
		/// handlers skip Montar_Previa during that time, so the preview is built once afterwards
		/// and not on every item set.
		/// </summary>
		private bool myCarregando;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mes_Inicial;
		private DevExpress.XtraEditors.SpinEdit spinEdit_Meses;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Montar_Previa;
		private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
		private DevExpress.XtraGrid.GridControl gridControl_Previa;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parte;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mes;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_Vencimento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mes_Inicial;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Meses;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Montar_Previa;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;

		/// <summary>
		/// Only meaningful after a successful Gravar fills the ID lists.
		/// </summary>
		public Boolean Gerou_Pagar => this.myGeracao.IDs_Pagar.Count > 0;
		public Boolean Gerou_Receber => this.myGeracao.IDs_Receber.Count > 0;


		/// <summary>
		/// Created with the form, using the current session. Every operation gives it a new
		/// connection through Conexao before it calls any of its methods.
		/// </summary>
		private Geracao_Modelos myGeracao = new Geracao_Modelos(Util.Sessao.Sessao_Atual);

		public frmGerar_Titulos_Modelos()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// Gives Cancelar and Gerar to the extension as the actions of the form's cancel and
			// save buttons.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Des.Cancelar, new System.Action(this.Cancelar), BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, new System.Action(this.Gerar));
			// The spin's limits are set in code rather than in the designer.
			this.spinEdit_Meses.Properties.IsFloatValue = false;
			this.spinEdit_Meses.Properties.MinValue = 1m;
			this.spinEdit_Meses.Properties.MaxValue = 60m;
			this.labelControl_Resumo.TabStop = false;
			this.gridView_Previa.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = false,
				Exibir_Painel_Busca = false,
				Permitir_Filtrar_Coluna = false
			});
			// Only the due date and the amount can be edited.
			this.gridView_Previa.CALTARIX_Definir_Campos_Editaveis(new String[] { "Vencimento", "Valor" });
			// The amount editor uses a two-decimal numeric format.
			this.repositoryItemTextEdit_Valor.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");
			this.gridView_Previa.CellValueChanged += (s, e) =>
			{
				// A new due date can match or stop matching an existing bill, so the warnings are
				// rechecked against the database. An amount change only needs the totals redrawn.
				if (object.ReferenceEquals(e.Column, this.gridColumn_Vencimento))
					this.Executar(this.myGeracao.Conferir_Existentes);

				else if (object.ReferenceEquals(e.Column, this.gridColumn_Valor))
				{
					// An amount edit only redraws. The footer sum is recalculated from the grid,
					// and the label is recalculated from myGeracao.Itens.
					this.gridView_Previa.UpdateTotalSummary();
					this.Mostrar_Resumo();
				}
			};
			this.gridView_Previa.RowStyle += (s, e) =>
			{
				// Negative handles are not data rows and have no item behind them.
				if (e.RowHandle < 0)
					return;

				// The 'as' cast gives null for any row object that is not a Geracao_Modelos_Item,
				// and such rows keep the default style.
				BriveVan.Negocios.Financeiro.Titulo_Modelo.Geracao_Modelos_Item _item = this.gridView_Previa.GetRow(e.RowHandle) as BriveVan.Negocios.Financeiro.Titulo_Modelo.Geracao_Modelos_Item;
				if (_item != null && !String.IsNullOrEmpty(_item.Aviso))
				{
					// Rows that already have a matching bill get this colour, which the summary
					// text calls the highlighted lines.
					e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 235, 200);
					e.Appearance.Options.UseBackColor = true;
				}
			};
			// Runs for every footer cell, so the Natureza count takes that column's header
			// alignment as well.
			this.gridView_Previa.CustomDrawFooterCell += (s, e) =>
			{
				// Footer totals take the header's alignment, so the Valor sum lines up to the
				// right like its header.
				e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
			};
			// Rebuilds the preview with whatever month and count the controls hold when it is
			// clicked.
			this.simpleButton_Montar_Previa.Click += (s, e) => this.Executar(this.myGeracao.Montar_Previa);
			this.comboBoxEdit_Mes_Inicial.EditValueChanged += (s, e) =>
			{
				// Any month picked by the user rebuilds the preview. The flag only suppresses the
				// selection that Carregar makes.
				if (!this.myCarregando) this.Executar(this.myGeracao.Montar_Previa);
			};
			this.spinEdit_Meses.EditValueChanged += (s, e) =>
			{
				if (!this.myCarregando) this.Executar(this.myGeracao.Montar_Previa);
			};
		}

		/// <summary>
		/// Entry point for callers, who pass the keys of the templates to generate from.
		/// </summary>
		public static frmGerar_Titulos_Modelos Abrir(System.Windows.Forms.IWin32Window owner, List<String> listModelos_Pkey)
		{
			frmGerar_Titulos_Modelos frm = new frmGerar_Titulos_Modelos();
			// Returns the form only when loading succeeded and the dialog ended with OK, and the
			// caller then owns and disposes it. Otherwise the form is disposed and null is
			// returned.
			if (frm.Carregar(listModelos_Pkey) && frm.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
				return frm;

			frm.Dispose();
			return null;
		}

		/// <summary>
		/// Returns false after reporting the error itself, so Abrir only needs to dispose the form.
		/// </summary>
		private Boolean Carregar(List<String> listModelos_Pkey)
		{
			Exception _exc = null;
			CALTARIX.ConexaoSqlClient _conn = null;
			try
			{
				// Paired with Descansar in the finally block, so the indicator is turned off even
				// when loading throws.
				Util.Trabalho.Iniciar(true);

				_conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				// One connection serves both Carregar and the first Montar_Previa.
				this.myGeracao.Conexao = _conn;

				// Errors come back as a returned Exception rather than a throw. A non-null value
				// skips the combo filling and the preview.
				_exc = this.myGeracao.Carregar(listModelos_Pkey);
				if (_exc == null)
				{
					this.myCarregando = true;
					try
					{
						this.comboBoxEdit_Mes_Inicial.Properties.Items.Clear();
						// Offsets -12 to 24 give 37 entries, from twelve months before the
						// starting month that Carregar set to twenty-four months after it.
						for (Int32 _deslocamento = -12; _deslocamento <= 24; _deslocamento++)
							this.comboBoxEdit_Mes_Inicial.Properties.Items.Add(this.myGeracao.Mes_Inicial.AddMonths(_deslocamento).ToString("MM/yyyy"));

						// Index 12 is offset 0, that is the loaded Mes_Inicial itself. Setting it
						// raises EditValueChanged, which myCarregando silences.
						this.comboBoxEdit_Mes_Inicial.SelectedIndex = 12;
						this.spinEdit_Meses.Value = 1;
					}
					finally
					{
						this.myCarregando = false;
					}

					// The preview is built only after the flag is cleared in finally. This is the
					// single build that replaces the suppressed ones.
					_exc = this.myGeracao.Montar_Previa();
				}
			}
			catch (Exception ex)
			{
				_exc = ex;
			}
			finally
			{
				// The connection is closed only when it is open, so a failure before or during
				// opening does not trigger a second error here.
				if ((_conn != null) && (_conn.Estado_Conexao == System.Data.ConnectionState.Open))
					_conn.Fechar();

				Util.Trabalho.Descansar();
			}

			// Errors are shown only after the busy indicator is turned off and the connection is
			// closed.
			if (_exc != null)
			{
				Util.Erros.Processar_Erro(_exc);
				return false;
			}

			// The title shows how many templates were loaded. Confirmar uses the same title for
			// its dialog caption.
			this.Text = $"Gerar Títulos pelos Modelos ({this.myGeracao.Modelos.Count} modelo(s))";
			this.Mostrar();
			return true;
		}

		/// <summary>Lê os controles da tela.</summary>
		private void Ler()
		{
			// Commits any cell still being edited, so a typed due date or amount reaches the items
			// before they are checked or saved.
			this.gridView_Previa.CloseEditor();
			// Pushes the committed value into the bound item, so Conferir_Existentes and Validar
			// see it.
			this.gridView_Previa.UpdateCurrentRow();

			// With no selection or an unparseable item, Mes_Inicial keeps its previous value.
			if ((this.comboBoxEdit_Mes_Inicial.SelectedItem != null) &&
				DateTime.TryParseExact(this.comboBoxEdit_Mes_Inicial.SelectedItem.ToString(), "MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime _mes))
				this.myGeracao.Mes_Inicial = _mes;

			// The spin only allows whole numbers from 1 to 60.
			this.myGeracao.Meses = Convert.ToInt32(this.spinEdit_Meses.Value);
		}

		/// <summary>
		/// Reads the controls and runs the action on a fresh connection, which is closed afterwards
		/// only if it was left open.
		/// </summary>
		private void Executar(System.Func<Exception> Acao)
		{
			Exception _exc = null;
			CALTARIX.ConexaoSqlClient _conn = null;
			try
			{
				// Ler runs inside the try block, so a failure while reading the controls is
				// reported like any other failure.
				this.Ler();

				_conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				this.myGeracao.Conexao = _conn;

				// The action runs on the connection that was just assigned, and its returned
				// Exception is handled the same way as a thrown one.
				_exc = Acao();
			}
			catch (Exception ex)
			{
				_exc = ex;
			}
			finally
			{
				if ((_conn != null) && (_conn.Estado_Conexao == System.Data.ConnectionState.Open))
					_conn.Fechar();
			}

			// Redraws even after a failure, so the grid shows whatever state the items were left
			// in. The error is reported after that.
			this.Mostrar();
			if (_exc != null)
				Util.Erros.Processar_Erro(_exc);
		}

		private void Mostrar()
		{
			// Binding again picks up Itens whether Montar_Previa left the same list or a new one.
			// RefreshDataSource then redraws rows whose values changed.
			this.gridControl_Previa.DataSource = this.myGeracao.Itens;
			this.gridControl_Previa.RefreshDataSource();
			this.Mostrar_Resumo();
		}

		private void Mostrar_Resumo()
		{
			// Uses the same non-empty Aviso test as RowStyle, so this count equals the number of
			// highlighted rows.
			Int32 _avisos = this.myGeracao.Itens.Count(_x => !String.IsNullOrEmpty(_x.Aviso));
			// For example, three items of 100, 200 and 50 with one Aviso give "3 título(s) no
			// total de" followed by 350 in the current culture's currency format, then ". 1 já têm
			// título igual cadastrado (linhas destacadas)".
			this.labelControl_Resumo.Text = $"{this.myGeracao.Itens.Count} título(s) no total de {this.myGeracao.Itens.Sum(_x => _x.Valor):C2}" +
				(_avisos > 0 ? $". {_avisos} já têm título igual cadastrado (linhas destacadas)" : String.Empty);
		}

		private Boolean Confirmar()
		{
			// The two lists split the items by the text of Natureza, and each side appears in the
			// message only when it is not empty.
			List<Geracao_Modelos_Item> _pagar = this.myGeracao.Itens.Where(_x => _x.Natureza == "A Pagar").ToList();
			// Every item whose Natureza is not exactly "A Pagar" is counted as receivable.
			List<Geracao_Modelos_Item> _receber = this.myGeracao.Itens.Where(_x => _x.Natureza != "A Pagar").ToList();

			var _partes = new List<String>();
			if (_pagar.Count > 0)
				_partes.Add($"{_pagar.Count} a pagar no total de {_pagar.Sum(_x => _x.Valor):C2}");
			if (_receber.Count > 0)
				_partes.Add($"{_receber.Count} a receber no total de {_receber.Sum(_x => _x.Valor):C2}");

			Int32 _avisos = this.myGeracao.Itens.Count(_x => !String.IsNullOrEmpty(_x.Aviso));
			// With two payable items and one receivable item, the message begins "Serão gerados 2
			// a pagar no total de … e 1 a receber no total de …". It then gives the earliest and
			// latest due dates among all the items.
			var _msg = $"Serão gerados {String.Join(" e ", _partes)}, com vencimentos de {this.myGeracao.Itens.Min(_x => _x.Vencimento):dd/MM/yyyy} " +
				$"a {this.myGeracao.Itens.Max(_x => _x.Vencimento):dd/MM/yyyy}, por {this.myGeracao.Modelos.Count} modelo(s) em {this.myGeracao.Meses} mês(es)." +
				(_avisos > 0 ? $" {_avisos} deles já têm título igual cadastrado." : String.Empty) +
				" Depois de gerados, cada título é alterado ou excluído pela Manutenção de Títulos.";

			BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios _msgbox = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
			// Gerar continues to saving only when this returns true.
			return _msgbox.CALTARIX_Exibir_Confirmacao_Critica(this.Text, _msg);
		}

		private void Cancelar()
		{
			// A Cancel result makes Abrir dispose the form and return null.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Runs from the form's save button.
		/// </summary>
		private void Gerar()
		{
			// Validation and the user's confirmation both happen before any connection is opened
			// for saving.
			this.Ler();
			// Validar runs without assigning a new connection, before anything is written.
			Exception _exc = this.myGeracao.Validar();
			if (_exc != null)
			{
				Util.Erros.Processar_Erro(_exc);
				return;
			}

			if (!this.Confirmar())
				return;

			CALTARIX.ConexaoSqlClient _conn = null;
			try
			{
				// The busy indicator covers only Gravar.
				Util.Trabalho.Iniciar(true);

				_conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				this.myGeracao.Conexao = _conn;

				// The form's Name is passed to Gravar as it stands.
				_exc = this.myGeracao.Gravar(this.Name);
			}
			catch (Exception ex)
			{
				_exc = ex;
			}
			finally
			{
				// Descansar runs first here, then the connection is closed if it is still open.
				Util.Trabalho.Descansar();

				if ((_conn != null) && (_conn.Estado_Conexao == System.Data.ConnectionState.Open))
					_conn.Fechar();
			}

			// On failure the form stays open with the same items, so the user can correct them and
			// save again.
			if (_exc != null)
			{
				Util.Erros.Processar_Erro(_exc);
				return;
			}

			// The total reported is the sum of both ID lists that Gravar filled, with the batch
			// number that myGeracao holds.
			this.CALTARIX_Exibir_Toast($"{this.myGeracao.IDs_Pagar.Count + this.myGeracao.IDs_Receber.Count} título(s) gerado(s) no lote {this.myGeracao.Lote}.");
			// OK makes Abrir hand the form back, so the caller can read Gerou_Pagar and
			// Gerou_Receber.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		#region "Methods"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer's component container, then the base form's resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEdit_Mes_Inicial = new DevExpress.XtraEditors.ComboBoxEdit();
			this.spinEdit_Meses = new DevExpress.XtraEditors.SpinEdit();
			this.simpleButton_Montar_Previa = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
			this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
			this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Parte = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Mes = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit_Vencimento = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Mes_Inicial = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Meses = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Montar_Previa = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Meses.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes_Inicial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Montar_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
			this.SuspendLayout();
			this.layoutControl1.Controls.Add(this.comboBoxEdit_Mes_Inicial);
			this.layoutControl1.Controls.Add(this.spinEdit_Meses);
			this.layoutControl1.Controls.Add(this.simpleButton_Montar_Previa);
			this.layoutControl1.Controls.Add(this.labelControl_Resumo);
			this.layoutControl1.Controls.Add(this.gridControl_Previa);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1100, 560);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.comboBoxEdit_Mes_Inicial.Location = new System.Drawing.Point(104, 4);
			this.comboBoxEdit_Mes_Inicial.Name = "comboBoxEdit_Mes_Inicial";
			this.comboBoxEdit_Mes_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Mes_Inicial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Mes_Inicial.Size = new System.Drawing.Size(96, 20);
			this.comboBoxEdit_Mes_Inicial.StyleController = this.layoutControl1;
			this.comboBoxEdit_Mes_Inicial.TabIndex = 0;
			this.spinEdit_Meses.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.spinEdit_Meses.Location = new System.Drawing.Point(304, 4);
			this.spinEdit_Meses.Name = "spinEdit_Meses";
			this.spinEdit_Meses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEdit_Meses.Size = new System.Drawing.Size(70, 20);
			this.spinEdit_Meses.StyleController = this.layoutControl1;
			this.spinEdit_Meses.TabIndex = 1;
			this.simpleButton_Montar_Previa.Location = new System.Drawing.Point(378, 4);
			this.simpleButton_Montar_Previa.Name = "simpleButton_Montar_Previa";
			this.simpleButton_Montar_Previa.Size = new System.Drawing.Size(120, 22);
			this.simpleButton_Montar_Previa.StyleController = this.layoutControl1;
			this.simpleButton_Montar_Previa.TabIndex = 2;
			this.simpleButton_Montar_Previa.Text = "Refazer prévia";
			this.labelControl_Resumo.Location = new System.Drawing.Point(502, 6);
			this.labelControl_Resumo.Name = "labelControl_Resumo";
			this.labelControl_Resumo.Size = new System.Drawing.Size(594, 13);
			this.labelControl_Resumo.StyleController = this.layoutControl1;
			this.labelControl_Resumo.TabIndex = 3;
			this.gridControl_Previa.Location = new System.Drawing.Point(7, 53);
			this.gridControl_Previa.MainView = this.gridView_Previa;
			this.gridControl_Previa.Name = "gridControl_Previa";
			this.gridControl_Previa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemDateEdit_Vencimento,
			this.repositoryItemTextEdit_Valor});
			this.gridControl_Previa.Size = new System.Drawing.Size(1086, 500);
			this.gridControl_Previa.TabIndex = 4;
			this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Previa});
			this.gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_Natureza,
			this.gridColumn_Parte,
			this.gridColumn_Mes,
			this.gridColumn_Emissao,
			this.gridColumn_Vencimento,
			this.gridColumn_Documento,
			this.gridColumn_Descricao,
			this.gridColumn_Valor,
			this.gridColumn_Aviso});
			this.gridView_Previa.GridControl = this.gridControl_Previa;
			this.gridView_Previa.Name = "gridView_Previa";
			this.gridView_Previa.OptionsView.ShowFooter = true;
			this.gridColumn_Natureza.Caption = "Natureza";
			this.gridColumn_Natureza.FieldName = "Natureza";
			this.gridColumn_Natureza.Name = "gridColumn_Natureza";
			this.gridColumn_Natureza.OptionsColumn.FixedWidth = true;
			this.gridColumn_Natureza.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Natureza", "{0}")});
			this.gridColumn_Natureza.Visible = true;
			this.gridColumn_Natureza.VisibleIndex = 0;
			this.gridColumn_Natureza.Width = 75;
			this.gridColumn_Parte.Caption = "Fornecedor / Cliente";
			this.gridColumn_Parte.FieldName = "Parte";
			this.gridColumn_Parte.Name = "gridColumn_Parte";
			this.gridColumn_Parte.Visible = true;
			this.gridColumn_Parte.VisibleIndex = 1;
			this.gridColumn_Parte.Width = 200;
			this.gridColumn_Mes.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Mes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Mes.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Mes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Mes.Caption = "Mês";
			this.gridColumn_Mes.FieldName = "Mes";
			this.gridColumn_Mes.Name = "gridColumn_Mes";
			this.gridColumn_Mes.OptionsColumn.FixedWidth = true;
			this.gridColumn_Mes.Visible = true;
			this.gridColumn_Mes.VisibleIndex = 2;
			this.gridColumn_Mes.Width = 65;
			this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Emissao.Caption = "Emissão";
			this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Emissao.FieldName = "Emissao";
			this.gridColumn_Emissao.Name = "gridColumn_Emissao";
			this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
			this.gridColumn_Emissao.Visible = true;
			this.gridColumn_Emissao.VisibleIndex = 3;
			this.gridColumn_Emissao.Width = 85;
			this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.Caption = "Vencimento";
			this.gridColumn_Vencimento.ColumnEdit = this.repositoryItemDateEdit_Vencimento;
			this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Vencimento.FieldName = "Vencimento";
			this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
			this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
			this.gridColumn_Vencimento.Visible = true;
			this.gridColumn_Vencimento.VisibleIndex = 4;
			this.gridColumn_Vencimento.Width = 95;
			this.repositoryItemDateEdit_Vencimento.AutoHeight = false;
			this.repositoryItemDateEdit_Vencimento.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit_Vencimento.Name = "repositoryItemDateEdit_Vencimento";
			this.gridColumn_Documento.Caption = "Documento";
			this.gridColumn_Documento.FieldName = "Documento";
			this.gridColumn_Documento.Name = "gridColumn_Documento";
			this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
			this.gridColumn_Documento.Visible = true;
			this.gridColumn_Documento.VisibleIndex = 5;
			this.gridColumn_Documento.Width = 120;
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "Descricao";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 6;
			this.gridColumn_Descricao.Width = 220;
			this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Valor.Caption = "Valor";
			this.gridColumn_Valor.ColumnEdit = this.repositoryItemTextEdit_Valor;
			this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Valor.FieldName = "Valor";
			this.gridColumn_Valor.Name = "gridColumn_Valor";
			this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
			this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}")});
			this.gridColumn_Valor.Visible = true;
			this.gridColumn_Valor.VisibleIndex = 7;
			this.gridColumn_Valor.Width = 110;
			this.repositoryItemTextEdit_Valor.AutoHeight = false;
			this.repositoryItemTextEdit_Valor.Name = "repositoryItemTextEdit_Valor";
			this.gridColumn_Aviso.Caption = "Aviso";
			this.gridColumn_Aviso.FieldName = "Aviso";
			this.gridColumn_Aviso.Name = "gridColumn_Aviso";
			this.gridColumn_Aviso.Visible = true;
			this.gridColumn_Aviso.VisibleIndex = 8;
			this.gridColumn_Aviso.Width = 200;
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Mes_Inicial,
			this.layoutControlItem_Meses,
			this.layoutControlItem_Montar_Previa,
			this.layoutControlItem_Resumo,
			this.layoutControlGroup_Previa});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(1100, 560);
			this.Root.TextVisible = false;
			this.layoutControlItem_Mes_Inicial.Control = this.comboBoxEdit_Mes_Inicial;
			this.layoutControlItem_Mes_Inicial.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Mes_Inicial.MaxSize = new System.Drawing.Size(200, 26);
			this.layoutControlItem_Mes_Inicial.MinSize = new System.Drawing.Size(200, 26);
			this.layoutControlItem_Mes_Inicial.Name = "layoutControlItem_Mes_Inicial";
			this.layoutControlItem_Mes_Inicial.Size = new System.Drawing.Size(200, 26);
			this.layoutControlItem_Mes_Inicial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Mes_Inicial.Text = "Mês inicial:";
			this.layoutControlItem_Mes_Inicial.TextSize = new System.Drawing.Size(96, 13);
			this.layoutControlItem_Meses.Control = this.spinEdit_Meses;
			this.layoutControlItem_Meses.Location = new System.Drawing.Point(200, 0);
			this.layoutControlItem_Meses.MaxSize = new System.Drawing.Size(174, 26);
			this.layoutControlItem_Meses.MinSize = new System.Drawing.Size(174, 26);
			this.layoutControlItem_Meses.Name = "layoutControlItem_Meses";
			this.layoutControlItem_Meses.Size = new System.Drawing.Size(174, 26);
			this.layoutControlItem_Meses.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Meses.Text = "Quantos meses:";
			this.layoutControlItem_Meses.TextSize = new System.Drawing.Size(96, 13);
			this.layoutControlItem_Montar_Previa.Control = this.simpleButton_Montar_Previa;
			this.layoutControlItem_Montar_Previa.Location = new System.Drawing.Point(374, 0);
			this.layoutControlItem_Montar_Previa.MaxSize = new System.Drawing.Size(124, 26);
			this.layoutControlItem_Montar_Previa.MinSize = new System.Drawing.Size(124, 26);
			this.layoutControlItem_Montar_Previa.Name = "layoutControlItem_Montar_Previa";
			this.layoutControlItem_Montar_Previa.Size = new System.Drawing.Size(124, 26);
			this.layoutControlItem_Montar_Previa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Montar_Previa.TextVisible = false;
			this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
			this.layoutControlItem_Resumo.Location = new System.Drawing.Point(498, 0);
			this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
			this.layoutControlItem_Resumo.Size = new System.Drawing.Size(598, 26);
			this.layoutControlItem_Resumo.TextVisible = false;
			this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Previa});
			this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 26);
			this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
			this.layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup_Previa.Size = new System.Drawing.Size(1096, 530);
			this.layoutControlGroup_Previa.Text = "Títulos que serão gerados";
			this.layoutControlItem_Previa.Control = this.gridControl_Previa;
			this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
			this.layoutControlItem_Previa.Size = new System.Drawing.Size(1090, 503);
			this.layoutControlItem_Previa.TextVisible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 560);
			this.Controls.Add(this.layoutControl1);
			this.Name = "frmGerar_Titulos_Modelos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gerar Títulos pelos Modelos";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Meses.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes_Inicial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Meses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Montar_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}

}
