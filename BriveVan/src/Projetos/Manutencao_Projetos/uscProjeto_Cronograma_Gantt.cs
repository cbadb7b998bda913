/*
 * Shows one project's actions as an editable DevExpress Gantt tree with links, baseline,
 * milestones and constraints, and saves only what differs from the last load. Carregar reads up to
 * three result sets, builds Acao_Gantt and Dependencia_Gantt lists with Montar_Acoes, binds them
 * to the control and keeps snapshots in myOriginais and myLigacoes_Originais. Grid edits, bar
 * drags and ribbon commands change those same bound lists, then Depois_Alterar or Depois_Ligacao
 * recompute the derived columns. The myAjustando flag stops the handlers from reacting to values
 * the code itself writes. A host sets Projeto, calls Carregar, and when saving calls Validar, then
 * Salvar with an open connection, then Depois_Salvar.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGantt;
using DevExpress.XtraGantt.Exceptions;
using DevExpress.XtraGantt.Options;
using DevExpress.XtraGantt.Scheduling;
using static BriveVan.Util;
using DevExpress.XtraTreeList.Nodes;

#endregion

namespace BriveVan.Projetos.Manutencao_Projetos
{
	/// <summary>
	/// Aba "Cronograma" (Gantt) do projeto, com dependências e caminho crítico.
	/// </summary>
	public class uscProjeto_Cronograma_Gantt : XtraUserControl
	{
		#region Constantes
			/// <summary>Último segundo do dia: fim das barras de um dia inteiro</summary>
			private static readonly TimeSpan myFim_Do_Dia = new TimeSpan(23, 59, 59);
		#endregion

		#region Atributos
			/// <summary>
			/// Set only through Projeto. Carregar leaves the grid empty when it is null or has a
			/// blank ID, and Salvar converts its ID to int for every procedure call.
			/// </summary>
			private clsProjeto myProjeto;
			/// <summary>
			/// Cleared at the start of every Carregar and set only after binding succeeds. A failed
			/// load therefore leaves it false, so Tem_Alteracoes reports nothing and the edit and
			/// link commands return at once.
			/// </summary>
			private bool myCarregado;
			/// <summary>Trava para reações a eventos que o código dispara</summary>
			private bool myAjustando;
			/// <summary>Contador das ações criadas na sessão</summary>
			private int myNovas;
			/// <summary>
			/// After Carregar this is the same list instance given to the Gantt as DataSource, so
			/// grid edits change these objects directly. Reorganizar clears and refills it rather
			/// than replacing it, which keeps the binding attached.
			/// </summary>
			private List<Acao_Gantt> myAcoes = new List<Acao_Gantt>();

			/// <summary>Como as ações vieram do banco (para gravar só o que mudou)</summary>
			private Dictionary<string, Acao_Gantt> myOriginais = new Dictionary<string, Acao_Gantt>();

			/// <summary>
			/// Snapshot of the automatic-scheduling check item from load or the last save.
			/// Tem_Alteracoes and Salvar compare the current state against it.
			/// </summary>
			private bool myAgendamento_Auto_Original;
			/// <summary>
			/// Bound as the Gantt's DependencySource. Atualizar_Predecessoras, Ligacoes_Alteradas,
			/// Validar and Salvar all read the current links from this list.
			/// </summary>
			private List<Dependencia_Gantt> myLigacoes = new List<Dependencia_Gantt>();
			/// <summary>
			/// Keyed by Dependencia_Gantt.Chave. Validar_Ligacao builds the key to skip as
			/// predecessor + "&gt;" + successor and compares it with Chave, so the cycle search
			/// relies on that key form.
			/// </summary>
			private Dictionary<string, Dependencia_Gantt> myLigacoes_Originais = new Dictionary<string, Dependencia_Gantt>();

			/// <summary>
			/// Moment the baseline was fixed, or null when there is none. Fixar_Linha_Base sets it
			/// to DateTime.Now and Limpar_Linha_Base clears it. It is saved with the project
			/// options.
			/// </summary>
			private DateTime? myBase_Data;
			private DateTime? myBase_Data_Original;

			private bool myLinha_Tempo_Original;
			/// <summary>
			/// Starts true to match the designer, where the working-days check item is checked by
			/// default.
			/// </summary>
			private bool myDias_Uteis_Original = true;

			/// <summary>
			/// Feriados encontrados no Calendário do sistema; o Gantt não tem a ideia de "feriado",
			/// então viram exceções na escala.
			/// </summary>
			private HashSet<DateTime> myFeriados = new HashSet<DateTime>();
		#endregion

		#region Construtores
			/// <summary>
			/// InitializeComponent must run first, because Inicializar_Componentes attaches
			/// handlers to the controls it creates.
			/// </summary>
			public uscProjeto_Cronograma_Gantt()
			{
				this.InitializeComponent();
				this.Inicializar_Componentes();
			}
		#endregion

		#region Propriedades
			/// <summary>
			/// Write-only and does not load anything. The host must call Carregar after setting it.
			/// </summary>
			public clsProjeto Projeto
			{
				set => this.myProjeto = value;
			}
		#endregion

		#region Métodos

		/// <summary>
		/// Field mappings are property names as strings. Renaming a property of Acao_Gantt or
		/// Dependencia_Gantt breaks the binding without any compile error.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// tabela de ações sob a barra do tempo
			this.ganttControl_Cronograma.TreeListMappings.KeyFieldName = "ID";
			// IDs are strings. Loaded actions carry their database key as text and new ones get
			// "N" plus a counter, so both kinds can share one tree.
			this.ganttControl_Cronograma.TreeListMappings.ParentFieldName = "Pai_ID";
			this.ganttControl_Cronograma.ChartMappings.TextFieldName = "Acao";
			this.ganttControl_Cronograma.ChartMappings.StartDateFieldName = "Inicio";
			this.ganttControl_Cronograma.ChartMappings.FinishDateFieldName = "Fim";
			this.ganttControl_Cronograma.ChartMappings.ProgressFieldName = "Progresso";
			this.ganttControl_Cronograma.ChartMappings.BaselineStartDateFieldName = "Base_Inicio";
			this.ganttControl_Cronograma.ChartMappings.BaselineFinishDateFieldName = "Base_Fim";

			// The timeline flag and the constraint fields let the Gantt schedule with each
			// action's constraint type and date.
			this.ganttControl_Cronograma.ChartMappings.VisibleInTimelineFieldName = "Linha_Tempo";
			this.ganttControl_Cronograma.ChartMappings.ConstraintTypeFieldName = "Restricao_Tipo";
			this.ganttControl_Cronograma.ChartMappings.ConstraintDateFieldName = "Restricao_Data";

			// Links are stored as predecessor/successor IDs, a DependencyType and a TimeSpan lag,
			// which Tipo_Do_Banco and Atraso_De_Dias produce at load.
			this.ganttControl_Cronograma.DependencyMappings.PredecessorFieldName = "Predecessora_ID";
			this.ganttControl_Cronograma.DependencyMappings.SuccessorFieldName = "Sucessora_ID";
			this.ganttControl_Cronograma.DependencyMappings.TypeFieldName = "Tipo";
			this.ganttControl_Cronograma.DependencyMappings.LagFieldName = "Atraso";

			// caminho crítico em vermelho (ações e ligações)
			this.ganttControl_Cronograma.Appearance.CriticalPathTask.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			this.ganttControl_Cronograma.Appearance.CriticalPathDependency.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;

			// Refresh and Discard both reload from the database. Confirmar_Descarte asks only when
			// Tem_Alteracoes is true, so with no edits the reload happens without a question.
			this.barButtonItem_Atualizar.ItemClick += (s, e) =>
			{
				if (this.Confirmar_Descarte())
				{
					this.Carregar();
				}
			};
			this.barButtonItem_Descartar.ItemClick += (s, e) =>
			{
				if (this.Confirmar_Descarte())
				{
					this.Carregar();
				}
			};
			this.barButtonItem_Nova_Acao.ItemClick += (s, e) => this.Nova_Acao(false);
			this.barButtonItem_Nova_Subacao.ItemClick += (s, e) => this.Nova_Acao(true);
			this.barButtonItem_Excluir.ItemClick += (s, e) => this.Excluir_Acao();
			this.barButtonItem_Recuar.ItemClick += (s, e) => this.Recuar_Acao();
			this.barButtonItem_Avancar.ItemClick += (s, e) => this.Avancar_Acao();
			this.barButtonItem_Mover_Acima.ItemClick += (s, e) => this.Mover_Acao(-1);
			this.barButtonItem_Mover_Abaixo.ItemClick += (s, e) => this.Mover_Acao(1);
			this.barButtonItem_Fixar_Base.ItemClick += (s, e) => this.Fixar_Linha_Base();
			this.barButtonItem_Limpar_Base.ItemClick += (s, e) => this.Limpar_Linha_Base();
			this.barButtonItem_Vincular.ItemClick += (s, e) => this.Vincular_Acoes();
			this.barButtonItem_Desvincular.ItemClick += (s, e) => this.Desvincular_Acoes();
			// Single highlights one critical path in the Danger fill set above, and unchecking
			// switches highlighting off.
			this.barCheckItem_Caminho_Critico.CheckedChanged += (s, e) =>
				this.ganttControl_Cronograma.OptionsView.CriticalPathHighlightMode = this.barCheckItem_Caminho_Critico.Checked ?
				    CriticalPathHighlightMode.Single : CriticalPathHighlightMode.None;
			// myAjustando is true while Carregar sets Checked from stored options. The handler
			// then skips, and Carregar applies the option itself after the data is bound.
			this.barCheckItem_Linha_Tempo.CheckedChanged += (s, e) =>
			{
				if (this.myAjustando)
				{
					return;
				}

				this.Aplicar_Linha_Tempo(this.barCheckItem_Linha_Tempo.Checked);
				this.Depois_Ligacao();
			};
			// menu de contexto da Linha do Tempo desligado
			this.ganttControl_Cronograma.TimelinePopupMenuShowing += (s, e) => e.Cancel = true;
			// Same guard as the timeline item. Switching modes then refreshes predecessors,
			// situations and the Discard button.
			this.barCheckItem_Agendamento_Auto.CheckedChanged += (s, e) =>
			{
				if (this.myAjustando)
				{
					return;
				}

				this.Aplicar_Agendamento(this.barCheckItem_Agendamento_Auto.Checked);
				this.Depois_Ligacao();
			};
			// Switching working days rebuilds the work week and holiday exceptions before the
			// derived columns are recomputed.
			this.barCheckItem_Dias_Uteis.CheckedChanged += (s, e) =>
			{
				if (this.myAjustando)
				{
					return;
				}

				this.Aplicar_Calendario(this.barCheckItem_Dias_Uteis.Checked);
				this.Depois_Ligacao();
			};
			this.barButtonItem_Expandir.ItemClick += (s, e) => this.ganttControl_Cronograma.ExpandAll();
			this.barButtonItem_Recolher.ItemClick += (s, e) => this.ganttControl_Cronograma.CollapseAll();
			this.barButtonItem_Aproximar.ItemClick += (s, e) => this.ganttControl_Cronograma.ZoomIn();
			this.barButtonItem_Afastar.ItemClick += (s, e) => this.ganttControl_Cronograma.ZoomOut();
			this.barButtonItem_Hoje.ItemClick += (s, e) => this.ganttControl_Cronograma.ScrollChartToDate(DateTime.Today);
			this.barButtonItem_Imprimir.ItemClick += (s, e) => this.ganttControl_Cronograma.ShowRibbonPrintPreview();

			// marco tem início e fim iguais; a data da restrição segue o tipo escolhido
			this.ganttControl_Cronograma.CellValueChanged += (s, e) =>
			{
				if (this.myAjustando)
				{
					return;
				}

				this.myAjustando = true;
				try
				{
					// Date edits are refreshed at once, so the bar and the derived fields show the
					// new dates before Depois_Alterar runs.
					if (e.Column == this.treeListColumn_Inicio || e.Column == this.treeListColumn_Fim)
					{
						this.ganttControl_Cronograma.RefreshNode(e.Node);
					}

					if (e.Column == this.treeListColumn_Marco)
					{
						string sID = ID_Do_No(e.Node);
						var objAcao = this.myAcoes.FirstOrDefault(a => a.ID == sID);

						if (objAcao != null)
						{
							if (objAcao.Marco)
							{
								objAcao.Fim = objAcao.Inicio;
								objAcao.Linha_Tempo = true;
							}
							else
							{
								objAcao.Fim = Fim_Barra(objAcao.Inicio.Date);
							}

							this.ganttControl_Cronograma.RefreshNode(e.Node);
						}
					}

					if (e.Column == this.treeListColumn_Restricao || e.Column == this.treeListColumn_Restricao_Data)
					{
						string sID = ID_Do_No(e.Node);
						var objAcao = this.myAcoes.FirstOrDefault(a => a.ID == sID);

						if (objAcao != null)
						{
							// For types 2 and up with no date, finish types (4, 5, 7) take the bar
							// end and start types take the bar start.
							DateTime? dData = objAcao.Restricao_Data;

							if (objAcao.Restricao_Tipo >= 2 && dData == null)
							{
								dData = Restricao_De_Termino(objAcao.Restricao_Tipo) ? objAcao.Fim : objAcao.Inicio;
							}

							// Types 0 and 1 normalize to null, which clears a previously entered
							// date. Type 6 with a start of day D 15:00 becomes day D 00:00, and
							// type 7 becomes day D 23:59:59.
							DateTime? dNormalizada = Restricao_Normalizar(objAcao.Restricao_Tipo, dData);

							if (dNormalizada != objAcao.Restricao_Data)
							{
								objAcao.Restricao_Data = dNormalizada;
								this.ganttControl_Cronograma.RefreshNode(e.Node);
							}
						}
					}

					// preencher o fim real leva o item a 100%
					if (e.Column == this.treeListColumn_Real_Fim && e.Value != null && e.Value != DBNull.Value)
					{
						// Entering a real end marks the action complete. Clearing the real end
						// does not lower the progress again.
						e.Node["Progresso"] = 100d;
					}

					// % fora da faixa volta para 0 a 100
					if (e.Column == this.treeListColumn_Progresso && e.Value != null && e.Value != DBNull.Value)
					{
						// Values are clamped rather than rejected: 130 becomes 100 and -5 becomes
						// 0. The write back does not re-enter this logic because myAjustando is
						// already true.
						double dProgresso = Convert.ToDouble(e.Value);

						if (dProgresso < 0 || dProgresso > 100)
						{
							e.Node["Progresso"] = Math.Max(0d, Math.Min(100d, dProgresso));
						}
					}

					// Runs for every column change, so Situacao, Desvio and the Discard button
					// always follow the edit.
					this.Depois_Alterar(e.Node);
				}
				finally
				{
					this.myAjustando = false;
				}
			};

			// mover, esticar ou mudar o progresso da barra recalcula a situação
			this.ganttControl_Cronograma.TaskMoved += (s, e) => this.Depois_Alterar(e.ProcessedNode);
			// Dragging the end of a bar can stretch a milestone. When end and start differ, Marco
			// is switched off under myAjustando, so the CellValueChanged milestone branch does not
			// snap the end back.
			this.ganttControl_Cronograma.TaskFinishDateModified += (s, e) =>
			{
				if (e.ProcessedNode != null)
				{
					DateTime dFim = Convert.ToDateTime(e.ProcessedNode["Fim"]);
					DateTime dInicio = Convert.ToDateTime(e.ProcessedNode["Inicio"]);

					if (Convert.ToBoolean(e.ProcessedNode["Marco"]) && dFim != dInicio)
					{
						this.myAjustando = true;
						try
						{
							e.ProcessedNode["Marco"] = false;
						}
						finally
						{
							this.myAjustando = false;
						}
					}

					// fim na meia-noite passa para o último segundo do dia anterior
					if (dFim.TimeOfDay == TimeSpan.Zero && dFim != dInicio)
					{
						dFim = dFim.AddSeconds(-1);

						if (dFim < dInicio)
						{
							dFim = Fim_Barra(dInicio.Date);
						}

						this.myAjustando = true;
						try
						{
							e.ProcessedNode["Fim"] = dFim;
						}
						finally
						{
							this.myAjustando = false;
						}
					}
				}

				// Also called when ProcessedNode is null. Depois_Alterar then only refreshes the
				// Discard button.
				this.Depois_Alterar(e.ProcessedNode);
			};
			this.ganttControl_Cronograma.TaskProgressModified += (s, e) => this.Depois_Alterar(e.ProcessedNode);

			// ligação só entre ações que podem mesmo depender uma da outra
			this.ganttControl_Cronograma.TaskDependencyModificationCompleted += (s, e) =>
			{
				if (e.ChangeType == ChangeType.Delete || e.PredecessorNode == null || e.SuccessorNode == null)
				{
					return;
				}

				// bJa_Existe is false because the link is not in myLigacoes yet, so no existing
				// link is skipped in the cycle search.
				string sMotivo = this.Validar_Ligacao(ID_Do_No(e.PredecessorNode), ID_Do_No(e.SuccessorNode), false);

				if (sMotivo != null)
				{
					e.Cancel = true;
					Mensagem.Exibir_Aviso(sMotivo);
				}
			};
			this.ganttControl_Cronograma.TaskDependencyModified += (s, e) => this.Depois_Ligacao();

			// duplo clique na seta para mudar o tipo (FS/FF/SF/SS) e o atraso/antecipação
			this.ganttControl_Cronograma.MouseDoubleClick += (s, e) =>
			{
				// Only a double click inside the chart area on a dependency arrow opens the link
				// editor. Clicks elsewhere return.
				DevExpress.XtraGantt.GanttControlHitInfo objHit = this.ganttControl_Cronograma.CalcHitInfo(e.Location);

				if (objHit == null || !objHit.InChart)
				{
					return;
				}

				if (objHit.ChartHitTest.ItemInfo is DevExpress.XtraGantt.Chart.Item.Dependency.GanttTaskDependencyInfo objSeta && objSeta.Dependency != null)
				{
					this.Editar_Ligacao(objSeta.Dependency.Predecessor, objSeta.Dependency.Successor);
				}
			};
		}

		/// <summary>
		/// Recalcula o que depende da data da ação editada: situação e desvio.
		/// Chamado após qualquer alteração pela interface.
		/// </summary>
		private void Depois_Alterar(TreeListNode objNo)
		{
			// A null node or an unknown ID skips the recomputation, but the Discard state is still
			// updated.
			if (objNo != null)
			{
				string sID = Convert.ToString(objNo["ID"]);
				var objAcao = this.myAcoes.FirstOrDefault(a => a.ID == sID);

				if (objAcao != null)
				{
					this.Calcular_Situacao(objAcao);

					// Saves and restores the flag instead of clearing it. This is called from
					// inside CellValueChanged, which holds the flag until its own finally.
					bool bJaAjustando = this.myAjustando;
					this.myAjustando = true;
					try
					{
						objNo["Situacao"] = objAcao.Situacao;
						objNo["Desvio"] = objAcao.Desvio;
					}
					finally
					{
						this.myAjustando = bJaAjustando;
					}
				}
			}

			this.barButtonItem_Descartar.Enabled = this.Tem_Alteracoes;
		}

		/// <summary>
		/// Alterações do cronograma que ainda não foram salvas.
		/// </summary>
		public bool Tem_Alteracoes
		{
			// Only loaded data can have changes.
			get
			{
				if (!this.myCarregado)
				{
					return false;
				}

				// Commits a cell editor that is still open, so a value typed but not confirmed
				// counts as a change.
				this.ganttControl_Cronograma.PostEditor();

				// Compares actions, deleted actions, links and the four project options with their
				// snapshots. Each call scans every action and link.
				return this.Pegar_Alteradas().Count > 0 || this.Pegar_Excluidas().Count > 0 || this.Ligacoes_Alteradas() ||
					this.barCheckItem_Agendamento_Auto.Checked != this.myAgendamento_Auto_Original ||
					this.myBase_Data != this.myBase_Data_Original ||
					this.barCheckItem_Linha_Tempo.Checked != this.myLinha_Tempo_Original ||
					this.barCheckItem_Dias_Uteis.Checked != this.myDias_Uteis_Original;
			}
		}

		/// <summary>
		/// Confirma o descarte quando existem alterações não salvas.
		/// Retorna se pode prosseguir.
		/// </summary>
		public bool Confirmar_Descarte()
		{
			// Returns true without asking when nothing is pending, and otherwise true only when
			// the user answers Yes.
			if (!this.Tem_Alteracoes)
			{
				return true;
			}

			Util.Trabalho.Descansar();
			return Mensagem.Exibir_Pergunta_Sim_Nao("O cronograma tem alterações que ainda não foram salvas. Deseja descartá-las?") == DialogResult.Yes;
		}

		/// <summary>ID da ação do nó, ou null</summary>
		private static string ID_Do_No(TreeListNode objNo)
		{
			return objNo == null ? null : Convert.ToString(objNo["ID"]);
		}

		/// <summary>Converte o tipo de ligação do banco (1-II, 2-TT, 3-IT; demais TI) no do Gantt</summary>
		private static DependencyType Tipo_Do_Banco(int iTipo)
		{
			// Database codes: 1 start-to-start, 2 finish-to-finish, 3 start-to-finish. Any other
			// value, including 0, becomes finish-to-start. An unknown stored code such as 9
			// therefore loads as finish-to-start and is saved back as 0.
			switch (iTipo)
			{
				case 1:
					return DependencyType.StartToStart;
				case 2:
					return DependencyType.FinishToFinish;
				case 3:
					return DependencyType.StartToFinish;
				default:
					return DependencyType.FinishToStart;
			}
		}

		/// <summary>Converte o tipo de ligação do Gantt no código do banco (1-II, 2-TT, 3-IT; 0-TI)</summary>
		private static int Tipo_Para_Banco(DependencyType enmTipo)
		{
			// Inverse of Tipo_Do_Banco. Finish-to-start and any unlisted type are stored as 0.
			switch (enmTipo)
			{
				case DependencyType.StartToStart:
					return 1;
				case DependencyType.FinishToFinish:
					return 2;
				case DependencyType.StartToFinish:
					return 3;
				default:
					return 0;
			}
		}

		/// <summary>Alguma ligação mudou, entrou ou saiu em relação ao que veio do banco</summary>
		private bool Ligacoes_Alteradas()
		{
			// Different counts mean a link was added or removed. With equal counts, every current
			// link must find an equal original under the same key for the result to be false.
			if (this.myLigacoes.Count != this.myLigacoes_Originais.Count)
			{
				return true;
			}

			foreach (Dependencia_Gantt objLigacao in this.myLigacoes)
			{
				if (!this.myLigacoes_Originais.TryGetValue(objLigacao.Chave, out var objOriginal) || !objLigacao.Igual(objOriginal))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>Se a ação sAncestral está acima da ação sID na estrutura</summary>
		private bool E_Ancestral(string sAncestral, string sID)
		{
			// Walks up the Pai_ID chain from sID at most 100 steps, so a parent cycle cannot loop
			// forever. If the action with number 1 is the parent of 1.2, which is the parent of
			// 1.2.3, asking whether 1 is an ancestor of 1.2.3 returns true on the second step.
			var objAcao = this.myAcoes.FirstOrDefault(a => a.ID == sID);
			int i = 100;

			while (objAcao != null && objAcao.Pai_ID != null && i-- > 0)
			{
				if (objAcao.Pai_ID == sAncestral)
				{
					return true;
				}

				string sPai_ID = objAcao.Pai_ID;
				objAcao = this.myAcoes.FirstOrDefault(a => a.ID == sPai_ID);
			}

			return false;
		}

		/// <summary>Se é possível chegar na ação destino seguindo as ligações que já existem</summary>
		private bool Alcanca(string sOrigem, string sDestino, string sIgnorar)
		{
			// Iterative depth-first search along predecessor-to-successor links. The visited set
			// stops repeats even if the links already form a loop. With links A>B and B>C, adding
			// C>A calls this from A towards C: A leads to B, B leads to C, and the result is true.
			var hsVisitadas = new HashSet<string>();
			var pilha = new Stack<string>();
			pilha.Push(sOrigem);

			while (pilha.Count > 0)
			{
				string sAtual = pilha.Pop();

				if (sAtual == sDestino)
				{
					return true;
				}

				if (hsVisitadas.Add(sAtual))
				{
					foreach (Dependencia_Gantt objLigacao in this.myLigacoes.Where(l => l.Predecessora_ID == sAtual && l.Chave != sIgnorar))
					{
						pilha.Push(objLigacao.Sucessora_ID);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Motivo de não poder ligar as duas ações ("predecessora" é a que precisa vir antes
		/// e a sucessora, a que espera). null quando a ligação é válida.
		/// </summary>
		private string Validar_Ligacao(string sPredecessora, string sSucessora, bool bJa_Existe)
		{
			// Missing IDs count as valid. Names are built first only for the messages; an action
			// not in myAcoes shows blank text.
			if (sPredecessora == null || sSucessora == null)
			{
				return null;
			}

			var objPredecessora = this.myAcoes.FirstOrDefault(a => a.ID == sPredecessora);
			var objSucessora = this.myAcoes.FirstOrDefault(a => a.ID == sSucessora);
			string sNomes = "\"" + objPredecessora?.Numero + " " + objPredecessora?.Acao + "\" e \"" + objSucessora?.Numero + " " + objSucessora?.Acao + "\"";

			if (sPredecessora == sSucessora)
			{
				return "Uma ação não pode depender dela mesma.";
			}

			// ações da mesma estrutura (uma dentro da outra) não se ligam
			if (this.E_Ancestral(sPredecessora, sSucessora) || this.E_Ancestral(sSucessora, sPredecessora))
			{
				return "As ações " + sNomes + " não podem ser ligadas: uma está dentro da outra. Ligue as subações entre si.";
			}

			// sem círculos entre as ações
			if (this.Alcanca(sSucessora, sPredecessora, bJa_Existe ? sPredecessora + ">" + sSucessora : null))
			{
				return "A ligação entre " + sNomes + " fecharia um círculo: uma acabaria dependendo dela mesma.";
			}

			return null;
		}

		/// <summary>Recalcula o que aparece da situação e das predecessoras após mudar ligações ou agendamento</summary>
		private void Depois_Ligacao()
		{
			// Recomputes the Predecessoras text, then every action's situation and deviation, and
			// copies them plus the baseline dates into their nodes. CellValueChanged ignores these
			// writes because of myAjustando.
			this.Atualizar_Predecessoras();
			this.myAjustando = true;

			try
			{
				foreach (Acao_Gantt objAcao in this.myAcoes)
				{
					this.Calcular_Situacao(objAcao);
					var objNo = this.ganttControl_Cronograma.FindNodeByKeyID(objAcao.ID);

					if (objNo != null)
					{
						objNo["Predecessoras"] = objAcao.Predecessoras;
						objNo["Situacao"] = objAcao.Situacao;
						objNo["Desvio"] = objAcao.Desvio;
						objNo["Base_Inicio"] = objAcao.Base_Inicio;
						objNo["Base_Fim"] = objAcao.Base_Fim;
					}
				}
			}
			finally
			{
				this.myAjustando = false;
			}

			this.barButtonItem_Descartar.Enabled = this.Tem_Alteracoes;
		}

		/// <summary>Escreve na coluna Predecessoras as ações de que cada uma depende</summary>
		private void Atualizar_Predecessoras()
		{
			// ToDictionary throws if two actions share an ID. Each action's incoming links are
			// sorted by predecessor number with the natural comparer. A suffix marks the type
			// (none for finish-to-start) and the lag is shown in bar days to one decimal. A
			// finish-to-finish link from 2.1 with one and a half days of lag shows as
			// "2.1TT+1.5d".
			var dicAcoes = this.myAcoes.ToDictionary(a => a.ID, a => a);
			var objComparador = new Comparador_Numeracao();

			foreach (Acao_Gantt objAcao in this.myAcoes)
			{
				var listDependencias = new List<string>();

				foreach (Dependencia_Gantt objLigacao in this.myLigacoes.Where(l => l.Sucessora_ID == objAcao.ID).OrderBy(l => dicAcoes.ContainsKey(l.Predecessora_ID) ? dicAcoes[l.Predecessora_ID].Numero : string.Empty, objComparador))
				{
					if (dicAcoes.TryGetValue(objLigacao.Predecessora_ID, out var objPredecessora))
					{
						string sDependencia = objPredecessora.Numero;

						switch (objLigacao.Tipo)
						{
							case DependencyType.StartToStart:
								sDependencia += "II";
								break;

							case DependencyType.FinishToFinish:
								sDependencia += "TT";
								break;

							case DependencyType.StartToFinish:
								sDependencia += "IT";
								break;
						}

						if (objLigacao.Atraso != TimeSpan.Zero)
						{
							// The lag uses the 23:59:59 day of Atraso_Em_Dias. A lag of exactly 24
							// hours is about 1.00001 bar days, which rounds and still shows as
							// "+1d".
							sDependencia += (objLigacao.Atraso > TimeSpan.Zero ? "+" : "-") + Math.Abs(Math.Round(Atraso_Em_Dias(objLigacao.Atraso), 1)).ToString("0.#") + "d";
						}

						listDependencias.Add(sDependencia);
					}
				}

				objAcao.Predecessoras = string.Join("; ", listDependencias);
			}
		}

		private void Aplicar_Linha_Tempo(bool bVisivel)
		{
			// Top shows the timeline band and None hides it. The choice is saved with the project
			// options.
			this.ganttControl_Cronograma.OptionsTimeline.TimelinePosition = bVisivel ? TimelinePosition.Top : TimelinePosition.None;
		}

		private void Aplicar_Agendamento(bool bAutomatico)
		{
			// Auto lets the Gantt move dependent bars from links and constraints. Manual leaves
			// the dates as entered.
			this.ganttControl_Cronograma.OptionsBehavior.ScheduleMode = bAutomatico ? ScheduleMode.Auto : ScheduleMode.Manual;
		}

		/// <summary>
		/// Dias úteis mostra só segunda a sexta, e a duração passa a contar essa parte da semana.
		/// Desligado, o cronograma contínuo: fim de semana e feriado contam como trabalho.
		/// </summary>
		private void Aplicar_Calendario(bool bDias_Uteis)
		{
			// Walks DayOfWeek 0 (Sunday) to 6 (Saturday). Work days run from 00:00 to 23:59:59,
			// the same span the bars use. In continuous mode all seven days are work days; in
			// working-days mode Saturday and Sunday are non-working.
			for (int i = 0; i < 7; i++)
			{
				var enmDia = (DayOfWeek)i;

				if (!bDias_Uteis || (enmDia != DayOfWeek.Saturday && enmDia != DayOfWeek.Sunday))
				{
					this.ganttControl_Cronograma.WorkWeek.Add(new WorkDayOfWeek(enmDia, new WorkTime(TimeSpan.Zero, myFim_Do_Dia)));
				}
				else
				{
					this.ganttControl_Cronograma.WorkWeek.AddNonWorkDay(enmDia);
				}
			}

			// Exceptions are cleared every time, so switching to continuous mode also removes the
			// holidays.
			this.ganttControl_Cronograma.Exceptions.Clear();

			// feriados só entram como exceção em dias úteis
			if (bDias_Uteis)
			{
				// Each holiday becomes a one-occurrence daily rule starting on that date, added in
				// date order.
				foreach (DateTime dFeriado in this.myFeriados.OrderBy(d => d))
				{
					this.ganttControl_Cronograma.Exceptions.Add(new DevExpress.XtraGantt.Exceptions.DailyExceptionRule
					{
						StartDate = dFeriado,
						Occurrences = 1
					});
				}
			}
		}

		/// <summary>Carrega os feriados do Calendário do sistema cobrindo as datas das ações</summary>
		private void Carregar_Feriados(ConexaoSqlClient objConexao, List<Acao_Gantt> listAcoes)
		{
			// um ano antes e três depois de tudo que está na tela
			DateTime dInicio = listAcoes.Count > 0 ? listAcoes.Min(a => a.Inicio).Date : DateTime.Today;
			// For an empty list, today is used for both ends, giving a range from one year before
			// today to three years after. Filial_Atual's ID is passed as null when there is no
			// current branch.
			DateTime dFim = listAcoes.Count > 0 ? listAcoes.Max(a => a.Fim).Date : DateTime.Today;

			this.myFeriados = clsCalendario.Listar_Datas_Feriados(objConexao, Util.Logon.Filial_Atual?.ID, dInicio.AddYears(-1), dFim.AddYears(3));
		}

		/// <summary>Liga em sequência as ações selecionadas, na ordem em que aparecem</summary>
		private void Vincular_Acoes()
		{
			// Needs loaded data. PostEditor first commits any open cell edit.
			if (!this.myCarregado)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var listNos = new List<TreeListNode>();

			foreach (TreeListNode objNo in this.ganttControl_Cronograma.Selection)
			{
				listNos.Add(objNo);
			}

			// The selection is put in on-screen order. If A, B and C appear top to bottom,
			// selecting them in any click order links A>B and B>C.
			listNos = listNos.OrderBy(n => this.ganttControl_Cronograma.GetVisibleIndexByNode(n)).ToList();

			if (listNos.Count < 2)
			{
				Mensagem.Exibir_Aviso("Selecione duas ou mais ações (Ctrl ou Shift + clique na lista) para vincular na ordem em que aparecem.");
				return;
			}

			// as que não puderem ser ligadas ficam de fora; as demais continuam sendo feitas
			string sMotivo = null;

			for (int i = 0; i < listNos.Count - 1; i++)
			{
				string sPredecessora = ID_Do_No(listNos[i]);
				string sSucessora = ID_Do_No(listNos[i + 1]);

				// A pair already linked in the same direction is skipped silently, so running it
				// twice adds nothing.
				if (this.myLigacoes.Any(l => l.Predecessora_ID == sPredecessora && l.Sucessora_ID == sSucessora))
				{
					continue;
				}

				string sMotivo_Par = this.Validar_Ligacao(sPredecessora, sSucessora, false);

				if (sMotivo_Par != null)
				{
					// Only the first rejection reason is kept and shown after the loop. Valid
					// pairs are still linked.
					sMotivo = sMotivo ?? sMotivo_Par;
					continue;
				}

				// New links are always finish-to-start with zero lag. The dialog in Editar_Ligacao
				// changes that later.
				this.ganttControl_Cronograma.SetDependency(listNos[i] as GanttControlNode, listNos[i + 1] as GanttControlNode, DependencyType.FinishToStart, TimeSpan.Zero);
			}

			this.Depois_Ligacao();

			if (sMotivo != null)
			{
				Mensagem.Exibir_Aviso(sMotivo);
			}
		}

		/// <summary>Tipo da ligação (FS/FF/SS/SF) e atraso/antecipação no Gantt</summary>
		private void Editar_Ligacao(GanttControlNode objNo_Predecessora, GanttControlNode objNo_Sucessora)
		{
			// Acts only when both nodes map to actions and the link is in myLigacoes.
			if (!this.myCarregado || objNo_Predecessora == null || objNo_Sucessora == null)
			{
				return;
			}

			string sPredecessora = ID_Do_No(objNo_Predecessora);
			string sSucessora = ID_Do_No(objNo_Sucessora);

			var objLigacao = this.myLigacoes.FirstOrDefault(l => l.Predecessora_ID == sPredecessora && l.Sucessora_ID == sSucessora);
			var objPredecessora = this.myAcoes.FirstOrDefault(a => a.ID == sPredecessora);
			var objSucessora = this.myAcoes.FirstOrDefault(a => a.ID == sSucessora);

			if (objLigacao == null || objPredecessora == null || objSucessora == null)
			{
				return;
			}

			// The dialog gets the lag on a 24-hour scale. A stored lag of one bar day (86399 s) is
			// shown as exactly 1 day, and the answer is converted back with Atraso_De_Dias, giving
			// 86399 s again.
			using (var objForm = new frmProjeto_Ligacao(objPredecessora.Numero + "  " + objPredecessora.Acao, objSucessora.Numero + "  " + objSucessora.Acao,
				objLigacao.Tipo, TimeSpan.FromDays(Atraso_Em_Dias(objLigacao.Atraso))))
			{
				if (objForm.ShowDialog(this.FindForm()) != DialogResult.OK)
				{
					return;
				}

				// Excluir on the dialog removes the link. Otherwise the same pair is set again
				// with the chosen type and lag.
				if (objForm.Excluir)
				{
					this.ganttControl_Cronograma.RemoveDependency(objNo_Predecessora, objNo_Sucessora);
				}
				else
				{
					this.ganttControl_Cronograma.SetDependency(objNo_Predecessora, objNo_Sucessora, objForm.Tipo, Atraso_De_Dias(objForm.Atraso.TotalDays));
				}
			}

			this.Depois_Ligacao();
		}

		/// <summary>Remove as ligações em que alguma das ações selecionadas participa</summary>
		private void Desvincular_Acoes()
		{
			// Removes every link that touches any selected action, incoming or outgoing.
			if (!this.myCarregado)
			{
				return;
			}

			var hsSelecionadas = new HashSet<string>();

			foreach (TreeListNode objNo in this.ganttControl_Cronograma.Selection)
			{
				hsSelecionadas.Add(ID_Do_No(objNo));
			}

			// The ToList copy lets the loop remove from myLigacoes while walking the matching
			// links.
			foreach (var objLigacao in this.myLigacoes.Where(l => hsSelecionadas.Contains(l.Predecessora_ID) || hsSelecionadas.Contains(l.Sucessora_ID)).ToList())
			{
				var objPredecessora = this.ganttControl_Cronograma.FindNodeByKeyID(objLigacao.Predecessora_ID) as GanttControlNode;
				var objSucessora = this.ganttControl_Cronograma.FindNodeByKeyID(objLigacao.Sucessora_ID) as GanttControlNode;

				// sem os dois nós na árvore, a ligação sai só da lista
				if (objPredecessora != null && objSucessora != null)
				{
					this.ganttControl_Cronograma.RemoveDependency(objPredecessora, objSucessora);
				}
				else
				{
					this.myLigacoes.Remove(objLigacao);
				}
			}

			this.Depois_Ligacao();
		}

		/// <summary>
		/// Fixa as datas previstas atuais como linha de base. Na tela o Gantt desenha o plano
		/// de hoje sob a barra de cada ação; o desvio é em dias.
		/// </summary>
		private void Fixar_Linha_Base()
		{
			// Needs loaded data and at least one action. A confirmation is asked, with different
			// text when a baseline already exists.
			if (!this.myCarregado || this.myAcoes.Count == 0)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			if (Mensagem.Exibir_Pergunta_Sim_Nao(this.myBase_Data == null ?
				"Fixar as datas previstas atuais de todas as ações como linha de base? Depois o gráfico mostra o plano de hoje sob cada barra, para comparar os atrasos." :
				"O cronograma já tem linha de base fixada em " + this.myBase_Data.Value.ToString("dd/MM/yyyy HH:mm") + ". Substituir pelas datas previstas atuais?") != DialogResult.Yes)
			{
				return;
			}

			// Right after fixing, Desvio is 0 for every action, because it compares Fim.Date with
			// Base_Fim.Date.
			foreach (Acao_Gantt objAcao in this.myAcoes)
			{
				objAcao.Base_Inicio = objAcao.Inicio;
				objAcao.Base_Fim = objAcao.Fim;
			}

			this.myBase_Data = DateTime.Now;
			// Depois_Ligacao writes Base_Inicio and Base_Fim into the nodes, and Refresh redraws
			// the baseline bars.
			this.Depois_Ligacao();
			this.ganttControl_Cronograma.Refresh();
		}

		/// <summary>Apaga a linha de base de todas as ações</summary>
		private void Limpar_Linha_Base()
		{
			// Returns without asking when no action has any baseline date.
			if (!this.myCarregado || this.myAcoes.All(a => !a.Base_Inicio.HasValue && !a.Base_Fim.HasValue))
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			if (Mensagem.Exibir_Pergunta_Sim_Nao("Apagar a linha de base de todas as ações? O gráfico deixa de mostrar o plano fixado.") != DialogResult.Yes)
			{
				return;
			}

			foreach (Acao_Gantt objAcao in this.myAcoes)
			{
				objAcao.Base_Inicio = null;
				objAcao.Base_Fim = null;
			}

			// With no Base_Fim, Calcular_Situacao leaves Desvio null, so the deviation column goes
			// blank.
			this.myBase_Data = null;
			this.Depois_Ligacao();
			this.ganttControl_Cronograma.Refresh();
		}

		/// <summary>Identifica as ações que existiam e foram removidas na interface</summary>
		private List<Acao_Gantt> Pegar_Excluidas()
		{
			// Actions removed by Excluir_Acao, subtree included, show up here because their IDs
			// are no longer in myAcoes.
			var hsNa_Tela = new HashSet<string>(this.myAcoes.Select(a => a.ID));
			return this.myOriginais.Values.Where(a => !hsNa_Tela.Contains(a.ID)).ToList();
		}

		/// <summary>Identifica as ações que foram criadas e alteradas na interface</summary>
		private List<Acao_Gantt> Pegar_Alteradas()
		{
			// New actions have no original and always count. Existing ones count when Igual finds
			// a difference from their snapshot.
			var listAcoes = new List<Acao_Gantt>();

			foreach (Acao_Gantt objAcao in this.myAcoes)
			{
				if (!this.myOriginais.TryGetValue(objAcao.ID, out var objOriginal) || !objAcao.Igual(objOriginal))
				{
					listAcoes.Add(objAcao);
				}
			}

			return listAcoes;
		}

		/// <summary>
		/// Valida as alterações antes de salvar. Quando há uma inválida, seleciona a ação na
		/// tela, exibe a mensagem e retorna falso.
		/// </summary>
		public bool Validar()
		{
			// Checks only new and changed actions, in tree order, and stops at the first problem,
			// focusing that action's node.
			if (!this.Tem_Alteracoes)
			{
				return true;
			}

			foreach (Acao_Gantt objAcao in this.Pegar_Alteradas())
			{
				bool bInclusao = !this.myOriginais.TryGetValue(objAcao.ID, out var objOriginal);
				// Real dates are checked only when they changed or the action is new, so stored
				// inconsistent real dates do not block saving other edits.
				bool bReal_Alterado = bInclusao || objAcao.Real_Inicio != objOriginal.Real_Inicio || objAcao.Real_Fim != objOriginal.Real_Fim;
				string sMotivo = string.Empty;

				if (string.IsNullOrWhiteSpace(objAcao.Acao))
				{
					sMotivo = "Informe a descrição da ação.";
				}
				else if (objAcao.Fim < objAcao.Inicio)
				{
					sMotivo = "Na ação \"" + objAcao.Acao + "\" o fim previsto está antes do início previsto.";
				}
				else if (bReal_Alterado && objAcao.Real_Inicio != null && objAcao.Real_Fim != null && objAcao.Real_Fim < objAcao.Real_Inicio)
				{
					sMotivo = "Na ação \"" + objAcao.Acao + "\" o fim real está antes do início real.";
				}
				else if (bReal_Alterado && objAcao.Real_Fim != null && objAcao.Real_Inicio == null)
				{
					sMotivo = "Na ação \"" + objAcao.Acao + "\" o fim real foi informado sem o início real.";
				}

				if (sMotivo.Length > 0)
				{
					var objNo = this.ganttControl_Cronograma.FindNodeByKeyID(objAcao.ID);

					if (objNo != null)
					{
						this.ganttControl_Cronograma.FocusedNode = objNo;
					}

					Util.Trabalho.Descansar();
					Mensagem.Exibir_Aviso(sMotivo);
					return false;
				}
			}

			// uma ligação que ficou do sentido errado depois de uma edição de data
			foreach (Dependencia_Gantt objLigacao in this.myLigacoes)
			{
				string sMotivo = this.Validar_Ligacao(objLigacao.Predecessora_ID, objLigacao.Sucessora_ID, true);

				if (sMotivo != null)
				{
					Util.Trabalho.Descansar();
					Mensagem.Exibir_Aviso(sMotivo + " Desvincule antes de salvar.");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Salva o cronograma no projeto informado. Grava só o que mudou, em ordem que o banco
		/// aceita (pai antes do filho e dependência pela ordem das ações).
		/// </summary>
		public void Salvar(ConexaoSqlClient objConexao)
		{
			// Order matters: inserts, then field updates, then repositioning, then link deletions
			// and saves, then options, then deletions and renumbering. Links to new actions are
			// saved only after those actions have database keys.
			if (!this.Tem_Alteracoes)
			{
				return;
			}

			int iProjeto = Convert.ToInt32(this.myProjeto.ID);
			var listAlteradas = this.Pegar_Alteradas();
			var listExcluidas = this.Pegar_Excluidas();
			var listNovas = this.myAcoes.Where(a => !this.myOriginais.ContainsKey(a.ID)).ToList();

			// estrutura mudou: inclusão, exclusão, novo pai ou nova ordem
			bool bMexeu_Estrutura = listNovas.Count > 0 || listExcluidas.Count > 0 ||
				listAlteradas.Any(a => this.myOriginais.ContainsKey(a.ID) && (a.Pai_ID != this.myOriginais[a.ID].Pai_ID || a.Ordem != this.myOriginais[a.ID].Ordem));

			// referência de ID criado na interface para o ID real gerado no banco
			var dicChaves = new Dictionary<string, int>();

			foreach (Acao_Gantt objAcao in this.myAcoes.Where(a => this.myOriginais.ContainsKey(a.ID)))
			{
				dicChaves[objAcao.ID] = Convert.ToInt32(objAcao.ID);
			}

			try
			{
				// listNovas keeps the tree order of myAcoes, so a new parent is inserted before
				// its new children and dicChaves already holds the parent's key.
				foreach (Acao_Gantt objAcao in listNovas)
				{
					var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Inserir_Acao");
					objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
					objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
					objSP.Adicionar_Parametro("@prja_pai_id", SqlDbType.Int, objAcao.Pai_ID == null ? (object)DBNull.Value : dicChaves[objAcao.Pai_ID], false);
					objSP.Adicionar_Parametro("@prja_classificacao_ordem", SqlDbType.Int, objAcao.Ordem, false);
					objSP.Adicionar_Parametro("@prja_classificacao", SqlDbType.VarChar, objAcao.Numero, false);
					// New actions always send their bar dates, with the end reduced to the date: a
					// 23:59:59 end is stored as that day.
					Adicionar_Parametros_Campos(objSP, objAcao, objAcao.Inicio.Date, Fim_Gravar(objAcao.Fim).Date);
					objConexao.Executar_Stored_Procedure(objSP);
					dicChaves[objAcao.ID] = Convert.ToInt32(objSP.Retorno_Valor);
				}

				foreach (Acao_Gantt objAcao in listAlteradas.Where(a => this.myOriginais.ContainsKey(a.ID)))
				{
					var objOriginal = this.myOriginais[objAcao.ID];

					bool bPrev_Alterado = objAcao.Inicio != objOriginal.Inicio || objAcao.Fim != objOriginal.Fim;
					// Planned dates are sent from the bar only when the bar moved. Otherwise the
					// stored values go back unchanged, so an action with no stored planned dates,
					// whose bar was placed at the project start, keeps null in the database.
					DateTime? dPrevisto_Inicio = bPrev_Alterado ? objAcao.Inicio.Date : objAcao.Previsto_Inicio_Gravado;
					DateTime? dPrevisto_Fim = bPrev_Alterado ? Fim_Gravar(objAcao.Fim).Date : objAcao.Previsto_Fim_Gravado;

					if (!objAcao.Campos_Iguais(objOriginal))
					{
						var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Acao");
						objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
						objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, dicChaves[objAcao.ID], false);
						Adicionar_Parametros_Campos(objSP, objAcao, dPrevisto_Inicio, dPrevisto_Fim);
						objSP.Adicionar_Parametro("@gravar_base", SqlDbType.Bit, true, false);
						objSP.Adicionar_Parametro("@gravar_restricao", SqlDbType.Bit, true, false);
						objConexao.Executar_Stored_Procedure(objSP);
					}
				}

				// a posição na hierarquia é guardada à parte; os campos alteráveis de toda ação
				// passam pela procedure acima
				if (bMexeu_Estrutura)
				{
					foreach (Acao_Gantt objAcao in this.myAcoes.Where(a => this.myOriginais.ContainsKey(a.ID)))
					{
						// Compared with the parent and order read at load, not with the snapshot,
						// so every loaded action now out of place is repositioned.
						if (objAcao.Pai_ID != objAcao.Pai_Gravado || objAcao.Ordem != objAcao.Ordem_Gravada)
						{
							var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Posicionar_Acao");
							objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
							objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, dicChaves[objAcao.ID], false);
							objSP.Adicionar_Parametro("@prja_pai_id", SqlDbType.Int, objAcao.Pai_ID == null ? (object)DBNull.Value : dicChaves[objAcao.Pai_ID], false);
							objSP.Adicionar_Parametro("@prja_classificacao_ordem", SqlDbType.Int, objAcao.Ordem, false);
							objConexao.Executar_Stored_Procedure(objSP);
						}
					}
				}

				// Originals always point to saved actions, so their IDs convert directly to int.
				foreach (Dependencia_Gantt objOriginal in this.myLigacoes_Originais.Values)
				{
					if (!this.myLigacoes.Any(l => l.Chave == objOriginal.Chave))
					{
						var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Excluir_Dependencia");
						objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
						objSP.Adicionar_Parametro("@prjad_predecessora_id", SqlDbType.Int, Convert.ToInt32(objOriginal.Predecessora_ID), false);
						objSP.Adicionar_Parametro("@prjad_sucessora_id", SqlDbType.Int, Convert.ToInt32(objOriginal.Sucessora_ID), false);
						objConexao.Executar_Stored_Procedure(objSP);
					}
				}

				foreach (Dependencia_Gantt objLigacao in this.myLigacoes)
				{
					if (!this.myLigacoes_Originais.TryGetValue(objLigacao.Chave, out var objOriginal) || !objLigacao.Igual(objOriginal))
					{
						var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Dependencia");
						objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
						objSP.Adicionar_Parametro("@prjad_predecessora_id", SqlDbType.Int, dicChaves[objLigacao.Predecessora_ID], false);
						objSP.Adicionar_Parametro("@prjad_sucessora_id", SqlDbType.Int, dicChaves[objLigacao.Sucessora_ID], false);
						objSP.Adicionar_Parametro("@prjad_tipo", SqlDbType.TinyInt, Tipo_Para_Banco(objLigacao.Tipo), false);
						// The lag is stored in whole minutes of bar days: one bar day (86399 s) is
						// 1.0 day, which is 1440 minutes, and Carregar divides by 1440 to return
						// to 86399 s.
						objSP.Adicionar_Parametro("@prjad_atraso_minutos", SqlDbType.Int, (int)Math.Round(Atraso_Em_Dias(objLigacao.Atraso) * 1440d), false);
						objConexao.Executar_Stored_Procedure(objSP);
					}
				}

				// agendamento/linha de base/linha do tempo ficam no próprio projeto
				if (this.barCheckItem_Agendamento_Auto.Checked != this.myAgendamento_Auto_Original || this.myBase_Data != this.myBase_Data_Original ||
					this.barCheckItem_Linha_Tempo.Checked != this.myLinha_Tempo_Original || this.barCheckItem_Dias_Uteis.Checked != this.myDias_Uteis_Original)
				{
					var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Opcoes");
					objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
					objSP.Adicionar_Parametro("@proj_agendamento_auto", SqlDbType.Bit, this.barCheckItem_Agendamento_Auto.Checked, false);
					objSP.Adicionar_Parametro("@proj_base_data", SqlDbType.DateTime, (object)this.myBase_Data ?? DBNull.Value, false);
					objSP.Adicionar_Parametro("@gravar_base", SqlDbType.Bit, this.myBase_Data != this.myBase_Data_Original, false);
					objSP.Adicionar_Parametro("@proj_linha_tempo", SqlDbType.Bit, this.barCheckItem_Linha_Tempo.Checked, false);
					// 0 is stored for working days and 1 for continuous, the same coding Carregar
					// reads.
					objSP.Adicionar_Parametro("@proj_calendario", SqlDbType.TinyInt, this.barCheckItem_Dias_Uteis.Checked ? 0 : 1, false);
					objConexao.Executar_Stored_Procedure(objSP);
				}

				// exclusões da folha para a raiz, depois renumera a estrutura
				if (bMexeu_Estrutura)
				{
					// Sorted deepest first by the saved structure, so children are removed before
					// their parents.
					foreach (Acao_Gantt objAcao in listExcluidas.OrderByDescending(a => this.Profundidade_Original(a)))
					{
						var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Excluir_Acao");
						objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
						objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, Convert.ToInt32(objAcao.ID), false);
						objConexao.Executar_Stored_Procedure(objSP);
					}

					var objRenumerar = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Renumerar");
					objRenumerar.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProjeto, false);
					objConexao.Executar_Stored_Procedure(objRenumerar);
				}
			}
			catch (Microsoft.Data.SqlClient.SqlException objEx) when (objEx.Number == 52210)
			{
				throw new CALTARIX.Exceptions.MensagemInformativa_Exception(objEx.Message);
			}
		}

		/// <summary>Campos que são iguais para a inclusão e para a alteração de uma ação</summary>
		private static void Adicionar_Parametros_Campos(Stored_Procedure objSP, Acao_Gantt objAcao, DateTime? dPrevisto_Inicio, DateTime? dPrevisto_Fim)
		{
			// Shared by the insert and update procedures, so both store the same fields the same
			// way.
			objSP.Adicionar_Parametro("@prja_marco", SqlDbType.Bit, objAcao.Marco, false);
			objSP.Adicionar_Parametro("@prja_linha_tempo", SqlDbType.Bit, objAcao.Linha_Tempo, false);

			// Normalized again before sending and then reduced to the date, so a finish constraint
			// at 23:59:59 is stored as its day. Types 0 and 1 send null.
			DateTime? dRestricao_Data = Restricao_Normalizar(objAcao.Restricao_Tipo, objAcao.Restricao_Data);
			objSP.Adicionar_Parametro("@prja_restricao_tipo", SqlDbType.TinyInt, objAcao.Restricao_Tipo, false);
			objSP.Adicionar_Parametro("@prja_restricao_data", SqlDbType.DateTime, dRestricao_Data == null ? (object)DBNull.Value : dRestricao_Data.Value.Date, false);
			objSP.Adicionar_Parametro("@prja_base_inicio", SqlDbType.DateTime, (object)objAcao.Base_Inicio ?? DBNull.Value, false);
			objSP.Adicionar_Parametro("@prja_base_fim", SqlDbType.DateTime, objAcao.Base_Fim == null ? (object)DBNull.Value : Fim_Gravar(objAcao.Base_Fim.Value), false);

			objSP.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, objAcao.Acao.Trim(), false);
			objSP.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, objAcao.Observacoes ?? string.Empty, false);
			objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, (object)dPrevisto_Inicio ?? DBNull.Value, false);
			objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, (object)dPrevisto_Fim ?? DBNull.Value, false);
			objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, (object)objAcao.Real_Inicio ?? DBNull.Value, false);
			objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, (object)objAcao.Real_Fim ?? DBNull.Value, false);
			// Clamped to 0..100 and rounded to two decimals, so 33.333 is sent as 33.33.
			objSP.Adicionar_Parametro("@prja_percentual", SqlDbType.Decimal, Math.Round((decimal)Math.Max(0d, Math.Min(100d, objAcao.Progresso)), 2), false);
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);
		}

		/// <summary>Quantos níveis de ação há acima da ação informada, na estrutura atualmente salva</summary>
		private int Profundidade_Original(Acao_Gantt objAcao)
		{
			// Counts ancestors through the snapshot parents. It stops after 100 levels or at a
			// parent that is not in the snapshot, which then counts as a root.
			int i = 0;
			string sPai_ID = objAcao.Pai_ID;

			while (sPai_ID != null && i < 100 && this.myOriginais.TryGetValue(sPai_ID, out var objPai))
			{
				i++;
				sPai_ID = objPai.Pai_ID;
			}

			return i;
		}

		/// <summary>Depois de salvar: tudo alterado vira o ponto de partida</summary>
		public void Depois_Salvar()
		{
			// Does nothing before a successful load.
			if (!this.myCarregado)
			{
				return;
			}

			// The snapshots are rebuilt from Copiar of each live action and link, so the next
			// Tem_Alteracoes compares against what was just written.
			this.myOriginais = this.myAcoes.ToDictionary(a => a.ID, a => a.Copiar());
			this.myLigacoes_Originais = this.myLigacoes.ToDictionary(l => l.Chave, l => l.Copiar());
			this.myAgendamento_Auto_Original = this.barCheckItem_Agendamento_Auto.Checked;
			this.myBase_Data_Original = this.myBase_Data;
			this.myLinha_Tempo_Original = this.barCheckItem_Linha_Tempo.Checked;
			this.myDias_Uteis_Original = this.barCheckItem_Dias_Uteis.Checked;

			this.barButtonItem_Descartar.Enabled = false;

			// Reloads when the control is on screen, or when any action still has a temporary "N"
			// ID, so those actions take their database keys before another save.
			if ((this.Visible && this.Parent != null) || this.myAcoes.Any(a => a.ID.StartsWith("N")))
			{
				this.Carregar();
			}
		}

		/// <summary>Ação focada na árvore, ou null</summary>
		private Acao_Gantt Acao_Focada()
		{
			// Returns null when nothing is focused or the node's ID is not in myAcoes.
			if (this.ganttControl_Cronograma.FocusedNode == null)
			{
				return null;
			}

			string sID = Convert.ToString(this.ganttControl_Cronograma.FocusedNode["ID"]);
			return this.myAcoes.FirstOrDefault(a => a.ID == sID);
		}

		/// <summary>Ações filhas do pai informado, na ordem em que aparecem</summary>
		private List<Acao_Gantt> Irmas(string sPai_ID)
		{
			// A null parent gives the root actions.
			return this.myAcoes.Where(a => a.Pai_ID == sPai_ID).OrderBy(a => a.Ordem).ToList();
		}

		/// <summary>Todas as subações da ação, em todos os níveis</summary>
		private List<Acao_Gantt> Descendentes(string sID)
		{
			// Depth first in sibling order: a child comes right before its own subtree.
			var listAcoes = new List<Acao_Gantt>();

			foreach (Acao_Gantt objFilha in this.Irmas(sID).ToList())
			{
				listAcoes.Add(objFilha);
				listAcoes.AddRange(this.Descendentes(objFilha.ID));
			}

			return listAcoes;
		}

		/// <summary>Renumera a ordem das ações do mesmo nível (sem buraco deixado por exclusão, recuo etc.)</summary>
		private void Reordenar(string sPai_ID)
		{
			// Closes gaps: siblings ordered 1, 3 and 4 become 1, 2 and 3.
			int i = 1;

			foreach (Acao_Gantt objAcao in this.Irmas(sPai_ID))
			{
				objAcao.Ordem = i++;
			}
		}

		/// <summary>
		/// Reorganiza a árvore ordenando por hierarquia + ordem e renumerando tudo; sID_Foco indica
		/// a ação a ser focada depois (null só atualiza, sem mover o foco).
		/// </summary>
		private void Reorganizar(string sID_Foco)
		{
			// Renumbering rebuilds every Numero from the orders, for example the third child of
			// root 2 becomes "2.3".
			var listOrdenada = Ordenar_Arvore(this.myAcoes, true);
			this.myAcoes.Clear();
			this.myAcoes.AddRange(listOrdenada);

			// as ligações de uma ação removida também deixam de existir
			var hsIDs = new HashSet<string>(this.myAcoes.Select(a => a.ID));
			// Links whose endpoints no longer exist, after Excluir_Acao, are dropped before the
			// control sees the new tree.
			this.myLigacoes.RemoveAll(l => !hsIDs.Contains(l.Predecessora_ID) || !hsIDs.Contains(l.Sucessora_ID));

			// recarrega a árvore e as ligações na nova ordem e na nova estrutura
			this.ganttControl_Cronograma.DependencySource = null;
			this.ganttControl_Cronograma.RefreshDataSource();
			this.ganttControl_Cronograma.DependencySource = this.myLigacoes;
			this.ganttControl_Cronograma.ExpandAll();

			this.Depois_Ligacao();

			if (sID_Foco != null)
			{
				var objNo = this.ganttControl_Cronograma.FindNodeByKeyID(sID_Foco);

				if (objNo != null)
				{
					this.ganttControl_Cronograma.FocusedNode = objNo;
				}
			}

			this.barButtonItem_Descartar.Enabled = this.Tem_Alteracoes;
		}

		/// <summary>Inclui uma ação logo depois da focada, ou uma subação no fim das subações dela</summary>
		private void Nova_Acao(bool bSubacao)
		{
			// Needs loaded data. An open cell edit is committed before the focused action is read.
			if (!this.myCarregado)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var objFocada = this.Acao_Focada();

			if (bSubacao && objFocada == null)
			{
				Mensagem.Exibir_Aviso("Selecione a ação em que a subação será criada.");
				return;
			}

			// myNovas is never reset by Carregar, so temporary IDs stay unique for the control's
			// whole lifetime.
			var objNova = new Acao_Gantt
			{
				ID = "N" + (++this.myNovas),
				Acao = "Nova ação",
				Observacoes = string.Empty,
				Progresso = 0d
			};

			// A subaction goes last under the focused action and starts on the parent's start day.
			if (bSubacao)
			{
				objNova.Pai_ID = objFocada.ID;
				objNova.Ordem = this.Irmas(objFocada.ID).Count + 1;
				objNova.Inicio = objFocada.Inicio.Date;
			}
			else if (objFocada == null)
			{
				// sem ação focada, ação principal no fim da estrutura
				objNova.Pai_ID = null;
				objNova.Ordem = this.Irmas(null).Count + 1;
				// A root action with nothing focused starts on the project start date, or today
				// when the project has none.
				objNova.Inicio = this.myProjeto.Data_Inicio != DateTime.MinValue ? this.myProjeto.Data_Inicio.Date : DateTime.Today;
			}
			else
			{
				// logo depois da focada, no mesmo nível, começando depois do fim dela
				foreach (Acao_Gantt objIrma in this.Irmas(objFocada.Pai_ID).Where(a => a.Ordem > objFocada.Ordem))
				{
					objIrma.Ordem++;
				}

				objNova.Pai_ID = objFocada.Pai_ID;
				objNova.Ordem = objFocada.Ordem + 1;
				// The new action starts on the day after the focused one ends: an end of day D
				// 23:59:59 plus one second is day D+1. For a milestone ending at 00:00 the result
				// stays on the same day.
				objNova.Inicio = objFocada.Fim.AddSeconds(1).Date;
			}

			// A new bar always covers one whole day.
			objNova.Fim = Fim_Barra(objNova.Inicio.Date);
			this.Calcular_Situacao(objNova);
			this.myAcoes.Add(objNova);

			this.Reorganizar(objNova.ID);

			// a nova ação já aparece com a descrição em edição
			this.ganttControl_Cronograma.FocusedColumn = this.treeListColumn_Acao;
			this.ganttControl_Cronograma.ShowEditor();
		}

		/// <summary>Remove a ação focada e todas as subações dela</summary>
		private void Excluir_Acao()
		{
			// Deletes the focused action and its whole subtree after confirmation. The message
			// counts the subactions when there are any.
			var objFocada = this.Acao_Focada();

			if (objFocada == null)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var listRemover = this.Descendentes(objFocada.ID);

			if (Mensagem.Exibir_Pergunta_Sim_Nao(listRemover.Count == 0 ? "Excluir a ação \"" + objFocada.Acao + "\"?" :
				"Excluir a ação \"" + objFocada.Acao + "\" e as " + listRemover.Count + " ações subordinadas a ela?") != DialogResult.Yes)
			{
				return;
			}

			var listIrmas = this.Irmas(objFocada.Pai_ID);
			// Focus then goes to the next sibling, or the previous one, or the parent when no
			// sibling is left.
			var objIrma_Foco = listIrmas.FirstOrDefault(a => a.Ordem > objFocada.Ordem) ?? listIrmas.LastOrDefault(a => a.Ordem < objFocada.Ordem);
			string sID_Foco = objIrma_Foco != null ? objIrma_Foco.ID : objFocada.Pai_ID;

			this.myAcoes.Remove(objFocada);

			foreach (Acao_Gantt objRemovida in listRemover)
			{
				this.myAcoes.Remove(objRemovida);
			}

			this.Reordenar(objFocada.Pai_ID);
			this.Reorganizar(sID_Foco);
		}

		/// <summary>Transforma a ação focada em subação da ação do mesmo nível acima dela</summary>
		private void Recuar_Acao()
		{
			// Makes the focused action the last child of the sibling just above it. The first
			// child of a level cannot be indented.
			var objFocada = this.Acao_Focada();

			if (objFocada == null)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var objIrma_Anterior = this.Irmas(objFocada.Pai_ID).LastOrDefault(a => a.Ordem < objFocada.Ordem);

			if (objIrma_Anterior == null)
			{
				return;
			}

			string sPai_ID = objFocada.Pai_ID;
			// The order is taken before Pai_ID changes, so it counts the new parent's existing
			// children. In siblings 1, 2 and 3, indenting 3 when 2 has two children makes it 2.3,
			// and the old level is closed up.
			objFocada.Ordem = this.Irmas(objIrma_Anterior.ID).Count + 1;
			objFocada.Pai_ID = objIrma_Anterior.ID;

			this.Reordenar(sPai_ID);
			this.Reorganizar(objFocada.ID);
		}

		/// <summary>Sobe a ação focada para o nível do pai dela, logo depois dele</summary>
		private void Avancar_Acao()
		{
			// Root actions and actions with no loaded parent cannot be outdented.
			var objFocada = this.Acao_Focada();

			if (objFocada == null || objFocada.Pai_ID == null)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var objPai = this.myAcoes.FirstOrDefault(a => a.ID == objFocada.Pai_ID);

			if (objPai == null)
			{
				return;
			}

			string sPai_ID = objFocada.Pai_ID;

			// Siblings after the parent move down one place, and the action takes the slot right
			// after its parent: 2.3 becomes 3, the former 3 becomes 4, and 2.4 becomes 2.3.
			foreach (Acao_Gantt objIrma in this.Irmas(objPai.Pai_ID).Where(a => a.Ordem > objPai.Ordem))
			{
				objIrma.Ordem++;
			}

			objFocada.Pai_ID = objPai.Pai_ID;
			objFocada.Ordem = objPai.Ordem + 1;

			this.Reordenar(sPai_ID);
			this.Reorganizar(objFocada.ID);
		}

		/// <summary>"Sobe"/"desce" a ação focada, trocando de posição com a irmã imediatamente acima ou abaixo no mesmo nível</summary>
		private void Mover_Acao(int iDirecao)
		{
			// iDirecao is -1 for up and +1 for down. With no sibling in that direction, nothing
			// happens.
			var objFocada = this.Acao_Focada();

			if (objFocada == null)
			{
				return;
			}

			this.ganttControl_Cronograma.PostEditor();

			var objIrma = this.Irmas(objFocada.Pai_ID).FirstOrDefault(a => a.Ordem == objFocada.Ordem + iDirecao);

			if (objIrma == null)
			{
				return;
			}

			// The two actions swap Ordem, and Reorganizar renumbers the tree and keeps the focus
			// on the moved action.
			objIrma.Ordem = objFocada.Ordem;
			objFocada.Ordem = objFocada.Ordem + iDirecao;

			this.Reorganizar(objFocada.ID);
		}

		/// <summary>Carrega as ações, as ligações e as opções do cronograma do projeto</summary>
		public void Carregar()
		{
			// State is reset before any database access, so a failure leaves an empty, unloaded
			// control with nothing pending.
			this.myCarregado = false;
			this.myAcoes = new List<Acao_Gantt>();
			this.myOriginais = new Dictionary<string, Acao_Gantt>();
			this.myLigacoes = new List<Dependencia_Gantt>();
			this.myLigacoes_Originais = new Dictionary<string, Dependencia_Gantt>();
			this.barButtonItem_Descartar.Enabled = false;

			if (this.myProjeto == null || string.IsNullOrWhiteSpace(this.myProjeto.ID))
			{
				this.ganttControl_Cronograma.DependencySource = null;
				this.ganttControl_Cronograma.DataSource = null;
				return;
			}

			ConexaoSqlClient objConexao = null;

			try
			{
				this.ganttControl_Cronograma.CALTARIX_Trabalho_Iniciar();
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				var objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Carregar");
				objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, Convert.ToInt32(this.myProjeto.ID), false);
				// Table 0 holds the actions, an optional table 1 the links and an optional table 2
				// the project options.
				objConexao.Carregar_Stored_Procedure(objSP);

				DataSet dsRetorno = objSP.Retorno_DataSet;
				var listAcoes = this.Montar_Acoes(dsRetorno.Tables[0]);
				var hsIDs = new HashSet<string>(listAcoes.Select(a => a.ID));
				var listLigacoes = new List<Dependencia_Gantt>();

				// ligações só entre ações que vieram na lista
				if (dsRetorno.Tables.Count > 1)
				{
					foreach (DataRow drLigacao in dsRetorno.Tables[1].Rows)
					{
						var objLigacao = new Dependencia_Gantt
						{
							Predecessora_ID = drLigacao["prjad_predecessora_id"].ToString(),
							Sucessora_ID = drLigacao["prjad_sucessora_id"].ToString(),
							Tipo = Tipo_Do_Banco(Convert.ToInt32(drLigacao["prjad_tipo"])),
							Atraso = Atraso_De_Dias(Convert.ToInt32(drLigacao["prjad_atraso_minutos"]) / 1440d)
						};

						// Links whose endpoints did not come in table 0 are left out.
						if (hsIDs.Contains(objLigacao.Predecessora_ID) && hsIDs.Contains(objLigacao.Sucessora_ID))
						{
							listLigacoes.Add(objLigacao);
						}
					}
				}

				// opções gravadas no projeto
				DataTable dtOpcoes = dsRetorno.Tables.Count > 2 ? dsRetorno.Tables[2] : null;
				// With no options row, scheduling is manual, there is no baseline and the timeline
				// is hidden, while the calendar stays on working days.
				bool bOpcoes = dtOpcoes != null && dtOpcoes.Rows.Count > 0;

				bool bAgendamento_Auto = bOpcoes && dtOpcoes.Rows[0]["proj_agendamento_auto"] != DBNull.Value &&
					Convert.ToBoolean(dtOpcoes.Rows[0]["proj_agendamento_auto"]);

				this.myBase_Data = null;

				if (bOpcoes && dtOpcoes.Columns.Contains("proj_base_data"))
				{
					this.myBase_Data = Pegar_Data(dtOpcoes.Rows[0]["proj_base_data"]);
				}

				this.myBase_Data_Original = this.myBase_Data;

				bool bLinha_Tempo = bOpcoes && dtOpcoes.Columns.Contains("proj_linha_tempo") && dtOpcoes.Rows[0]["proj_linha_tempo"] != DBNull.Value &&
					Convert.ToBoolean(dtOpcoes.Rows[0]["proj_linha_tempo"]);

				// calendário 1 é o contínuo; qualquer outro valor é dias úteis
				bool bDias_Uteis = !(bOpcoes && dtOpcoes.Columns.Contains("proj_calendario") && dtOpcoes.Rows[0]["proj_calendario"] != DBNull.Value &&
					Convert.ToInt32(dtOpcoes.Rows[0]["proj_calendario"]) == 1);

				// Holidays are loaded before Aplicar_Calendario, which reads myFeriados.
				this.Carregar_Feriados(objConexao, listAcoes);

				// The check items are set under myAjustando so their handlers do not apply options
				// or recompute before the data is bound. The three Aplicar calls then apply the
				// values.
				this.myAjustando = true;
				try
				{
					this.barCheckItem_Agendamento_Auto.Checked = bAgendamento_Auto;
					this.barCheckItem_Linha_Tempo.Checked = bLinha_Tempo;
					this.barCheckItem_Dias_Uteis.Checked = bDias_Uteis;
				}
				finally
				{
					this.myAjustando = false;
				}

				this.Aplicar_Calendario(bDias_Uteis);
				this.Aplicar_Agendamento(bAgendamento_Auto);
				this.Aplicar_Linha_Tempo(bLinha_Tempo);
				this.myLinha_Tempo_Original = bLinha_Tempo;
				this.myDias_Uteis_Original = bDias_Uteis;

				this.ganttControl_Cronograma.DependencySource = listLigacoes;
				this.ganttControl_Cronograma.DataSource = listAcoes;
				this.ganttControl_Cronograma.ExpandAll();

				this.myAcoes = listAcoes;
				this.myLigacoes = listLigacoes;
				this.myAgendamento_Auto_Original = bAgendamento_Auto;
				this.Atualizar_Predecessoras();

				// Snapshots are taken after Atualizar_Predecessoras, so the computed Predecessoras
				// text is part of the starting state.
				this.myOriginais = listAcoes.ToDictionary(a => a.ID, a => a.Copiar());
				this.myLigacoes_Originais = listLigacoes.ToDictionary(l => l.Chave, l => l.Copiar());
				// Set before Depois_Ligacao, whose final Tem_Alteracoes call returns false for an
				// unloaded control.
				this.myCarregado = true;
				this.Depois_Ligacao();

				if (listAcoes.Count > 0)
				{
					// Scrolls to the earliest bar so the chart opens on the project's first
					// action.
					this.ganttControl_Cronograma.ScrollChartToDate(listAcoes.Min(a => a.Inicio));
				}
			}
			catch (Exception objEx)
			{
				this.ganttControl_Cronograma.CALTARIX_Trabalho_Descansar();
				Erros.Processar_Erro(objEx, null);
			}
			finally
			{
				// Closes the connection only when it is open, whether the load worked or not.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}

				this.ganttControl_Cronograma.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Monta as ações a partir das linhas do banco: datas da barra, marco, restrição, progresso,
		/// pai (pela classificação quando o pai gravado não serve) e ordem dentro de cada pai.
		/// </summary>
		private List<Acao_Gantt> Montar_Acoes(DataTable dtAcoes)
		{
			// Optional columns are read only when the result set has them, so a table without them
			// still loads with default values.
			DateTime dPadrao = this.myProjeto.Data_Inicio != DateTime.MinValue ? this.myProjeto.Data_Inicio.Date : DateTime.Today;
			bool bTem_Pai = dtAcoes.Columns.Contains("prja_pai_id");
			bool bTem_Percentual = dtAcoes.Columns.Contains("prja_percentual");
			var listAcoes = new List<Acao_Gantt>();

			foreach (DataRow drAcao in dtAcoes.Rows)
			{
				var objAcao = new Acao_Gantt();
				objAcao.ID = drAcao["prja_pkey"].ToString();

				if (bTem_Pai && drAcao["prja_pai_id"] != DBNull.Value)
				{
					objAcao.Pai_ID = drAcao["prja_pai_id"].ToString();
				}

				// The stored parent and order are kept apart so Salvar can see which actions now
				// sit somewhere else.
				objAcao.Pai_Gravado = objAcao.Pai_ID;

				if (dtAcoes.Columns.Contains("prja_classificacao_ordem") && drAcao["prja_classificacao_ordem"] != DBNull.Value)
				{
					objAcao.Ordem_Gravada = Convert.ToInt32(drAcao["prja_classificacao_ordem"]);
				}

				objAcao.Numero = drAcao["prja_classificacao"].ToString().Trim();
				objAcao.Acao = drAcao["prja_descricao"].ToString();
				objAcao.Observacoes = drAcao["prja_memo"].ToString();
				objAcao.Real_Inicio = Pegar_Data(drAcao["prja_data_real_inicio"]);
				objAcao.Real_Fim = Pegar_Data(drAcao["prja_data_real_fim"]);

				DateTime? dPrevisto_Inicio = Pegar_Data(drAcao["prja_data_prev_inicio"]);
				DateTime? dPrevisto_Fim = Pegar_Data(drAcao["prja_data_prev_fim"]);
				objAcao.Previsto_Inicio_Gravado = dPrevisto_Inicio;
				objAcao.Previsto_Fim_Gravado = dPrevisto_Fim;

				if (dtAcoes.Columns.Contains("prja_base_inicio"))
				{
					objAcao.Base_Inicio = Pegar_Data(drAcao["prja_base_inicio"]);
					DateTime? dBase_Fim = Pegar_Data(drAcao["prja_base_fim"]);
					objAcao.Base_Fim = dBase_Fim == null ? (DateTime?)null : Fim_Barra(dBase_Fim.Value);
				}

				// sem previsão, a barra começa no início real ou no início do projeto
				objAcao.Inicio = (dPrevisto_Inicio ?? objAcao.Real_Inicio ?? dPadrao).Date;
				objAcao.Fim = Fim_Barra((dPrevisto_Fim ?? objAcao.Inicio).Date);

				if (objAcao.Fim < objAcao.Inicio)
				{
					objAcao.Fim = Fim_Barra(objAcao.Inicio.Date);
				}

				if (dtAcoes.Columns.Contains("prja_marco") && drAcao["prja_marco"] != DBNull.Value)
				{
					objAcao.Marco = Convert.ToBoolean(drAcao["prja_marco"]);
				}

				if (dtAcoes.Columns.Contains("prja_linha_tempo") && drAcao["prja_linha_tempo"] != DBNull.Value)
				{
					objAcao.Linha_Tempo = Convert.ToBoolean(drAcao["prja_linha_tempo"]);
				}

				// Milestones are applied after the end checks, so the end always equals the start
				// at 00:00.
				if (objAcao.Marco)
				{
					objAcao.Fim = objAcao.Inicio;
				}

				if (dtAcoes.Columns.Contains("prja_restricao_tipo") && drAcao["prja_restricao_tipo"] != DBNull.Value)
				{
					objAcao.Restricao_Tipo = Convert.ToInt32(drAcao["prja_restricao_tipo"]);
					objAcao.Restricao_Data = Restricao_Normalizar(objAcao.Restricao_Tipo, Pegar_Data(drAcao["prja_restricao_data"]));
				}

				// A real end forces 100% whatever percentage is stored. Stored values outside
				// 0..100 are clamped.
				if (objAcao.Real_Fim != null)
				{
					objAcao.Progresso = 100d;
				}
				else if (bTem_Percentual && drAcao["prja_percentual"] != DBNull.Value)
				{
					objAcao.Progresso = Math.Max(0d, Math.Min(100d, Convert.ToDouble(drAcao["prja_percentual"])));
				}
				else
				{
					objAcao.Progresso = 0d;
				}

				// bCarga makes the situation use the stored planned dates. myOriginais is still
				// empty here, and without it every action would count as edited.
				this.Calcular_Situacao(objAcao, true);
				listAcoes.Add(objAcao);
			}

			// Natural number order with ID as a tie-break gives a stable order even for duplicate
			// or empty numbers.
			listAcoes = listAcoes.OrderBy(a => a.Numero, new Comparador_Numeracao()).ThenBy(a => a.ID).ToList();

			// pai ausente, próprio ou que não veio: deduz pela classificação (1.2.3 fica sob 1.2)
			var hsIDs = new HashSet<string>(listAcoes.Select(a => a.ID));
			var dicNumeros = new Dictionary<string, Acao_Gantt>();

			// For duplicate numbers, the first action in sorted order wins the lookup.
			foreach (Acao_Gantt objAcao in listAcoes)
			{
				if (objAcao.Numero.Length > 0 && !dicNumeros.ContainsKey(objAcao.Numero))
				{
					dicNumeros.Add(objAcao.Numero, objAcao);
				}
			}

			foreach (Acao_Gantt objAcao in listAcoes)
			{
				// A parent that is missing, is the action itself or was not loaded is replaced by
				// the action whose number is the prefix before the last dot: 1.2.3 goes under 1.2.
				// A number without a dot, such as 3, becomes a root.
				if (objAcao.Pai_ID == null || objAcao.Pai_ID == objAcao.ID || !hsIDs.Contains(objAcao.Pai_ID))
				{
					int iPonto = objAcao.Numero.LastIndexOf('.');

					if (iPonto > 0 && dicNumeros.TryGetValue(objAcao.Numero.Substring(0, iPonto), out var objPai) && objPai != objAcao)
					{
						objAcao.Pai_ID = objPai.ID;
					}
					else
					{
						objAcao.Pai_ID = null;
					}
				}
			}

			// ordem dentro de cada pai: a gravada, e depois a posição pela classificação
			var dicPosicao = new Dictionary<string, int>();

			for (int i = 0; i < listAcoes.Count; i++)
			{
				dicPosicao.Add(listAcoes[i].ID, i);
			}

			foreach (var grpIrmas in listAcoes.GroupBy(a => a.Pai_ID ?? string.Empty))
			{
				int iOrdem = 1;

				// A positive stored order comes first, and actions without one follow in their
				// sorted position. Siblings with stored orders 2, none and 1 become 1 (stored 1),
				// 2 (stored 2) and 3.
				foreach (Acao_Gantt objAcao in grpIrmas.OrderBy(a => a.Ordem_Gravada > 0 ? a.Ordem_Gravada : int.MaxValue).ThenBy(a => dicPosicao[a.ID]))
				{
					objAcao.Ordem = iOrdem++;
				}
			}

			// Loaded numbers are kept as stored, so the tree is ordered but not renumbered.
			return Ordenar_Arvore(listAcoes, false);
		}

		/// <summary>Compara os números da classificação na ordem natural (1.2 antes de 1.10)</summary>
		private class Comparador_Numeracao : IComparer<string>
		{
			/// <summary>
			/// Segments split on dots are compared one by one. Two integers compare numerically, so
			/// 1.2 comes before 1.10. An integer comes before text, so 1.2 comes before 1.a. Two
			/// texts compare ordinally ignoring case. When all shared segments match, the shorter
			/// number comes first, so 1 comes before 1.1.
			/// </summary>
			public int Compare(string x, string y)
			{
				string[] arrX = (x ?? string.Empty).Split('.');
				string[] arrY = (y ?? string.Empty).Split('.');

				for (int i = 0; i < Math.Min(arrX.Length, arrY.Length); i++)
				{
					bool bNumero_X = int.TryParse(arrX[i], out int iX);
					bool bNumero_Y = int.TryParse(arrY[i], out int iY);

					int iResultado = bNumero_X && bNumero_Y ? iX.CompareTo(iY) :
						(bNumero_X ? -1 : (bNumero_Y ? 1 : string.Compare(arrX[i], arrY[i], StringComparison.OrdinalIgnoreCase)));

					if (iResultado != 0)
					{
						return iResultado;
					}
				}

				return arrX.Length.CompareTo(arrY.Length);
			}
		}

		/// <summary>
		/// Arruma as ações como árvore: hierarquia por pai, depois ordem dentro do pai e ID.
		/// bRenumerar atualiza a classificação de toda a árvore no mesmo percurso (usar só
		/// quando a árvore foi montada pela interface, nunca nas ações que vieram do banco).
		/// </summary>
		private static List<Acao_Gantt> Ordenar_Arvore(List<Acao_Gantt> listAcoes, bool bRenumerar)
		{
			var hsIDs = new HashSet<string>(listAcoes.Select(a => a.ID));
			// Actions whose parent is not in the list are grouped under the empty key and become
			// roots.
			var lkpFilhas = listAcoes.ToLookup(a => a.Pai_ID != null && hsIDs.Contains(a.Pai_ID) ? a.Pai_ID : string.Empty);
			var listOrdenada = new List<Acao_Gantt>();
			var hsVisitadas = new HashSet<string>();

			void Percorrer(string sPai_ID, string sPrefixo)
			{
				// Children follow Ordem, then ID as a string, where "N10" comes before "N2".
				foreach (Acao_Gantt objAcao in lkpFilhas[sPai_ID].OrderBy(a => a.Ordem).ThenBy(a => a.ID))
				{
					// The visited set puts each action in the output only once.
					if (hsVisitadas.Add(objAcao.ID))
					{
						if (bRenumerar)
						{
							// The number is built from the parent's number and the action's own
							// order: order 3 under "2" gives "2.3".
							objAcao.Numero = sPrefixo + objAcao.Ordem.ToString();
						}

						listOrdenada.Add(objAcao);
						Percorrer(objAcao.ID, objAcao.Numero + ".");
					}
				}
			}

			// ação sem pai válido (raiz), ou pai cujo id não voltou (órfão): vira raiz e segue
			Percorrer(string.Empty, string.Empty);

			// ações presas num ciclo da estrutura entram no fim
			listOrdenada.AddRange(listAcoes.Where(a => !hsVisitadas.Contains(a.ID)));

			return listOrdenada;
		}

		/// <summary>
		/// Calcula a situação da ação. Usa a data prevista da tela quando foi alterada aqui
		/// na interface; senão, a gravada.
		/// </summary>
		private void Calcular_Situacao(Acao_Gantt objAcao, bool bCarga = false)
		{
			// The dates count as edited only after load, when the action is new or its bar start
			// or end differs from the snapshot. Then the bar end is used; otherwise the stored
			// planned end is used.
			bool bPrev_Alterado = !bCarga && (!this.myOriginais.TryGetValue(objAcao.ID, out var objOriginal) || objAcao.Inicio != objOriginal.Inicio || objAcao.Fim != objOriginal.Fim);
			DateTime? dPrevisto = bPrev_Alterado ? (DateTime?)objAcao.Fim : objAcao.Previsto_Fim_Gravado;
			string sAlerta = string.Empty;

			// Warnings about stored planned dates appear only while the bar is unedited. Moving
			// the bar removes "(sem previsão)".
			if (!bPrev_Alterado && (objAcao.Previsto_Inicio_Gravado == null || objAcao.Previsto_Fim_Gravado == null))
			{
				sAlerta = " (sem previsão)";
			}
			else if (!bPrev_Alterado && objAcao.Previsto_Fim_Gravado < objAcao.Previsto_Inicio_Gravado)
			{
				sAlerta = " (previsão com fim antes do início)";
			}

			// desvio em dias contra a linha de base
			objAcao.Desvio = objAcao.Base_Fim == null ? (double?)null : (objAcao.Fim.Date - objAcao.Base_Fim.Value.Date).TotalDays;

			// A real end wins over a real start. Without real dates, a planned end before today is
			// "Atrasada". A planned end today or later, or none at all, is "Não iniciada".
			if (objAcao.Real_Fim != null)
			{
				objAcao.Situacao = "Concluída";
			}
			else if (objAcao.Real_Inicio != null)
			{
				objAcao.Situacao = "Em andamento";
			}
			else
			{
				objAcao.Situacao = (dPrevisto == null || dPrevisto.Value.Date >= DateTime.Today) ? "Não iniciada" : "Atrasada";
			}

			objAcao.Situacao += sAlerta;
		}

		/// <summary>Valor de coluna do banco como data, ou null quando veio vazio</summary>
		private static DateTime? Pegar_Data(object oValor)
		{
			// Both null and DBNull give null, so optional columns map straight onto nullable
			// dates.
			return oValor == null || oValor == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(oValor);
		}

		/// <summary>
		/// Fim da barra: data sem horário passa para o último segundo do dia, para a barra
		/// cobrir o dia inteiro.
		/// </summary>
		internal static DateTime Fim_Barra(DateTime dFim)
		{
			// Only a time of exactly 00:00 is moved: day D 00:00 becomes day D 23:59:59, and day D
			// 14:30 stays as it is.
			return dFim.TimeOfDay == TimeSpan.Zero ? dFim.Date.Add(myFim_Do_Dia) : dFim;
		}

		/// <summary>Fim no último segundo do dia volta à data sem horário, para gravar no banco</summary>
		private static DateTime Fim_Gravar(DateTime dFim)
		{
			// Inverse of Fim_Barra. Only an end at exactly 23:59:59 is reduced to its date; any
			// other time is left unchanged.
			return dFim.TimeOfDay == myFim_Do_Dia ? dFim.Date : dFim;
		}

		/// <summary>Atraso/antecipação em dias convertido para TimeSpan, pelo dia da barra (myFim_Do_Dia)</summary>
		private static TimeSpan Atraso_De_Dias(double dDias)
		{
			// A day here is 86399 seconds, the length of a bar, so 1.5 days gives 129598.5
			// seconds, rounded to whole ticks.
			return TimeSpan.FromTicks((long)Math.Round(dDias * myFim_Do_Dia.Ticks));
		}

		/// <summary>Atraso/antecipação de um TimeSpan em dias</summary>
		private static double Atraso_Em_Dias(TimeSpan tsAtraso)
		{
			// Divides by the same 86399-second day, so Atraso_De_Dias and this method undo each
			// other.
			return (double)tsAtraso.Ticks / myFim_Do_Dia.Ticks;
		}

		/// <summary>Restrição "terminar" (restrições 4, 5 e 7: não terminar antes/depois de, deve terminar em)</summary>
		private static bool Restricao_De_Termino(int iTipo)
		{
			// These codes match the combo items "Não Terminar Antes de", "Não Terminar Depois de"
			// and "Deve Terminar em". All other codes of 2 and up are start constraints.
			return iTipo == 4 || iTipo == 5 || iTipo == 7;
		}

		/// <summary>Data da restrição no dia certo para o Gantt (meia-noite para "iniciar", fim do dia para "terminar")</summary>
		private static DateTime? Restricao_Normalizar(int iTipo, DateTime? dData)
		{
			// Codes 0 and 1 carry no date. Start constraints fall on midnight and finish
			// constraints on 23:59:59 of the same day.
			return iTipo < 2 || dData == null ? (DateTime?)null : (Restricao_De_Termino(iTipo) ? Fim_Barra(dData.Value.Date) : dData.Value.Date);
		}
		#endregion

		#region Código do Designer

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Gantt;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Expandir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Recolher;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Aproximar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Afastar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Hoje;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Descartar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Acao;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Subacao;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Recuar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Avancar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Mover_Acima;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Mover_Abaixo;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Editar;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Gantt;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Estrutura;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Escala;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Imprimir;
		/// <summary>
		/// MultiSelect is turned on in the designer, which lets Vincular_Acoes and
		/// Desvincular_Acoes work on several selected rows.
		/// </summary>
		private DevExpress.XtraGantt.GanttControl ganttControl_Cronograma;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Numero;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Acao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Inicio;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Fim;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Real_Inicio;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Real_Fim;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Progresso;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Situacao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Predecessoras;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Desvincular;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Caminho_Critico;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Agendamento_Auto;
		/// <summary>
		/// Checked by default in the designer, matching myDias_Uteis_Original before any load.
		/// </summary>
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Dias_Uteis;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ligacoes;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Agendamento;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Fixar_Base;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar_Base;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Linha_Base;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Base_Fim;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Desvio;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Marco;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Linha_Tempo;
		private DevExpress.XtraBars.BarCheckItem barCheckItem_Linha_Tempo;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Restricao;
		/// <summary>
		/// Item values 0 to 7 are the codes stored in Restricao_Tipo and read by
		/// Restricao_De_Termino and Restricao_Normalizar.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Restricao;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Restricao_Data;

		/// <summary>
		/// components is disposed only when it was created. The child controls are disposed through
		/// the base Control.Dispose.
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
		/// Builds a ribbon of eight groups and a Gantt with fifteen columns. The planned-date
		/// columns bind to Previsto_Inicio and Previsto_Fim, while the chart bars use Inicio and
		/// Fim. ScheduleMode starts as Manual until Carregar applies the stored option.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Cronograma_Gantt));
			this.ribbonControl_Gantt = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Expandir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Recolher = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Aproximar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Afastar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Hoje = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Descartar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Nova_Acao = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Nova_Subacao = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Recuar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Avancar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Mover_Acima = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Mover_Abaixo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Vincular = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Desvincular = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem_Caminho_Critico = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem_Agendamento_Auto = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem_Dias_Uteis = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem_Fixar_Base = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Limpar_Base = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem_Linha_Tempo = new DevExpress.XtraBars.BarCheckItem();
			this.ribbonPage_Gantt = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Editar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Estrutura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Ligacoes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Agendamento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Linha_Base = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Escala = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup_Imprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ganttControl_Cronograma = new DevExpress.XtraGantt.GanttControl();
			this.treeListColumn_Numero = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Acao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Inicio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Real_Inicio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Real_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Progresso = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Situacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Predecessoras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Base_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Desvio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Marco = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Linha_Tempo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn_Restricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemImageComboBox_Restricao = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.treeListColumn_Restricao_Data = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Gantt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl_Cronograma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Restricao)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl_Gantt
			// 
			this.ribbonControl_Gantt.AllowMinimizeRibbon = false;
			this.ribbonControl_Gantt.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Gantt.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Gantt.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.ribbonControl_Gantt.ExpandCollapseItem,
				this.barButtonItem_Atualizar,
				this.barButtonItem_Expandir,
				this.barButtonItem_Recolher,
				this.barButtonItem_Aproximar,
				this.barButtonItem_Afastar,
				this.barButtonItem_Hoje,
				this.barButtonItem_Imprimir,
				this.barButtonItem_Descartar,
				this.barButtonItem_Nova_Acao,
				this.barButtonItem_Nova_Subacao,
				this.barButtonItem_Excluir,
				this.barButtonItem_Recuar,
				this.barButtonItem_Avancar,
				this.barButtonItem_Mover_Acima,
				this.barButtonItem_Mover_Abaixo,
				this.barButtonItem_Vincular,
				this.barButtonItem_Desvincular,
				this.barCheckItem_Caminho_Critico,
				this.barCheckItem_Agendamento_Auto,
				this.barButtonItem_Fixar_Base,
				this.barButtonItem_Limpar_Base,
				this.barCheckItem_Linha_Tempo,
				this.barCheckItem_Dias_Uteis});
			this.ribbonControl_Gantt.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl_Gantt.MaxItemId = 24;
			this.ribbonControl_Gantt.Name = "ribbonControl_Gantt";
			this.ribbonControl_Gantt.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.ribbonPage_Gantt});
			this.ribbonControl_Gantt.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Gantt.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
			this.ribbonControl_Gantt.ShowQatLocationSelector = false;
			this.ribbonControl_Gantt.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Gantt.Size = new System.Drawing.Size(1019, 57);
			this.ribbonControl_Gantt.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Gantt.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Atualizar
			// 
			this.barButtonItem_Atualizar.Caption = "Atualizar";
			this.barButtonItem_Atualizar.Id = 1;
			this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
			this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
			// 
			// barButtonItem_Expandir
			// 
			this.barButtonItem_Expandir.Caption = "Expandir";
			this.barButtonItem_Expandir.Id = 2;
			this.barButtonItem_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Expandir.ImageOptions.SvgImage")));
			this.barButtonItem_Expandir.Name = "barButtonItem_Expandir";
			// 
			// barButtonItem_Recolher
			// 
			this.barButtonItem_Recolher.Caption = "Recolher";
			this.barButtonItem_Recolher.Id = 3;
			this.barButtonItem_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recolher.ImageOptions.SvgImage")));
			this.barButtonItem_Recolher.Name = "barButtonItem_Recolher";
			// 
			// barButtonItem_Aproximar
			// 
			this.barButtonItem_Aproximar.Caption = "Aproximar";
			this.barButtonItem_Aproximar.Id = 4;
			this.barButtonItem_Aproximar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aproximar.ImageOptions.SvgImage")));
			this.barButtonItem_Aproximar.Name = "barButtonItem_Aproximar";
			// 
			// barButtonItem_Afastar
			// 
			this.barButtonItem_Afastar.Caption = "Afastar";
			this.barButtonItem_Afastar.Id = 5;
			this.barButtonItem_Afastar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Afastar.ImageOptions.SvgImage")));
			this.barButtonItem_Afastar.Name = "barButtonItem_Afastar";
			// 
			// barButtonItem_Hoje
			// 
			this.barButtonItem_Hoje.Caption = "Hoje";
			this.barButtonItem_Hoje.Id = 6;
			this.barButtonItem_Hoje.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Hoje.ImageOptions.SvgImage")));
			this.barButtonItem_Hoje.Name = "barButtonItem_Hoje";
			// 
			// barButtonItem_Imprimir
			// 
			this.barButtonItem_Imprimir.Caption = "Imprimir";
			this.barButtonItem_Imprimir.Id = 7;
			this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
			this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
			// 
			// barButtonItem_Descartar
			// 
			this.barButtonItem_Descartar.Caption = "Descartar Alterações";
			this.barButtonItem_Descartar.Enabled = false;
			this.barButtonItem_Descartar.Id = 8;
			this.barButtonItem_Descartar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Descartar.ImageOptions.SvgImage")));
			this.barButtonItem_Descartar.Name = "barButtonItem_Descartar";
			// 
			// barButtonItem_Nova_Acao
			// 
			this.barButtonItem_Nova_Acao.Caption = "Nova Ação";
			this.barButtonItem_Nova_Acao.Id = 9;
			this.barButtonItem_Nova_Acao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Acao.ImageOptions.SvgImage")));
			this.barButtonItem_Nova_Acao.Name = "barButtonItem_Nova_Acao";
			// 
			// barButtonItem_Nova_Subacao
			// 
			this.barButtonItem_Nova_Subacao.Caption = "Nova Subação";
			this.barButtonItem_Nova_Subacao.Id = 10;
			this.barButtonItem_Nova_Subacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Subacao.ImageOptions.SvgImage")));
			this.barButtonItem_Nova_Subacao.Name = "barButtonItem_Nova_Subacao";
			// 
			// barButtonItem_Excluir
			// 
			this.barButtonItem_Excluir.Caption = "Excluir";
			this.barButtonItem_Excluir.Id = 11;
			this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
			this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
			// 
			// barButtonItem_Recuar
			// 
			this.barButtonItem_Recuar.Caption = "Recuar";
			this.barButtonItem_Recuar.Id = 12;
			this.barButtonItem_Recuar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recuar.ImageOptions.SvgImage")));
			this.barButtonItem_Recuar.Name = "barButtonItem_Recuar";
			// 
			// barButtonItem_Avancar
			// 
			this.barButtonItem_Avancar.Caption = "Avançar";
			this.barButtonItem_Avancar.Id = 13;
			this.barButtonItem_Avancar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Avancar.ImageOptions.SvgImage")));
			this.barButtonItem_Avancar.Name = "barButtonItem_Avancar";
			// 
			// barButtonItem_Mover_Acima
			// 
			this.barButtonItem_Mover_Acima.Caption = "Mover para Cima";
			this.barButtonItem_Mover_Acima.Id = 14;
			this.barButtonItem_Mover_Acima.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover_Acima.ImageOptions.SvgImage")));
			this.barButtonItem_Mover_Acima.Name = "barButtonItem_Mover_Acima";
			// 
			// barButtonItem_Mover_Abaixo
			// 
			this.barButtonItem_Mover_Abaixo.Caption = "Mover para Baixo";
			this.barButtonItem_Mover_Abaixo.Id = 15;
			this.barButtonItem_Mover_Abaixo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover_Abaixo.ImageOptions.SvgImage")));
			this.barButtonItem_Mover_Abaixo.Name = "barButtonItem_Mover_Abaixo";
			// 
			// barButtonItem_Vincular
			// 
			this.barButtonItem_Vincular.Caption = "Vincular";
			this.barButtonItem_Vincular.Id = 16;
			this.barButtonItem_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vincular.ImageOptions.SvgImage")));
			this.barButtonItem_Vincular.Name = "barButtonItem_Vincular";
			// 
			// barButtonItem_Desvincular
			// 
			this.barButtonItem_Desvincular.Caption = "Desvincular";
			this.barButtonItem_Desvincular.Id = 17;
			this.barButtonItem_Desvincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desvincular.ImageOptions.SvgImage")));
			this.barButtonItem_Desvincular.Name = "barButtonItem_Desvincular";
			// 
			// barCheckItem_Caminho_Critico
			// 
			this.barCheckItem_Caminho_Critico.Caption = "Caminho Crítico";
			this.barCheckItem_Caminho_Critico.Id = 18;
			this.barCheckItem_Caminho_Critico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Caminho_Critico.ImageOptions.SvgImage")));
			this.barCheckItem_Caminho_Critico.Name = "barCheckItem_Caminho_Critico";
			// 
			// barCheckItem_Agendamento_Auto
			// 
			this.barCheckItem_Agendamento_Auto.Caption = "Agendamento Automático";
			this.barCheckItem_Agendamento_Auto.Id = 19;
			this.barCheckItem_Agendamento_Auto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Agendamento_Auto.ImageOptions.SvgImage")));
			this.barCheckItem_Agendamento_Auto.Name = "barCheckItem_Agendamento_Auto";
			// 
			// barCheckItem_Dias_Uteis
			// 
			this.barCheckItem_Dias_Uteis.Caption = "Dias Úteis";
			this.barCheckItem_Dias_Uteis.Checked = true;
			this.barCheckItem_Dias_Uteis.Id = 23;
			this.barCheckItem_Dias_Uteis.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Dias_Uteis.ImageOptions.SvgImage")));
			this.barCheckItem_Dias_Uteis.Name = "barCheckItem_Dias_Uteis";
			// 
			// barButtonItem_Fixar_Base
			// 
			this.barButtonItem_Fixar_Base.Caption = "Fixar Linha de Base";
			this.barButtonItem_Fixar_Base.Id = 20;
			this.barButtonItem_Fixar_Base.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fixar_Base.ImageOptions.SvgImage")));
			this.barButtonItem_Fixar_Base.Name = "barButtonItem_Fixar_Base";
			// 
			// barButtonItem_Limpar_Base
			// 
			this.barButtonItem_Limpar_Base.Caption = "Limpar Linha de Base";
			this.barButtonItem_Limpar_Base.Id = 21;
			this.barButtonItem_Limpar_Base.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar_Base.ImageOptions.SvgImage")));
			this.barButtonItem_Limpar_Base.Name = "barButtonItem_Limpar_Base";
			// 
			// barCheckItem_Linha_Tempo
			// 
			this.barCheckItem_Linha_Tempo.Caption = "Linha do Tempo";
			this.barCheckItem_Linha_Tempo.Id = 22;
			this.barCheckItem_Linha_Tempo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Linha_Tempo.ImageOptions.SvgImage")));
			this.barCheckItem_Linha_Tempo.Name = "barCheckItem_Linha_Tempo";
			// 
			// ribbonPage_Gantt
			// 
			this.ribbonPage_Gantt.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroup_Principal,
				this.ribbonPageGroup_Editar,
				this.ribbonPageGroup_Estrutura,
				this.ribbonPageGroup_Ligacoes,
				this.ribbonPageGroup_Agendamento,
				this.ribbonPageGroup_Linha_Base,
				this.ribbonPageGroup_Escala,
				this.ribbonPageGroup_Imprimir});
			this.ribbonPage_Gantt.Name = "ribbonPage_Gantt";
			this.ribbonPage_Gantt.Text = "Cronograma";
			// 
			// ribbonPageGroup_Principal
			// 
			this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Atualizar);
			this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Descartar);
			this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
			this.ribbonPageGroup_Principal.Text = "Principal";
			// 
			// ribbonPageGroup_Editar
			// 
			this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Nova_Acao);
			this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Nova_Subacao);
			this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Excluir);
			this.ribbonPageGroup_Editar.Name = "ribbonPageGroup_Editar";
			this.ribbonPageGroup_Editar.Text = "Editar";
			// 
			// ribbonPageGroup_Estrutura
			// 
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recuar);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Avancar);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Mover_Acima);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Mover_Abaixo);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Expandir, true);
			this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recolher);
			this.ribbonPageGroup_Estrutura.Name = "ribbonPageGroup_Estrutura";
			this.ribbonPageGroup_Estrutura.Text = "Estrutura";
			// 
			// ribbonPageGroup_Ligacoes
			// 
			this.ribbonPageGroup_Ligacoes.ItemLinks.Add(this.barButtonItem_Vincular);
			this.ribbonPageGroup_Ligacoes.ItemLinks.Add(this.barButtonItem_Desvincular);
			this.ribbonPageGroup_Ligacoes.Name = "ribbonPageGroup_Ligacoes";
			this.ribbonPageGroup_Ligacoes.Text = "Ligações";
			// 
			// ribbonPageGroup_Agendamento
			// 
			this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Caminho_Critico);
			this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Agendamento_Auto);
			this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Dias_Uteis);
			this.ribbonPageGroup_Agendamento.Name = "ribbonPageGroup_Agendamento";
			this.ribbonPageGroup_Agendamento.Text = "Agendamento";
			// 
			// ribbonPageGroup_Linha_Base
			// 
			this.ribbonPageGroup_Linha_Base.ItemLinks.Add(this.barButtonItem_Fixar_Base);
			this.ribbonPageGroup_Linha_Base.ItemLinks.Add(this.barButtonItem_Limpar_Base);
			this.ribbonPageGroup_Linha_Base.Name = "ribbonPageGroup_Linha_Base";
			this.ribbonPageGroup_Linha_Base.Text = "Linha de Base";
			// 
			// ribbonPageGroup_Escala
			// 
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Aproximar);
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Afastar);
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Hoje);
			this.ribbonPageGroup_Escala.ItemLinks.Add(this.barCheckItem_Linha_Tempo);
			this.ribbonPageGroup_Escala.Name = "ribbonPageGroup_Escala";
			this.ribbonPageGroup_Escala.Text = "Escala";
			// 
			// ribbonPageGroup_Imprimir
			// 
			this.ribbonPageGroup_Imprimir.ItemLinks.Add(this.barButtonItem_Imprimir);
			this.ribbonPageGroup_Imprimir.Name = "ribbonPageGroup_Imprimir";
			this.ribbonPageGroup_Imprimir.Text = "Imprimir";
			// 
			// ganttControl_Cronograma
			// 
			this.ganttControl_Cronograma.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ganttControl_Cronograma.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListColumn_Numero,
				this.treeListColumn_Acao,
				this.treeListColumn_Inicio,
				this.treeListColumn_Fim,
				this.treeListColumn_Real_Inicio,
				this.treeListColumn_Real_Fim,
				this.treeListColumn_Progresso,
				this.treeListColumn_Situacao,
				this.treeListColumn_Predecessoras,
				this.treeListColumn_Base_Fim,
				this.treeListColumn_Desvio,
				this.treeListColumn_Marco,
				this.treeListColumn_Linha_Tempo,
				this.treeListColumn_Restricao,
				this.treeListColumn_Restricao_Data});
			this.ganttControl_Cronograma.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ganttControl_Cronograma.Location = new System.Drawing.Point(0, 57);
			this.ganttControl_Cronograma.Name = "ganttControl_Cronograma";
			this.ganttControl_Cronograma.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Manual;
			this.ganttControl_Cronograma.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.True;
			this.ganttControl_Cronograma.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.True;
			this.ganttControl_Cronograma.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.True;
			this.ganttControl_Cronograma.OptionsSelection.MultiSelect = true;
			this.ganttControl_Cronograma.OptionsView.AutoWidth = false;
			this.ganttControl_Cronograma.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemImageComboBox_Restricao});
			this.ganttControl_Cronograma.Size = new System.Drawing.Size(1019, 332);
			this.ganttControl_Cronograma.SplitterPosition = 560;
			this.ganttControl_Cronograma.TabIndex = 1;
			this.ganttControl_Cronograma.TreeListMappings.HierarchyColumn = this.treeListColumn_Acao;
			// 
			// treeListColumn_Numero
			// 
			this.treeListColumn_Numero.Caption = "Nº";
			this.treeListColumn_Numero.FieldName = "Numero";
			this.treeListColumn_Numero.Name = "treeListColumn_Numero";
			this.treeListColumn_Numero.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Numero.Visible = true;
			this.treeListColumn_Numero.VisibleIndex = 0;
			this.treeListColumn_Numero.Width = 50;
			// 
			// treeListColumn_Acao
			// 
			this.treeListColumn_Acao.Caption = "Ação";
			this.treeListColumn_Acao.FieldName = "Acao";
			this.treeListColumn_Acao.Name = "treeListColumn_Acao";
			this.treeListColumn_Acao.Visible = true;
			this.treeListColumn_Acao.VisibleIndex = 1;
			this.treeListColumn_Acao.Width = 200;
			// 
			// treeListColumn_Inicio
			// 
			this.treeListColumn_Inicio.Caption = "Início Previsto";
			this.treeListColumn_Inicio.FieldName = "Previsto_Inicio";
			this.treeListColumn_Inicio.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Inicio.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Inicio.Name = "treeListColumn_Inicio";
			this.treeListColumn_Inicio.Visible = true;
			this.treeListColumn_Inicio.VisibleIndex = 2;
			this.treeListColumn_Inicio.Width = 85;
			// 
			// treeListColumn_Fim
			// 
			this.treeListColumn_Fim.Caption = "Fim Previsto";
			this.treeListColumn_Fim.FieldName = "Previsto_Fim";
			this.treeListColumn_Fim.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Fim.Name = "treeListColumn_Fim";
			this.treeListColumn_Fim.Visible = true;
			this.treeListColumn_Fim.VisibleIndex = 3;
			this.treeListColumn_Fim.Width = 85;
			// 
			// treeListColumn_Real_Inicio
			// 
			this.treeListColumn_Real_Inicio.Caption = "Início Real";
			this.treeListColumn_Real_Inicio.FieldName = "Real_Inicio";
			this.treeListColumn_Real_Inicio.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Real_Inicio.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Real_Inicio.Name = "treeListColumn_Real_Inicio";
			this.treeListColumn_Real_Inicio.Visible = true;
			this.treeListColumn_Real_Inicio.VisibleIndex = 4;
			this.treeListColumn_Real_Inicio.Width = 85;
			// 
			// treeListColumn_Real_Fim
			// 
			this.treeListColumn_Real_Fim.Caption = "Fim Real";
			this.treeListColumn_Real_Fim.FieldName = "Real_Fim";
			this.treeListColumn_Real_Fim.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Real_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Real_Fim.Name = "treeListColumn_Real_Fim";
			this.treeListColumn_Real_Fim.Visible = true;
			this.treeListColumn_Real_Fim.VisibleIndex = 5;
			this.treeListColumn_Real_Fim.Width = 85;
			// 
			// treeListColumn_Progresso
			// 
			this.treeListColumn_Progresso.Caption = "% Concluído";
			this.treeListColumn_Progresso.FieldName = "Progresso";
			this.treeListColumn_Progresso.Format.FormatString = "{0:N0}%";
			this.treeListColumn_Progresso.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn_Progresso.Name = "treeListColumn_Progresso";
			this.treeListColumn_Progresso.Visible = true;
			this.treeListColumn_Progresso.VisibleIndex = 6;
			this.treeListColumn_Progresso.Width = 70;
			// 
			// treeListColumn_Situacao
			// 
			this.treeListColumn_Situacao.Caption = "Situação";
			this.treeListColumn_Situacao.FieldName = "Situacao";
			this.treeListColumn_Situacao.Name = "treeListColumn_Situacao";
			this.treeListColumn_Situacao.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Situacao.Visible = true;
			this.treeListColumn_Situacao.VisibleIndex = 7;
			this.treeListColumn_Situacao.Width = 110;
			// 
			// treeListColumn_Predecessoras
			// 
			this.treeListColumn_Predecessoras.Caption = "Predecessoras";
			this.treeListColumn_Predecessoras.FieldName = "Predecessoras";
			this.treeListColumn_Predecessoras.Name = "treeListColumn_Predecessoras";
			this.treeListColumn_Predecessoras.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Predecessoras.Visible = true;
			this.treeListColumn_Predecessoras.VisibleIndex = 8;
			this.treeListColumn_Predecessoras.Width = 90;
			// 
			// treeListColumn_Base_Fim
			// 
			this.treeListColumn_Base_Fim.Caption = "Fim (Base)";
			this.treeListColumn_Base_Fim.FieldName = "Base_Fim";
			this.treeListColumn_Base_Fim.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Base_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Base_Fim.Name = "treeListColumn_Base_Fim";
			this.treeListColumn_Base_Fim.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Base_Fim.Visible = true;
			this.treeListColumn_Base_Fim.VisibleIndex = 9;
			this.treeListColumn_Base_Fim.Width = 85;
			// 
			// treeListColumn_Desvio
			// 
			this.treeListColumn_Desvio.Caption = "Desvio (dias)";
			this.treeListColumn_Desvio.FieldName = "Desvio";
			this.treeListColumn_Desvio.Format.FormatString = "+0;-0;0";
			this.treeListColumn_Desvio.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn_Desvio.Name = "treeListColumn_Desvio";
			this.treeListColumn_Desvio.OptionsColumn.AllowEdit = false;
			this.treeListColumn_Desvio.Visible = true;
			this.treeListColumn_Desvio.VisibleIndex = 10;
			this.treeListColumn_Desvio.Width = 80;
			// 
			// treeListColumn_Marco
			// 
			this.treeListColumn_Marco.Caption = "Marco";
			this.treeListColumn_Marco.FieldName = "Marco";
			this.treeListColumn_Marco.Name = "treeListColumn_Marco";
			this.treeListColumn_Marco.Visible = true;
			this.treeListColumn_Marco.VisibleIndex = 11;
			this.treeListColumn_Marco.Width = 50;
			// 
			// treeListColumn_Linha_Tempo
			// 
			this.treeListColumn_Linha_Tempo.Caption = "Linha do Tempo";
			this.treeListColumn_Linha_Tempo.FieldName = "Linha_Tempo";
			this.treeListColumn_Linha_Tempo.Name = "treeListColumn_Linha_Tempo";
			this.treeListColumn_Linha_Tempo.Visible = true;
			this.treeListColumn_Linha_Tempo.VisibleIndex = 12;
			this.treeListColumn_Linha_Tempo.Width = 90;
			// 
			// treeListColumn_Restricao
			// 
			this.treeListColumn_Restricao.Caption = "Restrição";
			this.treeListColumn_Restricao.ColumnEdit = this.repositoryItemImageComboBox_Restricao;
			this.treeListColumn_Restricao.FieldName = "Restricao_Tipo";
			this.treeListColumn_Restricao.Name = "treeListColumn_Restricao";
			this.treeListColumn_Restricao.Visible = true;
			this.treeListColumn_Restricao.VisibleIndex = 13;
			this.treeListColumn_Restricao.Width = 150;
			// 
			// repositoryItemImageComboBox_Restricao
			// 
			this.repositoryItemImageComboBox_Restricao.AutoHeight = false;
			this.repositoryItemImageComboBox_Restricao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox_Restricao.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("O Mais Breve Possível", 0, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("O Mais Tarde Possível", 1, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciar Antes de", 2, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciar Depois de", 3, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Terminar Antes de", 4, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Terminar Depois de", 5, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deve Iniciar em", 6, -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deve Terminar em", 7, -1)});
			this.repositoryItemImageComboBox_Restricao.Name = "repositoryItemImageComboBox_Restricao";
			// 
			// treeListColumn_Restricao_Data
			// 
			this.treeListColumn_Restricao_Data.Caption = "Data da Restrição";
			this.treeListColumn_Restricao_Data.FieldName = "Restricao_Data";
			this.treeListColumn_Restricao_Data.Format.FormatString = "dd/MM/yyyy";
			this.treeListColumn_Restricao_Data.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumn_Restricao_Data.Name = "treeListColumn_Restricao_Data";
			this.treeListColumn_Restricao_Data.Visible = true;
			this.treeListColumn_Restricao_Data.VisibleIndex = 14;
			this.treeListColumn_Restricao_Data.Width = 95;
			// 
			// uscProjeto_Cronograma_Gantt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ganttControl_Cronograma);
			this.Controls.Add(this.ribbonControl_Gantt);
			this.Name = "uscProjeto_Cronograma_Gantt";
			this.Size = new System.Drawing.Size(1019, 389);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Gantt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl_Cronograma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Restricao)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
