/*
 * Shows the items of a Nota_Fiscal_Propria in a DevExpress grid, with footer totals, colour
 * legends per product category and buttons that act on the focused item. It runs in two modes.
 * Carregar reads the rows from a stored procedure for a saved invoice kept in myNota_Fiscal.
 * Carregar_Memoria binds a DataTable supplied by the parent, clears myNota_Fiscal and sets
 * myMemoria, so item actions are raised as the *_Memoria events instead of being done here. In
 * database mode, actions write through business classes when the user confirms, then either call
 * Recarregar_Grid or raise Item_Alterado with myFocar_Item_Pkey set, so the next Carregar
 * refocuses that row. Ajustar_Botoes_Selecao runs after every load and every focus change and
 * keeps the per-item buttons in step with the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using GridView_Atributos = BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos;
using Mascara_Grid = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara;
using Edicao_Grid = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Itens_Edicao;
using Nota_Fiscal_Negocio = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria;
using BriveVan.Negocios.Faturamento;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	public partial class uscNota_Fiscal_Propria_Itens_Grid : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Layout identifier handed to the options bar, which uses it with the logged-on user to
		/// load saved grid layouts; Guid.Parse throws if the constant is not a valid GUID.
		/// </summary>
		private const string myGrid_Layout_ID = "0AA5058C-BBBC-45BB-A0DD-8801A65EEB3D";

		/// <summary>
		/// Values of the GridCol_Categoria column that Pegar_Cor_Categoria maps to row colours; any
		/// other value, including an empty cell, keeps the default row background.
		/// </summary>
		private const string cntCategoria_Inativo = "INATIVO";
		/// <summary>
		/// Besides the colour, this value decides which rows count toward the disposable total in
		/// both load methods.
		/// </summary>
		private const string cntCategoria_Descartavel = "DESCARTAVEL";
		private const string cntCategoria_Ficha_Tecnica = "FICHA_TECNICA";

		//-- A categoria colore o fundo da linha, misturando a cor da skin com a cor de fundo do grid
		private const double cntIntensidade_Cor = 0.25D;

		//-- Campos que podem ser alterados com a edição do grid ligada
		private static readonly string[] cntCampos_Editaveis = new string[] { "GridCol_Codigo", "GridCol_Produto", "GridCol_CFOP", "GridCol_Pedido_Cliente", "GridCol_Item_Pedido_Cliente", "GridCol_CST_A", "GridCol_CST_B", "GridCol_CST_IPI", "GridCol_CST_PIS", "GridCol_CST_COFINS", "GridCol_Valor_Aduaneiro", "GridCol_Comissao_1", "GridCol_Comissao_2", "GridCol_Descricao_Tecnica", "GridCol_Imprimir_Descricao_Tecnica", "GridCol_Observacao", "GridCol_Quantidade", "GridCol_Preco_Unitario" };
		/// <summary>
		/// Editable fields whose new value is parsed and compared as a decimal in
		/// GridView_Itens_ValidatingEditor; every name here is also in cntCampos_Editaveis, so they
		/// never reach the text branch.
		/// </summary>
		private static readonly string[] cntCampos_Numericos = new string[] { "GridCol_Valor_Aduaneiro", "GridCol_Comissao_1", "GridCol_Comissao_2", "GridCol_Quantidade", "GridCol_Preco_Unitario" };

		/// <summary>
		/// Raised after a database-mode change was saved (quantity/price recalculation, add,
		/// import, detail form), usually with myFocar_Item_Pkey set so the reload lands on the
		/// changed item.
		/// </summary>
		public event EventHandler Item_Alterado;
		/// <summary>
		/// The int-carrying *_Memoria events pass the focused item's sequence from Sequencia_Focada
		/// and are raised only when that sequence is above zero, which happens only in memory mode.
		/// </summary>
		public event EventHandler<int> Detalhar_Item_Memoria;
		public event EventHandler Adicionar_Item_Memoria;
		public event EventHandler<int> Remover_Item_Memoria;
		/// <summary>
		/// Raised at the end of every Ajustar_Botoes_Selecao call, so the parent also hears it
		/// after each load and after Liberar_Inclusao, not only on focus changes.
		/// </summary>
		public event EventHandler Selecao_Alterada;
		public event EventHandler<int> Mascara_Item_Memoria;
		public event EventHandler Mascara_Automatica_Memoria;

		/// <summary>
		/// Carregar runs on every reload, so this flag stops the import-cost menu item from being
		/// appended more than once.
		/// </summary>
		private bool myCusto_Importacao_No_Menu;

		/// <summary>
		/// Indica se há um item selecionado na grade
		/// </summary>
		public bool Tem_Item_Selecionado
		{
			get
			{
				// A negative handle means no row or a special row such as a group row, and
				// IsDataRow rejects any handle that is not a real data row.
				return gridView_Itens.FocusedRowHandle >= 0 &&
				       gridView_Itens.IsDataRow(gridView_Itens.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Sequência do item focado quando o grid é alimentado em memória (0 fora da memória ou sem item)
		/// </summary>
		public int Sequencia_Focada
		{
			get
			{
				// Outside memory mode this returns 0 even with a row focused, so callers read 0 as
				// "no sequence".
				if (!myMemoria || gridView_Itens.FocusedRowHandle < 0)
					return 0;

				int iSequencia;
				// In memory mode the key column holds the sequence; a DBNull or non-numeric cell
				// converts to text that fails TryParse and yields 0. Example: "3" gives 3, an
				// empty cell gives 0.
				if (!int.TryParse(System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Item_Pkey")), out iSequencia))
					return 0;

				return iSequencia;
			}
		}

		/// <summary>
		/// Null before the first Carregar and after Carregar_Memoria; most database actions below
		/// check it before doing anything.
		/// </summary>
		private Nota_Fiscal_Negocio myNota_Fiscal;
		/// <summary>
		/// The Avançado drop-down menu; Adicionar and Importar start disabled and are switched each
		/// time by Carregar according to Permite_Editar.
		/// </summary>
		private readonly DevExpress.Utils.Menu.DXPopupMenu myMenu_Avancado = new DevExpress.Utils.Menu.DXPopupMenu();
		private readonly DevExpress.Utils.Menu.DXMenuItem myMenuItem_Adicionar_Item = new DevExpress.Utils.Menu.DXMenuItem("Adicionar Item") { Enabled = false };
		private readonly DevExpress.Utils.Menu.DXMenuItem myMenuItem_Importar_Itens = new DevExpress.Utils.Menu.DXMenuItem("Importar Itens de Outra Nota Fiscal") { Enabled = false };
		private readonly DevExpress.Utils.Menu.DXMenuItem myMenuItem_Livro_Fiscal = new DevExpress.Utils.Menu.DXMenuItem("Detalhar Livro Fiscal do Item") { Enabled = false };
		/// <summary>
		/// These two start enabled; Ajustar_Botoes_Selecao decides the lots item and Carregar
		/// decides the import-cost item.
		/// </summary>
		private readonly DevExpress.Utils.Menu.DXMenuItem myMenuItem_Lotes = new DevExpress.Utils.Menu.DXMenuItem("Lotes do Item");
		private readonly DevExpress.Utils.Menu.DXMenuItem myMenuItem_Custo_Importacao = new DevExpress.Utils.Menu.DXMenuItem("Recalcular Custo de Importação");
		/// <summary>
		/// Row key to refocus on the next Carregar; empty means no refocus, and Carregar clears it
		/// after one use.
		/// </summary>
		private string myFocar_Item_Pkey = string.Empty;
		/// <summary>
		/// Cleared for read-only invoices and in memory mode; Ajustar_Botoes_Selecao combines them
		/// with the selection.
		/// </summary>
		private bool myPermite_Item_Referenciado = true;
		private bool myPermite_Lotes = true;
		/// <summary>
		/// Becomes true only when Ligar_Edicao succeeds, and nothing in this class sets it back, so
		/// later Habilitar_Edicao(true) calls make the grid editable without asking again.
		/// </summary>
		private bool myEdicao_Ligada = false;
		/// <summary>
		/// Set by Carregar_Memoria and never cleared here; it decides whether item actions run
		/// locally or are handed to the parent through events.
		/// </summary>
		private bool myMemoria;

		public uscNota_Fiscal_Propria_Itens_Grid()
		{
			// Inicializar_Componentes uses the designer-created controls, so it must run after
			// InitializeComponent.
			InitializeComponent();
			Inicializar_Componentes();
		}

		//-- Configurar o grid e os controles da tela (menu Avançado, legendas e eventos dos botões)
		private void Inicializar_Componentes()
		{
			// Starts the grid read-only with no auto-filter row, row indicator or group panel;
			// editing is later switched through OptionsBehavior.Editable.
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new GridView_Atributos() { Editavel = DefaultBoolean.False, Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.False });

			//-- Painel de pré-visualização que mostra o infAdProd do produto sob a linha
			gridView_Itens.PreviewFieldName = "GridCol_Inf_Adicional";
			gridView_Itens.OptionsView.ShowPreview = true;

			//-- Barra de opções do grid
			caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = gridView_Itens;
			// Only the columns, export and print buttons are shown; Editar starts hidden and
			// Habilitar_Edicao decides it later.
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Expandir = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Recolher = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

			//-- Totais da barra inferior com máscara monetária
			foreach (TextEdit Totalizador in new[] { textEdit_Total_Descartaveis, textEdit_Total_Produtos, textEdit_Total_Servicos })
				BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(Totalizador, true, "#,###,###,##0.00");

			//-- Menu Avançado
			myMenu_Avancado.Items.Add(myMenuItem_Adicionar_Item);
			// Fixed order of the menu entries; Carregar may append the import-cost entry at the
			// end.
			myMenu_Avancado.Items.Add(myMenuItem_Importar_Itens);
			myMenu_Avancado.Items.Add(myMenuItem_Lotes);
			myMenu_Avancado.Items.Add(myMenuItem_Livro_Fiscal);
			dropDownButton_Avancado.DropDownControl = myMenu_Avancado;
			// Clicking the main part of the drop-down button also opens the menu, so both parts of
			// the button do the same thing.
			dropDownButton_Avancado.Click += delegate { dropDownButton_Avancado.ShowDropDown(); };
			myMenuItem_Adicionar_Item.Click += delegate { Adicionar_Item(); };
			myMenuItem_Importar_Itens.Click += delegate { Importar_Itens(); };
			myMenuItem_Lotes.Click += delegate { Lotes_Item(); };
			// The handler is attached even though the item joins the menu only for one
			// customization, so it works whenever Carregar adds it.
			myMenuItem_Custo_Importacao.Click += delegate { Custo_Importacao(); };

			// Enabled here, but from the first load or focus change on, Ajustar_Botoes_Selecao
			// sets it from the selection and myPermite_Item_Referenciado.
			simpleButton_Item_Referenciado.Enabled = true;
			simpleButton_Item_Referenciado.Click += delegate { Item_Referenciado(); };

			simpleButton_Detalhar_Item.Click += delegate { Detalhar_Item(); };
			// Double-click opens the detail only while the grid is read-only, so double-clicking a
			// cell to edit it does not also open the detail form.
			gridView_Itens.DoubleClick += delegate
			{
				if (!gridView_Itens.OptionsBehavior.Editable && Tem_Item_Selecionado)
					Detalhar_Item();
			};

			//-- Combo SIM/NÃO da coluna de impressão da descrição técnica
			RepositoryItemComboBox objCbo = gridControl_Itens.RepositoryItems.Add("ComboBoxEdit") as RepositoryItemComboBox;
			// DisableTextEditor allows only the listed values; the chosen text goes to
			// Gravar_Campo through the text branch of the validation handler.
			objCbo.TextEditStyle = TextEditStyles.DisableTextEditor;
			objCbo.Items.Add("SIM");
			objCbo.Items.Add("NÃO");
			gridColumn_Imprimir_Descricao_Tecnica.ColumnEdit = objCbo;

			//-- Liga o modo de edição ao clicar no botão Editar da barra do grid
			caltarixOpcoesGridView_Itens.CALTARIX_Antes_Clique_Botao += delegate(object s, CALTARIXOpcoesGridView_Clique_BotaoEventArgs e)
			{
				// When Ligar_Edicao refuses, Cancelar asks the options bar to drop its Editar
				// action, so the grid stays read-only.
				if (e.Botao_Clicado == CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar && !Ligar_Edicao())
					e.Cancelar = true;
			};

			//-- Cada alteração aceita numa célula grava na hora (Nota_Fiscal_Propria_Itens_Edicao)
			gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;

			simpleButton_Detalhar_Produto.Enabled = true;
			simpleButton_Detalhar_Produto.Click += delegate
			{
				if (!Conferir_Selecao()) return;
				// The product key is trimmed before navigation; a blank key quietly does nothing.
				string sProduto_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Produto_Pkey"));
				if (!string.IsNullOrWhiteSpace(sProduto_Pkey))
					BriveVan.Util.Navegacao_Rapida.Abrir_Cadastro_Produto(sProduto_Pkey.Trim());
			};
			simpleButton_Mascara_Unidade.Enabled = true;
			simpleButton_Mascara_Unidade.Click += delegate { Mascara_Selecionado(); };
			simpleButton_Mascara_Automatica.Click += delegate { Mascara_Automatica(); };

			// Keeps columns at their set widths, so the many tax columns scroll sideways instead
			// of being squeezed into the control's width.
			gridView_Itens.OptionsView.ColumnAutoWidth = false;
			gridView_Itens.RowStyle += GridView_Itens_RowStyle;
			// Each focus change re-evaluates the buttons and, through Ajustar_Botoes_Selecao,
			// tells the parent via Selecao_Alterada.
			gridView_Itens.FocusedRowChanged += delegate { Ajustar_Botoes_Selecao(); };

			//-- Adicionar e Remover Item só aparecem quando o grid é alimentado em memória
			layoutControlItem_Adicionar_Item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_Remover_Item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// Adding needs no selection; the parent builds the new item from the event alone.
			simpleButton_Adicionar_Item.Click += delegate { if (Adicionar_Item_Memoria != null) Adicionar_Item_Memoria(this, EventArgs.Empty); };
			simpleButton_Remover_Item.Click += delegate
			{
				// Conferir_Selecao warns when nothing is focused; the removal is then reported
				// only for memory rows whose sequence is above zero.
				if (!Conferir_Selecao()) return;
				if (Sequencia_Focada > 0 && Remover_Item_Memoria != null)
					Remover_Item_Memoria(this, Sequencia_Focada);
			};

			//-- Legenda da máscara com a mesma aparência das linhas com máscara
			labelControl_Legenda_Mascara.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
			labelControl_Legenda_Mascara.Appearance.FontStyleDelta = FontStyle.Bold;
			// The colours depend on the active skin and palette, so the legends are repainted
			// whenever the look-and-feel changes; grid rows follow on their own because RowStyle
			// runs on each repaint.
			Pintar_Legendas();
			LookAndFeel.StyleChanged += delegate { Pintar_Legendas(); };
		}

		//-- Cor de fundo de cada categoria, misturando a cor escolhida para a skin ativa com a cor de fundo do grid
		private Color Pegar_Cor_Categoria(string sCategoria)
		{
			Color objCor_Origem;

			// Maps each category to a skin fill colour; unknown or empty categories return
			// Color.Empty, which callers treat as "leave the default".
			switch (sCategoria)
			{
				case cntCategoria_Ficha_Tecnica:
					objCor_Origem = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
					break;
				case cntCategoria_Descartavel:
					objCor_Origem = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
					break;
				case cntCategoria_Inativo:
					objCor_Origem = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
					break;
				default:
					return Color.Empty;
			}

			// Resolves the skin-relative colour to the concrete colour of the active skin and SVG
			// palette, so the tint follows theme changes.
			Color objCor = DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(objCor_Origem, LookAndFeel.ActiveSkinName, LookAndFeel.ActiveSvgPaletteName);
			Color objFundo = gridView_Itens.PaintAppearance.Row.BackColor;
			// Falls back to the window colour when the grid's paint appearance has no background
			// of its own.
			if (objFundo.IsEmpty)
				objFundo = SystemColors.Window;

			return Misturar(objCor, objFundo, cntIntensidade_Cor);
		}

		private static Color Misturar(Color objCor, Color objFundo, double dIntensidade)
		{
			// Per-channel linear blend truncated by the int cast; alpha is not carried over, so
			// the result is opaque. Example at 0.25: colour R=200 over background R=255 gives 50 +
			// 191.25 = 241.25, so R=241; with an intensity between 0 and 1 every channel stays
			// within 0–255.
			return Color.FromArgb((int)((objCor.R * dIntensidade) + (objFundo.R * (1D - dIntensidade))),
			                      (int)((objCor.G * dIntensidade) + (objFundo.G * (1D - dIntensidade))),
			                      (int)((objCor.B * dIntensidade) + (objFundo.B * (1D - dIntensidade))));
		}

		private void Pintar_Legendas()
		{
			// The mask legend is not painted here because masked rows differ by font and colour,
			// which are set once in Inicializar_Componentes.
			Pintar_Legenda(labelControl_Legenda_Ficha_Tecnica, Pegar_Cor_Categoria(cntCategoria_Ficha_Tecnica));
			Pintar_Legenda(labelControl_Legenda_Descartavel, Pegar_Cor_Categoria(cntCategoria_Descartavel));
			Pintar_Legenda(labelControl_Legenda_Inativo, Pegar_Cor_Categoria(cntCategoria_Inativo));
		}

		private void Pintar_Legenda(DevExpress.XtraEditors.LabelControl objLegenda, Color objCor)
		{
			objLegenda.Appearance.BackColor = objCor;
			// Without UseBackColor the appearance ignores the BackColor just assigned.
			objLegenda.Appearance.Options.UseBackColor = true;
		}

		//-- Fundo da linha pela categoria do produto; item com máscara em fonte destacada
		private void GridView_Itens_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			// Negative handles belong to special rows with no item data, so they keep the default
			// style.
			if (e.RowHandle < 0) return;

			Color objFundo = Pegar_Cor_Categoria(System.Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, "GridCol_Categoria")));
			// Color.Empty means an uncategorised row, which keeps the skin's default background.
			if (objFundo != Color.Empty)
				e.Appearance.BackColor = objFundo;

			object objMascara = gridView_Itens.GetRowCellValue(e.RowHandle, "GridCol_Mascara");
			// Null and DBNull are ruled out first because Convert.ToBoolean throws on DBNull; only
			// a true value gets the highlighted font.
			if (objMascara != null && objMascara != DBNull.Value && System.Convert.ToBoolean(objMascara))
			{
				e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
				e.Appearance.FontStyleDelta = FontStyle.Bold;
			}
		}

		//-- Habilita a edição do grid. O cálculo acontece no código do backend
		public void Habilitar_Edicao(bool bHabilitar)
		{
			// Three cases. If requested and edit mode was already switched on, the Editar button
			// is shown and the grid becomes editable. If requested but never switched on, only the
			// editable field list goes to the options bar, and the grid stays read-only until the
			// user presses Editar and Ligar_Edicao succeeds. Otherwise the button is hidden and
			// the grid locked.
			if (bHabilitar && myEdicao_Ligada)
			{
				caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = true;
				gridView_Itens.OptionsBehavior.Editable = true;
			}
			else if (bHabilitar)
			{
				caltarixOpcoesGridView_Itens.CALTARIX_Definir_Campos_Editaveis(cntCampos_Editaveis);
			}
			else
			{
				caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
				gridView_Itens.OptionsBehavior.Editable = false;
			}
		}

		//-- Chamado pelo botão Editar da barra do grid
		private bool Ligar_Edicao()
		{
			// Refuses when no invoice is loaded (memory mode) or the invoice does not allow
			// editing, then checks the permission directive named after this method.
			if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar) return false;
			if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Ligar_Edicao()")) return false;

			Util.Mensagem.Exibir_Informacao("Edição do grid ligada. Cada alteração feita numa célula é gravada na hora, sem passar pelo botão Salvar e sem como desfazer pela tela." + System.Environment.NewLine + System.Environment.NewLine + "Podem ser alterados código, descrição, CFOP, CSTs, pedido e item do pedido do cliente, valor aduaneiro, comissões, descrição técnica, impressão da descrição técnica e observação. O NCM não." + System.Environment.NewLine + System.Environment.NewLine + "Quantidade e preço unitário também podem ser alterados, mas cada alteração recalcula a nota inteira (impostos, totais e duplicatas), como o Recalcular e Salvar.");
			// Set only after the warning is shown, so the confirmation is seen once per control
			// instance.
			myEdicao_Ligada = true;
			return true;
		}

		//-- Grava na hora da validação da célula a alteração digitada pelo usuário
		private void GridView_Itens_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			// Reads the focused column and row rather than event data, because edits happen only
			// in the focused cell.
			GridColumn objColuna_Focada = gridView_Itens.FocusedColumn;
			int iLinha = gridView_Itens.FocusedRowHandle;
			// In any of these cases the handler leaves the value valid and saves nothing, so the
			// change stays only in the bound DataTable.
			if (myNota_Fiscal == null || objColuna_Focada == null || iLinha < 0 || Array.IndexOf(cntCampos_Editaveis, objColuna_Focada.FieldName) < 0)
				return;

			string sItem_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(iLinha, "GridCol_Item_Pkey"));
			object objValor_Atual = gridView_Itens.GetRowCellValue(iLinha, objColuna_Focada);
			bool bCampo_Numerico = Array.IndexOf(cntCampos_Numericos, objColuna_Focada.FieldName) >= 0;

			string sValor_Novo = null;
			decimal? dValor_Novo = null;
			string sValor_Retornado = null;
			if (bCampo_Numerico)
			{
				decimal dValor;
				// A numeric editor may already hand over a decimal; otherwise the text is parsed
				// with the current culture. Example: with comma decimals, "1.234,5" becomes
				// 1234.5.
				if (e.Value is decimal)
					dValor = (decimal)e.Value;
				else if (!decimal.TryParse(System.Convert.ToString(e.Value), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out dValor))
				{
					e.ErrorText = "Valor inválido.";
					e.Valid = false;
					return;
				}

				// An empty current cell counts as 0, so typing 0 into it saves nothing.
				decimal dValor_Atual = (objValor_Atual == null || objValor_Atual == DBNull.Value) ? 0M : System.Convert.ToDecimal(objValor_Atual);
				if (dValor == dValor_Atual) return; //-- Valor igual: não grava à toa
				dValor_Novo = dValor;

				// Quantity and price are split off here because changing them recalculates the
				// whole invoice; the other numeric fields are saved below by Gravar_Campo.
				if (Edicao_Grid.Eh_Quantidade_Preco(objColuna_Focada.FieldName))
				{
					// Only these two fields are checked for negatives in this method.
					if (dValor < 0M)
					{
						e.ErrorText = "O valor não pode ser negativo.";
						e.Valid = false;
						return;
					}

					//-- Adiado: o cálculo recarrega o grid
					string sCampo = objColuna_Focada.FieldName;
					// BeginInvoke runs the recalculation after validation has finished, because it
					// reloads the grid's data source; the handler returns with the value valid, so
					// the typed number shows until that reload.
					BeginInvoke(new Action(() => Alterar_Quantidade_Preco(sItem_Pkey.Trim(), sCampo, dValor)));
					return;
				}
			}
			else
			{
				// Text is compared trimmed, so whitespace-only changes are not saved.
				sValor_Novo = System.Convert.ToString(e.Value).Trim();
				if (sValor_Novo == System.Convert.ToString(objValor_Atual).Trim()) return;
			}

			BriveVan.Util.Trabalho.Iniciar(true);
			// Gravar_Campo returns an exception instead of throwing and gives back the text as it
			// was stored.
			Exception objErro = Edicao_Grid.Gravar_Campo(myNota_Fiscal, sItem_Pkey, objColuna_Focada.FieldName, sValor_Novo, dValor_Novo, out sValor_Retornado);
			BriveVan.Util.Trabalho.Descansar();

			if (objErro != null)
			{
				// Informative exceptions show their own message in the cell; anything else goes
				// through Processar_Erro and a generic message. With Valid false the editor stays
				// open on the error.
				if (objErro is CALTARIX.Exceptions.MensagemInformativa_Exception)
					e.ErrorText = objErro.Message;
				else
				{
					Util.Erros.Processar_Erro(objErro, null);
					e.ErrorText = "Não foi possível gravar a alteração.";
				}
				e.Valid = false;
				return;
			}

			//-- Campo texto: mostra o valor como foi gravado
			if (!bCampo_Numerico)
				e.Value = sValor_Retornado;
		}

		//-- Quantidade/preço: grava o campo e recalcula a nota inteira
		private void Alterar_Quantidade_Preco(string sItem_Pkey, string sCampo, decimal dValor)
		{
			// This runs later through BeginInvoke, so the invoice state is checked again; on
			// refusal the typed value stays in the grid until the next reload.
			if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar)
				return;

			string sRotulo = (sCampo == "GridCol_Quantidade") ? "a quantidade" : "o preço unitário";
			string sDiretiva = GetType().FullName + ".Alterar_Quantidade_Preco()";

			Nota_Fiscal_Propria_Recalculo.Parametros objParametros;
			// Montar_Parametros_Recalculo asks for confirmation with this text and builds the
			// parameters; false means the user declined or it failed, and the reload puts the
			// stored value back. Example: 1234.5 shows as 1,234.50 in the current culture's
			// separators.
			if (!UtilNota_Fiscal_Propria.Montar_Parametros_Recalculo(myNota_Fiscal, "Alterar " + sRotulo + " do item para " + dValor.ToString("#,##0.00########") + " e recalcular a nota fiscal " + "com base no tipo de movimento e exceções fiscais configuradas?" + System.Environment.NewLine + System.Environment.NewLine + "O recálculo grava os impostos, os totais e as duplicatas da nota inteira. Frete, seguro, despesas e desconto entram como estão gravados.", sDiretiva, out objParametros))
			{
				Recarregar_Grid(sItem_Pkey);
				return;
			}

			BriveVan.Util.Trabalho.Iniciar(true);
			// Tratar_Retorno handles the outcome of the write and reports whether it succeeded; on
			// failure the reload restores what is stored.
			bool bAlterou = UtilNota_Fiscal_Propria.Tratar_Retorno(Edicao_Grid.Alterar_Quantidade_Preco(myNota_Fiscal, sItem_Pkey, sCampo, dValor, objParametros, sDiretiva, out Nota_Fiscal_Propria_Recalculo.Resultado objResultado));

			if (!bAlterou)
			{
				Recarregar_Grid(sItem_Pkey);
				return;
			}

			// On success the summary is shown and the reload is left to the parent through
			// Item_Alterado, focusing the edited item.
			Util.Mensagem.Exibir_Informacao_Longa(UtilNota_Fiscal_Propria.Montar_Resumo_Recalculo(objResultado));
			myFocar_Item_Pkey = sItem_Pkey;
			if (Item_Alterado != null) Item_Alterado(this, EventArgs.Empty);
		}

		//-- Carrega os itens da nota pela stored procedure do grid
		public void Carregar(Nota_Fiscal_Negocio objNota_Fiscal)
		{
			// Stored before the query, so later actions use this invoice even if loading fails.
			myNota_Fiscal = objNota_Fiscal;

			var objCabecalho = objNota_Fiscal.Cabecalho.Nota_Fiscal;
			DataTable dtItens;

			// The connection is closed in finally even when the stored procedure throws; the
			// exception still reaches the caller.
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			try
			{
				CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Atualizar_Grid");
				objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objCabecalho.ID, false);
				objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				dtItens = objSP.Retorno_DataSet.Tables[0];
				// The first table of the result is bound as-is; its column names must match the
				// GridCol_* field names set in the designer.
				gridControl_Itens.DataSource = dtItens;
			}
			finally
			{
				if (objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}

			// Sums GridCol_Total over DESCARTAVEL rows only. Example: disposable rows of 10.00 and
			// 5.50 give 15.50.
			decimal dTotal_Descartaveis = 0M;
			foreach (DataRow objLinha in dtItens.Rows)
				if (objLinha["GridCol_Categoria"].ToString() == cntCategoria_Descartavel)
					dTotal_Descartaveis += System.Convert.ToDecimal(objLinha["GridCol_Total"]);

			textEdit_Quantidade_Itens.Text = dtItens.Rows.Count.ToString();
			textEdit_Total_Descartaveis.EditValue = dTotal_Descartaveis;
			// Product and service totals come from the invoice header, not from the rows.
			textEdit_Total_Produtos.EditValue = objCabecalho.Total_Produtos;
			textEdit_Total_Servicos.EditValue = objCabecalho.Total_Servicos;

			//-- Máscara de unidade automática recalcula impostos do item
			simpleButton_Mascara_Automatica.Enabled = myNota_Fiscal.Permite_Editar;

			//-- Menu Avançado e Item Referenciado: habilitados conforme o estado da nota
			myMenuItem_Adicionar_Item.Enabled = myNota_Fiscal.Permite_Editar;
			myMenuItem_Importar_Itens.Enabled = myNota_Fiscal.Permite_Editar;
			// Read-only invoices lose the referenced-item and lots actions; the change takes
			// effect in Ajustar_Botoes_Selecao at the end of this method.
			myPermite_Item_Referenciado = !myNota_Fiscal.Somente_Consulta;
			myPermite_Lotes = !myNota_Fiscal.Somente_Consulta;

			// The import-cost entry is appended once, only for one customization ID.
			if (!myCusto_Importacao_No_Menu && Util.Logon.Empresa.ID_Customizacao == "RALNEREL")
			{
				myMenu_Avancado.Items.Add(myMenuItem_Custo_Importacao);
				myCusto_Importacao_No_Menu = true;
			}

			// Recomputed on every load: enabled only when the invoice is not read-only and not in
			// the printed situation.
			myMenuItem_Custo_Importacao.Enabled = !myNota_Fiscal.Somente_Consulta && (myNota_Fiscal.Cabecalho.Nota_Fiscal.Situacao != BriveVan.Objetos.clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa);

			//-- Foco depois de incluir/importar itens ou de alterar qtde/preço
			if (myFocar_Item_Pkey != string.Empty)
			{
				// LocateByValue returns a negative handle when the key is absent; the pending key
				// is cleared either way, so it is used only once.
				int iLinha = gridView_Itens.LocateByValue("GridCol_Item_Pkey", myFocar_Item_Pkey);
				if (iLinha >= 0)
					gridView_Itens.FocusedRowHandle = iLinha;
				myFocar_Item_Pkey = string.Empty;
			}

			// Called last so the buttons reflect the focus just restored.
			Ajustar_Botoes_Selecao();
		}

		//-- Mantém os botões de cada item habilitados só com item selecionado
		private void Ajustar_Botoes_Selecao()
		{
			bool bSelecionado = Tem_Item_Selecionado;
			simpleButton_Detalhar_Item.Enabled = bSelecionado;
			simpleButton_Detalhar_Produto.Enabled = bSelecionado;
			simpleButton_Mascara_Unidade.Enabled = bSelecionado;
			// Both the selection and the invoice-state flag must allow these actions.
			simpleButton_Item_Referenciado.Enabled = bSelecionado && myPermite_Item_Referenciado;
			myMenuItem_Lotes.Enabled = bSelecionado && myPermite_Lotes;

			//-- Adicionar fica disponível mesmo sem item selecionado
			simpleButton_Adicionar_Item.Enabled = myInclusao_Liberada;
			// Remove needs inclusion enabled and a selected row; add needs only inclusion.
			simpleButton_Remover_Item.Enabled = myInclusao_Liberada && bSelecionado;

			//-- Avisa o pai da troca de seleção
			if (Selecao_Alterada != null) Selecao_Alterada(this, EventArgs.Empty);
		}

		//-- Liga/desliga os botões de gerenciar a lista de itens em memória
		private bool myInclusao_Liberada;
		/// <summary>
		/// Applies at once by re-evaluating the buttons, which also raises Selecao_Alterada.
		/// </summary>
		public void Liberar_Inclusao(bool bLiberar)
		{
			myInclusao_Liberada = bLiberar;
			Ajustar_Botoes_Selecao();
		}

		//-- Conferido no início de cada botão que age sobre o item selecionado
		private bool Conferir_Selecao()
		{
			// Shared guard for item actions: warns and returns false when no data row is focused.
			if (Tem_Item_Selecionado) return true;
			Util.Mensagem.Exibir_Aviso("Selecione um item na grade.");
			return false;
		}

		/// <summary>
		/// Alimenta o grid com os itens mantidos em memória pela tela pai, sem consultar o banco. As ações sobre os itens são repassadas à tela pai pelos eventos *_Memoria
		/// </summary>
		public void Carregar_Memoria(DataTable dtItens, decimal dTotal_Produtos, decimal dTotal_Servicos, int iFocar_Sequencia)
		{
			// Switches to memory mode; nothing here switches it back.
			myMemoria = true;

			//-- Em memória não há nota gravada
			myNota_Fiscal = null;

			// Locks editing, hides the referenced-item and Avançado buttons, and shows add and
			// remove, since those actions are handled by the parent.
			Habilitar_Edicao(false);
			foreach (DevExpress.XtraLayout.LayoutControlItem objItem_Layout in new[] { layoutControlItem_Item_Referenciado, layoutControlItem_Avancado })
				objItem_Layout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_Adicionar_Item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutControlItem_Remover_Item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			// Automatic mask is offered only when there is at least one row.
			simpleButton_Mascara_Automatica.Enabled = dtItens.Rows.Count > 0;
			myPermite_Item_Referenciado = false;
			myPermite_Lotes = false;

			//-- Foco explícito vindo da memória, ou o item que estava focado antes de recarregar
			int iFocar = (iFocar_Sequencia > 0) ? iFocar_Sequencia : Sequencia_Focada;

			gridControl_Itens.DataSource = dtItens;

			decimal dTotal_Descartaveis = 0M;
			foreach (DataRow objLinha in dtItens.Rows)
				if (objLinha["GridCol_Categoria"].ToString() == cntCategoria_Descartavel)
					dTotal_Descartaveis += System.Convert.ToDecimal(objLinha["GridCol_Total"]);

			textEdit_Quantidade_Itens.Text = dtItens.Rows.Count.ToString();
			textEdit_Total_Descartaveis.EditValue = dTotal_Descartaveis;
			// In memory mode the product and service totals come from the caller; only the
			// disposable total is summed from rows.
			textEdit_Total_Produtos.EditValue = dTotal_Produtos;
			textEdit_Total_Servicos.EditValue = dTotal_Servicos;

			if (iFocar > 0)
			{
				// The row is looked up by the sequence as text; an absent sequence keeps the
				// grid's default focus.
				int iLinha = gridView_Itens.LocateByValue("GridCol_Item_Pkey", iFocar.ToString());
				if (iLinha >= 0)
					gridView_Itens.FocusedRowHandle = iLinha;
			}

			Ajustar_Botoes_Selecao();
		}

		//-- Máscara de unidade do item selecionado
		private void Mascara_Selecionado()
		{
			if (!Conferir_Selecao()) return;

			// In memory mode the parent handles the mask, and only for a focused sequence above
			// zero.
			if (myMemoria) //-- Em memória quem trata a máscara é a tela pai
			{
				if(Sequencia_Focada > 0)
					Mascara_Item_Memoria?.Invoke(this, Sequencia_Focada);
				return;
			}

			if (myNota_Fiscal == null) return;
			string sItem_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Item_Pkey")).Trim();
			if (sItem_Pkey == string.Empty) return;

			BriveVan.Util.Trabalho.Iniciar(true);
			// Reads the item's current mask state; on failure Tratar_Retorno reports and nothing
			// opens.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Mascara_Grid.Carregar(myNota_Fiscal, sItem_Pkey, out Mascara_Grid.Situacao objSituacao)))
				return;

			//-- Nota que não pode ser editada: só consulta, os campos ficam travados
			bool bConsulta = !myNota_Fiscal.Permite_Editar;

			bool bConfirmou;
			bool bUsar_Mascara;
			string sDestino;
			decimal dQtde_Origem;
			decimal dQtde_Destino;

			// The dialog control is disposed at the end of the using, so its values are copied out
			// before then.
			using (uscNota_Fiscal_Propria_Itens_Mascara objMascara = new uscNota_Fiscal_Propria_Itens_Mascara())
			{
				objMascara.Carregar(objSituacao, bConsulta);
				BriveVan.Util.Trabalho.Descansar();

				CALTARIXFormularios objJanela = new CALTARIXFormularios();
				// The window accepts only when Conferir returns an empty string; any other text is
				// the message shown to the user.
				objJanela.CALTARIX_Formulario_Generico_Validar += delegate(object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
				{
					string sMensagem = objMascara.Conferir();
					e.CALTARIX_Preenchido = (sMensagem == string.Empty);
					e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
				};

				string sInstrucao = bConsulta ? "Somente consulta: a nota fiscal não pode ser alterada." : "A máscara faz o item sair no XML da NF-e em outra unidade (unidade tributável). Ela é gravada ao confirmar, sem passar pelo Salvar da nota.";
				bConfirmou = objJanela.CALTARIX_Exibir_Janela_UserControl("Máscara de Unidade", sInstrucao, objMascara, new Size(600, 300), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
				bUsar_Mascara = objMascara.Usar_Mascara;
				sDestino = objMascara.Destino;
				dQtde_Origem = objMascara.Qtde_Origem;
				dQtde_Destino = objMascara.Qtde_Destino;
			}

			// Nothing is saved if the user cancelled or the invoice is read-only.
			if (!bConfirmou || bConsulta)
				return;

			//-- Sem alteração: não grava nada
			if (bUsar_Mascara == objSituacao.Tem_Mascara)
				if (!bUsar_Mascara || (sDestino == objSituacao.Destino && dQtde_Origem == objSituacao.Qtde_Origem && dQtde_Destino == objSituacao.Qtde_Destino))
					return;

			// The permission check comes after the dialog, so only real changes need the
			// directive.
			if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Mascara_Selecionado()")) return;

			BriveVan.Util.Trabalho.Iniciar(true);
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Mascara_Grid.Gravar(myNota_Fiscal, sItem_Pkey, bUsar_Mascara, sDestino, dQtde_Origem, dQtde_Destino)))
				return;

			//-- Recarrega o grid para refletir máscara na coluna e qtde/impostos recalculados
			Recarregar_Grid(sItem_Pkey);
			BriveVan.Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Aplica a máscara de unidade automática pelo NCM dos itens: o item cujo NCM indica uma unidade diferente da dele recebe a máscara para essa unidade; os outros itens ficam como estão.
		/// </summary>
		private void Mascara_Automatica()
		{
			// In memory mode the parent applies it, without the confirmation below.
			if(myMemoria)
			{
				Mascara_Automatica_Memoria?.Invoke(this, EventArgs.Empty);
				return;
			}

			if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar)
				return;

			string sDiretiva = GetType().FullName + ".Mascara_Automatica()";
			if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sDiretiva))
				return;

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Aplicar a máscara de unidade automática pelo NCM dos itens?" + System.Environment.NewLine + System.Environment.NewLine +
				"Cada item cujo NCM indica uma unidade diferente da do item recebe a máscara para essa unidade: 1 para 1, ou 1 para o peso líquido do produto quando a unidade do NCM é KG. A máscara que esses itens já tinham é substituída. Os outros itens ficam como estão, com ou sem máscara." + System.Environment.NewLine + System.Environment.NewLine +
				"A gravação é na hora, sem passar pelo Salvar da nota.") == DialogResult.No)
				return;

			BriveVan.Util.Trabalho.Iniciar(true);
			// Returns the items that received a mask; reload happens only when at least one
			// changed, without refocusing a row.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Mascara_Grid.Aplicar_Automatica(myNota_Fiscal, out List<Mascara_Grid.Item_Automatico> objItens_Alterados)))
				return;

			//-- Recarrega o grid para refletir máscaras na coluna e impostos recalculados
			if (objItens_Alterados.Count > 0)
				Recarregar_Grid(string.Empty);
			BriveVan.Util.Trabalho.Descansar();

			if (objItens_Alterados.Count == 0)
			{
				Util.Mensagem.Exibir_Informacao("Nenhum item foi alterado: nenhum NCM dos itens indica uma unidade diferente da do item, com peso líquido no cadastro quando a unidade do NCM é KG.");
				return;
			}

			StringBuilder objResumo = new StringBuilder();
			foreach (var objAlterado in objItens_Alterados)
				objResumo.AppendLine("- " + objAlterado.Descricao + ": 1 " + objAlterado.Unidade + " = " + objAlterado.Qtde_Destino.ToString("N4") + " " + objAlterado.Destino);

			Util.Mensagem.Exibir_Informacao("Máscara aplicada em " + objItens_Alterados.Count + " item(ns):" + System.Environment.NewLine + System.Environment.NewLine + objResumo.ToString());
		}

		private void Recarregar_Grid(string sItem_Pkey)
		{
			// Carregar dereferences myNota_Fiscal, so this must only run in database mode. A
			// pending myFocar_Item_Pkey is applied first, then the key passed here wins.
			Carregar(myNota_Fiscal);
			if (sItem_Pkey == string.Empty) return;
			int iLinha = gridView_Itens.LocateByValue("GridCol_Item_Pkey", sItem_Pkey);
			if (iLinha >= 0)
				gridView_Itens.FocusedRowHandle = iLinha;
		}

		//-- Lotes do item, identificados no movimento de estoque (Kardex) do item
		private void Lotes_Item()
		{
			if (myNota_Fiscal == null || !Conferir_Selecao()) return;
			string sItem_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Item_Pkey")).Trim();
			object objKardex = gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Kardex_Pkey");
			// A DBNull stock-movement key counts as 0, meaning the item has no movement.
			int iKardex_Pkey = (objKardex == null || objKardex == DBNull.Value) ? 0 : System.Convert.ToInt32(objKardex);

			if (iKardex_Pkey <= 0)
			{
				Util.Mensagem.Exibir_Aviso("O item não tem movimento de estoque, e o lote só é identificado num movimento. Se o estoque do item não foi movimentado, use o Forçar Movimentação de Estoque da aba Outros.");
				return;
			}

			BriveVan.Util.Trabalho.Iniciar(true);
			using (BriveVan.Estoque.Identificacao_Lote.frmIdentificacao_Lote objLotes = new BriveVan.Estoque.Identificacao_Lote.frmIdentificacao_Lote())
			{
				// The lots form is loaded from the movement key as text; it returns an error
				// object instead of throwing.
				Exception objErro = objLotes.Carregar(new BriveVan.Objetos.Complexos.clsKardex(null) { ID = iKardex_Pkey.ToString() });
				BriveVan.Util.Trabalho.Descansar();

				if (objErro != null)
				{
					Util.Erros.Processar_Erro(objErro, null);
					return;
				}

				objLotes.ShowDialog(this.FindForm());
				// The grid is reloaded only when the form reports changed lots.
				if (objLotes.CALTARIX_Lotes_Alterados)
					Recarregar_Grid(sItem_Pkey);
			}
		}

		//-- Recálculo do custo de importação (customização específica)
		private void Custo_Importacao()
		{
			if (myNota_Fiscal == null)
				return;

			string diretiva = $"{GetType().FullName}.{nameof(Custo_Importacao)}()";

			BriveVan._Util.Seguranca.clsRestricoes restrincoes = new BriveVan._Util.Seguranca.clsRestricoes();
			restrincoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_CUSTO_IMPORTACAO");
			// Validates a permission code against the invoice number and key, logged under this
			// method's directive name.
			bool liberado = restrincoes.Validar(myNota_Fiscal.Cabecalho.Nota_Fiscal.Numero, myNota_Fiscal.Cabecalho.Nota_Fiscal.Pkey, diretiva);
			if (!liberado)
				return;

			// Opens only for the same customization ID that adds this entry to the menu.
			if (Util.Logon.Empresa.ID_Customizacao == "RALNEREL")
				BriveVan._Especifico.RalneRel.uscCusto_Importacao.Abrir(myNota_Fiscal);
		}

		//-- Adicionar item à nota
		private void Adicionar_Item()
		{
			if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar) return;

			bool bConfirmou;
			Nota_Fiscal_Propria_Item_Inclusao.Dados objDados;
			Nota_Fiscal_Propria_Item_Inclusao.Previa objPrevia;

			using (uscNota_Fiscal_Propria_Itens_Adicionar objAdicionar = new uscNota_Fiscal_Propria_Itens_Adicionar())
			{
				objAdicionar.Carregar(myNota_Fiscal);

				CALTARIXFormularios objJanela = new CALTARIXFormularios();
				objJanela.CALTARIX_Formulario_Generico_Validar += delegate (object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
				{
					string sMensagem = objAdicionar.Conferir();
					e.CALTARIX_Preenchido = (sMensagem == string.Empty);
					e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
				};

				bConfirmou = objJanela.CALTARIX_Exibir_Janela_UserControl("Adicionar Item", "Escolha o produto e informe a quantidade e o preço. Os impostos são calculados pelo tipo de movimento, mapa fiscal e cadastros, como mostra a prévia, e podem ser ajustados depois pelo Detalhar Item. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.", objAdicionar, new Size(780, 400), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));

				objDados = objAdicionar.Dados;
				objPrevia = objAdicionar.Previa;
			}

			// Without a preview nothing was calculated, so nothing is saved even if the window was
			// confirmed.
			if (!bConfirmou || objPrevia == null) return;

			// Permission is checked after the dialog, so the user picks the item before being
			// refused.
			if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Adicionar_Item()")) return;

			//-- Preço ou quantidade zerados só em complemento
			if (objPrevia.Valor_Zerado && Util.Mensagem.Exibir_Pergunta_Sim_Nao("O preço unitário ou a quantidade do item está zerado. Esta posição só deve ser usada em casos de complemento." + System.Environment.NewLine + System.Environment.NewLine + "Confirma essa posição?") == DialogResult.No)
				return;

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a inclusão do item " + objPrevia.Descricao + "?" + System.Environment.NewLine + System.Environment.NewLine + "ATENÇÃO! A inclusão não movimenta o estoque. O item entra sem rateio de frete, seguro, despesas e desconto: para ratear, use o Recalcular e Salvar da aba Impostos e Totais." + System.Environment.NewLine + System.Environment.NewLine + "Depois de gravar, os totais da nota são somados de novo a partir dos itens e a nota é recarregada. O que foi digitado e não salvo nas outras abas da nota se perde.") == DialogResult.No)
				return;

			//-- Perguntado antes de gravar, em nota de importação
			bool bAjustar_Total = objPrevia.Importacao && Util.Mensagem.Exibir_Pergunta_Sim_Nao("A nota foi identificada como de importação (CFOP iniciando com 3)." + System.Environment.NewLine + System.Environment.NewLine + "Deseja que o total da nota fiscal seja o mesmo valor da base do ICMS?") == DialogResult.Yes;

			// bAjustar_Total is false without asking unless the preview flags an import; Incluir
			// then saves the dialog data with it.
			BriveVan.Util.Trabalho.Iniciar(true);
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Item_Inclusao.Incluir(myNota_Fiscal, objDados, bAjustar_Total, out Nota_Fiscal_Propria_Item_Inclusao.Resultado objResultado)))
				return;

			//-- O total da nota só aparece na mensagem quando mudou
			string sMensagem_Resultado = "Item incluído com sucesso!";
			// The total appears only when it changed. Example: a new total of 1,150.00 against
			// duplicatas summing 1,000.00 reports a difference of 150.00.
			if (objResultado.Total_Mudou)
			{
				sMensagem_Resultado += System.Environment.NewLine + System.Environment.NewLine + $"O total da nota passou de {objResultado.Total_Antes:N2} para {objResultado.Total_Depois:N2}.";
				if (objResultado.Duplicatas_Divergentes)
					sMensagem_Resultado += System.Environment.NewLine + System.Environment.NewLine + $"As duplicatas não foram alteradas e somam {objResultado.Total_Duplicatas:N2}, uma diferença de {(objResultado.Total_Depois - objResultado.Total_Duplicatas):N2}. " + "Ajuste as duplicatas para que somem o total da nota antes de emiti-la.";
			}
			Util.Mensagem.Exibir_Informacao(sMensagem_Resultado);

			//-- Foco no item novo quando a nota for recarregada
			myFocar_Item_Pkey = objResultado.Item_Pkey;
			// The parent reloads; myFocar_Item_Pkey makes that reload land on the new item.
			if (Item_Alterado != null) Item_Alterado(this, EventArgs.Empty);
		}

		//-- Importar itens de outra nota
		private void Importar_Itens()
		{
			if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar) return;

			//-- Primeiro de onde importar, depois os itens e o tipo de movimento
			string sOrigem;
			int iNota_Pkey;
			string sOrigem_Descricao;
			using (frmNota_Fiscal_Propria_Referenciar objSelecao = new frmNota_Fiscal_Propria_Referenciar())
			{
				objSelecao.Carregar_Selecao(myNota_Fiscal);
				// First step chooses the source invoice; anything but OK ends the import.
				if (objSelecao.ShowDialog(this) != DialogResult.OK)
					return;

				sOrigem = objSelecao.Selecao_Origem;
				iNota_Pkey = objSelecao.Selecao_ID;
				sOrigem_Descricao = objSelecao.Selecao_Descricao;
			}

			bool bConfirmou;
			string sTipo_Movimento;
			List<Nota_Fiscal_Propria_Itens_Importacao.Item> objItens_Selecionados;

			using (uscNota_Fiscal_Propria_Itens_Importar objImportar = new uscNota_Fiscal_Propria_Itens_Importar())
			{
				BriveVan.Util.Trabalho.Iniciar(true);
				try
				{
					// Loading the source items may throw; the busy indicator is stopped before the
					// error is shown.
					objImportar.Carregar(myNota_Fiscal, sOrigem, iNota_Pkey, sOrigem_Descricao);
				}
				catch (Exception obbErro_Carregar)
				{
					BriveVan.Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(obbErro_Carregar, null);
					return;
				}
				BriveVan.Util.Trabalho.Descansar();

				CALTARIXFormularios objJanela = new CALTARIXFormularios();
				objJanela.CALTARIX_Formulario_Generico_Validar += delegate (object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
				{
					string sMensagem = objImportar.Conferir();
					e.CALTARIX_Preenchido = (sMensagem == string.Empty);
					e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
				};

				bConfirmou = objJanela.CALTARIX_Exibir_Janela_UserControl("Importar Itens de Outra Nota Fiscal", "Informe a quantidade a importar de cada item. Os impostos são calculados pelo tipo de movimento escolhido, com as alíquotas de ICMS e IPI do item de origem, e podem ser ajustados depois pelo Detalhar Item. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.", objImportar, new Size(1020, 560), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));

				sTipo_Movimento = objImportar.Tipo_Movimento;
				objItens_Selecionados = objImportar.Itens;
			}

			// Nothing is imported if the window was cancelled or no item was selected.
			if (!bConfirmou || objItens_Selecionados.Count == 0) return;

			if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Importar_Itens()")) return;

			BriveVan.Util.Trabalho.Iniciar(true);
			// Conferir validates the selection before the confirmation and reports whether the
			// movement type moves stock, which changes the warning text.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Itens_Importacao.Conferir(myNota_Fiscal, sTipo_Movimento, objItens_Selecionados, out bool bMovimenta_Estoque)))
				return;

			//-- Avisa antes da confirmação quando o tipo de movimento movimenta estoque
			string sMensagem_Confirmacao = $"Confirma a importação de {objItens_Selecionados.Count} item(ns)?" + System.Environment.NewLine + System.Environment.NewLine + "Os itens entram sem rateio de frete, seguro, despesas e desconto: para ratear, use o Recalcular e Salvar da aba Impostos e Totais.";
			if (bMovimenta_Estoque)
				sMensagem_Confirmacao += System.Environment.NewLine + System.Environment.NewLine + "ATENÇÃO! O tipo de movimento escolhido movimenta estoque, mas a importação não movimenta. A movimentação de estoque dos itens importados é feita depois, pelo botão Forçar Movimentação de Estoque da aba Outros.";
			sMensagem_Confirmacao += System.Environment.NewLine + System.Environment.NewLine + "Depois de gravar, os totais da nota são somados de novo a partir dos itens e a nota é recarregada. O que foi digitado e não salvo nas outras abas da nota se perde.";

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem_Confirmacao) == DialogResult.No)
				return;

			BriveVan.Util.Trabalho.Iniciar(true);
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Itens_Importacao.Importar(myNota_Fiscal, sTipo_Movimento, objItens_Selecionados, out Nota_Fiscal_Propria_Itens_Importacao.Resultado objResultado)))
				return;

			//-- O total só aparece se mudou; a movimentação de estoque fica a cargo do usuário
			string sMensagem_Resultado = $"{objResultado.Itens} item(ns) importado(s) com sucesso!";
			if (objResultado.Total_Mudou)
			{
				sMensagem_Resultado += System.Environment.NewLine + System.Environment.NewLine + $"O total da nota passou de {objResultado.Total_Antes:N2} para {objResultado.Total_Depois:N2}.";
				if (objResultado.Duplicatas_Divergentes)
					sMensagem_Resultado += System.Environment.NewLine + System.Environment.NewLine + $"As duplicatas não foram alteradas e somam {objResultado.Total_Duplicatas:N2}, uma diferença de {(objResultado.Total_Depois - objResultado.Total_Duplicatas):N2}. " + "Ajuste as duplicatas para que somem o total da nota antes de emiti-la.";
			}
			// Uses the flag returned by Importar to remind the user that stock was not moved.
			if (objResultado.Movimenta_Estoque)
				sMensagem_Resultado += System.Environment.NewLine + System.Environment.NewLine + "Lembre-se: o estoque dos itens importados não foi movimentado. Use o Forçar Movimentação de Estoque da aba Outros.";
			Util.Mensagem.Exibir_Informacao(sMensagem_Resultado);

			// Focus goes to the first imported item once the parent reloads.
			myFocar_Item_Pkey = objResultado.Primeiro_Item_Pkey;
			if (Item_Alterado != null) Item_Alterado(this, EventArgs.Empty);
		}

		//-- Itens de notas de terceiros a que o item selecionado está vinculado
		private void Item_Referenciado()
		{
			if (myNota_Fiscal == null || !Conferir_Selecao()) return;
			string sItem_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Item_Pkey")).Trim();
			// A blank item key does nothing.
			if (sItem_Pkey == string.Empty) return;

			using (uscNota_Fiscal_Propria_Itens_Referenciado objFIFO = new uscNota_Fiscal_Propria_Itens_Referenciado())
			{
				BriveVan.Util.Trabalho.Iniciar(true);
				try
				{
					objFIFO.Carregar(myNota_Fiscal, sItem_Pkey);
				}
				catch (Exception obbErro)
				{
					BriveVan.Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(obbErro, null);
					return;
				}
				BriveVan.Util.Trabalho.Descansar();

				CALTARIXFormularios objJanela = new CALTARIXFormularios();
				// The return value is ignored: the control saves its own actions, so the grid is
				// not reloaded after closing.
				objJanela.CALTARIX_Exibir_Janela_UserControl("Item Referenciado", "Itens de notas de terceiros a que este item está vinculado (controle interno, não vai para o XML). Adicionar, Remover e Referenciar por FIFO gravam na hora.", objFIFO, new Size(820, 580), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
			}
		}

		//-- Abre o detalhe do item selecionado e avisa o pai se alguma alteração foi gravada
		private void Detalhar_Item()
		{
			if (!Conferir_Selecao()) return;

			// In memory mode the parent opens the detail for a focused sequence above zero.
			if (myMemoria) //-- Em memória quem detalha o item é a tela pai
			{
				int iSequencia = Sequencia_Focada;
				if (iSequencia > 0)
					Detalhar_Item_Memoria?.Invoke(this, iSequencia);
				return;
			}

			string sItem_Pkey = System.Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, "GridCol_Item_Pkey"));
			if (string.IsNullOrWhiteSpace(sItem_Pkey)) return;

			bool bAlterou = false;
			BriveVan.Util.Trabalho.Iniciar(true);
			using (frmNota_Fiscal_Propria_Item objItem = new frmNota_Fiscal_Propria_Item())
			{
				// If the detail form fails to load, it is not shown and bAlterou stays false.
				if (objItem.Carregar(myNota_Fiscal, sItem_Pkey))
				{
					BriveVan.Util.Trabalho.Descansar();
					objItem.ShowDialog(this);
					bAlterou = objItem.Alterou;
				}
			}

			// The parent is notified only when the detail form reports a saved change.
			if (bAlterou && Item_Alterado != null)
				Item_Alterado(this, EventArgs.Empty);
		}
	}
}
