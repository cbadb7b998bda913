/*
 * Lists financial movement types in a read-only grid and opens a detail form to create or edit
 * them. Carregar does one-time setup of the options toolbar and grid appearance, then reloads the
 * data. The stored procedure runs on a background thread, its first result table is bound to the
 * grid, and focus returns to a row matched by its mofi_pkey key. Criar_Ribbon must run before
 * Gerenciar_Ribbon has any effect. After that, the Detalhes button is enabled only when exactly
 * one key is selected.
 */
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
	[System.ComponentModel.ToolboxItem(false)]
	public partial class uscManutencao_Tipo_Movimento_Financeiro_Sintetico : UserControl
	{
		/// <summary>
		/// Controle de Ribbon principal
		/// </summary>
		private RibbonControl myRibbonControl;

		/// <summary>
		/// Indica se a tela já foi carregada
		/// </summary>
		private bool myCarregado;

		/// <summary>
		/// Indica/Controla se a classe está trabalhando
		/// </summary>
		public bool CALTARIX_Trabalhando
		{
			get
			{
				// The grid's progress panel serves as the busy flag, so checking it here is what
				// stops two loads from overlapping.
				return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
			}
			set
			{
				if (value)
					gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
				else
					gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
			}
		}

		/// <summary>
		/// Construtor
		/// </summary>
		public uscManutencao_Tipo_Movimento_Financeiro_Sintetico()
		{
			InitializeComponent();
			// A double-click reuses the Detalhes handler with null event args; that handler reads
			// only the focused row, never its arguments.
			gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
			// Changes to focus, selection or filter can all change how many keys are selected, so
			// each one recomputes the Ribbon state.
			gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
			gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
			gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
		}

		/// <summary>
		/// Inicializar Componentes
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Controles de Apoio
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
			gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true,
				
			});
			// If Criar_Ribbon has not been called yet, this returns at once because no Ribbon is
			// stored.
			Gerenciar_Ribbon();
		}

		/// <summary>
		/// Carregar Dados
		/// </summary>
		public void Carregar()
		{
			// Setup happens only on the first call; later calls only refresh the data.
			if (!myCarregado)
				Inicializar_Componentes();
			// Atualizar_Grid is async void, so it returns to here at its first await, before the
			// data has loaded.
			Atualizar_Grid();
			myCarregado = true;
		}

		/// <summary>
		/// Carregar Dados no Grid
		/// </summary>
		private void Atualizar_Grid()
		{
			Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Carregar Dados no Grid
		/// </summary>
		private async void Atualizar_Grid(string sID_Selecionado)
		{
			// A refresh requested while a load is running is dropped, not queued.
			if (CALTARIX_Trabalhando)
				return;
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Movimento_Financeiro_Sintetico_Atualizar_Grid");
			CALTARIX_Trabalhando = true;
			try
			{
				// The query runs on the thread pool and returns failures as a value instead of
				// throwing. The code after the await then runs back on the UI thread to touch the
				// grid.
				Exception objErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
				if (objErro == null)
				{
					// With no key passed in, the currently focused key is read before the
					// DataSource is replaced. For example, if the row with key "15" is focused,
					// the row with key "15" is focused again after the rebind.
					if (string.IsNullOrWhiteSpace(sID_Selecionado))
						sID_Selecionado = ID_Focado();

					gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
					if (!string.IsNullOrWhiteSpace(sID_Selecionado))
					{
						for (int i = 0; i < gridView_Sintetico.RowCount; i++)
						{
							// Both sides are trimmed, so keys padded with whitespace still match;
							// only the first matching row is focused.
							if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "mofi_pkey")).Trim() == sID_Selecionado.Trim())
							{
								gridView_Sintetico.FocusedRowHandle = i;
								// Returning here still runs the finally block, which updates the
								// Ribbon and clears the busy flag.
								return;
							}
						}
					}
				}
				else
				{
					CALTARIX_Trabalhando = false;
					Util.Erros.Processar_Erro(objErro);
				}
			}
			catch (Exception oErro)
			{
				CALTARIX_Trabalhando = false;
				Util.Erros.Processar_Erro(oErro);
			}
			finally
			{
				// Running in finally means every path, including an early return or an error,
				// re-enables the grid and refreshes the Ribbon.
				Gerenciar_Ribbon();
				CALTARIX_Trabalhando = false;
			}
		}

		/// <summary>
		/// Carregar Stored Procedure da  consulta
		/// </summary>
		/// <param name="objSP">Stored a ser processada</param>
		/// <returns>Retorno de Falha (NULL igual SEM FALHA)</returns>
		private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
		{
			CALTARIX.ConexaoSqlClient objConsulta = null;

			try
			{
				// Consulta
				objConsulta = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				// Atualizar_Grid reads the result from objSP.Retorno_DataSet after this method
				// returns.
				objConsulta.Carregar_Stored_Procedure(objSP);
				return null;
			}
			catch (Exception oErro)
			{
				// Returning the exception lets the UI-thread caller report it once the await
				// completes.
				return oErro;
			}
			finally
			{
				// Fecha a conexão se estiver aberta
				if (objConsulta != null && objConsulta.Estado_Conexao == ConnectionState.Open)
					objConsulta.Fechar();
			}
		}

		/// <summary>
		/// ID Movimento Focado
		/// </summary>
		private string ID_Focado()
		{
			// Verifico se não tem nenhum registro focado
			if (gridView_Sintetico.FocusedRowHandle < 0)
				return string.Empty;
			// An empty string means "no record" to every caller: there is no focused row, or the
			// key is null or DBNull.
			object Valor = gridView_Sintetico.GetFocusedRowCellValue("mofi_pkey");
			// Verifico se o valor é vazio
			if (Valor == null || Valor == DBNull.Value)
				return string.Empty;
			return Valor.ToString().Trim();
		}

		/// <summary>
		/// Gerenciar Ribbon
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			if (myRibbonControl == null)
				return;

			try
			{
				// The keys are taken from the selected rows. Any exception is swallowed, so a
				// failure leaves the button state as it was.
				List<string> ItensSelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("mofi_pkey");
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (ItensSelecionados.Count == 1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Criar Ribbon
		/// </summary>
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			// Storing the Ribbon is what lets Gerenciar_Ribbon start enabling and disabling the
			// Detalhes button.
			myRibbonControl = objRibbonPage.Ribbon;
			#region Principal
			RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objGrupo.Tag = "##";
			objGrupo.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
			objGrupo.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
			#endregion
			
			#region Fechar
			objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objGrupo.Tag = "##";
			objGrupo.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) =>
			{
				// The Fechar button closes the form that hosts this control.
				this.ParentForm.Close();
			};
			#endregion
			Gerenciar_Ribbon();
		}

		#region Ribbon
		/// <summary>
		/// Botão Detalhes Movimento Financeiro
		/// </summary>
		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Pega o ID do registro
			string IDFocado = ID_Focado();

			// Without a focused key, the click does nothing.
			if (string.IsNullOrWhiteSpace(IDFocado))
				return;

			frmTipo_Movimento_Financeiro objForm = new frmTipo_Movimento_Financeiro();
			objForm.ID = IDFocado;
			try
			{
				Util.Trabalho.Iniciar(true);
				// A false result is treated as the record being gone, so the user is warned and
				// the list is reloaded, then the dialog is skipped.
				if (!(objForm.Carregar()))
				{
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("O tipo de movimento não foi localizado. A lista vai ser atualizada.");
					Atualizar_Grid();
					return;
				}
			}
			catch (Exception oErro)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(oErro);
				return;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			// The dialog opens only after a successful load; on OK, the refresh focuses the same
			// key again.
			if (objForm.ShowDialog() == DialogResult.OK)
				Atualizar_Grid(IDFocado);
		}

		/// <summary>
		/// Botão Novo Movimento Financeiro
		/// </summary>
		private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
		{
			frmTipo_Movimento_Financeiro objForm = new frmTipo_Movimento_Financeiro();
			try
			{
				Util.Trabalho.Iniciar(true);
				// For a new record, the return value of Carregar is not checked.
				objForm.Carregar();
			}
			catch (Exception oErro)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(oErro);
				return;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			// After OK, objForm.ID is passed on so the refresh focuses the row whose key matches
			// it.
			if (objForm.ShowDialog() == DialogResult.OK)
				Atualizar_Grid(objForm.ID);
		}

		#endregion
	}
}
