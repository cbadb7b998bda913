/*
 * Shows the visibility restriction rules as a read-only grid and puts New, Details, Delete and
 * Close buttons on a ribbon page. Carregar must be called to load the grid, and the first call
 * also applies the grid settings. Criar_Ribbon stores the ribbon so that Gerenciar_Ribbon can
 * enable Details and Delete when exactly one rule key is returned. Loading runs a stored procedure
 * on a worker thread while a progress panel covers the grid, and that panel also serves as the
 * busy flag. After a save or a delete, the grid reloads and focus returns to the affected row by
 * its revi_id.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
	[ToolboxItem(false)]
	public partial class uscManutencao_Restricao_Visibilidade_Sintetico : UserControl
	{
		/// <summary>
		/// Null until Criar_Ribbon runs, and while it is null Gerenciar_Ribbon returns without
		/// doing anything.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

		/// <summary>
		/// Becomes true after the first Carregar, so the grid setup runs only once and later calls
		/// only reload the data.
		/// </summary>
		private bool myCarregado;

		/// <summary>
		/// The progress panel state is the busy flag, so Atualizar_Grid drops a reload that is
		/// requested while another is still running instead of queuing it.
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
					gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_100);
				}
				else
				{
					gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
				}
			}
		}

		public uscManutencao_Restricao_Visibilidade_Sintetico()
		{
			InitializeComponent();
			// The details handler ignores its arguments, so passing null here is fine.
			gridView_Sintetico.DoubleClick += delegate
			{
				ObjBotao_Detalhes_ItemClick(null, null);
			};
			// Focus, selection and filter changes can each change the keys Gerenciar_Ribbon reads,
			// so the buttons are re-evaluated on each of them.
			gridView_Sintetico.FocusedRowChanged += delegate
			{
				Gerenciar_Ribbon();
			};
			gridView_Sintetico.SelectionChanged += delegate
			{
				Gerenciar_Ribbon();
			};
			gridView_Sintetico.ColumnFilterChanged += delegate
			{
				Gerenciar_Ribbon();
			};
		}

		private void Inicializar_Componentes()
		{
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
			gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = true,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true
			});
			// Criar_Ribbon may already have run, so the button states are refreshed once the grid
			// is set up.
			Gerenciar_Ribbon();
		}

		public void Carregar()
		{
			if (!myCarregado)
			{
				Inicializar_Componentes();
			}
			Atualizar_Grid();
			myCarregado = true;
		}

		private void Atualizar_Grid()
		{
			// int.MinValue means no target row, so the reload tries to keep the row that is
			// focused now.
			Atualizar_Grid(int.MinValue);
		}

		/// <summary>
		/// Because this method is async void, callers continue immediately, and every failure is
		/// handled inside the method instead of reaching them.
		/// </summary>
		private async void Atualizar_Grid(int iID_Item_Selecionado)
		{
			if (CALTARIX_Trabalhando)
			{
				return;
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Restricao_Visibilidade_Sintetico_Atualizar_Grid");
			CALTARIX_Trabalhando = true;
			try
			{
				// The procedure runs on a thread-pool thread and returns its failure as a value,
				// so it is reported the same way as a thrown exception.
				Exception erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
				if (erro == null)
				{
					if (iID_Item_Selecionado == int.MinValue)
					{
						// The focused ID is read while the old table is still bound, before the
						// data source is replaced.
						iID_Item_Selecionado = ID_Focado();
					}
					gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
					if (iID_Item_Selecionado != int.MinValue)
					{
						// Scans rows 0 to RowCount-1 in a straight line. For example, if rule 42
						// now sits in row 3, row 3 gets focus. If no row has that ID, focus is
						// left unchanged.
						for (int i = 0; i < gridView_Sintetico.RowCount; i++)
						{
							if (Convert.ToInt32(gridView_Sintetico.GetRowCellValue(i, "revi_id")) == iID_Item_Selecionado)
							{
								gridView_Sintetico.FocusedRowHandle = i;
								break;
							}
						}
					}
				}
				else
				{
					Util.Erros.Processar_Erro(erro);
				}
			}
			catch (Exception erro2)
			{
				Util.Erros.Processar_Erro(erro2);
			}
			finally
			{
				// Runs even after an error, so the buttons are updated and the grid is unblocked.
				Gerenciar_Ribbon();
				CALTARIX_Trabalhando = false;
			}
		}

		/// <summary>
		/// Returns null on success or the caught exception, and it closes the connection if the
		/// connection is still open.
		/// </summary>
		private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
		{
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objConexao.Carregar_Stored_Procedure(objSP);
				return null;
			}
			catch (Exception erro)
			{
				return erro;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Returns int.MinValue when no data row has focus (a negative handle, for example an empty
		/// grid) or when the ID cell is null or DBNull.
		/// </summary>
		private int ID_Focado()
		{
			if (gridView_Sintetico.FocusedRowHandle < 0)
			{
				return int.MinValue;
			}
			object objID = gridView_Sintetico.GetFocusedRowCellValue("revi_id");
			if (objID == null || objID == DBNull.Value)
			{
				return int.MinValue;
			}
			return Convert.ToInt32(objID);
		}

		private void Gerenciar_Ribbon()
		{
			if (myRibbonControl == null)
			{
				return;
			}
			try
			{
				// Details and Delete are enabled only when exactly one key comes back. With zero
				// or several keys both are disabled, and if a lookup fails both buttons stay as
				// they were.
				List<string> objIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("revi_id", false);
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objIDs.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = objIDs.Count == 1;
			}
			catch
			{
			}
		}

		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			myRibbonControl = objRibbonPage.Ribbon;
			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Novo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objRibbonPageGroup_Novo.Tag = "##";
			objRibbonPageGroup_Novo.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
			objRibbonPageGroup_Novo.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
			objRibbonPageGroup_Novo.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;
			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Sair = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Sair.Tag = "##";
			objRibbonPageGroup_Sair.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate
			{
				this.ParentForm.Close();
			};
			Gerenciar_Ribbon();
		}

		private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
		{
			int iID = ID_Focado();
			// Acts on the focused row only, even when several rows are selected.
			if (iID == int.MinValue || Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
			{
				return;
			}
			CALTARIX.ConexaoSqlClient objConexao = null;
			bool erro_Ocorrido = false;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objConexao.Transacao_Begin();
				// This flag is true only between Begin and Commit. Because of that, a rollback
				// happens only on an open transaction that has not been committed, and never on a
				// connection that failed to open.
				erro_Ocorrido = true;
				new clsRestricao_Visibilidade(Util.Sessao.Sessao_Atual, objConexao)
				{
					ID = iID
				}.Excluir(new clsCALTARIX_Evento_Params_Simples(Name, ""));
				objConexao.Transacao_Commit(false);
				erro_Ocorrido = false;
				// The deleted row's ID is no longer found after the reload, so focus is left
				// wherever the grid places it.
				Atualizar_Grid();
			}
			catch (Exception erro2)
			{
				if (erro_Ocorrido)
				{
					objConexao.Transacao_Rollback();
				}
				Util.Erros.Processar_Erro(erro2);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
		{
			int iID = ID_Focado();
			if (iID == int.MinValue)
			{
				return;
			}
			frmRestricao_Visibilidade objFormulario = new frmRestricao_Visibilidade();
			objFormulario.ID = iID;
			try
			{
				Util.Trabalho.Iniciar(true);
				// A false result means the rule no longer exists. The user is told, and the grid
				// is reloaded to remove it.
				if (!objFormulario.Carregar())
				{
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("A regra não existe mais: foi excluída por outro usuário.");
					Atualizar_Grid();
					return;
				}
			}
			catch (Exception erro)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(erro);
				return;
			}
			finally
			{
				// On the early-return paths Descansar has already been called, so here it runs a
				// second time.
				Util.Trabalho.Descansar();
			}
			// The dialog opens only after the busy indicator is released. Only OK triggers a
			// reload, which refocuses the edited rule.
			if (objFormulario.ShowDialog() == DialogResult.OK)
			{
				Atualizar_Grid(iID);
			}
		}

		private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
		{
			frmRestricao_Visibilidade objFormulario = new frmRestricao_Visibilidade();
			try
			{
				Util.Trabalho.Iniciar(true);
				// The result of Carregar is not checked here, because no ID is set for a new rule.
				objFormulario.Carregar();
			}
			catch (Exception erro)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(erro);
				return;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			if (objFormulario.ShowDialog() == DialogResult.OK)
			{
				// After saving, the form's ID is used to focus the new rule in the reloaded grid.
				Atualizar_Grid(objFormulario.ID);
			}
		}
	}
}
