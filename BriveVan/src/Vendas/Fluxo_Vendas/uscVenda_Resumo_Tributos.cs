/*
 * Shows a sale's taxes in two read-only grids, with per-tax rows on top and per-item rows below,
 * and a footer under the items grid that sums its value columns. The constructor builds the
 * controls. It then applies the same view settings to both grids, sets up the options bar for the
 * items grid and loads that grid's saved layouts for the logged user. Finally it hooks one
 * cell-style handler to both views. Carregar is the only public method that feeds data: it binds
 * the two lists of resumo and picks the notice text and style from the saved flag and from where
 * the figures came from.
 */
using System;
using BriveVan.Componentes.Extensoes;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
	/// <summary>
	/// Panel that shows a sale's taxes: per-tax totals on top and the per-item breakdown below,
	/// with footer sums.
	/// </summary>
	public class uscVenda_Resumo_Tributos : DevExpress.XtraEditors.XtraUserControl
	{
		#region Construtor
		/// <summary>
		/// Layouts are loaded under this key together with the logged user. Guid.Parse throws when
		/// the control is built if this text is not a valid GUID.
		/// </summary>
		private const string myGrid_Layout_ID = "BE432374-FE36-4071-9580-405E63173721";

		/// <summary>
		/// Building the control reads Util.Logon.Usuario_Logado to load the items grid's layouts,
		/// so that value is read at construction time.
		/// </summary>
		public uscVenda_Resumo_Tributos()
		{
			// Creates every control, both views and all their columns; until this returns, those
			// fields are null.
			InitializeComponent();
			// This runs after InitializeComponent because it uses the grid views and the options
			// control created there.
			Inicializar_Componentes();
		}

		/// <summary>
		/// Runs once from the constructor; calling it again would subscribe Destacar_Valor to each
		/// view a second time.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Both grids are read-only summaries, with no editing, auto filter, row indicator or
			// group panel.
			foreach (DevExpress.XtraGrid.Views.Grid.GridView lGrid in new DevExpress.XtraGrid.Views.Grid.GridView[] { gridView_Tributos, gridView_Itens })
			{
				// Both views receive the same attribute set, so a change here affects both grids.
				lGrid.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos
				{
					Editavel = DevExpress.Utils.DefaultBoolean.False,
					Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
					Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
					Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				});

				// Sorting is disabled so rows keep the order of the lists in resumo.
				lGrid.OptionsCustomization.AllowSort = false;
			}

			// The controlled view is assigned first so that the button options and the layout load
			// below act on gridView_Itens.
			caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = gridView_Itens;
			// Only the columns, export and print buttons are turned on; marking, editing,
			// expanding and processing stay off, in line with the read-only grids.
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Expandir = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Recolher = false;
			// The saved layouts are keyed by this Guid and by the logged user, so another user
			// loads a separate set of layouts.
			caltarixOpcoesGridView_Itens.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

			// This repeats the designer value after CALTARIX_Ajustar_UI, so it holds whatever that
			// call set. The grid has 59 columns with fixed widths and scrolls sideways instead of
			// squeezing them.
			gridView_Itens.OptionsView.ColumnAutoWidth = false;

			// Both grids share one handler, so the highlight rule stays the same in both.
			gridView_Tributos.RowCellStyle += Destacar_Valor;
			gridView_Itens.RowCellStyle += Destacar_Valor;
		}

		/// <summary>
		/// The grid calls this for each cell it draws, and e.Appearance changes only that cell. A
		/// Valor of 12.50 is drawn bold and coloured, while 0.00 or -5.00 keeps the default look.
		/// </summary>
		private void Destacar_Valor(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			object lObject = e.CellValue;

			// Only boxed decimal values are highlighted, and only when above zero. Zero,
			// negatives, null and values of other types (such as the No_Total flag) keep the
			// default look.
			if (lObject is decimal lResult)
				if (lResult > 0)
				{
					// Takes the colour from the active skin, so the highlight follows skin
					// changes.
					e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
					// FontStyleDelta adds bold on top of the current font instead of replacing the
					// font.
					e.Appearance.FontStyleDelta = FontStyle.Bold;
				}
		}

		/// <summary>
		/// resumo must not be null, since both lists and Origem are read from it. Each call
		/// replaces the previous data sources.
		/// </summary>
		public void Carregar(Negocios.Vendas.Venda_Resumo_Tributos resumo, bool bDocumento_Gravado)
		{
			// The grid reads each row's properties by column FieldName, so the per-tax rows need
			// Tributo, Valor_Base, Valor and No_Total.
			gridControl_Tributos.DataSource = resumo.Tributos;
			// The footer sums of gridView_Itens are computed by the grid from this list, not read
			// from resumo.
			gridControl_Itens.DataSource = resumo.Itens;

			// The notice appears only for a saved document whose figures come from today's
			// calculation. Every other case, including an unsaved document, gets the stored-values
			// text and no warning style.
			bool lExibir_Aviso = bDocumento_Gravado && resumo.Origem == Negocios.Vendas.Venda_Totais.eOrigem.Calculo;

			// Trace: saved with Origem Calculo shows the warning text; saved with any other Origem
			// shows the stored-values text; unsaved with Calculo also shows the stored-values
			// text.
			labelControl_Aviso.Text = lExibir_Aviso
				? "Documento gravado sem os impostos: os valores abaixo são do cálculo de hoje, com o cadastro e o mapa tributário atuais."
				: "Valores gravados com o documento. DIFAL a não contribuinte, IBS e CBS não integram o total.";

			// The style is set on every call in both directions. A panel reloaded with stored
			// values therefore drops an earlier warning look.
			labelControl_Aviso.CALTARIX_Estilo_Informativo(lExibir_Aviso
				? Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta
				: Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao);
		}

		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only the base class runs, and the components container is
			// left alone.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region UI
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		/// <summary>
		/// Its text and style are set only by Carregar; before the first call it shows a single
		/// space.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
		/// <summary>
		/// The top grid has four columns and no footer, so its values are not summed.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl_Tributos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tributos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tributo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tributo_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tributo_Valor;
		/// <summary>
		/// This column has no display format and is right-aligned, so whatever value No_Total holds
		/// is shown as its own text.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_No_Total;
		/// <summary>
		/// Sits in a slot fixed at 367 by 36 through equal MinSize and MaxSize with Custom
		/// constraints, so extra width goes to emptySpaceItem_Opcoes and the buttons stay at the
		/// right edge.
		/// </summary>
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Itens;
		private DevExpress.XtraGrid.GridControl gridControl_Itens;
		/// <summary>
		/// Only this view has ShowFooter set, so the Count and Sum summaries appear only under the
		/// items.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
		/// <summary>
		/// Its footer counts rows, for example "3 Registros encontrados" for three items.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		/// <summary>
		/// Has no Visible set, so it starts hidden. Its format "#,##0.000#" shows 1234.5 as
		/// 1,234.500 and 2.12345 as 2.1235.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
		/// <summary>
		/// Visible with VisibleIndex 3. Together with Item, Código, Produto and the seven tax
		/// values up to ISS, it makes eleven columns shown at start; every column from Origem
		/// onward has no Visible set.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CBS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_Origem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CST_ICMS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor_Base;
		/// <summary>
		/// The percentage columns use "{0:N2}%", which does not scale the value, so a stored 18
		/// shows as 18.00% rather than 1800.00%.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Base_Percentual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCP_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCP_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCP_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_IVA;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCPST_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCPST_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCPST_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_Aliquota_Interna_Destino;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_Aliquota_Interestadual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_FCP_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_ICMS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_FCP_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_CST;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PIS_CST;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PIS_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PIS_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PIS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_COFINS_CST;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_COFINS_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_COFINS_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_COFINS_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Aliquota;
		/// <summary>
		/// Summed in the footer like the other value columns, but it is hidden at start, so that
		/// sum shows only once the column is made visible.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Valor_Retido;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBSCBS_CST;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBSCBS_cClassTrib;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBSCBS_Valor_Base;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_UF_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_UF_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_Mun_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_Mun_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBS_Reducao_Percentual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CBS_Aliquota;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CBS_Reducao_Percentual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBSCBS_CST_Regular;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IBSCBS_cClassTrib_Regular;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transparencia_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tributos;
		/// <summary>
		/// Fills the row left of the options bar: 733 plus 367 equals the full 1100 width.
		/// </summary>
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Opcoes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
		/// <summary>
		/// The row heights add up to the control's height: notice 40, taxes 300, options 36 and
		/// items 284 make 660.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;

		/// <summary>
		/// Column FieldName values must match the property names of the items in resumo.Tributos
		/// and resumo.Itens. Otherwise the cells and their footer sums stay empty.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
			gridControl_Tributos = new DevExpress.XtraGrid.GridControl();
			gridView_Tributos = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn_Tributo = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Tributo_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Tributo_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_No_Total = new DevExpress.XtraGrid.Columns.GridColumn();
			caltarixOpcoesGridView_Itens = new Componentes.CALTARIXOpcoesGridView();
			gridControl_Itens = new DevExpress.XtraGrid.GridControl();
			gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_ST_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IPI_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_CBS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ISS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_CST_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_CST_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_Base_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCP_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCP_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCP_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_ST_IVA = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_ST_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ICMS_ST_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCPST_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCPST_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_FCPST_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_Aliquota_Interna_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_Aliquota_Interestadual = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_FCP_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_ICMS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_DIFAL_FCP_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IPI_CST = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IPI_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IPI_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_PIS_CST = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_PIS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_PIS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_PIS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_COFINS_CST = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_COFINS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_COFINS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_COFINS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ISS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ISS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_ISS_Valor_Retido = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBSCBS_CST = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBSCBS_cClassTrib = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBSCBS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_UF_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_UF_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_Mun_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_Mun_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBS_Reducao_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_CBS_Aliquota = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_CBS_Reducao_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBSCBS_CST_Regular = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_IBSCBS_cClassTrib_Regular = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Transparencia_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Tributos = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl_Tributos).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Tributos).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Tributos).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.Controls.Add(labelControl_Aviso);
			layoutControl1.Controls.Add(gridControl_Tributos);
			layoutControl1.Controls.Add(caltarixOpcoesGridView_Itens);
			layoutControl1.Controls.Add(gridControl_Itens);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(1100, 660);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// 
			// labelControl_Aviso
			// 
			labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControl_Aviso.Location = new Point(2, 2);
			labelControl_Aviso.Name = "labelControl_Aviso";
			labelControl_Aviso.Size = new Size(1096, 36);
			labelControl_Aviso.StyleController = layoutControl1;
			labelControl_Aviso.TabIndex = 4;
			labelControl_Aviso.Text = " ";
			// 
			// gridControl_Tributos
			// 
			gridControl_Tributos.Location = new Point(2, 42);
			gridControl_Tributos.MainView = gridView_Tributos;
			gridControl_Tributos.Name = "gridControl_Tributos";
			gridControl_Tributos.Size = new Size(1096, 296);
			gridControl_Tributos.TabIndex = 5;
			gridControl_Tributos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Tributos });
			// 
			// gridView_Tributos
			// 
			gridView_Tributos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Tributo, gridColumn_Tributo_Valor_Base, gridColumn_Tributo_Valor, gridColumn_No_Total });
			gridView_Tributos.GridControl = gridControl_Tributos;
			gridView_Tributos.Name = "gridView_Tributos";
			// 
			// gridColumn_Tributo
			// 
			gridColumn_Tributo.Caption = "Tributo";
			gridColumn_Tributo.FieldName = "Tributo";
			gridColumn_Tributo.Name = "gridColumn_Tributo";
			gridColumn_Tributo.Visible = true;
			gridColumn_Tributo.VisibleIndex = 0;
			gridColumn_Tributo.Width = 340;
			// 
			// gridColumn_Tributo_Valor_Base
			// 
			gridColumn_Tributo_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Tributo_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Tributo_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tributo_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Tributo_Valor_Base.Caption = "Base";
			gridColumn_Tributo_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_Tributo_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Tributo_Valor_Base.FieldName = "Valor_Base";
			gridColumn_Tributo_Valor_Base.Name = "gridColumn_Tributo_Valor_Base";
			gridColumn_Tributo_Valor_Base.Visible = true;
			gridColumn_Tributo_Valor_Base.VisibleIndex = 1;
			gridColumn_Tributo_Valor_Base.Width = 140;
			// 
			// gridColumn_Tributo_Valor
			// 
			gridColumn_Tributo_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Tributo_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Tributo_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tributo_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Tributo_Valor.Caption = "Valor";
			gridColumn_Tributo_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_Tributo_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Tributo_Valor.FieldName = "Valor";
			gridColumn_Tributo_Valor.Name = "gridColumn_Tributo_Valor";
			gridColumn_Tributo_Valor.Visible = true;
			gridColumn_Tributo_Valor.VisibleIndex = 2;
			gridColumn_Tributo_Valor.Width = 140;
			// 
			// gridColumn_No_Total
			// 
			gridColumn_No_Total.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_No_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_No_Total.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_No_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_No_Total.Caption = "No Total do Documento";
			gridColumn_No_Total.FieldName = "No_Total";
			gridColumn_No_Total.Name = "gridColumn_No_Total";
			gridColumn_No_Total.Visible = true;
			gridColumn_No_Total.VisibleIndex = 3;
			gridColumn_No_Total.Width = 180;
			// 
			// caltarixOpcoesGridView_Itens
			// 
			caltarixOpcoesGridView_Itens.Location = new Point(735, 342);
			caltarixOpcoesGridView_Itens.Margin = new Padding(2);
			caltarixOpcoesGridView_Itens.Name = "caltarixOpcoesGridView_Itens";
			caltarixOpcoesGridView_Itens.Size = new Size(363, 32);
			caltarixOpcoesGridView_Itens.TabIndex = 6;
			// 
			// gridControl_Itens
			// 
			gridControl_Itens.Location = new Point(2, 378);
			gridControl_Itens.MainView = gridView_Itens;
			gridControl_Itens.Name = "gridControl_Itens";
			gridControl_Itens.Size = new Size(1096, 280);
			gridControl_Itens.TabIndex = 7;
			gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
			// 
			// gridView_Itens
			// 
			gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Item, gridColumn_Codigo, gridColumn_Descricao, gridColumn_Quantidade, gridColumn_Total, gridColumn_ICMS_Valor, gridColumn_ICMS_ST_Valor, gridColumn_IPI_Valor, gridColumn_DIFAL_Valor, gridColumn_IBS_Valor, gridColumn_CBS_Valor, gridColumn_ISS_Valor, gridColumn_CST_Origem, gridColumn_CST_ICMS, gridColumn_ICMS_Valor_Base, gridColumn_ICMS_Base_Percentual, gridColumn_ICMS_Aliquota, gridColumn_FCP_Valor_Base, gridColumn_FCP_Aliquota, gridColumn_FCP_Valor, gridColumn_ICMS_ST_IVA, gridColumn_ICMS_ST_Aliquota, gridColumn_ICMS_ST_Valor_Base, gridColumn_FCPST_Valor_Base, gridColumn_FCPST_Aliquota, gridColumn_FCPST_Valor, gridColumn_DIFAL_Valor_Base, gridColumn_DIFAL_Aliquota_Interna_Destino, gridColumn_DIFAL_Aliquota_Interestadual, gridColumn_DIFAL_FCP_Aliquota, gridColumn_DIFAL_ICMS_Valor, gridColumn_DIFAL_FCP_Valor, gridColumn_IPI_CST, gridColumn_IPI_Valor_Base, gridColumn_IPI_Aliquota, gridColumn_PIS_CST, gridColumn_PIS_Valor_Base, gridColumn_PIS_Aliquota, gridColumn_PIS_Valor, gridColumn_COFINS_CST, gridColumn_COFINS_Valor_Base, gridColumn_COFINS_Aliquota, gridColumn_COFINS_Valor, gridColumn_ISS_Valor_Base, gridColumn_ISS_Aliquota, gridColumn_ISS_Valor_Retido, gridColumn_IBSCBS_CST, gridColumn_IBSCBS_cClassTrib, gridColumn_IBSCBS_Valor_Base, gridColumn_IBS_UF_Aliquota, gridColumn_IBS_UF_Valor, gridColumn_IBS_Mun_Aliquota, gridColumn_IBS_Mun_Valor, gridColumn_IBS_Reducao_Percentual, gridColumn_CBS_Aliquota, gridColumn_CBS_Reducao_Percentual, gridColumn_IBSCBS_CST_Regular, gridColumn_IBSCBS_cClassTrib_Regular, gridColumn_Transparencia_Valor });
			gridView_Itens.GridControl = gridControl_Itens;
			gridView_Itens.Name = "gridView_Itens";
			gridView_Itens.OptionsView.ColumnAutoWidth = false;
			gridView_Itens.OptionsView.ShowFooter = true;
			// 
			// gridColumn_Item
			// 
			gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_Item.Caption = "Item";
			gridColumn_Item.FieldName = "Item";
			gridColumn_Item.Name = "gridColumn_Item";
			gridColumn_Item.Visible = true;
			gridColumn_Item.VisibleIndex = 0;
			gridColumn_Item.Width = 45;
			// 
			// gridColumn_Codigo
			// 
			gridColumn_Codigo.Caption = "Código";
			gridColumn_Codigo.FieldName = "Codigo";
			gridColumn_Codigo.Name = "gridColumn_Codigo";
			gridColumn_Codigo.Visible = true;
			gridColumn_Codigo.VisibleIndex = 1;
			gridColumn_Codigo.Width = 110;
			// 
			// gridColumn_Descricao
			// 
			gridColumn_Descricao.Caption = "Produto";
			gridColumn_Descricao.FieldName = "Descricao";
			gridColumn_Descricao.Name = "gridColumn_Descricao";
			gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados") });
			gridColumn_Descricao.Visible = true;
			gridColumn_Descricao.VisibleIndex = 2;
			gridColumn_Descricao.Width = 260;
			// 
			// gridColumn_Quantidade
			// 
			gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Quantidade.Caption = "Qtde";
			gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
			gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Quantidade.FieldName = "Quantidade";
			gridColumn_Quantidade.Name = "gridColumn_Quantidade";
			gridColumn_Quantidade.Width = 80;
			// 
			// gridColumn_Total
			// 
			gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Total.Caption = "Total";
			gridColumn_Total.DisplayFormat.FormatString = "N2";
			gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Total.FieldName = "Total";
			gridColumn_Total.Name = "gridColumn_Total";
			gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}") });
			gridColumn_Total.Visible = true;
			gridColumn_Total.VisibleIndex = 3;
			gridColumn_Total.Width = 100;
			// 
			// gridColumn_ICMS_Valor
			// 
			gridColumn_ICMS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Valor.Caption = "ICMS";
			gridColumn_ICMS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_Valor.FieldName = "ICMS_Valor";
			gridColumn_ICMS_Valor.Name = "gridColumn_ICMS_Valor";
			gridColumn_ICMS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_Valor", "{0:N2}") });
			gridColumn_ICMS_Valor.Visible = true;
			gridColumn_ICMS_Valor.VisibleIndex = 4;
			gridColumn_ICMS_Valor.Width = 90;
			// 
			// gridColumn_ICMS_ST_Valor
			// 
			gridColumn_ICMS_ST_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Valor.Caption = "ICMS-ST";
			gridColumn_ICMS_ST_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_ICMS_ST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_ST_Valor.FieldName = "ICMS_ST_Valor";
			gridColumn_ICMS_ST_Valor.Name = "gridColumn_ICMS_ST_Valor";
			gridColumn_ICMS_ST_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_ST_Valor", "{0:N2}") });
			gridColumn_ICMS_ST_Valor.Visible = true;
			gridColumn_ICMS_ST_Valor.VisibleIndex = 5;
			gridColumn_ICMS_ST_Valor.Width = 90;
			// 
			// gridColumn_IPI_Valor
			// 
			gridColumn_IPI_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IPI_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IPI_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Valor.Caption = "IPI";
			gridColumn_IPI_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_IPI_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IPI_Valor.FieldName = "IPI_Valor";
			gridColumn_IPI_Valor.Name = "gridColumn_IPI_Valor";
			gridColumn_IPI_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IPI_Valor", "{0:N2}") });
			gridColumn_IPI_Valor.Visible = true;
			gridColumn_IPI_Valor.VisibleIndex = 6;
			gridColumn_IPI_Valor.Width = 90;
			// 
			// gridColumn_DIFAL_Valor
			// 
			gridColumn_DIFAL_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Valor.Caption = "DIFAL NC";
			gridColumn_DIFAL_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_DIFAL_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_Valor.FieldName = "DIFAL_Valor";
			gridColumn_DIFAL_Valor.Name = "gridColumn_DIFAL_Valor";
			gridColumn_DIFAL_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DIFAL_Valor", "{0:N2}") });
			gridColumn_DIFAL_Valor.Visible = true;
			gridColumn_DIFAL_Valor.VisibleIndex = 7;
			gridColumn_DIFAL_Valor.Width = 90;
			// 
			// gridColumn_IBS_Valor
			// 
			gridColumn_IBS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Valor.Caption = "IBS";
			gridColumn_IBS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_IBS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_Valor.FieldName = "IBS_Valor";
			gridColumn_IBS_Valor.Name = "gridColumn_IBS_Valor";
			gridColumn_IBS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBS_Valor", "{0:N2}") });
			gridColumn_IBS_Valor.Visible = true;
			gridColumn_IBS_Valor.VisibleIndex = 8;
			gridColumn_IBS_Valor.Width = 80;
			// 
			// gridColumn_CBS_Valor
			// 
			gridColumn_CBS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_CBS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_CBS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Valor.Caption = "CBS";
			gridColumn_CBS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_CBS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_CBS_Valor.FieldName = "CBS_Valor";
			gridColumn_CBS_Valor.Name = "gridColumn_CBS_Valor";
			gridColumn_CBS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CBS_Valor", "{0:N2}") });
			gridColumn_CBS_Valor.Visible = true;
			gridColumn_CBS_Valor.VisibleIndex = 9;
			gridColumn_CBS_Valor.Width = 80;
			// 
			// gridColumn_ISS_Valor
			// 
			gridColumn_ISS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ISS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ISS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor.Caption = "ISS";
			gridColumn_ISS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_ISS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ISS_Valor.FieldName = "ISS_Valor";
			gridColumn_ISS_Valor.Name = "gridColumn_ISS_Valor";
			gridColumn_ISS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ISS_Valor", "{0:N2}") });
			gridColumn_ISS_Valor.Visible = true;
			gridColumn_ISS_Valor.VisibleIndex = 10;
			gridColumn_ISS_Valor.Width = 80;
			// 
			// gridColumn_CST_Origem
			// 
			gridColumn_CST_Origem.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_CST_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_CST_Origem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_CST_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_CST_Origem.Caption = "Origem";
			gridColumn_CST_Origem.FieldName = "CST_Origem";
			gridColumn_CST_Origem.Name = "gridColumn_CST_Origem";
			gridColumn_CST_Origem.Width = 55;
			// 
			// gridColumn_CST_ICMS
			// 
			gridColumn_CST_ICMS.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_CST_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_CST_ICMS.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_CST_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_CST_ICMS.Caption = "CST ICMS";
			gridColumn_CST_ICMS.FieldName = "CST_ICMS";
			gridColumn_CST_ICMS.Name = "gridColumn_CST_ICMS";
			gridColumn_CST_ICMS.Width = 65;
			// 
			// gridColumn_ICMS_Valor_Base
			// 
			gridColumn_ICMS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Valor_Base.Caption = "Base ICMS";
			gridColumn_ICMS_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_ICMS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_Valor_Base.FieldName = "ICMS_Valor_Base";
			gridColumn_ICMS_Valor_Base.Name = "gridColumn_ICMS_Valor_Base";
			gridColumn_ICMS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_Valor_Base", "{0:N2}") });
			gridColumn_ICMS_Valor_Base.Width = 100;
			// 
			// gridColumn_ICMS_Base_Percentual
			// 
			gridColumn_ICMS_Base_Percentual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_Base_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Base_Percentual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_Base_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Base_Percentual.Caption = "% Base ICMS";
			gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_Base_Percentual.FieldName = "ICMS_Base_Percentual";
			gridColumn_ICMS_Base_Percentual.Name = "gridColumn_ICMS_Base_Percentual";
			gridColumn_ICMS_Base_Percentual.Width = 80;
			// 
			// gridColumn_ICMS_Aliquota
			// 
			gridColumn_ICMS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_Aliquota.Caption = "% ICMS";
			gridColumn_ICMS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_ICMS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_Aliquota.FieldName = "ICMS_Aliquota";
			gridColumn_ICMS_Aliquota.Name = "gridColumn_ICMS_Aliquota";
			gridColumn_ICMS_Aliquota.Width = 70;
			// 
			// gridColumn_FCP_Valor_Base
			// 
			gridColumn_FCP_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCP_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCP_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Valor_Base.Caption = "Base FCP";
			gridColumn_FCP_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_FCP_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCP_Valor_Base.FieldName = "FCP_Valor_Base";
			gridColumn_FCP_Valor_Base.Name = "gridColumn_FCP_Valor_Base";
			gridColumn_FCP_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FCP_Valor_Base", "{0:N2}") });
			gridColumn_FCP_Valor_Base.Width = 100;
			// 
			// gridColumn_FCP_Aliquota
			// 
			gridColumn_FCP_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCP_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCP_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Aliquota.Caption = "% FCP";
			gridColumn_FCP_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_FCP_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCP_Aliquota.FieldName = "FCP_Aliquota";
			gridColumn_FCP_Aliquota.Name = "gridColumn_FCP_Aliquota";
			gridColumn_FCP_Aliquota.Width = 65;
			// 
			// gridColumn_FCP_Valor
			// 
			gridColumn_FCP_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCP_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCP_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCP_Valor.Caption = "FCP";
			gridColumn_FCP_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_FCP_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCP_Valor.FieldName = "FCP_Valor";
			gridColumn_FCP_Valor.Name = "gridColumn_FCP_Valor";
			gridColumn_FCP_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FCP_Valor", "{0:N2}") });
			gridColumn_FCP_Valor.Width = 90;
			// 
			// gridColumn_ICMS_ST_IVA
			// 
			gridColumn_ICMS_ST_IVA.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_IVA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_IVA.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_IVA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_IVA.Caption = "% IVA";
			gridColumn_ICMS_ST_IVA.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_ICMS_ST_IVA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_ST_IVA.FieldName = "ICMS_ST_IVA";
			gridColumn_ICMS_ST_IVA.Name = "gridColumn_ICMS_ST_IVA";
			gridColumn_ICMS_ST_IVA.Width = 65;
			// 
			// gridColumn_ICMS_ST_Aliquota
			// 
			gridColumn_ICMS_ST_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Aliquota.Caption = "% ICMS-ST";
			gridColumn_ICMS_ST_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_ICMS_ST_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_ST_Aliquota.FieldName = "ICMS_ST_Aliquota";
			gridColumn_ICMS_ST_Aliquota.Name = "gridColumn_ICMS_ST_Aliquota";
			gridColumn_ICMS_ST_Aliquota.Width = 75;
			// 
			// gridColumn_ICMS_ST_Valor_Base
			// 
			gridColumn_ICMS_ST_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ICMS_ST_Valor_Base.Caption = "Base ICMS-ST";
			gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ICMS_ST_Valor_Base.FieldName = "ICMS_ST_Valor_Base";
			gridColumn_ICMS_ST_Valor_Base.Name = "gridColumn_ICMS_ST_Valor_Base";
			gridColumn_ICMS_ST_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ICMS_ST_Valor_Base", "{0:N2}") });
			gridColumn_ICMS_ST_Valor_Base.Width = 100;
			// 
			// gridColumn_FCPST_Valor_Base
			// 
			gridColumn_FCPST_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCPST_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCPST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Valor_Base.Caption = "Base FCP-ST";
			gridColumn_FCPST_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_FCPST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCPST_Valor_Base.FieldName = "FCPST_Valor_Base";
			gridColumn_FCPST_Valor_Base.Name = "gridColumn_FCPST_Valor_Base";
			gridColumn_FCPST_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FCPST_Valor_Base", "{0:N2}") });
			gridColumn_FCPST_Valor_Base.Width = 100;
			// 
			// gridColumn_FCPST_Aliquota
			// 
			gridColumn_FCPST_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCPST_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCPST_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Aliquota.Caption = "% FCP-ST";
			gridColumn_FCPST_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_FCPST_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCPST_Aliquota.FieldName = "FCPST_Aliquota";
			gridColumn_FCPST_Aliquota.Name = "gridColumn_FCPST_Aliquota";
			gridColumn_FCPST_Aliquota.Width = 70;
			// 
			// gridColumn_FCPST_Valor
			// 
			gridColumn_FCPST_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FCPST_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FCPST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_FCPST_Valor.Caption = "FCP-ST";
			gridColumn_FCPST_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_FCPST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_FCPST_Valor.FieldName = "FCPST_Valor";
			gridColumn_FCPST_Valor.Name = "gridColumn_FCPST_Valor";
			gridColumn_FCPST_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FCPST_Valor", "{0:N2}") });
			gridColumn_FCPST_Valor.Width = 90;
			// 
			// gridColumn_DIFAL_Valor_Base
			// 
			gridColumn_DIFAL_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Valor_Base.Caption = "Base DIFAL";
			gridColumn_DIFAL_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_DIFAL_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_Valor_Base.FieldName = "DIFAL_Valor_Base";
			gridColumn_DIFAL_Valor_Base.Name = "gridColumn_DIFAL_Valor_Base";
			gridColumn_DIFAL_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DIFAL_Valor_Base", "{0:N2}") });
			gridColumn_DIFAL_Valor_Base.Width = 100;
			// 
			// gridColumn_DIFAL_Aliquota_Interna_Destino
			// 
			gridColumn_DIFAL_Aliquota_Interna_Destino.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_Aliquota_Interna_Destino.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Aliquota_Interna_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_Aliquota_Interna_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Aliquota_Interna_Destino.Caption = "% Interna Destino";
			gridColumn_DIFAL_Aliquota_Interna_Destino.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_DIFAL_Aliquota_Interna_Destino.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_Aliquota_Interna_Destino.FieldName = "DIFAL_Aliquota_Interna_Destino";
			gridColumn_DIFAL_Aliquota_Interna_Destino.Name = "gridColumn_DIFAL_Aliquota_Interna_Destino";
			gridColumn_DIFAL_Aliquota_Interna_Destino.Width = 100;
			// 
			// gridColumn_DIFAL_Aliquota_Interestadual
			// 
			gridColumn_DIFAL_Aliquota_Interestadual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_Aliquota_Interestadual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Aliquota_Interestadual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_Aliquota_Interestadual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_Aliquota_Interestadual.Caption = "% Interestadual";
			gridColumn_DIFAL_Aliquota_Interestadual.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_DIFAL_Aliquota_Interestadual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_Aliquota_Interestadual.FieldName = "DIFAL_Aliquota_Interestadual";
			gridColumn_DIFAL_Aliquota_Interestadual.Name = "gridColumn_DIFAL_Aliquota_Interestadual";
			gridColumn_DIFAL_Aliquota_Interestadual.Width = 90;
			// 
			// gridColumn_DIFAL_FCP_Aliquota
			// 
			gridColumn_DIFAL_FCP_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_FCP_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_FCP_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_FCP_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_FCP_Aliquota.Caption = "% FCP Destino";
			gridColumn_DIFAL_FCP_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_DIFAL_FCP_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_FCP_Aliquota.FieldName = "DIFAL_FCP_Aliquota";
			gridColumn_DIFAL_FCP_Aliquota.Name = "gridColumn_DIFAL_FCP_Aliquota";
			gridColumn_DIFAL_FCP_Aliquota.Width = 90;
			// 
			// gridColumn_DIFAL_ICMS_Valor
			// 
			gridColumn_DIFAL_ICMS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_ICMS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_ICMS_Valor.Caption = "DIFAL ICMS";
			gridColumn_DIFAL_ICMS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_DIFAL_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_ICMS_Valor.FieldName = "DIFAL_ICMS_Valor";
			gridColumn_DIFAL_ICMS_Valor.Name = "gridColumn_DIFAL_ICMS_Valor";
			gridColumn_DIFAL_ICMS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DIFAL_ICMS_Valor", "{0:N2}") });
			gridColumn_DIFAL_ICMS_Valor.Width = 90;
			// 
			// gridColumn_DIFAL_FCP_Valor
			// 
			gridColumn_DIFAL_FCP_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_DIFAL_FCP_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_FCP_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_DIFAL_FCP_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_DIFAL_FCP_Valor.Caption = "DIFAL FCP";
			gridColumn_DIFAL_FCP_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_DIFAL_FCP_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_DIFAL_FCP_Valor.FieldName = "DIFAL_FCP_Valor";
			gridColumn_DIFAL_FCP_Valor.Name = "gridColumn_DIFAL_FCP_Valor";
			gridColumn_DIFAL_FCP_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DIFAL_FCP_Valor", "{0:N2}") });
			gridColumn_DIFAL_FCP_Valor.Width = 90;
			// 
			// gridColumn_IPI_CST
			// 
			gridColumn_IPI_CST.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IPI_CST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IPI_CST.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IPI_CST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IPI_CST.Caption = "CST IPI";
			gridColumn_IPI_CST.FieldName = "IPI_CST";
			gridColumn_IPI_CST.Name = "gridColumn_IPI_CST";
			gridColumn_IPI_CST.Width = 60;
			// 
			// gridColumn_IPI_Valor_Base
			// 
			gridColumn_IPI_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IPI_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IPI_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Valor_Base.Caption = "Base IPI";
			gridColumn_IPI_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_IPI_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IPI_Valor_Base.FieldName = "IPI_Valor_Base";
			gridColumn_IPI_Valor_Base.Name = "gridColumn_IPI_Valor_Base";
			gridColumn_IPI_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IPI_Valor_Base", "{0:N2}") });
			gridColumn_IPI_Valor_Base.Width = 100;
			// 
			// gridColumn_IPI_Aliquota
			// 
			gridColumn_IPI_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IPI_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IPI_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IPI_Aliquota.Caption = "% IPI";
			gridColumn_IPI_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_IPI_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IPI_Aliquota.FieldName = "IPI_Aliquota";
			gridColumn_IPI_Aliquota.Name = "gridColumn_IPI_Aliquota";
			gridColumn_IPI_Aliquota.Width = 65;
			// 
			// gridColumn_PIS_CST
			// 
			gridColumn_PIS_CST.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_PIS_CST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_PIS_CST.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_PIS_CST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_PIS_CST.Caption = "CST PIS";
			gridColumn_PIS_CST.FieldName = "PIS_CST";
			gridColumn_PIS_CST.Name = "gridColumn_PIS_CST";
			gridColumn_PIS_CST.Width = 60;
			// 
			// gridColumn_PIS_Valor_Base
			// 
			gridColumn_PIS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_PIS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_PIS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Valor_Base.Caption = "Base PIS";
			gridColumn_PIS_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_PIS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_PIS_Valor_Base.FieldName = "PIS_Valor_Base";
			gridColumn_PIS_Valor_Base.Name = "gridColumn_PIS_Valor_Base";
			gridColumn_PIS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PIS_Valor_Base", "{0:N2}") });
			gridColumn_PIS_Valor_Base.Width = 100;
			// 
			// gridColumn_PIS_Aliquota
			// 
			gridColumn_PIS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_PIS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_PIS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Aliquota.Caption = "% PIS";
			gridColumn_PIS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_PIS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_PIS_Aliquota.FieldName = "PIS_Aliquota";
			gridColumn_PIS_Aliquota.Name = "gridColumn_PIS_Aliquota";
			gridColumn_PIS_Aliquota.Width = 65;
			// 
			// gridColumn_PIS_Valor
			// 
			gridColumn_PIS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_PIS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_PIS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_PIS_Valor.Caption = "PIS";
			gridColumn_PIS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_PIS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_PIS_Valor.FieldName = "PIS_Valor";
			gridColumn_PIS_Valor.Name = "gridColumn_PIS_Valor";
			gridColumn_PIS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PIS_Valor", "{0:N2}") });
			gridColumn_PIS_Valor.Width = 90;
			// 
			// gridColumn_COFINS_CST
			// 
			gridColumn_COFINS_CST.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_COFINS_CST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_COFINS_CST.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_COFINS_CST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_COFINS_CST.Caption = "CST COFINS";
			gridColumn_COFINS_CST.FieldName = "COFINS_CST";
			gridColumn_COFINS_CST.Name = "gridColumn_COFINS_CST";
			gridColumn_COFINS_CST.Width = 75;
			// 
			// gridColumn_COFINS_Valor_Base
			// 
			gridColumn_COFINS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_COFINS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_COFINS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Valor_Base.Caption = "Base COFINS";
			gridColumn_COFINS_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_COFINS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_COFINS_Valor_Base.FieldName = "COFINS_Valor_Base";
			gridColumn_COFINS_Valor_Base.Name = "gridColumn_COFINS_Valor_Base";
			gridColumn_COFINS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "COFINS_Valor_Base", "{0:N2}") });
			gridColumn_COFINS_Valor_Base.Width = 100;
			// 
			// gridColumn_COFINS_Aliquota
			// 
			gridColumn_COFINS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_COFINS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_COFINS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Aliquota.Caption = "% COFINS";
			gridColumn_COFINS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_COFINS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_COFINS_Aliquota.FieldName = "COFINS_Aliquota";
			gridColumn_COFINS_Aliquota.Name = "gridColumn_COFINS_Aliquota";
			gridColumn_COFINS_Aliquota.Width = 75;
			// 
			// gridColumn_COFINS_Valor
			// 
			gridColumn_COFINS_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_COFINS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_COFINS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_COFINS_Valor.Caption = "COFINS";
			gridColumn_COFINS_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_COFINS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_COFINS_Valor.FieldName = "COFINS_Valor";
			gridColumn_COFINS_Valor.Name = "gridColumn_COFINS_Valor";
			gridColumn_COFINS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "COFINS_Valor", "{0:N2}") });
			gridColumn_COFINS_Valor.Width = 90;
			// 
			// gridColumn_ISS_Valor_Base
			// 
			gridColumn_ISS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ISS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ISS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor_Base.Caption = "Base ISS";
			gridColumn_ISS_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_ISS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ISS_Valor_Base.FieldName = "ISS_Valor_Base";
			gridColumn_ISS_Valor_Base.Name = "gridColumn_ISS_Valor_Base";
			gridColumn_ISS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ISS_Valor_Base", "{0:N2}") });
			gridColumn_ISS_Valor_Base.Width = 100;
			// 
			// gridColumn_ISS_Aliquota
			// 
			gridColumn_ISS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ISS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ISS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Aliquota.Caption = "% ISS";
			gridColumn_ISS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_ISS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ISS_Aliquota.FieldName = "ISS_Aliquota";
			gridColumn_ISS_Aliquota.Name = "gridColumn_ISS_Aliquota";
			gridColumn_ISS_Aliquota.Width = 65;
			// 
			// gridColumn_ISS_Valor_Retido
			// 
			gridColumn_ISS_Valor_Retido.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_ISS_Valor_Retido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor_Retido.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_ISS_Valor_Retido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_ISS_Valor_Retido.Caption = "ISS Retido";
			gridColumn_ISS_Valor_Retido.DisplayFormat.FormatString = "N2";
			gridColumn_ISS_Valor_Retido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_ISS_Valor_Retido.FieldName = "ISS_Valor_Retido";
			gridColumn_ISS_Valor_Retido.Name = "gridColumn_ISS_Valor_Retido";
			gridColumn_ISS_Valor_Retido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ISS_Valor_Retido", "{0:N2}") });
			gridColumn_ISS_Valor_Retido.Width = 90;
			// 
			// gridColumn_IBSCBS_CST
			// 
			gridColumn_IBSCBS_CST.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBSCBS_CST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_CST.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBSCBS_CST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_CST.Caption = "CST IBS/CBS";
			gridColumn_IBSCBS_CST.FieldName = "IBSCBS_CST";
			gridColumn_IBSCBS_CST.Name = "gridColumn_IBSCBS_CST";
			gridColumn_IBSCBS_CST.Width = 80;
			// 
			// gridColumn_IBSCBS_cClassTrib
			// 
			gridColumn_IBSCBS_cClassTrib.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBSCBS_cClassTrib.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_cClassTrib.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBSCBS_cClassTrib.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_cClassTrib.Caption = "cClassTrib";
			gridColumn_IBSCBS_cClassTrib.FieldName = "IBSCBS_cClassTrib";
			gridColumn_IBSCBS_cClassTrib.Name = "gridColumn_IBSCBS_cClassTrib";
			gridColumn_IBSCBS_cClassTrib.Width = 80;
			// 
			// gridColumn_IBSCBS_Valor_Base
			// 
			gridColumn_IBSCBS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBSCBS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBSCBS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBSCBS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBSCBS_Valor_Base.Caption = "Base IBS/CBS";
			gridColumn_IBSCBS_Valor_Base.DisplayFormat.FormatString = "N2";
			gridColumn_IBSCBS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBSCBS_Valor_Base.FieldName = "IBSCBS_Valor_Base";
			gridColumn_IBSCBS_Valor_Base.Name = "gridColumn_IBSCBS_Valor_Base";
			gridColumn_IBSCBS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBSCBS_Valor_Base", "{0:N2}") });
			gridColumn_IBSCBS_Valor_Base.Width = 100;
			// 
			// gridColumn_IBS_UF_Aliquota
			// 
			gridColumn_IBS_UF_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_UF_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_UF_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_UF_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_UF_Aliquota.Caption = "% IBS UF";
			gridColumn_IBS_UF_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_IBS_UF_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_UF_Aliquota.FieldName = "IBS_UF_Aliquota";
			gridColumn_IBS_UF_Aliquota.Name = "gridColumn_IBS_UF_Aliquota";
			gridColumn_IBS_UF_Aliquota.Width = 70;
			// 
			// gridColumn_IBS_UF_Valor
			// 
			gridColumn_IBS_UF_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_UF_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_UF_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_UF_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_UF_Valor.Caption = "IBS UF";
			gridColumn_IBS_UF_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_IBS_UF_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_UF_Valor.FieldName = "IBS_UF_Valor";
			gridColumn_IBS_UF_Valor.Name = "gridColumn_IBS_UF_Valor";
			gridColumn_IBS_UF_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBS_UF_Valor", "{0:N2}") });
			gridColumn_IBS_UF_Valor.Width = 90;
			// 
			// gridColumn_IBS_Mun_Aliquota
			// 
			gridColumn_IBS_Mun_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_Mun_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Mun_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_Mun_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Mun_Aliquota.Caption = "% IBS Mun.";
			gridColumn_IBS_Mun_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_IBS_Mun_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_Mun_Aliquota.FieldName = "IBS_Mun_Aliquota";
			gridColumn_IBS_Mun_Aliquota.Name = "gridColumn_IBS_Mun_Aliquota";
			gridColumn_IBS_Mun_Aliquota.Width = 75;
			// 
			// gridColumn_IBS_Mun_Valor
			// 
			gridColumn_IBS_Mun_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_Mun_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Mun_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_Mun_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Mun_Valor.Caption = "IBS Mun.";
			gridColumn_IBS_Mun_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_IBS_Mun_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_Mun_Valor.FieldName = "IBS_Mun_Valor";
			gridColumn_IBS_Mun_Valor.Name = "gridColumn_IBS_Mun_Valor";
			gridColumn_IBS_Mun_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBS_Mun_Valor", "{0:N2}") });
			gridColumn_IBS_Mun_Valor.Width = 90;
			// 
			// gridColumn_IBS_Reducao_Percentual
			// 
			gridColumn_IBS_Reducao_Percentual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBS_Reducao_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Reducao_Percentual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBS_Reducao_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_IBS_Reducao_Percentual.Caption = "% Red. IBS";
			gridColumn_IBS_Reducao_Percentual.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_IBS_Reducao_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_IBS_Reducao_Percentual.FieldName = "IBS_Reducao_Percentual";
			gridColumn_IBS_Reducao_Percentual.Name = "gridColumn_IBS_Reducao_Percentual";
			gridColumn_IBS_Reducao_Percentual.Width = 75;
			// 
			// gridColumn_CBS_Aliquota
			// 
			gridColumn_CBS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_CBS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_CBS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Aliquota.Caption = "% CBS";
			gridColumn_CBS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_CBS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_CBS_Aliquota.FieldName = "CBS_Aliquota";
			gridColumn_CBS_Aliquota.Name = "gridColumn_CBS_Aliquota";
			gridColumn_CBS_Aliquota.Width = 65;
			// 
			// gridColumn_CBS_Reducao_Percentual
			// 
			gridColumn_CBS_Reducao_Percentual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_CBS_Reducao_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Reducao_Percentual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_CBS_Reducao_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_CBS_Reducao_Percentual.Caption = "% Red. CBS";
			gridColumn_CBS_Reducao_Percentual.DisplayFormat.FormatString = "{0:N2}%";
			gridColumn_CBS_Reducao_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_CBS_Reducao_Percentual.FieldName = "CBS_Reducao_Percentual";
			gridColumn_CBS_Reducao_Percentual.Name = "gridColumn_CBS_Reducao_Percentual";
			gridColumn_CBS_Reducao_Percentual.Width = 75;
			// 
			// gridColumn_IBSCBS_CST_Regular
			// 
			gridColumn_IBSCBS_CST_Regular.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBSCBS_CST_Regular.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_CST_Regular.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBSCBS_CST_Regular.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_CST_Regular.Caption = "CST Regular";
			gridColumn_IBSCBS_CST_Regular.FieldName = "IBSCBS_CST_Regular";
			gridColumn_IBSCBS_CST_Regular.Name = "gridColumn_IBSCBS_CST_Regular";
			gridColumn_IBSCBS_CST_Regular.Width = 80;
			// 
			// gridColumn_IBSCBS_cClassTrib_Regular
			// 
			gridColumn_IBSCBS_cClassTrib_Regular.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_IBSCBS_cClassTrib_Regular.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_cClassTrib_Regular.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_IBSCBS_cClassTrib_Regular.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_IBSCBS_cClassTrib_Regular.Caption = "cClassTrib Regular";
			gridColumn_IBSCBS_cClassTrib_Regular.FieldName = "IBSCBS_cClassTrib_Regular";
			gridColumn_IBSCBS_cClassTrib_Regular.Name = "gridColumn_IBSCBS_cClassTrib_Regular";
			gridColumn_IBSCBS_cClassTrib_Regular.Width = 110;
			// 
			// gridColumn_Transparencia_Valor
			// 
			gridColumn_Transparencia_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Transparencia_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Transparencia_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Transparencia_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Transparencia_Valor.Caption = "Lei Transparência";
			gridColumn_Transparencia_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_Transparencia_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Transparencia_Valor.FieldName = "Transparencia_Valor";
			gridColumn_Transparencia_Valor.Name = "gridColumn_Transparencia_Valor";
			gridColumn_Transparencia_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Transparencia_Valor", "{0:N2}") });
			gridColumn_Transparencia_Valor.Width = 110;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Aviso, layoutControlItem_Tributos, emptySpaceItem_Opcoes, layoutControlItem_Opcoes, layoutControlItem_Itens });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(1100, 660);
			Root.TextVisible = false;
			// 
			// layoutControlItem_Aviso
			// 
			layoutControlItem_Aviso.Control = labelControl_Aviso;
			layoutControlItem_Aviso.Location = new Point(0, 0);
			layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
			layoutControlItem_Aviso.Size = new Size(1100, 40);
			layoutControlItem_Aviso.TextSize = new Size(0, 0);
			layoutControlItem_Aviso.TextVisible = false;
			// 
			// layoutControlItem_Tributos
			// 
			layoutControlItem_Tributos.Control = gridControl_Tributos;
			layoutControlItem_Tributos.Location = new Point(0, 40);
			layoutControlItem_Tributos.Name = "layoutControlItem_Tributos";
			layoutControlItem_Tributos.Size = new Size(1100, 300);
			layoutControlItem_Tributos.TextSize = new Size(0, 0);
			layoutControlItem_Tributos.TextVisible = false;
			// 
			// emptySpaceItem_Opcoes
			// 
			emptySpaceItem_Opcoes.Location = new Point(0, 340);
			emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
			emptySpaceItem_Opcoes.Size = new Size(733, 36);
			// 
			// layoutControlItem_Opcoes
			// 
			layoutControlItem_Opcoes.Control = caltarixOpcoesGridView_Itens;
			layoutControlItem_Opcoes.Location = new Point(733, 340);
			layoutControlItem_Opcoes.MaxSize = new Size(367, 36);
			layoutControlItem_Opcoes.MinSize = new Size(367, 36);
			layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
			layoutControlItem_Opcoes.Size = new Size(367, 36);
			layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem_Opcoes.TextSize = new Size(0, 0);
			layoutControlItem_Opcoes.TextVisible = false;
			// 
			// layoutControlItem_Itens
			// 
			layoutControlItem_Itens.Control = gridControl_Itens;
			layoutControlItem_Itens.Location = new Point(0, 376);
			layoutControlItem_Itens.Name = "layoutControlItem_Itens";
			layoutControlItem_Itens.Size = new Size(1100, 284);
			layoutControlItem_Itens.TextSize = new Size(0, 0);
			layoutControlItem_Itens.TextVisible = false;
			// 
			// uscVenda_Resumo_Tributos
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "uscVenda_Resumo_Tributos";
			Size = new Size(1100, 660);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl_Tributos).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Tributos).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Tributos).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
