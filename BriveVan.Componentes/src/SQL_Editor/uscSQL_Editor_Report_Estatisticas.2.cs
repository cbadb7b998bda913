/*
 * Lists the database's statistics in a DevExpress grid and runs UPDATE STATISTICS on the marked
 * ones in a BackgroundWorker. Both the grid load and the worker build their connection from
 * String_Conexao, with "#DB" replaced by Banco_Dados. Updating starts from the selected rows, or
 * from the rows whose suggestion is "Atualizar". Those rows are copied into a Parametros_Execucao,
 * confirmed with the user, and handed to the worker, which runs one statement at a time. Each line
 * of output goes through ReportProgress to the memo. When the worker completes, the ribbon is
 * unlocked and the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Global.GlobalUtil;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.SQL_Editor
{
	/// <summary>
	/// Aba Estatísticas.
	///
	/// Lista as estatísticas dos objetos da base e atualiza em lote as que estão velhas.
	/// Abaixo de 1.000.000 de linhas a atualização é feita com leitura completa
	/// (WITH FULLSCAN); a partir disso, com a amostra padrão do SQL Server.
	///
	/// Execução em uma thread própria, uma estatística por vez: atualizar estatística não
	/// bloqueia a tabela, mas lê a tabela inteira e causa um pico de IO.
	/// O checkbox "Leitura Completa" ligado usa WITH FULLSCAN em todas.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public partial class uscSQL_Editor_Report_Estatisticas : UserControl
	{
		// Linhas até onde vale a leitura completa. Acima disso usa-se a amostra padrão do SQL Server
		const long cntLinhas_Fullscan = 1000000;

		/// <summary>
		/// Backing field for Banco_Dados, whose setter also shows the database name on the ribbon.
		/// </summary>
		private string myBanco_Dados = string.Empty;

		/// <summary>
		/// Template connection string; the "#DB" marker is replaced by Banco_Dados each time a
		/// connection is opened.
		/// </summary>
		public string String_Conexao { get; set; } = string.Empty;

		public string Banco_Dados
		{
			get => myBanco_Dados;
			set
			{
				myBanco_Dados = value;
				barStaticItem_DB.Caption = myBanco_Dados;
			}
		}

		/// <summary>
		/// True from RunWorkerAsync until RunWorkerCompleted has run.
		/// </summary>
		public bool CALTARIX_IsBusy
		{
			get
			{
				return myWorker.IsBusy;
			}
		}

		/// <summary>
		/// WorkerReportsProgress must stay true, because DoWork calls ReportProgress, which throws
		/// InvalidOperationException otherwise.
		/// </summary>
		private BackgroundWorker myWorker = new BackgroundWorker { WorkerReportsProgress = true };
		/// <summary>
		/// Volatile because the Cancelar button writes it on the UI thread while DoWork reads it on
		/// the worker thread.
		/// </summary>
		private volatile bool myCancelar = false;
		/// <summary>
		/// Makes the first Load the only one that fills the grid.
		/// </summary>
		private bool myCarregado = false;

		public uscSQL_Editor_Report_Estatisticas()
		{
			InitializeComponent();

			Extensoes.ExtGridView.GridView_Atributos aAtributos = new Extensoes.ExtGridView.GridView_Atributos();
			aAtributos.Editavel = DefaultBoolean.False;
			aAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
			aAtributos.Quebrar_Linha_Row = false;
			aAtributos.Exibir_Auto_Filtro = DefaultBoolean.True;
			aAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
			aAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
			aAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
			aAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
			aAtributos.Exibir_Rodape = DefaultBoolean.False;
			aAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
			aAtributos.Exibir_Checkbox_Selecao = true;
			aAtributos.Exibir_Foco_Na_Selecao = true;
			aAtributos.Exibir_Painel_Busca = true;

			Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Estatisticas, aAtributos);

			// Bloquear_Tela(true) enables this button only while a run is in progress.
			barButtonItem_Cancelar.Enabled = false;

			// Carrega a lista quando a aba abre pela primeira vez
			this.Load += delegate
			{
				if (myCarregado) return;
				myCarregado = true;
				// Posts the load to the message loop, so the query runs after the Load event
				// returns, not inside it.
				this.BeginInvoke((Action)Atualizar_Grid);
			};

			barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar_Grid();
			barButtonItem_Atualizar_Estatisticas.ItemClick += delegate
			{
				Atualizar_Estatisticas();
			};
			barButtonItem_Recomendacao.ItemClick += delegate
			{
				Seguir_Recomendacao();
			};

			barButtonItem_Cancelar.ItemClick += delegate
			{
				// Only raises the flag; the UPDATE STATISTICS already running is not interrupted,
				// and the loop stops at its next check.
				myCancelar = true;
				barButtonItem_Cancelar.Enabled = false;
				memoEdit_Result.AppendLine($"{DateTime.Now}: Cancelamento pedido. A estatística em andamento termina antes de parar.");
			};

			myWorker.DoWork += MyWorker_DoWork;

			// This event is raised on the thread that started the worker, so the memo is written
			// here rather than in DoWork; only UserState is used.
			myWorker.ProgressChanged += (s, e) =>
			{
				memoEdit_Result.AppendLine(e.UserState.ToString());
			};

			// e.Error only holds exceptions that escape DoWork, such as a failed connection;
			// errors on a single statistic are caught in the loop and logged as lines.
			myWorker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
			{
				if (e.Error != null)
				{
					memoEdit_Result.AppendLine($"{DateTime.Now}: ERRO!");
					memoEdit_Result.AppendLine(e.Error.ToString());
				}

				memoEdit_Result.AppendLine($"{DateTime.Now}: Fim.");

				Bloquear_Tela(false);
				// Reloads the list so the last-update columns show the new values.
				Atualizar_Grid();
			};
		}

		/// <summary>
		/// Runs synchronously on the UI thread; any exception goes to Erros.Processar_Erro, and the
		/// connection is closed only when it is still open.
		/// </summary>
		private void Atualizar_Grid()
		{
			Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

			ConexaoSqlClient conexao = null;

			try
			{
				conexao = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
				gridControl_Estatisticas.DataSource = SQLDiagnostico.Pegar_Estatisticas(conexao);
				gridControl_Estatisticas.RefreshDataSource();
			}
			catch (Exception ex)
			{
				Global.GlobalUtil.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
					conexao.Fechar();

				Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
			}
		}

		// Marca só as estatísticas com sugestão "Atualizar" e atualiza, com a mesma confirmação
		private void Seguir_Recomendacao()
		{
			// Ignored while a run is in progress, so the current selection is not replaced
			// mid-run.
			if (myWorker.IsBusy) return;

			gridView_Estatisticas.ClearSelection();
			for (int nLinha = 0; nLinha < gridView_Estatisticas.RowCount; nLinha++)
			{
				// Only an exact, case-sensitive "Atualizar" selects the row; a null cell converts
				// to an empty string and is skipped.
				if (Convert.ToString(gridView_Estatisticas.GetRowCellValue(nLinha, "Sugestao")) == "Atualizar")
					gridView_Estatisticas.SelectRow(nLinha);
			}

			// When no row matches, an information message is shown instead of the confirmation.
			if (gridView_Estatisticas.GetSelectedRows().Length == 0)
			{
				Mensagem.Exibir_Informacao("Nenhuma estatística precisa de atualização nesta base.", this);
				return;
			}

			Atualizar_Estatisticas();
		}

		private void Atualizar_Estatisticas()
		{
			if (myWorker.IsBusy) return;

			List<int> lstRowHandles = Extensoes.ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Estatisticas, false);

			if (lstRowHandles.Count == 0)
			{
				Mensagem.Exibir_Aviso("Marque as estatísticas a atualizar. As sugeridas aparecem primeiro, com a sugestão \"Atualizar\".", this);
				return;
			}

			Parametros_Execucao aParam = new Parametros_Execucao();
			aParam.Fullscan = barCheckItem_Fullscan.Checked;

			foreach (int nRow in lstRowHandles)
			{
				// A null or DBNull row count becomes 0, which falls under the full-scan limit.
				object value = gridView_Estatisticas.GetRowCellValue(nRow, "Linhas");

				aParam.Estatisticas.Add(new Estatistica_Acao
				{
					Schema = Convert.ToString(gridView_Estatisticas.GetRowCellValue(nRow, "SchemaName")),
					Tabela = Convert.ToString(gridView_Estatisticas.GetRowCellValue(nRow, "TableName")),
					Estatistica = Convert.ToString(gridView_Estatisticas.GetRowCellValue(nRow, "Estatistica")),
					Linhas = value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value)
				});
			}

			// A strict ">" so it matches DoWork's "<=" rule: a statistic with exactly 1,000,000
			// rows still gets FULLSCAN and is not counted here.
			int nAcimaLimite = aParam.Estatisticas.Count(x => x.Linhas > cntLinhas_Fullscan);

			StringBuilder sMensagem = new StringBuilder();
			// Tables are counted as distinct "Schema.Tabela" pairs, so several statistics on one
			// table count once.
			sMensagem.AppendLine($"Atualizar {aParam.Estatisticas.Count} estatística(s) da base {Banco_Dados}, em {aParam.Estatisticas.Select(x => x.Schema + "." + x.Tabela).Distinct().Count()} tabela(s).");
			sMensagem.AppendLine();

			if (aParam.Fullscan)
				sMensagem.AppendLine("Leitura completa (FULLSCAN) em todas: lê a tabela inteira, e em tabela grande demora.");
			else if (nAcimaLimite > 0)
				sMensagem.AppendLine($"Leitura completa até {cntLinhas_Fullscan:N0} linhas. {nAcimaLimite} acima disso usam a amostra padrão do SQL Server.");
			else
				sMensagem.AppendLine("Leitura completa (FULLSCAN) em todas, porque nenhuma passa de 1 milhão de linhas.");

			sMensagem.AppendLine("Atualizar estatística não bloqueia a tabela, mas lê os dados dela e pesa no disco enquanto roda.");
			sMensagem.AppendLine();
			sMensagem.Append("Continuar?");

			// Any answer other than No continues.
			if (Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem.ToString(), this) == Mensagem.WindowsDialogResult.No)
				return;

			memoEdit_Result.Clear();
			memoEdit_Result.AppendLine($"{DateTime.Now}: Inicializando...");

			// Reset before each run; otherwise a cancel left over from the previous run would stop
			// the new one at its first statistic.
			myCancelar = false;
			Bloquear_Tela(true);

			// The rows are passed as a snapshot, so the worker never reads the grid from its own
			// thread.
			myWorker.RunWorkerAsync(aParam);
		}

		private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Parametros_Execucao aParam = (Parametros_Execucao)e.Argument;
			Stopwatch aWatch = Stopwatch.StartNew();

			ConexaoSqlClient conexao = null;

			try
			{
				// One connection serves every statement in the batch.
				conexao = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));

				for (int nI = 0; nI < aParam.Estatisticas.Count; nI++)
				{
					Estatistica_Acao aEstatistica = aParam.Estatisticas[nI];

					// Checked before each statistic. Example: with 10 marked and a cancel during
					// the 4th (nI = 3), the next check at nI = 4 reports 6 not updated.
					if (myCancelar)
					{
						myWorker.ReportProgress(nI, $"{DateTime.Now}: Cancelado. {aParam.Estatisticas.Count - nI} estatística(s) não foram atualizadas.");
						break;
					}

					// With the checkbox off, 1,000,000 rows gets WITH FULLSCAN and 1,000,001 rows
					// uses the server's default sampling.
					bool bFullscan = aParam.Fullscan || aEstatistica.Linhas <= cntLinhas_Fullscan;

					// Identifiers can't be passed as parameters, so each part is bracketed by
					// Escapar_Nome.
					string sSQL = "UPDATE STATISTICS " + Escapar_Nome(aEstatistica.Schema) + "." + Escapar_Nome(aEstatistica.Tabela) +
								  " (" + Escapar_Nome(aEstatistica.Estatistica) + ")" + (bFullscan ? " WITH FULLSCAN" : string.Empty);

					myWorker.ReportProgress(nI, $"{DateTime.Now}: {aEstatistica.Schema}.{aEstatistica.Tabela}.{aEstatistica.Estatistica} ({aEstatistica.Linhas:N0} linhas, {(bFullscan ? "leitura completa" : "amostra")})");

					Stopwatch aWatchStat = Stopwatch.StartNew();

					try
					{
						conexao.Executar_Sql(sSQL);
						myWorker.ReportProgress(nI + 1, $"{DateTime.Now}: Ok! ({Formatar_Tempo(aWatchStat.Elapsed)})");
					}
					catch (Exception ex)
					{
						// Catching per statistic keeps one failure from stopping the rest of the
						// batch.
						myWorker.ReportProgress(nI + 1, $"{DateTime.Now}: ERRO! {ex.Message} ({Formatar_Tempo(aWatchStat.Elapsed)})");
					}
				}

				// Also reached after a cancel, because break only leaves the loop.
				myWorker.ReportProgress(aParam.Estatisticas.Count, $"{DateTime.Now}: Tempo total {Formatar_Tempo(aWatch.Elapsed)}.");
			}
			finally
			{
				if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
					conexao.Fechar();
			}
		}

		/// <summary>
		/// Example: 75 seconds gives "01:15" and 3725 seconds gives "1:02:05".
		/// </summary>
		private static string Formatar_Tempo(TimeSpan objTempo)
		{
			if (objTempo.TotalHours >= 1)
				return objTempo.ToString(@"h\:mm\:ss");

			return objTempo.ToString(@"mm\:ss");
		}

		/// <summary>
		/// Doubles each closing bracket, so the name a]b becomes [a]]b].
		/// </summary>
		private static string Escapar_Nome(string sNome)
		{
			return "[" + sNome.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Cancel is enabled only while a run is in progress, and every other control only while
		/// none is.
		/// </summary>
		private void Bloquear_Tela(bool bExecutando)
		{
			barButtonItem_Atualizar.Enabled = !bExecutando;
			barButtonItem_Atualizar_Estatisticas.Enabled = !bExecutando;
			barButtonItem_Recomendacao.Enabled = !bExecutando;
			barButtonItem_Cancelar.Enabled = bExecutando;
			barCheckItem_Fullscan.Enabled = !bExecutando;

			if (bExecutando)
				Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Estatisticas);
			else
				Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Estatisticas);
		}

		/// <summary>
		/// Snapshot of the run built on the UI thread; after RunWorkerAsync only the worker reads
		/// it.
		/// </summary>
		private class Parametros_Execucao
		{
			public List<Estatistica_Acao> Estatisticas { get; set; } = new List<Estatistica_Acao>();
			public bool Fullscan { get; set; } = false;
		}

		/// <summary>
		/// One selected grid row; Linhas decides between FULLSCAN and sampling.
		/// </summary>
		private class Estatistica_Acao
		{
			public string Schema { get; set; } = string.Empty;
			public string Tabela { get; set; } = string.Empty;
			public string Estatistica { get; set; } = string.Empty;
			public long Linhas { get; set; } = 0;
		}
	}
}
