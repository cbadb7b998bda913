/*
 * A WinForms user control for contract administration. It shows a master grid of contracts,
 * filtered by the situation combo, and two detail tabs below it: the focused contract's events and
 * its pending one-off entries. Carregar must run to set up the control and load it, and
 * Criar_Ribbon hooks commands into a host ribbon page. Every query goes through
 * Carregar_Stored_Procedure, which returns the exception instead of throwing it. The contract grid
 * loads on a background task, and each detail grid then loads in turn on the UI thread. Each load
 * ends in Gerenciar_Botoes, which enables buttons from what is focused in the three grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
	[ToolboxItem(false)]
	public partial class uscCALTARIX_Contratos : UserControl
	{
		/// <summary>
		/// Busy flag backed by the progress panel over the contract grid. Setting it to true shows
		/// the panel and false hides it. Atualizar_Grid reads it to drop a reload request that
		/// arrives while another load is still running.
		/// </summary>
		public bool CALTARIX_Trabalhando
		{
			get
			{
				return BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalhando_ProgressPanel(gridControl_Contratos);
			}
			set
			{
				if (value)
				{
					BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel(gridControl_Contratos);
				}
				else
				{
					BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel(gridControl_Contratos);
				}
			}
		}

		/// <summary>
		/// Focus and filter changes on the contract grid reload the detail tabs, because both
		/// depend on Contrato_Focado. Focus changes on the detail grids only refresh the button
		/// states. Double-clicking a row opens the dialog for that row's record.
		/// </summary>
		public uscCALTARIX_Contratos()
		{
			InitializeComponent();
			// A filter change can hide the focused contract or move focus to another row, so the
			// details are reloaded here as well.
			this.gridView_Contratos.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e)
			{
				Atualizar_Eventos(string.Empty);
			};
			this.gridView_Contratos.ColumnFilterChanged += delegate(object s, EventArgs e)
			{
				Atualizar_Eventos(string.Empty);
			};
			this.gridView_Contratos.RowCellStyle += GridView_Contratos_RowCellStyle;
			this.gridView_Contratos.DoubleClick += delegate(object s, EventArgs e)
			{
				Abrir_Contrato();
			};
			this.gridView_Eventos.DoubleClick += delegate(object s, EventArgs e)
			{
				Abrir_Evento();
			};
			this.gridView_Eventos.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e)
			{
				Gerenciar_Botoes();
			};
			this.gridView_Lancamentos.DoubleClick += delegate(object s, EventArgs e)
			{
				Abrir_Lancamento();
			};
			this.gridView_Lancamentos.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e)
			{
				Gerenciar_Botoes();
			};
		}

		/// <summary>
		/// One-time setup, called from Carregar before the first load. It configures the grid
		/// options panel, fills the situation combo, formats the three grids and builds the buttons
		/// of the two detail ribbons.
		/// </summary>
		private void Inicializar_Componentes()
		{
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Contratos;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
			comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, "V", "Vigentes");
			BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, "E", "Encerrados");
			BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, "S", "Sem fatura no mês");
			BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, string.Empty, "<TODOS>");
			// The index is set before the handler below is attached, so this first selection
			// triggers no reload. The myCarregado check blocks reloads until Carregar has finished
			// once.
			comboBoxEdit_Situacao.SelectedIndex = 0;
			comboBoxEdit_Situacao.SelectedIndexChanged += delegate(object s, EventArgs e)
			{
				if (myCarregado)
				{
					Atualizar_Grid();
				}
			};
			// Only the contract grid gets auto-filter, the search panel, column filtering and
			// checkbox selection. Gerar_Fatura reads that checkbox selection through
			// GetSelectedRows.
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Contratos, _Atributos(bPrincipal: true));
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Eventos, _Atributos(bPrincipal: false));
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Lancamentos, _Atributos(bPrincipal: false));
			ribbonControl_Eventos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbonControl_Eventos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(ribbonPageGroup_Eventos, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Novo_Evento();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(ribbonPageGroup_Eventos, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Abrir_Evento();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(ribbonPageGroup_Eventos, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Excluir_Evento();
			};
			ribbonControl_Lancamentos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbonControl_Lancamentos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			// The standard "new" button is kept but given a caption that tells it apart from the
			// trip button created next.
			BarButtonItem barButtonItem_Novo_Lancamento = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(ribbonPageGroup_Lancamentos, null);
			barButtonItem_Novo_Lancamento.Caption = "Novo Lançamento";
			barButtonItem_Novo_Lancamento.ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Novo_Lancamento();
			};
			// The name given here is the one Gerenciar_Botoes looks up to enable this button only
			// when a contract is focused.
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Lancamentos, "Novo Deslocamento", "barButtonItem_Novo_Deslocamento", svgImageCollection["travel_car"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Novo_Deslocamento();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(ribbonPageGroup_Lancamentos, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Abrir_Lancamento();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(ribbonPageGroup_Lancamentos, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Excluir_Lancamento();
			};
			// Nothing is loaded yet, so no contract or detail row is focused and the buttons start
			// in their no-selection state.
			Gerenciar_Botoes();
		}

		/// <summary>
		/// Builds the shared read-only look used for all three grids. bPrincipal switches on the
		/// filtering, search and multi-select features, which only the contract grid uses.
		/// </summary>
		private BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos _Atributos(bool bPrincipal)
		{
			return new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = (bPrincipal ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False),
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = bPrincipal,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = bPrincipal,
				Permitir_Filtrar_Coluna = bPrincipal
			};
		}

		/// <summary>
		/// Public entry point: the first call builds the components and every call reloads the
		/// grid. Atualizar_Grid is async void and returns at its first await, so myCarregado
		/// becomes true while the query may still be running.
		/// </summary>
		public void Carregar()
		{
			if (!myCarregado)
			{
				Inicializar_Componentes();
			}
			Atualizar_Grid();
			myCarregado = true;
		}

		/// <summary>
		/// Tints only the Fechamento cells. "Habilitado" gets the skin's success color and any
		/// other value gets the warning color. Alpha 70 keeps the tint translucent so the row's
		/// zebra striping still shows through.
		/// </summary>
		private void GridView_Contratos_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (e.Column.FieldName != "Fechamento")
			{
				return;
			}
			bool bAuditado = Convert.ToString(e.CellValue) == "Habilitado";
			e.Appearance.BackColor = Color.FromArgb(70, bAuditado ? DevExpress.LookAndFeel.DXSkinColors.FillColors.Success : DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning);
		}

		private void Atualizar_Grid()
		{
			Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Reloads the contract grid and then tries to restore focus to sID_Selecionado, or to the
		/// contract focused before the reload when no ID is given. A call made while a load is
		/// running is dropped, not queued. The query runs on the thread pool. The rest of the
		/// method resumes on the UI thread before it touches any control.
		/// </summary>
		private async void Atualizar_Grid(string sID_Selecionado)
		{
			if (!CALTARIX_Trabalhando)
			{
				CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Contratos_Atualizar_Grid");
				string sSituacao = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Situacao).Chave;
				objSP.Adicionar_Parametro("@Situacao", SqlDbType.Char, (!string.IsNullOrWhiteSpace(sSituacao)) ? ((object)sSituacao) : DBNull.Value);
				CALTARIX_Trabalhando = true;
				try
				{
					// Carregar_Stored_Procedure touches no controls, which is why it can run
					// inside Task.Run. Its failures come back as objErr. The catch below handles
					// exceptions raised later, such as while binding.
					Exception objErr = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
					if (objErr == null)
					{
						if (string.IsNullOrWhiteSpace(sID_Selecionado))
						{
							// The focused ID has to be read before DataSource is replaced, because
							// rebinding moves focus.
							sID_Selecionado = Contrato_Focado();
						}
						gridControl_Contratos.DataSource = objSP.Retorno_DataSet.Tables[0];
						if (!string.IsNullOrWhiteSpace(sID_Selecionado))
						{
							// A linear scan over visible row handles that compares conts_id as
							// strings. For example, if contract "42" was focused and is still
							// visible after filtering, the loop finds its handle and focuses it
							// again. If it is gone, focus stays where the rebinding put it.
							for (int i = 0; i < gridView_Contratos.RowCount; i++)
							{
								if (Convert.ToString(gridView_Contratos.GetRowCellValue(i, "conts_id")) == sID_Selecionado)
								{
									gridView_Contratos.FocusedRowHandle = i;
									break;
								}
							}
						}
					}
					else
					{
						CALTARIX_Trabalhando = false;
						Util.Erros.Processar_Erro(objErr, null);
					}
				}
				catch (Exception objEx)
				{
					CALTARIX_Trabalhando = false;
					Util.Erros.Processar_Erro(objEx, null);
				}
				finally
				{
					CALTARIX_Trabalhando = false;
					// Runs on success and on error alike, so the detail tabs always match
					// whichever contract ends up focused.
					Atualizar_Eventos(string.Empty);
				}
			}
		}

		/// <summary>
		/// Loads the focused contract's events synchronously on the UI thread, then reloads the
		/// entries. When no contract is focused, it clears the grid and still cascades so the
		/// entries tab is cleared too. On a load error it reports the error and returns before
		/// reaching the entries step.
		/// </summary>
		private void Atualizar_Eventos(string sID_Selecionado)
		{
			string sID_Contrato = Contrato_Focado();
			if (string.IsNullOrWhiteSpace(sID_Contrato))
			{
				gridControl_Eventos.DataSource = null;
				Atualizar_Lancamentos(string.Empty);
				return;
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Contratos_Eventos_Atualizar_Grid");
			objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, sID_Contrato);
			Exception objErr = Carregar_Stored_Procedure(objSP);
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
				return;
			}
			gridControl_Eventos.DataSource = objSP.Retorno_DataSet.Tables[0];
			// The same by-ID refocus as in Atualizar_Grid, matched on cctev_id. Its callers in
			// this control always pass an empty ID, so the scan is skipped.
			if (!string.IsNullOrWhiteSpace(sID_Selecionado))
			{
				for (int i = 0; i < gridView_Eventos.RowCount; i++)
				{
					if (Convert.ToString(gridView_Eventos.GetRowCellValue(i, "cctev_id")) == sID_Selecionado)
					{
						gridView_Eventos.FocusedRowHandle = i;
						break;
					}
				}
			}
			// The cascade always passes an empty ID, so focus in the entries grid is not restored
			// after an event reload.
			Atualizar_Lancamentos(string.Empty);
		}

		/// <summary>
		/// Last step of the reload chain Atualizar_Grid, Atualizar_Eventos, Atualizar_Lancamentos
		/// and Gerenciar_Botoes. The tab caption carries the row count when there are rows: 3 rows
		/// give "Lançamentos Avulsos Pendentes (3)", and 0 rows give the bare caption.
		/// </summary>
		private void Atualizar_Lancamentos(string sID_Selecionado)
		{
			string sID_Contrato = Contrato_Focado();
			if (string.IsNullOrWhiteSpace(sID_Contrato))
			{
				gridControl_Lancamentos.DataSource = null;
				xtraTabPage_Lancamentos.Text = "Lançamentos Avulsos Pendentes";
				Gerenciar_Botoes();
				return;
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Lancamentos_Atualizar_Grid");
			objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, sID_Contrato);
			Exception objErr = Carregar_Stored_Procedure(objSP);
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
				return;
			}
			DataTable objDT = objSP.Retorno_DataSet.Tables[0];
			gridControl_Lancamentos.DataSource = objDT;
			xtraTabPage_Lancamentos.Text = ((objDT.Rows.Count == 0) ? "Lançamentos Avulsos Pendentes" : $"Lançamentos Avulsos Pendentes ({objDT.Rows.Count})");
			if (!string.IsNullOrWhiteSpace(sID_Selecionado))
			{
				for (int i = 0; i < gridView_Lancamentos.RowCount; i++)
				{
					if (Convert.ToString(gridView_Lancamentos.GetRowCellValue(i, "clanc_id")) == sID_Selecionado)
					{
						gridView_Lancamentos.FocusedRowHandle = i;
						break;
					}
				}
			}
			Gerenciar_Botoes();
		}

		/// <summary>
		/// Opens a fresh connection for each call and fills objSP, whose Retorno_DataSet the caller
		/// reads afterwards. It returns null on success or the caught exception. The connection is
		/// closed only if it is still open.
		/// </summary>
		private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
		{
			CALTARIX.ConexaoSqlClient objCon = null;
			try
			{
				objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objCon.Carregar_Stored_Procedure(objSP);
				return null;
			}
			catch (Exception objErr)
			{
				return objErr;
			}
			finally
			{
				if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
				{
					objCon.Fechar();
				}
			}
		}

		/// <summary>
		/// Returns the focused contract's conts_id as text, or an empty string when no data row is
		/// focused or the ID is null or DBNull. A negative handle means no data row, for example a
		/// group row or no focus at all. Every caller tests the result with IsNullOrWhiteSpace.
		/// </summary>
		private string Contrato_Focado()
		{
			if (gridView_Contratos.FocusedRowHandle < 0)
			{
				return string.Empty;
			}
			object oID = gridView_Contratos.GetFocusedRowCellValue("conts_id");
			if (oID != null && oID != DBNull.Value)
			{
				return oID.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Same contract as Contrato_Focado, applied to the events grid and its cctev_id column.
		/// </summary>
		private string Evento_Focado()
		{
			if (gridView_Eventos.FocusedRowHandle < 0)
			{
				return string.Empty;
			}
			object oID = gridView_Eventos.GetFocusedRowCellValue("cctev_id");
			if (oID != null && oID != DBNull.Value)
			{
				return oID.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Same contract as Contrato_Focado, applied to the entries grid and its clanc_id column.
		/// </summary>
		private string Lancamento_Focado()
		{
			if (gridView_Lancamentos.FocusedRowHandle < 0)
			{
				return string.Empty;
			}
			object oID = gridView_Lancamentos.GetFocusedRowCellValue("clanc_id");
			if (oID != null && oID != DBNull.Value)
			{
				return oID.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Enables the "new" buttons of both detail ribbons only when a contract is focused. The
		/// details and delete buttons need a focused row in their own grid. Any exception is
		/// swallowed, so a failed lookup silently leaves the buttons that come after it unchanged.
		/// </summary>
		private void Gerenciar_Botoes()
		{
			try
			{
				bool bTemContrato = !string.IsNullOrWhiteSpace(Contrato_Focado());
				bool bTemEventoFocado = !string.IsNullOrWhiteSpace(Evento_Focado());
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Eventos, "barButtonItem_Novo").Enabled = bTemContrato;
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Eventos, "barButtonItem_Detalhes").Enabled = bTemEventoFocado;
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Eventos, "barButtonItem_Excluir").Enabled = bTemEventoFocado;
				bool bTemLancamentoFocado = !string.IsNullOrWhiteSpace(Lancamento_Focado());
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Lancamentos, "barButtonItem_Novo").Enabled = bTemContrato;
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Lancamentos, "barButtonItem_Novo_Deslocamento").Enabled = bTemContrato;
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Lancamentos, "barButtonItem_Detalhes").Enabled = bTemLancamentoFocado;
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbonControl_Lancamentos, "barButtonItem_Excluir").Enabled = bTemLancamentoFocado;
				// The host ribbon exists only after Criar_Ribbon has run, so its buttons are
				// skipped until then.
				if (myRibbonControl != null)
				{
					bool bTemContratoFocado = !string.IsNullOrWhiteSpace(Contrato_Focado());
					bool bAuditado = Convert.ToString(gridView_Contratos.GetFocusedRowCellValue("Fechamento")) == "Habilitado";
					BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Cadastro_Cliente").Enabled = bTemContratoFocado;
					BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Cliente").Enabled = bTemContratoFocado;
					// Habilitar and Desabilitar follow the contract's Fechamento value, so for a
					// focused contract exactly one of the two is enabled.
					BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Habilitar").Enabled = bTemContratoFocado && !bAuditado;
					BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Desabilitar").Enabled = bTemContratoFocado && bAuditado;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// sCliente holds the focused contract's ID, which is handed to the event form. The dialog
		/// opens only if loading the form succeeded. On OK the whole contract grid is reloaded with
		/// the same contract refocused. That refreshes contract-level columns such as Eventos and
		/// Recorrente_Mes, and through the cascade it refreshes the events tab.
		/// </summary>
		private void Novo_Evento()
		{
			string sCliente = Contrato_Focado();
			if (!string.IsNullOrWhiteSpace(sCliente))
			{
				frmCALTARIX_Contrato_Evento f = new frmCALTARIX_Contrato_Evento(sCliente);
				try
				{
					Util.Trabalho.Iniciar(true);
					f.Carregar();
				}
				catch (Exception objEx)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objEx, null);
					return;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Grid(sCliente);
				}
			}
		}

		/// <summary>
		/// Carregar returning false means the event no longer exists. The user is warned and only
		/// the events list is reloaded, without opening the dialog.
		/// </summary>
		private void Abrir_Evento()
		{
			string sID = Evento_Focado();
			if (!string.IsNullOrWhiteSpace(sID))
			{
				string sCliente = Contrato_Focado();
				frmCALTARIX_Contrato_Evento f = new frmCALTARIX_Contrato_Evento(sCliente)
				{
					ID = sID
				};
				try
				{
					Util.Trabalho.Iniciar(true);
					if (!f.Carregar())
					{
						Util.Trabalho.Descansar();
						Util.Mensagem.Exibir_Aviso("O evento do contrato não foi localizado. A lista vai ser atualizada.");
						Atualizar_Eventos(string.Empty);
						return;
					}
				}
				catch (Exception objEx)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objEx, null);
					return;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Grid(sCliente);
				}
			}
		}

		/// <summary>
		/// When nothing is focused, the confirmation is short-circuited away and nothing is asked.
		/// The event is loaded and then deleted on one connection, so a failed load skips the
		/// delete. Both steps report failures as a returned Exception.
		/// </summary>
		private void Excluir_Evento()
		{
			string sID = Evento_Focado();
			if (string.IsNullOrWhiteSpace(sID) || Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
			{
				return;
			}
			BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato_Evento objCad = new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato_Evento(Util.Sessao.Sessao_Atual);
			CALTARIX.ConexaoSqlClient objCon = null;
			Exception objErr = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objCad.Conexao = objCon;
				objErr = objCad.Carregar(sID);
				if (objErr == null)
				{
					objErr = objCad.Excluir();
				}
			}
			catch (Exception objEx)
			{
				objErr = objEx;
			}
			finally
			{
				Util.Trabalho.Descansar();
				if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
				{
					objCon.Fechar();
				}
				// Detaches the closed connection so the business object no longer refers to it.
				objCad.Conexao = null;
			}
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
			}
			else
			{
				// Refocuses the same contract after the reload, so its events tab shows the list
				// without the deleted event.
				Atualizar_Grid(Contrato_Focado());
			}
		}

		/// <summary>
		/// The entry form is told which contract to start on. On OK only the entries grid is
		/// reloaded, with focus moved to the ID the form returns in f.ID.
		/// </summary>
		private void Novo_Lancamento()
		{
			string sContrato = Contrato_Focado();
			if (!string.IsNullOrWhiteSpace(sContrato))
			{
				BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancamento f = new BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancamento
				{
					Contrato_Inicial = sContrato
				};
				try
				{
					Util.Trabalho.Iniciar(true);
					f.Carregar();
				}
				catch (Exception objEx)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objEx, null);
					return;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Lancamentos(f.ID);
				}
			}
		}

		/// <summary>
		/// Works like Novo_Lancamento but opens the trip entry form. After OK the entries are
		/// reloaded without refocusing any row.
		/// </summary>
		private void Novo_Deslocamento()
		{
			string sContrato = Contrato_Focado();
			if (!string.IsNullOrWhiteSpace(sContrato))
			{
				BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancar_Deslocamento f = new BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancar_Deslocamento
				{
					Contrato_Inicial = sContrato
				};
				try
				{
					Util.Trabalho.Iniciar(true);
					f.Carregar();
				}
				catch (Exception objEx)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objEx, null);
					return;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Lancamentos(string.Empty);
				}
			}
		}

		/// <summary>
		/// A false return from Carregar means the entry was not found. The user is warned and the
		/// list is reloaded. After OK the same entry is refocused.
		/// </summary>
		private void Abrir_Lancamento()
		{
			string sID = Lancamento_Focado();
			if (!string.IsNullOrWhiteSpace(sID))
			{
				BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancamento f = new BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos.frmCALTARIX_Lancamento
				{
					ID = sID
				};
				try
				{
					Util.Trabalho.Iniciar(true);
					if (!f.Carregar())
					{
						Util.Trabalho.Descansar();
						Util.Mensagem.Exibir_Aviso("O lançamento não foi localizado. A lista vai ser atualizada.");
						Atualizar_Lancamentos(string.Empty);
						return;
					}
				}
				catch (Exception objEx)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objEx, null);
					return;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Lancamentos(sID);
				}
			}
		}

		/// <summary>
		/// Follows the same confirm, load-then-delete and cleanup steps as Excluir_Evento. Only the
		/// entries grid is reloaded afterwards.
		/// </summary>
		private void Excluir_Lancamento()
		{
			string sID = Lancamento_Focado();
			if (string.IsNullOrWhiteSpace(sID) || Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
			{
				return;
			}
			BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Lancamento objCad = new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Lancamento(Util.Sessao.Sessao_Atual);
			CALTARIX.ConexaoSqlClient objCon = null;
			Exception objErr = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objCad.Conexao = objCon;
				objErr = objCad.Carregar(sID);
				if (objErr == null)
				{
					objErr = objCad.Excluir();
				}
			}
			catch (Exception objEx)
			{
				objErr = objEx;
			}
			finally
			{
				Util.Trabalho.Descansar();
				if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
				{
					objCon.Fechar();
				}
				objCad.Conexao = null;
			}
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
			}
			else
			{
				Atualizar_Lancamentos(string.Empty);
			}
		}

		/// <summary>
		/// Adds the contract commands to the host's ribbon page. It also stores that page's ribbon
		/// so Gerenciar_Botoes can find the buttons by name. The names given here, such as
		/// barButtonItem_Habilitar, must match the ones looked up there.
		/// </summary>
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			myRibbonControl = objRibbonPage.Ribbon;
			RibbonPageGroup objRibbonPageGroup_Principal = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
			objRibbonPageGroup_Principal.Tag = "##";
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objRibbonPageGroup_Principal, null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Abrir_Contrato();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Principal, "Gerar Fatura", "barButtonItem_Gerar_Fatura", svgImageCollection["gerar_fatura"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Gerar_Fatura();
			};
			RibbonPageGroup objRibbonPageGroup_Fechamento = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Auditoria", "ribbonPageGroup_Auditoria");
			objRibbonPageGroup_Fechamento.Tag = "##";
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Fechamento, "Habilitar", "barButtonItem_Habilitar", svgImageCollection["habilitar"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Alterar_Habilitacao(bHabilitar: true);
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Fechamento, "Desabilitar", "barButtonItem_Desabilitar", svgImageCollection["desabilitar"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Alterar_Habilitacao(bHabilitar: false);
			};
			RibbonPageGroup objRibbonPageGroup_Atalhos = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Atalhos", "ribbonPageGroup_Atalhos");
			objRibbonPageGroup_Atalhos.Tag = "##";
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Atalhos, "Cadastro do Cliente", "barButtonItem_Cadastro_Cliente", svgImageCollection["cliente"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Abrir_Cliente();
			};
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Atalhos, "Alterar Cliente", "barButtonItem_Alterar_Cliente", svgImageCollection["alterar_cliente"], null).ItemClick += delegate(object s, ItemClickEventArgs e)
			{
				Alterar_Cliente();
			};
			RibbonPageGroup objRibbonPageGroup_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";
			BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objRibbonPageGroup_Fechar, null).ItemClick += delegate
			{
				// Closes the form that hosts this control, not just the control itself.
				base.ParentForm.Close();
			};
			Gerenciar_Botoes();
		}

		/// <summary>
		/// Opens the contract dialog for the focused row. The grid is reloaded after the dialog
		/// closes whatever its result, and the same contract is refocused. If the contract is not
		/// found, the whole list is reloaded instead.
		/// </summary>
		private void Abrir_Contrato()
		{
			string sID = Contrato_Focado();
			if (string.IsNullOrWhiteSpace(sID))
			{
				return;
			}
			frmCALTARIX_Contrato f = new frmCALTARIX_Contrato(sID);
			try
			{
				Util.Trabalho.Iniciar(true);
				if (!f.Carregar())
				{
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("O contrato não foi localizado. A lista vai ser atualizada.");
					Atualizar_Grid();
					return;
				}
			}
			catch (Exception objEx)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(objEx, null);
				return;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			f.ShowDialog();
			Atualizar_Grid(sID);
		}

		/// <summary>
		/// Generates invoices for the checked contracts, or for the focused one when none are
		/// checked. Every chosen contract must be "Habilitado". After a parameter dialog supplies
		/// the billing month, the IDs go to Cadastro_Fatura.Gerar on one connection.
		/// </summary>
		private void Gerar_Fatura()
		{
			int[] rows = gridView_Contratos.GetSelectedRows();
			// With no checkbox selection, the focused row alone becomes the batch, provided it is
			// a data row.
			if (rows.Length == 0 && gridView_Contratos.FocusedRowHandle >= 0)
			{
				rows = new int[1] { gridView_Contratos.FocusedRowHandle };
			}
			if (rows.Length == 0)
			{
				return;
			}
			List<string> objIDs = new List<string>();
			int iNaoAuditados = 0;
			foreach (int iRow in rows)
			{
				// Negative handles, such as group rows, are neither counted nor billed.
				if (iRow >= 0)
				{
					if (Convert.ToString(gridView_Contratos.GetRowCellValue(iRow, "Fechamento")) == "Habilitado")
					{
						objIDs.Add(Convert.ToString(gridView_Contratos.GetRowCellValue(iRow, "conts_id")));
					}
					else
					{
						iNaoAuditados++;
					}
				}
			}
			// The check is all or nothing. For example, with 5 contracts chosen and 2 still
			// pending, the user sees "2 contrato(s)…" and no invoice is generated for the other 3
			// either.
			if (iNaoAuditados > 0)
			{
				Util.Mensagem.Exibir_Aviso($"{iNaoAuditados} contrato(s) escolhido(s) ainda estão pendentes de auditoria. Habilite ou desmarque antes de gerar.");
				return;
			}
			frmCALTARIX_Gerar_Faturas objParametros = new frmCALTARIX_Gerar_Faturas();
			objParametros.CALTARIX_Aviso = $"Gera a fatura de {objIDs.Count} contrato(s), com recorrentes e lançamentos pendentes.";
			if (objParametros.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Fatura objCad = new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Fatura(Util.Sessao.Sessao_Atual);
			CALTARIX.ConexaoSqlClient objCon = null;
			Exception objErr = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objCad.Conexao = objCon;
				objErr = objCad.Gerar(objParametros.Competencia, objIDs);
			}
			catch (Exception objEx)
			{
				objErr = objEx;
			}
			finally
			{
				Util.Trabalho.Descansar();
				if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
				{
					objCon.Fechar();
				}
				objCad.Conexao = null;
			}
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
				return;
			}
			// The grid is reloaded before the summary is shown so the invoice columns are current.
			// The summary reports objCad.Criadas and objCad.Contratos, with the month formatted as
			// MM/yyyy.
			Atualizar_Grid(Contrato_Focado());
			Util.Mensagem.Exibir_Informacao($"{objCad.Criadas} fatura(s) nova(s) em {objParametros.Competencia:MM/yyyy}, de {objCad.Contratos} contrato(s). Confira em Faturas.");
		}

		/// <summary>
		/// The form receives the contract ID and the current trade name from the Cliente column.
		/// The grid is reloaded only on OK.
		/// </summary>
		private void Alterar_Cliente()
		{
			string sID = Contrato_Focado();
			if (!string.IsNullOrWhiteSpace(sID))
			{
				frmCALTARIX_Alterar_Cliente f = new frmCALTARIX_Alterar_Cliente(sID, Convert.ToString(gridView_Contratos.GetFocusedRowCellValue("Cliente")));
				if (f.ShowDialog() == DialogResult.OK)
				{
					Atualizar_Grid(sID);
				}
			}
		}

		/// <summary>
		/// Opens the client record using the contract's conts_cust_fkey. The reload afterwards runs
		/// unconditionally, so any edit made there shows in the grid.
		/// </summary>
		private void Abrir_Cliente()
		{
			string sID = Contrato_Focado();
			if (!string.IsNullOrWhiteSpace(sID))
			{
				Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(Convert.ToString(gridView_Contratos.GetFocusedRowCellValue("conts_cust_fkey")));
				Atualizar_Grid(sID);
			}
		}

		/// <summary>
		/// Switches the focused contract between enabled for closing and pending, after a
		/// confirmation whose wording depends on bHabilitar. A successful change reloads with the
		/// same contract refocused. That repaints its Fechamento cell and, at the end of the
		/// cascade, swaps which of Habilitar and Desabilitar is enabled.
		/// </summary>
		private void Alterar_Habilitacao(bool bHabilitar)
		{
			string sID = Contrato_Focado();
			if (string.IsNullOrWhiteSpace(sID))
			{
				return;
			}
			string sCliente = Convert.ToString(gridView_Contratos.GetFocusedRowCellValue("Cliente"));
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(bHabilitar ? ("Confirma que o contrato de " + sCliente + " foi conferido e pode entrar no fechamento?") : ("O contrato de " + sCliente + " volta para pendente e deixa de entrar no fechamento. Confirma?")) == DialogResult.No)
			{
				return;
			}
			BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato_Evento objCad = new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Contrato_Evento(Util.Sessao.Sessao_Atual);
			CALTARIX.ConexaoSqlClient objCon = null;
			Exception objErr = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				objCad.Conexao = objCon;
				objErr = objCad.Alterar_Habilitacao(sID, bHabilitar);
			}
			catch (Exception objEx)
			{
				objErr = objEx;
			}
			finally
			{
				Util.Trabalho.Descansar();
				if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
				{
					objCon.Fechar();
				}
				objCad.Conexao = null;
			}
			if (objErr != null)
			{
				Util.Erros.Processar_Erro(objErr, null);
			}
			else
			{
				Atualizar_Grid(sID);
			}
		}
	}
}
