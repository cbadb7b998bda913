/*
 * Shows the items of a pre-registered NF-e in a grid bound to a validator's item list and lets the
 * user link each item to local data: a product, purchase order items, a movement type, a unit
 * conversion factor and the checked mark. Carregar must be called first, because every handler and
 * both drawing callbacks reach items through data source indices into that list. Each ribbon
 * action opens its own connection, hands it to the objects it changes, closes it and clears the
 * references, then calls Validar and the change notifications so the grid and the issue list
 * refresh. Gerenciar_Ribbon recomputes which actions are available on every focus or selection
 * change. Habilitar_Somente_Leitura turns the control into a plain read-only list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;

using CALTARIX;
using CALTARIX.Data;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using CALTARIX.Resources_Dialogs;
using CALTARIX.Strings;

using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Compras.Receber_Pedido;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Negocios.Parametros;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
	public class uscPre_NFe_Itens : DevExpress.XtraEditors.XtraUserControl
	{
		#region Propriedades

		//-------------------------//
		private Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Itens;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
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
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		/// <summary>
		/// Set only by Habilitar_Somente_Leitura and never reset in this class, so a control that
		/// turns read-only stays read-only; RowCellStyle reads it to drop the match colours.
		/// </summary>
		private bool mySomente_Leitura = false;
		/// <summary>
		/// These are field names, not column names, of the only columns that accept input; the same
		/// list keeps those columns out of the match tint, and Habilitar_Somente_Leitura swaps it
		/// for an empty array.
		/// </summary>
		private string[] sCamposEditaveis = new string[] {"GridCol_NCM_Local", "GridCol_Peso_Liquido_Local"};
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toolbar;
		private BarButtonItem barButtonItem_Vincular;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conferido;
		/// <summary>
		/// Editor of the checked column; its items, added in Inicializar_Componentes, turn the
		/// stored value 0 or 1 into the error or the OK icon.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Conferido;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private BarButtonItem barButtonItem_Conferir_Marcados;
		private BarButtonItem barButtonItem_Conferir_Todos;
		private BarSubItem barSubItem_PC;
		private BarButtonItem barButtonItem_PC_Vincular_Item;
		private BarButtonItem barButtonItem_PC_Vincular_Pedido;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private BarSubItem barSubItem_Produto;
		private BarButtonItem barButtonItem_Limpar;
		private BarButtonItem barButtonItem_Produto_Manual;
		private BarButtonItem barButtonItem_Produto_Codigo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private BarButtonItem barButtonItem_Fator;
		private BarButtonItem barButtonItem_Movimento;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraEditors.CheckEdit checkEdit_infAdProd;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private BarButtonItem barButtonItem_PC_Importar;
		private GridColumn gridColumn25;
		private GridColumn gridColumn26;
		private GridColumn gridColumn27;
		private GridColumn gridColumn28;
		private GridColumn gridColumn29;
		private System.ComponentModel.IContainer components = null;
		//-------------------------//

		#endregion

		//-------------------------//
		public uscPre_NFe_Itens()
		{
			// InitializeComponent has to run first, because Inicializar_Componentes rewrites the
			// captions and images that the designer code creates and would hit null items
			// otherwise.
			InitializeComponent();
			Inicializar_Componentes();

			// The ribbon is recomputed on both events because, with checkbox selection, the
			// selected set can change without the focus moving, and the focus can move without the
			// selection changing.
			gridView_Itens.FocusedRowChanged += (s, e) =>
			{
				Gerenciar_Ribbon();
			};
			gridView_Itens.SelectionChanged += (s, e) =>
			{
				Gerenciar_Ribbon();
			};

			gridView_Itens.CustomDrawCell += GridView_Itens_CustomDrawCell;
			gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;

			barButtonItem_Vincular.ItemClick += BarButtonItem_Vincular_ItemClick;
			barButtonItem_Produto_Manual.ItemClick += BarButtonItem_Produto_Manual_ItemClick;
			barButtonItem_Produto_Codigo.ItemClick += BarButtonItem_Produto_Codigo_ItemClick;
			barButtonItem_Limpar.ItemClick += BarButtonItem_Limpar_ItemClick;
			barButtonItem_Conferir_Todos.ItemClick += BarButtonItem_Conferir_Todos_ItemClick;
			barButtonItem_Conferir_Marcados.ItemClick += BarButtonItem_Conferir_Marcados_ItemClick;
			barButtonItem_PC_Vincular_Item.ItemClick += BarButtonItem_PC_Vincular_Item_ItemClick;
			barButtonItem_PC_Importar.ItemClick += BarButtonItem_PC_Importar_ItemClick;
			barButtonItem_Fator.ItemClick += BarButtonItem_Fator_ItemClick;
			barButtonItem_Movimento.ItemClick += BarButtonItem_Movimento_ItemClick;

			gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
			gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
			// The preview row shows the GridCol_infAdProd value under each item; the check box
			// starts checked and Inicializar_Componentes turns the preview on, so both agree at
			// start.
			checkEdit_infAdProd.CheckedChanged += (s, e) =>
			{
				gridView_Itens.OptionsView.ShowPreview = checkEdit_infAdProd.Checked;
			};
		}

		private void BarButtonItem_Produto_Codigo_ItemClick(object sender, ItemClickEventArgs e)
		{

		}

		/// <summary>
		/// Replaces every item of the pre-invoice with lines chosen from the supplier's purchase
		/// orders; cancelling the dialog leaves the items untouched.
		/// </summary>
		private void BarButtonItem_PC_Importar_ItemClick(object sender, ItemClickEventArgs e)
		{
			Util.Trabalho.Iniciar(true);

			frmReceber_PC objFRM = new frmReceber_PC();
			objFRM.Carregar(myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor, myPre_DFe_NFe_Validador.Pre_DFe_NFe);

			// The busy indicator stops before the dialog opens so the user can work in it, and
			// restarts only after OK.
			Util.Trabalho.Descansar();

			if (objFRM.ShowDialog() == DialogResult.OK)
			{
				Util.Trabalho.Iniciar(true);

				// Each selected row supplies the purchase order item key buoi_pkey and the
				// received quantity Quantidade_Recebida; a quantity that does not convert to
				// decimal throws, and the catch then rolls back the whole import.
				DataTable objTabela = objFRM.CALTARIX_Registros_Selecionados;

				// Declared outside the try so that catch and finally can reach it; it stays null
				// if the constructor throws, hence the null checks below.
				ConexaoSqlClient objCon = null;

				try
				{
					objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
					objCon.Transacao_Begin();

					// All current items are removed inside the same transaction before the import,
					// so a failure during any import step rolls back both the removal and the
					// partial import together.
					myPre_DFe_NFe_Validador.Excluir_Itens(objCon, false);

					int iItem = 1;
					foreach (DataRow objRow in objTabela.Rows)
					{
						// Item numbers are assigned from 1 in the order of the rows returned by
						// the selection dialog, so the imported items follow that order rather
						// than their order on the purchase order.
						myPre_DFe_NFe_Validador.Importar_Item_de_Pedido_de_Compra(objRow["buoi_pkey"].ToString(), Convert.ToDecimal(objRow["Quantidade_Recebida"]), iItem, objCon, false);
						iItem++;
					}

					// Totals are recalculated from the newly imported items before the commit, so
					// the stored header totals and item lines are written in the same transaction.
					myPre_DFe_NFe_Validador.Recalcular_Totais(objCon, true);

					objCon.Transacao_Commit(false);

					// Items are reloaded only after the commit, so the in-memory list reflects
					// what was stored rather than what was attempted.
					myPre_DFe_NFe_Validador.Recarregar_Itens(objCon);

					// Automatic association and validation run on the reloaded items, so the grid
					// and the issue list describe the imported data.
					myPre_DFe_NFe_Validador.Associar_Completo();
					myPre_DFe_NFe_Validador.Validar();

					myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
					myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				}
				catch (Exception ex)
				{
					if (objCon != null)
						objCon.Fechar_e_Rollback();
					Util.Erros.Processar_Erro(ex);
				}
				finally
				{
					// The state check lets one cleanup serve both the commit path and the rollback
					// path without calling Fechar on a connection that is no longer open.
					if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
						objCon.Fechar();

					// The header's connection reference is cleared on every path, so it does not
					// keep a closed connection after this handler ends.
					myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = null;

					Util.Trabalho.Descansar();
				}
			}
		}

		private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Any edit in the grid re-runs validation so the issue list and the checked status
			// follow the new value straight away.
			myPre_DFe_NFe_Validador.Validar();
		}

		private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
		{
			// Editing is blocked on rows without a local product key, because the editable values
			// belong to the local product and there is nothing to edit until one is associated.
			if (gridView_Itens.GetFocusedRowCellValue("GridCol_Prod_Pkey").ToString().IsNullOrWhiteSpace())
				e.Cancel = true;
		}

		private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// In read-only mode no matching colours are applied, so the grid shows the neutral
			// style.
			if (mySomente_Leitura)
				return;

			// The two editable columns keep their own appearance and are not tinted by the product
			// match colour.
			if (sCamposEditaveis.Contains(e.Column.FieldName))
				return;

			GridView objGrid = sender as GridView;
			// The item is found through the data source index rather than the row handle, because
			// the handle changes with filtering from the search panel while the index always
			// points into the bound list.
			Pre_DFe_NFe_Validador_Itens objItem = myPre_DFe_NFe_Validador.Itens[objGrid.GetDataSourceRowIndex(e.RowHandle)];

			// Rows without a local product are tinted to stand out from rows already matched to
			// one.
			if (objItem.Pre_DFe_NFe_Det.Produto == null)
				e.Appearance.BackColor = Color.MistyRose;
			else
				e.Appearance.BackColor = Color.LightGreen;
		}

		private void GridView_Itens_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// Quantity, unit price and factor are emphasised together when a unit conversion is in
			// effect, so the three values that change with the factor read as a group.
			if (e.Column.FieldName == "GridCol_Fator" || e.Column.FieldName == "GridCol_qCom" || e.Column.FieldName == "GridCol_vUnCom")
			{
				GridView objGrid = sender as GridView;
				Pre_DFe_NFe_Validador_Itens objItem = myPre_DFe_NFe_Validador.Itens[objGrid.GetDataSourceRowIndex(e.RowHandle)];

				// A factor of 1 means no conversion, so only converted rows are drawn in bold; for
				// example a factor of 12 turns a line of 2 boxes into 24 units and is emphasised.
				if (objItem.GridCol_Fator != 1)
				{
					e.Appearance.FontStyleDelta = FontStyle.Bold;
				}
			}
		}

		private void BarButtonItem_Movimento_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<clsTipo_Movimento> objMovimento_Lista;

			// The search is limited to movement types of type Compra that generate an invoice
			// (Gera_Nota Sim).
			Manutencao_Tipos_Movimento_Filtro objFiltro = new Manutencao_Tipos_Movimento_Filtro();
			objFiltro.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Compra;
			objFiltro.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

			CALTARIXFormularios objFORMS = new CALTARIXFormularios();

			// Cancelling the search returns false, and nothing is changed.
			if (objFORMS.CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out objMovimento_Lista, objFiltro, false))
			{
				gridControl_Itens.CALTARIX_Trabalho_Iniciar();

				ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// The chosen movement type is applied to every selected row, or to the focused row
				// when there is no selection.
				List<int> RowHandles = gridView_Itens.CALTARIX_Pegar_RowHandles(false);

				for (int i = 0; i < RowHandles.Count; i++)
				{
					int iRow = gridView_Itens.GetDataSourceRowIndex(RowHandles[i]);

					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Conexao = objCon;
					// Only the first returned movement type is used, even if the search dialog
					// returns several.
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Tipo_Movimento(objMovimento_Lista[0]);
				}

				// The shared connection is closed once all rows are updated, and only afterwards
				// are the per-object references cleared, so no object keeps a closed connection.
				objCon.Fechar();

				// The second pass recomputes the same data source indices and clears the reference
				// on the associated movement type as well as on the detail.
				for (int i = 0; i < RowHandles.Count; i++)
				{
					int iRow = gridView_Itens.GetDataSourceRowIndex(RowHandles[i]);

					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Conexao = null;
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Tipo_Movimento.Conexao = null;
				}

				// Validation runs before the notifications, so listeners that refresh the grid and
				// the issue list read the new state.
				myPre_DFe_NFe_Validador.Validar();

				myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();

				gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Links the focused item to a product picked in the search dialog; a cancelled search
		/// changes nothing.
		/// </summary>
		private void BarButtonItem_Produto_Manual_ItemClick(object sender, ItemClickEventArgs e)
		{
			clsProduto objProduto;

			if (Util.Formularios.Exibir_Buscar_Produto(out objProduto))
			{
				gridControl_Itens.CALTARIX_Trabalho_Iniciar();

				ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// Only the focused row is updated, which matches the ribbon rule that enables this
				// action for exactly one selected key.
				int iRow = gridView_Itens.GetFocusedDataSourceRowIndex();

				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Conexao = objCon;
				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Produto(objProduto);

				objCon.Fechar();

				// The connection reference is cleared on the detail, the product and each loaded
				// tax and unit object, since each of them received it while the product was
				// associated.
				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Conexao = null;
				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.Conexao = null;

				// Each related object is null-checked because a product may lack a unit or a given
				// tax code, and only objects that exist hold a reference to clear.
				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.Unidade_Medida != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.Unidade_Medida.Conexao = null;

				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_Origem != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_Origem.Conexao = null;

				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_ICMS != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_ICMS.Conexao = null;

				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_IPI != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_IPI.Conexao = null;

				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_PIS != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_PIS.Conexao = null;

				if (myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_COFINS != null)
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Produto.CST_COFINS.Conexao = null;

				myPre_DFe_NFe_Validador.Validar();

				myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();

				gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		private void BarButtonItem_Fator_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A negative data source index means no data row is focused, so there is nothing to
			// convert.
			if (gridView_Itens.GetFocusedDataSourceRowIndex() < 0)
				return;

			Pre_DFe_NFe_Validador_Itens objItem = myPre_DFe_NFe_Validador.Itens[gridView_Itens.GetFocusedDataSourceRowIndex()];

			// Conversion needs the local unit of measure, which only exists once a local product
			// is associated.
			if (objItem.Pre_DFe_NFe_Det.Produto == null)
			{
				Util.Mensagem.Exibir_Aviso("Somente itens associados a um produto local podem sofrer conversão de unidade.", this);
				return;
			}

			// The dialog is seeded with the quantity, commercial unit and unit price from the
			// invoice and with the local unit's ID, so the factor is chosen between those two
			// units.
			frmPre_NFe_Itens_Mascara_Unidade objFRM = new frmPre_NFe_Itens_Mascara_Unidade();
			objFRM.qCom = objItem.Pre_DFe_NFe_Det_Prod.qCom;
			objFRM.uCom = objItem.Pre_DFe_NFe_Det_Prod.uCom;
			objFRM.vUnCom = objItem.Pre_DFe_NFe_Det_Prod.vUnCom;
			objFRM.UN_Local = objItem.Pre_DFe_NFe_Det.Produto.Unidade_Medida.ID;

			if (objFRM.ShowDialog() == DialogResult.OK)
			{
				gridControl_Itens.CALTARIX_Trabalho_Iniciar();

				ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// The connection goes to the item wrapper rather than the detail, because the
				// conversion is a method of the wrapper.
				objItem.Conexao = objCon;

				// The factor from the dialog is applied to the item's quantity and unit price; a
				// factor of 1 leaves them unchanged.
				objItem.Aplicar_Mascara_Unidade(objFRM.Fator_Conversao, true);

				objCon.Fechar();

				objItem.Conexao = null;

				myPre_DFe_NFe_Validador.Validar();

				myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();

				gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		private void BarButtonItem_Limpar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clearing undoes every association on every item, not only the selected ones, so
			// confirmation is asked first.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma desvinculação completa de todos os itens?") == DialogResult.No)
				return;

			gridControl_Itens.CALTARIX_Trabalho_Iniciar();

			// One connection serves every item and the header; it is closed once after all of them
			// are updated, and only then are the references cleared.
			ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

			foreach (Pre_DFe_NFe_Validador_Itens objItem in myPre_DFe_NFe_Validador.Itens)
			{
				objItem.Pre_DFe_NFe_Det.Conexao = objCon;

				// The purchase order link, product, movement type and unit factor are reset
				// together, so no item keeps a conversion or link that belonged to the removed
				// product.
				objItem.Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item(null);
				objItem.Pre_DFe_NFe_Det.Associar_Produto(null);
				objItem.Pre_DFe_NFe_Det.Associar_Tipo_Movimento(null);

				objItem.Conexao = objCon;
				objItem.Aplicar_Mascara_Unidade(1, false);
			}

			myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = objCon;
			// Date validation on the header is reset together with the item links.
			myPre_DFe_NFe_Validador.Pre_DFe_NFe.Resetar_Validacao_Datas();

			objCon.Fechar();

			foreach (Pre_DFe_NFe_Validador_Itens objItem in myPre_DFe_NFe_Validador.Itens)
			{
				objItem.Pre_DFe_NFe_Det.Conexao = null;
				objItem.Conexao = null;
			}

			myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = null;

			myPre_DFe_NFe_Validador.Validar();

			myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
			myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();

			gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Links the focused item to one or more purchase order items chosen in a dialog that is
		/// limited to this pre-invoice's supplier.
		/// </summary>
		private void BarButtonItem_PC_Vincular_Item_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Linking needs a focused row and a known supplier, because the purchase order search
			// is restricted to that supplier.
			if (gridView_Itens.FocusedRowHandle < 0 || myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor == null)
				return;

			frmPre_NFe_Vincular_Item_PC objFRM = new frmPre_NFe_Vincular_Item_PC();
			objFRM.Fornecedor = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor;
			objFRM.Pre_DFe_NFe_ID = myPre_DFe_NFe_Validador.Pre_DFe_NFe.ID;

			if (objFRM.ShowDialog() == DialogResult.OK)
			{
				gridControl_Itens.CALTARIX_Trabalho_Iniciar();

				ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// Each chosen purchase order item is loaded before it is associated, because its
				// product, order and movement type are read from it right after.
				List<clsPedido_Compra_Item_Quantidade> objPC_Itens = objFRM.Pedido_Compra_Itens;

				int iRow = gridView_Itens.GetFocusedDataSourceRowIndex();

				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Conexao = objCon;

				// A single purchase order item is linked directly; several items are linked as a
				// split, and the product is then taken from the first of them.
				if (objPC_Itens.Count == 1)
				{
					objPC_Itens[0].Pedido_Compra_Item.Conexao = objCon;
					objPC_Itens[0].Pedido_Compra_Item.Carregar();

					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item(objPC_Itens[0].Pedido_Compra_Item);
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Produto(objPC_Itens[0].Pedido_Compra_Item.Produto);
				}
				else
				{
					for (int i = 0; i < objPC_Itens.Count; i++)
					{
						objPC_Itens[i].Pedido_Compra_Item.Conexao = objCon;
						objPC_Itens[i].Pedido_Compra_Item.Carregar();
					}

					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item_Multiplo(objPC_Itens);
					myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Produto(objPC_Itens[0].Pedido_Compra_Item.Produto);
				}

				// The movement type and the order parameters are always taken from the first
				// selected item's purchase order.
				myPre_DFe_NFe_Validador.Itens[iRow].Pre_DFe_NFe_Det.Associar_Tipo_Movimento(objPC_Itens[0].Pedido_Compra_Item.Pedido_Compra.Tipo_Movimento);
				// Unlike the calls above, this one changes the pre-invoice header rather than the
				// focused item.
				myPre_DFe_NFe_Validador.Importar_Parametros_de_Pedido_de_Compra(objPC_Itens[0].Pedido_Compra_Item.Pedido_Compra);
				// Billing and collection type are notified because importing purchase order
				// parameters can change them.
				myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Cobrancas_Efetivas();
				myPre_DFe_NFe_Validador.Notificar_Alteracao_Tipo_de_Coleta();

				myPre_DFe_NFe_Validador.Validar();

				objCon.Fechar();

				gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		private void BarButtonItem_Conferir_Marcados_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Row handles follow the grid's view; each one is mapped to a data source index before
			// the validator's list is touched.
			int[] RowHandles = gridView_Itens.GetSelectedRows();

			// With no selected rows, the focused row is used, so the action also works with a
			// single click on a row.
			if (RowHandles.Length == 0)
			{
				if (gridView_Itens.FocusedRowHandle >= 0)
					RowHandles = new int[] { gridView_Itens.FocusedRowHandle };
				else
					return;
			}

			gridControl_Itens.CALTARIX_Trabalho_Iniciar();

			for (int i = 0; i < RowHandles.Length; i++)
			{
				int iRow = gridView_Itens.GetDataSourceRowIndex(RowHandles[i]);
				// Items are marked first and validated afterwards; validation can clear the mark
				// again on items that are not associated or still have critical issues.
				myPre_DFe_NFe_Validador.Itens[iRow].Conferir(true);
			}

			myPre_DFe_NFe_Validador.Validar();

			for (int i = 0; i < RowHandles.Length; i++)
			{
				int iRow = gridView_Itens.GetDataSourceRowIndex(RowHandles[i]);
				// After validation a checked value of 0 means the mark was refused, and the
				// warning is shown once however many items failed.
				if (myPre_DFe_NFe_Validador.Itens[iRow].GridCol_Conferido == 0)
				{
					// The busy state ends before the warning so that the message does not appear
					// under the wait indicator.
					gridControl_Itens.CALTARIX_Trabalho_Descansar();
					Util.Mensagem.Exibir_Aviso("Um ou mais itens não puderam ser conferidos. Verifique se estão corretamente atrelados e sem pendências de severidade crítica.");
					break;
				}
			}

			gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		private void BarButtonItem_Conferir_Todos_ItemClick(object sender, ItemClickEventArgs e)
		{
			gridControl_Itens.CALTARIX_Trabalho_Iniciar();

			// Iterates the validator's list itself, so items hidden by a search panel filter are
			// marked too, unlike Conferir_Marcados, which sees only selected rows.
			foreach (Pre_DFe_NFe_Validador_Itens objItem in myPre_DFe_NFe_Validador.Itens)
			{
				objItem.Conferir(true);
			}

			myPre_DFe_NFe_Validador.Validar();

			foreach (Pre_DFe_NFe_Validador_Itens objItem in myPre_DFe_NFe_Validador.Itens)
			{
				if (objItem.GridCol_Conferido == 0)
				{
					gridControl_Itens.CALTARIX_Trabalho_Descansar();
					Util.Mensagem.Exibir_Aviso("Um ou mais itens não puderam ser conferidos. Verifique se estão corretamente atrelados e sem pendências de severidade crítica.");
					break;
				}
			}

			gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		private void BarButtonItem_Vincular_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Automatic association replaces every manual association, so the user must confirm.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Este comando irá tentar associar o XML externo com os dados locais automaticamente e com isso substituirá qualquer associação manual que você tenha feito.\r\n\r\nVocê confirma esse processamento?") == DialogResult.No)
				return;

			this.CALTARIX_Trabalho_Iniciar();

			// Association comes before validation, so the issue list judges the new links.
			myPre_DFe_NFe_Validador.Associar_Completo();
			myPre_DFe_NFe_Validador.Validar();

			this.CALTARIX_Trabalho_Descansar();
		}
		//-------------------------//


		private void Gerenciar_Ribbon()
		{
			// An exception anywhere in this block, such as a null validator before Carregar, is
			// swallowed; items set before the failing line keep their new state and the rest keep
			// their old one.
			try
			{
				// The number of selected keys decides which actions are enabled: one key for
				// single-item actions, at least one for batch actions.
				List<string> Chaves = gridView_Itens.CALTARIX_Pegar_Chaves("GridCol_Det_ID", false);

				barButtonItem_Conferir_Marcados.Enabled = (Chaves.Count > 0);

				barButtonItem_Conferir_Todos.Enabled = true;

				// Purchase order actions need a known supplier, since the purchase orders are
				// looked up by supplier.
				barButtonItem_PC_Vincular_Item.Enabled = (Chaves.Count == 1) && (myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null);
				barButtonItem_PC_Importar.Enabled = (myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null);
				barButtonItem_PC_Vincular_Pedido.Enabled = true;
				// This action stays hidden whatever the selection.
				barButtonItem_PC_Vincular_Pedido.Visibility = BarItemVisibility.Never;

				// Example: three selected rows give three keys, so Conferir_Marcados and Movimento
				// are enabled while Produto_Manual, Fator and PC_Vincular_Item are disabled; one
				// key with a known supplier enables all five.
				barButtonItem_Produto_Manual.Enabled = (Chaves.Count == 1);
				barButtonItem_Produto_Codigo.Enabled = true;

				barButtonItem_Fator.Enabled = (Chaves.Count == 1);

				barButtonItem_Movimento.Enabled = (Chaves.Count > 0);
			}
			catch
			{

			}
		}

		private void Inicializar_Componentes()
		{
			this.Dock = DockStyle.Fill;

			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
			};

			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objAtributos);
			// With sorting off, rows keep the order of the validator's list, and only the search
			// panel filter changes which of them are shown.
			gridView_Itens.OptionsCustomization.AllowSort = false;
			gridView_Itens.OptionsView.ShowPreview = true;
			gridView_Itens.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
			gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;

			// Only the columns listed in the editable field names accept input; every other column
			// stays read-only.
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, sCamposEditaveis);

			ImageList objImagens = new ImageList();
			objImagens.Images.Add(Icones_16.Erro_1);
			objImagens.Images.Add(Icones_16.Ok);

			repositoryItemImageComboBox_Conferido.SmallImages = objImagens;
			// The stored values 0 and 1 pick the first and second image of the list, so the order
			// of the images must match these values.
			repositoryItemImageComboBox_Conferido.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não", 0, 0));
			repositoryItemImageComboBox_Conferido.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Sim", 1, 1));

			repositoryItemImageComboBox_Conferido.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

			// A # in a caption marks where the ribbon button breaks the text onto a second line.
			barButtonItem_Vincular.Caption = barButtonItem_Vincular.Caption.Replace("#", "\r\n");
			barButtonItem_Vincular.ImageOptions.Image = Icones_16.Processar;
			barButtonItem_Vincular.ImageOptions.LargeImage = Icones_32.Processar;

			barButtonItem_Limpar.Caption = barButtonItem_Limpar.Caption.Replace("#", "\r\n");
			barButtonItem_Limpar.ImageOptions.Image = Icones_16.Novo;
			barButtonItem_Limpar.ImageOptions.LargeImage = Icones_32.Novo;

			barSubItem_Produto.Caption = barSubItem_Produto.Caption.Replace("#", "\r\n");
			barSubItem_Produto.ImageOptions.Image = Icones_16.Processar_3;
			barSubItem_Produto.ImageOptions.LargeImage = Icones_32.Processar_3;

			barSubItem_PC.Caption = barSubItem_PC.Caption.Replace("#", "\r\n");
			barSubItem_PC.ImageOptions.Image = Icones_16.Processar_PC;
			barSubItem_PC.ImageOptions.LargeImage = Icones_32.Processar_PC;

			barButtonItem_Movimento.Caption = barButtonItem_Movimento.Caption.Replace("#", "\r\n");
			// The same SVG icon is rendered at 16 and at 32 pixels for the small and the large
			// ribbon image.
			barButtonItem_Movimento.ImageOptions.Image = barButtonItem_Movimento.ImageOptions.Image.CALTARIX_FromSVG(Packs._138544_Interaction_Assets_SVG._138544_list_9, 16, 16);
			barButtonItem_Movimento.ImageOptions.LargeImage = barButtonItem_Movimento.ImageOptions.Image.CALTARIX_FromSVG(Packs._138544_Interaction_Assets_SVG._138544_list_9, 32, 32);

			barButtonItem_Conferir_Todos.Caption = barButtonItem_Conferir_Todos.Caption.Replace("#", "\r\n");
			barButtonItem_Conferir_Todos.ImageOptions.Image = Icones_16.Marcar_Todos;
			barButtonItem_Conferir_Todos.ImageOptions.LargeImage = Icones_32.Marcar_Todos;

			barButtonItem_Conferir_Marcados.Caption = barButtonItem_Conferir_Marcados.Caption.Replace("#", "\r\n");
			barButtonItem_Conferir_Marcados.ImageOptions.Image = Icones_16.OK_4;
			barButtonItem_Conferir_Marcados.ImageOptions.LargeImage = Icones_32.OK_4;

			barButtonItem_Fator.Caption = barButtonItem_Fator.Caption.Replace("#", "\r\n");
			barButtonItem_Fator.ImageOptions.Image = Icones_16.Objeto;
			barButtonItem_Fator.ImageOptions.LargeImage = Icones_32.Objeto;

			// Exibe o botão de importar com base no Pedido de Compra apenas para a customização específica
			if (Util.Logon.Empresa.ID_Customizacao != "FENVETOR_ALTEDOR")
			{
				// Every customization but one hides the import button, and Gerenciar_Ribbon
				// changes only its Enabled state, so it stays hidden for the life of the control.
				barButtonItem_PC_Importar.Visibility = BarItemVisibility.Never;
			}
		}

		/// <summary>
		/// Must be called before any handler runs: every handler and both drawing callbacks index
		/// into the validator stored here, which is null until then.
		/// </summary>
		public void Carregar(Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador, bool ShowToolbar = true)
		{
			myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;
			// The grid is bound directly to the validator's item list, so handlers reach items
			// through data source indices in that same list.
			gridControl_Itens.DataSource = myPre_DFe_NFe_Validador.Itens;

			// Without the toolbar the control switches to read-only mode; otherwise the ribbon
			// state is set for the initial selection.
			if (ShowToolbar == false)
			{
				Habilitar_Somente_Leitura();
			}
			else
			{
				Gerenciar_Ribbon();
			}
		}

		public void Atualizar_Grid_Itens()
		{
			// Reassigning picks up the validator's current Itens list even if it is a different
			// list object, and RefreshDataSource redraws values that were changed in place.
			gridControl_Itens.DataSource = myPre_DFe_NFe_Validador.Itens;
			gridControl_Itens.RefreshDataSource();

			// Once a third-party invoice exists for this pre-invoice, the items can no longer be
			// changed, so the grid becomes read-only.
			if (myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros != null)
			{
				Habilitar_Somente_Leitura();
			}
		}

		/// <summary>
		/// No method in this class reverses this: the toolbar, the checked column and
		/// multi-selection are switched off, and the editable list is emptied.
		/// </summary>
		public void Habilitar_Somente_Leitura()
		{
			mySomente_Leitura = true;
			layoutControlItem_Toolbar.Visibility = LayoutVisibility.Never;
			// With single selection, Pegar_Itens_Selecionados returns at most one item.
			gridView_Itens.OptionsSelection.MultiSelect = false;
			gridColumn_Conferido.Visible = false;

			// The editable field list is emptied so the cell style handler and the editor setup
			// treat every column as read-only.
			sCamposEditaveis = new string[0];

			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens);
		}

		/// <summary>
		/// Turns multi-selection back on, for example after read-only mode, so that
		/// Pegar_Itens_Selecionados can return more than one item.
		/// </summary>
		public void Habilitar_Multi_Select()
		{
			gridView_Itens.OptionsSelection.MultiSelect = true;
		}

		/// <summary>
		/// Reads the selected rows through GetRow instead of the validator index, so it returns the
		/// bound item objects themselves.
		/// </summary>
		public List<Pre_DFe_NFe_Validador_Itens> Pegar_Itens_Selecionados()
		{
			int[] rowHandles = gridView_Itens.GetSelectedRows();
			List<Pre_DFe_NFe_Validador_Itens> valores = new List<Pre_DFe_NFe_Validador_Itens>();

			foreach (int rowHandle in rowHandles)
			{
				// Negative handles belong to group or special rows and have no item, so they are
				// skipped.
				if (rowHandle >= 0)
				{
					var item = gridView_Itens.GetRow(rowHandle) as Pre_DFe_NFe_Validador_Itens;
					if (item != null)
					{
						valores.Add(item);
					}
				}
			}

			return valores;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Columns bind by field name to the GridCol_ properties of the validator items.
		/// GridCol_Det_ID and GridCol_Prod_Pkey are never made visible, yet Gerenciar_Ribbon reads
		/// the first as the selection key and ShowingEditor reads the second. Total, freight,
		/// insurance, discount and other expenses show footer sums. The preview row reads
		/// GridCol_infAdProd.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Vincular = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Conferir_Marcados = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Conferir_Todos = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem_PC = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem_PC_Vincular_Item = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_PC_Vincular_Pedido = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_PC_Importar = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem_Produto = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem_Produto_Manual = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Produto_Codigo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Fator = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Movimento = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.checkEdit_infAdProd = new DevExpress.XtraEditors.CheckEdit();
			this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
			this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Conferido = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox_Conferido = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Toolbar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_infAdProd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Conferido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_infAdProd);
			this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(126, 354, 650, 400);
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(988, 533);
			this.layoutControl_Principal.TabIndex = 2;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// ribbonControl_Produto
			// 
			this.ribbonControl_Produto.AllowMinimizeRibbon = false;
			this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
			this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.barButtonItem_Vincular,
            this.barButtonItem_Conferir_Marcados,
            this.barButtonItem_Conferir_Todos,
            this.barSubItem_PC,
            this.barButtonItem_PC_Vincular_Item,
            this.barButtonItem_PC_Vincular_Pedido,
            this.barSubItem_Produto,
            this.barButtonItem_Limpar,
            this.barButtonItem_Produto_Manual,
            this.barButtonItem_Produto_Codigo,
            this.barButtonItem_Fator,
            this.barButtonItem_Movimento,
            this.barButtonItem_PC_Importar});
			this.ribbonControl_Produto.Location = new System.Drawing.Point(2, 2);
			this.ribbonControl_Produto.MaxItemId = 16;
			this.ribbonControl_Produto.Name = "ribbonControl_Produto";
			this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
			this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Produto.ShowQatLocationSelector = false;
			this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Produto.Size = new System.Drawing.Size(984, 57);
			this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Vincular
			// 
			this.barButtonItem_Vincular.Caption = "Vincular Automaticamente";
			this.barButtonItem_Vincular.Id = 1;
			this.barButtonItem_Vincular.Name = "barButtonItem_Vincular";
			// 
			// barButtonItem_Conferir_Marcados
			// 
			this.barButtonItem_Conferir_Marcados.Caption = "Conferir Marcados";
			this.barButtonItem_Conferir_Marcados.Id = 2;
			this.barButtonItem_Conferir_Marcados.Name = "barButtonItem_Conferir_Marcados";
			// 
			// barButtonItem_Conferir_Todos
			// 
			this.barButtonItem_Conferir_Todos.Caption = "Conferir#Todos";
			this.barButtonItem_Conferir_Todos.Id = 3;
			this.barButtonItem_Conferir_Todos.Name = "barButtonItem_Conferir_Todos";
			// 
			// barSubItem_PC
			// 
			this.barSubItem_PC.Caption = "Vincular com Pedido";
			this.barSubItem_PC.Id = 5;
			this.barSubItem_PC.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Vincular_Item),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Vincular_Pedido),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PC_Importar)});
			this.barSubItem_PC.Name = "barSubItem_PC";
			// 
			// barButtonItem_PC_Vincular_Item
			// 
			this.barButtonItem_PC_Vincular_Item.Caption = "Vincular manualmente o item selecionado com um item de Pedido de Compra";
			this.barButtonItem_PC_Vincular_Item.Id = 6;
			this.barButtonItem_PC_Vincular_Item.Name = "barButtonItem_PC_Vincular_Item";
			// 
			// barButtonItem_PC_Vincular_Pedido
			// 
			this.barButtonItem_PC_Vincular_Pedido.Caption = "Informar um Pedido de Compra e tentar vincular automaticamente todos os itens";
			this.barButtonItem_PC_Vincular_Pedido.Id = 7;
			this.barButtonItem_PC_Vincular_Pedido.Name = "barButtonItem_PC_Vincular_Pedido";
			// 
			// barButtonItem_PC_Importar
			// 
			this.barButtonItem_PC_Importar.Caption = "Importar com base no Pedido de Compra";
			this.barButtonItem_PC_Importar.Id = 15;
			this.barButtonItem_PC_Importar.Name = "barButtonItem_PC_Importar";
			// 
			// barSubItem_Produto
			// 
			this.barSubItem_Produto.Caption = "Vincular com Produto";
			this.barSubItem_Produto.Id = 9;
			this.barSubItem_Produto.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Produto_Manual),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Produto_Codigo)});
			this.barSubItem_Produto.Name = "barSubItem_Produto";
			// 
			// barButtonItem_Produto_Manual
			// 
			this.barButtonItem_Produto_Manual.Caption = "Localizar Item manualmente";
			this.barButtonItem_Produto_Manual.Id = 11;
			this.barButtonItem_Produto_Manual.Name = "barButtonItem_Produto_Manual";
			// 
			// barButtonItem_Produto_Codigo
			// 
			this.barButtonItem_Produto_Codigo.Caption = "Localizar item local utilizando o código externo";
			this.barButtonItem_Produto_Codigo.Id = 12;
			this.barButtonItem_Produto_Codigo.Name = "barButtonItem_Produto_Codigo";
			// 
			// barButtonItem_Limpar
			// 
			this.barButtonItem_Limpar.Caption = "Limpar Vínculos";
			this.barButtonItem_Limpar.Id = 10;
			this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
			// 
			// barButtonItem_Fator
			// 
			this.barButtonItem_Fator.Caption = "Converter Unidade";
			this.barButtonItem_Fator.Id = 13;
			this.barButtonItem_Fator.Name = "barButtonItem_Fator";
			// 
			// barButtonItem_Movimento
			// 
			this.barButtonItem_Movimento.Caption = "Aplicar Tipo de Movimento";
			this.barButtonItem_Movimento.Id = 14;
			this.barButtonItem_Movimento.Name = "barButtonItem_Movimento";
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup2});
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Vincular);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Limpar);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "ribbonPageGroup1";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Produto);
			this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_PC);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "ribbonPageGroup3";
			// 
			// ribbonPageGroup4
			// 
			this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Movimento);
			this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Fator);
			this.ribbonPageGroup4.Name = "ribbonPageGroup4";
			this.ribbonPageGroup4.Text = "ribbonPageGroup4";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Conferir_Marcados);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Conferir_Todos);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "ribbonPageGroup2";
			// 
			// checkEdit_infAdProd
			// 
			this.checkEdit_infAdProd.EditValue = true;
			this.checkEdit_infAdProd.Location = new System.Drawing.Point(2, 511);
			this.checkEdit_infAdProd.MenuManager = this.ribbonControl_Produto;
			this.checkEdit_infAdProd.Name = "checkEdit_infAdProd";
			this.checkEdit_infAdProd.Properties.Caption = "Exibir \"Informações Adicionais do Produto\" (TAG infAdProd) caso exista esta inform" +
    "ação.";
			this.checkEdit_infAdProd.Size = new System.Drawing.Size(984, 20);
			this.checkEdit_infAdProd.StyleController = this.layoutControl_Principal;
			this.checkEdit_infAdProd.TabIndex = 5;
			// 
			// gridControl_Itens
			// 
			this.gridControl_Itens.Location = new System.Drawing.Point(2, 38);
			this.gridControl_Itens.MainView = this.gridView_Itens;
			this.gridControl_Itens.Name = "gridControl_Itens";
			this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Conferido});
			this.gridControl_Itens.Size = new System.Drawing.Size(984, 469);
			this.gridControl_Itens.TabIndex = 4;
			this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
			// 
			// gridView_Itens
			// 
			this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Conferido,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn19,
            this.gridColumn10,
            this.gridColumn15,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn18,
            this.gridColumn21,
            this.gridColumn23,
            this.gridColumn22,
            this.gridColumn1,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29});
			this.gridView_Itens.GridControl = this.gridControl_Itens;
			this.gridView_Itens.Name = "gridView_Itens";
			this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
			this.gridView_Itens.PreviewFieldName = "GridCol_infAdProd";
			// 
			// gridColumn_Conferido
			// 
			this.gridColumn_Conferido.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Conferido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Conferido.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Conferido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Conferido.Caption = "Conferido";
			this.gridColumn_Conferido.ColumnEdit = this.repositoryItemImageComboBox_Conferido;
			this.gridColumn_Conferido.FieldName = "GridCol_Conferido";
			this.gridColumn_Conferido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.gridColumn_Conferido.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
			this.gridColumn_Conferido.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.gridColumn_Conferido.Name = "gridColumn_Conferido";
			this.gridColumn_Conferido.OptionsColumn.FixedWidth = true;
			this.gridColumn_Conferido.Visible = true;
			this.gridColumn_Conferido.VisibleIndex = 0;
			this.gridColumn_Conferido.Width = 80;
			// 
			// repositoryItemImageComboBox_Conferido
			// 
			this.repositoryItemImageComboBox_Conferido.AutoHeight = false;
			this.repositoryItemImageComboBox_Conferido.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox_Conferido.Name = "repositoryItemImageComboBox_Conferido";
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.Caption = "nItem";
			this.gridColumn2.FieldName = "GridCol_nItem";
			this.gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 65;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Código Externo (cProd)";
			this.gridColumn3.FieldName = "GridCol_cProd";
			this.gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 120;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Descrição Externa (xProd)";
			this.gridColumn4.FieldName = "GridCol_xProd";
			this.gridColumn4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 180;
			// 
			// gridColumn7
			// 
			this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.Caption = "UN (uCom)";
			this.gridColumn7.FieldName = "GridCol_uCom";
			this.gridColumn7.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 4;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Código (Local)";
			this.gridColumn5.FieldName = "GridCol_Nosso_Codigo";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 5;
			this.gridColumn5.Width = 120;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Descrição (Local)";
			this.gridColumn6.FieldName = "GridCol_Nossa_Descricao";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 6;
			this.gridColumn6.Width = 180;
			// 
			// gridColumn14
			// 
			this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn14.Caption = "UN (Local)";
			this.gridColumn14.FieldName = "GridCol_UN";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 7;
			// 
			// gridColumn8
			// 
			this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn8.Caption = "Quantidade (qCom)";
			this.gridColumn8.FieldName = "GridCol_qCom";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 8;
			// 
			// gridColumn9
			// 
			this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn9.Caption = "Unitário (vUnCom)";
			this.gridColumn9.DisplayFormat.FormatString = "{0:N}";
			this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn9.FieldName = "GridCol_vUnCom";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 9;
			this.gridColumn9.Width = 100;
			// 
			// gridColumn19
			// 
			this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn19.Caption = "Fator de UN";
			this.gridColumn19.FieldName = "GridCol_Fator";
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.OptionsColumn.FixedWidth = true;
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 10;
			this.gridColumn19.Width = 80;
			// 
			// gridColumn10
			// 
			this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn10.Caption = "Total";
			this.gridColumn10.DisplayFormat.FormatString = "{0:N}";
			this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn10.FieldName = "GridCol_Total_Item";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Item", "{0:N}")});
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 11;
			this.gridColumn10.Width = 100;
			// 
			// gridColumn15
			// 
			this.gridColumn15.Caption = "Tipo de Movimento";
			this.gridColumn15.FieldName = "GridCol_Tipo_Movimento";
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 12;
			// 
			// gridColumn11
			// 
			this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn11.Caption = "xPed";
			this.gridColumn11.FieldName = "GridCol_xPed";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 13;
			this.gridColumn11.Width = 90;
			// 
			// gridColumn12
			// 
			this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn12.Caption = "nItemPed";
			this.gridColumn12.FieldName = "GridCol_nItemPed";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 14;
			// 
			// gridColumn13
			// 
			this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn13.Caption = "Nosso Pedido";
			this.gridColumn13.FieldName = "GridCol_Nosso_Pedido";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 15;
			this.gridColumn13.Width = 90;
			// 
			// gridColumn16
			// 
			this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn16.Caption = "Origem (orig)";
			this.gridColumn16.FieldName = "GridCol_orig";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 16;
			this.gridColumn16.Width = 90;
			// 
			// gridColumn17
			// 
			this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn17.Caption = "Origem (Local)";
			this.gridColumn17.FieldName = "GridCol_Origem";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 17;
			this.gridColumn17.Width = 90;
			// 
			// gridColumn20
			// 
			this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn20.Caption = "CFOP (CFOP)";
			this.gridColumn20.FieldName = "GridCol_CFOP";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.OptionsColumn.FixedWidth = true;
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 19;
			this.gridColumn20.Width = 85;
			// 
			// gridColumn18
			// 
			this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn18.Caption = "CFOP (Local)";
			this.gridColumn18.FieldName = "GridCol_CFOP_Local";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn18.OptionsColumn.FixedWidth = true;
			this.gridColumn18.Visible = true;
			this.gridColumn18.VisibleIndex = 20;
			this.gridColumn18.Width = 85;
			// 
			// gridColumn21
			// 
			this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn21.Caption = "Peso Líquido Unitário (Local)";
			this.gridColumn21.DisplayFormat.FormatString = "{0:N3}";
			this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn21.FieldName = "GridCol_Peso_Liquido_Local";
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.OptionsColumn.FixedWidth = true;
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 21;
			this.gridColumn21.Width = 120;
			// 
			// gridColumn23
			// 
			this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn23.Caption = "NCM (NCM)";
			this.gridColumn23.FieldName = "GridCol_NCM";
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.OptionsColumn.FixedWidth = true;
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 22;
			this.gridColumn23.Width = 85;
			// 
			// gridColumn22
			// 
			this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn22.Caption = "NCM (Local)";
			this.gridColumn22.FieldName = "GridCol_NCM_Local";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.OptionsColumn.FixedWidth = true;
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 23;
			this.gridColumn22.Width = 85;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "ID";
			this.gridColumn1.FieldName = "GridCol_Det_ID";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn24
			// 
			this.gridColumn24.Caption = "Prod ID";
			this.gridColumn24.FieldName = "GridCol_Prod_Pkey";
			this.gridColumn24.Name = "gridColumn24";
			// 
			// gridColumn25
			// 
			this.gridColumn25.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn25.Caption = "CST ICMS (CST)";
			this.gridColumn25.FieldName = "GridCol_CST_ICMS";
			this.gridColumn25.Name = "gridColumn25";
			this.gridColumn25.OptionsColumn.FixedWidth = true;
			this.gridColumn25.Visible = true;
			this.gridColumn25.VisibleIndex = 18;
			this.gridColumn25.Width = 85;
			// 
			// gridColumn26
			// 
			this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn26.Caption = "Frete (vFrete)";
			this.gridColumn26.FieldName = "GridCol_vFrete";
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vFrete", "{0:0.##}")});
			this.gridColumn26.Visible = true;
			this.gridColumn26.VisibleIndex = 24;
			this.gridColumn26.Width = 100;
			// 
			// gridColumn27
			// 
			this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn27.Caption = "Seguro (vSeg)";
			this.gridColumn27.FieldName = "GridCol_vSeg";
			this.gridColumn27.Name = "gridColumn27";
			this.gridColumn27.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vSeg", "{0:0.##}")});
			this.gridColumn27.Visible = true;
			this.gridColumn27.VisibleIndex = 25;
			this.gridColumn27.Width = 100;
			// 
			// gridColumn28
			// 
			this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn28.Caption = "Desconto (vDesc)";
			this.gridColumn28.FieldName = "GridCol_vDesc";
			this.gridColumn28.Name = "gridColumn28";
			this.gridColumn28.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vDesc", "{0:0.##}")});
			this.gridColumn28.Visible = true;
			this.gridColumn28.VisibleIndex = 26;
			this.gridColumn28.Width = 100;
			// 
			// gridColumn29
			// 
			this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn29.Caption = "Desp Acc (vOutro)";
			this.gridColumn29.FieldName = "GridCol_vOutro";
			this.gridColumn29.Name = "gridColumn29";
			this.gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vOutro", "{0:0.##}")});
			this.gridColumn29.Visible = true;
			this.gridColumn29.VisibleIndex = 27;
			this.gridColumn29.Width = 100;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Toolbar,
            this.layoutControlItem1,
            this.layoutControlItem2});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(988, 533);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Toolbar
			// 
			this.layoutControlItem_Toolbar.Control = this.ribbonControl_Produto;
			this.layoutControlItem_Toolbar.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Toolbar.MaxSize = new System.Drawing.Size(0, 36);
			this.layoutControlItem_Toolbar.MinSize = new System.Drawing.Size(104, 36);
			this.layoutControlItem_Toolbar.Name = "layoutControlItem_Toolbar";
			this.layoutControlItem_Toolbar.Size = new System.Drawing.Size(988, 36);
			this.layoutControlItem_Toolbar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Toolbar.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControl_Itens;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 36);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(988, 473);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.checkEdit_infAdProd;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 509);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(988, 24);
			this.layoutControlItem2.TextVisible = false;
			// 
			// uscPre_NFe_Itens
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "uscPre_NFe_Itens";
			this.Size = new System.Drawing.Size(988, 533);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			this.layoutControl_Principal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_infAdProd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Conferido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
