/*
 * Shows the items of one pre-entry NF-e, held by a Pre_DFe_NFe_Validador, in a grid. The user can
 * link each item to a local product, a purchase order item, a movement type or a unit conversion
 * factor, and can mark items as checked. Carregar must run before any ribbon action, because every
 * handler maps grid row handles to indexes in the validator's Itens list, which is the grid's data
 * source. Most handlers open a ConexaoSqlClient, attach it to the Conexao property of the objects
 * they change, call their Associar_* methods, close it and set Conexao back to null. They then
 * call Validar and the Notificar_* methods so the grid and the critique list show the new state.
 * Gerenciar_Ribbon recomputes which buttons are enabled whenever focus or selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Compras.Receber_Pedido;
using BriveVan.Negocios;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
	public partial class uscPre_NFe_Itens : XtraUserControl
	{
		/// <summary>
		/// InitializeComponent must run first because Inicializar_Componentes and the event wiring
		/// below use the designer-created controls. Handlers wired here read
		/// myPre_DFe_NFe_Validador, which stays null until Carregar is called.
		/// </summary>
		public uscPre_NFe_Itens()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
			// Focus and selection changes both refresh the ribbon, since several buttons depend on
			// how many rows are marked.
			this.gridView_Itens.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e)
			{
				this.Gerenciar_Ribbon();
			};
			this.gridView_Itens.SelectionChanged += delegate(object s, SelectionChangedEventArgs e)
			{
				this.Gerenciar_Ribbon();
			};
			this.gridView_Itens.CustomDrawCell += this.GridView_Itens_CustomDrawCell;
			this.gridView_Itens.RowCellStyle += this.GridView_Itens_RowCellStyle;
			this.barButtonItem_Vincular.ItemClick += this.BarButtonItem_Vincular_ItemClick;
			this.barButtonItem_Produto_Manual.ItemClick += this.BarButtonItem_Produto_Manual_ItemClick;
			this.barButtonItem_Produto_Codigo.ItemClick += this.BarButtonItem_Produto_Codigo_ItemClick;
			this.barButtonItem_Limpar.ItemClick += this.BarButtonItem_Limpar_ItemClick;
			this.barButtonItem_Conferir_Todos.ItemClick += this.BarButtonItem_Conferir_Todos_ItemClick;
			this.barButtonItem_Conferir_Marcados.ItemClick += this.BarButtonItem_Conferir_Marcados_ItemClick;
			this.barButtonItem_PC_Vincular_Item.ItemClick += this.BarButtonItem_PC_Vincular_Item_ItemClick;
			this.barButtonItem_PC_Importar.ItemClick += this.BarButtonItem_PC_Importar_ItemClick;
			this.barButtonItem_PC_Desdobrar.ItemClick += this.BarButtonItem_PC_Desdobrar_ItemClick;
			this.barButtonItem_Fator.ItemClick += this.BarButtonItem_Fator_ItemClick;
			this.barButtonItem_Movimento.ItemClick += this.BarButtonItem_Movimento_ItemClick;
			// ShowingEditor blocks editing in rows without a product, and CellValueChanged
			// revalidates the whole note after each edit.
			this.gridView_Itens.ShowingEditor += this.GridView_Itens_ShowingEditor;
			this.gridView_Itens.CellValueChanged += this.GridView_Itens_CellValueChanged;
			// Toggles the preview row, whose text comes from GridCol_infAdProd through the grid's
			// PreviewFieldName.
			this.checkEdit_infAdProd.CheckedChanged += delegate(object s, EventArgs e)
			{
				this.gridView_Itens.OptionsView.ShowPreview = this.checkEdit_infAdProd.Checked;
			};
		}

		/// <summary>
		/// Links items to local products by the emitter's external code (cProd). For each target
		/// item, Procurar returns the candidate mappings and Produto_Unico picks one, using xProd,
		/// or returns null. A unique match sets the product, sets the candidate's movement type if
		/// it has one, and applies its unit factor when that factor is not 1. Codes that fail are
		/// collected into two lists and reported together at the end.
		/// </summary>
		private void BarButtonItem_Produto_Codigo_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<De_Para_Candidato> candidatos = null;
			// Row handles are turned into data source indexes so items are read from the
			// validator's list, whatever order the grid shows them in.
			List<Pre_DFe_NFe_Validador_Itens> itens = (from h in this.gridView_Itens.CALTARIX_Pegar_RowHandles(true)
				select this.myPre_DFe_NFe_Validador.Itens[this.gridView_Itens.GetDataSourceRowIndex(h)]).ToList<Pre_DFe_NFe_Validador_Itens>();
			// With nothing marked, the targets are the items that have neither a product nor a
			// purchase order item. Items linked only to an order item are therefore left alone.
			if (itens.Count == 0)
			{
				itens = (from i in this.myPre_DFe_NFe_Validador.Itens
					where i.Pre_DFe_NFe_Det.Produto == null && i.Pre_DFe_NFe_Det.Pedido_Compra_Item == null
					select i).ToList<Pre_DFe_NFe_Validador_Itens>();
				if (itens.Count == 0)
				{
					Mensagem.Exibir_Aviso("Todos os itens já têm produto. Para trocar o produto de um item pelo código externo, marque o item antes.", this);
					return;
				}
			}
			// Either the supplier ID or the client ID is enough for the lookup; both fall back to
			// an empty string when the emitter link is missing.
			string idFornecedor = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit?.Fornecedor?.ID ?? string.Empty;
			string idCliente = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit?.Cliente?.ID ?? string.Empty;
			if (string.IsNullOrWhiteSpace(idFornecedor) && string.IsNullOrWhiteSpace(idCliente))
			{
				Mensagem.Exibir_Aviso("Associe o emitente da nota antes de procurar os produtos pelo código.", this);
				return;
			}
			// semProduto holds codes with zero candidates; semVinculoUnico holds codes with
			// candidates but no single match, each listed with the candidate codes.
			List<string> semProduto = new List<string>();
			List<string> semVinculoUnico = new List<string>();
			ConexaoSqlClient conexaoSqlClient = null;
			try
			{
				// Busy state is started here and ended in the finally block, so it is released
				// even when the loop throws.
				this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
				conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
				foreach (Pre_DFe_NFe_Validador_Itens item in itens)
				{
					string cProd = item.Pre_DFe_NFe_Det_Prod.cProd;
					// Procurar reports failure through its return value. Rethrowing sends it to
					// the catch, which skips the remaining items, while items already handled keep
					// their new links.
					Exception erro = De_Para_Produto_Emitente.Procurar(idFornecedor, idCliente, cProd, out candidatos, conexaoSqlClient);
					if (erro != null)
					{
						throw erro;
					}
					// A null result has two cases: no candidates at all, or several candidates
					// that xProd could not narrow to one.
					De_Para_Candidato de_Para_Candidato = De_Para_Produto_Emitente.Produto_Unico(candidatos, item.Pre_DFe_NFe_Det_Prod.xProd);
					if (de_Para_Candidato == null)
					{
						if (candidatos.Count == 0)
						{
							semProduto.Add(item.Pre_DFe_NFe_Det_Prod.cProd.Trim() + " - " + item.Pre_DFe_NFe_Det_Prod.xProd.Trim());
						}
						else
						{
							semVinculoUnico.Add(cProd.Trim() + ": " + string.Join(", ", from c in candidatos
								select c.Codigo));
						}
					}
					else
					{
						// The connection is set on the det before Associar_Produto. The product
						// passed in carries only the candidate's Pkey.
						item.Pre_DFe_NFe_Det.Conexao = conexaoSqlClient;
						item.Pre_DFe_NFe_Det.Associar_Produto(new clsProduto(Sessao.Sessao_Atual, conexaoSqlClient)
						{
							Pkey = de_Para_Candidato.Produto_Pkey
						});
						if (!string.IsNullOrWhiteSpace(de_Para_Candidato.Tipo_Movimento_Pkey))
						{
							item.Pre_DFe_NFe_Det.Associar_Tipo_Movimento(new clsTipo_Movimento(Sessao.Sessao_Atual, conexaoSqlClient)
							{
								Pkey = de_Para_Candidato.Tipo_Movimento_Pkey
							});
						}
						// A factor of 1 means no conversion. A candidate with factor 12, for
						// example, calls Aplicar_Mascara_Unidade(12, false); the Fator button
						// passes true instead.
						if (de_Para_Candidato.Fator != 1m)
						{
							item.Conexao = conexaoSqlClient;
							item.Aplicar_Mascara_Unidade(de_Para_Candidato.Fator, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Erros.Processar_Erro(ex, null);
			}
			finally
			{
				// Whether or not the loop failed, the connection is closed if open and Conexao is
				// cleared on every item, det, product and movement type, so none of them keeps a
				// reference to the closed connection.
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					conexaoSqlClient.Fechar();
				}
				foreach (Pre_DFe_NFe_Validador_Itens item in this.myPre_DFe_NFe_Validador.Itens)
				{
					item.Conexao = null;
					item.Pre_DFe_NFe_Det.Conexao = null;
					if (item.Pre_DFe_NFe_Det.Produto != null)
					{
						item.Pre_DFe_NFe_Det.Produto.Conexao = null;
					}
					if (item.Pre_DFe_NFe_Det.Tipo_Movimento != null)
					{
						item.Pre_DFe_NFe_Det.Tipo_Movimento.Conexao = null;
					}
				}
				// Validation and notification also run after an error, so links made before the
				// failure show in the grid.
				this.myPre_DFe_NFe_Validador.Validar();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
			// The report is built after the finally block: ambiguous codes first, then codes with
			// no product. Trim removes the trailing blank lines when only the ambiguous list is
			// present.
			if (semProduto.Count > 0 || semVinculoUnico.Count > 0)
			{
				string mensagem = string.Empty;
				if (semVinculoUnico.Count > 0)
				{
					mensagem = string.Concat(new string[]
					{
						mensagem,
						"Códigos sem vínculo único com o fornecedor. Produtos encontrados, para escolher pelo vínculo manual:\r\n",
						string.Join("\r\n", semVinculoUnico),
						"\r\n\r\n"
					});
				}
				if (semProduto.Count > 0)
				{
					mensagem = mensagem + "Itens sem produto para o código:\r\n" + string.Join("\r\n", semProduto);
				}
				Mensagem.Exibir_Aviso(mensagem.Trim(), this);
			}
		}

		/// <summary>
		/// Replaces all items of the note with purchase order lines the user picks in
		/// frmReceber_PC, which is loaded with the emitter's supplier. Inside one transaction the
		/// current items are deleted, each selected row is imported from its buoi_pkey and
		/// Quantidade_Recebida, and totals are recalculated before commit. After commit the items
		/// are reloaded, fully re-associated and validated.
		/// </summary>
		private void BarButtonItem_PC_Importar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The busy state covers only loading the form and is ended before ShowDialog, so it is
			// not active while the dialog is open.
			Trabalho.Iniciar(true);
			frmReceber_PC frmReceber_PC = new frmReceber_PC();
			frmReceber_PC.Carregar(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor);
			Trabalho.Descansar();
			if (frmReceber_PC.ShowDialog() == DialogResult.OK)
			{
				Trabalho.Iniciar(true);
				DataTable registrosSelecionados = frmReceber_PC.CALTARIX_Registros_Selecionados;
				ConexaoSqlClient conexaoSqlClient = null;
				try
				{
					conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
					conexaoSqlClient.Transacao_Begin();
					this.myPre_DFe_NFe_Validador.Excluir_Itens(conexaoSqlClient, false);
					// Imported items are numbered from 1 in the order of the selected rows; three
					// rows become items 1, 2 and 3.
					int numeroItem = 1;
					foreach (DataRow dataRow in registrosSelecionados.Rows)
					{
						this.myPre_DFe_NFe_Validador.Importar_Item_de_Pedido_de_Compra(dataRow["buoi_pkey"].ToString(), Convert.ToDecimal(dataRow["Quantidade_Recebida"]), numeroItem, conexaoSqlClient, false);
						numeroItem++;
					}
					this.myPre_DFe_NFe_Validador.Recalcular_Totais(conexaoSqlClient, true);
					conexaoSqlClient.Transacao_Commit(false);
					// Reloading after commit makes the validator's list match the rows written
					// inside the transaction.
					this.myPre_DFe_NFe_Validador.Recarregar_Itens(conexaoSqlClient);
					this.myPre_DFe_NFe_Validador.Associar_Completo(true);
					this.myPre_DFe_NFe_Validador.Validar();
					this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
					this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				}
				catch (Exception ex)
				{
					// The rollback also undoes Excluir_Itens, so on failure the note keeps its
					// previous items.
					if (conexaoSqlClient != null)
						conexaoSqlClient.Fechar_e_Rollback();
					Erros.Processar_Erro(ex, null);
				}
				finally
				{
					if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
					{
						conexaoSqlClient.Fechar();
					}
					// Pre_DFe_NFe's Conexao is cleared after the connection is closed.
					this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = null;
					Trabalho.Descansar();
				}
			}
		}

		/// <summary>
		/// Splits one item across purchase order lines. It needs exactly one marked row and a
		/// supplier on the emitter. If the item is already split, Montar_Ajuste builds an
		/// adjustment from the existing split without asking for order lines; otherwise the user
		/// picks lines in frmReceber_PC and Montar_Novo builds a new split. The result opens in
		/// frmPre_NFe_Desdobramento, and the grid is refreshed only when that form returns OK.
		/// </summary>
		private void BarButtonItem_PC_Desdobrar_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<int> rowHandles = this.gridView_Itens.CALTARIX_Pegar_RowHandles(false);
			if (rowHandles.Count != 1)
			{
				Mensagem.Exibir_Aviso("Marque um item só para desdobrar pelo pedido de compra.", this);
				return;
			}
			if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor == null)
			{
				Mensagem.Exibir_Aviso("Associe o emitente da nota a um fornecedor antes de desdobrar pelo pedido de compra.", this);
				return;
			}
			Pre_DFe_NFe_Validador_Itens pre_DFe_NFe_Validador_Itens = this.myPre_DFe_NFe_Validador.Itens[this.gridView_Itens.GetDataSourceRowIndex(rowHandles[0])];
			Pre_DFe_NFe_Desdobramento pre_DFe_NFe_Desdobramento;
			Exception ex;
			if (Pre_DFe_NFe_Desdobramento.Desdobrado(this.myPre_DFe_NFe_Validador, pre_DFe_NFe_Validador_Itens))
			{
				Trabalho.Iniciar(true);
				ex = Pre_DFe_NFe_Desdobramento.Montar_Ajuste(this.myPre_DFe_NFe_Validador, pre_DFe_NFe_Validador_Itens, out pre_DFe_NFe_Desdobramento);
				Trabalho.Descansar();
			}
			else
			{
				Trabalho.Iniciar(true);
				frmReceber_PC frmReceber_PC = new frmReceber_PC();
				frmReceber_PC.Carregar(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor);
				Trabalho.Descansar();
				if (frmReceber_PC.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				Trabalho.Iniciar(true);
				ex = Pre_DFe_NFe_Desdobramento.Montar_Novo(this.myPre_DFe_NFe_Validador, pre_DFe_NFe_Validador_Itens, frmReceber_PC.CALTARIX_Registros_Selecionados, out pre_DFe_NFe_Desdobramento);
				Trabalho.Descansar();
			}
			// Either build method can return an error; an error stops the flow before the split
			// form opens.
			if (ex != null)
			{
				Erros.Processar_Erro(ex, null);
				return;
			}
			frmPre_NFe_Desdobramento frmPre_NFe_Desdobramento = new frmPre_NFe_Desdobramento();
			frmPre_NFe_Desdobramento.Carregar(this.myPre_DFe_NFe_Validador, pre_DFe_NFe_Desdobramento);
			if (frmPre_NFe_Desdobramento.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// After a confirmed split, Atualizar_Grid_Itens rebinds and refreshes the grid,
			// re-evaluates the XML item column and re-checks read-only state.
			this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
			this.myPre_DFe_NFe_Validador.Validar();
			this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
			this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
			this.Atualizar_Grid_Itens();
			this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Shows the "Item XML" column, placed right after nItem, only when some item's
		/// Numero_Item_XML differs from its nItem or is shared by more than one item. For example,
		/// items 1, 2, 3 with XML numbers 1, 2, 3 keep it hidden; XML numbers 1, 2, 2 show it.
		/// </summary>
		private void Ajustar_Coluna_Item_XML()
		{
			if (this.myPre_DFe_NFe_Validador.Itens.Any((Pre_DFe_NFe_Validador_Itens x) => x.Pre_DFe_NFe_Det.Numero_Item_XML != x.Pre_DFe_NFe_Det.nItem || this.myPre_DFe_NFe_Validador.Itens.Count((Pre_DFe_NFe_Validador_Itens y) => y.Pre_DFe_NFe_Det.Numero_Item_XML == x.Pre_DFe_NFe_Det.Numero_Item_XML) > 1))
			{
				this.gridColumn_nItem_XML.Visible = true;
				this.gridColumn_nItem_XML.VisibleIndex = this.gridColumn2.VisibleIndex + 1;
				return;
			}
			this.gridColumn_nItem_XML.Visible = false;
		}

		/// <summary>
		/// Any edited cell triggers a full revalidation of the note.
		/// </summary>
		private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			this.myPre_DFe_NFe_Validador.Validar();
		}

		private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
		{
			// An editor opens only in rows whose GridCol_Prod_Pkey is non-blank, that is, rows
			// with a linked product.
			if (this.gridView_Itens.GetFocusedRowCellValue("GridCol_Prod_Pkey").ToString().IsNullOrWhiteSpace())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// In read-only mode no coloring is applied, and the editable columns always keep the
		/// default look. Every other cell is MistyRose while its item has no product and LightGreen
		/// once a product is linked.
		/// </summary>
		private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (this.mySomente_Leitura)
			{
				return;
			}
			if (this.sCamposEditaveis.Contains(e.Column.FieldName))
			{
				return;
			}
			GridView gridView = sender as GridView;
			Pre_DFe_NFe_Validador_Itens pre_DFe_NFe_Validador_Itens = this.myPre_DFe_NFe_Validador.Itens[gridView.GetDataSourceRowIndex(e.RowHandle)];
			if (pre_DFe_NFe_Validador_Itens.Pre_DFe_NFe_Det.Produto == null)
			{
				e.Appearance.BackColor = Color.MistyRose;
				return;
			}
			e.Appearance.BackColor = Color.LightGreen;
		}

		/// <summary>
		/// Factor, quantity and unit price are drawn in bold when the item's factor is not 1. Those
		/// three cells are the ones the unit conversion changes.
		/// </summary>
		private void GridView_Itens_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName == "GridCol_Fator" || e.Column.FieldName == "GridCol_qCom" || e.Column.FieldName == "GridCol_vUnCom")
			{
				GridView gridView = sender as GridView;
				Pre_DFe_NFe_Validador_Itens pre_DFe_NFe_Validador_Itens = this.myPre_DFe_NFe_Validador.Itens[gridView.GetDataSourceRowIndex(e.RowHandle)];
				if (pre_DFe_NFe_Validador_Itens.GridCol_Fator != 1m)
				{
					e.Appearance.FontStyleDelta = FontStyle.Bold;
				}
			}
		}

		/// <summary>
		/// Opens the movement type search, filtered to entry types that generate a note. The first
		/// returned type is applied to every row from CALTARIX_Pegar_RowHandles(false). The shared
		/// connection is closed after the loop, and then each det's and movement type's Conexao is
		/// cleared.
		/// </summary>
		private void BarButtonItem_Movimento_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<clsTipo_Movimento> tiposMovimento;
			if (new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out tiposMovimento, new Manutencao_Tipos_Movimento_Filtro
			{
				Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada,
				Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim
			}, false))
			{
				this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
				ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
				List<int> rowHandles = this.gridView_Itens.CALTARIX_Pegar_RowHandles(false);
				for (int i = 0; i < rowHandles.Count; i++)
				{
					int dataSourceRowIndex = this.gridView_Itens.GetDataSourceRowIndex(rowHandles[i]);
					this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].Pre_DFe_NFe_Det.Conexao = conexaoSqlClient;
					this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Tipo_Movimento(tiposMovimento[0]);
				}
				conexaoSqlClient.Fechar();
				for (int j = 0; j < rowHandles.Count; j++)
				{
					int dataSourceRowIndex = this.gridView_Itens.GetDataSourceRowIndex(rowHandles[j]);
					this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].Pre_DFe_NFe_Det.Conexao = null;
					// Tipo_Movimento is read without a null check because it was just associated
					// in the loop above.
					this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].Pre_DFe_NFe_Det.Tipo_Movimento.Conexao = null;
				}
				this.myPre_DFe_NFe_Validador.Validar();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Sets the product chosen in the search dialog on the focused row only; the button is
		/// enabled only when exactly one key is marked. Gravar_De_Para then records the mapping for
		/// that item. If recording fails the error is shown, but the product association stays.
		/// Conexao is then cleared on the det, the product and each of the product's loaded
		/// sub-objects that is not null.
		/// </summary>
		private void BarButtonItem_Produto_Manual_ItemClick(object sender, ItemClickEventArgs e)
		{
			clsProduto produto;
			if (Formularios.Exibir_Buscar_Produto(out produto))
			{
				this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
				ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
				int focusedDataSourceRowIndex = this.gridView_Itens.GetFocusedDataSourceRowIndex();
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Conexao = conexaoSqlClient;
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Produto(produto);
				Exception ex = this.myPre_DFe_NFe_Validador.Gravar_De_Para(this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex], conexaoSqlClient);
				conexaoSqlClient.Fechar();
				if (ex != null)
				{
					Erros.Processar_Erro(ex, null);
				}
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Conexao = null;
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.Conexao = null;
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.Unidade_Medida != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.Unidade_Medida.Conexao = null;
				}
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_Origem != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_Origem.Conexao = null;
				}
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_ICMS != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_ICMS.Conexao = null;
				}
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_IPI != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_IPI.Conexao = null;
				}
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_PIS != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_PIS.Conexao = null;
				}
				if (this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_COFINS != null)
				{
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Produto.CST_COFINS.Conexao = null;
				}
				this.myPre_DFe_NFe_Validador.Validar();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Converts units for the focused item, which must already have a local product. The dialog
		/// receives qCom, uCom, vUnCom and the product's unit ID. On OK the returned
		/// Fator_Conversao is applied with true as the second argument, and Gravar_De_Para is
		/// called afterwards, so the mapping is written from the item's converted state.
		/// </summary>
		private void BarButtonItem_Fator_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.gridView_Itens.GetFocusedDataSourceRowIndex() < 0)
			{
				return;
			}
			Pre_DFe_NFe_Validador_Itens item = this.myPre_DFe_NFe_Validador.Itens[this.gridView_Itens.GetFocusedDataSourceRowIndex()];
			if (item.Pre_DFe_NFe_Det.Produto == null)
			{
				Mensagem.Exibir_Aviso("Somente itens associados a um produto local podem sofrer conversão de unidade.", this);
				return;
			}
			frmPre_NFe_Itens_Mascara_Unidade frmPre_NFe_Itens_Mascara_Unidade = new frmPre_NFe_Itens_Mascara_Unidade();
			frmPre_NFe_Itens_Mascara_Unidade.qCom = item.Pre_DFe_NFe_Det_Prod.qCom;
			frmPre_NFe_Itens_Mascara_Unidade.uCom = item.Pre_DFe_NFe_Det_Prod.uCom;
			frmPre_NFe_Itens_Mascara_Unidade.vUnCom = item.Pre_DFe_NFe_Det_Prod.vUnCom;
			frmPre_NFe_Itens_Mascara_Unidade.UN_Local = item.Pre_DFe_NFe_Det.Produto.Unidade_Medida.ID;
			if (frmPre_NFe_Itens_Mascara_Unidade.ShowDialog() == DialogResult.OK)
			{
				this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
				ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
				item.Conexao = conexaoSqlClient;
				item.Aplicar_Mascara_Unidade(frmPre_NFe_Itens_Mascara_Unidade.Fator_Conversao, true);
				Exception ex = this.myPre_DFe_NFe_Validador.Gravar_De_Para(item, conexaoSqlClient);
				conexaoSqlClient.Fechar();
				item.Conexao = null;
				if (ex != null)
				{
					Erros.Processar_Erro(ex, null);
				}
				this.myPre_DFe_NFe_Validador.Validar();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
				this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// After confirmation, every item loses its purchase order item, product and movement type
		/// and gets its factor reset to 1. The note's date validation is then reset, all with one
		/// connection that is closed before the Conexao properties are cleared.
		/// </summary>
		private void BarButtonItem_Limpar_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma desvinculação completa de todos os itens?") == DialogResult.No)
			{
				return;
			}
			this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
			ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
			foreach (Pre_DFe_NFe_Validador_Itens item in this.myPre_DFe_NFe_Validador.Itens)
			{
				item.Pre_DFe_NFe_Det.Conexao = conexaoSqlClient;
				item.Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item(null);
				item.Pre_DFe_NFe_Det.Associar_Produto(null);
				item.Pre_DFe_NFe_Det.Associar_Tipo_Movimento(null);
				item.Conexao = conexaoSqlClient;
				item.Aplicar_Mascara_Unidade(decimal.One, false);
			}
			this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = conexaoSqlClient;
			this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Resetar_Validacao_Datas();
			conexaoSqlClient.Fechar();
			foreach (Pre_DFe_NFe_Validador_Itens item in this.myPre_DFe_NFe_Validador.Itens)
			{
				item.Pre_DFe_NFe_Det.Conexao = null;
				item.Conexao = null;
			}
			this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = null;
			this.myPre_DFe_NFe_Validador.Validar();
			this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nos_Itens();
			this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Criticas();
			this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Returns silently when no row is focused or the emitter has no supplier. The dialog lists
		/// order items for the supplier and this note and returns one or more chosen lines. With
		/// one line a single order item is linked; with several,
		/// Associar_Pedido_Compra_Item_Multiplo is used. In both cases the product comes from the
		/// first line.
		/// </summary>
		private void BarButtonItem_PC_Vincular_Item_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.gridView_Itens.FocusedRowHandle < 0 || this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor == null)
			{
				return;
			}
			frmPre_NFe_Vincular_Item_PC frmPre_NFe_Vincular_Item_PC = new frmPre_NFe_Vincular_Item_PC();
			frmPre_NFe_Vincular_Item_PC.Fornecedor = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor;
			frmPre_NFe_Vincular_Item_PC.Pre_DFe_NFe_ID = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.ID;
			if (frmPre_NFe_Vincular_Item_PC.ShowDialog() == DialogResult.OK)
			{
				this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
				ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
				List<clsPedido_Compra_Item_Quantidade> pedido_Compra_Itens = frmPre_NFe_Vincular_Item_PC.Pedido_Compra_Itens;
				int focusedDataSourceRowIndex = this.gridView_Itens.GetFocusedDataSourceRowIndex();
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Conexao = conexaoSqlClient;
				// Each chosen order item gets Carregar before use, so its Produto and
				// Pedido_Compra are filled in when they are read below.
				if (pedido_Compra_Itens.Count == 1)
				{
					pedido_Compra_Itens[0].Pedido_Compra_Item.Conexao = conexaoSqlClient;
					pedido_Compra_Itens[0].Pedido_Compra_Item.Carregar();
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item(pedido_Compra_Itens[0].Pedido_Compra_Item);
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Produto(pedido_Compra_Itens[0].Pedido_Compra_Item.Produto);
				}
				else
				{
					for (int i = 0; i < pedido_Compra_Itens.Count; i++)
					{
						pedido_Compra_Itens[i].Pedido_Compra_Item.Conexao = conexaoSqlClient;
						pedido_Compra_Itens[i].Pedido_Compra_Item.Carregar();
					}
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item_Multiplo(pedido_Compra_Itens);
					this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Produto(pedido_Compra_Itens[0].Pedido_Compra_Item.Produto);
				}
				// The movement type and the note-wide parameters are both taken from the first
				// line's purchase order, even when several lines were chosen.
				this.myPre_DFe_NFe_Validador.Itens[focusedDataSourceRowIndex].Pre_DFe_NFe_Det.Associar_Tipo_Movimento(pedido_Compra_Itens[0].Pedido_Compra_Item.Pedido_Compra.Tipo_Movimento);
				this.myPre_DFe_NFe_Validador.Importar_Parametros_de_Pedido_de_Compra(pedido_Compra_Itens[0].Pedido_Compra_Item.Pedido_Compra);
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_nas_Cobrancas_Efetivas();
				this.myPre_DFe_NFe_Validador.Notificar_Alteracao_Tipo_de_Coleta();
				this.myPre_DFe_NFe_Validador.Validar();
				conexaoSqlClient.Fechar();
				this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Works on the selected rows, or on the focused row when nothing is selected, and returns
		/// if neither exists. Each item gets Conferir(true), then the note is validated.
		/// GridCol_Conferido is read only after Validar, so an item counts as checked only if it is
		/// still checked after validation.
		/// </summary>
		private void BarButtonItem_Conferir_Marcados_ItemClick(object sender, ItemClickEventArgs e)
		{
			int[] selectedRows = this.gridView_Itens.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				if (this.gridView_Itens.FocusedRowHandle < 0)
				{
					return;
				}
				selectedRows = new int[]
				{
					this.gridView_Itens.FocusedRowHandle
				};
			}
			this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
			for (int i = 0; i < selectedRows.Length; i++)
			{
				int dataSourceRowIndex = this.gridView_Itens.GetDataSourceRowIndex(selectedRows[i]);
				this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].Conferir(true);
			}
			this.myPre_DFe_NFe_Validador.Validar();
			for (int j = 0; j < selectedRows.Length; j++)
			{
				int dataSourceRowIndex = this.gridView_Itens.GetDataSourceRowIndex(selectedRows[j]);
				if (this.myPre_DFe_NFe_Validador.Itens[dataSourceRowIndex].GridCol_Conferido == 0)
				{
					// The busy state is ended before the warning so it is not active while the
					// message box is open; break makes the warning appear once, however many items
					// failed.
					this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
					Mensagem.Exibir_Aviso("Um ou mais itens não puderam ser conferidos. Verifique se estão corretamente atrelados e sem pendências de severidade crítica.");
					break;
				}
			}
			this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Same flow as the marked-items version, applied to every item of the note.
		/// </summary>
		private void BarButtonItem_Conferir_Todos_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
			foreach (Pre_DFe_NFe_Validador_Itens item in this.myPre_DFe_NFe_Validador.Itens)
			{
				item.Conferir(true);
			}
			this.myPre_DFe_NFe_Validador.Validar();
			foreach (Pre_DFe_NFe_Validador_Itens item in this.myPre_DFe_NFe_Validador.Itens)
			{
				if (item.GridCol_Conferido == 0)
				{
					this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
					Mensagem.Exibir_Aviso("Um ou mais itens não puderam ser conferidos. Verifique se estão corretamente atrelados e sem pendências de severidade crítica.");
					break;
				}
			}
			this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Asks first because automatic association replaces any manual links. The error from
		/// Associar_Completo is shown only after validation has run and the busy state has ended.
		/// </summary>
		private void BarButtonItem_Vincular_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Este comando irá tentar associar o XML externo com os dados locais automaticamente e com isso substituirá qualquer associação manual que você tenha feito.\r\n\r\nVocê confirma esse processamento?") == DialogResult.No)
			{
				return;
			}
			this.CALTARIX_Trabalho_Iniciar();
			Exception ex = this.myPre_DFe_NFe_Validador.Associar_Completo(false);
			this.myPre_DFe_NFe_Validador.Validar();
			this.CALTARIX_Trabalho_Descansar();
			if (ex != null)
			{
				Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Counts the marked rows through their GridCol_Det_ID keys. Single-item actions need
		/// exactly one key, and purchase order actions need a supplier on the emitter.
		/// Vincular_Pedido is always hidden. Exceptions are swallowed, for example the null
		/// validator before Carregar, which leaves the buttons after the failing line unchanged.
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			try
			{
				List<string> chaves = this.gridView_Itens.CALTARIX_Pegar_Chaves("GridCol_Det_ID", false);
				this.barButtonItem_Conferir_Marcados.Enabled = chaves.Count > 0;
				this.barButtonItem_Conferir_Todos.Enabled = true;
				this.barButtonItem_PC_Vincular_Item.Enabled = chaves.Count == 1 && this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null;
				this.barButtonItem_PC_Importar.Enabled = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null;
				this.barButtonItem_PC_Desdobrar.Enabled = chaves.Count == 1 && this.myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null;
				this.barButtonItem_PC_Vincular_Pedido.Enabled = true;
				this.barButtonItem_PC_Vincular_Pedido.Visibility = BarItemVisibility.Never;
				this.barButtonItem_Produto_Manual.Enabled = chaves.Count == 1;
				this.barButtonItem_Produto_Codigo.Enabled = true;
				this.barButtonItem_Fator.Enabled = chaves.Count == 1;
				this.barButtonItem_Movimento.Enabled = chaves.Count > 0;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets the grid look, turns off sorting and shows the preview row by default, which
		/// matches the check box's initial true value. The Conferido editor maps value 0 to "Não"
		/// with the error icon and value 1 to "Sim" with the OK icon. These are the 0 and 1 values
		/// the Conferir handlers test through GridCol_Conferido.
		/// </summary>
		private void Inicializar_Componentes()
		{
			base.Dock = DockStyle.Fill;
			this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.True,
				Quebrar_Linha_Header = DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DefaultBoolean.False,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DefaultBoolean.True,
				Exibir_Linhas_Verticais = DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Rodape = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true
			});
			this.gridView_Itens.OptionsCustomization.AllowSort = false;
			this.gridView_Itens.OptionsView.ShowPreview = true;
			this.gridView_Itens.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
			this.gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;
			this.gridView_Itens.CALTARIX_Definir_Campos_Editaveis(this.sCamposEditaveis);
			ImageList imageList = new ImageList();
			imageList.Images.Add(Icones_16.Erro_1);
			imageList.Images.Add(Icones_16.Ok);
			this.repositoryItemImageComboBox_Conferido.SmallImages = imageList;
			this.repositoryItemImageComboBox_Conferido.Items.Add(new ImageComboBoxItem("Não", 0, 0));
			this.repositoryItemImageComboBox_Conferido.Items.Add(new ImageComboBoxItem("Sim", 1, 1));
			this.repositoryItemImageComboBox_Conferido.GlyphAlignment = HorzAlignment.Center;
			this.barButtonItem_Vincular.Caption = this.barButtonItem_Vincular.Caption.Replace("#", "\r\n");
			this.barButtonItem_Vincular.ImageOptions.Image = Icones_16.Processar;
			this.barButtonItem_Vincular.ImageOptions.LargeImage = Icones_32.Processar;
			this.barButtonItem_Limpar.Caption = this.barButtonItem_Limpar.Caption.Replace("#", "\r\n");
			this.barButtonItem_Limpar.ImageOptions.Image = Icones_16.Novo;
			this.barButtonItem_Limpar.ImageOptions.LargeImage = Icones_32.Novo;
			this.barSubItem_Produto.Caption = this.barSubItem_Produto.Caption.Replace("#", "\r\n");
			this.barSubItem_Produto.ImageOptions.Image = Icones_16.Processar_3;
			this.barSubItem_Produto.ImageOptions.LargeImage = Icones_32.Processar_3;
			this.barSubItem_PC.Caption = this.barSubItem_PC.Caption.Replace("#", "\r\n");
			this.barSubItem_PC.ImageOptions.Image = Icones_16.Processar_PC;
			this.barSubItem_PC.ImageOptions.LargeImage = Icones_32.Processar_PC;
			this.barButtonItem_Movimento.Caption = this.barButtonItem_Movimento.Caption.Replace("#", "\r\n");
			// The same SVG is rendered at 16 and 32 pixels for the small and large images.
			this.barButtonItem_Movimento.ImageOptions.Image = ExtImage.CALTARIX_FromSVG(this.barButtonItem_Movimento.ImageOptions.Image, CALTARIX.Resources.Packs._138544_Interaction_Assets_SVG._138544_list_9, 16, 16);
			this.barButtonItem_Movimento.ImageOptions.LargeImage = ExtImage.CALTARIX_FromSVG(this.barButtonItem_Movimento.ImageOptions.Image, CALTARIX.Resources.Packs._138544_Interaction_Assets_SVG._138544_list_9, 32, 32);
			this.barButtonItem_Conferir_Todos.Caption = this.barButtonItem_Conferir_Todos.Caption.Replace("#", "\r\n");
			this.barButtonItem_Conferir_Todos.ImageOptions.Image = Icones_16.Marcar_Todos;
			this.barButtonItem_Conferir_Todos.ImageOptions.LargeImage = Icones_32.Marcar_Todos;
			this.barButtonItem_Conferir_Marcados.Caption = this.barButtonItem_Conferir_Marcados.Caption.Replace("#", "\r\n");
			this.barButtonItem_Conferir_Marcados.ImageOptions.Image = Icones_16.OK_4;
			this.barButtonItem_Conferir_Marcados.ImageOptions.LargeImage = Icones_32.OK_4;
			this.barButtonItem_Fator.Caption = this.barButtonItem_Fator.Caption.Replace("#", "\r\n");
			this.barButtonItem_Fator.ImageOptions.Image = Icones_16.Objeto;
			this.barButtonItem_Fator.ImageOptions.LargeImage = Icones_32.Objeto;
			// The import-from-order button is hidden unless the logged-in company's customization
			// ID equals one specific value. Gerenciar_Ribbon changes only its Enabled state, never
			// its visibility.
			if (Logon.Empresa.ID_Customizacao != "FENVETOR_CAMBUI")
			{
				this.barButtonItem_PC_Importar.Visibility = BarItemVisibility.Never;
			}
		}

		/// <summary>
		/// Must be called before any ribbon action or grid event that reads the validator. With
		/// ShowToolbar false the control becomes read-only and the ribbon state is never computed.
		/// </summary>
		public void Carregar(Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador, bool ShowToolbar = true)
		{
			this.myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;
			this.gridControl_Itens.DataSource = this.myPre_DFe_NFe_Validador.Itens;
			this.Ajustar_Coluna_Item_XML();
			if (!ShowToolbar)
			{
				this.Habilitar_Somente_Leitura();
				return;
			}
			this.Gerenciar_Ribbon();
		}

		/// <summary>
		/// Reassigns the data source and refreshes it, then re-evaluates the XML item column. The
		/// control switches to read-only once the note has a Nota_Fiscal_Terceiros.
		/// </summary>
		public void Atualizar_Grid_Itens()
		{
			this.gridControl_Itens.DataSource = this.myPre_DFe_NFe_Validador.Itens;
			this.gridControl_Itens.RefreshDataSource();
			this.Ajustar_Coluna_Item_XML();
			if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros != null)
			{
				this.Habilitar_Somente_Leitura();
			}
		}

		/// <summary>
		/// No method in this class turns read-only mode back off. Setting mySomente_Leitura stops
		/// the row coloring, and the editable-field list is emptied so no column can be edited.
		/// </summary>
		public void Habilitar_Somente_Leitura()
		{
			this.mySomente_Leitura = true;
			this.layoutControlItem_Toolbar.Visibility = LayoutVisibility.Never;
			this.gridView_Itens.OptionsSelection.MultiSelect = false;
			this.gridColumn_Conferido.Visible = false;
			this.sCamposEditaveis = new string[0];
			this.gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new string[0]);
		}

		/// <summary>
		/// Turns multi-select back on, including after Habilitar_Somente_Leitura has switched it
		/// off.
		/// </summary>
		public void Habilitar_Multi_Select()
		{
			this.gridView_Itens.OptionsSelection.MultiSelect = true;
		}

		/// <summary>
		/// Reads row objects straight from the view instead of through data source indexes.
		/// Negative handles and rows that are not items are skipped, and the result is an empty
		/// list when nothing is selected.
		/// </summary>
		public List<Pre_DFe_NFe_Validador_Itens> Pegar_Itens_Selecionados()
		{
			int[] selectedRows = this.gridView_Itens.GetSelectedRows();
			List<Pre_DFe_NFe_Validador_Itens> itens = new List<Pre_DFe_NFe_Validador_Itens>();
			foreach (int rowHandle in selectedRows)
			{
				if (rowHandle >= 0)
				{
					Pre_DFe_NFe_Validador_Itens pre_DFe_NFe_Validador_Itens = this.gridView_Itens.GetRow(rowHandle) as Pre_DFe_NFe_Validador_Itens;
					if (pre_DFe_NFe_Validador_Itens != null)
					{
						itens.Add(pre_DFe_NFe_Validador_Itens);
					}
				}
			}
			return itens;
		}

		/// <summary>
		/// Set only by Carregar; its Itens list is the grid's data source and is indexed by data
		/// source row index throughout.
		/// </summary>
		private Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;

		/// <summary>
		/// When true, RowCellStyle applies no coloring.
		/// </summary>
		private bool mySomente_Leitura = false;

		/// <summary>
		/// The only columns the user may edit. RowCellStyle leaves them uncolored, and read-only
		/// mode replaces this list with an empty array.
		/// </summary>
		private string[] sCamposEditaveis = new string[]
		{
			"GridCol_NCM_Local",
			"GridCol_Peso_Liquido_Local"
		};
	}
}
