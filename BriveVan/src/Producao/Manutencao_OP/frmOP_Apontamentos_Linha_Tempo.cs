/*
 * Loads the production-order records and their collector segments with one stored procedure and
 * shows them as a read-only Gantt chart. Exibir builds the form and Carregar fills myApontamentos:
 * it reads the records, attaches segments, adjusts each segment's bar with Tratar_Trecho and
 * closes each record with Fechar_Apontamento. Mostrar turns that list into a flat task list with
 * ID/Pai_ID links for the current view; the ribbon buttons regroup it, and double-click and Avisos
 * build text from the same list. The form is only shown when Carregar returns true, so the other
 * methods can assume a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraGantt.Scheduling;
using DevExpress.XtraTreeList;


namespace BriveVan.Producao.Manutencao_OP
{
	public partial class frmOP_Apontamentos_Linha_Tempo : XtraForm
	{
		/// <summary>
		/// Picks the first tree level in Mostrar; Chave_Grupo, Texto_Grupo and Texto_Apontamento
		/// all switch on it, with Por_Operacao as their default case.
		/// </summary>
		private enum eVisao
		{
			Por_Operacao = 0,
			Por_Operador = 1,
			Por_Equipamento = 2
		}

		/// <summary>
		/// A bar is capped at this length when a segment lasts longer; a segment of exactly 24
		/// hours is not capped, because the comparison is strictly greater.
		/// </summary>
		private static readonly TimeSpan cntTrecho_Maximo = TimeSpan.FromHours(24);

		/// <summary>
		/// Only one of these two keys is normally set by Exibir; Carregar checks myProm_Pkey first,
		/// so a programação key wins if both are filled.
		/// </summary>
		private string myPror_Pkey;
		private string myProm_Pkey;
		/// <summary>
		/// Filled only by Carregar; Mostrar, the double-click handler and Exibir_Avisos all read
		/// this list without reloading.
		/// </summary>
		private List<Apontamento_Linha_Tempo> myApontamentos = new List<Apontamento_Linha_Tempo>();
		/// <summary>
		/// Chave_Grupo and the texts read this field rather than a parameter, so Mostrar must set
		/// it before grouping.
		/// </summary>
		private eVisao myVisao;

		/// <summary>
		/// Private so that the form is only created through Exibir, which sets the keys before
		/// Carregar runs.
		/// </summary>
		private frmOP_Apontamentos_Linha_Tempo()
		{
			InitializeComponent();

			BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, true);
			this.WindowState = FormWindowState.Maximized;

			Inicializar_Componentes();
		}

		public static void Exibir(BriveVan.Objetos.clsOrdem_Producao ordem_producao, BriveVan.Objetos.clsOrdem_Producao_Programacao programacao)
		{
			// A programação with a key takes precedence over the order; if neither has a key, no
			// form is created and nothing is shown.
			if (programacao != null && !string.IsNullOrWhiteSpace(programacao.Pkey))
			{
				Exibir(null, programacao.Pkey, "Programação " + programacao.Sequencia);
				return;
			}

			if (ordem_producao != null && !string.IsNullOrWhiteSpace(ordem_producao.Pkey))
			{
				Exibir(ordem_producao.Pkey, null, "OP " + ordem_producao.Numero);
			}
		}

		/// <summary>
		/// If Carregar fails or finds no records, the form is disposed without being shown;
		/// otherwise ShowDialog blocks until the user closes it.
		/// </summary>
		public static void Exibir(string sPror_Pkey, string sProm_Pkey, string sTitulo)
		{
			var frm = new frmOP_Apontamentos_Linha_Tempo();

			frm.myPror_Pkey = sPror_Pkey;
			frm.myProm_Pkey = sProm_Pkey;
			frm.Text = "Linha do Tempo dos Apontamentos - " + sTitulo;

			if (frm.Carregar())
			{
				frm.ShowDialog();
			}
			else
			{
				frm.Dispose();
			}
		}

		private void Inicializar_Componentes()
		{
			// These field names must match the properties of Tarefa_Apontamento that Mostrar
			// fills, since the Gantt reads them by name.
			ganttControl_Linha_Tempo.TreeListMappings.KeyFieldName = "ID";
			ganttControl_Linha_Tempo.TreeListMappings.ParentFieldName = "Pai_ID";

			ganttControl_Linha_Tempo.ChartMappings.TextFieldName = "Texto";
			ganttControl_Linha_Tempo.ChartMappings.StartDateFieldName = "Inicio";
			ganttControl_Linha_Tempo.ChartMappings.FinishDateFieldName = "Fim";
			ganttControl_Linha_Tempo.ChartMappings.BaselineStartDateFieldName = "Base_Inicio";
			ganttControl_Linha_Tempo.ChartMappings.BaselineFinishDateFieldName = "Base_Fim";

			// O tempo padrão corresponde a tempo consecutivo de máquina, não a um dia útil.
			// Calendário 24h para que as barras de tempo real e a barra de tempo padrão
			// fiquem em escala compatível.
			for (int i = 0; i <= 6; i++)
			{
				// DayOfWeek values 0 to 6 cover all seven days, so no day has gaps in the
				// calendar.
				ganttControl_Linha_Tempo.WorkWeek.Add(new WorkDayOfWeek((DayOfWeek) i, new List<WorkTime> { new WorkTime(TimeSpan.FromHours(0), TimeSpan.FromHours(24)) }));
			}

			// Faixa mínima de horas, escala conforme o tamanho da OP (Carregar).
			ganttControl_Linha_Tempo.OptionsMainTimeRuler.MinUnit = DevExpress.XtraGantt.GanttTimescaleUnit.Hour;
			ganttControl_Linha_Tempo.OptionsMainTimeRuler.MaxUnit = DevExpress.XtraGantt.GanttTimescaleUnit.Quarter;

			// Colour priority: a collector problem hides retrabalho, and retrabalho hides setup; a
			// task with none of these keeps the default colour.
			ganttControl_Linha_Tempo.CustomDrawTask += delegate(object sender, CustomDrawTaskEventArgs e)
			{
				if (Convert.ToBoolean(e.Node["Problema"]))
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
				}
				else if (Convert.ToBoolean(e.Node["Retrabalho"]))
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
				}
				else if (Convert.ToBoolean(e.Node["Setup"]))
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
				}
			};

			ganttControl_Linha_Tempo.DoubleClick += delegate(object sender, EventArgs e)
			{
				if (ganttControl_Linha_Tempo.FocusedNode == null)
				{
					return;
				}

				// Segment rows carry their parent's ID here, so double-clicking a segment shows
				// the whole record; group rows leave it unset and usually match nothing.
				string sApontamento_ID = Convert.ToString(ganttControl_Linha_Tempo.FocusedNode["Apontamento_ID"]);
				var objApontamento = myApontamentos.FirstOrDefault(x => x.ID == sApontamento_ID);

				if (objApontamento != null)
				{
					Util.Mensagem.Exibir_Informacao(Detalhar(objApontamento));
				}
			};

			barCheckItem_Por_Operacao.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Mostrar(eVisao.Por_Operacao); };
			barCheckItem_Por_Operador.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Mostrar(eVisao.Por_Operador); };
			barCheckItem_Por_Equipamento.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Mostrar(eVisao.Por_Equipamento); };
			// Rebuilds the current view so that Mostrar reads the check box again and adds or
			// removes the baseline bars.
			barCheckItem_Tempo_Padrao.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Mostrar(myVisao); };

			barButtonItem_Expandir.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ganttControl_Linha_Tempo.ExpandAll(); };
			barButtonItem_Recolher.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ganttControl_Linha_Tempo.CollapseAll(); };
			barButtonItem_Aproximar.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ganttControl_Linha_Tempo.ZoomIn(); };
			barButtonItem_Afastar.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ganttControl_Linha_Tempo.ZoomOut(); };

			barButtonItem_Imprimir.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ganttControl_Linha_Tempo.ShowRibbonPrintPreview(); };
			barButtonItem_Avisos.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Exibir_Avisos(); };
		}

		private bool Carregar()
		{
			ConexaoSqlClient objConexao = null;

			try
			{
				// The finally block closes the connection on both success and failure, and only if
				// it is still open.
				Util.Trabalho.Iniciar(true);

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				var objStoredProcedure = new Stored_Procedure("sp_frmOP_Apontamentos_Linha_Tempo_Carregar");

				// A programação key loads only that programação; otherwise the whole order is
				// loaded. Guid.Parse throws on a null or malformed key, which the catch turns into
				// a false result.
				if (!string.IsNullOrWhiteSpace(myProm_Pkey))
				{
					// Acompanha só a programação.
					objStoredProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
					objStoredProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey));
				}
				else
				{
					objStoredProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPror_Pkey));
					objStoredProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
				}

				objConexao.Carregar_Stored_Procedure(objStoredProcedure);

				// Keyed by record ID so segments can be attached; a duplicate ID in the first
				// table makes Add throw and the whole load fails.
				var objApontamentos = new Dictionary<string, Apontamento_Linha_Tempo>();

				foreach (DataRow objRow in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
				{
					var objApontamento = new Apontamento_Linha_Tempo();

					objApontamento.ID = objRow["ID"].ToString();
					objApontamento.Oper = objRow["Oper"].ToString().Trim();
					objApontamento.Atividade = objRow["Atividade"].ToString();
					objApontamento.Operador = objRow["Operador"].ToString();
					objApontamento.Equipamento = objRow["Equipamento"].ToString();
					objApontamento.Programacao = objRow["Programacao"].ToString().Trim();
					objApontamento.Quantidade = Convert.ToDecimal(objRow["Quantidade"]);
					objApontamento.Data_Apontamento = Convert.ToDateTime(objRow["Data_Apontamento"]);
					objApontamento.Tempo_Padrao = Convert.ToDecimal(objRow["Tempo_Padrao"]);
					objApontamento.Tempo_Producao = Convert.ToDecimal(objRow["Tempo_Producao"]);
					objApontamento.Tempo_Setup = Convert.ToDecimal(objRow["Tempo_Setup"]);
					objApontamento.Tempo_Nao_Produtivo = Convert.ToDecimal(objRow["Tempo_Nao_Produtivo"]);
					objApontamento.Retrabalho = Convert.ToBoolean(objRow["Retrabalho"]);

					objApontamentos.Add(objApontamento.ID, objApontamento);
				}

				// The second table holds the collector segments; a segment whose Apontamento_ID is
				// not in the first table is skipped silently.
				foreach (DataRow objRow in objStoredProcedure.Retorno_DataSet.Tables[1].Rows)
				{
					Apontamento_Linha_Tempo objApontamento;

					if (!objApontamentos.TryGetValue(objRow["Apontamento_ID"].ToString(), out objApontamento))
					{
						continue;
					}

					var objTrecho = new Trecho_Linha_Tempo();

					objTrecho.Inicio = Convert.ToDateTime(objRow["Inicio"]);

					if (objRow["Fim"] != DBNull.Value)
					{
						objTrecho.Fim = Convert.ToDateTime(objRow["Fim"]);
					}

					objTrecho.Minutos = Convert.ToInt32(objRow["Minutos"]);
					objTrecho.Setup = Convert.ToBoolean(objRow["Setup"]);
					objTrecho.Retrabalho = Convert.ToBoolean(objRow["Retrabalho"]);
					objTrecho.Interrupcao = objRow["Interrupcao"].ToString();

					// Must run before the record is closed, because Fechar_Apontamento collects
					// the Problema texts and bar limits set here.
					Tratar_Trecho(objApontamento, objTrecho);

					objApontamento.Trechos.Add(objTrecho);
				}

				myApontamentos = objApontamentos.Values.ToList();

				foreach (Apontamento_Linha_Tempo objApontamento in myApontamentos)
				{
					Fechar_Apontamento(objApontamento);
				}
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
				return false;
			}
			finally
			{
				Util.Trabalho.Descansar();

				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}

			// An empty result shows a warning and returns false, so Exibir disposes the form
			// instead of opening an empty chart.
			if (myApontamentos.Count == 0)
			{
				Util.Mensagem.Exibir_Aviso("Não há apontamento para mostrar na linha do tempo.");
				return false;
			}

			// Span of all bars, from the earliest start to the latest end. For example, 2.5 days
			// gives a day scale and 10 days gives a week scale.
			TimeSpan objVao = myApontamentos.Max(x => x.Fim) - myApontamentos.Min(x => x.Inicio);

			// Escala compatível com o tamanho da OP: até três dias em dias, acima disso em semanas.
			ganttControl_Linha_Tempo.OptionsMainTimeRuler.Unit = objVao.TotalDays <= 3 ? DevExpress.XtraGantt.GanttTimescaleUnit.Day : DevExpress.XtraGantt.GanttTimescaleUnit.Week;
			ganttControl_Linha_Tempo.OptionsMainTimeRuler.Count = 1;

			// Counts records, not problems: one record with three problems counts once in the
			// caption, e.g. "Avisos do Coletor (1)".
			int objQtde_Com_Problema = myApontamentos.Count(x => x.Problemas.Count > 0);

			barButtonItem_Avisos.Enabled = objQtde_Com_Problema > 0;
			barButtonItem_Avisos.Caption = objQtde_Com_Problema > 0 ? string.Format("Avisos do Coletor ({0})", objQtde_Com_Problema) : "Avisos do Coletor";

			// Always opens grouped by operation, then scrolls so the earliest bar is in view.
			Mostrar(eVisao.Por_Operacao);

			ganttControl_Linha_Tempo.ScrollChartToDate(myApontamentos.Min(x => x.Inicio));

			return true;
		}

		// Contorna situações que deformariam o desenho. Não mexe nos tempos apontados, só no
		// desenho da barra:
		// - fim ausente: desenha até a data do apontamento se ela for depois do início, senão
		//   pelos minutos apontados
		// - fim menor que o início: desenha instante com marco
		// - mais de 24h (provável coletor esquecido aberto): desenha 24h e marca para revisão
		private void Tratar_Trecho(Apontamento_Linha_Tempo objApontamento, Trecho_Linha_Tempo objTrecho)
		{
			// Only Inicio_Barra and Fim_Barra are adjusted here; Inicio, Fim and Minutos keep what
			// the collector sent, and Detalhar shows those values.
			objTrecho.Inicio_Barra = objTrecho.Inicio;

			if (!objTrecho.Fim.HasValue)
			{
				// O término de um trecho aberto é no mínimo a data do apontamento.
				DateTime objFim_Desenho;

				// Example: start 08:00 and record date 10:30 draws to 10:30; with a record date of
				// 07:50 and 45 minutes it draws to 08:45, and negative minutes give a zero-width
				// bar at 08:00.
				if (objApontamento.Data_Apontamento > objTrecho.Inicio)
				{
					objFim_Desenho = objApontamento.Data_Apontamento;
				}
				else
				{
					objFim_Desenho = objTrecho.Inicio.AddMinutes(Math.Max(objTrecho.Minutos, 0));
				}

				objTrecho.Fim_Barra = objFim_Desenho;
				objTrecho.Problema = string.Format("Trecho iniciado em {0:dd/MM/yyyy HH:mm} sem fim registrado no coletor. Foi desenhado até {1:dd/MM/yyyy HH:mm}.", objTrecho.Inicio, objTrecho.Fim_Barra);
				return;
			}

			// An inverted segment becomes a zero-length bar at its start, and unlike the other
			// cases it records no Problema.
			if (objTrecho.Fim.Value < objTrecho.Inicio)
			{
				objTrecho.Fim_Barra = objTrecho.Inicio;
				return;
			}

			// Example: 08:00 on day 1 to 14:00 on day 3 is 54 hours, so the bar ends at 08:00 on
			// day 2 and the message reports 54 hours.
			if ((objTrecho.Fim.Value - objTrecho.Inicio) > cntTrecho_Maximo)
			{
				objTrecho.Fim_Barra = objTrecho.Inicio + cntTrecho_Maximo;
				objTrecho.Problema = string.Format("Trecho de {0:N0} horas ({1:dd/MM/yyyy HH:mm} a {2:dd/MM/yyyy HH:mm}), provavelmente o coletor ficou aberto. Foi desenhado com 24 horas.", (objTrecho.Fim.Value - objTrecho.Inicio).TotalHours, objTrecho.Inicio, objTrecho.Fim.Value);
				return;
			}

			objTrecho.Fim_Barra = objTrecho.Fim.Value;
		}

		private void Fechar_Apontamento(Apontamento_Linha_Tempo objApontamento)
		{
			// Sorting by start gives Detalhar and Mostrar a time order, and the problem list
			// follows the same order.
			objApontamento.Trechos = objApontamento.Trechos.OrderBy(x => x.Inicio).ToList();
			objApontamento.Problemas = objApontamento.Trechos.Where(x => !string.IsNullOrEmpty(x.Problema)).Select(x => x.Problema).ToList();

			// A record with no segments becomes a zero-length marker and always counts as having a
			// problem, so it is highlighted and listed in Avisos.
			if (objApontamento.Trechos.Count == 0)
			{
				// Apontamento sem trecho no coletor: um marco na data do apontamento.
				objApontamento.Inicio = objApontamento.Data_Apontamento;
				objApontamento.Fim = objApontamento.Data_Apontamento;
				objApontamento.Problemas.Add("Apontamento sem início e fim registrados no coletor. Aparece como um marco na data do apontamento.");
			}
			else
			{
				objApontamento.Inicio = objApontamento.Trechos.Min(x => x.Inicio_Barra);
				objApontamento.Fim = objApontamento.Trechos.Max(x => x.Fim_Barra);
			}

			// Setup if any segment is setup, or if setup time was logged with no production time;
			// for example, setup 15 and production 0 gives true.
			objApontamento.Setup = objApontamento.Trechos.Any(x => x.Setup) || (objApontamento.Tempo_Setup > 0 && objApontamento.Tempo_Producao == 0);
			// Retrabalho keeps the flag from the record row and adds it from any segment, so
			// either source is enough.
			objApontamento.Retrabalho = objApontamento.Retrabalho || objApontamento.Trechos.Any(x => x.Retrabalho);
		}

		// Monta a árvore: primeiro nível é o grupo da visão escolhida, segundo nível é cada apontamento.
		private void Mostrar(eVisao Visao)
		{
			myVisao = Visao;

			barCheckItem_Por_Operacao.Checked = myVisao == eVisao.Por_Operacao;
			barCheckItem_Por_Operador.Checked = myVisao == eVisao.Por_Operador;
			barCheckItem_Por_Equipamento.Checked = myVisao == eVisao.Por_Equipamento;

			bool objTempo_Padrao = barCheckItem_Tempo_Padrao.Checked;

			var objTarefas = new List<Tarefa_Apontamento>();

			// Groups are sorted by their earliest bar, and the group IDs G1, G2… follow that
			// order, so they change when the view changes.
			var objGrupos = myApontamentos.GroupBy(x => Chave_Grupo(x)).OrderBy(g => g.Min(x => x.Inicio));

			int objIndice_Grupo = 0;

			foreach (var objGrupo in objGrupos)
			{
				objIndice_Grupo++;

				string sGrupo_ID = "G" + objIndice_Grupo;

				// All records in a group share the same key, so the first one is enough to build
				// the group caption.
				var objApontamento_Exemplo = objGrupo.First();

				var objTarefa_Grupo = new Tarefa_Apontamento();
				objTarefa_Grupo.ID = sGrupo_ID;
				objTarefa_Grupo.Texto = Texto_Grupo(objApontamento_Exemplo);
				objTarefa_Grupo.Inicio = objGrupo.Min(x => x.Inicio);
				objTarefa_Grupo.Fim = objGrupo.Max(x => x.Fim);
				// Group totals add up the children; the group bar runs from the earliest child
				// start to the latest child end.
				objTarefa_Grupo.Minutos_Real = objGrupo.Sum(x => x.Minutos_Apontados);
				objTarefa_Grupo.Minutos_Padrao = objGrupo.Sum(x => x.Tempo_Padrao);

				objTarefas.Add(objTarefa_Grupo);

				foreach (Apontamento_Linha_Tempo objApontamento in objGrupo.OrderBy(x => x.Inicio))
				{
					var objTarefa = new Tarefa_Apontamento();

					objTarefa.ID = objApontamento.ID;
					objTarefa.Pai_ID = sGrupo_ID;
					objTarefa.Apontamento_ID = objApontamento.ID;
					objTarefa.Texto = Texto_Apontamento(objApontamento);
					objTarefa.Inicio = objApontamento.Inicio;
					objTarefa.Fim = objApontamento.Fim;
					objTarefa.Minutos_Real = objApontamento.Minutos_Apontados;
					objTarefa.Minutos_Padrao = objApontamento.Tempo_Padrao;
					objTarefa.Setup = objApontamento.Setup;
					objTarefa.Retrabalho = objApontamento.Retrabalho;
					objTarefa.Problema = objApontamento.Problemas.Count > 0;

					// The baseline starts where the real bar starts, so a real bar longer than the
					// thin one means the work took longer than the standard time.
					if (objTempo_Padrao && objApontamento.Tempo_Padrao > 0)
					{
						// Barra do tempo padrão a partir do início do apontamento, para comparar
						// com o tempo real da barra.
						objTarefa.Base_Inicio = objApontamento.Inicio;
						objTarefa.Base_Fim = objApontamento.Inicio.AddMinutes((double) objApontamento.Tempo_Padrao);
					}

					objTarefas.Add(objTarefa);

					// Mais de um trecho: cada trecho vira uma barra por baixo do apontamento, para
					// mostrar as partes e as paradas entre elas.
					if (objApontamento.Trechos.Count > 1)
					{
						for (int i = 0; i < objApontamento.Trechos.Count; i++)
						{
							var objTrecho = objApontamento.Trechos[i];

							var objTarefa_Trecho = new Tarefa_Apontamento();
							// Appending the index keeps segment IDs unique and apart from record
							// IDs and the G-prefixed group IDs; Pai_ID nests them under their
							// record.
							objTarefa_Trecho.ID = objApontamento.ID + "|" + i;
							objTarefa_Trecho.Pai_ID = objApontamento.ID;
							objTarefa_Trecho.Apontamento_ID = objApontamento.ID;
							objTarefa_Trecho.Texto = string.Format("Trecho {0}", i + 1) + (objTrecho.Setup ? " (setup)" : string.Empty) + (!string.IsNullOrWhiteSpace(objTrecho.Interrupcao) ? " | parou: " + objTrecho.Interrupcao : string.Empty);
							objTarefa_Trecho.Inicio = objTrecho.Inicio_Barra;
							objTarefa_Trecho.Fim = objTrecho.Fim_Barra;
							objTarefa_Trecho.Minutos_Real = objTrecho.Minutos;
							objTarefa_Trecho.Setup = objTrecho.Setup;
							objTarefa_Trecho.Retrabalho = objTrecho.Retrabalho;
							objTarefa_Trecho.Problema = !string.IsNullOrEmpty(objTrecho.Problema);

							objTarefas.Add(objTarefa_Trecho);
						}
					}
				}
			}

			// Each call builds a new task list and passes it to the control, replacing the
			// previous tree.
			ganttControl_Linha_Tempo.DataSource = null;
			ganttControl_Linha_Tempo.DataSource = objTarefas;
			// Leaves the group level expanded, so each group shows its records.
			ganttControl_Linha_Tempo.ExpandToLevel(0);
		}

		private string Chave_Grupo(Apontamento_Linha_Tempo objApontamento)
		{
			switch (myVisao)
			{
				case eVisao.Por_Operador: return objApontamento.Operador;
				case eVisao.Por_Equipamento: return objApontamento.Equipamento;
				// Operation grouping needs both Oper and Atividade, so two activities under the
				// same operation number form separate groups.
				default: return objApontamento.Oper + "|" + objApontamento.Atividade;
			}
		}

		private string Texto_Grupo(Apontamento_Linha_Tempo objApontamento)
		{
			switch (myVisao)
			{
				// Empty operator or equipment values all fall into one group, labelled with a
				// placeholder instead of a blank caption.
				case eVisao.Por_Operador: return string.IsNullOrWhiteSpace(objApontamento.Operador) ? "(sem operador)" : objApontamento.Operador;
				case eVisao.Por_Equipamento: return string.IsNullOrWhiteSpace(objApontamento.Equipamento) ? "(sem equipamento)" : objApontamento.Equipamento;
				default: return "Oper " + objApontamento.Oper + " - " + objApontamento.Atividade;
			}
		}

		private string Texto_Apontamento(Apontamento_Linha_Tempo objApontamento)
		{
			// A zero or negative quantity adds nothing; a positive one adds two decimal places,
			// e.g. " | 12,50" under a pt-BR culture.
			string sQuantidade = objApontamento.Quantidade > 0 ? string.Format(" | {0:N2}", objApontamento.Quantidade) : string.Empty;

			// Each view leaves the grouping field out of the row text, because the group caption
			// above already shows it.
			switch (myVisao)
			{
				case eVisao.Por_Operador: return "Oper " + objApontamento.Oper + " - " + objApontamento.Atividade + " | " + objApontamento.Equipamento + sQuantidade;
				case eVisao.Por_Equipamento: return "Oper " + objApontamento.Oper + " - " + objApontamento.Atividade + " | " + objApontamento.Operador + sQuantidade;
				default: return objApontamento.Operador + " | " + objApontamento.Equipamento + sQuantidade;
			}
		}

		private string Detalhar(Apontamento_Linha_Tempo objApontamento)
		{
			var objTexto = new StringBuilder();

			objTexto.AppendLine("Oper " + objApontamento.Oper + " - " + objApontamento.Atividade);
			objTexto.AppendLine("Operador: " + objApontamento.Operador);
			objTexto.AppendLine("Equipamento: " + objApontamento.Equipamento);

			if (!string.IsNullOrWhiteSpace(objApontamento.Programacao))
			{
				objTexto.AppendLine("Programação: " + objApontamento.Programacao);
			}

			objTexto.AppendLine(string.Format("Quantidade: {0:N2}", objApontamento.Quantidade));
			objTexto.AppendLine(string.Format("Apontado em: {0:dd/MM/yyyy HH:mm}", objApontamento.Data_Apontamento));
			objTexto.AppendLine(string.Format("Tempos apontados (min): produção {0:N0}, setup {1:N0}, não produtivo {2:N0}. Padrão: {3:N0}", objApontamento.Tempo_Producao, objApontamento.Tempo_Setup, objApontamento.Tempo_Nao_Produtivo, objApontamento.Tempo_Padrao));

			if (objApontamento.Trechos.Count > 0)
			{
				objTexto.AppendLine();
				objTexto.AppendLine("Trechos do coletor:");

				for (int i = 0; i < objApontamento.Trechos.Count; i++)
				{
					var objTrecho = objApontamento.Trechos[i];
					// Shows the collector's raw end, not the drawn one, so a capped or open
					// segment can be compared with its bar.
					string sFim = objTrecho.Fim.HasValue ? objTrecho.Fim.Value.ToString("dd/MM/yyyy HH:mm") : "sem fim";

					objTexto.AppendLine(string.Format("  {0}. {1:dd/MM/yyyy HH:mm} a {2} ({3} min){4}", i + 1, objTrecho.Inicio, sFim, objTrecho.Minutos, objTrecho.Setup ? ", setup" : string.Empty));

					// Gaps are listed between consecutive sorted segments: the reason comes from
					// the earlier segment and the end of the gap is the next segment's start.
					if (i < (objApontamento.Trechos.Count - 1))
					{
						var objTrecho_Seguinte = objApontamento.Trechos[i + 1];
						string sMotivo = string.IsNullOrWhiteSpace(objTrecho.Interrupcao) ? "sem motivo apontado" : objTrecho.Interrupcao;

						objTexto.AppendLine(string.Format("     parada até {0:dd/MM/yyyy HH:mm}: {1}", objTrecho_Seguinte.Inicio, sMotivo));
					}
				}
			}

			if (objApontamento.Problemas.Count > 0)
			{
				objTexto.AppendLine();
				objTexto.AppendLine("Problemas no coletor:");

				foreach (string sProblema in objApontamento.Problemas)
				{
					objTexto.AppendLine("  " + sProblema);
				}
			}

			return objTexto.ToString();
		}

		private void Exibir_Avisos()
		{
			// Sorted by drawn start, so the list follows the chart from left to right.
			var objComProblema = myApontamentos.Where(x => x.Problemas.Count > 0).OrderBy(x => x.Inicio).ToList();

			if (objComProblema.Count == 0)
			{
				return;
			}

			var objTexto = new StringBuilder();

			objTexto.AppendLine(string.Format("{0} apontamento(s) com problema no registro do coletor. Eles aparecem destacados na linha do tempo, e o duplo clique sobre cada um mostra os detalhes.", objComProblema.Count));
			objTexto.AppendLine("Trecho sem fim é desenhado até a data do apontamento. Trecho de mais de 24 horas, quase sempre um coletor que ficou aberto, é desenhado com 24 horas. Os tempos apontados não mudam: a correção é só no desenho.");
			objTexto.AppendLine();

			// At most 30 records are listed so the message stays readable; with 42 records, 30 are
			// shown and a line reports 12 more.
			foreach (var objApontamento in objComProblema.Take(30))
			{
				objTexto.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm} | Oper {1} - {2} | {3}", objApontamento.Inicio, objApontamento.Oper, objApontamento.Atividade, objApontamento.Operador));

				foreach (string sProblema in objApontamento.Problemas)
				{
					objTexto.AppendLine("  " + sProblema);
				}
			}

			if (objComProblema.Count > 30)
			{
				objTexto.AppendLine(string.Format("... e mais {0} apontamento(s).", objComProblema.Count - 30));
			}

			Util.Mensagem.Exibir_Informacao(objTexto.ToString());
		}
	}
}
