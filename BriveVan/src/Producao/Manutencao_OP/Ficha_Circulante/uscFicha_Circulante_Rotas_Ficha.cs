/*
 * A user control for editing the production route of a traveling card, split into numbered
 * sequences, and the raw materials assigned to each route operation. The public Carregar loads the
 * Ficha_Circulante business object, rebuilds the sequence radio list and shows sequence 0.
 * Carregar_Rota loads whichever sequence is selected, and Carregar_MP fills the materials grid for
 * the focused route row. The flag myCarregando keeps the grid and radio handlers quiet while the
 * code changes the binding or the selection itself. Handlers attach a short-lived connection to
 * Ficha_Circulante.Conexao and clear it again before they return.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using BriveVan.Negocios.Producao;
using DevExpress.XtraPrinting.DataNodes;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ComponentModel;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
	public partial class uscFicha_Circulante_Rotas_Ficha : XtraUserControl
	{
		/// <summary>
		/// Raised after a sequence is loaded or opened successfully; the args carry the radio
		/// group's current sequence number.
		/// </summary>
		public event EventHandler<Alterou_SequenciaEventArgs> CALTARIX_Alterou_Sequencia;
		/// <summary>
		/// Set to true while the code rebinds the grid or rebuilds the radio items, so the
		/// FocusedRowChanged and EditValueChanged handlers return early instead of reloading.
		/// </summary>
		private bool myCarregando = false;

		/// <summary>
		/// Must be assigned before Carregar is called. Every handler indexes its
		/// Sequencias[n].Ficha[row] lists using the grid's data-source row index.
		/// </summary>
		public Negocios.Producao.Ficha_Circulante Ficha_Circulante { get; set; }

		/// <summary>
		/// An empty or whitespace value blocks the print drop-down and the total collector
		/// suspension.
		/// </summary>
		public string Prom_Pkey { get; set; } = string.Empty;
		public string Pror_Pkey { get; set; } = string.Empty;

		public uscFicha_Circulante_Rotas_Ficha()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the grid views and editors it styles and hides
			// already exist.
			Inicializar_Componentes();

			// Define algumas ações padrão
			gridView_Rota.FocusedRowChanged += (s, e) =>
			{
				// Focus changes caused by rebinding are ignored; only user-driven focus reloads
				// the materials panel.
				if (myCarregando)
					return;

				Carregar_MP();
			};
			radioGroup_Sequencia.EditValueChanged += (s, e) =>
			{
				// Convert.ToInt32 below needs integer item values, which only exist after
				// Ajustar_Sequencia has replaced the designer's string items. Carregar therefore
				// has to run before the user can change the selection.
				if (myCarregando)
					return;

				gridControl_Rota.CALTARIX_Trabalho_Iniciar();
				int sequencia_selecionada = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				// Only sequence 0 can spawn a new sequence, so the open-sequence button is enabled
				// only there.
				simpleButton_Seq_Add.Enabled = (sequencia_selecionada == 0);
				// Lets the busy state and button change repaint before the blocking load starts.
				Application.DoEvents();
				Exception excecao = Carregar_Rota(sequencia_selecionada);
				// The parent is notified only when the load succeeds. A failure is shown to the
				// user and the event is not raised.
				if (excecao == null)
				{
					Alterou_SequenciaEventArgs args = new Alterou_SequenciaEventArgs();
					args.Sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
					CALTARIX_Alterou_Sequencia?.Invoke(this, args);
				}
				else
				{
					Util.Erros.Processar_Erro(excecao);
				}
				gridControl_Rota.CALTARIX_Trabalho_Descansar();
			};
			dropDownButton_Imprimir.ShowDropDownControl += (s, e) =>
			{
				// Printing needs a programming key. Setting Allow to false keeps the menu closed
				// after the warning.
				if (Prom_Pkey.IsNullOrWhiteSpace())
				{
					Util.Mensagem.Exibir_Aviso("Somente fichas vinculadas a uma programação podem ser impressas.");
					e.Allow = false;
				}
			};
			// Plain clicks on both drop-down buttons open their menus as well, not only the arrow
			// part.
			dropDownButton_Imprimir.Click += (s, e) => dropDownButton_Imprimir.ShowDropDown();
			dropDownButton_Opcoes.Click += (s, e) => dropDownButton_Opcoes.ShowDropDown();
			// All four print items share one handler, which reads the report file name from each
			// item's Tag.
			barButtonItem_Ficha_Manual.ItemClick += BarButtonItem_Ficha_ItemClick;
			barButtonItem_Ficha_CodBar_Mod_01.ItemClick += BarButtonItem_Ficha_ItemClick;
			barButtonItem_Ficha_CodBar_Mod_02.ItemClick += BarButtonItem_Ficha_ItemClick;
			barButtonItem_Ficha_CodBar_Mod_03.ItemClick += BarButtonItem_Ficha_ItemClick;
			barButtonItem_Coletor_Suspensao.ItemClick += BarButtonItem_Coletor_Suspensao_ItemClick;
			barButtonItem_Coletor_Suspensao_Atividade.ItemClick += BarButtonItem_Coletor_Suspensao_Atividade_ItemClick;
			simpleButton_Seq_Add.Click += (s, e) =>
			{
				// Valida o foco
				if (gridView_Rota.FocusedRowHandle < 0)
				{
					Util.Mensagem.Exibir_Aviso("Selecione a operação divergente primeiro.");
					return;
				}

				// Localizando a sequência clicada
				string sDivergente_pkey;
				// When the first row is focused, the new sequence starts with no divergent
				// operation and gets an empty key. Any other row supplies its own flcr key as the
				// divergence point.
				if (gridView_Rota.FocusedRowHandle == 0)
					sDivergente_pkey = string.Empty;
				else
				{
					// The focused handle is converted to a data-source index so the business list
					// and the grid stay aligned even if the view reorders rows.
					int linha = gridView_Rota.GetFocusedDataSourceRowIndex();
					int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
					Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[linha];
					sDivergente_pkey = ficha.GridCol_flcr_pkey;
				}

				// Abrindo a tela de nova sequência
				frmFicha_Circulante_Nova_Sequencia tela_nova_sequencia = new frmFicha_Circulante_Nova_Sequencia();
				tela_nova_sequencia.Carregar(sDivergente_pkey, Prom_Pkey, Pror_Pkey);
				if (tela_nova_sequencia.ShowDialog() == DialogResult.OK)
				{
					// Abrindo uma nova sequência
					Ficha_Circulante.Abrir_Sequencia();

					// Definindo os pk's das operações divergente e convergente
					Negocios.Producao.Ficha_Circulante.Sequencia nova_sequencia = Ficha_Circulante.Sequencias[Ficha_Circulante.Sequencias.Count - 1];
					// The new sequence is always the last one in Sequencias, which is why the
					// index is Count - 1. For example, with sequences 0 to 2 existing,
					// Abrir_Sequencia makes Count 4 and index 3 receives the divergent and
					// convergent keys.
					nova_sequencia.Operacao_Divergente_flcr_pkey = sDivergente_pkey;
					nova_sequencia.Operacao_Convergente_flcr_pkey = tela_nova_sequencia.Flcr_Pkey_Convergente;

					// Reajustando na lista do componente a nova sequência salva anteriormente
					Ajustar_Sequencia(Ficha_Circulante.Sequencias.Count - 1, Ficha_Circulante.Sequencias.Count - 1);

					// Carregado a fiche
					Carregar_Rota(Ficha_Circulante.Sequencias.Count - 1, Ficha_Circulante.Conexao);

					// Avisando o pai uma modificação foi realizada
					Alterou_SequenciaEventArgs args = new Alterou_SequenciaEventArgs();
					// Ajustar_Sequencia has already selected the new sequence, so this value
					// equals Count - 1.
					args.Sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
					CALTARIX_Alterou_Sequencia?.Invoke(this, args);
				}
			};
			simpleButton_Refazer_Numeracao.Click += (s, e) =>
			{
				// Confirmação
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja resetar o número sequencial das operações da rota?") == DialogResult.No)
					return;

				// Atualizando componente
				gridControl_Rota.CALTARIX_Trabalho_Iniciar();
				ConexaoSqlClient conexao = null;
				try
				{
					// A fresh connection is attached to Ficha_Circulante for the renumbering. The
					// finally block detaches it and closes it if it is still open.
					conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
					Ficha_Circulante.Conexao = conexao;
					Ficha_Circulante.Resetar_Numero_Operacoes(Convert.ToInt32(radioGroup_Sequencia.EditValue));
					gridControl_Rota.CALTARIX_Trabalho_Descansar();
				}
				catch (Exception e1)
				{
					gridControl_Rota.CALTARIX_Trabalho_Descansar();
					Util.Erros.Processar_Erro(e1);
				}
				finally
				{
					// Conexao is cleared whether or not renumbering failed, so later calls cannot
					// reuse a closed connection.
					Ficha_Circulante.Conexao = null;
					if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
						conexao.Fechar();
				}

			};
			simpleButton_Excluir_Operacao.Click += (s, e) =>
			{
				// Verifica se alguma linha está selecionada
				List<int> linhas = gridView_Rota.CALTARIX_Pegar_RowHandles(false);
				string mensagem = string.Empty;

				// With no checked rows nothing happens. The wording of the confirmation then
				// depends on whether one row or several rows are selected.
				if (linhas.Count == 0)
					return;
				else if (linhas.Count == 1)
					mensagem = "Confirma exclusão da operação selecionada nesta ficha?";
				else if (linhas.Count > 1)
					mensagem = "Confirma exclusão das operações selecionadas nesta ficha?";

				// Confirmação
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
					return;

				Exception excecao = null;
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				try
				{
					gridControl_Rota.CALTARIX_Trabalho_Iniciar();
					foreach (int grid_Rowhandle in linhas)
					{
						// Each grid handle is mapped to its data-source index before indexing the
						// sequence's Ficha list.
						int linha = gridView_Rota.GetDataSourceRowIndex(grid_Rowhandle);
						Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[linha];
						excecao = ficha.Excluir_Operacao();
					}
					// Divergence and convergence data are recalculated and the route reloaded only
					// if excecao is null after the loop.
					if (excecao == null)
					{
						Ficha_Circulante.Verificar_Divergencia_Convergencia(sequencia, Ficha_Circulante.Sequencias[sequencia].Operacao_Divergente_flcr_pkey, Ficha_Circulante.Sequencias[sequencia].Operacao_Convergente_flcr_pkey);
						excecao = Carregar_Rota(sequencia);
					}
				}
				catch (Exception ex)
				{
					excecao = ex;
				}
				gridControl_Rota.CALTARIX_Trabalho_Descansar();
				if (excecao != null)
				{
					Util.Erros.Processar_Erro(excecao);
				}

			};
			simpleButton_Add_Operacao.Click += (s, e) =>
			{
				// The busy indicator covers only the dialog's construction and is cleared before
				// the dialog is shown modally.
				Util.Trabalho.Iniciar(true);
				frmFicha_Circulante_Nova_Operacao tela = new frmFicha_Circulante_Nova_Operacao();
				Util.Trabalho.Descansar();
				if (tela.ShowDialog() != DialogResult.OK)
					return;

				gridControl_Rota.CALTARIX_Trabalho_Iniciar();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				// Arguments in order: operation, equipment, production and setup times, the
				// order's product, a literal 0 and false, empty route-origin (profile and ID)
				// keys, and the fabrication note from the dialog.
				Exception excessao = Ficha_Circulante.Sequencias[sequencia].Adicionar_Operacao(tela.Operacao_Fabril,
				                                                                               tela.Equipamento,
				                                                                               tela.Tempo_Producao,
				                                                                               tela.Tempo_Setup,
				                                                                               Ficha_Circulante.Ordem_Producao.Produto,
				                                                                               0,
				                                                                               false,
				                                                                               sOrigem_Rota_ValnoTra_Prfl_pkey: string.Empty,
				                                                                               sOrigem_Rota_ID: string.Empty,
				                                                                               tela.Orientacao_Fabricacao);
				// On success, divergence and convergence are rechecked, then the material
				// assignment engine runs with the Ficha_Incluir_Operacao origin on its own
				// connection. The route is reloaded only if both steps succeed.
				if (excessao == null)
				{
					// Checando e atualizando coluna numerico
					Ficha_Circulante.Verificar_Divergencia_Convergencia(sequencia, Ficha_Circulante.Sequencias[sequencia].Operacao_Divergente_flcr_pkey, Ficha_Circulante.Sequencias[sequencia].Operacao_Convergente_flcr_pkey);

					// Atribuição de materiais
					ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
					// The finally block closes this connection even when the engine throws. The
					// exception then leaves the handler without the busy state being cleared here.
					try { excessao = Negocios.Producao.Atribuicao_MP.Motor_Atribuicao_MP.Executar(Negocios.Producao.Atribuicao_MP.Motor_Atribuicao_MP.eOrigem.Ficha_Incluir_Operacao, Ficha_Circulante.Pror_Pkey, Ficha_Circulante.Prom_Pkey, conexao); }
					finally { conexao.Fechar(); }

					if (excessao == null)
						excessao = Carregar_Rota(sequencia);
				}
				gridControl_Rota.CALTARIX_Trabalho_Descansar();

				if (excessao != null)
				{
					Util.Erros.Processar_Erro(excessao);
				}



			};
			simpleButton_Reiniciar_Ficha.Click += (s, e) =>
			{
				// Confirmação
				int sSequencia_Selecionada = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				// Redefining a sequence deletes its route for the selected number, so the user
				// must confirm first.
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma redefinição total da ficha existente na Sequência {sSequencia_Selecionada}?\r\n\r\nATENÇÃO: Esta operação é irreversível.") == DialogResult.No)
					return;

				gridControl_Rota.CALTARIX_Trabalho_Iniciar();

				ConexaoSqlClient conexao = null;
				try
				{
					conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
					Ficha_Circulante.Conexao = conexao;
					// The chain stops at the first failure: delete the sequence, reload the route,
					// then refresh the materials. Any exception returned along the way is reported
					// once after the busy state is cleared.
					Exception excecao = Ficha_Circulante.Excluir_Sequencia(sSequencia_Selecionada);
					if (excecao == null)
						excecao = Carregar_Rota(sSequencia_Selecionada);

					if (excecao == null)
						Carregar_MP();

					gridControl_Rota.CALTARIX_Trabalho_Descansar();
					if (excecao != null)
					{
						Util.Erros.Processar_Erro(excecao);
					}
				}
				catch (Exception e1)
				{
					gridControl_Rota.CALTARIX_Trabalho_Descansar();
					Util.Erros.Processar_Erro(e1);
				}
				finally
				{
					// Conexao is detached on every path, and the local connection is closed only
					// if it is still open.
					Ficha_Circulante.Conexao = null;
					if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
						conexao.Fechar();
				}



			};
			simpleButton_MP_Definir.Click += (s, e) =>
			{
				// Verifica o foco de linha
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// The assignment dialog receives both the whole card and the focused operation.
				// Its Carregar result decides whether the dialog is shown at all.
				Util.Trabalho.Iniciar(true);

				// Abrindo a tela
				int iLinha = gridView_Rota.GetFocusedDataSourceRowIndex();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[iLinha];
				frmFicha_Circulante_Atribuir_MP tela = new frmFicha_Circulante_Atribuir_MP();
				tela.Ficha_Circulante = Ficha_Circulante;
				tela.Ficha = ficha;
				Exception excecao = tela.Carregar();
				Util.Trabalho.Descansar();
				// The materials grid is refreshed only when the dialog closes with OK.
				if (excecao != null)
					Util.Erros.Processar_Erro(excecao);
				else if (tela.ShowDialog() == DialogResult.OK)
					Carregar_MP();
			};
			simpleButton_MP_Remover.Click += (s, e) =>
			{
				// Verifica o foco de linha
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// Verifica o foco de coluna
				if (gridView_MP.FocusedRowHandle < 0)
					return;

				// Confirmação
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
					return;

				Util.Trabalho.Iniciar(true);

				// Excluindo a matéria-prima da ficha
				int iLinha = gridView_Rota.GetFocusedDataSourceRowIndex();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[iLinha];
				// The row's key comes from the materials grid's flcri_id column, which is not
				// visible, so removal works by ID and not by grid position.
				int iFlcri_Id = Convert.ToInt32(gridView_MP.GetFocusedRowCellValue("flcri_id"));
				Exception excecao = ficha.Excluir_Produto_Atribuido(iFlcri_Id);
				Util.Trabalho.Descansar();

				if (excecao != null)
					Util.Erros.Processar_Erro(excecao);
				else
					Carregar_MP();
			};
			simpleButton_MP_Limpar.Click += (s, e) =>
			{
				// Verifica o foco de linha
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// Confirmação
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja remover todos os itens atribuídos?") == DialogResult.No)
					return;

				Util.Trabalho.Iniciar(true);

				// Excluindo a matéria-prima da ficha
				int iLinha = gridView_Rota.GetFocusedDataSourceRowIndex();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[iLinha];
				// All components of the focused operation are removed, and the materials grid is
				// then reloaded to show the empty list.
				Exception excecao = ficha.Excluir_Todos_Componentes();
				Util.Trabalho.Descansar();

				if (excecao != null)
					Util.Erros.Processar_Erro(excecao);
				else
					Carregar_MP();
			};
			simpleButton_MP_Atribuir_Restantes.Click += (s, e) =>
			{
				// Verifica o foco de linha
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// Confirmação
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja atribuir os materiais restantes à operação selecionada?") == DialogResult.No)
					return;

				Util.Trabalho.Iniciar(true);

				// Excluindo a matéria-prima da ficha
				int iLinha = gridView_Rota.GetFocusedDataSourceRowIndex();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[iLinha];
				// Components still unassigned are attached to the focused operation. On success
				// Carregar_MP refreshes both the grid and the pending-quantity box.
				Exception excecao = ficha.Atribuir_Componentes_Restantes();
				Util.Trabalho.Descansar();

				if (excecao != null)
					Util.Erros.Processar_Erro(excecao);
				else
					Carregar_MP();
			};
			simpleButton_UP.Click += (s, e) =>
			{
				// Valida o foco
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// Indicado nas propriedades
				int linha_selecionada = gridView_Rota.GetFocusedDataSourceRowIndex();
				// The sequence's divergent and convergent keys are passed along so the reorder can
				// take those boundary operations into account.
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Exception excecao = null;

				try
				{
					// Efetua a ordenação UP na próxima linha
					gridControl_Rota.CALTARIX_Trabalho_Iniciar();
					Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[linha_selecionada];
					excecao = ficha.Alterar_Ordem_Up(Ficha_Circulante.Sequencias[sequencia].Operacao_Divergente_flcr_pkey, Ficha_Circulante.Sequencias[sequencia].Operacao_Convergente_flcr_pkey);
					if (excecao == null)
					{
						// Carrega a ficha
						excecao = Carregar_Rota(sequencia);

						// Rola até o registro atualizado
						for (int i = 0; i < gridView_Rota.RowCount; i++)
						{
							// After the reload the moved row is at a new position, so the grid is
							// scanned for the same flcr key (compared case-insensitively) and
							// focus is moved to it. The scan stops at the first match, and focus
							// stays where it was if no row matches.
							string sGridCol_flcr_pkey = gridView_Rota.GetRowCellValue(i, "GridCol_flcr_pkey").ToString();
							if (sGridCol_flcr_pkey.ToUpper() == ficha.GridCol_flcr_pkey.ToUpper())
							{
								gridView_Rota.FocusedRowHandle = i;
								break;
							}
						}
					}
				}
				catch (Exception e1)
				{
					excecao = e1;
				}

				gridControl_Rota.CALTARIX_Trabalho_Descansar();
				if (excecao != null)
				{
					Util.Erros.Processar_Erro(excecao);
				}


			};
			simpleButton_DOWN.Click += (s, e) =>
			{
				// Valida o foco
				if (gridView_Rota.FocusedRowHandle < 0)
					return;

				// Indicado nas propriedades
				int linha_selecionada = gridView_Rota.GetFocusedDataSourceRowIndex();
				// Mirrors the UP handler, but calls Alterar_Ordem_Down and then refocuses the
				// moved row by its key.
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Exception excecao = null;

				try
				{
					// Efetua a ordenação DOWN na próxima linha
					gridControl_Rota.CALTARIX_Trabalho_Iniciar();
					// The Ficha object is captured before the reload, and its key is used to find
					// the row again afterwards.
					Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[linha_selecionada];
					excecao = ficha.Alterar_Ordem_Down(Ficha_Circulante.Sequencias[sequencia].Operacao_Divergente_flcr_pkey, Ficha_Circulante.Sequencias[sequencia].Operacao_Convergente_flcr_pkey);
					if (excecao == null)
					{
						// Carrega a ficha
						excecao = Carregar_Rota(sequencia);

						// Rola até o registro atualizado
						for (int i = 0; i < gridView_Rota.RowCount; i++)
						{
							string sGridCol_flcr_pkey = gridView_Rota.GetRowCellValue(i, "GridCol_flcr_pkey").ToString();
							if (sGridCol_flcr_pkey.ToUpper() == ficha.GridCol_flcr_pkey.ToUpper())
							{
								gridView_Rota.FocusedRowHandle = i;
								break;
							}
						}
					}
				}
				catch (Exception e1)
				{
					excecao = e1;
				}

				gridControl_Rota.CALTARIX_Trabalho_Descansar();
				if (excecao != null)
				{
					Util.Erros.Processar_Erro(excecao);
				}


			};


		}


		/// <summary>
		/// Suspends or releases the collector module for the focused activity and the ones after
		/// it. The dialog's Suspender flag decides which of the two calls runs.
		/// </summary>
		private void BarButtonItem_Coletor_Suspensao_Atividade_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView_Rota.FocusedRowHandle < 0)
				return;

			// These three cells label the dialog and identify the activity whose collector state
			// is loaded.
			string sOperacao_Numero = gridView_Rota.GetFocusedRowCellValue("GridCol_Operacao_Numero").ToString();
			string sOperacao_Desc = gridView_Rota.GetFocusedRowCellValue("GridCol_oper_desc").ToString();
			string sFlcr_Pkey = gridView_Rota.GetFocusedRowCellValue("GridCol_flcr_pkey").ToString();

			// Solicitando o motivo
			frmFicha_Circulante_Coletor frm = new frmFicha_Circulante_Coletor();
			frm.Text = $"Suspensão de Módulo Coletor - {sOperacao_Numero} | {sOperacao_Desc}";
			frm.Carregar_Atividade_Ficha(sFlcr_Pkey);
			if (frm.ShowDialog() != DialogResult.OK)
				return;

			// Iniciando trabalho
			Util.Trabalho.Iniciar(true);
			ConexaoSqlClient conexao = null;
			try
			{
				conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				int iLinha =  gridView_Rota.GetFocusedDataSourceRowIndex();
				int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[iLinha];

				if (frm.Suspender)
				{
					// The caller string is built from the control's full type name and the current
					// method name, for example
					// "...uscFicha_Circulante_Rotas_Ficha.BarButtonItem_Coletor_Suspensao_Atividade_ItemClick()".
					Exception excecao_suspender = ficha.Suspender_Modulo_Coletor_Apos($"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", frm.Mensagem, frm.Motivo, conexao);
				}
				else
				{
					Exception excecao_liberar= ficha.Liberar_Modulo_Coletor_Apos($"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", conexao);
				}


				// Recarregando
				conexao.Fechar();
				// The last sequence is reloaded. If Ficha_Circulante.Conexao is null at this
				// point, Carregar_Rota opens and closes a connection of its own.
				Carregar_Rota(Ficha_Circulante.Sequencias.Count-1, Ficha_Circulante.Conexao);
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				// On failure the connection is closed only if it is open, and the busy state is
				// cleared before the error is reported.
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
					conexao.Fechar();
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
		}

		/// <summary>
		/// Suspends or releases the collector module for the whole programming identified by
		/// Prom_Pkey, not for a single route activity.
		/// </summary>
		private void BarButtonItem_Coletor_Suspensao_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Somente fichas com Prom_Pkey podem ter programação acessória de suspensão
			if (Prom_Pkey.IsNullOrWhiteSpace())
			{
				Util.Mensagem.Exibir_Aviso($"Somente fichas vinculadas a uma programação podem ter apontamentos suspensos no coletor.");
				return;
			}

			// Solicitando o motivo
			frmFicha_Circulante_Coletor frm = new frmFicha_Circulante_Coletor();
			frm.Carregar_Programacao(Prom_Pkey);
			if (frm.ShowDialog() != DialogResult.OK)
				return;

			// Iniciando trabalho
			Util.Trabalho.Iniciar(true);
			ConexaoSqlClient conexao = null;
			try
			{
				conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				if (frm.Suspender)
				{
					// A programming object carrying only this control's Prom_Pkey and the current
					// session is passed to the static suspend call together with the dialog's
					// message and reason.
					Exception excecao_suspender = Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.Suspender_Modulo_Coletor($"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual) { Pkey = this.Prom_Pkey }, frm.Mensagem, frm.Motivo, conexao);
				}
				else
				{
					Exception excecao_liberar = Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.Liberar_Modulo_Coletor($"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual) { Pkey = this.Prom_Pkey }, conexao);
				}

				// Recarregando
				conexao.Fechar();
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
					conexao.Fechar();
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
		}

		/// <summary>
		/// Both grids get the same read-only style with checkbox selection and a footer. The
		/// divergent and convergent controls start hidden until Carregar_Rota loads a sequence
		/// other than 0.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Definições de layout
			ExtGridView.GridView_Atributos defs = new ExtGridView.GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false,
				Permitir_Filtrar_Coluna = false
			};
			// gridView_Rota and gridView_MP share one attribute object, so changing defs changes
			// both grids.
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Rota, defs);
			ExtGridView.CALTARIX_Ajustar_UI(gridView_MP, defs);


			// Inicializa alguns componentes
			labelControl_Divergente.Visible = false;
			labelControl_Convergente.Visible = false;
			textEdit_Seq_Divergente.Visible = false;
			textEdit_Seq_Convergente.Visible = false;
			simpleButton_Seq_Convergente.Visible = false;
			simpleButton_Seq_Divergente.Visible = false;
		}

		/// <summary>
		/// Reloads the materials assigned to the focused route operation and the pending-assignment
		/// figure shown beneath them.
		/// </summary>
		private void Carregar_MP()
		{
			// The grid is cleared first, so when no row is focused the panel stays empty.
			gridControl_MP.DataSource = null;
			if (gridView_Rota.FocusedRowHandle < 0)
				return;

			int linha = gridView_Rota.GetFocusedDataSourceRowIndex();
			int sequencia = Convert.ToInt32(radioGroup_Sequencia.EditValue);
			ConexaoSqlClient conexao = null;
			try
			{
				conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				Negocios.Producao.Ficha_Circulante.Ficha ficha = Ficha_Circulante.Sequencias[sequencia].Ficha[linha];
				Exception excecao = ficha.Pegar_Produtos_Atribuidos(out DataTable tabela, conexao);
				if (excecao == null)
				{
					gridControl_MP.DataSource = tabela;


                    decimal iResidu_Pend = 0;
                    // The card needs a connection for the pending query, so the local one is
                    // attached here and detached in finally.
                    Ficha_Circulante.Conexao = conexao;
                    textEdit_Qtde_Componentes_Pendentes.EditValue = Ficha_Circulante.Pegar_Quantidade_Componentes_Pendentes_Atribuicao_Na_Ficha(out iResidu_Pend);
                    // The displayed value ends up as the out residue, because this assignment
                    // replaces the count returned on the line above.
                    textEdit_Qtde_Componentes_Pendentes.EditValue = iResidu_Pend;
                }
            }
			catch
			{

			}
			finally
			{
				// The connection is closed if it is still open, and Conexao is cleared, even when
				// the load threw.
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
					conexao.Fechar();
				Ficha_Circulante.Conexao = null;
			}
		}

		/// <summary>
		/// Prints the card using the report file named in the clicked item's Tag. The filter is the
		/// programming key ANDed with the formula the sequence dialog returns.
		/// </summary>
		private void BarButtonItem_Ficha_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Lendo o TAG referente ao relatório
			string sNome_Relatorio_dlg = e.Item.Tag.ToString();

			// Abrindo tela
			frmFicha_Circulante_Print_Sequencia frm = new frmFicha_Circulante_Print_Sequencia();
			// The dialog and the selection formula both use Ficha_Circulante.Prom_Pkey, not this
			// control's Prom_Pkey property.
			frm.Prom_Pkey = Ficha_Circulante.Prom_Pkey;
			frm.Carregar();
			if (frm.ShowDialog() != DialogResult.OK)
				return;

			// Constrói a fórmula
			string sSelection_Formula = @"{Production_Order_Moviment.Prom_Pkey} = '" + Ficha_Circulante.Prom_Pkey + @"'";

            Util.Trabalho.Iniciar(true);
			BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports1 = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
			caltarixCrystalReports1.CALTARIX_SelectionFormula = sSelection_Formula + " AND " + frm.Pegar_Formula_Crystal();

            // For one customization code and only the second barcode model, notes about tool
            // unavailability are added to the report as the f_memo_ferramenta formula.
            if (Util.Logon.Empresa.ID_Customizacao == "AZ")
            {
                if (sNome_Relatorio_dlg.ToUpper() == "Process_Flow_Codbar_2.rpt".ToUpper())
                {
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        // The order's product key is looked up first, and then that product's tool
                        // ID. The memo is built only if the tool ID is not blank.
                        string prod_pkey = objConexao.Pegar_Campo($"SELECT pror_prod_fkey FROM Production_Order WHERE pror_pkey = '{CALTARIX.Funcoes.Texto.Duplicar_Aspa(Ficha_Circulante.Pror_Pkey)}'", null).ToString();
                        string prod_ferra_id = objConexao.Pegar_Campo($"SELECT prod_ferra_id FROM Product WHERE prod_pkey = '{CALTARIX.Funcoes.Texto.Duplicar_Aspa(prod_pkey)}'", null).ToString();
                        if (!prod_ferra_id.IsNullOrWhiteSpace())
                        {
                            StringBuilder Query1 = new StringBuilder();
                            Query1.AppendLine($"SELECT frind_observacoes");
                            Query1.AppendLine($"FROM Ferramentas_Indisponibilidade");
                            Query1.AppendLine($"WHERE");
                            Query1.AppendLine($"    frind_ferra_id = {prod_ferra_id}");
                            // Only unavailability periods that have not yet ended are read, in
                            // order of end date.
                            Query1.AppendLine($"    AND frind_fim >= GETDATE()");
                            Query1.AppendLine($"ORDER BY frind_fim");
                            DataSet ds = objConexao.Carregar_DataSet(Query1.ToString());
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                StringBuilder obs = new StringBuilder();
                                foreach (DataRow row in ds.Tables[0].Rows)
                                {
                                    obs.AppendLine(row["frind_observacoes"].ToString());
                                }
                                string memo = CALTARIX.Funcoes.Texto.Duplicar_Aspa(obs.ToString());
                                // The notes become a Crystal string expression. For example, notes
                                // "A" and "B" joined by AppendLine become
                                // 'A'+ChrW(10)+ChrW(13)+'B'+ChrW(10)+ChrW(13)+'' after quoting.
                                // Quotes inside the notes are doubled first so they cannot end the
                                // literal.
                                memo = memo.Replace(System.Environment.NewLine, @"'+ChrW(10)+ChrW(13)+'");
                                memo = $"'{memo}'";
                                caltarixCrystalReports1.CALTARIX_Adicionar_Formula("f_memo_ferramenta", memo);
                            }
                        }
                        objConexao.Fechar();
                    }
                    catch (Exception ex)
                    {
                        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            objConexao.Fechar();
                        // An error in this lookup is reported, but the report is still rendered
                        // below without the memo formula.
                        Util.Erros.Processar_Erro(ex);
                    }
                }
            }


            //
            // Imprimi/Exibe
            //
			Exception excecao = caltarixCrystalReports1.CALTARIX_Renderizar_e_Exibir(sNome_Relatorio_dlg, string.Empty);
			Util.Trabalho.Descansar();

			if (excecao != null)
			{
				Util.Erros.Processar_Erro(excecao);
			}
		}

		/// <summary>
		/// Rebuilds the radio items as integer values 0 to iSequenciaMaxima and selects one of
		/// them. For example, (2, 0) creates three items and selects item 0. The myCarregando flag
		/// keeps EditValueChanged from reloading the route during the rebuild.
		/// </summary>
		private void Ajustar_Sequencia(int iSequenciaMaxima, int iSequencia_Selecionada)
		{
			myCarregando = true;
			radioGroup_Sequencia.Properties.Items.Clear();
			for (int i = 0; i <= iSequenciaMaxima; i++)
			{
				radioGroup_Sequencia.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem
				{
					Description = $"Sequência [{i}]",
					Value = i
				});
			}
			radioGroup_Sequencia.EditValue = iSequencia_Selecionada;
			myCarregando = false;
		}

		/// <summary>
		/// Entry point after Ficha_Circulante is set. It subscribes to sequence changes, loads the
		/// card, builds the sequence list and shows sequence 0.
		/// </summary>
		public Exception Carregar()
		{
			try
			{
				// Atrela evento de alteração de propriedade de sequência ($Ficha_Circulante) para atualizar em tempo real no form
				Ficha_Circulante.PropertyChanged += (s, e) => {
                    // When the card reports that Sequencias changed, the route grid is rebound to
                    // the selected sequence's Ficha list. myCarregando stops the focus handler
                    // from reacting mid-bind, and the materials panel is then refreshed once.
                    if (e.PropertyName == "Sequencias") {
						myCarregando = true;
						gridControl_Rota.DataSource = Ficha_Circulante.Sequencias[Convert.ToInt32(radioGroup_Sequencia.EditValue)].Ficha;
						gridControl_Rota.RefreshDataSource();
						myCarregando = false;
						Carregar_MP();
					}
				};
				Exception excecao = Ficha_Circulante.Carregar();
				// A maximum of -1 still produces a single item, sequence 0, so the radio group is
				// never empty after a successful load.
				if (excecao == null)
				{
					
					// Com a definição da rota feita, agora carrega a grid
					if (Ficha_Circulante.Sequencia_Maxima_Numero == -1)
						Ajustar_Sequencia(0, 0);
					else
						Ajustar_Sequencia(Ficha_Circulante.Sequencia_Maxima_Numero, 0);

					excecao = Carregar_Rota(0, Ficha_Circulante.Conexao);
				}
				return excecao;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Loads one sequence and sets the divergence and convergence display for it. The default
		/// -1 means the radio group's current value.
		/// </summary>
		public Exception Carregar_Rota(int iSequencia_Selecionada = -1, ConexaoSqlClient objConexao = null)
		{
			Exception excecao = null;
			bool bCarregar_Conexao = false;

			try
			{
				if (iSequencia_Selecionada == -1)
					iSequencia_Selecionada = Convert.ToInt32(radioGroup_Sequencia.EditValue);

				// A connection is created only when none is passed in, and only that one is closed
				// in finally. A connection supplied by the caller stays open and belongs to the
				// caller.
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
					bCarregar_Conexao = true;
				}

				Ficha_Circulante.Conexao = objConexao;
				excecao = Ficha_Circulante.Carregar_Sequencia(iSequencia_Selecionada);
				if (excecao == null)
				{
					// Sequence 0 has no divergent or convergent operation, so those fields are
					// emptied and hidden. Other sequences show the descriptions stored on the
					// sequence.
					if (iSequencia_Selecionada == 0)
					{
						labelControl_Divergente.Visible = false;
						labelControl_Convergente.Visible = false;
						textEdit_Seq_Divergente.Text = string.Empty;
						textEdit_Seq_Divergente.Visible = false;
						textEdit_Seq_Convergente.Text = string.Empty;
						textEdit_Seq_Convergente.Visible = false;
						simpleButton_Seq_Convergente.Visible = false;
						simpleButton_Seq_Divergente.Visible = false;
					}
					else
					{
						textEdit_Seq_Divergente.Text = Ficha_Circulante.Sequencias[iSequencia_Selecionada].Operacao_Divergente;
						textEdit_Seq_Convergente.Text = Ficha_Circulante.Sequencias[iSequencia_Selecionada].Operacao_Convergente;
						labelControl_Divergente.Visible = true;
						labelControl_Convergente.Visible = true;
						textEdit_Seq_Divergente.Visible = true;
						textEdit_Seq_Convergente.Visible = true;
						simpleButton_Seq_Convergente.Visible = true;
						simpleButton_Seq_Divergente.Visible = true;
					}
				}
				return excecao;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (bCarregar_Conexao)
				{
					if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
						objConexao.Fechar();
				}
				// Conexao is always detached on exit, including when the caller supplied the
				// connection.
				Ficha_Circulante.Conexao = null;
			}
		}

		/// <summary>
		/// The payload of CALTARIX_Alterou_Sequencia. Sequencia is the number selected when the
		/// event is raised.
		/// </summary>
		public class Alterou_SequenciaEventArgs : EventArgs
		{
			public int Sequencia { get; set; } = 0;
		}
	}
}
