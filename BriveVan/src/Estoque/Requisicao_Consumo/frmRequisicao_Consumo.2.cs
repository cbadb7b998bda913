/*
 * Builds and shows one internal consumption request. For a new request, items picked in the add
 * dialog are kept in an in-memory DataTable that is bound to the items grid, and Salvar writes the
 * header and every row in a single transaction. For a saved request, Carregar fills the header,
 * the items, the consumption movements and the history control, then locks editing so that only
 * the two cancel actions stay open. Three fields carry state between methods: myID tells a new
 * request from a saved one, myDt_Produtos backs the items grid, and myCarregando stops department
 * suggestions while a request loads. Each database action opens its own ConexaoSqlClient and
 * closes it in a finally block, and on failure it rolls back through Fechar_e_Rollback.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXSessaoDetalhe;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
	/// <summary>
	/// The designer sets ControlBox to false, so the window has no title-bar close button; Salvar
	/// closes it with DialogResult OK once a save has been committed.
	/// </summary>
	public class frmRequisicao_Consumo : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The ID is write-only. Set it before calling Carregar; leaving it empty makes Salvar
		/// insert a new request with its items.
		/// </summary>
		public string ID
		{
			// There is no getter, so the value is read back only inside the form, by Carregar,
			// Salvar and Atualizar_Grid_Consumo.
			set
			{
				myID = value;
			}
		}
		/// <summary>
		/// While this stays empty, Carregar returns at once, and Salvar treats the request as new,
		/// inserting items and possibly sending the alert e-mail.
		/// </summary>
		private string myID = string.Empty;
		/// <summary>
		/// Created together with the form, docked into its placeholder in Inicializar_Componentes,
		/// and loaded only by Carregar with the branch ID and the products of the request.
		/// </summary>
		private uscRequisicao_Historico_Consumos_Realizados myHistorico_Consumos_Realizados = new uscRequisicao_Historico_Consumos_Realizados();

		private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private CALTARIXSessaoDetalhe uscSessao_Detalhe_Alteracao;
		private CALTARIXSessaoDetalhe uscSessao_Detalhe_Criacao;
		private DevExpress.XtraGrid.GridControl gridControl_Consumos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consumo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consumo_Almoxarifado;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.GridControl gridControl_Itens;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rejeitada;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consumida;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar;
		private CALTARIXValidacao caltarixValidacao;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
		private DevExpress.XtraEditors.TextEdit textEdit_Usuario_Validacao;
		private DevExpress.XtraEditors.TextEdit textEdit_Data_Emissao;
		private DevExpress.XtraEditors.TextEdit textEdit_Data_Validacao;
		private DevExpress.XtraEditors.TextEdit textEdit_Numero;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Adicionar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Remover;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Cancelar;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Departamento;
		private CALTARIXFiltro_Departamento caltarixFiltro_Departamento;
		private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Consumo;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Historico_Consumo_Realizados;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		/// <summary>
		/// Rows added through the add dialog have no rcsit_id, while rows rebuilt by Carregar_Itens
		/// carry one; that difference decides whether an edited observation is written at once or
		/// at save time. The row count also drives the warehouse lock.
		/// </summary>
		private DataTable myDt_Produtos;
		/// <summary>
		/// Set to true only around the assignment of requester and department in Carregar, and
		/// reset in a finally block so that a failed assignment cannot leave suggestions switched
		/// off.
		/// </summary>
		private bool myCarregando = false;
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The handlers are attached after both initialisation steps, so the setup done there does
		/// not trigger them.
		/// </summary>
		public frmRequisicao_Consumo()
		{
			InitializeComponent();
			Inicializar_Componentes();

			barButtonItem_Item_Adicionar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Item_Adicionar_ItemClick);
			barButtonItem_Item_Remover.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Item_Remover_ItemClick);
			barButtonItem_Item_Cancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Item_Cancelar_ItemClick);
			barButtonItem_Cancelar_Consumo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Cancelar_Consumo_ItemClick);
			barButtonItem_Exportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Exportar_ItemClick);
			// Inicializar_Componentes makes the observation column the one editable column of this
			// view, so this event comes from observation edits.
			gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
		}
		/// <summary>
		/// Loads the focused movement by its rcitm_id and refuses movements that are already
		/// cancelled or that are cancellations. It then cancels the consumption and the item's
		/// pending balance in one transaction, and finally reloads both grids on the same
		/// connection.
		/// </summary>
		private void BarButtonItem_Cancelar_Consumo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView_Consumo.FocusedRowHandle < 0)
			{
				// Nothing is focused, so there is nothing to cancel.
				Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
				return;
			}

			// Answering No returns before any connection is opened.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(@"Confirma cancelamento da movimentação?") == DialogResult.No)
				return;
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				// The movement shares objConexao, so its Cancelar_Consumo call and the item call
				// below both run inside the transaction opened on that connection.
				var objConsumo_Item_Movimento = new clsRequisicao_Consumo_Item_Movimento(Util.Sessao.Sessao_Atual, objConexao);
				// rcitm_id is a hidden column of the consumption grid, filled by the stored
				// procedure.
				objConsumo_Item_Movimento.ID = gridView_Consumo.GetFocusedRowCellValue("rcitm_id").ToString();
				// When the movement cannot be loaded, the method returns without a message, and
				// the finally block still closes the connection.
				if (!objConsumo_Item_Movimento.Carregar())
					return;
				// A movement that already has a cancellation cannot be cancelled again.
				if (objConsumo_Item_Movimento.Movimento_Cancelamento != null)
				{
					Util.Mensagem.Exibir_Aviso("O movimento já foi cancelado.");
					return;
				}
				// A movement that is itself the cancellation of another movement cannot be
				// cancelled either.
				if (objConsumo_Item_Movimento.Movimento_Cancelado != null)
				{
					Util.Mensagem.Exibir_Aviso("Um movimento de cancelamento não pode ser cancelado.");
					return;
				}

				// Cancelling the movement and cancelling the item's pending balance happen in one
				// transaction. Either both are kept or both are rolled back.
				objConexao.Transacao_Begin();

				objConsumo_Item_Movimento.Cancelar_Consumo();
				// The item is reached through the loaded movement, so the request that gets
				// reloaded is the one the movement belongs to.
				objConsumo_Item_Movimento.Requisicao_Consumo_Item.Cancelar_Saldo_Pendente(Util.Logon.Usuario_Logado);

				// The reloads below run after the commit, so they read back the cancellation that
				// was just stored.
				objConexao.Transacao_Commit(false);

				// The items and the movements are both reloaded from the database, because
				// cancelling changes the rejected and pending quantities.
				Carregar_Itens(objConsumo_Item_Movimento.Requisicao_Consumo_Item.Requisicao_Consumo.Itens);
				Atualizar_Grid_Consumo(objConexao);
			}
			catch (Exception ex)
			{
				// After a rollback the reference is cleared, so the finally block does not try to
				// close the connection again.
				if (objConexao != null)
					objConexao.Fechar_e_Rollback();
				objConexao = null;

				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// After Fechar_e_Rollback the reference is null, so this check skips the second
				// close; on the success path it closes the connection the reloads used.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		/// <summary>
		/// Loads the focused item by rcsit_id and asks for a justification in a memo window
		/// prefilled with its current observation. It then rejects the pending quantity and stores
		/// the edited observation together, and reloads the items grid.
		/// </summary>
		private void BarButtonItem_Item_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView_Itens.FocusedRowHandle < 0)
			{
				Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
				return;
			}

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(@"Confirma cancelamento do saldo pendente?" + "\n" + "\n" + @"O cancelamento apenas rejeita a quantidade pendente, não alterando a quantidade original nem excluindo o item.") == DialogResult.No)
				return;

			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				var objProduto_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
				// This button is enabled only after Carregar, when every row was rebuilt from the
				// database and therefore carries rcsit_id.
				objProduto_Item.ID = gridView_Itens.GetFocusedRowCellValue("rcsit_id").ToString();

				if (objProduto_Item.Carregar())
				{
					// strObs is passed by ref, so the window returns the edited text in the same
					// variable, and that text is what Atualizar_Observacoes writes.
					string strObs = objProduto_Item.Observacoes;
					// If the observation window is dismissed, nothing is written and no
					// transaction is opened.
					if (caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Cancelamento de Item", "Insira ou modifique uma observação para o item que justifique o seu cancelamento.", true, ref strObs))
					{
						// Rejecting the pending balance and storing the justification commit
						// together.
						objConexao.Transacao_Begin();

						objProduto_Item.Cancelar_Saldo_Pendente(Util.Logon.Usuario_Logado);
						objProduto_Item.Atualizar_Observacoes(strObs);

						objConexao.Transacao_Commit(false);

						// Reloading from the item's request brings in the new rejected and pending
						// quantities, which Carregar_Itens recomputes.
						Carregar_Itens(objProduto_Item.Requisicao_Consumo.Itens);
					}
				}
			}
			catch (Exception ex)
			{
				if (objConexao != null)
					objConexao.Fechar_e_Rollback();
				objConexao = null;

				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		/// <summary>
		/// Removes the focused row from the in-memory table only; nothing is written to the
		/// database. Carregar disables this button for saved requests, so it acts only on rows that
		/// have not been saved yet.
		/// </summary>
		private void BarButtonItem_Item_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView_Itens.FocusedRowHandle < 0)
			{
				Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
				return;
			}

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
				return;

			DataRow objRow = gridView_Itens.GetFocusedDataRow();
			// GetFocusedDataRow can return null, for example on a group row, and in that case
			// nothing is removed.
			if (objRow != null)
				myDt_Produtos.Rows.Remove(objRow);

			// Rebinding also refreshes the Total footer sum on the items grid.
			Atualizar_Grid_Itens();

			Atualizar_Trava_Almoxarifado();
		}
		/// <summary>
		/// Validation covers branch, requester, department and warehouse, the four controls
		/// registered in Inicializar_Componentes. On OK the dialog's product, unit, quantity and
		/// unit cost become a new row, and the warehouse filter is then locked.
		/// </summary>
		private void BarButtonItem_Item_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Validation runs before the dialog opens, so a warehouse is already chosen and is
			// handed to the dialog.
			if (!caltarixValidacao.CALTARIX_Executar_Validacao())
				return;

			frmRequisicao_Consumo_Adicionar frm = new frmRequisicao_Consumo_Adicionar();
			frm.Almoxarifado = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				// The warehouse is loaded again only to get its description for the grid row. It
				// opens its own connection, which is closed at the end of this block.
				clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
				// The key comes from the warehouse the dialog hands back, and the description
				// shown in the row is read from that record.
				objAlmoxarifado.Pkey = frm.Almoxarifado.Pkey;
				objAlmoxarifado.Carregar();

				clsProduto objProduto = frm.Produto;

				DataRow objDR = myDt_Produtos.NewRow();
				objDR["Codigo"] = objProduto.Codigo;
				objDR["Descricao"] = objProduto.Descricao;
				// UN takes the unit chosen in the dialog, while rows rebuilt by Carregar_Itens
				// take the product's own unit instead.
				objDR["UN"] = frm.Unidade_Medida.ID;
				objDR["Quantidade"] = frm.Quantidade;
				// New rows have nothing rejected or consumed yet. These columns stay hidden until
				// a saved request is loaded.
				objDR["Rejeitada"] = 0;
				objDR["Consumida"] = 0;
				objDR["Pendente"] = 0;
				objDR["Unitario"] = frm.Unitario;
				// Total is quantity times estimated unit cost. For example, 4 × 2.50 gives 10.00.
				objDR["Total"] = frm.Quantidade * frm.Unitario;
				objDR["Almoxarifado"] = objAlmoxarifado.Descricao;
				// almx_pkey and prod_pkey are the keys Salvar reads back to build each item.
				// rcsit_id and rcsit_observacoes stay empty, which marks the row as not saved yet.
				objDR["almx_pkey"] = objAlmoxarifado.Pkey;
				objDR["prod_pkey"] = objProduto.Pkey;

				myDt_Produtos.Rows.Add(objDR);

				objAlmoxarifado.Conexao.Fechar();
				objAlmoxarifado = null;

				// Rebinding after the add makes the new row visible and updates the Total footer
				// sum.
				Atualizar_Grid_Itens();

				Atualizar_Trava_Almoxarifado();
			}
		}
		private void Atualizar_Trava_Almoxarifado()
		{
			// Every row must come from one warehouse, so the warehouse filter is locked while any
			// row exists and unlocked when the last row is removed. Carregar relies on this when
			// it takes the warehouse from Itens[0].
			bool boTravar = myDt_Produtos.Rows.Count > 0;
			caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = boTravar;
			// Clearing TabStop makes keyboard navigation skip the locked filter.
			caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop = !boTravar;
		}
		/// <summary>
		/// Only the items grid is sent to the print preview; the consumption grid has no export
		/// button.
		/// </summary>
		private void BarButtonItem_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.gridView_Itens.ShowRibbonPrintPreview();
		}
		/// <summary>
		/// Wired to the form's save button. It validates the filters, requires at least one item
		/// row, saves the header with the server's date, inserts the items of a new request in the
		/// same transaction, and commits. It then sends the alert e-mail for new requests and
		/// closes the form with DialogResult OK.
		/// </summary>
		private void Salvar()
		{
			if (!caltarixValidacao.CALTARIX_Executar_Validacao())
				return;

			// DataRowCount counts the rows the grid shows, so an active auto-filter that hides
			// every row also blocks saving.
			if (gridView_Itens.DataRowCount == 0)
			{
				Util.Mensagem.Exibir_Aviso("Nenhum produto foi adicionado à requisição.");
				return;
			}

			// Each exit after this point calls Util.Trabalho.Descansar: the first catch does so
			// before returning, and the end of the method does so before closing.
			Util.Trabalho.Iniciar(true);

			CALTARIX.ConexaoSqlClient objConexao = null;
			// Declared outside the try so the e-mail step after the commit can reuse the saved
			// object. The catch returns, so it is always assigned when that step runs.
			BriveVan.Objetos.clsRequisicao_Consumo objConsumo;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objConsumo = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
				objConsumo.ID = myID;
				// The emission date comes from the database server, not the local clock, so
				// requests from different machines share one time source.
				objConsumo.Data_Emissao = objConexao.Pegar_Data_Servidor();
				objConsumo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
				objConsumo.Requisitante = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
				objConsumo.Departamento = caltarixFiltro_Departamento.CALTARIX_Departamento;
				objConsumo.Observacoes = memoEdit_Observacoes.Text.Trim();

				objConexao.Transacao_Begin();

				// The header is saved before the loop because each item below is linked to
				// objConsumo.
				objConsumo.Salvar();


				// Items are inserted only when the request is new. For an existing request only
				// the header fields are saved, and its items are left as they are.
				if (string.IsNullOrWhiteSpace(myID))
				{
					// The loop walks the DataTable rather than the grid view, so rows hidden by an
					// auto-filter are saved as well.
					for (int i = 0; i < myDt_Produtos.Rows.Count; i++)
					{
						BriveVan.Objetos.clsRequisicao_Consumo_Item objConsumo_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
						objConsumo_Item.Requisicao_Consumo = objConsumo;
						// Product and warehouse are built from their keys alone, with only Pkey
						// set, and are not loaded.
						objConsumo_Item.Produto = new clsProduto(Util.Sessao.Sessao_Atual);
						objConsumo_Item.Produto.Pkey = myDt_Produtos.Rows[i]["prod_pkey"].ToString();
						// The DataTable stores doubles, while the item takes decimals, so the
						// values are converted through their string form.
						objConsumo_Item.Quantidade = Convert.ToDecimal(myDt_Produtos.Rows[i]["Quantidade"].ToString());
						objConsumo_Item.Unitario = Convert.ToDecimal(myDt_Produtos.Rows[i]["Unitario"].ToString());
						objConsumo_Item.Almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual);
						objConsumo_Item.Almoxarifado.Pkey = myDt_Produtos.Rows[i]["almx_pkey"].ToString();
						objConsumo_Item.Salvar();

						// Observations typed on unsaved rows stay only in the DataTable until this
						// point. They are written after the item has been saved, inside the same
						// transaction.
						string observacoes = Convert.ToString(myDt_Produtos.Rows[i]["rcsit_observacoes"]);
						if (!string.IsNullOrWhiteSpace(observacoes))
							objConsumo_Item.Atualizar_Observacoes(observacoes);
					}
				}

				// Committing after the loop means a failure in the header or in any item rolls
				// back the whole request, and no partial request is left behind.
				objConexao.Transacao_Commit(false);
			}
			catch (Exception ex)
			{
				// Descansar runs before Processar_Erro, so the busy state ends before the error is
				// reported, and the return leaves the form open with what the user entered.
				if (objConexao != null)
					objConexao.Fechar_e_Rollback();

				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);

				return;
			}

			// The alert e-mail is sent only after the commit and in its own try. A failure here is
			// reported but does not undo the saved request, and the form still closes with OK.
			try
			{
				// Salvar never changes myID, so this check still shows whether this save inserted
				// a new request.
				if (string.IsNullOrWhiteSpace(myID))
				{
					// The parameter is read on the connection the commit used. An empty or missing
					// value means no e-mail is sent.
					string strEmailAlerta = clsParametro.Pegar(objConexao, "ERP_REQ_EMAIL_ALERTA", "").Valor;
					if (!string.IsNullOrWhiteSpace(strEmailAlerta))
					{
						// The request is reloaded before the e-mail is built, so the e-mail is
						// built from the freshly committed data.
						objConsumo.Carregar();
						objConsumo.Enviar_Html_Montado_Email(strEmailAlerta);
					}
				}
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// objConexao cannot be null here because the catch above returns before reaching
				// this block.
				if (objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}

			// This is reached only when the commit succeeded. Callers can treat OK as "saved".
			this.DialogResult = DialogResult.OK;
			Util.Trabalho.Descansar();
			this.Close();
		}
		/// <summary>
		/// Public entry point for opening a saved request, to be called after ID is set. It fills
		/// the filters and header, rebuilds the items, selects the warehouse, loads the consumption
		/// grid, switches the controls into the saved-request state, and loads the history. When
		/// the request cannot be loaded, the form is left as it was.
		/// </summary>
		public void Carregar()
		{
			// An empty ID means a new request, so there is nothing to load.
			if (string.IsNullOrWhiteSpace(myID))
				return;

			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				BriveVan.Objetos.clsRequisicao_Consumo objConsumo = new BriveVan.Objetos.clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
				objConsumo.ID = myID;
				if (objConsumo.Carregar())
				{
					// The branch is assigned before myCarregando is raised, since only requester
					// changes lead to a department suggestion.
					caltarixFiltro_Filial_searchLookUpEdit.Filial = objConsumo.Filial;

					// While this flag is set, Sugerir_Departamento returns at once. That keeps the
					// department stored on the request from being replaced by a suggestion made
					// during the load.
					myCarregando = true;
					try
					{
						// An empty Departamento_ID clears the filter instead of pointing it at a
						// department with no ID.
						caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = objConsumo.Requisitante;
						caltarixFiltro_Departamento.CALTARIX_Departamento = objConsumo.Departamento_ID == string.Empty ? null :
							new clsDepartamento(Util.Sessao.Sessao_Atual) { ID = objConsumo.Departamento_ID };
					}
					finally
					{
						myCarregando = false;
					}

					textEdit_Numero.Text = objConsumo.Numero;
					memoEdit_Observacoes.Text = objConsumo.Observacoes;

					textEdit_Data_Emissao.Text = objConsumo.Data_Emissao.ToString("dd/MM/yyyy HH:mm");

					uscSessao_Detalhe_Criacao.CALTARIX_Sessao = objConsumo.Sessao_Criacao;
					uscSessao_Detalhe_Criacao.CALTARIX_Data = objConsumo.Data_Criacao;
					uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = objConsumo.Sessao_Alteracao;
					uscSessao_Detalhe_Alteracao.CALTARIX_Data = objConsumo.Data_Alteracao;

					// Carregar_Itens also reveals the rejected, consumed and pending columns,
					// which stay hidden for new requests.
					Carregar_Itens(objConsumo.Itens);

					if (objConsumo.Itens.Count > 0)
					{
						// The warehouse list is reloaded here without the filter object used in
						// Inicializar_Componentes, before the first item's warehouse is assigned
						// to it.
						caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao, (clsFilial)null);
						caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = objConsumo.Itens[0].Almoxarifado;
					}

					// This runs on the connection that is still open, before the finally block
					// closes it.
					Atualizar_Grid_Consumo(objConexao);

					// A saved request is read-only for header and items. Only cancelling pending
					// balances or movements stays available.
					barButtonItem_Item_Adicionar.Enabled = false;
					barButtonItem_Item_Remover.Enabled = false;
					// The department filter and the observations memo are not disabled here, and
					// Salvar for an existing request still writes those header fields.
					caltarixFiltro_Filial_searchLookUpEdit.Enabled = false;
					caltarixFiltro_Funcionario_searchLookUpEdit.Enabled = false;
					caltarixFiltro_Almoxarifado_searchLookUpEdit.Enabled = false;
					barButtonItem_Item_Cancelar.Enabled = true;
					barButtonItem_Cancelar_Consumo.Enabled = true;
					// The "Consumos Realizados" and history tabs are enabled only for a saved
					// request. They start disabled in Inicializar_Componentes.
					this.layoutControlGroup2.Enabled = true;
					this.layoutControlGroup3.Enabled = true;


					// Faz uma requisição apenas para todos os itens.
					List<string> lstChaves = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Itens, "prod_pkey", false);
					// The product keys of all rows go into one IN list, so the history control
					// makes a single query for the whole request instead of one per item.
					string strFilial_ID = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.ToString();
					string strProd_IDs = lstChaves.CALTARIX_Pegar_Selecionados_SQL_IN();

					// The history control gets its filter values as strings: the branch ID and the
					// IN fragment built from the product keys.
					myHistorico_Consumos_Realizados.Carregar(strFilial_ID, strProd_IDs);

				}
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		/// <summary>
		/// Rebuilds the table from item objects. It is used by Carregar and by both cancel
		/// handlers, so every row it produces carries rcsit_id and its saved observation.
		/// </summary>
		private void Carregar_Itens(List<clsRequisicao_Consumo_Item> objConsumo_Itens)
		{
			// Clear keeps the table's columns and the grid binding, and removes only the rows.
			myDt_Produtos.Clear();
			foreach (clsRequisicao_Consumo_Item objConsumoItem in objConsumo_Itens)
			{
				DataRow objDR = myDt_Produtos.NewRow();
				objDR["Codigo"] = objConsumoItem.Produto.Codigo;
				objDR["Descricao"] = objConsumoItem.Produto.Descricao;
				objDR["UN"] = objConsumoItem.Produto.Unidade_Medida?.ID;
				objDR["Quantidade"] = objConsumoItem.Quantidade;
				objDR["Rejeitada"] = objConsumoItem.Quantidade_Rejeitada;
				objDR["Consumida"] = objConsumoItem.Quantidade_Consumida;
				// Pendente is derived here and never stored. For example, Quantidade 10 with 2
				// rejected and 3 consumed shows 5 pending.
				objDR["Pendente"] = objConsumoItem.Quantidade - objConsumoItem.Quantidade_Rejeitada - objConsumoItem.Quantidade_Consumida;
				objDR["Unitario"] = objConsumoItem.Unitario;
				// Total uses the full quantity rather than the pending part. For example,
				// Quantidade 10 at 3.00 shows 30.00 even when only 5 are pending.
				objDR["Total"] = objConsumoItem.Quantidade * objConsumoItem.Unitario;
				objDR["Almoxarifado"] = objConsumoItem.Almoxarifado.Descricao;
				objDR["almx_pkey"] = objConsumoItem.Almoxarifado.Pkey;
				objDR["prod_pkey"] = objConsumoItem.Produto.Pkey;
				// With rcsit_id filled, GridView_Itens_CellValueChanged writes an edited
				// observation straight to the database instead of leaving it for Salvar.
				objDR["rcsit_id"] = objConsumoItem.ID;
				objDR["rcsit_observacoes"] = objConsumoItem.Observacoes;

				myDt_Produtos.Rows.Add(objDR);
			}

			// The rejected, consumed and pending columns are placed right after Quantidade. They
			// are shown only once items come from the database.
			gridColumn_Rejeitada.Visible = true;
			// The columns are chained from Quantidade's position. With Quantidade at index 3,
			// Rejeitada takes 4, Consumida 5 and Pendente 6, and the later columns move right.
			gridColumn_Rejeitada.VisibleIndex = gridColumn_Quantidade.VisibleIndex + 1;
			gridColumn_Consumida.Visible = true;
			gridColumn_Consumida.VisibleIndex = gridColumn_Rejeitada.VisibleIndex + 1;
			gridColumn_Pendente.Visible = true;
			gridColumn_Pendente.VisibleIndex = gridColumn_Consumida.VisibleIndex + 1;

			Atualizar_Grid_Itens();
		}
		/// <summary>
		/// Called once from the constructor, after InitializeComponent and before the handlers are
		/// attached. It styles both grids, loads the filters on one connection, creates the items
		/// table, sets the default requester, registers the validation controls, and docks the
		/// history control.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Wires the save button of the form to Salvar.
			ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

			// Both grids start read-only; the observation column of the items view is opened for
			// editing on its own just below.
			ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
			{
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
				Exibir_Painel_Busca = false
			};

			ExtGridView.CALTARIX_Ajustar_UI(gridView_Consumo, objGridView_Atributos);
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objGridView_Atributos);
			// Permite editar a observacao da view de itens.
			ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, "rcsit_observacoes");

			// Observations are also shown as a preview line under each row, with its height
			// calculated from the text.
			gridView_Itens.PreviewFieldName = "rcsit_observacoes";
			gridView_Itens.OptionsView.ShowPreview = true;
			gridView_Itens.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
			gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;

			// The cancel buttons stay disabled until Carregar opens a saved request.
			this.barButtonItem_Item_Cancelar.Enabled = false;
			this.barButtonItem_Cancelar_Consumo.Enabled = false;

			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
				this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
				// The branch defaults to the one the user is logged into.
				this.caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

				this.caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
				this.caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Ativos(objConexao);

				this.caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
				this.caltarixFiltro_Departamento.CALTARIX_Carregar(objConexao);

				// Changing the requester suggests that employee's department, unless myCarregando
				// is set.
				this.caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Sugerir_Departamento();

				this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
				// Only warehouses with Requisicao_Consumo set to REQUERIDO are offered for new
				// requests.
				this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao, new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros()
				{
					Requisicao_Consumo = clsAlmoxarifado.eObr_Almx.REQUERIDO
				}, (clsFilial)null);

				// When this parameter is "1", the requester stays fixed as the logged-in user's
				// employee, set below.
				if (clsParametro.Pegar(objConexao, "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE", "").Valor == "1")
					caltarixFiltro_Funcionario_searchLookUpEdit.Enabled = false;
			}
			catch (Exception ex)
			{
				// A failure here is reported, but construction goes on, so the form opens with
				// whatever filters did load.
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}

			// The items table is created after the connection block, so it exists even if loading
			// the filters failed.
			myDt_Produtos = Criar_DataSet_Itens();

			// The requester defaults to the logged-in user's employee.
			caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = Util.Logon.Usuario_Logado.Funcionario;
			// The registered controls are the ones CALTARIX_Executar_Validacao checks in the add
			// handler and in Salvar.
			caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
			caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
			caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Departamento.CALTARIX_Controle_SearchLookUpEdit, "");
			caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit, "");
			caltarixValidacao.CALTARIX_Executar_Validacao(false);


			// The two tabs that need a saved request are disabled until Carregar enables them.
			this.layoutControlGroup2.Enabled = false;
			this.layoutControlGroup3.Enabled = false;

			// The history control is created with the form and docked inside the placeholder user
			// control.
			myHistorico_Consumos_Realizados.Dock = DockStyle.Fill;
			this.xtraUserControl_Historico_Consumo_Realizados.Controls.Add(myHistorico_Consumos_Realizados);
		}
		/// <summary>
		/// Runs whenever the requester changes. It loads the selected employee on a fresh
		/// connection and sets the department filter to that employee's department, unless a
		/// request is being loaded.
		/// </summary>
		private void Sugerir_Departamento()
		{
			if (myCarregando)
				return;

			clsFuncionario objFuncionario = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
			// Nothing is suggested when no employee is selected.
			if (objFuncionario == null || string.IsNullOrWhiteSpace(objFuncionario.ID))
				return;

			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				// Only Departamento_ID is taken from the freshly loaded employee.
				clsFuncionario objF = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
				objF.ID = objFuncionario.ID;
				// The department is changed only when the employee has one, so an employee without
				// a department leaves the current choice in place.
				if (objF.Carregar() && !string.IsNullOrWhiteSpace(objF.Departamento_ID))
					caltarixFiltro_Departamento.CALTARIX_Departamento = new clsDepartamento(Util.Sessao.Sessao_Atual) { ID = objF.Departamento_ID };
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		/// <summary>
		/// Writes an edited observation of a saved row straight to the database, outside any
		/// transaction and without reloading the grid. The table already holds the new value.
		/// </summary>
		private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Negative handles are not data rows, such as the new-item or filter rows.
			if (e.RowHandle < 0)
				return;

			if (e.Column.FieldName == "rcsit_observacoes")
			{
				// Convert.ToString turns a DBNull rcsit_id into an empty string, so unsaved rows
				// reach the early return below.
				string strID = Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, "rcsit_id"));
				// Rows without rcsit_id are not saved yet. Their observation stays in the table
				// and is written by Salvar.
				if (string.IsNullOrWhiteSpace(strID))
					return;

				CALTARIX.ConexaoSqlClient objConexao = null;
				try
				{
					objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					clsRequisicao_Consumo_Item objAltItem = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
					objAltItem.ID = strID;
					// A cleared cell arrives as DBNull or null, and Convert.ToString turns it into
					// an empty string before it is written.
					objAltItem.Atualizar_Observacoes(Convert.ToString(e.Value));
				}
				catch (Exception ex)
				{
					Util.Erros.Processar_Erro(ex);
				}
				finally
				{
					if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
						objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// The column names must match the FieldName of each items-grid column and the keys used by
		/// the add handler, Carregar_Itens, Salvar and the cancel handler. Numeric columns are
		/// double, which is why Salvar converts them to decimal.
		/// </summary>
		private DataTable Criar_DataSet_Itens()
		{
			DataTable objDt_Banco_Selecionados = new DataTable();

			// Colunas
			DataColumn objDC_Codigo = new DataColumn("Codigo", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Codigo);

			DataColumn objDC_Descricao = new DataColumn("Descricao", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Descricao);

			DataColumn objDC_UN = new DataColumn("UN", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_UN);

			DataColumn objDC_Quantidade = new DataColumn("Quantidade", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Quantidade);

			DataColumn objDC_Rejeitada = new DataColumn("Rejeitada", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Rejeitada);

			DataColumn objDC_Consumida = new DataColumn("Consumida", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Consumida);

			DataColumn objDC_Pendente = new DataColumn("Pendente", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Pendente);

			DataColumn objDC_Unitario = new DataColumn("Unitario", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Unitario);

			DataColumn objDC_Total = new DataColumn("Total", typeof(double));
			objDt_Banco_Selecionados.Columns.Add(objDC_Total);

			DataColumn objDC_Almoxarifado = new DataColumn("Almoxarifado", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Almoxarifado);

			DataColumn objDC_Almoxarifado_Pkey = new DataColumn("almx_pkey", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Almoxarifado_Pkey);
			
			DataColumn objDC_Produto_Pkey = new DataColumn("prod_pkey", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Produto_Pkey);

			DataColumn objDC_Item_Requisicao_ID = new DataColumn("rcsit_id", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Item_Requisicao_ID);

			DataColumn objDC_Item_Requisicao_Obs = new DataColumn("rcsit_observacoes", typeof(string));
			objDt_Banco_Selecionados.Columns.Add(objDC_Item_Requisicao_Obs);

			return objDt_Banco_Selecionados;
		}
		/// <summary>
		/// Called after every change to myDt_Produtos. gridColumn7 is the Almoxarifado column of
		/// the items view.
		/// </summary>
		private void Atualizar_Grid_Itens()
		{
			// The table is rebound on every change so the grid reflects added or removed rows.
			gridControl_Itens.DataSource = myDt_Produtos;
			clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Itens, null, gridColumn7);
		}
		/// <summary>
		/// Runs the stored procedure for the current request and binds its first result table. The
		/// FieldName of each gridView_Consumo column, such as rcitm_id, which the movement cancel
		/// handler reads, must match a column the procedure returns.
		/// </summary>
		private void Atualizar_Grid_Consumo(CALTARIX.ConexaoSqlClient objConexao)
		{
			CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Atualizar_Grid_Consumo");
			// myID is passed as an Int parameter, so this runs only for a saved request. Carregar
			// returns earlier when the ID is empty.
			objSp.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, myID, false);

			objConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// Only the first result table of the procedure is shown.
			gridControl_Consumos.DataSource = objSp.Retorno_DataSet.Tables[0];
			clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Consumo, null, gridColumn_Consumo_Almoxarifado);
			// Best-fitting after the bind sizes the columns to the rows just loaded.
			gridView_Consumo.BestFitColumns();
		}

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the non-visual components built with the form, such as
			// caltarixFormularios and caltarixValidacao, so disposing it releases them with the
			// form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicao_Consumo));
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Historico_Consumo_Realizados = new DevExpress.XtraEditors.XtraUserControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Cancelar_Consumo = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.caltarixFiltro_Funcionario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.caltarixFiltro_Departamento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Departamento();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Item_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Item_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Item_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Usuario_Validacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data_Validacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.uscSessao_Detalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.uscSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.gridControl_Consumos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Consumo_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Rejeitada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Consumida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Departamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Validacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Validacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consumos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Departamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixFormularios
            // 
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Historico_Consumo_Realizados);
            this.layoutControl_Principal.Controls.Add(this.ribbonControl1);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Funcionario_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Departamento);
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Usuario_Validacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Data_Emissao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Data_Validacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.uscSessao_Detalhe_Alteracao);
            this.layoutControl_Principal.Controls.Add(this.uscSessao_Detalhe_Criacao);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Consumos);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 294, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(855, 571);
            this.layoutControl_Principal.TabIndex = 16;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Historico_Consumo_Realizados
            // 
            this.xtraUserControl_Historico_Consumo_Realizados.Location = new System.Drawing.Point(7, 176);
            this.xtraUserControl_Historico_Consumo_Realizados.Margin = new System.Windows.Forms.Padding(0);
            this.xtraUserControl_Historico_Consumo_Realizados.Name = "xtraUserControl_Historico_Consumo_Realizados";
            this.xtraUserControl_Historico_Consumo_Realizados.Size = new System.Drawing.Size(841, 316);
            this.xtraUserControl_Historico_Consumo_Realizados.TabIndex = 25;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Cancelar_Consumo});
            this.ribbonControl1.Location = new System.Drawing.Point(7, 176);
            this.ribbonControl1.MaxItemId = 18;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(841, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Cancelar_Consumo
            // 
            this.barButtonItem_Cancelar_Consumo.Caption = "Cancelar Consumo";
            this.barButtonItem_Cancelar_Consumo.Id = 17;
            this.barButtonItem_Cancelar_Consumo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar_Consumo.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar_Consumo.Name = "barButtonItem_Cancelar_Consumo";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Cancelar_Consumo);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup1";
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Location = new System.Drawing.Point(89, 52);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Size = new System.Drawing.Size(422, 20);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 17;
            // 
            // caltarixFiltro_Departamento
            // 
            this.caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Departamento.Location = new System.Drawing.Point(600, 52);
            this.caltarixFiltro_Departamento.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Departamento.Name = "caltarixFiltro_Departamento";
            this.caltarixFiltro_Departamento.Size = new System.Drawing.Size(251, 20);
            this.caltarixFiltro_Departamento.TabIndex = 20;
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.barButtonItem_Item_Adicionar,
            this.barButtonItem_Item_Remover,
            this.barButtonItem_Item_Cancelar,
            this.barButtonItem_Exportar});
            this.ribbonControl_Itens.Location = new System.Drawing.Point(7, 176);
            this.ribbonControl_Itens.MaxItemId = 21;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Size = new System.Drawing.Size(841, 57);
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Item_Adicionar
            // 
            this.barButtonItem_Item_Adicionar.Caption = "Adicionar";
            this.barButtonItem_Item_Adicionar.Id = 17;
            this.barButtonItem_Item_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Item_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Item_Adicionar.Name = "barButtonItem_Item_Adicionar";
            // 
            // barButtonItem_Item_Remover
            // 
            this.barButtonItem_Item_Remover.Caption = "Remover";
            this.barButtonItem_Item_Remover.Id = 18;
            this.barButtonItem_Item_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Item_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Item_Remover.Name = "barButtonItem_Item_Remover";
            // 
            // barButtonItem_Item_Cancelar
            // 
            this.barButtonItem_Item_Cancelar.Caption = "Cancelar Pendência";
            this.barButtonItem_Item_Cancelar.Id = 19;
            this.barButtonItem_Item_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Item_Cancelar.ImageOptions.SvgImage")));
            this.barButtonItem_Item_Cancelar.Name = "barButtonItem_Item_Cancelar";
            // 
            // barButtonItem_Exportar
            // 
            this.barButtonItem_Exportar.Caption = "Visualizar Impressão";
            this.barButtonItem_Exportar.Id = 20;
            this.barButtonItem_Exportar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Item_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Item_Remover);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Item_Cancelar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Exportar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(89, 76);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(762, 63);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 24;
            // 
            // textEdit_Usuario_Validacao
            // 
            this.textEdit_Usuario_Validacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Usuario_Validacao.Location = new System.Drawing.Point(304, 499);
            this.textEdit_Usuario_Validacao.Name = "textEdit_Usuario_Validacao";
            this.textEdit_Usuario_Validacao.Properties.ReadOnly = true;
            this.textEdit_Usuario_Validacao.Size = new System.Drawing.Size(547, 20);
            this.textEdit_Usuario_Validacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Usuario_Validacao.TabIndex = 22;
            // 
            // textEdit_Data_Emissao
            // 
            this.textEdit_Data_Emissao.Location = new System.Drawing.Point(723, 4);
            this.textEdit_Data_Emissao.Name = "textEdit_Data_Emissao";
            this.textEdit_Data_Emissao.Properties.ReadOnly = true;
            this.textEdit_Data_Emissao.Size = new System.Drawing.Size(128, 20);
            this.textEdit_Data_Emissao.StyleController = this.layoutControl_Principal;
            this.textEdit_Data_Emissao.TabIndex = 21;
            // 
            // textEdit_Data_Validacao
            // 
            this.textEdit_Data_Validacao.Location = new System.Drawing.Point(89, 499);
            this.textEdit_Data_Validacao.Name = "textEdit_Data_Validacao";
            this.textEdit_Data_Validacao.Properties.ReadOnly = true;
            this.textEdit_Data_Validacao.Size = new System.Drawing.Size(121, 20);
            this.textEdit_Data_Validacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Data_Validacao.TabIndex = 20;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(89, 28);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.textEdit_Numero.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 19;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(89, 4);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(512, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 18;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(304, 28);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(547, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 19;
            // 
            // uscSessao_Detalhe_Alteracao
            // 
            this.uscSessao_Detalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = null;
            this.uscSessao_Detalhe_Alteracao.Location = new System.Drawing.Point(89, 546);
            this.uscSessao_Detalhe_Alteracao.Name = "uscSessao_Detalhe_Alteracao";
            this.uscSessao_Detalhe_Alteracao.Size = new System.Drawing.Size(762, 20);
            this.uscSessao_Detalhe_Alteracao.TabIndex = 17;
            // 
            // uscSessao_Detalhe_Criacao
            // 
            this.uscSessao_Detalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.uscSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
            this.uscSessao_Detalhe_Criacao.Location = new System.Drawing.Point(89, 523);
            this.uscSessao_Detalhe_Criacao.Name = "uscSessao_Detalhe_Criacao";
            this.uscSessao_Detalhe_Criacao.Size = new System.Drawing.Size(762, 20);
            this.uscSessao_Detalhe_Criacao.TabIndex = 16;
            // 
            // gridControl_Consumos
            // 
            this.gridControl_Consumos.Location = new System.Drawing.Point(7, 212);
            this.gridControl_Consumos.MainView = this.gridView_Consumo;
            this.gridControl_Consumos.Name = "gridControl_Consumos";
            this.gridControl_Consumos.Size = new System.Drawing.Size(841, 280);
            this.gridControl_Consumos.TabIndex = 15;
            this.gridControl_Consumos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consumo});
            // 
            // gridView_Consumo
            // 
            this.gridView_Consumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn_Consumo_Almoxarifado,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView_Consumo.GridControl = this.gridControl_Consumos;
            this.gridView_Consumo.Name = "gridView_Consumo";
            this.gridView_Consumo.OptionsBehavior.Editable = false;
            this.gridView_Consumo.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Consumo.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView_Consumo.OptionsView.ShowFooter = true;
            this.gridView_Consumo.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Data";
            this.gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn10.FieldName = "kard_data";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 116;
            // 
            // gridColumn_Consumo_Almoxarifado
            // 
            this.gridColumn_Consumo_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Consumo_Almoxarifado.FieldName = "almx_desc";
            this.gridColumn_Consumo_Almoxarifado.Name = "gridColumn_Consumo_Almoxarifado";
            this.gridColumn_Consumo_Almoxarifado.Visible = true;
            this.gridColumn_Consumo_Almoxarifado.VisibleIndex = 1;
            this.gridColumn_Consumo_Almoxarifado.Width = 110;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Código";
            this.gridColumn11.FieldName = "Codigo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn11.Width = 160;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Produto";
            this.gridColumn12.FieldName = "prod_desc";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 367;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "UN";
            this.gridColumn13.FieldName = "prod_unit";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            this.gridColumn13.Width = 48;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Quantidade";
            this.gridColumn14.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "rcitm_quantidade";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 5;
            this.gridColumn14.Width = 127;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Custo";
            this.gridColumn15.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "kard_custo";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 6;
            this.gridColumn15.Width = 127;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.Caption = "Total";
            this.gridColumn16.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "Total";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 7;
            this.gridColumn16.Width = 133;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "rcitm_id";
            this.gridColumn17.FieldName = "rcitm_id";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Lote de Baixa";
            this.gridColumn18.FieldName = "rcitm_lote_baixa";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(7, 212);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(841, 280);
            this.gridControl_Itens.TabIndex = 13;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Quantidade,
            this.gridColumn_Rejeitada,
            this.gridColumn_Consumida,
            this.gridColumn_Pendente,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn4,
            this.gridColumn19});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsBehavior.Editable = false;
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 93;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 262;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 55;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 3;
            this.gridColumn_Quantidade.Width = 76;
            // 
            // gridColumn_Rejeitada
            // 
            this.gridColumn_Rejeitada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Rejeitada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Rejeitada.Caption = "Rejeitada";
            this.gridColumn_Rejeitada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Rejeitada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Rejeitada.FieldName = "Rejeitada";
            this.gridColumn_Rejeitada.Name = "gridColumn_Rejeitada";
            // 
            // gridColumn_Consumida
            // 
            this.gridColumn_Consumida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Consumida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Consumida.Caption = "Consumida";
            this.gridColumn_Consumida.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Consumida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Consumida.FieldName = "Consumida";
            this.gridColumn_Consumida.Name = "gridColumn_Consumida";
            // 
            // gridColumn_Pendente
            // 
            this.gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pendente.Caption = "Pendente";
            this.gridColumn_Pendente.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pendente.FieldName = "Pendente";
            this.gridColumn_Pendente.Name = "gridColumn_Pendente";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Custo Estimado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Unitario";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Almoxarifado";
            this.gridColumn7.FieldName = "Almoxarifado";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 238;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "almx_pkey";
            this.gridColumn8.FieldName = "almx_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "prod_pkey";
            this.gridColumn9.FieldName = "prod_pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "rcsit_id";
            this.gridColumn4.FieldName = "rcsit_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Observações";
            this.gridColumn19.FieldName = "rcsit_observacoes";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 7;
            this.gridColumn19.Width = 300;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem13,
            this.layoutControlItem7,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.emptySpaceItem4,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.layoutControlItem15,
            this.layoutControlItem_Departamento,
            this.layoutControlItem_Almoxarifado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(855, 571);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 139);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(851, 356);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem14});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(845, 320);
            this.layoutControlGroup1.Text = "Itens";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Itens;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(845, 284);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ribbonControl_Itens;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(215, 36);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(845, 36);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(845, 320);
            this.layoutControlGroup2.Text = "Consumos Realizados";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Consumos;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(845, 284);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ribbonControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(845, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(845, 320);
            this.layoutControlGroup3.Text = "Histórico Geral Consumos";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_Historico_Consumo_Realizados;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(845, 320);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.uscSessao_Detalhe_Criacao;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 519);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(92, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(851, 23);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Criado Em:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Numero;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Documento:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.memoEdit_Observacoes;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 67);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(99, 67);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(851, 67);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Observações:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(601, 24);
            this.layoutControlItem7.Text = "Filial:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(73, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(209, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 24);
            // 
            // layoutControlItem_Almoxarifado
            // 
            this.layoutControlItem_Almoxarifado.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(219, 24);
            this.layoutControlItem_Almoxarifado.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Almoxarifado.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Almoxarifado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
            this.layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem_Almoxarifado.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.uscSessao_Detalhe_Alteracao;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 542);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(84, 25);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(851, 25);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Alterado Em:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Usuario_Validacao;
            this.layoutControlItem11.Location = new System.Drawing.Point(220, 495);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(631, 24);
            this.layoutControlItem11.Text = "Autorizado Por:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Data_Validacao;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 495);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Autorizado Em:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(73, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(210, 495);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 24);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(601, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(58, 24);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Data_Emissao;
            this.layoutControlItem10.Location = new System.Drawing.Point(659, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Emitido Em:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.caltarixFiltro_Funcionario_searchLookUpEdit;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Requisitante:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Departamento
            // 
            this.layoutControlItem_Departamento.Control = this.caltarixFiltro_Departamento;
            this.layoutControlItem_Departamento.Location = new System.Drawing.Point(511, 48);
            this.layoutControlItem_Departamento.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Departamento.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem_Departamento.Name = "layoutControlItem_Departamento";
            this.layoutControlItem_Departamento.Size = new System.Drawing.Size(340, 24);
            this.layoutControlItem_Departamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Departamento.Text = "Departamento:";
            this.layoutControlItem_Departamento.TextSize = new System.Drawing.Size(73, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRequisicao_Consumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 571);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmRequisicao_Consumo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Requisição de Consumo Interno";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Validacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Validacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consumos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Departamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
