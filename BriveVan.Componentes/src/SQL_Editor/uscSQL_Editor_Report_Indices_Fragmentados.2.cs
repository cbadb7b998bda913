/*
 * Loads index fragmentation rows into a grid and defragments the chosen ones on SQL Server. Rows
 * reach Desfragmentar either marked by hand or picked by Seguir_Recomendacao. Desfragmentar keeps
 * only REBUILD and REORGANIZE suggestions, checks the server for online rebuild and log state,
 * asks for confirmation, then copies everything the run needs into Parametros_Execucao.
 * MyWorker_DoWork runs the ALTER INDEX statements in order on the worker thread and reports each
 * step as text, which ProgressChanged appends to the memo. The only state shared across threads
 * during a run is myCancelar. RunWorkerCompleted unlocks the ribbon and reloads the grid.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

// Desfragmentação dos índices do Diagnóstico SQL.
//
// O REBUILD só é pedido com ONLINE = ON quando a edição do SQL Server suporta. Antes de rodar, a confirmação
// avisa quanto o log deve crescer, conforme o modelo de recuperação da base.
namespace BriveVan.Componentes.SQL_Editor;

/// <summary>
/// Lists the fragmented indices and runs the chosen ALTER INDEX statements one at a time on a
/// BackgroundWorker, over a single connection.
/// </summary>
[ToolboxItem(false)]
public class uscSQL_Editor_Report_Indices_Fragmentados : UserControl
{
    private RibbonControl ribbonControl;
    private BarEditItem barEditItem_Conexao;
    private BarButtonItem barButtonItem_Atualizar;
    private BarButtonItem barButtonItem_Recomendacao;
    private BarButtonItem barButtonItem_Rebuild;
    private BarButtonItem barButtonItem_Cancelar;
    private BarCheckItem barCheckItem_Tempdb;
    private GridColumn gridColumn_Schema;
    private GridColumn gridColumn_Tamanho;
    private GridColumn gridColumn_Sugestao;
    private GridColumn gridColumn_Tipo;
    private GridColumn gridColumn_Fill_Factor;
    private GridColumn gridColumn_Ultima_Estatistica;
    private RibbonPage ribbonPage_Principal;
    private RibbonPageGroup ribbonPageGroup1;
    private RibbonPageGroup ribbonPageGroup2;
    /// <summary>
    /// Bound to whatever SQLDiagnostico.Pegar_Indices returns. Rows are read by the field names
    /// SchemaName, TableName, IndexName, Sugestao and Tamanho_MB, so the source must have those
    /// columns.
    /// </summary>
    private GridControl gridControl_Indices;
    private GridView gridView_Indices;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    /// <summary>
    /// Written only on the UI thread: by the Cancelar click, ProgressChanged and
    /// RunWorkerCompleted.
    /// </summary>
    private MemoEdit memoEdit_Result;
    private LayoutControl layoutControl_Principal;
    private LayoutControlGroup Root;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem_Result;
    private SplitterItem splitterItem;
    private RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private ProgressBarControl progressBarControl;
    private LayoutControlItem layoutControlItem_Progress;
    /// <summary>
    /// Shows Banco_Dados and is set only by that property's setter.
    /// </summary>
    private BarStaticItem barStaticItem_DB;

    /// <summary>
    /// The setter also shows the name in the ribbon. This value replaces "#DB" in String_Conexao.
    /// </summary>
    public string Banco_Dados
    {
        get
        {
            return myBanco_Dados;
        }
        set
        {
            myBanco_Dados = value;
            // Until this setter first runs, the ribbon shows the designer caption, because the
            // field starts empty without touching the item.
            barStaticItem_DB.Caption = myBanco_Dados;
        }
    }

    /// <summary>
    /// Read afresh by every method that connects, so a change applies to the next command. The
    /// worker also reads it from its own thread.
    /// </summary>
    public string String_Conexao { get; set; } = string.Empty;

    private string myBanco_Dados = string.Empty;

    /// <summary>
    /// One worker serves the whole lifetime of the control. WorkerReportsProgress must stay true,
    /// because every step of the run reaches the screen through ReportProgress. Stopping early goes
    /// through myCancelar, not through the worker's own cancellation.
    /// </summary>
    private BackgroundWorker myWorker = new BackgroundWorker { WorkerReportsProgress = true };

    /// <summary>
    /// Set on the UI thread and read by the worker thread. The worker checks it only between
    /// statements, so the ALTER INDEX already running always finishes before the loop stops.
    /// </summary>
    private volatile bool myCancelar = false;

    private IContainer components = null;

    // REBUILD abaixo de 8 MB (1000 páginas de 8 KB) não muda o desempenho.
    private const int mLimite_Paginas_Efetivo = 1000;

    /// <summary>
    /// True while the worker runs. Seguir_Recomendacao and Desfragmentar return at once when it is
    /// true.
    /// </summary>
    public bool CALTARIX_IsBusy
    {
        get { return myWorker.IsBusy; }
    }

    public uscSQL_Editor_Report_Indices_Fragmentados()
    {
        // InitializeComponent must come first, because Inicializar_Componentes hides layout items
        // that it creates.
        InitializeComponent();
        Inicializar_Componentes();

        barButtonItem_Atualizar.ItemClick += delegate (object sender, ItemClickEventArgs e)
        {
            Atualizar_Grid();
        };

        barButtonItem_Rebuild.ItemClick += delegate (object sender, ItemClickEventArgs e)
        {
            Desfragmentar();
        };

        barButtonItem_Recomendacao.ItemClick += delegate (object sender, ItemClickEventArgs e)
        {
            Seguir_Recomendacao();
        };

        barButtonItem_Cancelar.ItemClick += delegate (object sender, ItemClickEventArgs e)
        {
            // Only the flag is set here; the worker sees it at its next check. The button stays
            // disabled until Bloquear_Tela(true) at the start of the next run.
            myCancelar = true;
            barButtonItem_Cancelar.Enabled = false;
            memoEdit_Result.AppendLine($"{DateTime.Now}: Cancelamento pedido. O índice em andamento termina antes de parar.");
        };

        // DoWork runs off the UI thread, which is why it receives the Parametros_Execucao snapshot
        // instead of reading the grid.
        myWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);

        myWorker.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
        {
            // Every ReportProgress call passes a string, so UserState is never null here.
            memoEdit_Result.AppendLine(e.UserState.ToString());
            // ProgressPercentage carries a count of finished indices, not a percentage, matching
            // the bar's Maximum set in Desfragmentar.
            progressBarControl.EditValue = e.ProgressPercentage;
        };

        // Errors from DoWork outside the per-index try, such as a failed connection, arrive here
        // in e.Error. The grid is reloaded afterwards to show the new fragmentation.
        myWorker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                memoEdit_Result.AppendLine($"{DateTime.Now}: ERRO!");
                memoEdit_Result.AppendLine(e.Error.ToString());
            }

            memoEdit_Result.AppendLine($"{DateTime.Now}: Fim.");

            // The screen is unlocked on every outcome: success, cancel or error.
            Bloquear_Tela(false);
            progressBarControl.EditValue = 0;

            // The reload also runs after a cancel or an error, so the grid reflects whatever
            // finished.
            Atualizar_Grid();
        };
    }

    /// <summary>
    /// Marks the rows whose Sugestao is exactly REBUILD or REORGANIZE, with a case-sensitive match,
    /// and hands the selection to Desfragmentar. Desfragmentar applies the same filter and shows
    /// the same confirmation.
    /// </summary>
    private void Seguir_Recomendacao()
    {
        // Ignored while a run is in progress.
        if (myWorker.IsBusy)
        {
            return;
        }

        // Clears any earlier manual selection so only recommended rows go on to Desfragmentar.
        gridView_Indices.ClearSelection();

        for (int i = 0; i < gridView_Indices.RowCount; i++)
        {
            // Convert.ToString turns a missing value into an empty string, which matches neither
            // action, so that row stays unselected.
            string sugestao = Convert.ToString(gridView_Indices.GetRowCellValue(i, "Sugestao"));

            if (sugestao == "REBUILD" || sugestao == "REORGANIZE") gridView_Indices.SelectRow(i);
        }

        if (gridView_Indices.GetSelectedRows().Length == 0)
        {
            // An empty grid and a grid with nothing to fix get different messages.
            Mensagem.Exibir_Informacao(
                gridView_Indices.RowCount == 0
                    ? "Clique em Atualizar para ler os índices da base."
                    : "Nenhum índice precisa de desfragmentação nesta base.",
                this);

            return;
        }

        Desfragmentar();
    }

    /// <summary>
    /// The order is fixed: gather rows, check the server, confirm, then lock the screen and start
    /// the worker. Every early return leaves the screen and the worker untouched.
    /// </summary>
    private void Desfragmentar()
    {
        if (myWorker.IsBusy)
        {
            return;
        }

        // An empty list means nothing is marked, and the method returns without a message.
        List<int> listRowHandle = gridView_Indices.CALTARIX_Pegar_RowHandles(false);

        if (listRowHandle.Count == 0)
        {
            return;
        }

        Parametros_Execucao parametros = new Parametros_Execucao();
        int ignorados = 0;

        foreach (int rowHandle in listRowHandle)
        {
            // Only the Sugestao text decides here; the thresholds named in the warning below are
            // not tested in this method.
            string sugestao = Convert.ToString(gridView_Indices.GetRowCellValue(rowHandle, "Sugestao"));

            // Any other suggestion is counted as ignored and reported in the confirmation. It is
            // never run.
            if (sugestao != "REBUILD" && sugestao != "REORGANIZE")
            {
                ignorados++;
                continue;
            }

            // Rows keep their grid order, which is the order the worker runs them in.
            parametros.Indices.Add(new Indice_Acao
            {
                Schema = Convert.ToString(gridView_Indices.GetRowCellValue(rowHandle, "SchemaName")),
                Tabela = Convert.ToString(gridView_Indices.GetRowCellValue(rowHandle, "TableName")),
                Indice = Convert.ToString(gridView_Indices.GetRowCellValue(rowHandle, "IndexName")),
                Acao = sugestao,
                Tamanho_MB = Convert.ToDecimal(gridView_Indices.GetRowCellValue(rowHandle, "Tamanho_MB"))
            });
        }

        // When no marked index qualifies, the method returns before any connection is opened.
        if (parametros.Indices.Count == 0)
        {
            Mensagem.Exibir_Aviso(
                $"Nenhum dos {listRowHandle.Count} índices marcados precisa de desfragmentação. Abaixo de 5% de fragmentação não há o que fazer, índice pequeno (menos de {mLimite_Paginas_Efetivo:N0} páginas, 8 MB) não muda o desempenho, e heap e columnstore ficam fora desta regra.",
                this);

            return;
        }

        ConexaoSqlClient objConn = null;
        // Assigned only inside the try. The catch returns, so rowLog always holds a row after the
        // block.
        DataRow rowLog;

        try
        {
            // "#DB" in the connection string is replaced with the chosen database name. The same
            // rule holds in every method that connects.
            objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));

            // Checked once before the run and applied to every REBUILD in the batch.
            parametros.Online = SQLDiagnostico.Suporta_Rebuild_Online(objConn);
            // Read before the confirmation so the log warning uses the current free space.
            rowLog = SQLDiagnostico.Pegar_Log(objConn);
        }
        catch (Exception ex)
        {
            Erros.Processar_Erro(ex);

            return;
        }
        finally
        {
            // Closed on success too, before the confirmation dialog waits on the user.
            if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();
        }

        int totalRebuild = parametros.Indices.Count(i => i.Acao == "REBUILD");
        int totalReorganize = parametros.Indices.Count(i => i.Acao == "REORGANIZE");
        // Example: REBUILDs of 100 and 300 MB plus one REORGANIZE of 50 MB give totals of 2, 1 and
        // 450.00 MB.
        decimal totalTamanho = parametros.Indices.Sum(i => i.Tamanho_MB);

        StringBuilder mensagem = new StringBuilder();

        mensagem.AppendLine($"Desfragmentar {parametros.Indices.Count} índices da base {Banco_Dados}, {totalTamanho:N2} MB no total.");
        mensagem.AppendLine();

        if (totalRebuild > 0)
        {
            if (parametros.Online)
            {
                mensagem.AppendLine($"{totalRebuild} com REBUILD online (ONLINE = ON). A tabela continua disponível durante a operação.");
            }
            else
            {
                // Online comes from the server check above, not from a user choice, so this text
                // depends only on the edition result.
                mensagem.AppendLine($"{totalRebuild} com REBUILD. Esta edição do SQL Server não faz REBUILD online, então cada tabela fica bloqueada enquanto o índice dela é refeito. Rode fora do horário de uso.");
            }
        }

        if (totalReorganize > 0)
        {
            mensagem.AppendLine($"{totalReorganize} com REORGANIZE, que não bloqueia a tabela.");
        }

        if (ignorados > 0)
        {
            // Shown only when at least one marked row was dropped by the Sugestao filter.
            mensagem.AppendLine($"{ignorados} marcados ficam de fora (pequeno, heap, columnstore ou fragmentação abaixo de 5%).");
        }

        // Read here, before Bloquear_Tela disables the check item. Changing it later has no effect
        // on the batch already started.
        parametros.Tempdb = barCheckItem_Tempdb.Checked;

        if (totalRebuild > 0 && parametros.Tempdb)
        {
            mensagem.AppendLine("REBUILD com a ordenação no tempdb (SORT_IN_TEMPDB).");
        }

        mensagem.AppendLine();
        // Avisar_Log reads the row fetched before the dialog and the list of indices that will
        // run.
        mensagem.AppendLine(Avisar_Log(rowLog, parametros.Indices));
        mensagem.AppendLine();
        mensagem.Append("Continuar?");

        // Answering No returns before anything is executed or changed on screen.
        if (Mensagem.Exibir_Pergunta_Sim_Nao(mensagem.ToString(), this) == Mensagem.WindowsDialogResult.No) return;

        // Only asked when there is a REORGANIZE. The question text states that REORGANIZE does not
        // update statistics.
        if (totalReorganize > 0)
        {
            // Counts distinct schema.table pairs. Three indices over two tables give 2.
            int totalTabelas = parametros.Indices
                .Where(i => i.Acao == "REORGANIZE")
                .Select(i => i.Schema + "." + i.Tabela)
                .Distinct()
                .Count();

            // Left false when there is no REORGANIZE, so the worker skips the statistics phase.
            parametros.Estatisticas = Mensagem.Exibir_Pergunta_Sim_Nao(
                $"O REORGANIZE não atualiza as estatísticas. No fim, atualizar as estatísticas das {totalTabelas} tabela(s) reorganizada(s)? Recomendado: estatística desatualizada costuma pesar mais que a fragmentação.",
                this) == Mensagem.WindowsDialogResult.Yes;
        }

        progressBarControl.Properties.Minimum = 0;
        // The bar counts finished indices: each one reports i + 1 when done. With 4 indices the
        // value runs from 0 to 4.
        progressBarControl.Properties.Maximum = parametros.Indices.Count;
        // Starts at zero here, and RunWorkerCompleted sets it back to zero at the end.
        progressBarControl.EditValue = 0;

        splitterItem.Visibility = LayoutVisibility.Always;
        layoutControlItem_Result.Visibility = LayoutVisibility.Always;
        layoutControlItem_Progress.Visibility = LayoutVisibility.Always;

        // Cleared so the memo holds only this run's log.
        memoEdit_Result.Clear();
        memoEdit_Result.AppendLine($"{DateTime.Now}: Inicializando...");

        // Reset before each run. Otherwise a cancel from the previous run would stop the new one
        // at its first index.
        myCancelar = false;

        // Locking before RunWorkerAsync disables the ribbon commands, so no second start is
        // attempted while the worker starts up. The IsBusy checks back this up.
        Bloquear_Tela(true);
        myWorker.RunWorkerAsync(parametros);
    }

    /// <summary>
    /// Runs on the worker thread. It reads the parametros snapshot, String_Conexao, Banco_Dados and
    /// myCancelar, and reaches the screen only through ReportProgress.
    /// </summary>
    private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        Parametros_Execucao parametros = (Parametros_Execucao)e.Argument;

        // Tabelas reorganizadas, para o UPDATE STATISTICS do fim.
        List<string> listReorganize = new List<string>();

        // Measures the whole run, statistics included, for the final "Tempo total" line.
        Stopwatch objStopWatch = Stopwatch.StartNew();

        ConexaoSqlClient objConn = null;

        try
        {
            // The worker opens its own connection. The one used for the checks in Desfragmentar is
            // already closed.
            objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));

            // Indices run strictly in list order. A failing statement is logged and the loop moves
            // on to the next one.
            for (int i = 0; i < parametros.Indices.Count; i++)
            {
                Indice_Acao indice = parametros.Indices[i];

                // Example: with 10 indices and a cancel during the third (i = 2), the check at i =
                // 3 reports 7 not processed, counting the one that just finished.
                if (myCancelar)
                {
                    myWorker.ReportProgress(i, $"{DateTime.Now}: Cancelado. {parametros.Indices.Count - i} índices não foram processados.");
                    break;
                }

                // Every name is bracketed by Escapar_Nome, so spaces or "]" in schema, table or
                // index names do not break the statement.
                string acao = $"ALTER INDEX {Escapar_Nome(indice.Indice)} ON {Escapar_Nome(indice.Schema)}.{Escapar_Nome(indice.Tabela)} ";

                // Example without options: ALTER INDEX [IX_A] ON [dbo].[T] REBUILD. Tempdb applies
                // to every REBUILD and never to REORGANIZE.
                if (indice.Acao == "REBUILD")
                {
                    List<string> listOperacao = new List<string>();

                    if (parametros.Online)
                    {
                        listOperacao.Add("ONLINE = ON");
                    }

                    if (parametros.Tempdb)
                    {
                        listOperacao.Add("SORT_IN_TEMPDB = ON");
                    }

                    // WITH is added only when there is at least one option. With both options the
                    // text is "REBUILD WITH (ONLINE = ON, SORT_IN_TEMPDB = ON)".
                    acao += listOperacao.Count > 0 ? $"REBUILD WITH ({string.Join(", ", listOperacao)})" : "REBUILD";
                }
                else
                {
                    acao += "REORGANIZE";
                }

                // Reports i, the count finished before this index, so the bar moves only when a
                // statement ends.
                myWorker.ReportProgress(i, $"{DateTime.Now}: {indice.Acao} {indice.Schema}.{indice.Tabela}.{indice.Indice} ({indice.Tamanho_MB:N2} MB)");

                Stopwatch objStopWatch_Item = Stopwatch.StartNew();

                try
                {
                    // The cast only selects the overload that takes a SqlTransaction; no
                    // transaction is passed.
                    objConn.Executar_Sql(acao, (SqlTransaction)null, 0);

                    myWorker.ReportProgress(i + 1, $"{DateTime.Now}: Ok! ({Formatar_Tempo(objStopWatch_Item.Elapsed)})");

                    if (indice.Acao == "REORGANIZE")
                    {
                        // Only a REORGANIZE that succeeded is queued for UPDATE STATISTICS. The
                        // name is stored already bracketed so it can go straight into the
                        // statement.
                        listReorganize.Add($"{Escapar_Nome(indice.Schema)}.{Escapar_Nome(indice.Tabela)}");
                    }
                }
                catch (Exception ex)
                {
                    // A failed index still advances the bar by one and is left out of the
                    // statistics list.
                    myWorker.ReportProgress(i + 1, $"{DateTime.Now}: ERRO! {ex.Message} ({Formatar_Tempo(objStopWatch_Item.Elapsed)})");
                }
            }

            // After a cancel the whole statistics phase is skipped, including tables already
            // reorganized.
            if (parametros.Estatisticas && !myCancelar)
            {
                // Distinct stops a table with several reorganized indices from getting the same
                // UPDATE STATISTICS more than once.
                foreach (string stat in listReorganize.Distinct())
                {
                    if (myCancelar)
                    {
                        break;
                    }

                    // Progress stays at Maximum during the statistics phase. It counts indices
                    // only.
                    myWorker.ReportProgress(parametros.Indices.Count, $"{DateTime.Now}: UPDATE STATISTICS {stat}");

                    Stopwatch objStopWatch_Stat = Stopwatch.StartNew();

                    try
                    {
                        // Failures are logged and the loop goes on to the next table.
                        objConn.Executar_Sql($"UPDATE STATISTICS {stat}", (SqlTransaction)null, 0);

                        myWorker.ReportProgress(parametros.Indices.Count, $"{DateTime.Now}: Ok! ({Formatar_Tempo(objStopWatch_Stat.Elapsed)})");
                    }
                    catch (Exception ex)
                    {
                        myWorker.ReportProgress(parametros.Indices.Count, $"{DateTime.Now}: ERRO! {ex.Message}");
                    }
                }
            }

            // Also written after a cancel, because the loop only breaks and does not leave the
            // method.
            myWorker.ReportProgress(parametros.Indices.Count, $"{DateTime.Now}: Tempo total {Formatar_Tempo(objStopWatch.Elapsed)}.");
        }
        finally
        {
            // The connection is closed on every exit, and an exception still goes on afterwards to
            // RunWorkerCompleted.
            if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();
        }
    }

    #region Ações

    /// <summary>
    /// Example: 75 minutes gives "1:15:00" and 42 seconds gives "00:42".
    /// </summary>
    private static string Formatar_Tempo(TimeSpan objTempo)
    {
        // At exactly 60 minutes TotalHours is 1, so the hour form "1:00:00" is used.
        return objTempo.TotalHours >= 1 ? objTempo.ToString(@"h\:mm\:ss") : objTempo.ToString(@"mm\:ss");
    }

    // No modelo SIMPLE o log libera entre um índice e outro; nos demais acumula a operação inteira até o próximo backup de log.
    private static string Avisar_Log(DataRow rowLog, List<Indice_Acao> listIndices)
    {
        // Expects the columns Modelo, Log_Livre_MB and Log_MB in the row from
        // SQLDiagnostico.Pegar_Log.
        string modelo = rowLog["Modelo"].ToString();
        decimal logLivre = Convert.ToDecimal(rowLog["Log_Livre_MB"]);
        decimal logTotal = Convert.ToDecimal(rowLog["Log_MB"]);
        // Every model other than SIMPLE, such as FULL or BULK_LOGGED, counts as accumulating.
        bool acumula = modelo != "SIMPLE";

        // Index size stands in for the log volume. Example with indices of 100, 300 and 50 MB and
        // 200 MB free: FULL needs 450 MB and warns of 250 MB growth; SIMPLE needs 300 MB and warns
        // of 100 MB. Max would throw on an empty list, but Desfragmentar returns early when no
        // index qualifies.
        decimal necessario = acumula ? listIndices.Sum(i => i.Tamanho_MB) : listIndices.Max(i => i.Tamanho_MB);

        // N0 rounds the MB figures for display only; the comparison below uses the exact values.
        string aviso = $"Log da base: modelo {modelo}, {logTotal:N0} MB, {logLivre:N0} MB livres. ";

        aviso += acumula
            ? $"No modelo {modelo} o log acumula a operação inteira até o próximo backup de log: cerca de {necessario:N0} MB."
            : $"No modelo SIMPLE o log libera entre um índice e outro: precisa caber o maior, cerca de {necessario:N0} MB.";

        // Equal values give no warning: growth is announced only when the need is strictly greater
        // than the free space.
        if (necessario > logLivre)
        {
            aviso += $"\nATENÇÃO: o log vai crescer cerca de {necessario - logLivre:N0} MB. Confira o espaço livre no disco do log antes de continuar.";
        }

        return aviso;
    }

    /// <summary>
    /// Callers pass names from Convert.ToString, which gives an empty string rather than null for a
    /// missing value.
    /// </summary>
    private static string Escapar_Nome(string sNome)
    {
        // A closing bracket is doubled inside the brackets. Example: a]b becomes [a]]b].
        return "[" + sNome.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Loads the grid on the UI thread, opening and closing its own connection each time. When
    /// loading fails, the error goes to Erros.Processar_Erro and the previous data source stays in
    /// place.
    /// </summary>
    private void Atualizar_Grid()
    {
        this.CALTARIX_Trabalho_Iniciar();

        ConexaoSqlClient objConn = null;

        try
        {
            objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));

            gridControl_Indices.DataSource = SQLDiagnostico.Pegar_Indices(objConn);
            gridControl_Indices.RefreshDataSource();
        }
        catch (Exception ex)
        {
            this.CALTARIX_Trabalho_Descansar();

            Erros.Processar_Erro(ex);
        }
        finally
        {
            if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();

            this.CALTARIX_Trabalho_Descansar();
        }
    }

    /// <summary>
    /// Called with true just before the worker starts and with false in RunWorkerCompleted, so the
    /// enabled states follow whether a run is active.
    /// </summary>
    private void Bloquear_Tela(bool bExecutando)
    {
        barButtonItem_Atualizar.Enabled = !bExecutando;
        barButtonItem_Rebuild.Enabled = !bExecutando;
        barButtonItem_Recomendacao.Enabled = !bExecutando;
        // Cancelar is the only command enabled while running. Its click handler disables it again
        // after one use.
        barButtonItem_Cancelar.Enabled = bExecutando;

        barCheckItem_Tempdb.Enabled = !bExecutando;

        // The grid is locked with the same extension pair that Atualizar_Grid uses on the whole
        // control.
        if (bExecutando) gridControl_Indices.CALTARIX_Trabalho_Iniciar();
        else gridControl_Indices.CALTARIX_Trabalho_Descansar();
    }

    #endregion

    #region Métodos: Inicializar

    private void Inicializar_Componentes()
    {
        // Read-only grid with selection check boxes. The selection is what Seguir_Recomendacao
        // sets before it calls Desfragmentar.
        ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos
        {
            Editavel = DefaultBoolean.False,
            Quebrar_Linha_Header = DefaultBoolean.True,
            Quebrar_Linha_Row = false,
            Exibir_Auto_Filtro = DefaultBoolean.False,
            Exibir_Indicador_Registro = DefaultBoolean.False,
            Exibir_Linhas_Horizontais = DefaultBoolean.True,
            Exibir_Linhas_Verticais = DefaultBoolean.False,
            Exibir_Linhas_Zebradas = DefaultBoolean.True,
            Exibir_Rodape = DefaultBoolean.False,
            Exibir_Painel_Agrupamento = DefaultBoolean.False,
            Exibir_Checkbox_Selecao = true,
            Exibir_Foco_Na_Selecao = true,
            Exibir_Painel_Busca = false
        };

        gridView_Indices.CALTARIX_Ajustar_UI(gridView_Atributos);

        // The progress bar, log memo and splitter stay hidden until the first run shows them.
        // After that they remain visible.
        splitterItem.Visibility = LayoutVisibility.Never;
        layoutControlItem_Result.Visibility = LayoutVisibility.Never;
        layoutControlItem_Progress.Visibility = LayoutVisibility.Never;
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The ribbon sits on top. Below it the layout control stacks the grid, splitter, progress bar
    /// and memo in that order, and Inicializar_Componentes hides the last three at start.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(uscSQL_Editor_Report_Indices_Fragmentados));
        ribbonControl = new RibbonControl();
        barEditItem_Conexao = new BarEditItem();
        barButtonItem_Atualizar = new BarButtonItem();
        barButtonItem_Recomendacao = new BarButtonItem();
        barButtonItem_Rebuild = new BarButtonItem();
        barButtonItem_Cancelar = new BarButtonItem();
        barCheckItem_Tempdb = new BarCheckItem();
        ribbonPage_Principal = new RibbonPage();
        ribbonPageGroup1 = new RibbonPageGroup();
        ribbonPageGroup2 = new RibbonPageGroup();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        repositoryItemToggleSwitch1 = new RepositoryItemToggleSwitch();
        gridControl_Indices = new GridControl();
        gridView_Indices = new GridView();
        gridColumn1 = new GridColumn();
        gridColumn2 = new GridColumn();
        gridColumn3 = new GridColumn();
        gridColumn4 = new GridColumn();
        gridColumn5 = new GridColumn();
        gridColumn_Schema = new GridColumn();
        gridColumn_Tamanho = new GridColumn();
        gridColumn_Sugestao = new GridColumn();
        gridColumn_Tipo = new GridColumn();
        gridColumn_Fill_Factor = new GridColumn();
        gridColumn_Ultima_Estatistica = new GridColumn();
        memoEdit_Result = new MemoEdit();
        layoutControl_Principal = new LayoutControl();
        Root = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem_Result = new LayoutControlItem();
        splitterItem = new SplitterItem();
        progressBarControl = new ProgressBarControl();
        layoutControlItem_Progress = new LayoutControlItem();
        barStaticItem_DB = new BarStaticItem();
        ((ISupportInitialize)ribbonControl).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemToggleSwitch1).BeginInit();
        ((ISupportInitialize)gridControl_Indices).BeginInit();
        ((ISupportInitialize)gridView_Indices).BeginInit();
        ((ISupportInitialize)memoEdit_Result.Properties).BeginInit();
        ((ISupportInitialize)layoutControl_Principal).BeginInit();
        layoutControl_Principal.SuspendLayout();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem_Result).BeginInit();
        ((ISupportInitialize)splitterItem).BeginInit();
        ((ISupportInitialize)progressBarControl.Properties).BeginInit();
        ((ISupportInitialize)layoutControlItem_Progress).BeginInit();
        SuspendLayout();
        //
        // ribbonControl
        //
        ribbonControl.AllowMinimizeRibbon = false;
        ribbonControl.DrawGroupCaptions = DefaultBoolean.False;
        ribbonControl.DrawGroupsBorderMode = DefaultBoolean.True;
        ribbonControl.ExpandCollapseItem.Id = 0;
        ribbonControl.Items.AddRange(new BarItem[]
        {
            ribbonControl.ExpandCollapseItem,
            barEditItem_Conexao,
            barButtonItem_Atualizar,
            barButtonItem_Rebuild,
            barButtonItem_Cancelar,
            ribbonControl.SearchEditItem,
            barStaticItem_DB,
            barCheckItem_Tempdb,
            barButtonItem_Recomendacao
        });
        ribbonControl.Location = new Point(0, 0);
        ribbonControl.MaxItemId = 42;
        ribbonControl.Name = "ribbonControl";
        ribbonControl.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
        ribbonControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemToggleSwitch1 });
        ribbonControl.RibbonStyle = RibbonControlStyle.Office2019;
        ribbonControl.ShowApplicationButton = DefaultBoolean.False;
        ribbonControl.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
        ribbonControl.ShowExpandCollapseButton = DefaultBoolean.False;
        ribbonControl.ShowMoreCommandsButton = DefaultBoolean.False;
        ribbonControl.ShowPageHeadersInFormCaption = DefaultBoolean.False;
        ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
        ribbonControl.ShowQatLocationSelector = false;
        ribbonControl.ShowToolbarCustomizeItem = false;
        ribbonControl.Size = new Size(733, 57);
        ribbonControl.Toolbar.ShowCustomizeItem = false;
        ribbonControl.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
        //
        // barEditItem_Conexao
        //
        barEditItem_Conexao.Caption = "Conexão:";
        barEditItem_Conexao.Edit = null;
        barEditItem_Conexao.EditWidth = 150;
        barEditItem_Conexao.Id = 16;
        barEditItem_Conexao.Name = "barEditItem_Conexao";
        //
        // barButtonItem_Atualizar
        //
        barButtonItem_Atualizar.Caption = "Atualizar";
        barButtonItem_Atualizar.Id = 33;
        barButtonItem_Atualizar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
        barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
        //
        // barButtonItem_Rebuild
        //
        barButtonItem_Rebuild.Caption = "Desfragmentar";
        barButtonItem_Rebuild.Id = 34;
        barButtonItem_Rebuild.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Rebuild.ImageOptions.SvgImage");
        barButtonItem_Rebuild.Name = "barButtonItem_Rebuild";
        //
        // barButtonItem_Recomendacao
        //
        barButtonItem_Recomendacao.Caption = "Seguir Recomendação";
        barButtonItem_Recomendacao.Hint = "Marca só os índices com sugestão de REBUILD ou REORGANIZE e desfragmenta, com a mesma confirmação";
        barButtonItem_Recomendacao.Id = 41;
        barButtonItem_Recomendacao.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Recomendacao.ImageOptions.SvgImage");
        barButtonItem_Recomendacao.Name = "barButtonItem_Recomendacao";
        //
        // barButtonItem_Cancelar
        //
        barButtonItem_Cancelar.Caption = "Cancelar";
        barButtonItem_Cancelar.Enabled = false;
        barButtonItem_Cancelar.Id = 39;
        barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
        //
        // barCheckItem_Tempdb
        //
        barCheckItem_Tempdb.Caption = "Ordenar no tempdb";
        barCheckItem_Tempdb.Hint = "REBUILD com SORT_IN_TEMPDB: a ordenação usa o tempdb em vez do arquivo da base. Ajuda quando falta espaço no disco da base e o tempdb fica em outro disco";
        barCheckItem_Tempdb.Id = 40;
        barCheckItem_Tempdb.Name = "barCheckItem_Tempdb";
        //
        // ribbonPage_Principal
        //
        ribbonPage_Principal.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2 });
        ribbonPage_Principal.Name = "ribbonPage_Principal";
        ribbonPage_Principal.Text = "Principal";
        //
        // ribbonPageGroup1
        //
        ribbonPageGroup1.ItemLinks.Add(barStaticItem_DB);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Atualizar, true);
        ribbonPageGroup1.Name = "ribbonPageGroup1";
        ribbonPageGroup1.Text = "ribbonPageGroup1";
        //
        // ribbonPageGroup2
        //
        ribbonPageGroup2.ItemLinks.Add(barButtonItem_Recomendacao);
        ribbonPageGroup2.ItemLinks.Add(barButtonItem_Rebuild);
        ribbonPageGroup2.ItemLinks.Add(barButtonItem_Cancelar);
        ribbonPageGroup2.ItemLinks.Add(barCheckItem_Tempdb, true);
        ribbonPageGroup2.Name = "ribbonPageGroup2";
        ribbonPageGroup2.Text = "ribbonPageGroup2";
        //
        // repositoryItemCheckEdit1
        //
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        //
        // repositoryItemToggleSwitch1
        //
        repositoryItemToggleSwitch1.AutoHeight = false;
        repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
        repositoryItemToggleSwitch1.OffText = "Off";
        repositoryItemToggleSwitch1.OnText = "On";
        //
        // gridControl_Indices
        //
        gridControl_Indices.Location = new Point(2, 2);
        gridControl_Indices.MainView = gridView_Indices;
        gridControl_Indices.Name = "gridControl_Indices";
        gridControl_Indices.Size = new Size(729, 274);
        gridControl_Indices.TabIndex = 6;
        gridControl_Indices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Indices });
        //
        // gridView_Indices
        //
        gridView_Indices.Columns.AddRange(new GridColumn[]
        {
            gridColumn_Schema,
            gridColumn1,
            gridColumn2,
            gridColumn3,
            gridColumn4,
            gridColumn5,
            gridColumn_Tamanho,
            gridColumn_Sugestao,
            gridColumn_Tipo,
            gridColumn_Fill_Factor,
            gridColumn_Ultima_Estatistica
        });
        gridView_Indices.GridControl = gridControl_Indices;
        gridView_Indices.Name = "gridView_Indices";
        gridView_Indices.OptionsView.ColumnAutoWidth = false;
        //
        // gridColumn1
        //
        gridColumn1.Caption = "Tabela";
        gridColumn1.FieldName = "TableName";
        gridColumn1.Name = "gridColumn1";
        gridColumn1.Visible = true;
        gridColumn1.VisibleIndex = 1;
        gridColumn1.Width = 180;
        //
        // gridColumn2
        //
        gridColumn2.Caption = "Índice";
        gridColumn2.FieldName = "IndexName";
        gridColumn2.Name = "gridColumn2";
        gridColumn2.Visible = true;
        gridColumn2.VisibleIndex = 2;
        gridColumn2.Width = 150;
        //
        // gridColumn3
        //
        gridColumn3.Caption = "ID";
        gridColumn3.FieldName = "index_id";
        gridColumn3.Name = "gridColumn3";
        gridColumn3.Visible = true;
        gridColumn3.VisibleIndex = 3;
        gridColumn3.Width = 50;
        //
        // gridColumn4
        //
        gridColumn4.AppearanceCell.Options.UseTextOptions = true;
        gridColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn4.Caption = "Páginas";
        gridColumn4.DisplayFormat.FormatString = "N0";
        gridColumn4.DisplayFormat.FormatType = FormatType.Numeric;
        gridColumn4.FieldName = "page_count";
        gridColumn4.Name = "gridColumn4";
        gridColumn4.Visible = true;
        gridColumn4.VisibleIndex = 4;
        gridColumn4.Width = 100;
        //
        // gridColumn5
        //
        gridColumn5.AppearanceCell.Options.UseTextOptions = true;
        gridColumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn5.Caption = "Fragmentação (%)";
        gridColumn5.DisplayFormat.FormatString = "{0:N1}%";
        gridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
        gridColumn5.FieldName = "avg_fragmentation_in_percent";
        gridColumn5.Name = "gridColumn5";
        gridColumn5.Visible = true;
        gridColumn5.VisibleIndex = 5;
        gridColumn5.Width = 120;
        //
        // gridColumn_Schema
        //
        gridColumn_Schema.Caption = "Schema";
        gridColumn_Schema.FieldName = "SchemaName";
        gridColumn_Schema.Name = "gridColumn_Schema";
        gridColumn_Schema.Visible = true;
        gridColumn_Schema.VisibleIndex = 0;
        gridColumn_Schema.Width = 80;
        //
        // gridColumn_Tamanho
        //
        gridColumn_Tamanho.AppearanceCell.Options.UseTextOptions = true;
        gridColumn_Tamanho.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn_Tamanho.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn_Tamanho.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn_Tamanho.Caption = "Tamanho (MB)";
        gridColumn_Tamanho.DisplayFormat.FormatString = "N2";
        gridColumn_Tamanho.DisplayFormat.FormatType = FormatType.Numeric;
        gridColumn_Tamanho.FieldName = "Tamanho_MB";
        gridColumn_Tamanho.Name = "gridColumn_Tamanho";
        gridColumn_Tamanho.Visible = true;
        gridColumn_Tamanho.VisibleIndex = 6;
        gridColumn_Tamanho.Width = 100;
        //
        // gridColumn_Sugestao
        //
        gridColumn_Sugestao.Caption = "Sugestão";
        gridColumn_Sugestao.FieldName = "Sugestao";
        gridColumn_Sugestao.Name = "gridColumn_Sugestao";
        gridColumn_Sugestao.Visible = true;
        gridColumn_Sugestao.VisibleIndex = 7;
        gridColumn_Sugestao.Width = 100;
        //
        // gridColumn_Tipo
        //
        gridColumn_Tipo.Caption = "Tipo";
        gridColumn_Tipo.FieldName = "Tipo";
        gridColumn_Tipo.Name = "gridColumn_Tipo";
        gridColumn_Tipo.Visible = true;
        gridColumn_Tipo.VisibleIndex = 8;
        gridColumn_Tipo.Width = 110;
        //
        // gridColumn_Fill_Factor
        //
        gridColumn_Fill_Factor.AppearanceCell.Options.UseTextOptions = true;
        gridColumn_Fill_Factor.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn_Fill_Factor.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn_Fill_Factor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        gridColumn_Fill_Factor.Caption = "Fill Factor";
        gridColumn_Fill_Factor.FieldName = "Fill_Factor";
        gridColumn_Fill_Factor.Name = "gridColumn_Fill_Factor";
        gridColumn_Fill_Factor.Visible = true;
        gridColumn_Fill_Factor.VisibleIndex = 9;
        gridColumn_Fill_Factor.Width = 70;
        //
        // gridColumn_Ultima_Estatistica
        //
        gridColumn_Ultima_Estatistica.Caption = "Última Estatística";
        gridColumn_Ultima_Estatistica.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
        gridColumn_Ultima_Estatistica.DisplayFormat.FormatType = FormatType.DateTime;
        gridColumn_Ultima_Estatistica.FieldName = "Ultima_Estatistica";
        gridColumn_Ultima_Estatistica.Name = "gridColumn_Ultima_Estatistica";
        gridColumn_Ultima_Estatistica.Visible = true;
        gridColumn_Ultima_Estatistica.VisibleIndex = 10;
        gridColumn_Ultima_Estatistica.Width = 115;
        //
        // memoEdit_Result
        //
        memoEdit_Result.Location = new Point(2, 312);
        memoEdit_Result.MenuManager = ribbonControl;
        memoEdit_Result.Name = "memoEdit_Result";
        memoEdit_Result.Size = new Size(729, 195);
        memoEdit_Result.StyleController = layoutControl_Principal;
        memoEdit_Result.TabIndex = 7;
        //
        // layoutControl_Principal
        //
        layoutControl_Principal.Controls.Add(progressBarControl);
        layoutControl_Principal.Controls.Add(memoEdit_Result);
        layoutControl_Principal.Controls.Add(gridControl_Indices);
        layoutControl_Principal.Dock = DockStyle.Fill;
        layoutControl_Principal.Location = new Point(0, 57);
        layoutControl_Principal.Name = "layoutControl_Principal";
        layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1347, 255, 650, 400);
        layoutControl_Principal.Root = Root;
        layoutControl_Principal.Size = new Size(733, 509);
        layoutControl_Principal.TabIndex = 8;
        layoutControl_Principal.Text = "layoutControl1";
        //
        // Root
        //
        Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem_Result, splitterItem, layoutControlItem_Progress });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        Root.Size = new Size(733, 509);
        Root.TextVisible = false;
        //
        // layoutControlItem1
        //
        layoutControlItem1.Control = gridControl_Indices;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(733, 278);
        layoutControlItem1.TextSize = new Size(0, 0);
        layoutControlItem1.TextVisible = false;
        //
        // layoutControlItem_Result
        //
        layoutControlItem_Result.Control = memoEdit_Result;
        layoutControlItem_Result.Location = new Point(0, 310);
        layoutControlItem_Result.Name = "layoutControlItem_Result";
        layoutControlItem_Result.Size = new Size(733, 199);
        layoutControlItem_Result.TextSize = new Size(0, 0);
        layoutControlItem_Result.TextVisible = false;
        //
        // splitterItem
        //
        splitterItem.AllowHotTrack = true;
        splitterItem.Location = new Point(0, 278);
        splitterItem.Name = "splitterItem";
        splitterItem.Size = new Size(733, 10);
        //
        // progressBarControl
        //
        progressBarControl.Location = new Point(2, 290);
        progressBarControl.MenuManager = ribbonControl;
        progressBarControl.Name = "progressBarControl";
        progressBarControl.Size = new Size(729, 18);
        progressBarControl.StyleController = layoutControl_Principal;
        progressBarControl.TabIndex = 8;
        //
        // layoutControlItem_Progress
        //
        layoutControlItem_Progress.Control = progressBarControl;
        layoutControlItem_Progress.Location = new Point(0, 288);
        layoutControlItem_Progress.Name = "layoutControlItem_Progress";
        layoutControlItem_Progress.Size = new Size(733, 22);
        layoutControlItem_Progress.TextSize = new Size(0, 0);
        layoutControlItem_Progress.TextVisible = false;
        //
        // barStaticItem_DB
        //
        barStaticItem_DB.Caption = "barStaticItem1";
        barStaticItem_DB.Id = 38;
        barStaticItem_DB.Name = "barStaticItem_DB";
        //
        // uscSQL_Editor_Report_Indices_Fragmentados
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl_Principal);
        Controls.Add(ribbonControl);
        Name = "uscSQL_Editor_Report_Indices_Fragmentados";
        Size = new Size(733, 566);
        ((ISupportInitialize)ribbonControl).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)repositoryItemToggleSwitch1).EndInit();
        ((ISupportInitialize)gridControl_Indices).EndInit();
        ((ISupportInitialize)gridView_Indices).EndInit();
        ((ISupportInitialize)memoEdit_Result.Properties).EndInit();
        ((ISupportInitialize)layoutControl_Principal).EndInit();
        layoutControl_Principal.ResumeLayout(false);
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem_Result).EndInit();
        ((ISupportInitialize)splitterItem).EndInit();
        ((ISupportInitialize)progressBarControl.Properties).EndInit();
        ((ISupportInitialize)layoutControlItem_Progress).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    /// <summary>
    /// Snapshot of the grid row values, taken on the UI thread so the worker never reads the grid.
    /// </summary>
    private class Indice_Acao
    {
        public string Schema { get; set; } = string.Empty;

        public string Tabela { get; set; } = string.Empty;

        public string Indice { get; set; } = string.Empty;

        /// <summary>
        /// Holds only REBUILD or REORGANIZE, the two values Desfragmentar lets through.
        /// </summary>
        public string Acao { get; set; } = string.Empty;

        /// <summary>
        /// Used for the size total in the confirmation and as the log volume estimate in
        /// Avisar_Log.
        /// </summary>
        public decimal Tamanho_MB { get; set; } = decimal.Zero;
    }

    /// <summary>
    /// Settings fixed when the user confirms and handed to the worker as its argument.
    /// </summary>
    private class Parametros_Execucao
    {
        /// <summary>
        /// Never empty when the worker starts, because Desfragmentar returns first when no index
        /// qualifies.
        /// </summary>
        public List<Indice_Acao> Indices { get; set; } = new List<Indice_Acao>();

        /// <summary>
        /// Set by the server check in Desfragmentar; the user has no switch for it.
        /// </summary>
        public bool Online { get; set; } = false;

        /// <summary>
        /// Copied from the "Ordenar no tempdb" check item when the confirmation is built.
        /// </summary>
        public bool Tempdb { get; set; } = false;

        /// <summary>
        /// True only when there is a REORGANIZE and the user answered Yes to the statistics
        /// question.
        /// </summary>
        public bool Estatisticas { get; set; } = false;
    }
}
