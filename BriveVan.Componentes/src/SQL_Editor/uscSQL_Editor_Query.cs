/*
 * Hosts a T-SQL editor (myQuery) and a results panel (myResultado) inside two layout placeholders,
 * and drives them from ribbon buttons. Assigning StringConexao lists the server's databases and
 * opens the working connection. Executar sends the selected text, or the whole script when nothing
 * is selected, to a BackgroundWorker that runs it through SQLRun. Progress text goes to the status
 * label, and a one-second timer shows the elapsed time. On completion the result tabs are filled
 * and the buttons are re-enabled. Edits mark the script as pending, which prefixes the name with
 * "** " and raises CALTARIX_IsChanged, and a successful save clears that mark.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query : UserControl
    {
        #region "Variáveis privadas"
        /// <summary>
        /// Both child controls are created with this control and docked into their placeholders by
        /// Inicializar_Componentes, which the constructor calls before wiring any handler to them.
        /// </summary>
        uscSQL_Editor_Query_TSQL myQuery = new uscSQL_Editor_Query_TSQL();
        uscSQL_Editor_Query_Result myResultado = new uscSQL_Editor_Query_Result();

        /// <summary>
        /// Empty until Carregar or a first Salvar sets it; while empty, Salvar asks the user for a
        /// path.
        /// </summary>
        string myFilename = string.Empty;

        /// <summary>
        /// Stays null until Carregar_Databases runs from the StringConexao setter. The database
        /// combo handler and the completion handler both read it, so StringConexao must be assigned
        /// before either can run.
        /// </summary>
        ConexaoSqlClient myConexao = null;
        /// <summary>
        /// Pending flag and once-per-cycle latch, both read by Ajustar_Estado_Alteracao.
        /// </summary>
        bool myCALTARIX_IsSavePending = false;
        bool myIsChangedChecked = false;

        /// <summary>
        /// Set just before the worker starts; the timer measures elapsed time from here.
        /// </summary>
        DateTime myStart_Exec = DateTime.MinValue;

        /// <summary>
        /// Written on the worker thread inside DoWork and read on the UI thread by the cancel
        /// button, hence volatile.
        /// </summary>
        volatile SQLRun mySQLRun_Atual = null;

        /// <summary>
        /// myNome_Original is the plain name; myNome_Atual is what Nome returns, which is the
        /// original name with "** " in front while changes are unsaved.
        /// </summary>
        string myNome_Original = string.Empty;
        string myNome_Atual = string.Empty;
        #endregion
        #region "Propriedades"
        private string myStringConexao = string.Empty;

        public ConexaoSqlClient Conexao
        {
            get { return myConexao; }
            
        }

        /// <summary>
        /// The value is a connection string template in which "#DB" is replaced by a database name.
        /// Setting it reloads the database list immediately.
        /// </summary>
        public string StringConexao
        {
            get
            {
                return myStringConexao;
            }
            set
            {
                myStringConexao = value;
                Carregar_Databases();
            }
        }

        /// <summary>
        /// Compared case-insensitively with the listed names when the list loads, so it has to be
        /// set before StringConexao to have any effect.
        /// </summary>
        public string Banco_Dados_Padrao { get; set; } = string.Empty;

        /// <summary>
        /// Backed only by the status label text; nothing else reads it.
        /// </summary>
        public string Servidor
        {
            get
            {
                return simpleLabelItem_Servidor.Text;
            }
            set
            {
                simpleLabelItem_Servidor.Text = value;
            }
        }

        public bool CALTARIX_IsSavePending {
            get
            {
                return myCALTARIX_IsSavePending;
            }

            // The assigned value is ignored: any assignment marks the script as pending. Only the
            // first one re-arms Ajustar_Estado_Alteracao, so CALTARIX_IsChanged fires once per
            // edit cycle.
            set
            {
                if (!myCALTARIX_IsSavePending)
                {
                    myIsChangedChecked = false;
                    myCALTARIX_IsSavePending = true;
                }
            }
        }
        #endregion
        public uscSQL_Editor_Query()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Ticks every 1000 ms while a run is active. For example, 75 seconds after
            // myStart_Exec the label shows 00:01:15.
            this.timerExec.Tick += (s, e) =>
            {
                TimeSpan diferenca = DateTime.Now.Subtract(this.myStart_Exec);

                simpleLabelItem_Exec_Time.Text = diferenca.ToString("hh\\:mm\\:ss");

            };

            myQuery.CALTARIX_TextChanged += (s, e) =>
            {
                this.CALTARIX_IsSavePending = true;
                Ajustar_Estado_Alteracao();
            };

            // Does nothing if the chosen name already matches the connection's database ignoring
            // case, since the combo lists upper-cased names. Otherwise it sends USE with any ]
            // doubled, so a]b becomes USE [a]]b]. If that fails, the combo is set back to the
            // current database; that assignment fires this handler again, and it returns early.
            this.barEditItem_Database.EditValueChanged += (s, e) =>
            {
                string database = barEditItem_Database.EditValue.ToString();

                if (String.Equals(myConexao.Conexao.Database, database, StringComparison.OrdinalIgnoreCase))
                { return; }

                try
                {
                    myConexao.Executar_Sql("USE [" + database.Replace("]", "]]") + "]");

                    simpleLabelItem_Database.Text = myConexao.Conexao.Database;

                }
                catch (Exception ex)
                {
                    barEditItem_Database.EditValue = myConexao.Conexao.Database;

                    BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);

                }


            };

            this.barButtonItem_Executar.ItemClick += BarButtonItem_Executar_ItemClick;
            this.barButtonItem_Cancelar.ItemClick += BarButtonItem_Cancelar_ItemClick;

            // Salvar reports failures as a returned exception, not a throw, so they are passed to
            // the global error handler here.
            this.barButtonItem_Salvar.ItemClick += (s, e) =>
            {
                Exception exSalvar = Salvar();
                if (exSalvar != null)
                {
                    BriveVan.Global.GlobalUtil.Erros.Processar_Erro(exSalvar);
                }
            };

            // Clearing needs a Yes answer, because the editor's undo cannot restore the content.
            this.barButtonItem_Limpar.ItemClick += (s, e) =>
            {
                if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja apagar todo o conteúdo?\r\n\r\nNão é possível desfazer essa ação.",
                            this) == Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                    return;

                this.myQuery.Limpar();
            };

            this.barCheckItem_Painel.CheckedChanged += (s, e) =>
            {
                if (barCheckItem_Painel.Checked)
                {
                    this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            };

            this.barButtonItem_Desfazer.ItemClick += (s, e) =>
            {
                this.myQuery.Desfazer();
            };

            this.barButtonItem_Refazer.ItemClick += (s, e) =>
            {
                this.myQuery.Refazer();
            };

            this.barButtonItem_Ampliar.ItemClick += (s, e) =>
            {
                this.myQuery.Ampliar_Fonte();
            };

            this.barButtonItem_Reduzir.ItemClick += (s, e) =>
            {
                this.myQuery.Reduzir_Fonte();
            };

            // DoWork runs on a pool thread; ProgressChanged and RunWorkerCompleted come back on
            // the UI thread, which lets them touch controls.
            backgroundWorker_Run.DoWork += BackgroundWorker_Run_DoWork;
            backgroundWorker_Run.ProgressChanged += BackgroundWorker_Run_ProgressChanged;
            backgroundWorker_Run.RunWorkerCompleted += BackgroundWorker_Run_RunWorkerCompleted;

        }

        /// <summary>
        /// There are three outcomes. e.Error is set when DoWork threw. e.Result holds an Exception
        /// when Executar_Script returned one. Otherwise e.Result holds the SQLRun with its
        /// collected output.
        /// </summary>
        private void BackgroundWorker_Run_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Exception exException = null;
            SQLRun sqlRunResult = null;

            if (e.Error != null)
            {
                exException = e.Error;
            }
            else if (e.Result is Exception)
            {
                exException = e.Result as Exception;
            }
            else if (e.Result is SQLRun)
            {
                sqlRunResult = e.Result as SQLRun;
            }

            // On success, tables, messages, errors and the per-statement log are loaded into the
            // results control, and each tab is shown only when it has content.
            if (exException == null)
            {
                foreach (DataTable tabela in sqlRunResult.Resultado_Tabelas)
                {
                    this.myResultado.CALTARIX_Adicionar_Resultado_Tabela(tabela);
                }

                this.myResultado.CALTARIX_Carregar_Resultado_Tabelas();

                this.myResultado.CALTARIX_Adicionar_Resultado_Mensagem(sqlRunResult.Resultado_Mensagens.ToString());

                this.myResultado.CALTARIX_Carregar_Resultado_Erros(sqlRunResult.Resultado_Erros);

                foreach (SQLRun.SQLRun_StatusEventArgs execucao in sqlRunResult.Resultado_Log_Execucao)
                {
                    this.myResultado.CALTARIX_Adicionar_Resultado_Execucao(execucao.Script, execucao.Mensagem, execucao.Sucesso);
                }

                this.myResultado.CALTARIX_Atualizar_Resultado_Execucao();

                this.myResultado.CALTARIX_Exibir_Tab_Execucao = true;

                this.myResultado.CALTARIX_Exibir_Tab_Erro = sqlRunResult.Resultado_Erros.Count > 0;
                this.myResultado.CALTARIX_Exibir_Tab_Resultado_Tabela = sqlRunResult.Resultado_Tabelas.Count > 0;
                this.myResultado.CALTARIX_Exibir_Tab_Resultado_Mensagens = !sqlRunResult.Resultado_Mensagens.ToString().IsNullOrWhiteSpace();

                // Tab priority is errors, then tables, then messages, then the execution log.
                if (sqlRunResult.Resultado_Erros.Count > 0)
                {
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Erro;
                }
                else if (sqlRunResult.Resultado_Tabelas.Count > 0)
                {
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Tabela;
                }
                else if (!sqlRunResult.Resultado_Mensagens.ToString().IsNullOrWhiteSpace())
                {
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Mensagens;
                }
                else
                {
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Execucao;
                }
            }
            else
            {
                // On failure, only the exception text is shown, on the messages tab.
                this.myResultado.CALTARIX_Adicionar_Resultado_Mensagem(exException.ToString());
                this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Mensagens;
            }

            // The script may have run its own USE, so the combo is brought back in line with the
            // connection. The change handler then sees equal names and returns without sending
            // anything.
            if (myConexao.Conexao.Database != barEditItem_Database.EditValue.ToString())
            {
                barEditItem_Database.EditValue = myConexao.Conexao.Database;
            }

            // Restores the idle state set in Executar_ItemClick.
            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.barButtonItem_Executar.Enabled = true;
            this.barButtonItem_Cancelar.Enabled = false;
            this.barEditItem_Database.Enabled = true;
            this.timerExec.Enabled = false;

        }

        private void BackgroundWorker_Run_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Once cancel is requested, late progress reports are dropped so the label keeps
            // "Cancelando, aguarde...".
            if (backgroundWorker_Run.CancellationPending)
            {
                return;
            }

            string sMensagem = e.UserState.ToString();
            if (!sMensagem.IsNullOrWhiteSpace())
            {
                this.simpleLabelItem_Working.Text = "Processando: " + sMensagem;
            }

        }

        /// <summary>
        /// Runs off the UI thread and only uses the argument snapshot, the shared myConexao and the
        /// worker's own progress and cancel members.
        /// </summary>
        private void BackgroundWorker_Run_DoWork(object sender, DoWorkEventArgs e)
        {
            Parametros_Execucao parametros = (Parametros_Execucao)e.Argument;

            SQLRun sqlRun = new SQLRun(this.myConexao);
            sqlRun.CALTARIX_CommandTimeout = parametros.CommandTimeout;
            sqlRun.CALTARIX_Limite_Linhas = parametros.Limite_Linhas;
            sqlRun.CALTARIX_Linha_Inicial_Editor = parametros.Linha_Inicial_Editor;

            sqlRun.SQLRun_Working += (s, evt) => {

                // Reports the short script text when SQLRun supplies one, otherwise its message.
                // ReportProgress hands the string to ProgressChanged on the UI thread.
                string sMensagem = evt.Script_Resumido;
                
                if (sMensagem.IsNullOrWhiteSpace())
                {
                    sMensagem = evt.Mensagem;
                }

                this.backgroundWorker_Run.ReportProgress(0, sMensagem );
            };

            sqlRun.SQLRun_Cancelar += (s, evt) => {
                // SQLRun asks through this event whether to stop, and the answer is the worker's
                // CancellationPending flag set by CancelAsync.
                evt.Cancelar = this.backgroundWorker_Run.CancellationPending;
            };


            // Published so the cancel button can reach the running SQLRun. The finally clears it,
            // so a click after the run ends finds nothing to cancel.
            this.mySQLRun_Atual = sqlRun;
            try
            {
                Exception exException = sqlRun.Executar_Script(parametros.TSQL);

                if (exException != null)
                {
                    e.Result = exException;
                }
                else
                {
                    e.Result = sqlRun;
                }
            }
            finally
            {
                this.mySQLRun_Atual = null;
            }
        }

        private void BarButtonItem_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Disabled at once so the cancel request is sent only once. CancelAsync sets the flag
            // that both ProgressChanged and SQLRun_Cancelar read.
            this.barButtonItem_Cancelar.Enabled = false;
            this.backgroundWorker_Run.CancelAsync();
            this.simpleLabelItem_Working.Text = "Cancelando, aguarde...";

            // The volatile field is copied to a local because DoWork may set it to null between
            // the check and the call.
            SQLRun sqlRun = this.mySQLRun_Atual;
            sqlRun?.Cancelar();
        }

        private void BarButtonItem_Executar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Executar stays disabled until completion, and RunWorkerAsync is only reached from
            // here, so only one run is active at a time.
            this.barButtonItem_Executar.Enabled = false;
            this.barButtonItem_Cancelar.Enabled = true;
            this.barEditItem_Database.Enabled = false;

            this.simpleLabelItem_Working.Text = "Iniciando, aguarde...";
            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            this.barCheckItem_Painel.Checked = true;

            this.myResultado.CALTARIX_Limpar_Todas_Saidas();

            this.myResultado.CALTARIX_Exibir_Tab_Execucao = true;
            this.myResultado.CALTARIX_Exibir_Tab_Erro = false;
            this.myResultado.CALTARIX_Exibir_Tab_Resultado_Tabela = false;
            this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Execucao;


            // Lets the status label and the cleared result panels repaint before the script text
            // is read and the worker starts.
            Application.DoEvents();

            Parametros_Execucao parametros_Execucao = new Parametros_Execucao();

            parametros_Execucao.TSQL = this.myQuery.TSQL_Selecionado;
            parametros_Execucao.Linha_Inicial_Editor = this.myQuery.Linha_Inicial_Selecao;

            // With no selection, the whole script runs and its starting line is 1; otherwise the
            // selection's first editor line is passed on.
            if (parametros_Execucao.TSQL.IsNullOrWhiteSpace())
            {
                parametros_Execucao.TSQL = this.myQuery.TSQL;
                parametros_Execucao.Linha_Inicial_Editor = 1;
            }

            // The spin values default to 240 (a short) and 50000; Convert.ToInt32 accepts either
            // boxed type.
            parametros_Execucao.CommandTimeout = Convert.ToInt32(barEditItem_Timeout.EditValue);
            parametros_Execucao.Limite_Linhas = Convert.ToInt32(barEditItem_Limite_Linhas.EditValue);

            backgroundWorker_Run.WorkerReportsProgress = true;
            backgroundWorker_Run.WorkerSupportsCancellation = true;

            this.myStart_Exec = DateTime.Now;
            this.timerExec.Enabled = true;

            backgroundWorker_Run.RunWorkerAsync(parametros_Execucao);

        }

        /// <summary>
        /// A snapshot of editor and ribbon values handed to the worker as e.Argument, so DoWork
        /// never reads controls from its own thread.
        /// </summary>
        private class Parametros_Execucao
        {
            public string TSQL { get; set; } = string.Empty;
            public int Linha_Inicial_Editor { get; set; } = 1;
            public int CommandTimeout { get; set; }
            public int Limite_Linhas { get; set; }
        }

        /// <summary>
        /// The latch makes this raise CALTARIX_IsChanged once per cycle. With original name q.sql
        /// and changes pending, Nome becomes "** q.sql".
        /// </summary>
        private void Ajustar_Estado_Alteracao()
        {
            if (myIsChangedChecked)
            {
                return;
            }

            if (myCALTARIX_IsSavePending)
            {
                myNome_Atual = "** " + myNome_Original;
            }
            else
            {
                myNome_Atual = myNome_Original;
            }

            this.CALTARIX_IsChanged?.Invoke(this, new EventArgs());

            myIsChangedChecked = true;
        }

        private void Inicializar_Componentes()
        {
            // Initial state: result panel and status label hidden, Cancelar disabled until a run
            // starts.
            this.barCheckItem_Painel.Checked = false;
            this.barButtonItem_Cancelar.Enabled = false;

            this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.simpleLabelItem_Working.Tag = "0";
            this.simpleLabelItem_Working.Text = "N/A";

            this.myQuery.Dock = DockStyle.Fill;
            xtraUserControl_Query.Controls.Add(this.myQuery);

            this.myResultado.Dock = DockStyle.Fill;
            xtraUserControl_Resultado.Controls.Add(this.myResultado);

            // Lets the results panel move the editor caret to a line it reports.
            this.myResultado.CALTARIX_Ir_Para_Linha += (s, iLinha) =>
            {
                this.myQuery.Ir_Para_Linha(iLinha);
            };

        }

        /// <summary>
        /// Lists databases over a temporary connection whose "#DB" is replaced by master, closing
        /// it if it is still open. The combo gets upper-cased names. If Banco_Dados_Padrao is
        /// "Vendas" and VENDAS is listed, VENDAS is chosen; otherwise the first row's name is used
        /// as returned. myConexao is then opened on that database, and the combo and label are set
        /// to match.
        /// </summary>
        private void Carregar_Databases()
        {
            string sDatabase = string.Empty;

            this.repositoryItemComboBox_Conexao.Items.Clear();
            DataSet dataSet;

            ConexaoSqlClient conexao = null;

            // There is no catch, so a failure to connect or to list databases propagates out of
            // the StringConexao setter.
            try
            {
                conexao = new ConexaoSqlClient(myStringConexao.Replace("#DB", "master"));
                dataSet = conexao.Pegar_Lista_Banco_Dados(true);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                this.repositoryItemComboBox_Conexao.Items.Add(dr["name"].ToString().ToUpper());

                if (dr["name"].ToString().ToUpper() == this.Banco_Dados_Padrao.ToUpper())
                {
                    sDatabase = Banco_Dados_Padrao.ToUpper();
                }
            }

            if (sDatabase.IsNullOrWhiteSpace())
            {
                sDatabase = dataSet.Tables[0].Rows[0]["name"].ToString();
            }

            myConexao = new ConexaoSqlClient(myStringConexao.Replace("#DB", sDatabase));
            this.barEditItem_Database.EditValue = sDatabase;
            this.simpleLabelItem_Database.Text = sDatabase;


        }

        /// <summary>
        /// Records the path first, so a later Salvar writes back to the same file. Errors are
        /// returned, not thrown.
        /// </summary>
        public Exception Carregar(string sArquivo)
        {
            try
            {
                myFilename = sArquivo;
                myQuery.Carregar(sArquivo);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception Salvar()
        {
            // With no path yet, the dialog suggests myNome_Original. Cancelling, or declining to
            // overwrite an existing file, returns null with nothing saved and the pending state
            // unchanged.
            if (myFilename.IsNullOrWhiteSpace())
            {
                xtraSaveFileDialog.Title = "Salvar Arquivo T-SQL";
                xtraSaveFileDialog.Filter = "Arquivo T-SQL (*.sql)|*.sql";
                xtraSaveFileDialog.FileName = myNome_Original;

                if (xtraSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return null;
                }

                if (System.IO.File.Exists(xtraSaveFileDialog.FileName))
                {
                    if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Já existe um arquivo com mesmo nome, deseja substituir?") == Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                    {
                        return null;
                    }
                }

                // The chosen path becomes the file for later saves, and its file name becomes both
                // the original and the displayed name.
                myFilename = xtraSaveFileDialog.FileName;
                myNome_Original = System.IO.Path.GetFileName(xtraSaveFileDialog.FileName);
                myNome_Atual = myNome_Original;
            }

            Exception exRetorno = myQuery.Salvar(myFilename);

            if (exRetorno == null)
            {
                // The pending flag and the latch are reset first, so the call below restores the
                // plain name and raises CALTARIX_IsChanged.
                this.myCALTARIX_IsSavePending = false;
                this.myIsChangedChecked = false;
                Ajustar_Estado_Alteracao();
            }

            return exRetorno;
        }

        /// <summary>
        /// True while a script is running on the worker.
        /// </summary>
        public bool CALTARIX_IsBusy
        {
            get
            {
                return this.backgroundWorker_Run.IsBusy;
            }
        }

        /// <summary>
        /// Raised by Ajustar_Estado_Alteracao after Nome has been updated, when changes first
        /// become pending and after each successful save.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_IsChanged;
        /// <summary>
        /// Every assignment sets the displayed name, but only the first non-blank one also becomes
        /// the original name that "** " is added to.
        /// </summary>
        public string Nome
        {
            get
            {
                return myNome_Atual;
            }
            set
            {
                myNome_Atual = value;
                if( myNome_Original.IsNullOrWhiteSpace() ) 
                { 
                    myNome_Original = myNome_Atual;
                }
            }
    }
    }
}
