/*
 * Shows the options of one attribute in an editable grid, loaded by a stored procedure keyed on
 * the attribute id given to the constructor, and writes every committed cell edit to the database
 * in a transaction together with a log event. ShowingEditor decides which cells may open and
 * stores the old value. ValidatingEditor checks the new value, and CellValueChanged builds an
 * UPDATE for the row's id and logs that stored old value as the previous one. Ribbon buttons add
 * options for chosen products or with a literal text, delete an option that passes a permission
 * check and a chain of impediment checks, or toggle its inactivation. Each database action opens
 * its own connection and closes it in finally, and most end by reloading the grid and refocusing
 * the affected row by id, which also refreshes the ribbon buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtGridView = BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
	/// <summary>
	/// Lists the options of one attribute and saves each grid edit straight to the database with a
	/// log entry. Deletion is allowed only when nothing depends on the option; otherwise the form
	/// offers deactivation.
	/// </summary>
	public class frmGerador_Atributo_Lista_Produtos : XtraForm
	{
		/// <summary>
		/// Columns the user may edit. Inicializar_Componentes hands them to the grid helper and
		/// RowCellStyle paints them gray. Any of them that falls outside the special branches of
		/// CellValueChanged is saved as trimmed text.
		/// </summary>
		private static readonly string[] myCampos_Editaveis = { "gratv_formula_codigo", "gratv_formula_descricao", "gratv_valor_literal", "gratv_texto_formacao_codigo", "gratv_texto_formacao_descricao", "gratv_observacoes", "gratv_tag", "gratv_ordem", "gratv_compoe_codigo", "gratv_compoe_descricao", "gratv_omitir_descricao_tecnica" };
		/// <summary>
		/// Maps each Compoe flag to the formation text column it controls.
		/// </summary>
		private static readonly Dictionary<string, string> myCampos_Compoe = new Dictionary<string, string>
		{
			{ "gratv_compoe_codigo", "gratv_texto_formacao_codigo" },
			{ "gratv_compoe_descricao", "gratv_texto_formacao_descricao" }
		};
		/// <summary>
		/// Text shown in place of a NULL formation text.
		/// </summary>
		private static readonly Dictionary<string, string> myTexto_Padrao = new Dictionary<string, string>
		{
			{ "gratv_texto_formacao_codigo", "(usa o código do produto)" },
			{ "gratv_texto_formacao_descricao", "(usa a descrição do produto)" }
		};
		/// <summary>
		/// Columns shown only while Campos Avançados is checked. In ShowingEditor, editing any of
		/// them also needs the formation permission.
		/// </summary>
		private static readonly string[] myCampos_Avancados = { "gratv_texto_formacao_codigo", "gratv_texto_formacao_descricao", "gratv_formula_codigo", "gratv_formula_descricao" };
		/// <summary>
		/// Columns whose blank value is saved as NULL.
		/// </summary>
		private static readonly string[] myCampos_Texto_Opcionais = { "gratv_formula_codigo", "gratv_formula_descricao", "gratv_texto_formacao_codigo", "gratv_texto_formacao_descricao", "gratv_observacoes", "gratv_valor_literal" };

		/// <summary>
		/// Set only while CellValueChanged writes the paired text column back into the grid, so the
		/// nested CellValueChanged this raises returns at once.
		/// </summary>
		private bool myAlreraizando_Celula;
		/// <summary>
		/// Every query and insert is scoped to this attribute id.
		/// </summary>
		private int myGratv_gratr_id = int.MinValue;
		/// <summary>
		/// Text of the cell as it stood when its editor last opened. The log entry of the next
		/// saved edit reports it as the previous value. It stays empty until the first editor
		/// opens.
		/// </summary>
		private string myValor_Anterior_Celula = string.Empty;

		/// <summary>
		/// gratv_gratr_id is the attribute whose options this form lists and extends. The event
		/// hookups below must follow InitializeComponent, because they reference ribbon items and
		/// the grid view that it creates.
		/// </summary>
		public frmGerador_Atributo_Lista_Produtos(int gratv_gratr_id)
		{
			myGratv_gratr_id = gratv_gratr_id;
			InitializeComponent();
			Inicializar_Componentes();
			// The grid loads on Shown, after the form is on screen.
			Shown += (s, e) => Atualizar_Grid();
			barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar_Grid();
			barButtonItem_Add_Produto.ItemClick += (s, e) => Adicionar_Produtos();
			barButtonItem_Add_Sem_Produto.ItemClick += (s, e) => Adicionar_Sem_Produto();
			barButtonItem_Excluir.ItemClick += (s, e) => Excluir();
			barButtonItem_Inativar.ItemClick += (s, e) => Alternar_Inativacao();
			barCheckItem_Avancados.CheckedChanged += (s, e) => Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);
			gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
			gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
			gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
			// Each change of focus refreshes the ribbon, so Excluir and Inativar follow the row
			// the user is on.
			gridView_Itens.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
		}

		/// <summary>
		/// Runs once from the constructor after InitializeComponent, because it configures the
		/// columns and ribbon items the designer created.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
			ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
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
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true
			};
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objGridView_Atributos);
			ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, false, myCampos_Editaveis);
			gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
			gridView_Itens.CustomColumnDisplayText += GridView_Itens_CustomColumnDisplayText;
			// Starts on the red icon. Gerenciar_Ribbon swaps in the green one when the focused row
			// is inactive.
			barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];
			Criar_Editor_Compoe();
			// Applies the ribbon check's initial state, so the advanced columns match it from the
			// start.
			Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);
			Gerenciar_Ribbon();
		}

		/// <summary>
		/// One checkbox editor is shared by both Compoe columns and the omit column. ValueChecked
		/// true and ValueUnchecked false make the grid hold booleans, which CellValueChanged reads
		/// with Convert.ToBoolean.
		/// </summary>
		private void Criar_Editor_Compoe()
		{
			RepositoryItemCheckEdit objChecagem = new RepositoryItemCheckEdit();
			objChecagem.ValueChecked = true;
			objChecagem.ValueUnchecked = false;
			// A null flag shows as a grayed box. Nao_Compoe treats it as composing.
			objChecagem.NullStyle = StyleIndeterminate.Grayed;
			// Posts the checkbox value on click, so CellValueChanged saves it without the user
			// leaving the cell.
			objChecagem.InplaceModeImmediatePostChanges = DefaultBoolean.True;
			gridControl_Itens.RepositoryItems.Add(objChecagem);
			foreach (string sCampo in myCampos_Compoe.Keys)
			{
				// The keys of myCampos_Compoe must match FieldName values of designer columns,
				// since the column is looked up by that name.
				gridView_Itens.Columns[sCampo].ColumnEdit = objChecagem;
			}
			gridView_Itens.Columns["gratv_omitir_descricao_tecnica"].ColumnEdit = objChecagem;
		}

		/// <summary>
		/// bExibir true shows the four formula and formation text columns, and false hides them. No
		/// saved data changes.
		/// </summary>
		private void Alternar_Campos_Avancados(bool bExibir)
		{
			// Batches the visibility changes into a single redraw.
			gridView_Itens.BeginUpdate();
			try
			{
				foreach (string sCampo in myCampos_Avancados)
				{
					gridView_Itens.Columns[sCampo].Visible = bExibir;
				}
			}
			finally
			{
				gridView_Itens.EndUpdate();
			}
		}

		private void Gerenciar_Ribbon()
		{
			// A negative handle means no data row is focused. Both buttons are then disabled and
			// the caption falls back to Inativar.
			bool bTem_Linha = gridView_Itens.FocusedRowHandle >= 0;
			barButtonItem_Excluir.Enabled = bTem_Linha;
			barButtonItem_Inativar.Enabled = bTem_Linha;
			// Caption and icon follow the focused row, so the same button either deactivates or
			// reactivates.
			if (bTem_Linha && Esta_Inativada(gridView_Itens.FocusedRowHandle))
			{
				barButtonItem_Inativar.Caption = "Reativar";
				barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["verde"];
			}
			else
			{
				barButtonItem_Inativar.Caption = "Inativar";
				barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];
			}
		}

		/// <summary>
		/// Replaces only the display text of a NULL formation text. The cell value stays NULL, so
		/// RowCellStyle, Nao_Compoe and the save code still see NULL.
		/// </summary>
		private void GridView_Itens_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Rows with the invalid handle have no source row whose value could be replaced.
			if (e.ListSourceRowIndex == int.MinValue)
			{
				return;
			}
			// Only the two formation text columns have a replacement text.
			if (!myTexto_Padrao.ContainsKey(e.Column.FieldName))
			{
				return;
			}
			if (e.Value != null && e.Value != DBNull.Value)
			{
				return;
			}
			e.DisplayText = myTexto_Padrao[e.Column.FieldName];
		}

		/// <summary>
		/// Styles cells in two independent passes: dim text for NULL formation texts, then a gray
		/// background for cells this row lets the user edit. The checks read the loaded grid row,
		/// so the colours follow the last load.
		/// </summary>
		private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (myTexto_Padrao.ContainsKey(e.Column.FieldName))
			{
				if (e.CellValue == null || e.CellValue == DBNull.Value)
				{
					// Dim text marks the default shown in place of a NULL formation text.
					e.Appearance.ForeColor = Color.DimGray;
				}
			}
			// When the whole view is read-only, no cell gets the edit background.
			if (!gridView_Itens.OptionsBehavior.Editable)
			{
				return;
			}
			if (!myCampos_Editaveis.Contains(e.Column.FieldName))
			{
				return;
			}
			// Tag cells of options with generated products are locked, in line with the refusal in
			// ShowingEditor.
			if (e.Column.FieldName == "gratv_tag" && Possui_Registro_Gerado(e.RowHandle))
			{
				return;
			}
			//O valor de exibicao so se aplica as opcoes sem produto
			if (e.Column.FieldName == "gratv_valor_literal" && Possui_Produto(e.RowHandle))
			{
				return;
			}
			// A formation text whose Compoe flag is false keeps the default background, because
			// ShowingEditor refuses to open it.
			if (Nao_Compoe(e.RowHandle, e.Column.FieldName))
			{
				return;
			}
			// Light gray marks the cells the user can edit. The returns above leave a locked tag,
			// the literal of a product row, and a formation text whose Compoe flag is unchecked on
			// the default background.
			e.Appearance.BackColor = Color.LightGray;
		}

		/// <summary>
		/// Reloads without refocusing any row.
		/// </summary>
		private void Atualizar_Grid()
		{
			Atualizar_Grid(int.MinValue);
		}

		/// <summary>
		/// iID_Item_Selecionado is the gratv_id of the row to focus after the reload, or
		/// int.MinValue for none. A failure before the binding leaves the previous data source in
		/// place and is reported through caltarixErro.
		/// </summary>
		private void Atualizar_Grid(int iID_Item_Selecionado)
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				Stored_Procedure objStored = new Stored_Procedure("sp_frmGerador_Atributo_Lista_Produtos_Atualizar_Grid");
				objStored.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myGratv_gratr_id, false);
				objConexao.Carregar_Stored_Procedure(objStored);
				// Only the first returned table is bound. Its columns must carry the FieldName
				// values the designer columns use.
				gridControl_Itens.DataSource = objStored.Retorno_DataSet.Tables[0];
				// int.MinValue means there is no row to refocus. The search walks the row handles
				// and stops at the first match.
				if (iID_Item_Selecionado != int.MinValue)
				{
					for (int i = 0; i < gridView_Itens.RowCount; i++)
					{
						// RowCount and these handles cover only rows that pass the active filter.
						// An option hidden by the auto filter or the search panel is not found,
						// and then no refocus happens.
						if (Convert.ToInt32(gridView_Itens.GetRowCellValue(i, "gratv_id")) == iID_Item_Selecionado)
						{
							gridView_Itens.FocusedRowHandle = i;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				caltarixErro objCALTARIX_Erro = new caltarixErro();
				objCALTARIX_Erro.CALTARIX_Processar_Erro(ex, this);
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			}
			// Runs even after a load error, so the buttons reflect whatever the grid now holds.
			Gerenciar_Ribbon();
		}

		/// <summary>
		/// Adds one option for each chosen product not yet in the grid, then reloads with the last
		/// added option focused. A false return from the search dialog, or an empty list, adds
		/// nothing.
		/// </summary>
		private void Adicionar_Produtos()
		{
			CALTARIXFormularios objFormularios = new CALTARIXFormularios();
			if (!objFormularios.CALTARIX_Exibir_Buscar_Produto(out List<Objetos.clsProduto> lstProdutos))
			{
				return;
			}
			if (lstProdutos == null || lstProdutos.Count == 0)
			{
				return;
			}
			// iID keeps int.MinValue when every product is skipped, and the reload then refocuses
			// nothing.
			int iID = int.MinValue;
			int iAdicionados = 0;
			int iIgnorados = 0;
			ConexaoSqlClient objConexao = null;
			try
			{
				// Descansar sits in finally, so it pairs with this Iniciar on every exit,
				// including the error return.
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				foreach (Objetos.clsProduto objProduto in lstProdutos)
				{
					// Duplicates are checked against the rows loaded at the last refresh, compared
					// after trimming.
					if (Existe_Produto_No_Grid(objProduto.Pkey))
					{
						iIgnorados += 1;
						continue;
					}
					clsGerador_Produto_Atributo_Valor objVal = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
					objVal.Atributo = new clsGerador_Produto_Atributo(Util.Sessao.Sessao_Atual) { ID = myGratv_gratr_id };
					objVal.Produto = objProduto;
					// Tag and order are fetched for each product, so each insert takes the next
					// number after the previous one.
					objVal.TAG = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_TAG(objConexao, myGratv_gratr_id).ToString();
					objVal.Ordem = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_Ordem(objConexao, myGratv_gratr_id);
					// Each insert is saved on its own. If one fails, the earlier ones stay saved
					// and the grid is not refreshed.
					objVal.Inserir();
					// Only the last inserted id is kept, and that row gets the focus after the
					// reload.
					iID = Convert.ToInt32(objVal.ID);
					iAdicionados += 1;
				}
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
				Util.Trabalho.Descansar();
			}
			// Reached only when every insert succeeded. Example: choosing 3 products, 1 of them
			// already listed, adds 2, focuses the second one added and reports 2 included and 1
			// ignored. If all 3 were listed, it reports 0 included and 3 ignored.
			Atualizar_Grid(iID);
			// When nothing was skipped, no message appears.
			if (iIgnorados > 0)
			{
				Util.Mensagem.Exibir_Informacao(string.Format("{0} opção(ões) incluída(s). {1} produto(s) já estava(m) neste atributo e foi(ram) ignorado(s).", iAdicionados, iIgnorados), this);
			}
		}

		/// <summary>
		/// Creates an option without a product from a text the user types. A false return from the
		/// text dialog adds nothing.
		/// </summary>
		private void Adicionar_Sem_Produto()
		{
			string sValor_Literal = string.Empty;
			CALTARIXFormularios objFormularios = new CALTARIXFormularios();
			if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Nova Opção sem Produto", "Informe o texto que será exibido ao usuário nesta opção. Use para alternativas como N/A ou SEM GRAMPO, que não correspondem a nenhum produto.", true, ref sValor_Literal, false))
			{
				return;
			}
			int iID = int.MinValue;
			ConexaoSqlClient objConexao = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsGerador_Produto_Atributo_Valor objVal = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
				objVal.Atributo = new clsGerador_Produto_Atributo(Util.Sessao.Sessao_Atual) { ID = myGratv_gratr_id };
				// Trimmed before saving, as CellValueChanged does for later edits of this column.
				objVal.Valor_Literal = sValor_Literal.Trim();
				objVal.TAG = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_TAG(objConexao, myGratv_gratr_id).ToString();
				objVal.Ordem = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_Ordem(objConexao, myGratv_gratr_id);
				objVal.Possui_Texto_Formacao_Descricao = true;
				// An empty text rather than NULL is the same value CellValueChanged writes when
				// Compõe a Descrição is unchecked.
				objVal.Texto_Formacao_Descricao = string.Empty;
				objVal.Inserir();
				iID = Convert.ToInt32(objVal.ID);
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
				Util.Trabalho.Descansar();
			}
			Atualizar_Grid(iID);
		}

		/// <summary>
		/// Deletion runs in a fixed order: focused row, permission, impediment check on a first
		/// connection, confirmation, then the delete and its log on a second connection. Any
		/// impediment sends the user to Oferecer_Inativacao instead.
		/// </summary>
		private void Excluir()
		{
			if (gridView_Itens.FocusedRowHandle < 0)
			{
				return;
			}
			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_EXCLUIR_OPCAO");
			// Permission is checked before any database query runs.
			if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", string.Empty))
			{
				return;
			}
			// The id is read once here and used for both the impediment check and the delete.
			int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));
			string sImpedimento = string.Empty;
			ConexaoSqlClient objConexao = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				sImpedimento = Pegar_Impedimento_Exclusao(objConexao, iGratv_id);
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
				Util.Trabalho.Descansar();
			}
			// An empty result from Pegar_Impedimento_Exclusao means the delete may go ahead.
			if (!sImpedimento.IsNullOrWhiteSpace())
			{
				Oferecer_Inativacao(iGratv_id, sImpedimento);
				return;
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes)
			{
				return;
			}
			// Read before the delete, because the refresh afterwards removes the row these values
			// come from.
			string sTag_Excluida = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim();
			string sDescricao_Excluida = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);
			string sProd_Pkey = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_prod_fkey")).Trim();
			bool bTransacao = false;
			try
			{
				Util.Trabalho.Iniciar(true);
				// A new connection is opened here. The one used for the impediment check was
				// already closed in the finally above.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsGerador_Produto_Atributo_Valor objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
				objValor.ID = iGratv_id.ToString();
				// The delete and its log entry share one transaction. A rollback happens only if
				// Begin was reached.
				objConexao.Transacao_Begin();
				bTransacao = true;
				objValor.Excluir();
				// The log keeps the attribute, id, tag, product key and description, so the
				// deleted option can still be traced after its row is gone.
				Util.Seguranca.Registrar_Evento(objConexao, eEventos.Gerador_Opcao_Excluida, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", sDescricao_Excluida, Convert.ToString(iGratv_id), "Exclusão definitiva da opção [" + sDescricao_Excluida + "], TAG " + sTag_Excluida + ".", null, new KeyValuePair<string, string>[]
				{
					new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
					new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
					new KeyValuePair<string, string>("gratv_tag", sTag_Excluida),
					new KeyValuePair<string, string>("gratv_prod_fkey", sProd_Pkey),
					new KeyValuePair<string, string>("descricao", sDescricao_Excluida)
				});
				objConexao.Transacao_Commit(false);
				bTransacao = false;
			}
			catch (Exception ex)
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						if (bTransacao)
						{
							objConexao.Transacao_Rollback();
						}
					}
				}
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
				Util.Trabalho.Descansar();
			}
			// No row is refocused, since the deleted row no longer exists.
			Atualizar_Grid();
		}

		/// <summary>
		/// Returns an empty string when none of the four checks blocks the delete. It runs on the
		/// caller's open connection.
		/// </summary>
		private string Pegar_Impedimento_Exclusao(ConexaoSqlClient objConexao, int iGratv_id)
		{
			// The checks run in this order and only the first hit is reported. Any reason turns
			// the deletion into an offer to deactivate the option.
			if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id))
			{
				return "Esta opção já foi utilizada em produtos gerados, e a TAG dela faz parte do identificador desses produtos.";
			}
			if (clsGerador_Produto_Atributo_Valor.Existe_PokaYoke(objConexao, iGratv_id))
			{
				return "Esta opção é referenciada por regras de Poka-Yoke configuradas no gerador.";
			}
			if (clsGerador_Produto_Rota_Regra.Existe_Regra_Por_Valor(objConexao, iGratv_id))
			{
				return "Esta opção é usada em regras de rota configuradas no gerador.";
			}
			// A tag that is not a number leaves iTag at 0. Such a row passes only when the highest
			// tag of the attribute is 0.
			int.TryParse(Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim(), out int iTag);
			// Only the option holding the highest tag of the attribute can be deleted. With tags 0
			// to 4, deleting tag 2 would leave a gap in the sequence. The tag is read from the
			// focused row, the same row Excluir took the id from.
			if (iTag != clsGerador_Produto_Atributo_Valor.Pegar_Maior_TAG(objConexao, myGratv_gratr_id))
			{
				return "Esta opção não possui a última TAG do atributo, e excluí-la deixaria um buraco na sequência de TAGs.";
			}
			return string.Empty;
		}

		/// <summary>
		/// Called from Excluir when a delete is blocked. sImpedimento is the reason shown to the
		/// user, and a yes inactivates the option through Gravar_Inativacao.
		/// </summary>
		private void Oferecer_Inativacao(int iGratv_id, string sImpedimento)
		{
			// An option that is already inactive only gets the reason; there is nothing left to
			// offer.
			if (Esta_Inativada(gridView_Itens.FocusedRowHandle))
			{
				Util.Mensagem.Exibir_Aviso(sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. A opção já está inativada e não aparece nas novas gerações.", this);
				return;
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. Deseja inativá-la, para que deixe de aparecer nas próximas gerações sem afetar o que já foi gerado?", this) != DialogResult.Yes)
			{
				return;
			}
			Gravar_Inativacao(iGratv_id, true);
		}

		/// <summary>
		/// Flips the focused row's state after a yes in the confirmation: an active option is
		/// inactivated and an inactive one is reactivated.
		/// </summary>
		private void Alternar_Inativacao()
		{
			if (gridView_Itens.FocusedRowHandle < 0)
			{
				return;
			}
			int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));
			// State and description are read before the question, so the message names the option
			// and the action that fits its current state.
			bool bEsta_Inativada = Esta_Inativada(gridView_Itens.FocusedRowHandle);
			string sDescricao = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);
			string sPergunta;
			if (bEsta_Inativada)
			{
				sPergunta = "Deseja reativar a opção \"" + sDescricao + "\", voltando a exibi-la nas próximas gerações?";
			}
			else
			{
				sPergunta = "Deseja inativar a opção \"" + sDescricao + "\"? Ela deixa de aparecer nas próximas gerações, e os produtos já gerados com ela continuam válidos.";
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
			{
				return;
			}
			// Passing the negation lets the same call serve both directions.
			Gravar_Inativacao(iGratv_id, !bEsta_Inativada);
		}

		/// <summary>
		/// bInativar true inactivates the option and false reactivates it. The change and its log
		/// event commit together or roll back together. The reload then refocuses the row by id,
		/// which also refreshes the ribbon caption.
		/// </summary>
		private void Gravar_Inativacao(int iGratv_id, bool bInativar)
		{
			// Read from the focused row before the reload at the end refocuses the row by id.
			string sDescricao = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);
			ConexaoSqlClient objConexao = null;
			bool bTransacao = false;
			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsGerador_Produto_Atributo_Valor objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
				objValor.ID = iGratv_id.ToString();
				objConexao.Transacao_Begin();
				bTransacao = true;
				objValor.Alterar_Inativacao(bInativar);
				// The event type and message follow bInativar, so reactivations are logged apart
				// from inactivations.
				Util.Seguranca.Registrar_Evento(objConexao, bInativar ? eEventos.Gerador_Opcao_Inativada : eEventos.Gerador_Opcao_Reativada, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", sDescricao, Convert.ToString(iGratv_id), bInativar ? "Inativação da opção [" + sDescricao + "]: deixa de aparecer nas próximas gerações." : "Reativação da opção [" + sDescricao + "]: volta a aparecer nas próximas gerações.", null, new KeyValuePair<string, string>[]
				{
					new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
					new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
					new KeyValuePair<string, string>("descricao", sDescricao)
				});
				objConexao.Transacao_Commit(false);
				bTransacao = false;
			}
			catch (Exception ex)
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						if (bTransacao)
						{
							objConexao.Transacao_Rollback();
						}
					}
				}
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
				Util.Trabalho.Descansar();
			}
			Atualizar_Grid(iGratv_id);
		}

		/// <summary>
		/// Reads the generated-record flag loaded with the grid. A negative handle or a NULL flag
		/// counts as not generated.
		/// </summary>
		private bool Possui_Registro_Gerado(int iRow_Handle)
		{
			if (iRow_Handle < 0)
			{
				return false;
			}
			object ret = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_possui_registro");
			if (ret == null || ret == DBNull.Value)
			{
				return false;
			}
			return Convert.ToBoolean(ret);
		}

		/// <summary>
		/// Negative handles report no product.
		/// </summary>
		private bool Possui_Produto(int iRow_Handle)
		{
			if (iRow_Handle < 0)
			{
				return false;
			}
			object ret = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_prod_fkey");
			// A blank or whitespace key counts as no product.
			return ret != null && ret != DBNull.Value && !Convert.ToString(ret).IsNullOrWhiteSpace();
		}

		/// <summary>
		/// Inactive state comes only from gratv_data_inativacao in the loaded row. A negative
		/// handle counts as active.
		/// </summary>
		private bool Esta_Inativada(int iRow_Handle)
		{
			if (iRow_Handle < 0)
			{
				return false;
			}
			object ret = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_data_inativacao");
			// Any non-null date counts as inactive.
			return ret != null && ret != DBNull.Value;
		}

		/// <summary>
		/// Tells whether sCampo_Texto is a formation text whose paired Compoe flag is false in this
		/// row. Example: with gratv_compoe_codigo false, gratv_texto_formacao_codigo gives true and
		/// its editor is refused.
		/// </summary>
		private bool Nao_Compoe(int iRow_Handle, string sCampo_Texto)
		{
			if (iRow_Handle < 0)
			{
				return false;
			}
			foreach (KeyValuePair<string, string> kpPar in myCampos_Compoe)
			{
				if (kpPar.Value != sCampo_Texto)
				{
					continue;
				}
				object ret = gridView_Itens.GetRowCellValue(iRow_Handle, kpPar.Key);
				// Only an explicit false blocks the text column; null and true leave it editable.
				// Fields that are not formation texts never match and return false.
				return ret != null && ret != DBNull.Value && !Convert.ToBoolean(ret);
			}
			return false;
		}

		/// <summary>
		/// Returns the trimmed product description or, for an option without a product, its trimmed
		/// literal. The result is empty when both are blank.
		/// </summary>
		private string Pegar_Descricao_Da_Linha(int iRow_Handle)
		{
			string sDescricao = Convert.ToString(gridView_Itens.GetRowCellValue(iRow_Handle, "prod_desc")).Trim();
			// Options without a product fall back to their display text.
			if (sDescricao.IsNullOrWhiteSpace())
			{
				sDescricao = Convert.ToString(gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_valor_literal")).Trim();
			}
			return sDescricao;
		}

		/// <summary>
		/// Walks the data source rows rather than the visible ones, so a product hidden by a filter
		/// still counts as present.
		/// </summary>
		private bool Existe_Produto_No_Grid(string sProd_Pkey)
		{
			for (int i = 0; i < gridView_Itens.DataController.ListSourceRowCount; i++)
			{
				if (Convert.ToString(gridView_Itens.GetListSourceRowCellValue(i, "gratv_prod_fkey")).Trim() == sProd_Pkey.Trim())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Cancels the editor for a formation text whose Compoe flag is false, for the literal of a
		/// product row, for advanced and checkbox columns without the formation permission, and for
		/// a tag that is locked or lacks the tag permission. The old value is stored before these
		/// checks, so a refused editor also replaces it.
		/// </summary>
		private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
		{
			string sCampo = gridView_Itens.FocusedColumn.FieldName;
			//Guarda o valor atual para o log de alteracao
			myValor_Anterior_Celula = Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, gridView_Itens.FocusedColumn));
			if (Nao_Compoe(gridView_Itens.FocusedRowHandle, sCampo))
			{
				e.Cancel = true;
				return;
			}
			//O valor de exibicao so se aplica a opcao sem produto, e o do produto vem do cadastro
			if (sCampo == "gratv_valor_literal" && Possui_Produto(gridView_Itens.FocusedRowHandle))
			{
				e.Cancel = true;
				return;
			}
			//Edicao dos textos de formacao exige permissao
			if (myCampos_Avancados.Contains(sCampo) || myCampos_Compoe.ContainsKey(sCampo) || sCampo == "gratv_omitir_descricao_tecnica")
			{
				clsRestricoes objRestricoes = new clsRestricoes();
				objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_FORMACAO_OPCAO");
				if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", string.Empty))
				{
					e.Cancel = true;
					return;
				}
			}
			// Columns other than the tag need no further check.
			if (sCampo != "gratv_tag")
			{
				return;
			}
			// This uses the flag loaded with the grid. Validar_TAG repeats the check in the
			// database when the value is committed.
			if (Possui_Registro_Gerado(gridView_Itens.FocusedRowHandle))
			{
				e.Cancel = true;
				Util.Mensagem.Exibir_Aviso("Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos. Alterá-la desvincularia os produtos já existentes, por isso a edição está bloqueada.", this);
				return;
			}
			clsRestricoes objRestricoesTag = new clsRestricoes();
			objRestricoesTag.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_TAG");
			if (!objRestricoesTag.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", string.Empty))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Rejects a value before it reaches the row, so CellValueChanged never gets a blank
		/// literal, a non-numeric or negative order, or a tag that fails Validar_TAG. Other columns
		/// pass without a check.
		/// </summary>
		private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			string sCampo = gridView_Itens.FocusedColumn.FieldName;
			if (sCampo == "gratv_valor_literal")
			{
				if (Convert.ToString(e.Value).IsNullOrWhiteSpace())
				{
					e.ErrorText = "O valor de exibição é obrigatório nas opções sem produto.";
					e.Valid = false;
				}
			}
			else if (sCampo == "gratv_ordem")
			{
				// CellValueChanged converts the order with Convert.ToInt32 and relies on this
				// check having passed.
				if (!int.TryParse(Convert.ToString(e.Value).Trim(), out int iOrdem) || iOrdem < 0)
				{
					e.ErrorText = "A ordenação deve ser um número inteiro igual ou maior que zero.";
					e.Valid = false;
				}
			}
			else if (sCampo == "gratv_tag")
			{
				Validar_TAG(e);
			}
		}

		/// <summary>
		/// Each failed check sets ErrorText and Valid false, then returns. A database error does
		/// the same with the exception message, so a tag is accepted only after every check has
		/// run.
		/// </summary>
		private void Validar_TAG(BaseContainerValidateEditorEventArgs e)
		{
			if (!int.TryParse(Convert.ToString(e.Value).Trim(), out int iTag))
			{
				e.ErrorText = "A TAG deve ser um número inteiro.";
				e.Valid = false;
				return;
			}
			// The focused row's id names the option being edited and is excluded from the repeat
			// check.
			int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				// Checked again in the database because the flag used in ShowingEditor is only as
				// fresh as the last grid load.
				if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id))
				{
					e.ErrorText = "Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos, não podendo mais ser alterada.";
					e.Valid = false;
					return;
				}
				int iQtd_Opcoes = clsGerador_Produto_Atributo_Valor.Contar_Valores(objConexao, myGratv_gratr_id);
				// Tags form a sequence from 0 to the option count minus one. With 5 options the
				// accepted range is 0 to 4, and together with the uniqueness check below an edited
				// tag can only take a number no other option of the attribute holds.
				if (iTag < 0 || iTag > iQtd_Opcoes - 1)
				{
					e.ErrorText = string.Format("A TAG deve ser um número entre 0 e {0}, mantendo a sequência de 1 em 1 dentro do atributo.", iQtd_Opcoes - 1);
					e.Valid = false;
					return;
				}
				// The option's own id is passed so that its current tag does not count as a
				// repeat.
				if (clsGerador_Produto_Atributo_Valor.Existe_TAG(objConexao, myGratv_gratr_id, iTag, iGratv_id))
				{
					e.ErrorText = "Esta TAG já está em uso por outra opção deste atributo, não podendo se repetir.";
					e.Valid = false;
				}
			}
			catch (Exception ex)
			{
				e.ErrorText = ex.Message;
				e.Valid = false;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			}
		}

		/// <summary>
		/// Saves one committed cell as an UPDATE of the option's row by gratv_id, stamps the
		/// session id and server time, and logs the change in the same transaction. On failure it
		/// rolls back if the transaction began, shows the error and reloads.
		/// </summary>
		private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (myAlreraizando_Celula)
			{
				return;
			}
			int iGratv_id = Convert.ToInt32(gridView_Itens.GetRowCellValue(e.RowHandle, "gratv_id"));
			ConexaoSqlClient objConexao = null;
			bool bTransacao = false;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				SQLEdit Edit = new SQLEdit();
				// The WHERE clause is built from the integer id read from the edited row handle,
				// not the focused one.
				Edit.Edit("Gerador_Produto_Atributo_Valor", string.Format("WHERE gratv_id = {0}", iGratv_id), SQLEdit.eType.eUpdate);
				if (myCampos_Compoe.ContainsKey(e.Column.FieldName))
				{
					//Marcar Compoe (S) volta a usar o texto do produto automaticamente
					string sCampo_Texto = myCampos_Compoe[e.Column.FieldName];
					// A NULL value counts as unchecked here, so the text column gets an empty
					// string.
					bool bMarcado = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);
					// When the flag is checked, NULL is stored in the paired text column and the
					// grid shows the product default text. When it is unchecked, an empty string
					// is stored. The database and the grid row get the same value, so the cell
					// matches without a reload.
					if (bMarcado)
					{
						Edit.Fd(sCampo_Texto, "NULL", SQLEdit.eSQLEdit_DataType.eNull, 0, false);
					}
					else
					{
						Edit.Fd(sCampo_Texto, string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
					}
					// The flag stops the SetRowCellValue below from re-entering this handler,
					// which would otherwise issue a second update and a second log entry for the
					// text column.
					myAlreraizando_Celula = true;
					try
					{
						gridView_Itens.SetRowCellValue(e.RowHandle, sCampo_Texto, bMarcado ? DBNull.Value : (object)string.Empty);
					}
					finally
					{
						myAlreraizando_Celula = false;
					}
				}
				else if (e.Column.FieldName == "gratv_omitir_descricao_tecnica")
				{
					// The checkbox boolean is stored as 1 or 0.
					bool bOmitir = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);
					Edit.Fd(e.Column.FieldName, bOmitir ? 1 : 0, SQLEdit.eSQLEdit_DataType.eInteger, 0, false);
				}
				else if (e.Column.FieldName == "gratv_ordem")
				{
					// Stored as an integer. ValidatingEditor has already rejected non-numeric and
					// negative input.
					Edit.Fd(e.Column.FieldName, Convert.ToInt32(e.Value), SQLEdit.eSQLEdit_DataType.eInteger, 0, false);
				}
				else
				{
					string sValor = Convert.ToString(e.Value).Trim();
					// In the optional text columns a blank entry is saved as NULL, not as an empty
					// string. For a formation text this brings back the product default shown by
					// CustomColumnDisplayText. Other columns, such as the tag, are saved trimmed.
					if (sValor.IsNullOrWhiteSpace() && myCampos_Texto_Opcionais.Contains(e.Column.FieldName))
					{
						Edit.Fd(e.Column.FieldName, "NULL", SQLEdit.eSQLEdit_DataType.eNull, 0, false);
					}
					else
					{
						Edit.Fd(e.Column.FieldName, sValor, SQLEdit.eSQLEdit_DataType.eString, 0, false);
					}
				}
				// The session id is stamped on every edit path above.
				Edit.Fd("gratv_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.eInteger, 0, false);
				// The time comes from the database server. It is passed with the same data type as
				// the NULL literal.
				Edit.Fd("gratv_alteracao_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.eNull, 0, false);
				Edit.CreateSQL();
				// The update and its log entry share one transaction, so an edit is never saved
				// without its record.
				objConexao.Transacao_Begin();
				bTransacao = true;
				objConexao.Executar_Sql(Edit.SQL);
				// The new value is logged as its untrimmed text. The old value comes from
				// myValor_Anterior_Celula.
				Registrar_Log_Alteracao_Celula(objConexao, e.RowHandle, iGratv_id, e.Column.FieldName, Convert.ToString(e.Value));
				objConexao.Transacao_Commit(false);
				bTransacao = false;
			}
			catch (Exception ex)
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						if (bTransacao)
						{
							objConexao.Transacao_Rollback();
						}
					}
				}
				caltarixErro objCALTARIX_Erro = new caltarixErro();
				objCALTARIX_Erro.CALTARIX_Processar_Erro(ex, this);
				// Reloading and refocusing the row drops the value the failed save left in the
				// grid.
				Atualizar_Grid(iGratv_id);
				return;
			}
			finally
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			}
		}

		/// <summary>
		/// Called by CellValueChanged inside its transaction and on the same connection. The
		/// description is read from the row at iRow_Handle, which by then already holds the new
		/// value.
		/// </summary>
		private void Registrar_Log_Alteracao_Celula(ConexaoSqlClient objConexao, int iRow_Handle, int iGratv_id, string sCampo, string sValor_Novo)
		{
			string sDescricao = Pegar_Descricao_Da_Linha(iRow_Handle);
			// TAG changes are logged under their own event type. The previous value comes from the
			// capture in ShowingEditor.
			Util.Seguranca.Registrar_Evento(objConexao, sCampo == "gratv_tag" ? eEventos.Gerador_Opcao_TAG_Alterada : eEventos.Gerador_Opcao_Alterada, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", sDescricao, Convert.ToString(iGratv_id), "Alteração do campo [" + sCampo + "] da opção [" + sDescricao + "].", null, new KeyValuePair<string, string>[]
			{
				new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
				new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
				new KeyValuePair<string, string>("campo", sCampo),
				new KeyValuePair<string, string>("valor_anterior", myValor_Anterior_Celula),
				new KeyValuePair<string, string>("valor_novo", sValor_Novo)
			});
		}

		/// <summary>
		/// Designer fields. The ribbon items and grid columns are set up in InitializeComponent,
		/// and the columns bind by FieldName to the stored procedure's columns.
		/// </summary>
		private IContainer components;
		private RibbonControl ribbonControl1;
		private RibbonPage ribbonPage1;
		private RibbonPageGroup ribbonPageGroup1;
		private RibbonPageGroup ribbonPageGroup2;
		private BarButtonItem barButtonItem_Atualizar;
		private BarButtonItem barButtonItem_Add_Produto;
		private BarButtonItem barButtonItem_Add_Sem_Produto;
		private BarButtonItem barButtonItem_Excluir;
		private BarButtonItem barButtonItem_Inativar;
		private BarCheckItem barCheckItem_Avancados;
		private GridControl gridControl_Itens;
		private GridView gridView_Itens;
		private GridColumn gridColumn_Tag;
		private GridColumn gridColumn_Codigo;
		private GridColumn gridColumn_Descricao;
		private GridColumn gridColumn_UN;
		private GridColumn gridColumn_Literal;
		private GridColumn gridColumn_Ordem;
		private GridColumn gridColumn_Texto_Codigo;
		private GridColumn gridColumn_Compoe_Codigo;
		private GridColumn gridColumn_Texto_Descricao;
		private GridColumn gridColumn_Compoe_Descricao;
		private GridColumn gridColumn_Omitir_Desc_Tecnica;
		private GridColumn gridColumn_Formula_Codigo;
		private GridColumn gridColumn_Formula_Descricao;
		private GridColumn gridColumn_Inativacao;
		private GridColumn gridColumn_Usuario;
		private GridColumn gridColumn_Alteracao;
		private GridColumn gridColumn_Observacoes;
		/// <summary>
		/// The id, generated-record flag and product key columns are never set visible. They carry
		/// the values the code reads by field name.
		/// </summary>
		private GridColumn gridColumn_ID;
		private GridColumn gridColumn_Possui_Registro;
		private GridColumn gridColumn_Prod_Fkey;
		private GridColumn gridColumn_Codigo_Resultante;
		private GridColumn gridColumn_Descricao_Resultante;
		/// <summary>
		/// Holds the red and green icons Gerenciar_Ribbon switches between, under the keys vermelho
		/// and verde.
		/// </summary>
		private SvgImageCollection svgImageCollection;

		/// <summary>
		/// Disposing the designer container also disposes the SVG image collection created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the ribbon, grid and columns. The formula and formation text columns are left
		/// hidden here and shown by Alternar_Campos_Avancados. barButtonItem_Inativar gets its icon
		/// later, in Inicializar_Componentes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGerador_Atributo_Lista_Produtos));
			ribbonControl1 = new RibbonControl();
			barButtonItem_Atualizar = new BarButtonItem();
			barButtonItem_Add_Produto = new BarButtonItem();
			barButtonItem_Add_Sem_Produto = new BarButtonItem();
			barButtonItem_Excluir = new BarButtonItem();
			barButtonItem_Inativar = new BarButtonItem();
			barCheckItem_Avancados = new BarCheckItem();
			ribbonPage1 = new RibbonPage();
			ribbonPageGroup1 = new RibbonPageGroup();
			ribbonPageGroup2 = new RibbonPageGroup();
			gridControl_Itens = new GridControl();
			gridView_Itens = new GridView();
			gridColumn_Tag = new GridColumn();
			gridColumn_Codigo = new GridColumn();
			gridColumn_Descricao = new GridColumn();
			gridColumn_UN = new GridColumn();
			gridColumn_Literal = new GridColumn();
			gridColumn_Ordem = new GridColumn();
			gridColumn_Texto_Codigo = new GridColumn();
			gridColumn_Compoe_Codigo = new GridColumn();
			gridColumn_Texto_Descricao = new GridColumn();
			gridColumn_Compoe_Descricao = new GridColumn();
			gridColumn_Omitir_Desc_Tecnica = new GridColumn();
			gridColumn_Formula_Codigo = new GridColumn();
			gridColumn_Formula_Descricao = new GridColumn();
			gridColumn_Inativacao = new GridColumn();
			gridColumn_Usuario = new GridColumn();
			gridColumn_Alteracao = new GridColumn();
			gridColumn_Observacoes = new GridColumn();
			gridColumn_ID = new GridColumn();
			gridColumn_Possui_Registro = new GridColumn();
			gridColumn_Prod_Fkey = new GridColumn();
			gridColumn_Codigo_Resultante = new GridColumn();
			gridColumn_Descricao_Resultante = new GridColumn();
			svgImageCollection = new SvgImageCollection(components);
			((ISupportInitialize)ribbonControl1).BeginInit();
			((ISupportInitialize)gridControl_Itens).BeginInit();
			((ISupportInitialize)gridView_Itens).BeginInit();
			((ISupportInitialize)svgImageCollection).BeginInit();
			SuspendLayout();
			ribbonControl1.AllowMinimizeRibbon = false;
			ribbonControl1.DrawGroupCaptions = DefaultBoolean.False;
			ribbonControl1.DrawGroupsBorderMode = DefaultBoolean.True;
			ribbonControl1.ExpandCollapseItem.Id = 0;
			ribbonControl1.Items.AddRange(new BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_Atualizar, barButtonItem_Add_Produto, barButtonItem_Add_Sem_Produto, barButtonItem_Excluir, barButtonItem_Inativar, barCheckItem_Avancados });
			ribbonControl1.Location = new Point(0, 0);
			ribbonControl1.MaxItemId = 7;
			ribbonControl1.Name = "ribbonControl1";
			ribbonControl1.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
			ribbonControl1.RibbonStyle = RibbonControlStyle.Office2019;
			ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
			ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
			ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
			ribbonControl1.ShowMoreCommandsButton = DefaultBoolean.False;
			ribbonControl1.ShowPageHeadersInFormCaption = DefaultBoolean.False;
			ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
			ribbonControl1.ShowQatLocationSelector = false;
			ribbonControl1.ShowToolbarCustomizeItem = false;
			ribbonControl1.Size = new Size(1100, 57);
			ribbonControl1.Toolbar.ShowCustomizeItem = false;
			ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
			barButtonItem_Atualizar.Caption = "Atualizar Grid";
			barButtonItem_Atualizar.Id = 1;
			barButtonItem_Atualizar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
			barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
			barButtonItem_Add_Produto.Caption = "Adicionar Produtos";
			barButtonItem_Add_Produto.Id = 2;
			barButtonItem_Add_Produto.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Add_Produto.ImageOptions.SvgImage");
			barButtonItem_Add_Produto.Name = "barButtonItem_Add_Produto";
			barButtonItem_Add_Sem_Produto.Caption = "Adicionar sem Produto";
			barButtonItem_Add_Sem_Produto.Id = 3;
			barButtonItem_Add_Sem_Produto.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Add_Sem_Produto.ImageOptions.SvgImage");
			barButtonItem_Add_Sem_Produto.Name = "barButtonItem_Add_Sem_Produto";
			barButtonItem_Excluir.Caption = "Excluir";
			barButtonItem_Excluir.Id = 4;
			barButtonItem_Excluir.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage");
			barButtonItem_Excluir.Name = "barButtonItem_Excluir";
			barButtonItem_Inativar.Caption = "Inativar";
			barButtonItem_Inativar.Id = 5;
			barButtonItem_Inativar.Name = "barButtonItem_Inativar";
			barCheckItem_Avancados.Caption = "Campos Avançados";
			barCheckItem_Avancados.Id = 6;
			barCheckItem_Avancados.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barCheckItem_Avancados.ImageOptions.SvgImage");
			barCheckItem_Avancados.Name = "barCheckItem_Avancados";
			ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2 });
			ribbonPage1.Name = "ribbonPage1";
			ribbonPage1.Text = "Principal";
			ribbonPageGroup1.ItemLinks.Add(barButtonItem_Atualizar);
			ribbonPageGroup1.Name = "ribbonPageGroup1";
			ribbonPageGroup1.Text = "ribbonPageGroup1";
			ribbonPageGroup2.ItemLinks.Add(barButtonItem_Add_Produto);
			ribbonPageGroup2.ItemLinks.Add(barButtonItem_Add_Sem_Produto);
			ribbonPageGroup2.ItemLinks.Add(barButtonItem_Excluir);
			ribbonPageGroup2.ItemLinks.Add(barButtonItem_Inativar);
			ribbonPageGroup2.ItemLinks.Add(barCheckItem_Avancados);
			ribbonPageGroup2.Name = "ribbonPageGroup2";
			ribbonPageGroup2.Text = "ribbonPageGroup2";
			gridControl_Itens.Dock = DockStyle.Fill;
			gridControl_Itens.Location = new Point(0, 57);
			gridControl_Itens.MainView = gridView_Itens;
			gridControl_Itens.MenuManager = ribbonControl1;
			gridControl_Itens.Name = "gridControl_Itens";
			gridControl_Itens.Size = new Size(1100, 425);
			gridControl_Itens.TabIndex = 1;
			gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
			gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Tag, gridColumn_Codigo, gridColumn_Descricao, gridColumn_UN, gridColumn_Literal, gridColumn_Ordem, gridColumn_Texto_Codigo, gridColumn_Compoe_Codigo, gridColumn_Texto_Descricao, gridColumn_Compoe_Descricao, gridColumn_Omitir_Desc_Tecnica, gridColumn_Formula_Codigo, gridColumn_Formula_Descricao, gridColumn_Inativacao, gridColumn_Usuario, gridColumn_Alteracao, gridColumn_Observacoes, gridColumn_ID, gridColumn_Possui_Registro, gridColumn_Prod_Fkey, gridColumn_Codigo_Resultante, gridColumn_Descricao_Resultante });
			gridView_Itens.GridControl = gridControl_Itens;
			gridView_Itens.Name = "gridView_Itens";
			gridView_Itens.OptionsView.ColumnAutoWidth = false;
			gridColumn_Tag.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Tag.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tag.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tag.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tag.Caption = "TAG";
			gridColumn_Tag.FieldName = "gratv_tag";
			gridColumn_Tag.Fixed = FixedStyle.Left;
			gridColumn_Tag.Name = "gridColumn_Tag";
			gridColumn_Tag.Visible = true;
			gridColumn_Tag.VisibleIndex = 0;
			gridColumn_Tag.Width = 50;
			gridColumn_Codigo.Caption = "Código do Produto";
			gridColumn_Codigo.FieldName = "prod_bar__code";
			gridColumn_Codigo.Fixed = FixedStyle.Left;
			gridColumn_Codigo.Name = "gridColumn_Codigo";
			gridColumn_Codigo.OptionsColumn.AllowEdit = false;
			gridColumn_Codigo.OptionsColumn.ReadOnly = true;
			gridColumn_Codigo.Visible = true;
			gridColumn_Codigo.VisibleIndex = 1;
			gridColumn_Codigo.Width = 140;
			gridColumn_Descricao.Caption = "Descrição do Produto";
			gridColumn_Descricao.FieldName = "prod_desc";
			gridColumn_Descricao.Name = "gridColumn_Descricao";
			gridColumn_Descricao.OptionsColumn.AllowEdit = false;
			gridColumn_Descricao.OptionsColumn.ReadOnly = true;
			gridColumn_Descricao.Visible = true;
			gridColumn_Descricao.VisibleIndex = 2;
			gridColumn_Descricao.Width = 220;
			gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_UN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_UN.Caption = "UN";
			gridColumn_UN.FieldName = "prod_unit";
			gridColumn_UN.Name = "gridColumn_UN";
			gridColumn_UN.OptionsColumn.AllowEdit = false;
			gridColumn_UN.OptionsColumn.ReadOnly = true;
			gridColumn_UN.Visible = true;
			gridColumn_UN.VisibleIndex = 3;
			gridColumn_UN.Width = 45;
			gridColumn_Literal.Caption = "Valor de Exibição (opção sem produto)";
			gridColumn_Literal.FieldName = "gratv_valor_literal";
			gridColumn_Literal.Name = "gridColumn_Literal";
			gridColumn_Literal.ToolTip = "Só se aplica às opções sem produto, do tipo N/A. Quando há produto, a exibição vem do próprio produto.";
			gridColumn_Literal.Visible = true;
			gridColumn_Literal.VisibleIndex = 4;
			gridColumn_Literal.Width = 150;
			gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Ordem.Caption = "Ordenação";
			gridColumn_Ordem.DisplayFormat.FormatString = "{0:N0}";
			gridColumn_Ordem.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Ordem.FieldName = "gratv_ordem";
			gridColumn_Ordem.Name = "gridColumn_Ordem";
			gridColumn_Ordem.Visible = true;
			gridColumn_Ordem.VisibleIndex = 5;
			gridColumn_Ordem.Width = 70;
			gridColumn_Texto_Codigo.Caption = "Código Personalizado";
			gridColumn_Texto_Codigo.FieldName = "gratv_texto_formacao_codigo";
			gridColumn_Texto_Codigo.Name = "gridColumn_Texto_Codigo";
			gridColumn_Texto_Codigo.Width = 120;
			gridColumn_Compoe_Codigo.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Compoe_Codigo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Compoe_Codigo.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Compoe_Codigo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Compoe_Codigo.Caption = "Compõe o Código";
			gridColumn_Compoe_Codigo.FieldName = "gratv_compoe_codigo";
			gridColumn_Compoe_Codigo.Name = "gridColumn_Compoe_Codigo";
			gridColumn_Compoe_Codigo.ToolTip = "Desmarcado, esta opção não acrescenta nada ao código gerado.";
			gridColumn_Compoe_Codigo.Visible = true;
			gridColumn_Compoe_Codigo.VisibleIndex = 6;
			gridColumn_Compoe_Codigo.Width = 80;
			gridColumn_Texto_Descricao.Caption = "Descrição Personalizada";
			gridColumn_Texto_Descricao.FieldName = "gratv_texto_formacao_descricao";
			gridColumn_Texto_Descricao.Name = "gridColumn_Texto_Descricao";
			gridColumn_Texto_Descricao.Width = 120;
			gridColumn_Compoe_Descricao.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Compoe_Descricao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Compoe_Descricao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Compoe_Descricao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Compoe_Descricao.Caption = "Compõe a Descrição";
			gridColumn_Compoe_Descricao.FieldName = "gratv_compoe_descricao";
			gridColumn_Compoe_Descricao.Name = "gridColumn_Compoe_Descricao";
			gridColumn_Compoe_Descricao.ToolTip = "Desmarcado, esta opção não acrescenta nada à descrição gerada.";
			gridColumn_Compoe_Descricao.Visible = true;
			gridColumn_Compoe_Descricao.VisibleIndex = 8;
			gridColumn_Compoe_Descricao.Width = 80;
			gridColumn_Omitir_Desc_Tecnica.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Omitir_Desc_Tecnica.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Omitir_Desc_Tecnica.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Omitir_Desc_Tecnica.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Omitir_Desc_Tecnica.Caption = "Fora da Descrição Técnica";
			gridColumn_Omitir_Desc_Tecnica.FieldName = "gratv_omitir_descricao_tecnica";
			gridColumn_Omitir_Desc_Tecnica.Name = "gridColumn_Omitir_Desc_Tecnica";
			gridColumn_Omitir_Desc_Tecnica.ToolTip = "Marcada, quando esta opção é escolhida o atributo não aparece na descrição técnica do produto gerado (ex.: N/A, SEM, NÃO).";
			gridColumn_Omitir_Desc_Tecnica.Visible = true;
			gridColumn_Omitir_Desc_Tecnica.VisibleIndex = 9;
			gridColumn_Omitir_Desc_Tecnica.Width = 80;
			gridColumn_Formula_Codigo.Caption = "Fórmula de Código (substitui padrão)";
			gridColumn_Formula_Codigo.FieldName = "gratv_formula_codigo";
			gridColumn_Formula_Codigo.Name = "gridColumn_Formula_Codigo";
			gridColumn_Formula_Codigo.Width = 120;
			gridColumn_Formula_Descricao.Caption = "Fórmula de Descrição (substitui padrão)";
			gridColumn_Formula_Descricao.FieldName = "gratv_formula_descricao";
			gridColumn_Formula_Descricao.Name = "gridColumn_Formula_Descricao";
			gridColumn_Formula_Descricao.Width = 120;
			gridColumn_Inativacao.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Inativacao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Inativacao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Inativacao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Inativacao.Caption = "Inativado Em";
			gridColumn_Inativacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			gridColumn_Inativacao.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn_Inativacao.FieldName = "gratv_data_inativacao";
			gridColumn_Inativacao.Name = "gridColumn_Inativacao";
			gridColumn_Inativacao.OptionsColumn.AllowEdit = false;
			gridColumn_Inativacao.OptionsColumn.ReadOnly = true;
			gridColumn_Inativacao.Visible = true;
			gridColumn_Inativacao.VisibleIndex = 11;
			gridColumn_Inativacao.Width = 100;
			gridColumn_Usuario.Caption = "Usuario";
			gridColumn_Usuario.FieldName = "cuse_desc";
			gridColumn_Usuario.Name = "gridColumn_Usuario";
			gridColumn_Usuario.OptionsColumn.AllowEdit = false;
			gridColumn_Usuario.OptionsColumn.ReadOnly = true;
			gridColumn_Usuario.Visible = true;
			gridColumn_Usuario.VisibleIndex = 12;
			gridColumn_Usuario.Width = 130;
			gridColumn_Alteracao.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Alteracao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Alteracao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Alteracao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Alteracao.Caption = "Última Alteração";
			gridColumn_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			gridColumn_Alteracao.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn_Alteracao.FieldName = "gratv_alteracao_data";
			gridColumn_Alteracao.Name = "gridColumn_Alteracao";
			gridColumn_Alteracao.OptionsColumn.AllowEdit = false;
			gridColumn_Alteracao.OptionsColumn.ReadOnly = true;
			gridColumn_Alteracao.Visible = true;
			gridColumn_Alteracao.VisibleIndex = 13;
			gridColumn_Alteracao.Width = 100;
			gridColumn_Observacoes.Caption = "Observações";
			gridColumn_Observacoes.FieldName = "gratv_observacoes";
			gridColumn_Observacoes.Name = "gridColumn_Observacoes";
			gridColumn_Observacoes.Visible = true;
			gridColumn_Observacoes.VisibleIndex = 14;
			gridColumn_Observacoes.Width = 220;
			gridColumn_ID.Caption = "gratv_id";
			gridColumn_ID.FieldName = "gratv_id";
			gridColumn_ID.Name = "gridColumn_ID";
			gridColumn_Possui_Registro.Caption = "gratv_possui_registro";
			gridColumn_Possui_Registro.FieldName = "gratv_possui_registro";
			gridColumn_Possui_Registro.Name = "gridColumn_Possui_Registro";
			gridColumn_Prod_Fkey.Caption = "gratv_prod_fkey";
			gridColumn_Prod_Fkey.FieldName = "gratv_prod_fkey";
			gridColumn_Prod_Fkey.Name = "gridColumn_Prod_Fkey";
			gridColumn_Codigo_Resultante.Caption = "Entra no Código como";
			gridColumn_Codigo_Resultante.FieldName = "gratv_codigo_resultante";
			gridColumn_Codigo_Resultante.Name = "gridColumn_Codigo_Resultante";
			gridColumn_Codigo_Resultante.OptionsColumn.AllowEdit = false;
			gridColumn_Codigo_Resultante.OptionsColumn.ReadOnly = true;
			gridColumn_Codigo_Resultante.ToolTip = "Pedaço que esta opção acrescenta ao código do produto gerado.";
			gridColumn_Codigo_Resultante.Visible = true;
			gridColumn_Codigo_Resultante.VisibleIndex = 7;
			gridColumn_Codigo_Resultante.Width = 150;
			gridColumn_Descricao_Resultante.Caption = "Entra na Descrição como";
			gridColumn_Descricao_Resultante.FieldName = "gratv_descricao_resultante";
			gridColumn_Descricao_Resultante.Name = "gridColumn_Descricao_Resultante";
			gridColumn_Descricao_Resultante.OptionsColumn.AllowEdit = false;
			gridColumn_Descricao_Resultante.OptionsColumn.ReadOnly = true;
			gridColumn_Descricao_Resultante.ToolTip = "Pedaço que esta opção acrescenta à descrição do produto gerado.";
			gridColumn_Descricao_Resultante.Visible = true;
			gridColumn_Descricao_Resultante.VisibleIndex = 10;
			gridColumn_Descricao_Resultante.Width = 200;
			svgImageCollection.Add("vermelho", (SvgImage)resources.GetObject("svgImageCollection.vermelho"));
			svgImageCollection.Add("verde", (SvgImage)resources.GetObject("svgImageCollection.verde"));
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1100, 482);
			Controls.Add(gridControl_Itens);
			Controls.Add(ribbonControl1);
			Name = "frmGerador_Atributo_Lista_Produtos";
			Text = "Configuração de Valor - Lista de Produtos";
			((ISupportInitialize)ribbonControl1).EndInit();
			((ISupportInitialize)gridControl_Itens).EndInit();
			((ISupportInitialize)gridView_Itens).EndInit();
			((ISupportInitialize)svgImageCollection).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
