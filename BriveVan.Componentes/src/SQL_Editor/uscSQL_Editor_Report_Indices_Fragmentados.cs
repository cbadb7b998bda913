/*
 * Lists a database's indexes with their fragmentation and runs ALTER INDEX REBUILD or REORGANIZE
 * on the ones the user marks. Atualizar_Grid fills the grid from SQLDiagnostico.Pegar_Indices.
 * Desfragmentar, or Seguir_Recomendacao after it preselects rows, turns the marked rows into a
 * Parametros_Execucao, asks for confirmation and hands it to myWorker. MyWorker_DoWork runs one
 * command per index on a background thread and reports each step as text. The completion handler
 * unlocks the screen and reloads the grid. String_Conexao and Banco_Dados must be set before any
 * button is used, and myCancelar is the only state the UI thread and the worker share.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.SQL_Editor
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscSQL_Editor_Report_Indices_Fragmentados : UserControl
    {
        /// <summary>
        /// Connection string template: every connection in this control replaces each "#DB" in it
        /// with Banco_Dados.
        /// </summary>
        public string String_Conexao { get; set; } = string.Empty;
        private string myBanco_Dados = string.Empty;
        /// <summary>
        /// The setter also copies the name into the ribbon's static item, so the caption shows the
        /// database the commands will run against.
        /// </summary>
        public string Banco_Dados
        {
            get { return myBanco_Dados; }
            set
            {
                myBanco_Dados = value;
                barStaticItem_DB.Caption = myBanco_Dados;
            }
        }
        public bool CALTARIX_IsBusy 
        { 
            get { return myWorker.IsBusy; } 
        }
        /// <summary>
        /// WorkerReportsProgress must stay true, or every ReportProgress call in MyWorker_DoWork
        /// throws InvalidOperationException. Cancellation goes through myCancelar, not the worker's
        /// own cancellation support.
        /// </summary>
        private BackgroundWorker myWorker = new BackgroundWorker() { WorkerReportsProgress = true };
        /// <summary>
        /// Volatile because the UI thread sets it and the worker thread reads it. It is checked
        /// only before each index and before each statistics update, so a command already sent runs
        /// to its end.
        /// </summary>
        private volatile bool myCancelar;

        public uscSQL_Editor_Report_Indices_Fragmentados()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the grid view and layout
            // items that InitializeComponent creates.
            Inicializar_Componentes();
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            { Atualizar_Grid(); };
            barButtonItem_Rebuild.ItemClick += (s, e) =>
            { Desfragmentar(); };
            barButtonItem_Recomendacao.ItemClick += (s, e) =>
            { Seguir_Recomendacao(); };
            barButtonItem_Cancelar.ItemClick += (s, e) =>
            {
                // Only raises the flag and disables the button so repeated clicks do nothing.
                // Bloquear_Tela(true) enables the button again on the next run.
                myCancelar = true;
                barButtonItem_Cancelar.Enabled = false;
                memoEdit_Result.AppendLine($"{DateTime.Now}: Cancelamento pedido. O índice em andamento termina antes de parar.");
            };

            myWorker.DoWork += MyWorker_DoWork;
            // Every ReportProgress call passes a string as UserState. ProgressPercentage is a
            // count of processed indexes, matching the progress bar Maximum that Desfragmentar
            // sets to the number of actions.
            myWorker.ProgressChanged += (s, e) =>
            {
                memoEdit_Result.AppendLine(e.UserState.ToString());
                progressBarControl.EditValue = e.ProgressPercentage;
            };
            myWorker.RunWorkerCompleted += (s, e) =>
            {
                // Only exceptions that escape DoWork, such as a failure to open the connection,
                // arrive here. Per-index failures are caught inside the loop and logged as they
                // happen.
                if (e.Error != null)
                {
                    memoEdit_Result.AppendLine($"{DateTime.Now}: ERRO!");
                    memoEdit_Result.AppendLine(e.Error.ToString());
                }
                memoEdit_Result.AppendLine($"{DateTime.Now}: Fim.");
                Bloquear_Tela(false);
                progressBarControl.EditValue = 0;
                // Reloads the grid so the fragmentation and suggestions reflect the indexes after
                // the run.
                Atualizar_Grid();
            };
        }

        private void Seguir_Recomendacao()
        {
            if (myWorker.IsBusy) { return; }
            // Replaces the user's own marks with every row whose Sugestao is REBUILD or
            // REORGANIZE, then goes through the same Desfragmentar path and confirmation.
            gridView_Indices.ClearSelection();
            for (int iRowHandle = 0; iRowHandle < gridView_Indices.RowCount; iRowHandle++)
            {
                string sSugestao = Convert.ToString(gridView_Indices.GetRowCellValue(iRowHandle, "Sugestao"));
                if (sSugestao == "REBUILD" || sSugestao == "REORGANIZE") { gridView_Indices.SelectRow(iRowHandle); }
            }
            // With no rows selected, the message tells apart an empty grid (not loaded yet) from a
            // grid where nothing needs work.
            if (gridView_Indices.GetSelectedRows().Length == 0)
            {
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Informacao(gridView_Indices.RowCount == 0 ? "Clique em Atualizar para ler os índices da base." : "Nenhum índice precisa de desfragmentação nesta base.", this);
                return;
            }
            Desfragmentar();
        }

        private void Desfragmentar()
        {
            // Returns while a run is in progress; calling RunWorkerAsync on a busy worker would
            // throw.
            if (myWorker.IsBusy) { return; }
            List<int> listRowHandle = gridView_Indices.CALTARIX_Pegar_RowHandles();
            if (listRowHandle.Count == 0) { return; }

            Parametros_Execucao oParametros = new Parametros_Execucao();
            int iIgnorados = 0;
            foreach (int iRowHandle in listRowHandle)
            {
                string sAcao = Convert.ToString(gridView_Indices.GetRowCellValue(iRowHandle, "Sugestao"));
                // Marked rows with any other suggestion are counted, not run. For example, 10
                // marked rows with 7 REBUILD or REORGANIZE give 7 actions, and the confirmation
                // says 3 are left out.
                if (sAcao != "REBUILD" && sAcao != "REORGANIZE") { iIgnorados++; continue; }
                oParametros.Indices.Add(new Indice_Acao()
                {
                    Schema = Convert.ToString(gridView_Indices.GetRowCellValue(iRowHandle, "SchemaName")),
                    Tabela = Convert.ToString(gridView_Indices.GetRowCellValue(iRowHandle, "TableName")),
                    Indice = Convert.ToString(gridView_Indices.GetRowCellValue(iRowHandle, "IndexName")),
                    Acao = sAcao,
                    Tamanho_MB = Convert.ToDecimal(gridView_Indices.GetRowCellValue(iRowHandle, "Tamanho_MB"))
                });
            }
            // If every marked row was skipped, the method warns and stops before any connection is
            // opened.
            if (oParametros.Indices.Count == 0)
            {
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso($"Nenhum dos {listRowHandle.Count} índices marcados precisa de desfragmentação. Abaixo de 5% de fragmentação não há o que fazer, índice pequeno (menos de {1000:N0} páginas, 8 MB) não muda o desempenho, e heap e columnstore ficam fora desta regra.", this);
                return;
            }

            // A short connection on the UI thread checks whether online rebuild is supported and
            // reads the log state before asking for confirmation. Any failure is shown and aborts,
            // and finally closes the connection either way.
            CALTARIX.ConexaoSqlClient objConexaoSql = null;
            DataRow rowLog;
            try
            {
                objConexaoSql = new CALTARIX.ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                oParametros.Online = SQLDiagnostico.Suporta_Rebuild_Online(objConexaoSql);
                rowLog = SQLDiagnostico.Pegar_Log(objConexaoSql);
            }
            catch (Exception e)
            {
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(e);
                return;
            }
            finally
            {
                if (objConexaoSql != null && objConexaoSql.Estado_Conexao == ConnectionState.Open) { objConexaoSql.Fechar(); };
            }

            int iRebuilds = oParametros.Indices.Count(i => i.Acao == "REBUILD");
            int iReorganizes = oParametros.Indices.Count(i => i.Acao == "REORGANIZE");
            // For example, two REBUILDs of 100 MB and one REORGANIZE of 50 MB give iRebuilds 2,
            // iReorganizes 1 and 250 MB in the message.
            decimal dTamanhoTotal = oParametros.Indices.Sum(i => i.Tamanho_MB);
            StringBuilder sbMensagem = new StringBuilder();
            sbMensagem.AppendLine($"Desfragmentar {oParametros.Indices.Count} índices da base {Banco_Dados}, {dTamanhoTotal:N2} MB no total.");
            sbMensagem.AppendLine();
            if (iRebuilds > 0)
            {
                if (oParametros.Online) { sbMensagem.AppendLine($"{iRebuilds} com REBUILD online (ONLINE = ON). A tabela continua disponível durante a operação."); }
                else { sbMensagem.AppendLine($"{iRebuilds} com REBUILD. Esta edição do SQL Server não faz REBUILD online, então cada tabela fica bloqueada enquanto o índice dela é refeito. Rode fora do horário de uso."); }
            }
            if (iReorganizes > 0) { sbMensagem.AppendLine($"{iReorganizes} com REORGANIZE, que não bloqueia a tabela."); }
            if (iIgnorados > 0) { sbMensagem.AppendLine($"{iIgnorados} marcados ficam de fora (pequeno, heap, columnstore ou fragmentação abaixo de 5%)."); }
            // The checkbox is read here on the UI thread and copied into the parameters, so the
            // worker never touches the control.
            oParametros.Tempdb = barCheckItem_Tempdb.Checked;
            if (iRebuilds > 0 && oParametros.Tempdb) { sbMensagem.AppendLine("REBUILD com a ordenação no tempdb (SORT_IN_TEMPDB)."); }
            sbMensagem.AppendLine();
            sbMensagem.AppendLine(Avisar_Log(rowLog, oParametros.Indices));
            sbMensagem.AppendLine();
            sbMensagem.Append("Continuar?");

            // Answering No returns before any screen or worker state has changed.
            if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(sbMensagem.ToString(), this) == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.Nao) { return; }

            if (iReorganizes > 0)
            {
                // Counts distinct schema.table pairs. Two reorganized indexes on dbo.Pedido and
                // one on dbo.Item give 2. Estatisticas stays false when there are no REORGANIZE
                // actions.
                int iTabelas = oParametros.Indices.Where(i => i.Acao == "REORGANIZE").Select(i => i.Schema + "." + i.Tabela).Distinct().Count();
                oParametros.Estatisticas = BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao($"O REORGANIZE não atualiza as estatísticas. No fim, atualizar as estatísticas das {iTabelas} tabela(s) reorganizada(s)? Recomendado: estatística desatualizada costuma pesar mais que a fragmentação.", this) == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.Sim;
            }

            progressBarControl.Properties.Minimum = 0;
            progressBarControl.Properties.Maximum = oParametros.Indices.Count;
            progressBarControl.EditValue = 0;
            // The splitter, result memo and progress bar start hidden and are shown from the first
            // run on.
            splitterItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Progress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            memoEdit_Result.Clear();
            memoEdit_Result.AppendLine($"{DateTime.Now}: Inicializando...");
            // Resets the flag, since a cancel left over from the previous run would otherwise stop
            // this one at the first index.
            myCancelar = false;
            Bloquear_Tela(true);
            myWorker.RunWorkerAsync(oParametros);
        }

        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and opens its own connection. All output reaches the UI
            // through ReportProgress.
            Parametros_Execucao oParametros = (Parametros_Execucao)e.Argument;
            List<string> listReorganizadas = new List<string>();
            Stopwatch timerTotal = Stopwatch.StartNew();
            CALTARIX.ConexaoSqlClient objConexaoSql = null;
            try
            {
                objConexaoSql = new CALTARIX.ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                for (int i = 0; i < oParametros.Indices.Count; i++)
                {
                    Indice_Acao oAcao = oParametros.Indices[i];
                    // For example, with 10 actions and the flag seen at i = 4, indexes 0 to 3 are
                    // done and the message says 6 were not processed.
                    if (myCancelar) { myWorker.ReportProgress(i, $"{DateTime.Now}: Cancelado. {oParametros.Indices.Count - i} índices não foram processados."); break; }

                    // Names are bracketed by Escapar_Nome. A full result looks like ALTER INDEX
                    // [IX_A] ON [dbo].[Pedido] REBUILD WITH (ONLINE = ON, SORT_IN_TEMPDB = ON). A
                    // rebuild with neither option is a bare REBUILD, and REORGANIZE never takes
                    // options.
                    string sComando = "ALTER INDEX " + Escapar_Nome(oAcao.Indice) + " ON " + Escapar_Nome(oAcao.Schema) + "." + Escapar_Nome(oAcao.Tabela) + " ";
                    if (oAcao.Acao == "REBUILD")
                    {
                        List<string> listOpcoes = new List<string>();
                        if (oParametros.Online) { listOpcoes.Add("ONLINE = ON"); }
                        if (oParametros.Tempdb) { listOpcoes.Add("SORT_IN_TEMPDB = ON"); }
                        sComando += listOpcoes.Count > 0 ? "REBUILD WITH (" + string.Join(", ", listOpcoes) + ")" : "REBUILD";
                    }
                    else { sComando += "REORGANIZE"; }

                    myWorker.ReportProgress(i, $"{DateTime.Now}: {oAcao.Acao} {oAcao.Schema}.{oAcao.Tabela}.{oAcao.Indice} ({oAcao.Tamanho_MB:N2} MB)");
                    Stopwatch timerIndice = Stopwatch.StartNew();
                    // A failing index is logged and the loop moves on. The progress bar advances
                    // to i + 1 either way.
                    try
                    {
                        objConexaoSql.Executar_Sql(sComando);
                        myWorker.ReportProgress(i + 1, $"{DateTime.Now}: Ok! ({Formatar_Tempo(timerIndice.Elapsed)})");
                        // Only tables whose reorganize succeeded are queued for statistics. They
                        // are stored already escaped so they can go straight into UPDATE
                        // STATISTICS.
                        if (oAcao.Acao == "REORGANIZE") { listReorganizadas.Add(Escapar_Nome(oAcao.Schema) + "." + Escapar_Nome(oAcao.Tabela)); }
                    }
                    catch (Exception ex)
                    {
                        myWorker.ReportProgress(i + 1, $"{DateTime.Now}: ERRO! {ex.Message} ({Formatar_Tempo(timerIndice.Elapsed)})");
                    }
                }
                // Skipped when the user declined or a cancel came during the index loop. Distinct
                // makes a table with several reorganized indexes get updated once.
                if (oParametros.Estatisticas && !myCancelar)
                {
                    foreach (string sTabela in listReorganizadas.Distinct())
                    {
                        if (myCancelar) { break; }
                        myWorker.ReportProgress(oParametros.Indices.Count, $"{DateTime.Now}: UPDATE STATISTICS {sTabela}");
                        Stopwatch timerEstatistica = Stopwatch.StartNew();
                        try
                        {
                            objConexaoSql.Executar_Sql($"UPDATE STATISTICS {sTabela}");
                            myWorker.ReportProgress(oParametros.Indices.Count, $"{DateTime.Now}: Ok! ({Formatar_Tempo(timerEstatistica.Elapsed)})");
                        }
                        catch (Exception ex)
                        {
                            myWorker.ReportProgress(oParametros.Indices.Count, $"{DateTime.Now}: ERRO! {ex.Message}");
                        }
                    }
                }
                // Also reached after a cancel, since cancelling only breaks the loop.
                myWorker.ReportProgress(oParametros.Indices.Count, $"{DateTime.Now}: Tempo total {Formatar_Tempo(timerTotal.Elapsed)}.");
            }
            finally
            {
                // Closes the worker's connection. An exception from opening it still propagates to
                // RunWorkerCompleted as e.Error.
                if (objConexaoSql != null && objConexaoSql.Estado_Conexao == ConnectionState.Open) { objConexaoSql.Fechar(); };
            }
        }

        /// <summary>
        /// 75 seconds gives "01:15" and 3725 seconds gives "1:02:05". The hour only appears from
        /// one hour up.
        /// </summary>
        private static string Formatar_Tempo(TimeSpan objTempo) { return objTempo.TotalHours >= 1 ? objTempo.ToString(@"h\:mm\:ss") : objTempo.ToString(@"mm\:ss"); }

        /// <summary>
        /// Any recovery model other than SIMPLE is treated as accumulating, so the estimate is the
        /// sum of all sizes; SIMPLE uses only the largest index. For sizes 300 and 500 MB with 400
        /// MB free, FULL estimates 800 and warns of 400 MB growth, while SIMPLE estimates 500 and
        /// warns of 100. The list is never empty here, so Max does not throw.
        /// </summary>
        private static string Avisar_Log(DataRow rowLog, List<Indice_Acao> listIndices)
        {
            string sModelo = rowLog["Modelo"].ToString();
            decimal dLivre = Convert.ToDecimal(rowLog["Log_Livre_MB"]);
            decimal dTamanho = Convert.ToDecimal(rowLog["Log_MB"]);
            bool bFull = sModelo != "SIMPLE";
            decimal dEstimativa = bFull ? listIndices.Sum(i => i.Tamanho_MB) : listIndices.Max(i => i.Tamanho_MB);
            string sTexto = $"Log da base: modelo {sModelo}, {dTamanho:N0} MB, {dLivre:N0} MB livres. ";
            sTexto += bFull
                ? $"No modelo {sModelo} o log acumula a operação inteira até o próximo backup de log: cerca de {dEstimativa:N0} MB."
                : $"No modelo SIMPLE o log libera entre um índice e outro: precisa caber o maior, cerca de {dEstimativa:N0} MB.";
            if (dEstimativa > dLivre) { sTexto += $"\nATENÇÃO: o log vai crescer cerca de {dEstimativa - dLivre:N0} MB. Confira o espaço livre no disco do log antes de continuar."; }
            return sTexto;
        }

        /// <summary>
        /// Doubles closing brackets, so "a]b" becomes "[a]]b]".
        /// </summary>
        private static string Escapar_Nome(string sNome) { return "[" + sNome.Replace("]", "]]") + "]"; }

        /// <summary>
        /// Called with true just before RunWorkerAsync and with false on completion. Cancelar is
        /// always in the opposite state from the other buttons and the checkbox.
        /// </summary>
        private void Bloquear_Tela(Boolean bExecutando)
        {
            barButtonItem_Atualizar.Enabled = !bExecutando;
            barButtonItem_Rebuild.Enabled = !bExecutando;
            barButtonItem_Recomendacao.Enabled = !bExecutando;
            barButtonItem_Cancelar.Enabled = bExecutando;
            barCheckItem_Tempdb.Enabled = !bExecutando;
            if (bExecutando) { gridControl_Indices.CALTARIX_Trabalho_Iniciar(); }
            else { gridControl_Indices.CALTARIX_Trabalho_Descansar(); }
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos();
            oAtributos.Editavel = DefaultBoolean.False;
            oAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            oAtributos.Quebrar_Linha_Row = false;
            oAtributos.Exibir_Auto_Filtro = DefaultBoolean.False;
            oAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            oAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            oAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            oAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            oAtributos.Exibir_Rodape = DefaultBoolean.False;
            oAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            oAtributos.Exibir_Checkbox_Selecao = true;
            oAtributos.Exibir_Foco_Na_Selecao = true;
            oAtributos.Exibir_Painel_Busca = false;
            gridView_Indices.CALTARIX_Ajustar_UI(oAtributos);
            splitterItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Progress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Runs synchronously on the UI thread. If Pegar_Indices throws, the error is shown through
        /// Processar_Erro and the grid keeps its previous data source, because the assignment never
        /// happens.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexaoSql = null;
            try
            {
                objConexaoSql = new CALTARIX.ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                gridControl_Indices.DataSource = SQLDiagnostico.Pegar_Indices(objConexaoSql);
                gridControl_Indices.RefreshDataSource();
            }
            catch (Exception e)
            {
                this.CALTARIX_Trabalho_Descansar();
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(e);
            }
            finally
            {
                if (objConexaoSql != null && objConexaoSql.Estado_Conexao == ConnectionState.Open) { objConexaoSql.Fechar(); }
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        //Classe auxiliar para passar os parâmetros para o backgroundworker.
        private class Indice_Acao
        {
            /// <summary>
            /// One planned action per index, copied from grid cells on the UI thread so the worker
            /// never reads the grid. Desfragmentar only creates these with Acao set to "REBUILD" or
            /// "REORGANIZE".
            /// </summary>
            public string Schema { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Indice { get; set; } = string.Empty;
            public string Acao { get; set; } = string.Empty;
            public decimal Tamanho_MB { get; set; }
        }
        private class Parametros_Execucao
        {
            /// <summary>
            /// Passed as the RunWorkerAsync argument. Online comes from Suporta_Rebuild_Online,
            /// Tempdb from the ribbon checkbox, and Estatisticas from the second question.
            /// </summary>
            public List<Indice_Acao> Indices { get; set; } = new List<Indice_Acao>();
            public Boolean Online { get; set; }
            public Boolean Tempdb { get; set; }
            public Boolean Estatisticas { get; set; }
        }
    }
}
