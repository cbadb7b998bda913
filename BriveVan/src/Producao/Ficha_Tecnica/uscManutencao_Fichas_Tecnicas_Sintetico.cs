/*
 * A WinForms DevExpress user control lists products and their bills of materials, and adds cost
 * totals for the rows the user selects. Atualizar_Grid runs a stored procedure on a background
 * task and binds its first table to the grid. Calcular_Custo copies the selected DataRows,
 * computes each product's structure costs on a background task, and writes the totals back into
 * those rows on the UI thread. Both jobs share the grid's progress panel as a busy flag.
 * Gerenciar_Ribbon turns the ribbon buttons on or off after every selection, focus or filter
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using CALTARIX.Resources;
using static BriveVan.Util;

namespace BriveVan.Producao.Ficha_Tecnica
{
	/// <summary>
	/// User control listing products with bills of materials. The host must call Criar_Ribbon to
	/// supply the ribbon and Carregar to initialize and load; the grid's own events may fire before
	/// either.
	/// </summary>
	[ToolboxItem(false)]
	public class uscManutencao_Fichas_Tecnicas_Sintetico
		: UserControl
	{
		/// <summary>
		/// Raised with the focused row's prod_pkey when the user double-clicks a row or uses the
		/// Detalhar Estrutura button.
		/// </summary>
		public event EventHandler<DetEstrutura_EvtArgs> CALTARIX_Detalhar_Estrutura;

		/// <summary>
		/// Set only by Criar_Ribbon and null until then. Grid events that reach Gerenciar_Ribbon
		/// earlier fail inside its try and are absorbed there.
		/// </summary>
		private RibbonControl myRibbonControl;
		/// <summary>
		/// Becomes true after the first Carregar call and never goes back to false.
		/// </summary>
		private bool myCarregado;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		/// <summary>
		/// The two weight columns are configured in code rather than from resources, with fixed
		/// visible indexes 7 and 8 and a width of 100.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto;
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;

		/// <summary>
		/// The busy state lives in the grid's progress panel, so this property also serves as the
		/// reentrancy guard for loading and for the cost calculations.
		/// </summary>
		public bool CALTARIX_Trabalhando
		{
			get
			{
				return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
			}
			set
			{
				if (value)
				{
					gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
				}
				else
				{
					gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
				}
			}
		}

		public uscManutencao_Fichas_Tecnicas_Sintetico()
		{
			InitializeComponent();

			// The refresh button goes through the parameterless overload, so no row is refocused
			// after the reload.
			simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();
			// The handler ignores its event args, so passing null here is harmless.
			gridView_Sintetico.DoubleClick += (s, ee) => this.ObjBotao_Detalhar_Estrutura_ItemClick(s, null);
			// These three events can fire before Criar_Ribbon. Gerenciar_Ribbon tolerates a null
			// ribbon, so they never throw.
			gridView_Sintetico.FocusedRowChanged += (s, e) => this.Gerenciar_Ribbon();
			gridView_Sintetico.SelectionChanged += (s, e) => this.Gerenciar_Ribbon();
			gridView_Sintetico.ColumnFilterChanged += (s, e) => this.Gerenciar_Ribbon();
		}

		private void Limpar_Filtros()
		{
		}

		private void Inicializar_Componentes()
		{
			// Binds the shared options panel to this grid view. It shows columns, expand,
			// collapse, export and print, and hides mark, unmark, edit and process.
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			// Cells are read-only and rows carry selection checkboxes. Checkbox selection is what
			// lets the cost buttons act on several products at once.
			var oAtributos = new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.False,
				Quebrar_Linha_Header = DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DefaultBoolean.True,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DefaultBoolean.True,
				Exibir_Linhas_Verticais = DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Rodape = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
			};
			ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, oAtributos);
			
			// Runs before any data is bound, so the buttons start from a grid with no rows.
			this.Gerenciar_Ribbon();

			this.Limpar_Filtros();
		}

		/// <summary>
		/// Only the first call initializes and loads. Later calls do nothing, so use the refresh
		/// button to reload.
		/// </summary>
		public void Carregar()
		{
			if (!myCarregado)
			{
				this.Inicializar_Componentes();
				this.Atualizar_Grid();
			}

			myCarregado = true;
		}

		private void Atualizar_Grid()
		{
			// With string.Empty the refocus loop in the other overload is skipped.
			Atualizar_Grid(string.Empty);
		}

		private async void Atualizar_Grid(string sID_Item_Selecionado)
		{
			// Async void, so a second click while a load is running would start an overlapping
			// query. This guard returns early instead.
			if (this.CALTARIX_Trabalhando)
			{
				return;
			}

			this.CALTARIX_Trabalhando = true;

			// Both objects are created on the UI thread and only used inside Task.Run. objSP is
			// read again after the await, back on the UI thread.
			var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// The procedure takes no parameters, so every load returns the full list.
			var objSP = new Stored_Procedure("sp_uscManutencao_Fichas_Tecnicas_Sintetico_Atualizar_Grid");

			var oErro = await Task.Run(() =>
			{
				try
				{
					// Fills objSP.Retorno_DataSet, which is read after the await. Failures are
					// returned rather than thrown, so the await itself never throws.
					objConexao.Carregar_Stored_Procedure(objSP);

					return null;
				}
				catch (Exception ex)
				{
					return ex;
				}
				finally
				{
					// Closing only an open connection avoids acting on one that never opened
					// because Carregar_Stored_Procedure failed early.
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			});

			// Atualiza a grade na UI thread
			if (oErro == null)
			{
				// Only the first result set of the procedure is bound.
				var dataTable = objSP.Retorno_DataSet.Tables[0];
				this.gridControl_Sintetico.DataSource = dataTable;

				if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
				{
					for (int iRow = 0; iRow < this.gridView_Sintetico.RowCount; iRow++)
					{
						// Compares case-insensitively against the visible rows. The loop stops at
						// the first match.
						if (this.gridView_Sintetico.GetRowCellValue(iRow, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
						{
							// Setting FocusedRowHandle raises FocusedRowChanged, which in turn
							// updates the ribbon buttons.
							this.gridView_Sintetico.FocusedRowHandle = iRow;
							break;
						}
					}
				}
			}

			// The buttons are refreshed before the busy flag clears. The error is reported only
			// afterwards, so the progress panel is already gone when the error is shown.
			this.Gerenciar_Ribbon();
			this.CALTARIX_Trabalhando = false;

			if (oErro != null)
			{
				Util.Erros.Processar_Erro(oErro);
			}
		}

		private async void Calcular_Custo(bool bCRA, bool bCMA, bool bCUE)
		{
			// Returns without any message when nothing is loaded, another job is running, no row
			// is selected, or the warehouse choice is cancelled. Every one of these exits happens
			// before the busy flag is set.
			if (gridControl_Sintetico.DataSource == null)
			{
				return;
			}

			if (this.CALTARIX_Trabalhando)
			{
				return;
			}

			// A handle can stand for a row with no DataRow, such as a group row. GetDataRow
			// returns null for those rows, and the loop below skips them.
			var oRowHandles = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
			if (oRowHandles.Count == 0)
			{
				return;
			}

			BriveVan.Objetos.clsAlmoxarifado almoxarifado = null;
			if (bCMA)
			{
				var funcoes = new CALTARIXFormularios();
				// The warehouse is asked for only when average cost is requested. A null result is
				// treated as a cancel.
				funcoes.CALTARIX_Exibir_Buscar_Almoxarifado(out almoxarifado);

				if (almoxarifado == null)
				{
					return;
				}
			}

			// DataRows and keys are captured on the UI thread. The background task writes only to
			// these Item_Custo objects and never to the grid.
			var itens_Custo = new List<Item_Custo>();

			foreach (var iRowHandle in oRowHandles)
			{
				var oRow = this.gridView_Sintetico.GetDataRow(iRowHandle);
				if (oRow != null)
				{
					itens_Custo.Add(new Item_Custo { Linha = oRow, Prod_Pkey = oRow["prod_pkey"].ToString() });
				}
			}

			if (itens_Custo.Count == 0)
			{
				return;
			}

			// The session is read on the UI thread and handed to the background task.
			var objSessao = Util.Sessao.Sessao_Atual;

			this.CALTARIX_Trabalhando = true;

			// calcula fora da UI
			var oErro = await Task.Run(() =>
			{
				// Created inside try, so a failure to connect comes back as oErro instead of
				// escaping the task. That is also why finally checks for null.
				ConexaoSqlClient objConexao = null;

				try
				{
					// One connection serves every product and every Estrutura call in this run.
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					// The server date is read once and used for the average cost of every product
					// in this run.
					var dt_Servidor = objConexao.Pegar_Data_Servidor();

					foreach (var oItem in itens_Custo)
					{
						//
						//	CALCULA A ESTRUTURA
						//
						var objProduto = new BriveVan.Objetos.clsProduto();
						// Only the key is set on the product object. Estrutura works from that
						// key, the session and the connection.
						objProduto.Pkey = oItem.Prod_Pkey;

						var estrutura = new Estrutura(objSessao, objConexao, objProduto);
						var estrutura_Itens = estrutura.Pegar_Estrutura_Plana(decimal.One);
						// Each total is the sum of the *_Recursivo values over this filtered flat
						// list. For example, two items with replacement totals of 2.50 and 1.25
						// give Custo_Reposicao = 3.75.
						estrutura_Itens = estrutura.Filtrar_Apenas_Possui_Filhos(estrutura_Itens, false);

						//
						//	PREENCHE O CUSTO DE REPOSIÇÃO
						//
						if (bCRA)
						{
							// Replacement cost needs no fill step, unlike the average and
							// last-entry costs below.
							oItem.Custo_Reposicao = estrutura_Itens.Sum(item => item.Total_Custo_Reposicao_Recursivo);
						}

						//
						//	PREENCHE O CUSTO MÉDIO
						//
						if (bCMA)
						{
							// Preenche o Custo Médio
							estrutura.Preencher_Custo_Medio(estrutura_Itens, dt_Servidor, almoxarifado, objConexao);

							// The sum is taken only after Preencher_Custo_Medio has filled the
							// items for the chosen warehouse and the server date.
							oItem.Custo_Medio = estrutura_Itens.Sum(item => item.Total_Custo_Medio_Recursivo);
						}

						//
						//	PREENCHE O CUSTO DA ÚLTIMA ENTRADA
						//
						if (bCUE)
						{
							// Preenche o Custo da Última Entrada
							estrutura.Preencher_Custo_Ultima_Entrada(estrutura_Itens, objConexao);

							oItem.Custo_Ultima_Entrada = estrutura_Itens.Sum(item => item.Total_Custo_Ultima_Entrada_Recursivo);
						}
					}

					// A null result means success and is the only case in which rows are updated.
					return null;
				}
				catch (Exception ex)
				{
					return ex;
				}
				finally
				{
					// The null check covers a constructor that threw before objConexao was
					// assigned.
					if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
					{
						objConexao.Fechar();
					}
				}
			});

			// All or nothing: if any product throws, no row is updated, even the ones already
			// computed.
			if (oErro == null)
			{
				// The row writes are batched. Because EndDataUpdate sits in finally, a failed
				// write cannot leave the view locked.
				this.gridView_Sintetico.BeginDataUpdate();
				try
				{
					// atualiza no grid dentro da UI thread
					foreach (var item in itens_Custo)
					{
						if (bCRA)
						{
							// The writes go into the bound DataTable, so the procedure's result
							// must contain the Total_Custo_* columns. Costs that were not
							// requested keep their previous cell values.
							item.Linha["Total_Custo_Reposicao"] = item.Custo_Reposicao;
						}

						if (bCMA)
						{
							item.Linha["Total_Custo_Medio"] = item.Custo_Medio;
						}

						if (bCUE)
						{
							item.Linha["Total_Custo_Ultima_Entrada"] = item.Custo_Ultima_Entrada;
						}
					}
				}
				finally
				{
					this.gridView_Sintetico.EndDataUpdate();
				}

				// atualiza o grid
				this.gridControl_Sintetico.RefreshDataSource();

				// Each computed column is made visible and moved to the end. With the "all costs"
				// option they are moved in the order reposição, médio, última entrada, so última
				// entrada ends up rightmost.
				if (bCRA)
				{
					// The string indexer looks the column up by field name. Total_Custo_Reposicao
					// is bound to gridColumn14.
					this.gridView_Sintetico.Columns["Total_Custo_Reposicao"].Visible = true;
					// Count includes hidden columns. With the 16 designer columns this sets
					// VisibleIndex to 15, which is past the last visible position, so the column
					// lands at the end.
					this.gridView_Sintetico.Columns["Total_Custo_Reposicao"].VisibleIndex = this.gridView_Sintetico.Columns.Count - 1;
				}

				if (bCMA)
				{
					this.gridView_Sintetico.Columns["Total_Custo_Medio"].Visible = true;
					this.gridView_Sintetico.Columns["Total_Custo_Medio"].VisibleIndex = this.gridView_Sintetico.Columns.Count - 1;
				}

				if (bCUE)
				{
					this.gridView_Sintetico.Columns["Total_Custo_Ultima_Entrada"].Visible = true;
					this.gridView_Sintetico.Columns["Total_Custo_Ultima_Entrada"].VisibleIndex = this.gridView_Sintetico.Columns.Count - 1;
				}
			}

			// Cleared before the error is reported, for the same reason as in Atualizar_Grid.
			this.CALTARIX_Trabalhando = false;

			if (oErro != null)
			{
				Util.Erros.Processar_Erro(oErro);
			}
		}

		/// <summary>
		/// Button states follow the selected prod_pkey keys. Exactly one enables the detail
		/// buttons; one or more enables the cost buttons.
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			try
			{
				// Any failure here, including a null myRibbonControl before Criar_Ribbon, goes to
				// the catch, which disables all six buttons.
				var oProds = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", false);

				// Linha selecionada
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = oProds.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = oProds.Count == 1;

				// Custos
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CRA").Enabled = oProds.Count >= 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CMA").Enabled = oProds.Count >= 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CUE").Enabled = oProds.Count >= 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CALL").Enabled = oProds.Count >= 1;
			}
			catch
			{
				// The inner try swallows a second failure, such as a ribbon that is still null, so
				// grid events never throw from here.
				try
				{
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = false;

					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CRA").Enabled = false;
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CMA").Enabled = false;
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CUE").Enabled = false;
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CALL").Enabled = false;
				}
				catch
				{

				}
			}
		}

		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			// The stored ribbon is what Gerenciar_Ribbon searches by item name. The names given to
			// the buttons below must match those lookups.
			this.myRibbonControl = objRibbonPage.Ribbon;

			DevExpress.XtraBars.BarSubItem objBarSubItem;

			// ----------------------------------------------------------------------------------------------------------------------------
			// Grupo Principal
			// ----------------------------------------------------------------------------------------------------------------------------
			var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objRibbonPageGroup_Principal.Tag = "##";

			// Botao Detalhar Produto
			var objBotao = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Detalhar Produto", "barButtonItem_Detalhes", Icones_16.Detalhar, Icones_32.Detalhar);
			objBotao.ItemClick += this.ObjBotao_Detalhes_ItemClick;

			// Botao Detalhar Estrutura
			objBotao = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Detalhar Estrutura", "barButtonItem_Detalhar_Estrutura", Icones_16.Estrutura_1, Icones_32.Estrutura_1);
			objBotao.ItemClick += this.ObjBotao_Detalhar_Estrutura_ItemClick;

			// ----------------------------------------------------------------------------------------------------------------------------
			// Grupo Avançado
			// ----------------------------------------------------------------------------------------------------------------------------
			var objRibbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
			objRibbonPageGroup_Avancado.Tag = "##";
			// The submenu image is taken from svgImageCollection by its key, which the designer
			// code registers.
			objBarSubItem = objRibbonPageGroup_Avancado.CALTARIX_Criar_BarSubItem("Apurar Custo", "barSubItem_Apurar_Custo", this.svgImageCollection["costanalysis"]);

			// objBotao still refers to this button when it is added to the submenu below.
			// Reassigning objBotao before then would put the wrong item in the submenu.
			objBotao = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Total por Custo de Reposição Atual", "barButtonItem_Custo_CRA", Icones_16.Vazio, Icones_32.Vazio, null, false);
			// The four cost buttons are created through the Principal group's helper and then
			// added to this submenu. Each one calls Calcular_Custo with its own flags.
			objBotao.ItemClick += (s, e) => Calcular_Custo(true, false, false);

			var objBotao_Custo_CMA = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Total por Custo Médio Atual", "barButtonItem_Custo_CMA", Icones_16.Vazio, Icones_32.Vazio, null, false);
			objBotao_Custo_CMA.ItemClick += (s, e) => Calcular_Custo(false, true, false);

			var objBotao_Custo_CUE = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Total por Custo da Última Compra", "barButtonItem_Custo_CUE", Icones_16.Vazio, Icones_32.Vazio, null, false);
			objBotao_Custo_CUE.ItemClick += (s, e) => Calcular_Custo(false, false, true);

			var objBotao_Custo_CALL = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Total por Todos os Custos", "barButtonItem_Custo_CALL", Icones_16.Vazio, Icones_32.Vazio, null, false);
			objBotao_Custo_CALL.ItemClick += (s, e) => Calcular_Custo(true, true, true);

			// objBotao is still the replacement-cost button at this point, because it is
			// reassigned only in the Fechar group below.
			objBarSubItem.AddItem(objBotao);
			objBarSubItem.AddItem(objBotao_Custo_CMA);
			objBarSubItem.AddItem(objBotao_Custo_CUE);
			objBarSubItem.AddItem(objBotao_Custo_CALL);


			// ----------------------------------------------------------------------------------------------------------------------------
			// Grupo Fechar
			// ----------------------------------------------------------------------------------------------------------------------------
			var objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";

			objBotao = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
			// Closes the whole form that hosts this control, not only the control.
			objBotao.ItemClick += (object e, ItemClickEventArgs s) => this.ParentForm.Close();
		}

		private void ObjBotao_Detalhar_Estrutura_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Negative handles mean there is no focused data row, for example when a group row is
			// focused. The focused row is used even if other rows are selected.
			if (gridView_Sintetico.FocusedRowHandle < 0)
			{
				return;
			}

			// The focused row's key is sent as a string. The event is raised only when a handler
			// is attached.
			var oTexto_ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();

			this.CALTARIX_Detalhar_Estrutura?.Invoke(this, new DetEstrutura_EvtArgs { ID = oTexto_ID });
		}

		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView_Sintetico.FocusedRowHandle < 0)
			{
				return;
			}

			// The busy indicator covers only the loading of the record. It is stopped before
			// ShowDialog so it does not stay up while the modal form is open.
			Trabalho.Iniciar(true);

			// The same focused-row key used by Detalhar Estrutura opens the product form, in a
			// mode that shows no CRUD button (eBotao.Nenhum).
			var objID_Produto = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
			var objCad_Produto = new frmCad_Produto();
			objCad_Produto.Carregar(objID_Produto, CALTARIXCadastroCRUD.eBotao.Nenhum);

			Trabalho.Descansar();

			// The grid is not reloaded when the dialog closes, so changes made there appear only
			// after the refresh button is used.
			objCad_Produto.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// components owns svgImageCollection, which is constructed with this container, so
				// it is disposed here as well.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated. Most column captions, widths and positions come from the resource
		/// file through ApplyResources, not from this code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Fichas_Tecnicas_Sintetico));
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Peso_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Peso_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl_Opcoes_Grid
			// 
			resources.ApplyResources(this.panelControl_Opcoes_Grid, "panelControl_Opcoes_Grid");
			this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			// 
			// simpleButton_Atualizar_Grid
			// 
			resources.ApplyResources(this.simpleButton_Atualizar_Grid, "simpleButton_Atualizar_Grid");
			this.simpleButton_Atualizar_Grid.ImageOptions.ImageKey = resources.GetString("simpleButton_Atualizar_Grid.ImageOptions.ImageKey");
			this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
			this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
			// 
			// caltarixOpcoesGridView_Principal
			// 
			resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			// 
			// gridControl_Sintetico
			// 
			resources.ApplyResources(this.gridControl_Sintetico, "gridControl_Sintetico");
			this.gridControl_Sintetico.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_Sintetico.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.AccessibleName");
			this.gridControl_Sintetico.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gridControl_Sintetico.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.Anchor")));
			this.gridControl_Sintetico.EmbeddedNavigator.AutoSize = ((bool)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.AutoSize")));
			this.gridControl_Sintetico.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.BackgroundImage")));
			this.gridControl_Sintetico.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.BackgroundImageLayout")));
			this.gridControl_Sintetico.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.ImeMode")));
			this.gridControl_Sintetico.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.MaximumSize")));
			this.gridControl_Sintetico.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.TextLocation")));
			this.gridControl_Sintetico.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.ToolTip");
			this.gridControl_Sintetico.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl_Sintetico.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
			this.gridControl_Sintetico.Name = "gridControl_Sintetico";
			this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Sintetico});
			// 
			// gridView_Sintetico
			// 
			resources.ApplyResources(this.gridView_Sintetico, "gridView_Sintetico");
			this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
			this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn5,
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn3,
			this.gridColumn4,
			this.gridColumn6,
			this.gridColumn7,
			this.gridColumn14,
			this.gridColumn13,
			this.gridColumn12,
			this.gridColumn8,
			this.gridColumn9,
			this.gridColumn10,
			this.gridColumn11,
			this.gridColumn_Peso_Liquido,
			this.gridColumn_Peso_Bruto});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			this.gridView_Sintetico.OptionsView.ShowFooter = true;
			// 
			// gridColumn5
			// 
			resources.ApplyResources(this.gridColumn5, "gridColumn5");
			this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn5.FieldName = "Situacao";
			this.gridColumn5.ImageOptions.ImageKey = resources.GetString("gridColumn5.ImageOptions.ImageKey");
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.FixedWidth = true;
			this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.FieldName = "prod_bar__code";
			this.gridColumn1.ImageOptions.ImageKey = resources.GetString("gridColumn1.ImageOptions.ImageKey");
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn1.Summary"))), resources.GetString("gridColumn1.Summary1"), resources.GetString("gridColumn1.Summary2"))});
			// 
			// gridColumn2
			// 
			resources.ApplyResources(this.gridColumn2, "gridColumn2");
			this.gridColumn2.FieldName = "prod_desc";
			this.gridColumn2.ImageOptions.ImageKey = resources.GetString("gridColumn2.ImageOptions.ImageKey");
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.FieldName = "prod_unit";
			this.gridColumn3.ImageOptions.ImageKey = resources.GetString("gridColumn3.ImageOptions.ImageKey");
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			// 
			// gridColumn4
			// 
			resources.ApplyResources(this.gridColumn4, "gridColumn4");
			this.gridColumn4.DisplayFormat.FormatString = "{0:N0} Rota(s)";
			this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn4.FieldName = "Qtde_Rotas";
			this.gridColumn4.ImageOptions.ImageKey = resources.GetString("gridColumn4.ImageOptions.ImageKey");
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.FixedWidth = true;
			this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn6
			// 
			resources.ApplyResources(this.gridColumn6, "gridColumn6");
			this.gridColumn6.DisplayFormat.FormatString = "{0:N2}%";
			this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn6.FieldName = "Perc_Alocado";
			this.gridColumn6.ImageOptions.ImageKey = resources.GetString("gridColumn6.ImageOptions.ImageKey");
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.FixedWidth = true;
			this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn7
			// 
			resources.ApplyResources(this.gridColumn7, "gridColumn7");
			this.gridColumn7.FieldName = "tipr_desc";
			this.gridColumn7.ImageOptions.ImageKey = resources.GetString("gridColumn7.ImageOptions.ImageKey");
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.OptionsColumn.FixedWidth = true;
			this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn14
			// 
			resources.ApplyResources(this.gridColumn14, "gridColumn14");
			this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn14.DisplayFormat.FormatString = "{0:C4}";
			this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn14.FieldName = "Total_Custo_Reposicao";
			this.gridColumn14.ImageOptions.ImageKey = resources.GetString("gridColumn14.ImageOptions.ImageKey");
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.OptionsColumn.FixedWidth = true;
			this.gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn13
			// 
			resources.ApplyResources(this.gridColumn13, "gridColumn13");
			this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn13.DisplayFormat.FormatString = "{0:C4}";
			this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn13.FieldName = "Total_Custo_Medio";
			this.gridColumn13.ImageOptions.ImageKey = resources.GetString("gridColumn13.ImageOptions.ImageKey");
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.OptionsColumn.FixedWidth = true;
			this.gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn12
			// 
			resources.ApplyResources(this.gridColumn12, "gridColumn12");
			this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn12.DisplayFormat.FormatString = "{0:C4}";
			this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn12.FieldName = "Total_Custo_Ultima_Entrada";
			this.gridColumn12.ImageOptions.ImageKey = resources.GetString("gridColumn12.ImageOptions.ImageKey");
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.OptionsColumn.FixedWidth = true;
			this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn8
			// 
			resources.ApplyResources(this.gridColumn8, "gridColumn8");
			this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn8.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn8.FieldName = "prod_regi_date";
			this.gridColumn8.ImageOptions.ImageKey = resources.GetString("gridColumn8.ImageOptions.ImageKey");
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.OptionsColumn.FixedWidth = true;
			this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn9
			// 
			resources.ApplyResources(this.gridColumn9, "gridColumn9");
			this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn9.FieldName = "prod_upda_date";
			this.gridColumn9.ImageOptions.ImageKey = resources.GetString("gridColumn9.ImageOptions.ImageKey");
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.OptionsColumn.FixedWidth = true;
			this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// gridColumn10
			// 
			resources.ApplyResources(this.gridColumn10, "gridColumn10");
			this.gridColumn10.FieldName = "prod_pkey";
			this.gridColumn10.ImageOptions.ImageKey = resources.GetString("gridColumn10.ImageOptions.ImageKey");
			this.gridColumn10.Name = "gridColumn10";
			// 
			// gridColumn11
			// 
			resources.ApplyResources(this.gridColumn11, "gridColumn11");
			this.gridColumn11.FieldName = "prod_prmo_fkey";
			this.gridColumn11.ImageOptions.ImageKey = resources.GetString("gridColumn11.ImageOptions.ImageKey");
			this.gridColumn11.Name = "gridColumn11";
			// 
			// gridColumn_Peso_Liquido
			// 
			this.gridColumn_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Peso_Liquido.Caption = "Peso Líquido";
			this.gridColumn_Peso_Liquido.DisplayFormat.FormatString = "{0:N3}";
			this.gridColumn_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Peso_Liquido.FieldName = "prod_peso_liquido";
			this.gridColumn_Peso_Liquido.Name = "gridColumn_Peso_Liquido";
			this.gridColumn_Peso_Liquido.OptionsColumn.FixedWidth = true;
			this.gridColumn_Peso_Liquido.Visible = true;
			this.gridColumn_Peso_Liquido.VisibleIndex = 7;
			this.gridColumn_Peso_Liquido.Width = 100;
			// 
			// gridColumn_Peso_Bruto
			// 
			this.gridColumn_Peso_Bruto.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Peso_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Peso_Bruto.Caption = "Peso Bruto";
			this.gridColumn_Peso_Bruto.DisplayFormat.FormatString = "{0:N3}";
			this.gridColumn_Peso_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Peso_Bruto.FieldName = "prod_peso_bruto";
			this.gridColumn_Peso_Bruto.Name = "gridColumn_Peso_Bruto";
			this.gridColumn_Peso_Bruto.OptionsColumn.FixedWidth = true;
			this.gridColumn_Peso_Bruto.Visible = true;
			this.gridColumn_Peso_Bruto.VisibleIndex = 8;
			this.gridColumn_Peso_Bruto.Width = 100;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("properties", "image://svgimages/setup/properties.svg");
			this.svgImageCollection.Add("costanalysis", "image://svgimages/outlook inspired/costanalysis.svg");
			// 
			// uscManutencao_Fichas_Tecnicas_Sintetico
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Name = "uscManutencao_Fichas_Tecnicas_Sintetico";
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Carries one selected product between the UI thread and the background cost task. Linha
		/// is written back only after the task completes.
		/// </summary>
		private class Item_Custo
		{
			/// <summary>
			/// Linha refers to the row in the grid's bound table, so writing to it updates the
			/// grid.
			/// </summary>
			public DataRow Linha { get; set; }
			public string Prod_Pkey { get; set; }

			/// <summary>
			/// Each cost keeps its default of 0 when its flag is off, and only costs whose flags
			/// are set are copied to the row.
			/// </summary>
			public decimal Custo_Reposicao { get; set; }
			public decimal Custo_Medio { get; set; }
			public decimal Custo_Ultima_Entrada { get; set; }

		}
	}
}
