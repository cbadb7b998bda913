/*
 * A WinForms user control that lists vehicle brands in a DevExpress grid and lets the user create,
 * open and delete them from ribbon buttons. Carregar sets up the grid options once and then calls
 * Atualizar_Grid, which loads the brand list off the UI thread, keeps it in myLista and binds a
 * DataTable built by Montar_Tabela, refocusing a brand by ID afterwards. Criar_Ribbon must be
 * given the host's ribbon page before Gerenciar_Ribbon can enable or disable Details and Delete.
 * Novo, Detalhar and Excluir open the brand form or delete a brand, then reload the grid with the
 * affected ID. The busy state lives in the grid's progress panel and stops a second load from
 * starting while one runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Veiculos.Tabelas {
	/// <summary>
	/// ToolboxItem(false) keeps the control out of the designer toolbox; it is placed in code by
	/// its host.
	/// </summary>
	[ToolboxItem(false)]
	public class uscManutencao_Veiculos_Marcas : UserControl {
		public uscManutencao_Veiculos_Marcas() {
			this.InitializeComponent();
			// Double-click does not look at the ribbon buttons' enabled state; Detalhar's own
			// focused-row check is what guards it.
			this.gridView_Marcas.DoubleClick += (_, __) => this.Detalhar();
			this.gridView_Marcas.FocusedRowChanged += (_, __) => this.Gerenciar_Ribbon();
			// A filter change can hide the focused row or change which keys are picked up, so the
			// buttons are re-evaluated here as well as on focus change.
			this.gridView_Marcas.ColumnFilterChanged += (_, __) => this.Gerenciar_Ribbon();
			this.gridView_Marcas.RowCellStyle += this.GridView_Marcas_RowCellStyle;
		}

		private void GridView_Marcas_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
			// Negative handles are group rows and special rows such as the auto-filter row, which
			// have no brand cell to read.
			if (e.RowHandle < 0) return;
			var valor = this.gridView_Marcas.GetRowCellValue(e.RowHandle, "GridCol_Situacao").ToString();
			// Montar_Tabela writes only "INATIVA" or "ATIVA", and "ATIVA" does not start with
			// "INATIV", so only inactive brands turn red. The column name and these texts must
			// stay in step with Montar_Tabela.
			if (valor.StartsWith("INATIV")) {
				e.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Runs once, from the first Carregar. It binds the options toolbar to this grid with only
		/// the columns, export and print buttons, then sets the grid to read-only with an
		/// auto-filter row, group panel and search panel.
		/// </summary>
		private void Inicializar_Componentes() {
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Marcas;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
			var atributos_grid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos() {
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true
			};
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Marcas, atributos_grid);
			// The grid is still empty here, so the Details and Delete buttons start in the state
			// for no selection.
			this.Gerenciar_Ribbon();
		}

		public void Carregar() {
			// The grid options are set up only on the first load. Later calls only reload the
			// data.
			if (!this.myCarregado) {
				this.Inicializar_Componentes();
			}
			this.Atualizar_Grid(int.MinValue);
			// Atualizar_Grid is async void and returns at its first await, so myCarregado is
			// already true while the first list load is still running.
			this.myCarregado = true;
		}

		/// <summary>
		/// Pass int.MinValue to keep the row focused before the reload. Pass an ID to focus that
		/// brand instead. A call made while a load is running is dropped, not queued.
		/// </summary>
		private async void Atualizar_Grid(int iID_Selecao) {
			if (this.CALTARIX_Trabalhando) return;
			List<Negocios.Comum.Veiculo.Veiculos_Marcas.Marca> lista = null;
			// The flag is raised before the await, so any call that arrives during the load sees
			// it and returns at once.
			this.CALTARIX_Trabalhando = true;
			try {
				// Listar runs off the UI thread. Its result and any exception are both returned as
				// one Exception value, so a single branch reports either.
				var erro_carga = await Task.Run(() => {
					try {
						// Listar fills lista through the out parameter and returns an Exception,
						// null on success; the captured local is read only after the await
						// completes.
						return BriveVan.Negocios.Comum.Veiculo.Veiculos_Marcas.Listar(false, out lista, null);
					} catch (Exception ex) {
						return ex;
					}
				});
				if (erro_carga == null) {
					// The current ID is read before DataSource is replaced, because rebinding
					// resets the focused row.
					if (iID_Selecao == int.MinValue) {
						iID_Selecao = this.ID_Selecionado();
					}
					// myLista and the grid's DataSource are replaced together, so Detalhar looks
					// up IDs in the same list the grid shows.
					this.myLista = lista;
					this.gridControl_Marcas.DataSource = this.Montar_Tabela(lista);
					if (iID_Selecao != int.MinValue) {
						// Only rows that pass the current filter are searched. If the brand is
						// hidden or gone, focus stays wherever the rebind left it.
						for (int a = 0; a < this.gridView_Marcas.RowCount; a++) {
							if (Convert.ToInt32(this.gridView_Marcas.GetRowCellValue(a, "ID")) == iID_Selecao) {
								this.gridView_Marcas.FocusedRowHandle = a;
								break;
							}
						}
					}
				} else {
					// The progress panel is taken down before Processar_Erro, so it is not left
					// spinning behind an error message.
					this.CALTARIX_Trabalhando = false;
					Util.Erros.Processar_Erro(erro_carga);
				}
			} catch (Exception erro) {
				this.CALTARIX_Trabalhando = false;
				Util.Erros.Processar_Erro(erro);
			} finally {
				// This runs on every path, so the ribbon buttons and the progress panel are always
				// refreshed.
				this.Gerenciar_Ribbon();
				this.CALTARIX_Trabalhando = false;
			}
		}

		/// <summary>
		/// Column names must match the designer FieldNames. "ID" is bound but not shown, and
		/// ID_Selecionado and the refocus loop read it by name.
		/// </summary>
		private System.Data.DataTable Montar_Tabela(List<Negocios.Comum.Veiculo.Veiculos_Marcas.Marca> lista) {
			var tabela = new System.Data.DataTable();
			tabela.Columns.Add("ID", typeof(int));
			tabela.Columns.Add("GridCol_Nome", typeof(string));
			tabela.Columns.Add("GridCol_Carro", typeof(bool));
			tabela.Columns.Add("GridCol_Caminhao", typeof(bool));
			tabela.Columns.Add("GridCol_Moto", typeof(bool));
			tabela.Columns.Add("GridCol_Veiculos", typeof(int));
			tabela.Columns.Add("GridCol_Veiculos_Terceiros", typeof(int));
			tabela.Columns.Add("GridCol_Situacao", typeof(string));
			foreach (var item in lista) {
				// Values are added by position, so their order must match the order of the columns
				// added above. For example, a brand with Inativo true gets "INATIVA" in
				// GridCol_Situacao. An empty list gives a table with columns and no rows.
				tabela.Rows.Add(item.ID, item.Nome, item.Carro, item.Caminhao, item.Moto, item.Veiculos, item.Veiculos_Terceiros, (item.Inativo ? "INATIVA" : "ATIVA"));
			}
			return tabela;
		}

		private int ID_Selecionado() {
			// int.MinValue is the "nothing selected" sentinel, also used for a null or DBNull ID.
			if (this.gridView_Marcas.FocusedRowHandle < 0) return int.MinValue;
			object vlr = this.gridView_Marcas.GetFocusedRowCellValue("ID");
			if (vlr == null || vlr == DBNull.Value) return int.MinValue;
			return Convert.ToInt32(vlr);
		}

		/// <summary>
		/// Has no field of its own: reading asks the grid's progress panel whether it is running,
		/// and setting true or false starts or stops that panel.
		/// </summary>
		public bool CALTARIX_Trabalhando {
			get => this.gridControl_Marcas.CALTARIX_Trabalhando_ProgressPanel();
			set { if (value == true) this.gridControl_Marcas.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else this.gridControl_Marcas.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
		}

		/// <summary>
		/// Starts as an empty list rather than null, so FirstOrDefault in Detalhar can run before
		/// any load has finished.
		/// </summary>
		private List<Negocios.Comum.Veiculo.Veiculos_Marcas.Marca> myLista = new List<Negocios.Comum.Veiculo.Veiculos_Marcas.Marca>();

		/// <summary>
		/// Called on focus and filter changes, after each load and from Inicializar_Componentes.
		/// </summary>
		private void Gerenciar_Ribbon() {
			// Before Criar_Ribbon has set myRibbonControl, this lookup fails and the catch makes
			// it a no-op.
			try {
				// Details and Delete need exactly one key. Zero or several keys disable both
				// buttons.
				var IDs = this.gridView_Marcas.CALTARIX_Pegar_Chaves("ID", false);
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = IDs.Count == 1;
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = IDs.Count == 1;
			} catch { }
		}

		/// <summary>
		/// Stores the page's ribbon for Gerenciar_Ribbon and creates the Principal and Fechar
		/// groups. The Details and Delete buttons built here are found again by name in
		/// Gerenciar_Ribbon.
		/// </summary>
		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage) {
			this.myRibbonControl = objRibbonPage.Ribbon;
			var ribbonPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			ribbonPageGroup2.Tag = "##";
			ribbonPageGroup2.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => this.Novo();
			ribbonPageGroup2.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => this.Detalhar();
			ribbonPageGroup2.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => this.Excluir();
			var ribbonPageGroup1 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			ribbonPageGroup1.Tag = "##";
			// Closes the form that hosts this control.
			ribbonPageGroup1.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => this.ParentForm.Close();
		}

		/// <summary>
		/// The form is given a new, empty Marca. On OK the grid reloads and focuses form.ID, the ID
		/// the form reports after saving.
		/// </summary>
		private void Novo() {
			using (var form = new frmVeiculo_Marca()) {
				// The using block disposes the form once ShowDialog returns, whatever the result.
				form.Carregar(new Negocios.Comum.Veiculo.Veiculos_Marcas.Marca());
				if (form.ShowDialog(this) == DialogResult.OK) {
					this.Atualizar_Grid(form.ID);
				}
			}
		}

		private void Detalhar() {
			var ID = this.ID_Selecionado();
			if (ID == int.MinValue) return;
			// The ID comes from the grid's hidden "ID" column and is matched against the objects
			// kept from the last load.
			var item = this.myLista.FirstOrDefault(x => x.ID == ID);
			// If the grid and myLista disagree, the grid is reloaded instead of opening a stale
			// record.
			if (item == null) { this.Atualizar_Grid(int.MinValue); return; }
			using (var form = new frmVeiculo_Marca()) {
				// The form receives the object held in myLista; the reload after OK then replaces
				// myLista with a fresh list.
				form.Carregar(item);
				if (form.ShowDialog(this) == DialogResult.OK) {
					this.Atualizar_Grid(form.ID);
				}
			}
		}

		/// <summary>
		/// Asks for confirmation first; answering No returns before any busy indicator is shown.
		/// </summary>
		private void Excluir() {
			var ID = this.ID_Selecionado();
			if (ID == int.MinValue) return;
			// The question shows the brand name from the focused row, the same row whose ID was
			// read above.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a exclusão da marca {this.gridView_Marcas.GetFocusedRowCellValue("GridCol_Nome")}?") == DialogResult.No) return;
			Exception erro = null;
			// This busy indicator is taken down in the finally block, so it is removed even when
			// Excluir throws.
			this.gridControl_Marcas.CALTARIX_Trabalho_Iniciar();
			try {
				// The delete runs on the UI thread, unlike the list load.
				erro = BriveVan.Negocios.Comum.Veiculo.Veiculos_Marcas.Excluir(ID);
			} catch (Exception ex) {
				erro = ex;
			} finally {
				this.gridControl_Marcas.CALTARIX_Trabalho_Descansar();
			}
			// Excluir follows the same convention as Listar, returning an Exception or null, and a
			// thrown exception is folded into erro, so this one branch reports both.
			if (erro != null) {
				Util.Erros.Processar_Erro(erro);
			} else {
				// The focused row still holds the deleted ID, so the reload finds no match for it.
				this.Atualizar_Grid(int.MinValue);
			}
		}

		/// <summary>
		/// False until the first Carregar, which uses it to run Inicializar_Componentes only once.
		/// </summary>
		private bool myCarregado = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		/// <summary>
		/// Null until Criar_Ribbon runs; until then Gerenciar_Ribbon does nothing.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		/// <summary>
		/// Besides holding the data, this control's progress panel serves as the busy flag read by
		/// CALTARIX_Trabalhando.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl_Marcas;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Marcas;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Carro;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Caminhao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Moto;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculos_Terceiros;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// The designer's components container is disposed only when disposing is true. The
			// grid and panels are children in Controls, and the base Dispose handles them.
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Marcas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Marcas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Carro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Caminhao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Moto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Veiculos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Veiculos_Terceiros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Marcas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Marcas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(860, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(491, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Marcas
            // 
            this.gridControl_Marcas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Marcas.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Marcas.MainView = this.gridView_Marcas;
            this.gridControl_Marcas.Name = "gridControl_Marcas";
            this.gridControl_Marcas.Size = new System.Drawing.Size(860, 254);
            this.gridControl_Marcas.TabIndex = 6;
            this.gridControl_Marcas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Marcas});
            // 
            // gridView_Marcas
            // 
            this.gridView_Marcas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Carro,
            this.gridColumn_Caminhao,
            this.gridColumn_Moto,
            this.gridColumn_Veiculos,
            this.gridColumn_Veiculos_Terceiros,
            this.gridColumn_Situacao});
            this.gridView_Marcas.GridControl = this.gridControl_Marcas;
            this.gridView_Marcas.Name = "gridView_Marcas";
            this.gridView_Marcas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Marca";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Nome", "{0} Registros encontrados")});
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 220;
            // 
            // gridColumn_Carro
            // 
            this.gridColumn_Carro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Carro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Carro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Carro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Carro.Caption = "Carro";
            this.gridColumn_Carro.FieldName = "GridCol_Carro";
            this.gridColumn_Carro.Name = "gridColumn_Carro";
            this.gridColumn_Carro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Carro.Visible = true;
            this.gridColumn_Carro.VisibleIndex = 1;
            this.gridColumn_Carro.Width = 60;
            // 
            // gridColumn_Caminhao
            // 
            this.gridColumn_Caminhao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Caminhao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Caminhao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Caminhao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Caminhao.Caption = "Caminhão";
            this.gridColumn_Caminhao.FieldName = "GridCol_Caminhao";
            this.gridColumn_Caminhao.Name = "gridColumn_Caminhao";
            this.gridColumn_Caminhao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Caminhao.Visible = true;
            this.gridColumn_Caminhao.VisibleIndex = 2;
            this.gridColumn_Caminhao.Width = 70;
            // 
            // gridColumn_Moto
            // 
            this.gridColumn_Moto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Moto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Moto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Moto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Moto.Caption = "Moto";
            this.gridColumn_Moto.FieldName = "GridCol_Moto";
            this.gridColumn_Moto.Name = "gridColumn_Moto";
            this.gridColumn_Moto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Moto.Visible = true;
            this.gridColumn_Moto.VisibleIndex = 3;
            this.gridColumn_Moto.Width = 60;
            // 
            // gridColumn_Veiculos
            // 
            this.gridColumn_Veiculos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Veiculos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Veiculos.Caption = "Veículos";
            this.gridColumn_Veiculos.DisplayFormat.FormatString = "N0";
            this.gridColumn_Veiculos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Veiculos.FieldName = "GridCol_Veiculos";
            this.gridColumn_Veiculos.Name = "gridColumn_Veiculos";
            this.gridColumn_Veiculos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Veiculos.Visible = true;
            this.gridColumn_Veiculos.VisibleIndex = 4;
            this.gridColumn_Veiculos.Width = 80;
            // 
            // gridColumn_Veiculos_Terceiros
            // 
            this.gridColumn_Veiculos_Terceiros.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Veiculos_Terceiros.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Veiculos_Terceiros.Caption = "Veículos de terceiros";
            this.gridColumn_Veiculos_Terceiros.DisplayFormat.FormatString = "N0";
            this.gridColumn_Veiculos_Terceiros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Veiculos_Terceiros.FieldName = "GridCol_Veiculos_Terceiros";
            this.gridColumn_Veiculos_Terceiros.Name = "gridColumn_Veiculos_Terceiros";
            this.gridColumn_Veiculos_Terceiros.OptionsColumn.FixedWidth = true;
            this.gridColumn_Veiculos_Terceiros.Visible = true;
            this.gridColumn_Veiculos_Terceiros.VisibleIndex = 5;
            this.gridColumn_Veiculos_Terceiros.Width = 90;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 6;
            this.gridColumn_Situacao.Width = 80;
            // 
            // uscManutencao_Veiculos_Marcas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Marcas);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Veiculos_Marcas";
            this.Size = new System.Drawing.Size(860, 290);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Marcas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Marcas)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
