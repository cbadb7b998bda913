/*
 * Lists the products returned by sp_Lanlaro_Manutencao_Preco_Listar in a DevExpress grid, fills
 * each row's derived cost, margin and simulated price columns in memory, and lets the user save
 * those simulated prices back as sale prices. The host calls Criar_Ribbon to build the buttons and
 * Carregar to set up the grid once and load the data. Loading runs the query on a worker thread
 * and binds the table on the UI thread. The grid's DataTable is the shared state: a cell edit
 * saves one field through sp_Lanlaro_Manutencao_Preco_Atualizar_Campo and then recalculates that
 * row, while the row button and the bulk button send the row's simulated prices through
 * sp_Lanlaro_Atualizar_Precos_Venda and copy them into the row. Recalcular is the one place where
 * the derived columns are computed, and both the cell painter and the save paths read the
 * SIMULACAO_INVALIDA flag it writes.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BriveVan._Especifico.LANLARO
{
	/// <summary>
	/// Manutenção e atualização de preços dos produtos.
	///
	/// Mostra a composição do preço de venda, onde o preço vale
	/// custo / (1 - despesas% - margem%). Os percentuais de despesa, MO e usinagem,
	/// gravados na linha do produto, podem ser alterados na grid ou em massa pela
	/// seleção de produtos.
	/// </summary>
	[ToolboxItem(false)]
	public class uscManutencao_Preco : UserControl
	{
		#region Constantes

		/// <summary>
		/// Key under which grid layouts are loaded for the logged user.
		/// </summary>
		private const string myGrid_Layout_ID = "4a4976ad-811e-4900-aa39-5313fe6e7902";

		// Percentuais editáveis (gravados na linha do produto)
		private static readonly string[] myCampos_Percentuais = new string[]
		{
			"prext_numeric_01", // Frete
			"prext_numeric_02", // DAS
			"prext_numeric_03", // Comissão
			"prext_numeric_04", // Factoring
			"prext_numeric_05", // GGF
			"prext_numeric_06", // Marketing
			"prext_numeric_07", // Margem
			"prext_numeric_08", // Acréscimo Revenda
			"prext_numeric_09"  // Acréscimo Loja
		};

		// Valores de custo de beneficiamento editáveis (gravados na linha)
		private static readonly string[] myCampos_Valores = new string[]
		{
			"prext_numeric_10", // MO Direta
			"prext_numeric_11"  // Usinagem
		};

		#endregion

		#region Variáveis

		/// <summary>
		/// Taken from the page passed to Criar_Ribbon. It stays null until that call, and
		/// Gerenciar_Ribbon does nothing while it is null.
		/// </summary>
		private RibbonControl myRibbonControl;
		/// <summary>
		/// Stays false until the first Carregar finishes. Carregar checks it so that editors and
		/// the footer summary are set up once rather than on every reload.
		/// </summary>
		private bool myCarregado;

		#endregion

		#region Propriedades

		/// <summary>
		/// Shows or reads the progress panel drawn over the grid. Atualizar_Precos_Selecionados
		/// sets it to true before the batch save and to false afterwards.
		/// </summary>
		public bool CALTARIX_Trabalhando
		{
			get
			{
				return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
			}
			set
			{
				if (value == true)
				{
					this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
				}
				else
				{
					this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
				}
			}
		}

		#endregion

		#region Inicializadores

		/// <summary>
		/// Construtor.
		/// </summary>
		public uscManutencao_Preco()
		{
			// Must come first, because the grid view, columns and filter panel that the handlers
			// below attach to are created here.
			this.InitializeComponent();

			// Reloads with no product key, so the focused product is restored after the reload
			// (see the Atualizar_Grid overload that takes a key).
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (object s, EventArgs e) => { this.Atualizar_Grid(); };
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (object s, EventArgs e) => { this.Limpar_Filtros(); };

			// Keeps the ribbon buttons in step with focus, marks and filters.
			this.gridView_Sintetico.FocusedRowChanged += (object s, FocusedRowChangedEventArgs e) => { this.Gerenciar_Ribbon(); };
			this.gridView_Sintetico.SelectionChanged += (object s, SelectionChangedEventArgs e) => { this.Gerenciar_Ribbon(); };
			this.gridView_Sintetico.ColumnFilterChanged += (object s, EventArgs e) => { this.Gerenciar_Ribbon(); };

			// Each edit of a percentage or cost cell is saved right away and the row's derived
			// columns are recalculated.
			this.gridView_Sintetico.CellValueChanged += this.GridView_Sintetico_CellValueChanged;
			// Paints invalid simulations and price differences on each cell as it is drawn.
			this.gridView_Sintetico.RowCellStyle += this.GridView_Sintetico_RowCellStyle;
		}

		/// <summary>
		/// Only the view's active filter is cleared. The loaded rows stay as they are and no query
		/// is run.
		/// </summary>
		private void Limpar_Filtros()
		{
			this.gridView_Sintetico.ActiveFilter.Clear();
		}

		/// <summary>
		/// Called only from the first Carregar. It ends with Gerenciar_Ribbon so that the buttons
		/// match the empty selection when the grid is first shown.
		/// </summary>
		private void Inicializar_Componentes()
		{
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
			this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
			this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

			this.gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
			{
				Editavel = DefaultBoolean.True,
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
				Exibir_Foco_Na_Selecao = false,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true
			});

			// Garante uma largura mínima às colunas
			this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
			// With auto width off, each column keeps its own width and the columns run past the
			// right edge, so the horizontal scroll bar stays visible.
			this.gridView_Sintetico.HorzScrollVisibility = ScrollVisibility.Always;
			foreach (GridColumn objColuna in this.gridView_Sintetico.Columns)
			{
				// Only columns without a minimum get 45 pixels, so widths set elsewhere are kept.
				if (objColuna.MinWidth == 0)
				{
					objColuna.MinWidth = 45;
				}
			}

			// Seleção múltipla por linha inteira (checkbox) para a edição em massa
			this.gridView_Sintetico.OptionsSelection.MultiSelect = true;
			// The check boxes drive both the mass edit and the bulk price update.
			this.gridView_Sintetico.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;

			// Campos editáveis: percentuais + MO/usinagem + botão de ação
			this.gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(myCampos_Percentuais.Concat(myCampos_Valores).Concat(new string[] { "Atualizar" }).ToArray());

			// Columns are looked up by field name, so every name in the two arrays must match a
			// column set up in the designer, or this throws.
			this.Configurar_Edicao_Percentuais();

			// The footer row itself is turned on in InitializeComponent through ShowFooter.
			this.Configurar_Rodape();

			// Has no effect if Criar_Ribbon has not run yet; Criar_Ribbon makes the same call
			// itself.
			this.Gerenciar_Ribbon();
		}

		/// <summary>
		/// Creates two editors and shares each across its columns: one instance for the nine
		/// percentage fields and one for the two cost fields. Each editor is added to the grid
		/// control's repository before it is assigned to a column.
		/// </summary>
		private void Configurar_Edicao_Percentuais()
		{
			RepositoryItemTextEdit objEditor_Percentual = new RepositoryItemTextEdit();
			objEditor_Percentual.Mask.MaskType = MaskType.Numeric;
			// Percentages take two decimals and the cost values four, matching the c4 display of
			// those columns. The mask is not used for display, so column formats such as "0.00
			// '%'" still apply.
			objEditor_Percentual.Mask.EditMask = "n2";
			objEditor_Percentual.Mask.UseMaskAsDisplayFormat = false;
			this.gridControl_Sintetico.RepositoryItems.Add(objEditor_Percentual);

			foreach (string sCampo in myCampos_Percentuais)
			{
				this.gridView_Sintetico.Columns[sCampo].ColumnEdit = objEditor_Percentual;
			}

			RepositoryItemTextEdit objEditor_Valor = new RepositoryItemTextEdit();
			objEditor_Valor.Mask.MaskType = MaskType.Numeric;
			objEditor_Valor.Mask.EditMask = "n4";
			objEditor_Valor.Mask.UseMaskAsDisplayFormat = false;
			this.gridControl_Sintetico.RepositoryItems.Add(objEditor_Valor);

			foreach (string sCampo in myCampos_Valores)
			{
				this.gridView_Sintetico.Columns[sCampo].ColumnEdit = objEditor_Valor;
			}
		}

		/// <summary>
		/// Clears any summaries the column already has, so the footer holds only this count of rows
		/// under the Código column.
		/// </summary>
		private void Configurar_Rodape()
		{
			this.gridColumn_Codigo.Summary.Clear();
			this.gridColumn_Codigo.Summary.Add(DevExpress.Data.SummaryItemType.Count, "prod_bar__code", "{0:n0} itens");
		}

		#endregion

		#region Data Access

		/// <summary>
		/// Carrega ou recarrega o componente.
		/// </summary>
		public void Carregar()
		{
			// Grid setup runs only on the first call; later calls only reload the data.
			if (this.myCarregado == false)
			{
				// Atualizar_Grid is async void and returns at its first await, so myCarregado
				// below is set before the data arrives. A second Carregar in that window skips
				// setup and starts another load.
				this.Inicializar_Componentes();
			}

			this.Atualizar_Grid();

			this.myCarregado = true;
		}

		/// <summary>
		/// Passes an empty key, so the other overload falls back to the product focused at the time
		/// the data comes back.
		/// </summary>
		private void Atualizar_Grid()
		{
			this.Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Atualiza a grid com os dados de preenchimento e preço dos produtos.
		/// Ao concluir, restaura a seleção do produto informado (ou, na falta dele, o
		/// produto focado em tela), para que as edições não "pulem" para o topo da grid.
		/// </summary>
		/// <param name="sID_Item_Selecionado">Código do produto a selecionar após a atualização.</param>
		private async void Atualizar_Grid(string sID_Item_Selecionado)
		{
			// Paired with Descansar at the end of the method. A failed query comes back as a value
			// rather than as an exception, so the error path also reaches Descansar.
			Util.Trabalho.Iniciar(true);

			// No parameters are added. The filter panel and the column filters act on the rows
			// after they are loaded.
			Stored_Procedure objSP = new Stored_Procedure("sp_Lanlaro_Manutencao_Preco_Listar");

			// The query runs on a worker thread. The code after the await runs back on the UI
			// thread, where the grid may be touched.
			Exception objErro = await System.Threading.Tasks.Task.Run(() => this.Carregar_Stored_Procedure(objSP));

			// On failure the grid keeps its previous data source; only the error is shown and the
			// ribbon refreshed.
			if (objErro == null)
			{
				// The focused key must be read before the data source is replaced below, since the
				// new table changes what the focused handle points to.
				if (sID_Item_Selecionado.IsNullOrWhiteSpace() == true && this.gridView_Sintetico.FocusedRowHandle >= 0)
				{
					sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("prod_pkey")?.ToString() ?? string.Empty;
				}

				// Only the first table of the result is read. Its columns must include every
				// column that Recalcular writes.
				DataTable objAtualizado = objSP.Retorno_DataSet.Tables[0];

				// Derived columns are filled before binding, so the grid never shows rows without
				// them.
				foreach (DataRow dr in objAtualizado.Rows)
				{
					// Each row is recalculated while the table is not yet bound, so no grid events
					// fire for these writes.
					Recalcular(dr);
				}

				this.gridControl_Sintetico.DataSource = objAtualizado;

				if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
				{
					// A negative handle means the product is no longer listed or is hidden by a
					// filter; focus is then left where the grid puts it.
					int iLinha_Selecionada = this.gridView_Sintetico.LocateByValue("prod_pkey", sID_Item_Selecionado);

					if (iLinha_Selecionada >= 0)
					{
						this.gridView_Sintetico.FocusedRowHandle = iLinha_Selecionada;
					}
				}
			}
			else
			{
				Util.Erros.Processar_Erro(objErro);
			}

			// Runs on both success and failure, so the buttons follow the focus and marks as they
			// are after the new binding.
			this.Gerenciar_Ribbon();

			Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Returns the error instead of throwing, so it can be reported on the UI thread after the
		/// worker finishes. Returns null on success.
		/// </summary>
		private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
		{
			// The connection is created inside the try, so a failure in the constructor is also
			// returned to the caller rather than thrown on the worker thread.
			ConexaoSqlClient objConexao = null;

			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objConexao.Carregar_Stored_Procedure(objSP);

				return null;
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				// Closes the connection only when it is open. A connection that never opened, or
				// that is already closed, is left as it is.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		#endregion

		#region Cálculo

		/// <summary>
		/// Null and DBNull count as zero, so an empty percentage or cost adds nothing to the sums.
		/// A non-numeric value throws.
		/// </summary>
		private static decimal Valor(DataRow dr, string sCampo)
		{
			// Indexing by name throws when the column is missing from the table. A missing column
			// is not treated as zero.
			object valor = dr[sCampo];

			return (valor == null || valor == DBNull.Value) ? 0M : Convert.ToDecimal(valor);
		}

		/// <summary>
		/// Recalcula as colunas derivadas da linha (total de despesas, margem atual e
		/// preços simulados): após o 1º preço, os dois acréscimos percentuais
		/// (Revenda e Loja) são aplicados em sequência.
		/// </summary>
		private static void Recalcular(DataRow dr)
		{
			// All derived columns written below must already exist in the table returned by the
			// listing procedure, since assigning to a missing column throws.
			decimal custoTotal = Valor(dr, "prod_buy__pric") + Valor(dr, "prext_numeric_10") + Valor(dr, "prext_numeric_11");

			// Only the six expense percentages are summed here. The margin enters the divisor next
			// to this sum, and the two increases apply only to the later prices.
			decimal despesasPerc = (Valor(dr, "prext_numeric_01")
				+ Valor(dr, "prext_numeric_02")
				+ Valor(dr, "prext_numeric_03")
				+ Valor(dr, "prext_numeric_04")
				+ Valor(dr, "prext_numeric_05")
				+ Valor(dr, "prext_numeric_06")) / 100M;

			decimal margem = Valor(dr, "prext_numeric_07") / 100M;
			decimal acrescimoRevenda = Valor(dr, "prext_numeric_08") / 100M;
			decimal acrescimoLoja = Valor(dr, "prext_numeric_09") / 100M;

			// Current prices feed only the differences and the current margin. They never change
			// the simulated prices.
			decimal precoAtual01 = Valor(dr, "prod_sell_price");
			decimal precoAtual02 = Valor(dr, "prod_sell_pric2");
			decimal precoAtual03 = Valor(dr, "prod_sell_pric3");

			// Using the worked example in the screen's help text: 30% expenses and 20% margin give
			// 1 − 0.30 − 0.20 = 0.5, so a cost of 10.00 becomes 20.00.
			decimal fator = 1M - despesasPerc - margem;

			// A factor of zero or less means expenses plus margin reach 100% or more, where the
			// division would fail or give a negative price. A total cost of zero or less is also
			// rejected. Invalid rows get zero prices and zero differences, are painted red and are
			// never saved.
			bool simulacaoInvalida = (custoTotal <= 0M || fator <= 0M);

			// These stay zero for invalid rows, and Gravar_Precos_Linha refuses to save such rows.
			decimal precoSimulado01 = 0M;
			decimal precoSimulado02 = 0M;
			decimal precoSimulado03 = 0M;

			if (simulacaoInvalida == false)
			{
				// Each price builds on the unrounded price before it, and rounding happens only at
				// the end. With cost 10, 30% expenses and no margin, the first price is 14.2857…,
				// shown as 14.29. A 10% Revenda increase then gives 15.7142…, shown as 15.71,
				// whereas 14.29 × 1.1 would give 15.72.
				decimal preco01 = custoTotal / fator;
				// Continuing the help text example: 20.00 × 1.16 = 23.20 for Revenda, then 23.20 ×
				// 1.12 = 25.984 for Loja, shown as 25.98.
				decimal preco02 = preco01 * (1M + acrescimoRevenda);
				decimal preco03 = preco02 * (1M + acrescimoLoja);

				// AwayFromZero rounds a midpoint upward in size, so 12.345 becomes 12.35, whereas
				// the default banker's rounding would give 12.34.
				precoSimulado01 = Math.Round(preco01, 2, MidpointRounding.AwayFromZero);
				precoSimulado02 = Math.Round(preco02, 2, MidpointRounding.AwayFromZero);
				precoSimulado03 = Math.Round(preco03, 2, MidpointRounding.AwayFromZero);
			}

			// Margin that the current Distribuidor price actually yields, on the same basis as the
			// target. Cost 10, current price 20 and 30% expenses give 1 − 0.3 − 0.5 = 0.2, shown
			// as 20%. It can go negative, and it is zero when there is no current price.
			decimal margemAtual = precoAtual01 <= 0M ? 0M : (1M - despesasPerc - (custoTotal / precoAtual01));

			// Stored unrounded; the c2 display format only rounds what is shown.
			dr["CUSTO_TOTAL"] = custoTotal;
			// Shown as the plain sum of the six percentages, e.g. 5 + 6 + 4 + 2 + 8 + 5 = 30.
			dr["DESPESAS_PERC"] = despesasPerc * 100M;
			// The fraction is scaled to a percentage and then kept to four places, so 0.1234567 is
			// stored as 12.3457.
			dr["MARGEM_ATUAL"] = Math.Round(margemAtual * 100M, 4);
			dr["PRECO_01_SIMULACAO"] = precoSimulado01;
			dr["PRECO_02_SIMULACAO"] = precoSimulado02;
			dr["PRECO_03_SIMULACAO"] = precoSimulado03;
			// A positive difference means the simulated price is above the current one. Simulated
			// 20.00 against a current 18.50 gives 1.50, which RowCellStyle paints green.
			dr["DIFERENCA_01"] = simulacaoInvalida ? 0M : (precoSimulado01 - precoAtual01);
			dr["DIFERENCA_02"] = simulacaoInvalida ? 0M : (precoSimulado02 - precoAtual02);
			dr["DIFERENCA_03"] = simulacaoInvalida ? 0M : (precoSimulado03 - precoAtual03);
			// Read by RowCellStyle for the red highlight and by both save paths to refuse the row.
			dr["SIMULACAO_INVALIDA"] = simulacaoInvalida;
		}

		/// <summary>
		/// Does nothing when the handle has no data row, such as a group row.
		/// </summary>
		private void Recalcular_Linha(int rowHandle)
		{
			// A non-negative handle maps to the DataRow behind it. Group rows have no DataRow, so
			// this returns null for them.
			DataRow dr = this.gridView_Sintetico.GetDataRow(rowHandle);

			if (dr == null)
			{
				return;
			}

			Recalcular(dr);

			// The derived cells were changed on the DataRow directly, so the grid is told to
			// repaint the row.
			this.gridView_Sintetico.RefreshRow(rowHandle);
		}

		#endregion

		#region Ribbon

		/// <summary>
		/// Runs on focus, selection and filter changes. Any failure here, such as a button name
		/// that is not found, is caught and ignored, so the buttons keep their previous state.
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			// Grid events can fire before Criar_Ribbon has set the ribbon; until then there is
			// nothing to enable.
			if (this.myRibbonControl == null)
			{
				return;
			}

			try
			{
				// Alterar em Massa and Atualizar Preço need at least one checked row. Cadastro de
				// Produto needs a focused data row, since negative handles are group rows.
				bool bHaSelecao = (this.gridView_Sintetico.SelectedRowsCount > 0);

				// Names must match those given to the buttons in Criar_Ribbon.
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Editar").Enabled = bHaSelecao;
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atualizar_Precos").Enabled = bHaSelecao;
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cadastro_Produto").Enabled = (this.gridView_Sintetico.FocusedRowHandle >= 0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The host must call this with the page where the buttons go. Every action button starts
		/// disabled, and the call to Gerenciar_Ribbon at the end enables the ones that apply to the
		/// current state.
		/// </summary>
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			this.myRibbonControl = objRibbonPage.Ribbon;

			RibbonPageGroup objGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objGrupo_Principal.Tag = "##";

			BarButtonItem objBotao_Editar = objGrupo_Principal.CALTARIX_Criar_Botao("Alterar em Massa", "barButtonItem_Editar", CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar);
			objBotao_Editar.ItemClick += this.ObjBotao_Editar_ItemClick;
			objBotao_Editar.Enabled = false;

			BarButtonItem objBotao_Atualizar = objGrupo_Principal.CALTARIX_Criar_Botao("Atualizar Preço", "barButtonItem_Atualizar_Precos", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar);
			// Calls the same public method that the host may also call directly.
			objBotao_Atualizar.ItemClick += (object s, ItemClickEventArgs e) => { this.Atualizar_Precos_Selecionados(); };
			objBotao_Atualizar.Enabled = false;

			RibbonPageGroup objGrupo_Navegacao = objRibbonPage.CALTARIX_Criar_Grupo("Navegação Rápida", "ribbonPageGroup_Navegacao");
			objGrupo_Navegacao.Tag = "##";

			BarButtonItem objBotao_CadastroProduto = objGrupo_Navegacao.CALTARIX_Criar_Botao("Cadastro de Produto", "barButtonItem_Cadastro_Produto", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar);
			objBotao_CadastroProduto.ItemClick += this.ObjBotao_Cadastro_Produto_ItemClick;
			objBotao_CadastroProduto.Enabled = false;

			RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objGrupo_Fechar.Tag = "##";
			// Closes the whole form that hosts this control, not only the control itself.
			objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (object e, ItemClickEventArgs s) => { this.ParentForm.Close(); };

			this.Gerenciar_Ribbon();
		}

		/// <summary>
		/// Retorna a chave (prod_pkey) dos produtos marcados (checkbox) na grid.
		/// </summary>
		private List<string> Chaves_Selecionadas()
		{
			// Keys are added in the order GetSelectedRows returns them. Null or empty keys are
			// skipped, so the list can be shorter than the number of checked rows.
			List<string> listaProdutos = new List<string>();

			foreach (int iLinha in this.gridView_Sintetico.GetSelectedRows())
			{
				// Negative handles are group rows and carry no product key.
				if (iLinha < 0)
				{
					continue;
				}

				string sID = this.gridView_Sintetico.GetRowCellValue(iLinha, "prod_pkey")?.ToString();

				if (string.IsNullOrEmpty(sID) == false)
				{
					listaProdutos.Add(sID);
				}
			}

			return listaProdutos;
		}

		/// <summary>
		/// Returns without any message when no data row is focused or the focused row has no key.
		/// </summary>
		private void ObjBotao_Cadastro_Produto_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (this.gridView_Sintetico.FocusedRowHandle < 0)
				{
					return;
				}

				string sID = this.gridView_Sintetico.GetFocusedRowCellValue("prod_pkey")?.ToString();

				if (string.IsNullOrEmpty(sID))
				{
					return;
				}

				Util.Navegacao_Rapida.Abrir_Cadastro_Produto(sID);

				// Reloads with this product focused, so changes made in the product form show up
				// without losing the place.
				this.Atualizar_Grid(sID);
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
			}
		}

		/// <summary>
		/// Abre o frmAlteracaoEmMassa_Preco para alterar os percentuais dos produtos
		/// marcados (checkbox) na grid. Ao concluir com alteração aplicada, atualiza a grid.
		/// </summary>
		private void ObjBotao_Editar_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// With nothing checked, a warning is shown and the dialog is not opened.
				List<string> listaProdutos = Chaves_Selecionadas();

				if (listaProdutos.Count == 0)
				{
					Util.Mensagem.Exibir_Aviso("Marque ao menos um produto para alterar os percentuais.");

					return;
				}

				frmAlteracaoEmMassa_Preco objFormAlteracao = new frmAlteracaoEmMassa_Preco();
				objFormAlteracao.ListaProdutos = listaProdutos;

				// The grid is reloaded only when the dialog was confirmed and reports an applied
				// change.
				if (objFormAlteracao.ShowDialog() == DialogResult.OK && objFormAlteracao.AlteracaoAplicada)
				{
					// The empty-key reload keeps focus on the product that is focused when the
					// data comes back.
					this.Atualizar_Grid();
				}
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
			}
		}

		/// <summary>
		/// Grava os preços simulados (Distribuidor/Revenda/Loja) de uma linha no preço de
		/// venda (listas 1, 2 e 3 do cadastro). O custo de reposição não é alterado.
		/// Retorna true quando gravado.
		/// </summary>
		private bool Gravar_Precos_Linha(ConexaoSqlClient objConexao, int rowHandle)
		{
			// The caller supplies the connection, so a batch reuses one connection across many
			// calls and the caller closes it.
			DataRow dr = this.gridView_Sintetico.GetDataRow(rowHandle);

			// Rows with an invalid simulation are skipped and reported as false, which the bulk
			// update counts as ignored.
			if (dr == null || Convert.ToBoolean(dr["SIMULACAO_INVALIDA"]) == true)
			{
				return false;
			}

			// These are the two-decimal values last written by Recalcular, the same figures the
			// grid shows. Edited rows were already recalculated by Recalcular_Linha.
			decimal precoDistribuidor = Valor(dr, "PRECO_01_SIMULACAO");
			decimal precoRevenda = Valor(dr, "PRECO_02_SIMULACAO");
			decimal precoLoja = Valor(dr, "PRECO_03_SIMULACAO");

			// Preços de venda (listas 1, 2 e 3)
			Stored_Procedure objSP = new Stored_Procedure("sp_Lanlaro_Atualizar_Precos_Venda");
			// The key is sent as text taken from the row, and the three prices as decimals.
			objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, dr["prod_pkey"].ToString());
			objSP.Adicionar_Parametro("@preco_01", SqlDbType.Decimal, precoDistribuidor);
			objSP.Adicionar_Parametro("@preco_02", SqlDbType.Decimal, precoRevenda);
			objSP.Adicionar_Parametro("@preco_03", SqlDbType.Decimal, precoLoja);

			objConexao.CommandTimeout = 240;
			// If this call throws, the row stays unchanged, because the in-memory prices below are
			// written only after it returns.
			objConexao.Executar_Stored_Procedure(objSP);

			// The row takes the values that were sent, so the grid reflects them without a reload.
			// After the recalculation the three differences become zero and the current margin
			// matches the target margin, apart from rounding.
			dr["prod_sell_price"] = precoDistribuidor;
			dr["prod_sell_pric2"] = precoRevenda;
			dr["prod_sell_pric3"] = precoLoja;
			// Local machine time, used for display only; the value the procedure stores is not
			// read back.
			dr["prext_datetime_02"] = DateTime.Now;

			// With the current prices now equal to the simulated ones, this sets all three
			// differences to zero.
			Recalcular(dr);

			return true;
		}

		/// <summary>
		/// Preenche o preço de venda (listas 1, 2 e 3) do cadastro com os preços
		/// simulados dos produtos marcados (checkbox). A grid é reaplicada para refletir
		/// custo e margem.
		/// </summary>
		public void Atualizar_Precos_Selecionados()
		{
			// Runs synchronously on the UI thread: the user confirms, each product row is saved in
			// turn, a summary is shown, and then the marks are cleared.
			try
			{
				// Negative handles are group rows, so only product rows are counted and saved.
				int[] aLinhas = this.gridView_Sintetico.GetSelectedRows().Where(h => h >= 0).ToArray();

				if (aLinhas.Length == 0)
				{
					Util.Mensagem.Exibir_Aviso("Nenhum produto marcado!");

					return;
				}

				// The count in the question covers product rows only, because group handles were
				// filtered out above.
				DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Deseja gravar os preços simulados (Distribuidor, Revenda e Loja) de {aLinhas.Length} produto(s) marcado(s)?\n\nO mark-up das listas 1, 2 e 3 do cadastro do produto também será atualizado (equivalente sobre o custo de reposição).");

				if (objResposta != DialogResult.Yes)
				{
					return;
				}

				// The loop below runs on the UI thread, so the screen does not respond until the
				// batch ends.
				this.CALTARIX_Trabalhando = true;

				// Every handle in aLinhas adds to exactly one of these three counts, so they
				// always sum to aLinhas.Length.
				int iGravados = 0;
				int iIgnorados = 0;
				int iErros = 0;
				string sPrimeiroErro = null;

				ConexaoSqlClient objConexao = null;

				try
				{
					// One connection serves the whole batch.
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					foreach (int iLinha in aLinhas)
					{
						// Each row is saved by its own call, so one failing row does not stop the
						// others, and rows saved before a failure stay saved. Only the first error
						// message is kept for the summary.
						try
						{
							if (this.Gravar_Precos_Linha(objConexao, iLinha))
							{
								iGravados++;
							}
							else
							{
								iIgnorados++;
							}
						}
						catch (Exception objErroLinha)
						{
							iErros++;

							if (sPrimeiroErro == null)
							{
								// Labels the message with the product code, as "code: message", so
								// the user can find the row that failed.
								sPrimeiroErro = $"{this.gridView_Sintetico.GetRowCellValue(iLinha, "prod_bar__code")}: {objErroLinha.Message}";
							}
						}
					}
				}
				finally
				{
					if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}

					// The progress panel is turned off before the summary dialog is shown, whether
					// or not the loop finished.
					this.CALTARIX_Trabalhando = false;
				}

				// The Ignorados and Erros lines are added only when their counts are above zero.
				string sMensagem = $"Atualização concluída!\n\nGravados: {iGravados}";

				if (iIgnorados > 0)
				{
					sMensagem += $"\nIgnorados (sem custo ou despesas + margem >= 100%): {iIgnorados}";
				}

				if (iErros > 0)
				{
					sMensagem += $"\nErros: {iErros}\n\nPrimeiro erro: {sPrimeiroErro}";
				}

				Util.Mensagem.Exibir_Informacao(sMensagem);

				// Clearing the marks keeps the same products from being sent again by a second
				// click. The refresh repaints the rows changed in memory.
				this.gridView_Sintetico.ClearSelection();
				this.gridControl_Sintetico.RefreshDataSource();
			}
			catch (Exception objErro)
			{
				// Switches the panel off for failures that reach here, including ones raised
				// before the panel was turned on.
				this.CALTARIX_Trabalhando = false;

				Util.Erros.Processar_Erro(objErro);
			}
		}

		/// <summary>
		/// Saves the focused row only, after confirmation, on its own connection.
		/// </summary>
		private void RepositoryItemButtonEdit_AtualizarPreco_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				// The row is taken from the focus, which assumes the click on the button has
				// focused that button's row.
				int iLinha = this.gridView_Sintetico.FocusedRowHandle;

				if (iLinha < 0)
				{
					return;
				}

				DataRow dr = this.gridView_Sintetico.GetDataRow(iLinha);

				// Rejected with a message here, so the user learns why nothing was saved, unlike
				// the bulk path, which only counts such rows as ignored.
				if (Convert.ToBoolean(dr["SIMULACAO_INVALIDA"]) == true)
				{
					Util.Mensagem.Exibir_Aviso("Não é possível gravar: produto sem custo de reposição ou com despesas + margem maior ou igual a 100%.");

					return;
				}

				// Shows the same rounded values that will be sent, formatted as currency with c2.
				DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Deseja gravar os preços do produto:\n{dr["prod_desc"]}?\n\n"
					+ $"Distribuidor: {Valor(dr, "PRECO_01_SIMULACAO"):c2}\n"
					+ $"Revenda: {Valor(dr, "PRECO_02_SIMULACAO"):c2}\n"
					+ $"Loja: {Valor(dr, "PRECO_03_SIMULACAO"):c2}\n\n"
					+ "O mark-up das listas 1, 2 e 3 do cadastro também será atualizado.");

				if (objResposta != DialogResult.Yes)
				{
					return;
				}

				ConexaoSqlClient objConexao = null;

				try
				{
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					// The return value is not checked because invalid rows were rejected above.
					this.Gravar_Precos_Linha(objConexao, iLinha);

					// Repaints the row with its new current prices, zero differences and update
					// time.
					this.gridView_Sintetico.RefreshRow(iLinha);
				}
				finally
				{
					if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
			}
		}

		/// <summary>
		/// Ao editar um percentual ou um valor de beneficiamento (MO Direta / Usinagem),
		/// grava esse campo na linha do produto via sp_Lanlaro_Manutencao_Preco_Atualizar_Campo
		/// e recalcula a linha. Valores vazios não são gravados.
		/// </summary>
		private void GridView_Sintetico_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Fires for every column, but only the nine percentages and the two cost values are
			// saved.
			string sCampo = e.Column.FieldName;

			// Matches the field name exactly and with the same case against the two arrays.
			bool bEhPercentual = myCampos_Percentuais.Contains(sCampo);
			bool bEhValor = myCampos_Valores.Contains(sCampo);

			if (bEhPercentual == false && bEhValor == false)
			{
				return;
			}

			// Valor vazio: nada a gravar
			if (e.Value == null || e.Value == DBNull.Value || e.Value.ToString() == string.Empty)
			{
				return;
			}

			// The value is saved before the row is recalculated, so the derived columns only
			// change once the database call has succeeded.
			try
			{
				// The key is read from the edited row's handle, not from the focused row.
				string sPkey = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "prod_pkey")?.ToString();

				if (string.IsNullOrEmpty(sPkey))
				{
					return;
				}

				/// Percentuais são gravados como fração (ex.: 10% -> 0,1);
				/// os valores de beneficiamento (MO Direta / Usinagem) vão em reais
				decimal nValor = bEhPercentual ? (Convert.ToDecimal(e.Value) / 100M) : Convert.ToDecimal(e.Value);

				ConexaoSqlClient objConexao = null;

				try
				{
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					Stored_Procedure objSP = new Stored_Procedure("sp_Lanlaro_Manutencao_Preco_Atualizar_Campo");
					// Receives a single key here, even though the parameter name is plural.
					objSP.Adicionar_Parametro("@prod_pkeys", SqlDbType.VarChar, sPkey);
					objSP.Adicionar_Parametro("@campo", SqlDbType.VarChar, sCampo);
					// Only the value sent is divided. The row itself keeps the typed percentage
					// (12.5 stays 12.5 in the grid while 0.125 is sent), which is what Recalcular
					// expects, since it divides by 100 itself.
					objSP.Adicionar_Parametro("@valor", SqlDbType.Decimal, nValor);

					objConexao.CommandTimeout = 240;
					// If this call throws, the finally below closes the connection and the outer
					// catch reloads the grid.
					objConexao.Executar_Stored_Procedure(objSP);
				}
				finally
				{
					if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				/// Recalcula total de despesas, margem atual e preços simulados da linha
				this.Recalcular_Linha(e.RowHandle);
			}
			catch (Exception objErro)
			{
				// The error is shown before the reload starts.
				Util.Erros.Processar_Erro(objErro);

				// Reloading discards the edited value that failed to save, so the grid matches the
				// database again.
				this.Atualizar_Grid();
			}
		}

		/// <summary>
		/// Destaca visualmente a linha de produto cuja simulação é inválida
		/// (sem custo de reposição, ou despesas + margem >= 100%) e as diferenças de preço.
		/// </summary>
		private void GridView_Sintetico_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// Runs once for each cell painted. The empty catch below means a failure leaves the
			// cell with its column's default colours.
			try
			{
				string sCampo = e.Column.FieldName;

				/// Colunas afetadas quando a simulação é inválida
				bool bAfetaFormatacao = (sCampo.StartsWith("PRECO_0"));
				// Covers the three simulated prices (PRECO_0…) plus total expenses, target margin
				// and total cost.
				bAfetaFormatacao |= (sCampo == "DESPESAS_PERC" || sCampo == "prext_numeric_07" || sCampo == "CUSTO_TOTAL");

				// Any cell outside the affected columns and outside the three difference columns
				// keeps its column's default colours.
				if (bAfetaFormatacao)
				{
					object objInvalido = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "SIMULACAO_INVALIDA");

					// The flag may be missing or DBNull on rows that have not been calculated;
					// those rows are painted normally.
					if (objInvalido != null && objInvalido != DBNull.Value && Convert.ToBoolean(objInvalido) == true)
					{
						e.Appearance.BackColor = Color.FromArgb(255, 170, 170);
						e.Appearance.ForeColor = Color.FromArgb(139, 0, 0);

						return;
					}
				}

				if (sCampo == "DIFERENCA_01" || sCampo == "DIFERENCA_02" || sCampo == "DIFERENCA_03")
				{
					// A null value becomes zero. Invalid rows carry zero differences, so their
					// difference cells keep the column colour.
					decimal nDiferenca = Convert.ToDecimal(this.gridView_Sintetico.GetRowCellValue(e.RowHandle, sCampo) ?? 0M);

					// Differences under one cent count as equal and keep the column colour. A
					// positive difference means the simulated price is above the current one
					// (green); a negative one means it is below (red).
					if (Math.Abs(nDiferenca) < 0.01M)
					{
						return;
					}

					if (nDiferenca > 0M)
					{
						e.Appearance.BackColor = Color.FromArgb(200, 255, 200);
						e.Appearance.ForeColor = Color.FromArgb(0, 100, 0);
					}
					else
					{
						e.Appearance.BackColor = Color.FromArgb(255, 200, 200);
						e.Appearance.ForeColor = Color.FromArgb(139, 0, 0);
					}
				}
			}
			catch
			{
				// Não interromper a pintura da linha por erro eventual
			}
		}

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the filter panel with the two help boxes, the options panel, and the grid with
		/// its columns. The Atualizar column is unbound and hides the text editor, so only its
		/// button shows, and that button is wired here to
		/// RepositoryItemButtonEdit_AtualizarPreco_ButtonClick. Field names set here must match
		/// those used in the code above.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_UM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Codigo_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Familia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Subfamilia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Custo_Reposicao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_MO_Direta = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Usinagem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Custo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_DAS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Comissao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Factoring = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_GGF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Marketing = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Despesas_Total = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Margem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Margem_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_01_Simulacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Diferenca_01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Acrescimo_Revenda = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_02_Simulacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Diferenca_02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Acrescimo_Loja = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Preco_03_Simulacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Diferenca_03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ultima_Atualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_AcaoAtualizar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl_Calculo = new DevExpress.XtraEditors.GroupControl();
			this.labelControl_Calculo = new DevExpress.XtraEditors.LabelControl();
			this.groupControl_Atualizacao = new DevExpress.XtraEditors.GroupControl();
			this.labelControl_Atualizacao = new DevExpress.XtraEditors.LabelControl();
			this.repositoryItemButtonEdit_AtualizarPreco = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Calculo)).BeginInit();
			this.groupControl_Calculo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Atualizacao)).BeginInit();
			this.groupControl_Atualizacao.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AtualizarPreco)).BeginInit();
			this.SuspendLayout();
			// 
			// caltarixMenu_Navegacao_Filtro_Container_Principal
			// 
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
			// 
			// InternalPanel
			// 
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Atualizacao);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Calculo);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1160, 92);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
			// 
			// groupControl_Calculo
			// 
			this.groupControl_Calculo.Controls.Add(this.labelControl_Calculo);
			this.groupControl_Calculo.Location = new System.Drawing.Point(3, 3);
			this.groupControl_Calculo.Name = "groupControl_Calculo";
			this.groupControl_Calculo.Size = new System.Drawing.Size(610, 86);
			this.groupControl_Calculo.TabIndex = 0;
			this.groupControl_Calculo.Text = "Como o preço é calculado";
			// 
			// labelControl_Calculo
			// 
			this.labelControl_Calculo.AllowHtmlString = true;
			this.labelControl_Calculo.Appearance.Options.UseTextOptions = true;
			this.labelControl_Calculo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl_Calculo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl_Calculo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl_Calculo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl_Calculo.Location = new System.Drawing.Point(2, 23);
			this.labelControl_Calculo.Name = "labelControl_Calculo";
			this.labelControl_Calculo.Padding = new System.Windows.Forms.Padding(6, 3, 6, 0);
			this.labelControl_Calculo.Size = new System.Drawing.Size(606, 61);
			this.labelControl_Calculo.TabIndex = 0;
			this.labelControl_Calculo.Text = "<b>Custo Total</b> = Custo Material (reposição) + MO Direta + Usinagem<br><b>Distribuidor</b> = Custo Total ÷ (1 − Despesas % − Margem %)   <i>(% sobre o preço de venda)</i><br><b>Revenda</b> = Distribuidor + Acréscimo Revenda %      <b>Loja</b> = Revenda + Acréscimo Loja %<br><i>Ex.: 10,00 ÷ (1 − 30% − 20%) = 20,00  →  Revenda +16% = 23,20  →  Loja +12% = 25,98</i>";
			// 
			// groupControl_Atualizacao
			// 
			this.groupControl_Atualizacao.Controls.Add(this.labelControl_Atualizacao);
			this.groupControl_Atualizacao.Location = new System.Drawing.Point(619, 3);
			this.groupControl_Atualizacao.Name = "groupControl_Atualizacao";
			this.groupControl_Atualizacao.Size = new System.Drawing.Size(535, 86);
			this.groupControl_Atualizacao.TabIndex = 1;
			this.groupControl_Atualizacao.Text = "Ao clicar em Atualizar Preço, o cadastro do produto recebe";
			// 
			// labelControl_Atualizacao
			// 
			this.labelControl_Atualizacao.AllowHtmlString = true;
			this.labelControl_Atualizacao.Appearance.Options.UseTextOptions = true;
			this.labelControl_Atualizacao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl_Atualizacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl_Atualizacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl_Atualizacao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl_Atualizacao.Location = new System.Drawing.Point(2, 23);
			this.labelControl_Atualizacao.Name = "labelControl_Atualizacao";
			this.labelControl_Atualizacao.Padding = new System.Windows.Forms.Padding(6, 3, 6, 0);
			this.labelControl_Atualizacao.Size = new System.Drawing.Size(531, 61);
			this.labelControl_Atualizacao.TabIndex = 0;
			this.labelControl_Atualizacao.Text = "<b>Preços</b>: Distribuidor → lista 1 | Revenda → lista 2 | Loja → lista 3<br><b>Mark-up</b> das listas 1, 2 e 3 = (Preço ÷ Custo Material − 1) × 100<br><b>Data</b> da última atualização do preço<br><i>Percentuais, MO e Usinagem gravam ao editar a célula; o custo não muda.</i>";
			// 
			// InternalPanel_panelControl_Fundo
			// 
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
			// 
			// InternalPanel_xtraScrollableControl
			// 
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 5;
			// 
			// caltarixOpcoesGridView_Principal
			// 
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView_Principal.TabIndex = 0;
			// 
			// gridControl_Sintetico
			// 
			this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
			this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
			this.gridControl_Sintetico.Name = "gridControl_Sintetico";
			this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemButtonEdit_AtualizarPreco});
			this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
			this.gridControl_Sintetico.TabIndex = 6;
			this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Sintetico});
			// 
			// gridView_Sintetico
			// 
			this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
			this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_Codigo,
			this.gridColumn_Descricao,
			this.gridColumn_UM,
			this.gridColumn_Codigo_Fabricante,
			this.gridColumn_Tipo,
			this.gridColumn_Fabricante,
			this.gridColumn_Familia,
			this.gridColumn_Subfamilia,
			this.gridColumn_Linha,
			this.gridColumn_Custo_Reposicao,
			this.gridColumn_MO_Direta,
			this.gridColumn_Usinagem,
			this.gridColumn_Custo_Total,
			this.gridColumn_Frete,
			this.gridColumn_DAS,
			this.gridColumn_Comissao,
			this.gridColumn_Factoring,
			this.gridColumn_GGF,
			this.gridColumn_Marketing,
			this.gridColumn_Despesas_Total,
			this.gridColumn_Margem,
			this.gridColumn_Margem_Atual,
			this.gridColumn_Preco_01,
			this.gridColumn_Preco_01_Simulacao,
			this.gridColumn_Diferenca_01,
			this.gridColumn_Acrescimo_Revenda,
			this.gridColumn_Preco_02,
			this.gridColumn_Preco_02_Simulacao,
			this.gridColumn_Diferenca_02,
			this.gridColumn_Acrescimo_Loja,
			this.gridColumn_Preco_03,
			this.gridColumn_Preco_03_Simulacao,
			this.gridColumn_Diferenca_03,
			this.gridColumn_Ultima_Atualizacao,
			this.gridColumn_AcaoAtualizar});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
			this.gridView_Sintetico.OptionsView.ShowFooter = true;
			// 
			// gridColumn_Codigo
			// 
			this.gridColumn_Codigo.Caption = "Código";
			this.gridColumn_Codigo.FieldName = "prod_bar__code";
			this.gridColumn_Codigo.Name = "gridColumn_Codigo";
			this.gridColumn_Codigo.Visible = true;
			this.gridColumn_Codigo.VisibleIndex = 0;
			this.gridColumn_Codigo.Width = 80;
			// 
			// gridColumn_Descricao
			// 
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "prod_desc";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 1;
			this.gridColumn_Descricao.Width = 250;
			// 
			// gridColumn_UM
			// 
			this.gridColumn_UM.Caption = "UM";
			this.gridColumn_UM.FieldName = "prod_unit";
			this.gridColumn_UM.Name = "gridColumn_UM";
			this.gridColumn_UM.Visible = true;
			this.gridColumn_UM.VisibleIndex = 2;
			this.gridColumn_UM.Width = 45;
			// 
			// gridColumn_Codigo_Fabricante
			// 
			this.gridColumn_Codigo_Fabricante.Caption = "Cód. Fabricante";
			this.gridColumn_Codigo_Fabricante.FieldName = "prod_codigo_fabricante";
			this.gridColumn_Codigo_Fabricante.Name = "gridColumn_Codigo_Fabricante";
			this.gridColumn_Codigo_Fabricante.Width = 100;
			// 
			// gridColumn_Tipo
			// 
			this.gridColumn_Tipo.Caption = "Tipo de Produto";
			this.gridColumn_Tipo.FieldName = "tipr_desc";
			this.gridColumn_Tipo.Name = "gridColumn_Tipo";
			this.gridColumn_Tipo.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			this.gridColumn_Tipo.Visible = true;
			this.gridColumn_Tipo.VisibleIndex = 3;
			this.gridColumn_Tipo.Width = 110;
			// 
			// gridColumn_Fabricante
			// 
			this.gridColumn_Fabricante.Caption = "Fabricante";
			this.gridColumn_Fabricante.FieldName = "fact_desc";
			this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
			this.gridColumn_Fabricante.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			this.gridColumn_Fabricante.Visible = true;
			this.gridColumn_Fabricante.VisibleIndex = 4;
			this.gridColumn_Fabricante.Width = 140;
			// 
			// gridColumn_Familia
			// 
			this.gridColumn_Familia.Caption = "Família";
			this.gridColumn_Familia.FieldName = "fal1_desc";
			this.gridColumn_Familia.Name = "gridColumn_Familia";
			this.gridColumn_Familia.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			this.gridColumn_Familia.Visible = true;
			this.gridColumn_Familia.VisibleIndex = 5;
			this.gridColumn_Familia.Width = 110;
			// 
			// gridColumn_Subfamilia
			// 
			this.gridColumn_Subfamilia.Caption = "Subfamília";
			this.gridColumn_Subfamilia.FieldName = "fal2_desc";
			this.gridColumn_Subfamilia.Name = "gridColumn_Subfamilia";
			this.gridColumn_Subfamilia.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			this.gridColumn_Subfamilia.Visible = true;
			this.gridColumn_Subfamilia.VisibleIndex = 6;
			this.gridColumn_Subfamilia.Width = 120;
			// 
			// gridColumn_Linha
			// 
			this.gridColumn_Linha.Caption = "Linha";
			this.gridColumn_Linha.FieldName = "fal3_desc";
			this.gridColumn_Linha.Name = "gridColumn_Linha";
			this.gridColumn_Linha.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			this.gridColumn_Linha.Visible = true;
			this.gridColumn_Linha.VisibleIndex = 7;
			this.gridColumn_Linha.Width = 110;
			// 
			// gridColumn_Custo_Reposicao
			// 
			this.gridColumn_Custo_Reposicao.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.gridColumn_Custo_Reposicao.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Custo_Reposicao.Caption = "Custo Material\r\n(Reposição)";
			this.gridColumn_Custo_Reposicao.DisplayFormat.FormatString = "c2";
			this.gridColumn_Custo_Reposicao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Custo_Reposicao.FieldName = "prod_buy__pric";
			this.gridColumn_Custo_Reposicao.Name = "gridColumn_Custo_Reposicao";
			this.gridColumn_Custo_Reposicao.Visible = true;
			this.gridColumn_Custo_Reposicao.VisibleIndex = 8;
			this.gridColumn_Custo_Reposicao.Width = 95;
			// 
			// gridColumn_MO_Direta
			// 
			this.gridColumn_MO_Direta.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(235, 235, 245);
			this.gridColumn_MO_Direta.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_MO_Direta.Caption = "MO Direta\r\nR$";
			this.gridColumn_MO_Direta.DisplayFormat.FormatString = "c4";
			this.gridColumn_MO_Direta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_MO_Direta.FieldName = "prext_numeric_10";
			this.gridColumn_MO_Direta.Name = "gridColumn_MO_Direta";
			this.gridColumn_MO_Direta.Visible = true;
			this.gridColumn_MO_Direta.VisibleIndex = 9;
			this.gridColumn_MO_Direta.Width = 85;
			// 
			// gridColumn_Usinagem
			// 
			this.gridColumn_Usinagem.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(235, 235, 245);
			this.gridColumn_Usinagem.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Usinagem.Caption = "Usinagem\r\nR$";
			this.gridColumn_Usinagem.DisplayFormat.FormatString = "c4";
			this.gridColumn_Usinagem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Usinagem.FieldName = "prext_numeric_11";
			this.gridColumn_Usinagem.Name = "gridColumn_Usinagem";
			this.gridColumn_Usinagem.Visible = true;
			this.gridColumn_Usinagem.VisibleIndex = 10;
			this.gridColumn_Usinagem.Width = 85;
			// 
			// gridColumn_Custo_Total
			// 
			this.gridColumn_Custo_Total.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.gridColumn_Custo_Total.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Custo_Total.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Custo_Total.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Custo_Total.Caption = "Custo Total\r\n(Total 01)";
			this.gridColumn_Custo_Total.DisplayFormat.FormatString = "c2";
			this.gridColumn_Custo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Custo_Total.FieldName = "CUSTO_TOTAL";
			this.gridColumn_Custo_Total.Name = "gridColumn_Custo_Total";
			this.gridColumn_Custo_Total.Visible = true;
			this.gridColumn_Custo_Total.VisibleIndex = 11;
			this.gridColumn_Custo_Total.Width = 95;
			// 
			// gridColumn_Frete
			// 
			this.gridColumn_Frete.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_Frete.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Frete.Caption = "Frete %";
			this.gridColumn_Frete.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Frete.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Frete.FieldName = "prext_numeric_01";
			this.gridColumn_Frete.Name = "gridColumn_Frete";
			this.gridColumn_Frete.Visible = true;
			this.gridColumn_Frete.VisibleIndex = 12;
			this.gridColumn_Frete.Width = 70;
			// 
			// gridColumn_DAS
			// 
			this.gridColumn_DAS.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_DAS.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_DAS.Caption = "DAS %";
			this.gridColumn_DAS.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_DAS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_DAS.FieldName = "prext_numeric_02";
			this.gridColumn_DAS.Name = "gridColumn_DAS";
			this.gridColumn_DAS.Visible = true;
			this.gridColumn_DAS.VisibleIndex = 13;
			this.gridColumn_DAS.Width = 70;
			// 
			// gridColumn_Comissao
			// 
			this.gridColumn_Comissao.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_Comissao.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Comissao.Caption = "Comissão %";
			this.gridColumn_Comissao.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Comissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Comissao.FieldName = "prext_numeric_03";
			this.gridColumn_Comissao.Name = "gridColumn_Comissao";
			this.gridColumn_Comissao.Visible = true;
			this.gridColumn_Comissao.VisibleIndex = 14;
			this.gridColumn_Comissao.Width = 75;
			// 
			// gridColumn_Factoring
			// 
			this.gridColumn_Factoring.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_Factoring.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Factoring.Caption = "Factoring %";
			this.gridColumn_Factoring.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Factoring.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Factoring.FieldName = "prext_numeric_04";
			this.gridColumn_Factoring.Name = "gridColumn_Factoring";
			this.gridColumn_Factoring.Visible = true;
			this.gridColumn_Factoring.VisibleIndex = 15;
			this.gridColumn_Factoring.Width = 75;
			// 
			// gridColumn_GGF
			// 
			this.gridColumn_GGF.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_GGF.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_GGF.Caption = "GGF %";
			this.gridColumn_GGF.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_GGF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_GGF.FieldName = "prext_numeric_05";
			this.gridColumn_GGF.Name = "gridColumn_GGF";
			this.gridColumn_GGF.Visible = true;
			this.gridColumn_GGF.VisibleIndex = 16;
			this.gridColumn_GGF.Width = 70;
			// 
			// gridColumn_Marketing
			// 
			this.gridColumn_Marketing.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_Marketing.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Marketing.Caption = "Marketing %";
			this.gridColumn_Marketing.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Marketing.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Marketing.FieldName = "prext_numeric_06";
			this.gridColumn_Marketing.Name = "gridColumn_Marketing";
			this.gridColumn_Marketing.Visible = true;
			this.gridColumn_Marketing.VisibleIndex = 17;
			this.gridColumn_Marketing.Width = 75;
			// 
			// gridColumn_Despesas_Total
			// 
			this.gridColumn_Despesas_Total.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 224);
			this.gridColumn_Despesas_Total.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Despesas_Total.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Despesas_Total.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Despesas_Total.Caption = "Total\r\nDespesas %";
			this.gridColumn_Despesas_Total.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Despesas_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Despesas_Total.FieldName = "DESPESAS_PERC";
			this.gridColumn_Despesas_Total.Name = "gridColumn_Despesas_Total";
			this.gridColumn_Despesas_Total.Visible = true;
			this.gridColumn_Despesas_Total.VisibleIndex = 18;
			this.gridColumn_Despesas_Total.Width = 80;
			// 
			// gridColumn_Margem
			// 
			this.gridColumn_Margem.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.gridColumn_Margem.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Margem.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Margem.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Margem.Caption = "Margem %";
			this.gridColumn_Margem.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Margem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Margem.FieldName = "prext_numeric_07";
			this.gridColumn_Margem.Name = "gridColumn_Margem";
			this.gridColumn_Margem.Visible = true;
			this.gridColumn_Margem.VisibleIndex = 19;
			this.gridColumn_Margem.Width = 75;
			// 
			// gridColumn_Margem_Atual
			// 
			this.gridColumn_Margem_Atual.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.gridColumn_Margem_Atual.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Margem_Atual.Caption = "Margem %\r\nPreço Atual";
			this.gridColumn_Margem_Atual.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Margem_Atual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Margem_Atual.FieldName = "MARGEM_ATUAL";
			this.gridColumn_Margem_Atual.Name = "gridColumn_Margem_Atual";
			this.gridColumn_Margem_Atual.Visible = true;
			this.gridColumn_Margem_Atual.VisibleIndex = 20;
			this.gridColumn_Margem_Atual.Width = 80;
			// 
			// gridColumn_Preco_01
			// 
			this.gridColumn_Preco_01.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 236, 210);
			this.gridColumn_Preco_01.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_01.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_01.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_01.Caption = "Preço\r\nDistribuidor";
			this.gridColumn_Preco_01.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_01.FieldName = "prod_sell_price";
			this.gridColumn_Preco_01.Name = "gridColumn_Preco_01";
			this.gridColumn_Preco_01.Visible = true;
			this.gridColumn_Preco_01.VisibleIndex = 21;
			this.gridColumn_Preco_01.Width = 95;
			// 
			// gridColumn_Preco_01_Simulacao
			// 
			this.gridColumn_Preco_01_Simulacao.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 236, 210);
			this.gridColumn_Preco_01_Simulacao.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_01_Simulacao.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_01_Simulacao.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_01_Simulacao.Caption = "Distribuidor\r\nSIMULAÇÃO";
			this.gridColumn_Preco_01_Simulacao.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_01_Simulacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_01_Simulacao.FieldName = "PRECO_01_SIMULACAO";
			this.gridColumn_Preco_01_Simulacao.Name = "gridColumn_Preco_01_Simulacao";
			this.gridColumn_Preco_01_Simulacao.Visible = true;
			this.gridColumn_Preco_01_Simulacao.VisibleIndex = 22;
			this.gridColumn_Preco_01_Simulacao.Width = 95;
			// 
			// gridColumn_Diferenca_01
			// 
			this.gridColumn_Diferenca_01.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 236, 210);
			this.gridColumn_Diferenca_01.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Diferenca_01.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Diferenca_01.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Diferenca_01.Caption = "Diferença\r\nDistribuidor";
			this.gridColumn_Diferenca_01.DisplayFormat.FormatString = "c2";
			this.gridColumn_Diferenca_01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Diferenca_01.FieldName = "DIFERENCA_01";
			this.gridColumn_Diferenca_01.Name = "gridColumn_Diferenca_01";
			this.gridColumn_Diferenca_01.Visible = true;
			this.gridColumn_Diferenca_01.VisibleIndex = 23;
			this.gridColumn_Diferenca_01.Width = 90;
			// 
			// gridColumn_Acrescimo_Revenda
			// 
			this.gridColumn_Acrescimo_Revenda.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(220, 230, 255);
			this.gridColumn_Acrescimo_Revenda.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Acrescimo_Revenda.Caption = "Acréscimo\r\nRevenda %";
			this.gridColumn_Acrescimo_Revenda.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Acrescimo_Revenda.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Acrescimo_Revenda.FieldName = "prext_numeric_08";
			this.gridColumn_Acrescimo_Revenda.Name = "gridColumn_Acrescimo_Revenda";
			this.gridColumn_Acrescimo_Revenda.Visible = true;
			this.gridColumn_Acrescimo_Revenda.VisibleIndex = 24;
			this.gridColumn_Acrescimo_Revenda.Width = 80;
			// 
			// gridColumn_Preco_02
			// 
			this.gridColumn_Preco_02.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(220, 230, 255);
			this.gridColumn_Preco_02.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_02.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_02.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_02.Caption = "Preço\r\nRevenda";
			this.gridColumn_Preco_02.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_02.FieldName = "prod_sell_pric2";
			this.gridColumn_Preco_02.Name = "gridColumn_Preco_02";
			this.gridColumn_Preco_02.Visible = true;
			this.gridColumn_Preco_02.VisibleIndex = 25;
			this.gridColumn_Preco_02.Width = 95;
			// 
			// gridColumn_Preco_02_Simulacao
			// 
			this.gridColumn_Preco_02_Simulacao.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(220, 230, 255);
			this.gridColumn_Preco_02_Simulacao.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_02_Simulacao.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_02_Simulacao.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_02_Simulacao.Caption = "Revenda\r\nSIMULAÇÃO";
			this.gridColumn_Preco_02_Simulacao.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_02_Simulacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_02_Simulacao.FieldName = "PRECO_02_SIMULACAO";
			this.gridColumn_Preco_02_Simulacao.Name = "gridColumn_Preco_02_Simulacao";
			this.gridColumn_Preco_02_Simulacao.Visible = true;
			this.gridColumn_Preco_02_Simulacao.VisibleIndex = 26;
			this.gridColumn_Preco_02_Simulacao.Width = 95;
			// 
			// gridColumn_Diferenca_02
			// 
			this.gridColumn_Diferenca_02.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(220, 230, 255);
			this.gridColumn_Diferenca_02.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Diferenca_02.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Diferenca_02.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Diferenca_02.Caption = "Diferença\r\nRevenda";
			this.gridColumn_Diferenca_02.DisplayFormat.FormatString = "c2";
			this.gridColumn_Diferenca_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Diferenca_02.FieldName = "DIFERENCA_02";
			this.gridColumn_Diferenca_02.Name = "gridColumn_Diferenca_02";
			this.gridColumn_Diferenca_02.Visible = true;
			this.gridColumn_Diferenca_02.VisibleIndex = 27;
			this.gridColumn_Diferenca_02.Width = 90;
			// 
			// gridColumn_Acrescimo_Loja
			// 
			this.gridColumn_Acrescimo_Loja.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(225, 245, 225);
			this.gridColumn_Acrescimo_Loja.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Acrescimo_Loja.Caption = "Acréscimo\r\nLoja %";
			this.gridColumn_Acrescimo_Loja.DisplayFormat.FormatString = "0.00 '%'";
			this.gridColumn_Acrescimo_Loja.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Acrescimo_Loja.FieldName = "prext_numeric_09";
			this.gridColumn_Acrescimo_Loja.Name = "gridColumn_Acrescimo_Loja";
			this.gridColumn_Acrescimo_Loja.Visible = true;
			this.gridColumn_Acrescimo_Loja.VisibleIndex = 28;
			this.gridColumn_Acrescimo_Loja.Width = 80;
			// 
			// gridColumn_Preco_03
			// 
			this.gridColumn_Preco_03.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(225, 245, 225);
			this.gridColumn_Preco_03.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_03.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_03.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_03.Caption = "Preço\r\nLoja";
			this.gridColumn_Preco_03.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_03.FieldName = "prod_sell_pric3";
			this.gridColumn_Preco_03.Name = "gridColumn_Preco_03";
			this.gridColumn_Preco_03.Visible = true;
			this.gridColumn_Preco_03.VisibleIndex = 29;
			this.gridColumn_Preco_03.Width = 95;
			// 
			// gridColumn_Preco_03_Simulacao
			// 
			this.gridColumn_Preco_03_Simulacao.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(225, 245, 225);
			this.gridColumn_Preco_03_Simulacao.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Preco_03_Simulacao.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Preco_03_Simulacao.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Preco_03_Simulacao.Caption = "Loja\r\nSIMULAÇÃO";
			this.gridColumn_Preco_03_Simulacao.DisplayFormat.FormatString = "c2";
			this.gridColumn_Preco_03_Simulacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Preco_03_Simulacao.FieldName = "PRECO_03_SIMULACAO";
			this.gridColumn_Preco_03_Simulacao.Name = "gridColumn_Preco_03_Simulacao";
			this.gridColumn_Preco_03_Simulacao.Visible = true;
			this.gridColumn_Preco_03_Simulacao.VisibleIndex = 30;
			this.gridColumn_Preco_03_Simulacao.Width = 95;
			// 
			// gridColumn_Diferenca_03
			// 
			this.gridColumn_Diferenca_03.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(225, 245, 225);
			this.gridColumn_Diferenca_03.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn_Diferenca_03.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.gridColumn_Diferenca_03.AppearanceHeader.Options.UseFont = true;
			this.gridColumn_Diferenca_03.Caption = "Diferença\r\nLoja";
			this.gridColumn_Diferenca_03.DisplayFormat.FormatString = "c2";
			this.gridColumn_Diferenca_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn_Diferenca_03.FieldName = "DIFERENCA_03";
			this.gridColumn_Diferenca_03.Name = "gridColumn_Diferenca_03";
			this.gridColumn_Diferenca_03.Visible = true;
			this.gridColumn_Diferenca_03.VisibleIndex = 31;
			this.gridColumn_Diferenca_03.Width = 90;
			// 
			// gridColumn_Ultima_Atualizacao
			// 
			this.gridColumn_Ultima_Atualizacao.Caption = "Últ. Atualização\r\nPreço";
			this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Ultima_Atualizacao.FieldName = "prext_datetime_02";
			this.gridColumn_Ultima_Atualizacao.Name = "gridColumn_Ultima_Atualizacao";
			this.gridColumn_Ultima_Atualizacao.Visible = true;
			this.gridColumn_Ultima_Atualizacao.VisibleIndex = 32;
			this.gridColumn_Ultima_Atualizacao.Width = 95;
			// 
			// gridColumn_AcaoAtualizar
			// 
			this.gridColumn_AcaoAtualizar.Caption = "Atualizar";
			this.gridColumn_AcaoAtualizar.ColumnEdit = this.repositoryItemButtonEdit_AtualizarPreco;
			this.gridColumn_AcaoAtualizar.FieldName = "Atualizar";
			this.gridColumn_AcaoAtualizar.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
			this.gridColumn_AcaoAtualizar.Name = "gridColumn_AcaoAtualizar";
			this.gridColumn_AcaoAtualizar.OptionsFilter.AllowFilter = false;
			this.gridColumn_AcaoAtualizar.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gridColumn_AcaoAtualizar.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			this.gridColumn_AcaoAtualizar.Visible = true;
			this.gridColumn_AcaoAtualizar.VisibleIndex = 33;
			this.gridColumn_AcaoAtualizar.Width = 70;
			// 
			// repositoryItemButtonEdit_AtualizarPreco
			// 
			this.repositoryItemButtonEdit_AtualizarPreco.AutoHeight = false;
			editorButtonImageOptions1.EnableTransparency = false;
			this.repositoryItemButtonEdit_AtualizarPreco.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "💰", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Gravar os preços simulados deste produto", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemButtonEdit_AtualizarPreco.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.repositoryItemButtonEdit_AtualizarPreco.Name = "repositoryItemButtonEdit_AtualizarPreco";
			this.repositoryItemButtonEdit_AtualizarPreco.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemButtonEdit_AtualizarPreco.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RepositoryItemButtonEdit_AtualizarPreco_ButtonClick);
			// 
			// uscManutencao_Preco
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
			this.Name = "uscManutencao_Preco";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Calculo)).EndInit();
			this.groupControl_Calculo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Atualizacao)).EndInit();
			this.groupControl_Atualizacao.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
			this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AtualizarPreco)).EndInit();
			this.ResumeLayout(false);
		}

		private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		/// <summary>
		/// Shows the DataTable built by Atualizar_Grid. It is replaced on every reload.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		/// <summary>
		/// The single view whose DataRows feed every calculation, save and repaint in this control.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		/// <summary>
		/// Carries the row count in the footer added by Configurar_Rodape.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Fabricante;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Subfamilia;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Reposicao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MO_Direta;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usinagem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Total;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frete;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DAS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comissao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Factoring;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_GGF;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Marketing;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas_Total;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Margem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Margem_Atual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_01;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_01_Simulacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_01;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acrescimo_Revenda;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_02;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_02_Simulacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_02;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acrescimo_Loja;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_03;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_03_Simulacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_03;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Atualizacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AcaoAtualizar;
		/// <summary>
		/// Supplies the button in the Atualizar column.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_AtualizarPreco;
		private DevExpress.XtraEditors.GroupControl groupControl_Calculo;
		private DevExpress.XtraEditors.LabelControl labelControl_Calculo;
		private DevExpress.XtraEditors.GroupControl groupControl_Atualizacao;
		private DevExpress.XtraEditors.LabelControl labelControl_Atualizacao;

		#endregion
	}
}
