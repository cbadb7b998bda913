/*
 * Lists structure node types in a DevExpress grid, filled from a stored procedure run on a
 * background task, with ribbon buttons to create, open and delete entries. Carregar must be called
 * to set up the grid once and load data, and Criar_Ribbon hands over the ribbon whose Detalhes and
 * Excluir buttons Gerenciar_Ribbon keeps in step with the selection. Each reload tries to keep the
 * same record focused by matching its Codigo_Interno value. The CALTARIX_Trabalhando flag, backed
 * by the grid's progress panel, stops a reload from starting while another is still running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;


using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.Data;

namespace BriveVan.Cadastros.Vendas.Tipo_No_Estrutura
{
	[ToolboxItem(false)]
	public partial class uscManutencao_Tipo_No_Estrutura_Sintetico : UserControl
	{
		/// <summary>
		/// Set only in Criar_Ribbon; while it is null, Gerenciar_Ribbon returns at once, so button
		/// states are not managed until the ribbon exists.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		/// <summary>
		/// Lets Carregar run Inicializar_Componentes on the first call only; later calls just
		/// reload the grid.
		/// </summary>
		private bool myCarregado = false;

		/// <summary>
		/// Reading it asks the grid whether its progress panel is active; setting true starts the
		/// panel and false stops it, which is what Atualizar_Grid uses as its busy guard.
		/// </summary>
		public bool CALTARIX_Trabalhando { get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); } set { if (value) { gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); } else { gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); } } }

		public uscManutencao_Tipo_No_Estrutura_Sintetico()
		{
			InitializeComponent();
			// The Detalhes handler never reads its event args, so passing null here is harmless.
			this.gridView_Sintetico.DoubleClick += (s, ee) => { this.ObjBotao_Detalhes_ItemClick(s, null); };
			this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
			this.gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
			this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
			// Rows whose Inativo value converts to true are drawn grey and italic; negative
			// handles are not data rows and are skipped, and any conversion error leaves the
			// default look.
			this.gridView_Sintetico.RowStyle += (s, e) => {
				if (e.RowHandle < 0)
				{
					return;
				}
				try
				{
					bool Excluido = Convert.ToBoolean(this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "Inativo"));
					if (Excluido)
					{
						e.Appearance.ForeColor = System.Drawing.Color.Gray;
						e.Appearance.Font = new Font(e.Appearance.Font, System.Drawing.FontStyle.Italic);
					}
				} catch { }
			};
		}

		private void Inicializar_Componentes()
		{
			// Points the options bar at this view, so its column, export and print buttons act on
			// this grid.
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
			this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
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
			// Sets the initial button state; it does nothing if Criar_Ribbon has not run yet.
			Gerenciar_Ribbon();
		}

		public void Carregar()
		{
			if (!myCarregado)
			{
				this.Inicializar_Componentes();
			}
			// Atualizar_Grid is async void, so it returns at its first await and myCarregado
			// becomes true before the data has arrived.
			this.Atualizar_Grid();
			myCarregado = true;
		}

		private	void Atualizar_Grid()
		{
			Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Callers cannot await this method, so it catches its own errors. With an empty ID it
		/// reuses the focused row's Codigo_Interno; for example, if ID 7 was focused and after the
		/// reload it sits in row 3, row 3 gets focus again.
		/// </summary>
		private async void Atualizar_Grid(string sID_Item_Selecionado)
		{
			// A call made while a reload is running is dropped, not queued.
			if (this.CALTARIX_Trabalhando)
			{
				return;
			}
			var objSP 					= new Stored_Procedure("sp_uscManutencao_Tipo_No_Estrutura_Sintetico_Atualizar_Grid");
			this.CALTARIX_Trabalhando 		= true;
			try
			{
				// The query runs off the UI thread and returns its exception instead of throwing
				// it, so the error is handled back here after the await.
				var objErro				= await Task.Run(() => this.Carregar_Stored_Procedure(objSP));
				if (objErro == null)
				{
					if (sID_Item_Selecionado.IsNullOrWhiteSpace())
					{
						if (this.gridView_Sintetico.FocusedRowHandle >= 0)
						{
							try
							{
								// Read before DataSource is replaced, because binding a new table
								// resets the focused row.
								sID_Item_Selecionado 			= this.gridView_Sintetico.GetFocusedRowCellValue("Codigo_Interno").ToString();
							}
							catch
							{
								sID_Item_Selecionado 			= string.Empty;
							}
						}
					}
					this.gridControl_Sintetico.DataSource    	= objSP.Retorno_DataSet.Tables[0];
					if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
					{
						// Linear scan of the rows in the view; if no row matches, focus is left
						// wherever the grid puts it.
						for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
						{
							if (this.gridView_Sintetico.GetRowCellValue(i, "Codigo_Interno").ToString() == sID_Item_Selecionado)
							{
								this.gridView_Sintetico.FocusedRowHandle 	= i;
								break;
							}
						}
					}
				}
				else
				{
					Util.Erros.Processar_Erro(objErro);
				}
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// Runs on success and failure alike, so the buttons reflect the new data before
				// the busy flag is cleared.
				this.Gerenciar_Ribbon();
				this.CALTARIX_Trabalhando         				= false;
			}
		}

		/// <summary>
		/// Returns null on success and the exception on failure; the caller then reads the result
		/// from objSP.Retorno_DataSet.
		/// </summary>
		private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
		{
			ConexaoSqlClient objCon					= null;
			try
			{
				objCon								= new ConexaoSqlClient(Util.Logon.String_Conexao);
				objCon.Carregar_Stored_Procedure(objSP);
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				// The connection is closed only if it was opened, so a failure while creating it
				// does not cause a second error here.
				if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					objCon.Fechar();
				}
			}
		}

		private void Gerenciar_Ribbon()
		{
			if (this.myRibbonControl == null)
			{
				return;
			}
			try
			{
				// Both buttons are enabled only when exactly one Codigo_Interno key is selected;
				// any lookup error leaves the buttons as they were.
				var Chaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("Codigo_Interno", false);
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (Chaves.Count == 1);
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = (Chaves.Count == 1);
			}
			catch { }
		}

		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			// Stored first so the Gerenciar_Ribbon call at the end of this method can find the
			// buttons it creates.
			this.myRibbonControl 			= objRibbonPage.Ribbon;
			var objPGrpGeral 				= objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objPGrpGeral.Tag 				= "##";
			objPGrpGeral.CALTARIX_Criar_Botao_Novo().ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
			objPGrpGeral.CALTARIX_Criar_Botao_Detalhes().ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);
			objPGrpGeral.CALTARIX_Criar_Botao_Excluir().ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);
			var objPGrpFechar				= objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objPGrpFechar.Tag 				= "##";
			objPGrpFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };
			Gerenciar_Ribbon();
		}

		private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The grid is reloaded only when the dialog returns OK.
			frmTipo_No_Estrutura objForm 	= new frmTipo_No_Estrutura();
			if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.Atualizar_Grid();
			}
		}

		private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this.gridView_Sintetico.FocusedRowHandle < 0)
			{
				return;
			}
			// The busy indicator covers only the loading of the record; it is stopped before the
			// modal dialog opens.
			Util.Trabalho.Iniciar(true);
			var Cod 						= this.gridView_Sintetico.GetFocusedRowCellValue("Codigo_Interno").ToString();
			var objForm 					= new frmTipo_No_Estrutura() {
				ID 							= Convert.ToInt32(Cod)
			};
			objForm.Carregar();
			Util.Trabalho.Descansar();
			if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Passing the edited ID keeps that record focused after the reload.
				this.Atualizar_Grid(Cod);
			}
		}

		private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this.gridView_Sintetico.FocusedRowHandle < 0) { return; }
			// Não permite excluir tipo em uso — orientando o usuário a inativar em vez disso.
			int intEmUso 					= 0;
			// If Em_Uso cannot be read it stays 0, and deletion goes on to the confirmation
			// prompt.
			try { intEmUso = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("Em_Uso")); } catch { }
			// A type referenced by one or more nodes is refused with a count in the message, e.g.
			// Em_Uso 3 reports three nodes.
			if (intEmUso > 0)
			{
				Util.Trabalho.Descansar();
				Util.Mensagem.Exibir_Aviso("Este tipo está em uso por " + intEmUso + " nó(s) da estrutura comercial e não pode ser excluído. Para tirá-lo de circulação, abra o cadastro e marque como inativo.");
				return;
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			var Cod 						= this.gridView_Sintetico.GetFocusedRowCellValue("Codigo_Interno").ToString();
			ConexaoSqlClient objCon			= null;
			try
			{
				objCon						= new ConexaoSqlClient(Util.Logon.String_Conexao);
				var objTipo_No_Estrutura 	= new clsEstrutura_Comercial_Tipo_No(Util.Sessao.Sessao_Atual, objCon) {
					ID 						= Convert.ToInt32(Cod),
				};
				// The delete runs on the UI thread over its own connection; on failure the error
				// is shown and the grid is not reloaded.
				objTipo_No_Estrutura.Excluir();
				this.Atualizar_Grid();
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					objCon.Fechar();
				}
			}
		}
	}
}
