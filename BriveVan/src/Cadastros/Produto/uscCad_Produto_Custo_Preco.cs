/*
 * A product-editing panel that shows replacement cost, a local or foreign-currency cost tab, and
 * one grid row per active sale price list (at most ten). At construction it reads parameters to
 * decide which lists exist and which pricing switches are on. Carregar copies cost, prices and
 * markups from the product into the editors and the shared myListas_Preco list. Cost and grid
 * edits then flow through Calcular_Pre_Preco_Venda, Calcular_Preco_Venda and
 * Verificar_Alreraismo_MarkUp in that order. Salvar writes the cost fields and markups back to the
 * same product object. Produto must be set before Carregar or Salvar, since both dereference it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Limpar, Carregar, Salvar and Validar are the public entry points; the rest runs only from
    /// the constructor and from editor and grid events.
    /// </summary>
    public class uscCad_Produto_Custo_Preco : UserControl, I_uscCad_Produto
    {
		#region Variáveis
		/// <summary>
		/// Stays null until the Produto setter runs, and Carregar and Salvar read and write its
		/// members without a null check.
		/// </summary>
		private clsProduto myProduto = null;
		private BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Produto = null;
		#endregion
		#region Componentes
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private CALTARIXTextEditNumero caltarixTextEditNumero_Formacao_Preco_Pre_Preco;
		private GridControl gridControl_Formacao_Preco;
		private GridView gridView_Formacao_Preco;
		private GridControl gridControl_Formacao_Custo;
		private GridView gridView_Formacao_Custo;
		private ComboBoxEdit comboBoxEdit_Formula_Custo;
		private GridControl gridControl_Preco;
		private GridView gridView_Preco;
		private ComboBoxEdit comboBoxEdit_Formula_Preco;
		private CALTARIXTextEditNumero caltarixTextEditNumero_Custo_Reposicao;
		private CheckEdit checkEdit_;
		private CALTARIXTextEditNumero caltarixTextEditNumero_Formacao_Custo_CR_Calculado;
		private CALTARIXTextEditNumero caltarixTextEditNumero_Preco_Tabela;
		private LayoutControlGroup layoutControlGroup1;
		private TabbedControlGroup tabbedControlGroup_Formacao_Manual_Custo;
		private LayoutControlGroup layoutControlGroup_Local;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private LayoutControlGroup layoutControlGroup_EX;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlGroup layoutControlGroup3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlGroup layoutControlGroup4;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem9;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlGroup layoutControlGroup5;
		private LayoutControlItem layoutControlItem6;
		private SimpleButton simpleButton1;
		private LayoutControlItem layoutControlItem11;
		private CALTARIXTextEditNumero evranoTextEditNumero_Nacionalizacao;
		private CALTARIXTextEditNumero evranoTextEditNumero_Preco_Moeda_Estrangeira;
		private CALTARIXTextEditNumero evranoTextEditNumero_Valor_Cotacao;
		private ComboBoxEdit comboBoxEdit_Moeda;
		private LayoutControlItem layoutControlItem12;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem14;
		private LayoutControlItem layoutControlItem15;
		private LayoutControlItem layoutControlItem16;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn_Preco_Venda;
		private GridColumn gridColumn5;
		private SimpleSeparator simpleSeparator1;
		private SimpleSeparator simpleSeparator2;
		private CALTARIXValidacao caltarixValidacao;
		private SearchLookUpEdit searchLookUpEdit1;
		private GridView searchLookUpEdit1View;
		private LayoutControlItem layoutControlItem17;
		private RepositoryItemCheckEdit repositoryItemCheckEdit_Sinc;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Propriedades
		/// <summary>
		/// Reads the editor's current value, so it includes a cost typed but not yet saved to the
		/// product.
		/// </summary>
		public decimal CALTARIX_Custo_Reposicao { get { return caltarixTextEditNumero_Custo_Reposicao.Valor; } }
		/// <summary>
		/// Hands out the same list object that the grid is bound to, not a copy, so a caller's
		/// changes to its items appear in the grid after the next refresh.
		/// </summary>
		public List<clsLista_Preco> CALTARIX_Listas_Preco { get { return myListas_Preco; } }
		/// <summary>
		/// Write-only, and setting it reloads nothing; Carregar must be called to show the new
		/// product's values.
		/// </summary>
		public clsProduto Produto { set { myProduto = value; } }
		
		/// <summary>
		/// The setter dereferences the value at once, so assigning null throws.
		/// </summary>
		public BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto
		{
			set
			{
				myCALTARIXCadastroCRUD_Produto = value;
				
				// The handler is added on every assignment; setting this property twice subscribes
				// twice.
				myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Mudou_Depois += delegate(Object s, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Estado_Depois_EventArgs e)
				{
					Ajustar_Campos_Somente_Leitura();
				};
			}
		}
		#endregion
		/// <summary>
		/// The single shared state of the price logic. It is filled in Inicializar_Componentes,
		/// reset by Limpar and loaded by Carregar. It is also the grid's data source, so grid edits
		/// land directly in these objects.
		/// </summary>
		private List<clsLista_Preco> myListas_Preco = new List<clsLista_Preco>();
		
		/// <summary>
		/// Used both by the rounding rule and by the sale-price column format, so with 4 prices are
		/// rounded to 4 places and shown as "{0:C4}".
		/// </summary>
		private int myDecimais_Preco_Venda = 4;

		/// <summary>
		/// Both switches start false and are set only once, in Inicializar_Componentes. A change to
		/// the parameters takes effect only for a newly built control.
		/// </summary>
		private bool myPROD_IGNORAR_PV_SYNC = false;
		/// <summary>
		/// When true, typing a sale price makes the price-cell handler work the markup back from
		/// that price instead of keeping the old markup.
		/// </summary>
		private bool myPRODUCT_UPDATE_GAIN = false;
		
		#region Construtores
		public uscCad_Produto_Custo_Preco( )
		{
			// Must run first, because every editor and grid field used below is null until the
			// designer code creates it.
			InitializeComponent();
			
			caltarixTextEditNumero_Custo_Reposicao.LostFocus += CaltarixTextEditNumero_Custo_Reposicao_LostFocus;
			gridView_Preco.CellValueChanged += GridView_Preco_CellValueChanged;
			repositoryItemCheckEdit_Sinc.CheckedChanged += RepositoryItemCheckEdit_Sinc_CheckedChanged;
			
			// Reads parameters over a new connection built from Util.Logon.String_Conexao, so
			// building this control reaches the database.
			Inicializar_Componentes();
		}
		#endregion
		#region Eventos
		private void RepositoryItemCheckEdit_Sinc_CheckedChanged(object sender, EventArgs e)
		{
			// Commits the checkbox at once so CellValueChanged fires on the click, not only when
			// the cell loses focus.
			gridView_Preco.PostEditor();
		}

		/// <summary>
		/// Only the three columns opened for editing are handled; a change in any other column does
		/// nothing here.
		/// </summary>
		private void GridView_Preco_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName == "Sinc")
			{
				// Only ticking Sinc recalculates; unticking leaves the current price so it can be
				// edited by hand.
				if (Convert.ToBoolean(e.Value))
				{
					Calcular_Preco_Venda();
				}
			}
			else if (e.Column.FieldName == "Mark_Up")
			{
				// A markup edit reprices only rows whose Sinc is ticked.
				// Verificar_Alreraismo_MarkUp is not called on this path, so each row's Sinc flag
				// stays as it was.
				Calcular_Preco_Venda();
			}
			else if (e.Column.FieldName == "Preco")
			{
				if (myPRODUCT_UPDATE_GAIN)
				{
					// Convert.ToDecimal turns a null cell value into 0.
					decimal dPreco = Convert.ToDecimal(e.Value);
					decimal dPre_Preco = caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Valor;
					decimal dMark_Up = 0;
					
					// A zero or negative pre-price would divide by zero or give a meaningless
					// markup, so the markup falls to 0 instead.
					if (dPre_Preco > 0)
					{
						// Markup is worked back from the typed price. Example: price 15 over
						// pre-price 12 gives (15/12 - 1) * 100 = 25.00. The rounding to 2 places
						// can make the check below find a price that differs from the recalculated
						// one.
						dMark_Up = ((dPreco / dPre_Preco) - 1) * 100;
						dMark_Up = Math.Round(dMark_Up, 2);
					}
					else
						dMark_Up = 0;
					
					gridView_Preco.SetRowCellValue(e.RowHandle, "Mark_Up", dMark_Up);
					// Setting Mark_Up and Sinc raises CellValueChanged again for those columns,
					// which recalculates the synced prices from the new markup before
					// Verificar_Alreraismo_MarkUp runs.
					gridView_Preco.SetRowCellValue(e.RowHandle, "Sinc", true);
				}
				
				// Runs whether or not PRODUCT_UPDATE_GAIN is on. With it off, a typed price that
				// misses the markup turns Sinc off. Example: pre-price 10, markup 35 and a typed
				// 14 against the computed 13.5 clears Sinc for that row.
				Verificar_Alreraismo_MarkUp();
			}
		}

		/// <summary>
		/// Fires on every loss of focus, even when the value did not change, so prices of synced
		/// rows are recomputed each time.
		/// </summary>
		private void CaltarixTextEditNumero_Custo_Reposicao_LostFocus(object sender, EventArgs e)
		{
			// Order matters: the pre-price must take the new cost first, because both later steps
			// read it rather than the cost field.
			Calcular_Pre_Preco_Venda();
			Calcular_Preco_Venda();
			Verificar_Alreraismo_MarkUp();
		}
		#endregion
		#region Métodos
		/// <summary>
		/// Called once from the constructor. Each call appends rows to myListas_Preco without
		/// clearing it, so a second call would duplicate the lists.
		/// </summary>
		private void Inicializar_Componentes()
		{
			Ajustar_Campos_Somente_Leitura();
			
			ExtGridView.GridView_Atributos objAtr;
			
			//Formação de Custo
			objAtr = new ExtGridView.GridView_Atributos();
			objAtr.Editavel = DefaultBoolean.True;
			objAtr.Quebrar_Linha_Header = DefaultBoolean.False;
			objAtr.Quebrar_Linha_Row = false;
			objAtr.Exibir_Auto_Filtro = DefaultBoolean.True;
			objAtr.Exibir_Indicador_Registro = DefaultBoolean.True;
			objAtr.Exibir_Linhas_Horizontais = DefaultBoolean.False;
			objAtr.Exibir_Linhas_Verticais = DefaultBoolean.True;
			objAtr.Exibir_Linhas_Zebradas = DefaultBoolean.False;
			objAtr.Exibir_Rodape = DefaultBoolean.True;
			objAtr.Exibir_Painel_Agrupamento = DefaultBoolean.True;
			objAtr.Exibir_Checkbox_Selecao = false;
			objAtr.Exibir_Foco_Na_Selecao = true;
			objAtr.Exibir_Painel_Busca = false;
			
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Formacao_Custo, objAtr);
			
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Formacao_Preco, objAtr);
			
			//Preço
			objAtr = new ExtGridView.GridView_Atributos();
			objAtr.Editavel = DefaultBoolean.False;
			objAtr.Quebrar_Linha_Header = DefaultBoolean.False;
			objAtr.Quebrar_Linha_Row = false;
			objAtr.Exibir_Auto_Filtro = DefaultBoolean.True;
			objAtr.Exibir_Indicador_Registro = DefaultBoolean.True;
			objAtr.Exibir_Linhas_Horizontais = DefaultBoolean.False;
			objAtr.Exibir_Linhas_Verticais = DefaultBoolean.True;
			objAtr.Exibir_Linhas_Zebradas = DefaultBoolean.False;
			objAtr.Exibir_Rodape = DefaultBoolean.True;
			objAtr.Exibir_Painel_Agrupamento = DefaultBoolean.True;
			objAtr.Exibir_Checkbox_Selecao = false;
			objAtr.Exibir_Foco_Na_Selecao = true;
			objAtr.Exibir_Painel_Busca = false;
			
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Preco, objAtr);
			
			// The view is set non-editable above, and only these three columns are reopened for
			// editing.
			ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Preco, "Sinc", "Mark_Up", "Preco");
			
			//Criar dinamicamente as listas de preço
			CALTARIX.ConexaoSqlClient conBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			
			// Lists are numbered 1 to 10; only those whose LISTA_PRECO_nn_INATIVO setting is not
			// "1" are added, so list positions and IDs can differ when some are inactive.
			for (int i = 1; i <= 10; i++)
			{
				// The list number is zero-padded here: with i = 3 the key is
				// LISTA_PRECO_03_INATIVO. Any value other than exactly "1" keeps the list.
				if (clsParametro.Pegar(conBD, "LISTA_PRECO_" + i.ToString("00") + "_INATIVO", "").Valor != "1")
				{
					clsLista_Preco listaPreco = new clsLista_Preco();
					
					// The ID "#n" keeps the original list number, and Carregar relies on it to
					// match each row to Preco_nn and Mark_Up_Lista_nn.
					listaPreco.ID = "#" + i;
					// The name key uses the unpadded number, so list 3 reads PRICE_3_NAME, unlike
					// the padded key used for the inactive check.
					listaPreco.Nome = clsParametro.Pegar(conBD, "PRICE_" + i.ToString() + "_NAME", "").Valor;
					// These starting values last only until Carregar replaces Preco and Mark_Up
					// from the product and Verificar_Alreraismo_MarkUp sets Sinc.
					listaPreco.Sinc = true;
					listaPreco.Mark_Up = 0;
					listaPreco.Preco = 0;

					myListas_Preco.Add(listaPreco);
				}
			}

			//Ignorar Preço de Venda ao digitar o #Markup
			myPROD_IGNORAR_PV_SYNC      = clsParametro.Pegar(conBD, "PROD_IGNORAR_PV_SYNC", "").Valor == "1";
			myPRODUCT_UPDATE_GAIN       = clsParametro.Pegar(conBD, "PRODUCT_UPDATE_GAIN", "").Valor == "1";

			
			conBD.Fechar();
			
			// A plain List raises no change notifications. This is why every method that alters
			// rows after this point calls RefreshDataSource.
			gridControl_Preco.DataSource = myListas_Preco;
			
			//Preço de Venda configurado dinamicamente
			gridColumn_Preco_Venda.DisplayFormat.FormatString = string.Format("{{0:C{0}}}", myDecimais_Preco_Venda);
		}

		/// <summary>
		/// Runs at start and after every state change of the record, so these calculated fields
		/// stay read-only even if that change made other fields editable.
		/// </summary>
		private void Ajustar_Campos_Somente_Leitura()
		{
			caltarixTextEditNumero_Formacao_Custo_CR_Calculado.ReadOnly = true;
			caltarixTextEditNumero_Formacao_Preco_Pre_Preco.ReadOnly = true;
		}

		/// <summary>
		/// Clears every text editor in the control, including the read-only pre-price and
		/// calculated cost, then zeroes each price row while keeping the rows themselves.
		/// </summary>
		public void Limpar()
		{
			ExtControl.CALTARIX_Limpar_Controles_TextEdit(this);
			Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);
			ExtControl.CALTARIX_Limpar_Controles_SearchLookUpEdit(this);
			
			// Sinc goes to false on clear, unlike the true set when lists are built.
			for (int i = 0; i < myListas_Preco.Count; i++)
			{
				myListas_Preco[i].Sinc = false;
				myListas_Preco[i].Mark_Up = 0;
				myListas_Preco[i].Preco = 0;
			}
			
			gridControl_Preco.RefreshDataSource();
			
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		/// <summary>
		/// Requires Produto to have been set; which cost tab is shown afterwards also decides what
		/// Salvar writes.
		/// </summary>
		public void Carregar()
		{
			// A null Moeda_Origem marks cost in local currency; otherwise the foreign-currency tab
			// is shown and the table price shows 0.
			if (myProduto.Moeda_Origem == null)
			{
				tabbedControlGroup_Formacao_Manual_Custo.SelectedTabPage = layoutControlGroup_Local;
				
				caltarixTextEditNumero_Preco_Tabela.Valor = myProduto.Preco_Tabela;
				evranoTextEditNumero_Preco_Moeda_Estrangeira.Valor = 0;
				evranoTextEditNumero_Nacionalizacao.Valor = 0;
			}
			else
			{
				tabbedControlGroup_Formacao_Manual_Custo.SelectedTabPage = layoutControlGroup_EX;
				
				caltarixTextEditNumero_Preco_Tabela.Valor = 0;
				evranoTextEditNumero_Preco_Moeda_Estrangeira.Valor = myProduto.Custo_Moeda_Estrangeira;
				evranoTextEditNumero_Nacionalizacao.Valor = myProduto.Percentual_Nacionalizacao;
			}
			
			
			// Setting Valor in code does not move focus, so the LostFocus recalculation does not
			// run. Carregar therefore refreshes the pre-price itself below.
			caltarixTextEditNumero_Custo_Reposicao.Valor = myProduto.Custo_Reposicao;
			
			// Rows are matched by ID rather than position because inactive lists are skipped. If
			// list 2 is inactive, index 1 holds #3 and reads Preco_03 and Mark_Up_Lista_03.
			for (int i = 0; i < myListas_Preco.Count; i++)
			{
				decimal dPreco = 0; 
				decimal dMark_Up = 0;
				
				if (myListas_Preco[i].ID == "#1")
				{
					dPreco = myProduto.Preco_01;
					dMark_Up = myProduto.Mark_Up_Lista_01;
				}
				else if (myListas_Preco[i].ID == "#2")
				{
					dPreco = myProduto.Preco_02;
					dMark_Up = myProduto.Mark_Up_Lista_02;
				}
				else if (myListas_Preco[i].ID == "#3")
				{
					dPreco = myProduto.Preco_03;
					dMark_Up = myProduto.Mark_Up_Lista_03;
				}
				else if (myListas_Preco[i].ID == "#4")
				{
					dPreco = myProduto.Preco_04;
					dMark_Up = myProduto.Mark_Up_Lista_04;
				}
				else if (myListas_Preco[i].ID == "#5")
				{
					dPreco = myProduto.Preco_05;
					dMark_Up = myProduto.Mark_Up_Lista_05;
				}
				else if (myListas_Preco[i].ID == "#6")
				{
					dPreco = myProduto.Preco_06;
					dMark_Up = myProduto.Mark_Up_Lista_06;
				}
				else if (myListas_Preco[i].ID == "#7")
				{
					dPreco = myProduto.Preco_07;
					dMark_Up = myProduto.Mark_Up_Lista_07;
				}
				else if (myListas_Preco[i].ID == "#8")
				{
					dPreco = myProduto.Preco_08;
					dMark_Up = myProduto.Mark_Up_Lista_08;
				}
				else if (myListas_Preco[i].ID == "#9")
				{
					dPreco = myProduto.Preco_09;
					dMark_Up = myProduto.Mark_Up_Lista_09;
				}
				else if (myListas_Preco[i].ID == "#10")
				{
					dPreco = myProduto.Preco_10;
					dMark_Up = myProduto.Mark_Up_Lista_10;
				}
				
				myListas_Preco[i].Preco = dPreco;
				myListas_Preco[i].Mark_Up = dMark_Up;
			}
			
			// The pre-price must be set before checking sync, since the check compares against it;
			// prices are not recalculated on load, so stored prices stay and only Sinc reflects
			// whether they match.
			Calcular_Pre_Preco_Venda();
			Verificar_Alreraismo_MarkUp();
		}

		/// <summary>
		/// The pre-price is currently the replacement cost unchanged.
		/// </summary>
		private void Calcular_Pre_Preco_Venda()
		{
			decimal dCusto_Reposicao_BRL = 0;
			
			dCusto_Reposicao_BRL = caltarixTextEditNumero_Custo_Reposicao.Valor;
			
			caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Valor = dCusto_Reposicao_BRL;
		}
		
		/// <summary>
		/// Reads the pre-price editor, not the cost editor. A new cost reaches the prices only
		/// after Calcular_Pre_Preco_Venda has copied it there.
		/// </summary>
		private void Calcular_Preco_Venda()
		{
			// When PROD_IGNORAR_PV_SYNC is "1" no price is ever recalculated here, so markup edits
			// and cost changes leave every stored price as it is.
			if (myPROD_IGNORAR_PV_SYNC == false)
			{
				for (int i = 0; i < myListas_Preco.Count; i++)
				{
					if (myListas_Preco[i].Sinc)
					{
						// Sale price = pre-price * (1 + markup/100), rounded to the sale-price
						// decimals. Example: pre-price 10.0000 with markup 35 gives 13.5000. Rows
						// with Sinc off keep their typed price.
						myListas_Preco[i].Preco = Aplicar_Regra_Arredondamento_Preco(caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Valor * (1 + (myListas_Preco[i].Mark_Up / 100)));
					}
				}
				
				// Needed because the bound List does not tell the grid that Preco changed. Without
				// it the grid keeps showing the old prices.
				gridControl_Preco.RefreshDataSource();
			}
		}
		
		/// <summary>
		/// Rounds to myDecimais_Preco_Venda places with Math.Round's default, which rounds halves
		/// to even.
		/// </summary>
		private decimal Aplicar_Regra_Arredondamento_Preco(decimal dValor)
		{
			return Math.Round(dValor, myDecimais_Preco_Venda);
		}
		
		/// <summary>
		/// Rewrites Sinc on every row, so any Sinc ticks or unticks the user made before this call
		/// are replaced by the computed result.
		/// </summary>
		private void Verificar_Alreraismo_MarkUp()
		{
			//Verificar o Alreraismo entre o MkUp e o Preço de Venda calculado sobre o Pré-Preço de Venda
			decimal dPre_Preco = caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Valor;
			
			for (int i = 0; i < myListas_Preco.Count; i++)
			{
				// The same formula and rounding as Calcular_Preco_Venda must be used here; if
				// either changes alone, rows just recalculated would compare unequal and show Sinc
				// off.
				decimal dPrecoCalc = dPre_Preco * (1 + (myListas_Preco[i].Mark_Up / 100));
				
				dPrecoCalc = Aplicar_Regra_Arredondamento_Preco(dPrecoCalc);

				// Sinc is derived, not stored: a row counts as synchronised only when its price
				// equals exactly the rounded price its markup implies.
				if (dPrecoCalc != myListas_Preco[i].Preco)
					myListas_Preco[i].Sinc = false;
				else
					myListas_Preco[i].Sinc = true;
			}
			
			gridControl_Preco.RefreshDataSource();
		}
		
		/// <summary>
		/// Markups of lists that are inactive have no row, so Exists fails for them and the product
		/// keeps whatever Mark_Up_Lista value it already had.
		/// </summary>
		public void Salvar()
		{
			// Only the selected tab's values are kept; the other tab's fields are saved as 0,
			// matching how Carregar picks the tab by Moeda_Origem.
			if (tabbedControlGroup_Formacao_Manual_Custo.SelectedTabPage == layoutControlGroup_Local)
			{
				myProduto.Preco_Tabela = caltarixTextEditNumero_Preco_Tabela.Valor;
				myProduto.Custo_Moeda_Estrangeira = 0;
				myProduto.Percentual_Nacionalizacao = 0;
			}
			else
			{
				myProduto.Preco_Tabela = 0;
				myProduto.Custo_Moeda_Estrangeira = evranoTextEditNumero_Preco_Moeda_Estrangeira.Valor;
				myProduto.Percentual_Nacionalizacao = evranoTextEditNumero_Nacionalizacao.Valor;
			}
			
			// Markups are written by ID, matching how Carregar reads them. Prices
			// are not written back here.
			if (myListas_Preco.Exists(x => x.ID == "#1"))
				myProduto.Mark_Up_Lista_01 = myListas_Preco.Find(x => x.ID == "#1").Mark_Up;
			
			if (myListas_Preco.Exists(x => x.ID == "#2"))
				myProduto.Mark_Up_Lista_02 = myListas_Preco.Find(x => x.ID == "#2").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#3"))
				myProduto.Mark_Up_Lista_03 = myListas_Preco.Find(x => x.ID == "#3").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#4"))
				myProduto.Mark_Up_Lista_04 = myListas_Preco.Find(x => x.ID == "#4").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#5"))
				myProduto.Mark_Up_Lista_05 = myListas_Preco.Find(x => x.ID == "#5").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#6"))
				myProduto.Mark_Up_Lista_06 = myListas_Preco.Find(x => x.ID == "#6").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#7"))
				myProduto.Mark_Up_Lista_07 = myListas_Preco.Find(x => x.ID == "#7").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#8"))
				myProduto.Mark_Up_Lista_08 = myListas_Preco.Find(x => x.ID == "#8").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#9"))
				myProduto.Mark_Up_Lista_09 = myListas_Preco.Find(x => x.ID == "#9").Mark_Up;
			if (myListas_Preco.Exists(x => x.ID == "#10"))
				myProduto.Mark_Up_Lista_10 = myListas_Preco.Find(x => x.ID == "#10").Mark_Up;
		}
		#endregion
		
		/// <summary>
		/// Validation runs first so the restrictions list receives current results.
		/// </summary>
		public void Validar(clsRestricoes objRestricoes)
		{
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
			
			objRestricoes.Adicionar(caltarixValidacao);
		}
		
		#region Designer
		/// <summary>
		/// components is created in InitializeComponent and passed to caltarixValidacao's
		/// constructor; it is disposed only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout: cost formation with local and foreign-currency tabs on the left,
		/// replacement cost and price formation in the middle, and the price-list grid on the
		/// right. The ID column is added to the grid but never made visible. The Sinc column uses
		/// repositoryItemCheckEdit_Sinc, which is what lets the constructor's CheckedChanged
		/// handler post the checkbox edit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new LayoutControl();
			this.searchLookUpEdit1 = new SearchLookUpEdit();
			this.searchLookUpEdit1View = new GridView();
			this.evranoTextEditNumero_Nacionalizacao = new CALTARIXTextEditNumero();
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira = new CALTARIXTextEditNumero();
			this.evranoTextEditNumero_Valor_Cotacao = new CALTARIXTextEditNumero();
			this.comboBoxEdit_Moeda = new ComboBoxEdit();
			this.simpleButton1 = new SimpleButton();
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco = new CALTARIXTextEditNumero();
			this.gridControl_Formacao_Preco = new GridControl();
			this.gridView_Formacao_Preco = new GridView();
			this.gridControl_Formacao_Custo = new GridControl();
			this.gridView_Formacao_Custo = new GridView();
			this.comboBoxEdit_Formula_Custo = new ComboBoxEdit();
			this.gridControl_Preco = new GridControl();
			this.gridView_Preco = new GridView();
			this.gridColumn1 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.repositoryItemCheckEdit_Sinc = new RepositoryItemCheckEdit();
			this.gridColumn3 = new GridColumn();
			this.gridColumn_Preco_Venda = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.comboBoxEdit_Formula_Preco = new ComboBoxEdit();
			this.caltarixTextEditNumero_Custo_Reposicao = new CALTARIXTextEditNumero();
			this.checkEdit_ = new CheckEdit();
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado = new CALTARIXTextEditNumero();
			this.caltarixTextEditNumero_Preco_Tabela = new CALTARIXTextEditNumero();
			this.Root = new LayoutControlGroup();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.tabbedControlGroup_Formacao_Manual_Custo = new TabbedControlGroup();
			this.layoutControlGroup_Local = new LayoutControlGroup();
			this.layoutControlItem1 = new LayoutControlItem();
			this.layoutControlItem7 = new LayoutControlItem();
			this.layoutControlItem8 = new LayoutControlItem();
			this.simpleSeparator1 = new SimpleSeparator();
			this.layoutControlGroup_EX = new LayoutControlGroup();
			this.layoutControlItem12 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.layoutControlItem14 = new LayoutControlItem();
			this.layoutControlItem15 = new LayoutControlItem();
			this.layoutControlItem16 = new LayoutControlItem();
			this.layoutControlItem17 = new LayoutControlItem();
			this.layoutControlItem2 = new LayoutControlItem();
			this.layoutControlItem3 = new LayoutControlItem();
			this.layoutControlGroup3 = new LayoutControlGroup();
			this.layoutControlItem4 = new LayoutControlItem();
			this.layoutControlItem11 = new LayoutControlItem();
			this.layoutControlGroup4 = new LayoutControlGroup();
			this.layoutControlItem5 = new LayoutControlItem();
			this.layoutControlItem9 = new LayoutControlItem();
			this.layoutControlItem10 = new LayoutControlItem();
			this.simpleSeparator2 = new SimpleSeparator();
			this.layoutControlGroup5 = new LayoutControlGroup();
			this.layoutControlItem6 = new LayoutControlItem();
			this.caltarixValidacao = new CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Formacao_Preco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Formacao_Preco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Formacao_Custo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Formacao_Custo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formula_Custo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Preco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Preco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sinc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formula_Preco.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Formacao_Manual_Custo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Local)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_EX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.searchLookUpEdit1);
			this.layoutControl1.Controls.Add(this.evranoTextEditNumero_Nacionalizacao);
			this.layoutControl1.Controls.Add(this.evranoTextEditNumero_Preco_Moeda_Estrangeira);
			this.layoutControl1.Controls.Add(this.evranoTextEditNumero_Valor_Cotacao);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_Moeda);
			this.layoutControl1.Controls.Add(this.simpleButton1);
			this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco);
			this.layoutControl1.Controls.Add(this.gridControl_Formacao_Preco);
			this.layoutControl1.Controls.Add(this.gridControl_Formacao_Custo);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_Formula_Custo);
			this.layoutControl1.Controls.Add(this.gridControl_Preco);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_Formula_Preco);
			this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Custo_Reposicao);
			this.layoutControl1.Controls.Add(this.checkEdit_);
			this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado);
			this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Preco_Tabela);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(543, 465, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new Size(1047, 479);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// searchLookUpEdit1
			// 
			this.searchLookUpEdit1.Location = new Point(172, 66);
			this.searchLookUpEdit1.Name = "searchLookUpEdit1";
			this.searchLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
			this.searchLookUpEdit1.Size = new Size(106, 20);
			this.searchLookUpEdit1.StyleController = this.layoutControl1;
			this.searchLookUpEdit1.TabIndex = 20;
			// 
			// searchLookUpEdit1View
			// 
			this.searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
			this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// evranoTextEditNumero_Nacionalizacao
			// 
			this.evranoTextEditNumero_Nacionalizacao.Location = new Point(172, 142);
			this.evranoTextEditNumero_Nacionalizacao.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Nacionalizacao.Mascara = "";
			this.evranoTextEditNumero_Nacionalizacao.Name = "evranoTextEditNumero_Nacionalizacao";
			this.evranoTextEditNumero_Nacionalizacao.Size = new Size(106, 22);
			this.evranoTextEditNumero_Nacionalizacao.TabIndex = 19;
			this.evranoTextEditNumero_Nacionalizacao.Valor = 0;
			// 
			// evranoTextEditNumero_Preco_Moeda_Estrangeira
			// 
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Location = new Point(172, 116);
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Mascara = "";
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Name = "evranoTextEditNumero_Preco_Moeda_Estrangeira";
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Size = new Size(106, 22);
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.TabIndex = 18;
			this.evranoTextEditNumero_Preco_Moeda_Estrangeira.Valor = 0;
			// 
			// evranoTextEditNumero_Valor_Cotacao
			// 
			this.evranoTextEditNumero_Valor_Cotacao.Location = new Point(172, 90);
			this.evranoTextEditNumero_Valor_Cotacao.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Valor_Cotacao.Mascara = "";
			this.evranoTextEditNumero_Valor_Cotacao.Name = "evranoTextEditNumero_Valor_Cotacao";
			this.evranoTextEditNumero_Valor_Cotacao.Size = new Size(106, 22);
			this.evranoTextEditNumero_Valor_Cotacao.TabIndex = 17;
			this.evranoTextEditNumero_Valor_Cotacao.Valor = 0;
			// 
			// comboBoxEdit_Moeda
			// 
			this.comboBoxEdit_Moeda.Location = new Point(172, 42);
			this.comboBoxEdit_Moeda.Name = "comboBoxEdit_Moeda";
			this.comboBoxEdit_Moeda.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.comboBoxEdit_Moeda.Size = new Size(106, 20);
			this.comboBoxEdit_Moeda.StyleController = this.layoutControl1;
			this.comboBoxEdit_Moeda.TabIndex = 15;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new Point(304, 30);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new Size(77, 22);
			this.simpleButton1.StyleController = this.layoutControl1;
			this.simpleButton1.TabIndex = 14;
			this.simpleButton1.Text = "Histórico";
			// 
			// caltarixTextEditNumero_Formacao_Preco_Pre_Preco
			// 
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Location = new Point(455, 448);
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Mascara = "#,###,###,##0.0000";
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Name = "caltarixTextEditNumero_Formacao_Preco_Pre_Preco";
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Size = new Size(120, 22);
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.TabIndex = 13;
			this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco.Valor = 0;
			// 
			// gridControl_Formacao_Preco
			// 
			this.gridControl_Formacao_Preco.Location = new Point(304, 130);
			this.gridControl_Formacao_Preco.MainView = this.gridView_Formacao_Preco;
			this.gridControl_Formacao_Preco.Name = "gridControl_Formacao_Preco";
			this.gridControl_Formacao_Preco.Size = new Size(271, 314);
			this.gridControl_Formacao_Preco.TabIndex = 12;
			this.gridControl_Formacao_Preco.ViewCollection.AddRange(new BaseView[] {
			this.gridView_Formacao_Preco});
			// 
			// gridView_Formacao_Preco
			// 
			this.gridView_Formacao_Preco.GridControl = this.gridControl_Formacao_Preco;
			this.gridView_Formacao_Preco.Name = "gridView_Formacao_Preco";
			// 
			// gridControl_Formacao_Custo
			// 
			this.gridControl_Formacao_Custo.Location = new Point(21, 118);
			this.gridControl_Formacao_Custo.MainView = this.gridView_Formacao_Custo;
			this.gridControl_Formacao_Custo.Name = "gridControl_Formacao_Custo";
			this.gridControl_Formacao_Custo.Size = new Size(257, 266);
			this.gridControl_Formacao_Custo.TabIndex = 11;
			this.gridControl_Formacao_Custo.ViewCollection.AddRange(new BaseView[] {
			this.gridView_Formacao_Custo});
			// 
			// gridView_Formacao_Custo
			// 
			this.gridView_Formacao_Custo.GridControl = this.gridControl_Formacao_Custo;
			this.gridView_Formacao_Custo.Name = "gridView_Formacao_Custo";
			// 
			// comboBoxEdit_Formula_Custo
			// 
			this.comboBoxEdit_Formula_Custo.Location = new Point(21, 93);
			this.comboBoxEdit_Formula_Custo.Name = "comboBoxEdit_Formula_Custo";
			this.comboBoxEdit_Formula_Custo.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.comboBoxEdit_Formula_Custo.Size = new Size(257, 20);
			this.comboBoxEdit_Formula_Custo.StyleController = this.layoutControl1;
			this.comboBoxEdit_Formula_Custo.TabIndex = 10;
			// 
			// gridControl_Preco
			// 
			this.gridControl_Preco.Location = new Point(589, 30);
			this.gridControl_Preco.MainView = this.gridView_Preco;
			this.gridControl_Preco.Name = "gridControl_Preco";
			this.gridControl_Preco.RepositoryItems.AddRange(new RepositoryItem[] {
			this.repositoryItemCheckEdit_Sinc});
			this.gridControl_Preco.Size = new Size(449, 440);
			this.gridControl_Preco.TabIndex = 9;
			this.gridControl_Preco.ViewCollection.AddRange(new BaseView[] {
			this.gridView_Preco});
			// 
			// gridView_Preco
			// 
			this.gridView_Preco.Columns.AddRange(new GridColumn[] {
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn3,
			this.gridColumn_Preco_Venda,
			this.gridColumn5});
			this.gridView_Preco.GridControl = this.gridControl_Preco;
			this.gridView_Preco.Name = "gridView_Preco";
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Lista de Preço";
			this.gridColumn1.FieldName = "Nome";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 156;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridColumn2.Caption = "Sinc";
			this.gridColumn2.ColumnEdit = this.repositoryItemCheckEdit_Sinc;
			this.gridColumn2.FieldName = "Sinc";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 45;
			// 
			// repositoryItemCheckEdit_Sinc
			// 
			this.repositoryItemCheckEdit_Sinc.AutoHeight = false;
			this.repositoryItemCheckEdit_Sinc.Name = "repositoryItemCheckEdit_Sinc";
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.gridColumn3.Caption = "%Mark-Up";
			this.gridColumn3.DisplayFormat.FormatString = "{0:N2}%";
			this.gridColumn3.DisplayFormat.FormatType = FormatType.Numeric;
			this.gridColumn3.FieldName = "Mark_Up";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 70;
			// 
			// gridColumn_Preco_Venda
			// 
			this.gridColumn_Preco_Venda.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Preco_Venda.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.gridColumn_Preco_Venda.Caption = "Preço de Venda";
			this.gridColumn_Preco_Venda.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn_Preco_Venda.DisplayFormat.FormatType = FormatType.Numeric;
			this.gridColumn_Preco_Venda.FieldName = "Preco";
			this.gridColumn_Preco_Venda.Name = "gridColumn_Preco_Venda";
			this.gridColumn_Preco_Venda.OptionsColumn.FixedWidth = true;
			this.gridColumn_Preco_Venda.Visible = true;
			this.gridColumn_Preco_Venda.VisibleIndex = 3;
			this.gridColumn_Preco_Venda.Width = 95;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "ID";
			this.gridColumn5.FieldName = "ID";
			this.gridColumn5.Name = "gridColumn5";
			// 
			// comboBoxEdit_Formula_Preco
			// 
			this.comboBoxEdit_Formula_Preco.Location = new Point(304, 105);
			this.comboBoxEdit_Formula_Preco.Name = "comboBoxEdit_Formula_Preco";
			this.comboBoxEdit_Formula_Preco.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.comboBoxEdit_Formula_Preco.Size = new Size(271, 20);
			this.comboBoxEdit_Formula_Preco.StyleController = this.layoutControl1;
			this.comboBoxEdit_Formula_Preco.TabIndex = 8;
			// 
			// caltarixTextEditNumero_Custo_Reposicao
			// 
			this.caltarixTextEditNumero_Custo_Reposicao.Location = new Point(385, 30);
			this.caltarixTextEditNumero_Custo_Reposicao.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixTextEditNumero_Custo_Reposicao.Mascara = "#,###,###,##0.0000";
			this.caltarixTextEditNumero_Custo_Reposicao.Name = "caltarixTextEditNumero_Custo_Reposicao";
			this.caltarixTextEditNumero_Custo_Reposicao.Size = new Size(190, 22);
			this.caltarixTextEditNumero_Custo_Reposicao.TabIndex = 7;
			this.caltarixTextEditNumero_Custo_Reposicao.Valor = 0;
			// 
			// checkEdit_
			// 
			this.checkEdit_.Location = new Point(9, 450);
			this.checkEdit_.Name = "checkEdit_";
			this.checkEdit_.Properties.Caption = "Atualizar para o Custo de Reposição Atual";
			this.checkEdit_.Size = new Size(281, 20);
			this.checkEdit_.StyleController = this.layoutControl1;
			this.checkEdit_.TabIndex = 6;
			// 
			// caltarixTextEditNumero_Formacao_Custo_CR_Calculado
			// 
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Location = new Point(160, 423);
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Mascara = "#,###,###,##0.0000";
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Name = "caltarixTextEditNumero_Formacao_Custo_CR_Calculado";
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Size = new Size(130, 23);
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.TabIndex = 5;
			this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado.Valor = 0;
			// 
			// caltarixTextEditNumero_Preco_Tabela
			// 
			this.caltarixTextEditNumero_Preco_Tabela.Location = new Point(146, 42);
			this.caltarixTextEditNumero_Preco_Tabela.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixTextEditNumero_Preco_Tabela.Mascara = "#,###,##0.0000";
			this.caltarixTextEditNumero_Preco_Tabela.Name = "caltarixTextEditNumero_Preco_Tabela";
			this.caltarixTextEditNumero_Preco_Tabela.Size = new Size(132, 22);
			this.caltarixTextEditNumero_Preco_Tabela.TabIndex = 4;
			this.caltarixTextEditNumero_Preco_Tabela.Valor = 0;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlGroup1,
			this.layoutControlGroup3,
			this.layoutControlGroup4,
			this.layoutControlGroup5});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new Size(1047, 479);
			this.Root.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
			this.tabbedControlGroup_Formacao_Manual_Custo,
			this.layoutControlItem2,
			this.layoutControlItem3});
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup1.Size = new Size(295, 475);
			this.layoutControlGroup1.Text = "Formação Manual de Custo";
			// 
			// tabbedControlGroup_Formacao_Manual_Custo
			// 
			this.tabbedControlGroup_Formacao_Manual_Custo.Location = new Point(0, 0);
			this.tabbedControlGroup_Formacao_Manual_Custo.Name = "tabbedControlGroup_Formacao_Manual_Custo";
			this.tabbedControlGroup_Formacao_Manual_Custo.SelectedTabPage = this.layoutControlGroup_Local;
			this.tabbedControlGroup_Formacao_Manual_Custo.Size = new Size(285, 393);
			this.tabbedControlGroup_Formacao_Manual_Custo.TabPages.AddRange(new BaseLayoutItem[] {
			this.layoutControlGroup_Local,
			this.layoutControlGroup_EX});
			this.tabbedControlGroup_Formacao_Manual_Custo.TextLocation = Locations.Bottom;
			// 
			// layoutControlGroup_Local
			// 
			this.layoutControlGroup_Local.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem7,
			this.layoutControlItem8,
			this.simpleSeparator1});
			this.layoutControlGroup_Local.Location = new Point(0, 0);
			this.layoutControlGroup_Local.Name = "layoutControlGroup_Local";
			this.layoutControlGroup_Local.Size = new Size(261, 346);
			this.layoutControlGroup_Local.Text = "Em Moeda Local (BRL)";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.caltarixTextEditNumero_Preco_Tabela;
			this.layoutControlItem1.Location = new Point(0, 0);
			this.layoutControlItem1.MinSize = new Size(229, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(261, 26);
			this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Preço de Tabela:";
			this.layoutControlItem1.TextAlignMode = TextAlignModeItem.CustomSize;
			this.layoutControlItem1.TextSize = new Size(120, 20);
			this.layoutControlItem1.TextToControlDistance = 5;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.comboBoxEdit_Formula_Custo;
			this.layoutControlItem7.Location = new Point(0, 26);
			this.layoutControlItem7.MaxSize = new Size(261, 49);
			this.layoutControlItem7.MinSize = new Size(261, 49);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new Size(261, 49);
			this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem7.Text = "Fórmula de Composição:";
			this.layoutControlItem7.TextAlignMode = TextAlignModeItem.CustomSize;
			this.layoutControlItem7.TextLocation = Locations.Top;
			this.layoutControlItem7.TextSize = new Size(120, 20);
			this.layoutControlItem7.TextToControlDistance = 5;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.gridControl_Formacao_Custo;
			this.layoutControlItem8.Location = new Point(0, 76);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new Size(261, 270);
			this.layoutControlItem8.TextSize = new Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new Point(0, 75);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new Size(261, 1);
			// 
			// layoutControlGroup_EX
			// 
			this.layoutControlGroup_EX.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem12,
			this.emptySpaceItem1,
			this.layoutControlItem14,
			this.layoutControlItem15,
			this.layoutControlItem16,
			this.layoutControlItem17});
			this.layoutControlGroup_EX.Location = new Point(0, 0);
			this.layoutControlGroup_EX.Name = "layoutControlGroup_EX";
			this.layoutControlGroup_EX.Size = new Size(261, 346);
			this.layoutControlGroup_EX.Text = "Em Moeda Estrangeira";
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.comboBoxEdit_Moeda;
			this.layoutControlItem12.Location = new Point(0, 0);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new Size(261, 24);
			this.layoutControlItem12.Text = "Moeda:";
			this.layoutControlItem12.TextSize = new Size(148, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new Point(0, 126);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(261, 220);
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.evranoTextEditNumero_Valor_Cotacao;
			this.layoutControlItem14.Location = new Point(0, 48);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new Size(261, 26);
			this.layoutControlItem14.Text = "Valor da Cotação:";
			this.layoutControlItem14.TextSize = new Size(148, 13);
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.Control = this.evranoTextEditNumero_Preco_Moeda_Estrangeira;
			this.layoutControlItem15.Location = new Point(0, 74);
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Size = new Size(261, 26);
			this.layoutControlItem15.Text = "Preço em ###:";
			this.layoutControlItem15.TextSize = new Size(148, 13);
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.evranoTextEditNumero_Nacionalizacao;
			this.layoutControlItem16.Location = new Point(0, 100);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Size = new Size(261, 26);
			this.layoutControlItem16.Text = "%Nacionalização:";
			this.layoutControlItem16.TextSize = new Size(148, 13);
			// 
			// layoutControlItem17
			// 
			this.layoutControlItem17.Control = this.searchLookUpEdit1;
			this.layoutControlItem17.Location = new Point(0, 24);
			this.layoutControlItem17.Name = "layoutControlItem17";
			this.layoutControlItem17.Size = new Size(261, 24);
			this.layoutControlItem17.Text = "Cotação:";
			this.layoutControlItem17.TextSize = new Size(148, 13);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.caltarixTextEditNumero_Formacao_Custo_CR_Calculado;
			this.layoutControlItem2.CustomizationFormText = "Custo de Reposição Calculado:";
			this.layoutControlItem2.Location = new Point(0, 393);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(285, 27);
			this.layoutControlItem2.Text = "Custo de Reposição Calculado:";
			this.layoutControlItem2.TextSize = new Size(148, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkEdit_;
			this.layoutControlItem3.Location = new Point(0, 420);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(285, 24);
			this.layoutControlItem3.TextSize = new Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem4,
			this.layoutControlItem11});
			this.layoutControlGroup3.Location = new Point(295, 0);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup3.Size = new Size(285, 57);
			this.layoutControlGroup3.Text = "Custo de Reposição Atual";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.caltarixTextEditNumero_Custo_Reposicao;
			this.layoutControlItem4.Location = new Point(81, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new Size(194, 26);
			this.layoutControlItem4.TextSize = new Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.simpleButton1;
			this.layoutControlItem11.Location = new Point(0, 0);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new Size(81, 26);
			this.layoutControlItem11.TextSize = new Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem5,
			this.layoutControlItem9,
			this.layoutControlItem10,
			this.simpleSeparator2});
			this.layoutControlGroup4.Location = new Point(295, 57);
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup4.Size = new Size(285, 418);
			this.layoutControlGroup4.Text = "Formação de Preço de Venda";
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.comboBoxEdit_Formula_Preco;
			this.layoutControlItem5.Location = new Point(0, 0);
			this.layoutControlItem5.MaxSize = new Size(275, 0);
			this.layoutControlItem5.MinSize = new Size(275, 42);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new Size(275, 42);
			this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem5.Text = "Fórmula de Composição:";
			this.layoutControlItem5.TextAlignMode = TextAlignModeItem.AutoSize;
			this.layoutControlItem5.TextLocation = Locations.Top;
			this.layoutControlItem5.TextSize = new Size(117, 13);
			this.layoutControlItem5.TextToControlDistance = 5;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.gridControl_Formacao_Preco;
			this.layoutControlItem9.Location = new Point(0, 43);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new Size(275, 318);
			this.layoutControlItem9.TextSize = new Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.caltarixTextEditNumero_Formacao_Preco_Pre_Preco;
			this.layoutControlItem10.Location = new Point(0, 361);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new Size(275, 26);
			this.layoutControlItem10.Text = "Pré-Preço de Venda:";
			this.layoutControlItem10.TextSize = new Size(148, 13);
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.AllowHotTrack = false;
			this.simpleSeparator2.Location = new Point(0, 42);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new Size(275, 1);
			// 
			// layoutControlGroup5
			// 
			this.layoutControlGroup5.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem6});
			this.layoutControlGroup5.Location = new Point(580, 0);
			this.layoutControlGroup5.Name = "layoutControlGroup5";
			this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup5.Size = new Size(463, 475);
			this.layoutControlGroup5.Text = "Listas de Preço de Venda";
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.gridControl_Preco;
			this.layoutControlItem6.Location = new Point(0, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new Size(453, 444);
			this.layoutControlItem6.TextSize = new Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// uscCad_Produto_Custo_Preco
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "uscCad_Produto_Custo_Preco";
			this.Size = new Size(1047, 479);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Formacao_Preco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Formacao_Preco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Formacao_Custo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Formacao_Custo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formula_Custo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Preco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Preco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sinc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formula_Preco.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Formacao_Manual_Custo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Local)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_EX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
