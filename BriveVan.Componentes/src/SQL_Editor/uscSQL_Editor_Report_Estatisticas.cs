/*
 * Lists a database's statistics in a grid and updates the marked ones on a BackgroundWorker, one
 * UPDATE STATISTICS at a time, writing a line per step to a read-only memo. Load defers the first
 * read, and the ribbon buttons call Atualizar_Grid, Seguir_Recomendacao or Atualizar_Estatisticas.
 * Seguir_Recomendacao marks the rows suggested as "Atualizar" and hands over to
 * Atualizar_Estatisticas. That method copies the marked rows into a Parametros_Execucao, asks for
 * confirmation, locks the ribbon and starts the worker. The worker sees only that copy, the cancel
 * flag and the connection properties. When it completes, the ribbon is unlocked and the grid
 * re-read.
 */
#region Libraries

using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion

namespace BriveVan.Componentes.SQL_Editor
{
	/// <summary>
	/// Keeps the control out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class uscSQL_Editor_Report_Estatisticas : UserControl
	{
		#region Constants

		/// <summary>
		/// Inclusive limit for automatic full reads when the checkbox is off.
		/// </summary>
		private const long cntLinhas_Fullscan = 1000000;

		#endregion
		#region Delegates

        #endregion

        #region Members

        /// <summary>
        /// Volatile because the UI thread sets it and the worker thread reads it.
        /// </summary>
        private volatile bool myCancelar;
        /// <summary>
        /// Set by the first Load only, so the automatic first read happens once per instance.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Backing field of Banco_Dados, which also puts the name on barStaticItem_DB.
        /// </summary>
        private string myBanco_Dados = string.Empty;
        /// <summary>
        /// WorkerReportsProgress must stay true, because BackgroundWorker.ReportProgress throws
        /// when it is false, and every log line from the worker goes through it.
        /// </summary>
        private BackgroundWorker myWorker = new() { WorkerReportsProgress = true };
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Estatisticas;
        private BarButtonItem barButtonItem_Atualizar;
        private BarButtonItem barButtonItem_Recomendacao;
        private BarButtonItem barButtonItem_Atualizar_Estatisticas;
        private BarButtonItem barButtonItem_Cancelar;
        private BarCheckItem barCheckItem_Fullscan;
        private BarStaticItem barStaticItem_DB;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Estatisticas;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Executar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Estatisticas;
        private GridControl gridControl_Estatisticas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Estatisticas;
        private GridColumn gridColumn_Schema;
        private GridColumn gridColumn_Tabela;
        private GridColumn gridColumn_Estatistica;
        private GridColumn gridColumn_Origem;
        /// <summary>
        /// Its "Linhas" field is read per marked row to choose between a full read and sampling.
        /// </summary>
        private GridColumn gridColumn_Linhas;
        private GridColumn gridColumn_Amostra;
        private GridColumn gridColumn_Modificacoes;
        private GridColumn gridColumn_Modificado;
        private GridColumn gridColumn_Ultima_Atualizacao;
        private GridColumn gridColumn_Dias;
        /// <summary>
        /// Its "Sugestao" field is matched by Seguir_Recomendacao and by the yellow format rule, so
        /// both depend on this field name.
        /// </summary>
        private GridColumn gridColumn_Sugestao;
        /// <summary>
        /// Progress log, written only from UI-thread handlers and cleared at the start of each
        /// confirmed run.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Result;

        #endregion

        #region Constructors

        /// <summary>
        /// Inicializa uma nova instância
        /// </summary>
        public uscSQL_Editor_Report_Estatisticas()
        {
            // Must run first, because every line below uses fields that it creates.
            InitializeComponent();
            ExtGridView.GridView_Atributos myAtributos = new()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Estatisticas, myAtributos);
            // No run is active yet, so Cancel starts disabled. From here on only Bloquear_Tela and
            // its own click change it.
            barButtonItem_Cancelar.Enabled = false;
            Load += (s, e) =>
            {
                // Load can fire again, for example on re-parenting, so the first read happens only
                // once.
                if (myCarregado) return;
                myCarregado = true;
                // Deferred until the Load handler has returned, so the query does not run inside
                // Load.
                BeginInvoke(new Action(Atualizar_Grid));
            };
            // Manual reload. Bloquear_Tela disables it while the worker runs.
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                Atualizar_Grid();
            };
            barButtonItem_Atualizar_Estatisticas.ItemClick += (s, e) =>
            {
                Atualizar_Estatisticas();
            };
            barButtonItem_Recomendacao.ItemClick += (s, e) =>
            {
                Seguir_Recomendacao();
            };
            barButtonItem_Cancelar.ItemClick += (s, e) =>
            {
                myCancelar = true;
                // Disabled at once so repeated clicks add nothing. Bloquear_Tela(true) enables it
                // again for the next run.
                barButtonItem_Cancelar.Enabled = false;
                memoEdit_Result.AppendLine($"{DateTime.Now}: Cancelamento pedido. A estatística em andamento termina antes de parar.");
            };
            // DoWork runs on a thread-pool thread, so MyWorker_DoWork must not touch any control.
            myWorker.DoWork += MyWorker_DoWork;
            myWorker.ProgressChanged += (s, e) =>
            {
                // ProgressChanged runs on the UI thread, so the memo is only touched there.
                // UserState is always a string here.
                memoEdit_Result.AppendLine(e.UserState.ToString());
            };
            // Raised on the UI thread after DoWork ends. e.Error holds any exception that escaped
            // DoWork, such as a failure building the connection. Per-statistic failures never
            // arrive here, because the loop catches them.
            myWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    memoEdit_Result.AppendLine($"{DateTime.Now}: ERRO!");
                    memoEdit_Result.AppendLine(e.Error.ToString());
                }
                memoEdit_Result.AppendLine($"{DateTime.Now}: Fim.");
                // The ribbon is unlocked before the synchronous reload, which sets its own busy
                // state on the whole control.
                Bloquear_Tela(false);
                // The grid is re-read after every run, including errors and cancel, so the age and
                // suggestion columns show what actually ran.
                Atualizar_Grid();
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Connection string template. Each use replaces every "#DB" with Banco_Dados, and a string
        /// without the marker is used unchanged. The worker thread reads it as well.
        /// </summary>
        public string String_Conexao { get; set; } = string.Empty;

        /// <summary>
        /// Banco de Dados atual do Server
        /// </summary>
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
        /// Mirrors myWorker.IsBusy, which becomes true as soon as RunWorkerAsync is called.
        /// </summary>
        public bool CALTARIX_IsBusy => myWorker.IsBusy;

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs synchronously on the UI thread, between the busy start and stop calls on the whole
        /// control. On failure the error goes to Processar_Erro, and the grid keeps its previous
        /// DataSource because the assignment never ran.
        /// </summary>
        private void Atualizar_Grid()
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(this);
            // Declared outside the try so the finally block can close it.
            CALTARIX.ConexaoSqlClient? cnn = null;
            try
            {
                cnn = new CALTARIX.ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                // The grid columns expect fields such as SchemaName, TableName, Estatistica,
                // Linhas and Sugestao in the rows that Pegar_Estatisticas returns.
                gridControl_Estatisticas.DataSource = SQLDiagnostico.Pegar_Estatisticas(cnn);
                gridControl_Estatisticas.RefreshDataSource();
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The null-conditional test is false when construction threw, so only a connection
                // that was actually opened gets closed.
                if (cnn?.Estado_Conexao == ConnectionState.Open) cnn.Fechar();
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        /// <summary>
        /// Marca as estatísticas com sugestão "Atualizar" e atualiza
        /// </summary>
        private void Seguir_Recomendacao()
        {
            // RunWorkerAsync throws while the worker is busy, so a second start is ignored here.
            if (myWorker.IsBusy) return;
            // Clears any manual marks first, so only rows suggested as "Atualizar" are run.
            gridView_Estatisticas.ClearSelection();
            // Row handles 0 to RowCount-1 are the rows the view shows now. Rows hidden by the auto
            // filter or the search panel are therefore not marked.
            for (int i = 0; i < gridView_Estatisticas.RowCount; i++)
            {
                // Exact text match. It must equal the Sugestao value from Pegar_Estatisticas and
                // the 'Atualizar' in the grid format rule.
                if (Convert.ToString(gridView_Estatisticas.GetRowCellValue(i, "Sugestao")) == "Atualizar")
                    gridView_Estatisticas.SelectRow(i);
            }
            // Zero marks means no visible row had the suggestion, so the run stops with a message.
            if (gridView_Estatisticas.GetSelectedRows().Length == 0)
            {
                GlobalUtil.Mensagem.Exibir_Informacao("Nenhuma estatística precisa de atualização nesta base.", this);
                return;
            }
            // Atualizar_Estatisticas reads the marks just set and shows the same confirmation as a
            // manual run.
            Atualizar_Estatisticas();
        }

        /// <summary>
        /// Turns the current marks into a run: it takes a snapshot, asks the user, resets the state
        /// and starts the worker. It returns early when the worker is busy, when nothing is marked
        /// or when the user answers No.
        /// </summary>
        private void Atualizar_Estatisticas()
        {
            if (myWorker.IsBusy) return;
            // Row handles of the marked rows, taken on the UI thread.
            List<int> lstRowHandles = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Estatisticas, false);
            if (lstRowHandles.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Marque as estatísticas a atualizar. As sugeridas aparecem primeiro, com a sugestão \"Atualizar\".", this);
                return;
            }
            // The checkbox is read once here. Bloquear_Tela then disables it, so the run cannot
            // see a later change.
            Parametros_Execucao myParametros = new()
            {
                Fullscan = barCheckItem_Fullscan.Checked
            };
            foreach (int rowHandle in lstRowHandles)
            {
                // A null or DBNull row count becomes 0, which always falls under the full-read
                // limit.
                object? objLinhas = gridView_Estatisticas.GetRowCellValue(rowHandle, "Linhas");
                myParametros.Estatisticas.Add(new Estatistica_Acao()
                {
                    Schema = Convert.ToString(gridView_Estatisticas.GetRowCellValue(rowHandle, "SchemaName")) ?? string.Empty,
                    Tabela = Convert.ToString(gridView_Estatisticas.GetRowCellValue(rowHandle, "TableName")) ?? string.Empty,
                    Estatistica = Convert.ToString(gridView_Estatisticas.GetRowCellValue(rowHandle, "Estatistica")) ?? string.Empty,
                    Linhas = objLinhas == null || objLinhas == DBNull.Value ? 0 : Convert.ToInt64(objLinhas)
                });
            }
            // Uses the same strict > as the worker, so the count in the prompt matches the sampled
            // ones. It only matters when the Fullscan checkbox is off.
            int cntAcimaLimite = myParametros.Estatisticas.Count(x => x.Linhas > cntLinhas_Fullscan);
            StringBuilder sbPergunta = new();
            // Tables are counted by distinct Schema.Tabela. Example: three statistics on two
            // tables give 2.
            sbPergunta.AppendLine($"Atualizar {myParametros.Estatisticas.Count} estatística(s) da base {Banco_Dados}, em {myParametros.Estatisticas.Select(x => $"{x.Schema}.{x.Tabela}").Distinct().Count()} tabela(s).");
            sbPergunta.AppendLine();
            // Picks one prompt text. With the checkbox on, every statistic gets FULLSCAN. With it
            // off and 2 rows above the limit, the prompt reports that 2 are sampled. With it off
            // and none above the limit, all get FULLSCAN.
            if (myParametros.Fullscan)
                sbPergunta.AppendLine("Leitura completa (FULLSCAN) em todas: lê a tabela inteira, e em tabela grande demora.");
            else if (cntAcimaLimite > 0)
                sbPergunta.AppendLine($"Leitura completa até {cntLinhas_Fullscan:N0} linhas. {cntAcimaLimite} acima disso usam a amostra padrão do SQL Server.");
            else
                sbPergunta.AppendLine("Leitura completa (FULLSCAN) em todas, porque nenhuma passa de 1 milhão de linhas.");
            sbPergunta.AppendLine("Atualizar estatística não bloqueia a tabela, mas lê os dados dela e pesa no disco enquanto roda.");
            sbPergunta.AppendLine();
            sbPergunta.Append("Continuar?");
            // Only an explicit No aborts, and nothing has changed at that point, because the memo
            // and the flag are still untouched.
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(sbPergunta.ToString(), this) == GlobalUtil.Mensagem.WindowsDialogResult.No) return;
            memoEdit_Result.Clear();
            memoEdit_Result.AppendLine($"{DateTime.Now}: Inicializando...");
            // Reset before the worker starts, so an earlier cancel cannot stop the new run at
            // once.
            myCancelar = false;
            // The ribbon is locked before RunWorkerAsync, so no click can fall between the start
            // and the lock.
            Bloquear_Tela(true);
            // myParametros arrives in DoWork as e.Argument.
            myWorker.RunWorkerAsync(myParametros);
        }

        /// <summary>
        /// Runs on the worker thread. It walks the snapshot in order over one connection and
        /// reports each step as a string in UserState.
        /// </summary>
        private void MyWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            Parametros_Execucao myParametros = (Parametros_Execucao)e.Argument!;
            Stopwatch myStopWatch = Stopwatch.StartNew();
            CALTARIX.ConexaoSqlClient? cnn = null;
            try
            {
                // The worker builds its own connection. The #DB placeholder is replaced by the
                // current database.
                cnn = new CALTARIX.ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                // Statistics run one after another, never in parallel, each as its own command on
                // the same connection.
                for (int i = 0; i < myParametros.Estatisticas.Count; i++)
                {
                    Estatistica_Acao estatistica = myParametros.Estatisticas[i];
                    // Cancellation is only checked between statistics, so the running UPDATE
                    // STATISTICS always finishes. Example: with 10 queued and the flag seen at i =
                    // 3, the log says 7 were not updated.
                    if (myCancelar)
                    {
                        myWorker.ReportProgress(i, $"{DateTime.Now}: Cancelado. {myParametros.Estatisticas.Count - i} estatística(s) não foram atualizadas.");
                        break;
                    }
                    //-- UPDATE STATISTICS só confirma com leitura completa na declaração. Sem FULLSCAN, amostragem.
                    bool blnFullscan = myParametros.Fullscan || estatistica.Linhas <= cntLinhas_Fullscan;
                    // Example: schema dbo, table Pedidos, statistic IX_Data and 500 rows give
                    // "UPDATE STATISTICS [dbo].[Pedidos] ([IX_Data]) WITH FULLSCAN". With
                    // 2,000,000 rows and the checkbox off, the WITH clause is left out.
                    string cSQL = "UPDATE STATISTICS " + Escapar_Nome(estatistica.Schema) + "." + Escapar_Nome(estatistica.Tabela) + " (" +
                        Escapar_Nome(estatistica.Estatistica) + ")" + (blnFullscan ? " WITH FULLSCAN" : string.Empty);
                    // The first argument is a count, not a percentage. The ProgressChanged handler
                    // ignores it and uses only the text.
                    myWorker.ReportProgress(i, $"{DateTime.Now}: {estatistica.Schema}.{estatistica.Tabela}.{estatistica.Estatistica} ({estatistica.Linhas:N0} linhas, {(blnFullscan ? "leitura completa" : "amostra")})");
                    Stopwatch myStopWatchItem = Stopwatch.StartNew();
                    try
                    {
                        cnn!.Executar_Sql(cSQL, null, 0);
                        // i + 1 is the number of statistics handled so far, including this one.
                        myWorker.ReportProgress(i + 1, $"{DateTime.Now}: Ok! ({Formatar_Tempo(myStopWatchItem.Elapsed)})");
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged. The loop then goes on to the next statistic.
                        myWorker.ReportProgress(i + 1, $"{DateTime.Now}: ERRO! {ex.Message} ({Formatar_Tempo(myStopWatchItem.Elapsed)})");
                    }
                }
                // This is also reported after a cancel, because the break only leaves the loop.
                myWorker.ReportProgress(myParametros.Estatisticas.Count, $"{DateTime.Now}: Tempo total {Formatar_Tempo(myStopWatch.Elapsed)}.");
            }
            finally
            {
                // Runs whether or not the loop threw. cnn stays null if construction failed.
                if (cnn?.Estado_Conexao == ConnectionState.Open) cnn.Fechar();
            }
        }

        /// <summary>
        /// The "h" specifier prints only the Hours component, without days. A run of 25 hours
        /// therefore prints 1:00:00.
        /// </summary>
        private static string Formatar_Tempo(TimeSpan objTempo)
        {
            // Under an hour this gives mm:ss (95 s gives 01:35). From one hour on it gives h:mm:ss
            // (3725 s gives 1:02:05).
            return objTempo.TotalHours >= 1 ? objTempo.ToString(@"h\:mm\:ss") : objTempo.ToString(@"mm\:ss");
        }

        /// <summary>
        /// Names are never null here, because Estatistica_Acao defaults its strings to empty and
        /// Atualizar_Estatisticas maps null cell values to empty.
        /// </summary>
        private static string Escapar_Nome(string sNome)
        {
            // Brackets the name and doubles any ']' so it stays one identifier. Example: a]b
            // becomes [a]]b].
            return "[" + sNome.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// True locks reload, both run buttons and the checkbox, enables Cancelar and shows the
        /// busy state on the grid only. False reverses each of these.
        /// </summary>
        private void Bloquear_Tela(bool bExecutando)
        {
            barButtonItem_Atualizar.Enabled = !bExecutando;
            barButtonItem_Atualizar_Estatisticas.Enabled = !bExecutando;
            barButtonItem_Recomendacao.Enabled = !bExecutando;
            barButtonItem_Cancelar.Enabled = bExecutando;
            barCheckItem_Fullscan.Enabled = !bExecutando;
            if (bExecutando) ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Estatisticas);
            else ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Estatisticas);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// These are filled on the UI thread before the run starts, so the worker never reads the
        /// grid.
        /// </summary>
        private class Parametros_Execucao
        {
            /// <summary>
            /// True forces WITH FULLSCAN for every statistic, whatever its row count.
            /// </summary>
            public bool Fullscan { get; set; }
            public List<Estatistica_Acao> Estatisticas { get; set; } = new();
        }

        /// <summary>
        /// One UPDATE STATISTICS target, copied from a grid row on the UI thread.
        /// </summary>
        private class Estatistica_Acao
        {
            public string Schema { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Estatistica { get; set; } = string.Empty;
            /// <summary>
            /// Row count from the grid, 0 when the cell was null or DBNull. It is compared against
            /// cntLinhas_Fullscan.
            /// </summary>
            public long Linhas { get; set; }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Report_Estatisticas));
            this.ribbonControl_Estatisticas = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recomendacao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Estatisticas = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Fullscan = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem_DB = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage_Estatisticas = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Executar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl_Estatisticas = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Estatisticas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Estatisticas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Schema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estatistica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linhas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Amostra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modificacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modificado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Atualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sugestao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Result = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Estatisticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas.Panel1)).BeginInit();
            this.splitContainerControl_Estatisticas.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas.Panel2)).BeginInit();
            this.splitContainerControl_Estatisticas.Panel2.SuspendLayout();
            this.splitContainerControl_Estatisticas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Estatisticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Estatisticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Result.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Estatisticas
            // 
            this.ribbonControl_Estatisticas.AllowMinimizeRibbon = false;
            this.ribbonControl_Estatisticas.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Estatisticas.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Estatisticas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Estatisticas.ExpandCollapseItem,
			this.barButtonItem_Atualizar,
            this.barButtonItem_Atualizar_Estatisticas,
            this.barButtonItem_Cancelar,
            this.barCheckItem_Fullscan,
            this.barStaticItem_DB,
            this.barButtonItem_Recomendacao});
            this.ribbonControl_Estatisticas.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Estatisticas.MaxItemId = 7;
            this.ribbonControl_Estatisticas.Name = "ribbonControl_Estatisticas";
            this.ribbonControl_Estatisticas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Estatisticas});
            this.ribbonControl_Estatisticas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Estatisticas.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Estatisticas.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Estatisticas.ShowQatLocationSelector = false;
            this.ribbonControl_Estatisticas.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Estatisticas.Size = new System.Drawing.Size(900, 57);
            this.ribbonControl_Estatisticas.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Estatisticas.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê as estatísticas da base";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Atualizar_Estatisticas
            // 
            this.barButtonItem_Atualizar_Estatisticas.Caption = "Atualizar Estatísticas";
            this.barButtonItem_Atualizar_Estatisticas.Hint = "Atualiza as estatísticas marcadas, uma por vez. Cancelar para depois da que está em" +
    " andamento";
            this.barButtonItem_Atualizar_Estatisticas.Id = 2;
            this.barButtonItem_Atualizar_Estatisticas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar_Estatisticas.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar_Estatisticas.Name = "barButtonItem_Atualizar_Estatisticas";
            // 
            // barButtonItem_Recomendacao
            // 
            this.barButtonItem_Recomendacao.Caption = "Seguir Recomendação";
            this.barButtonItem_Recomendacao.Hint = "Marca só as estatísticas com sugestão \"Atualizar\" e atualiza, com a mesma confirma" +
    "ção";
            this.barButtonItem_Recomendacao.Id = 6;
            this.barButtonItem_Recomendacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recomendacao.ImageOptions.SvgImage")));
            this.barButtonItem_Recomendacao.Name = "barButtonItem_Recomendacao";
            // 
            // barButtonItem_Cancelar
            // 
            this.barButtonItem_Cancelar.Caption = "Cancelar";
            this.barButtonItem_Cancelar.Hint = "Para depois da estatística em andamento";
            this.barButtonItem_Cancelar.Id = 3;
            this.barButtonItem_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            // 
            // barCheckItem_Fullscan
            // 
            this.barCheckItem_Fullscan.Caption = "Leitura Completa";
            this.barCheckItem_Fullscan.Hint = "WITH FULLSCAN em todas as marcadas. Desmarcado: leitura completa só até 1 milhão d" +
    "e linhas e a amostra padrão do SQL Server acima disso";
            this.barCheckItem_Fullscan.Id = 4;
            this.barCheckItem_Fullscan.Name = "barCheckItem_Fullscan";
            // 
            // barStaticItem_DB
            // 
            this.barStaticItem_DB.Caption = "Base";
            this.barStaticItem_DB.Id = 5;
            this.barStaticItem_DB.Name = "barStaticItem_DB";
            // 
            // ribbonPage_Estatisticas
            // 
            this.ribbonPage_Estatisticas.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lista,
            this.ribbonPageGroup_Executar});
            this.ribbonPage_Estatisticas.Name = "ribbonPage_Estatisticas";
            this.ribbonPage_Estatisticas.Text = "Principal";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barStaticItem_DB);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar, true);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // ribbonPageGroup_Executar
            // 
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barButtonItem_Recomendacao);
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barButtonItem_Atualizar_Estatisticas);
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barButtonItem_Cancelar);
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barCheckItem_Fullscan, true);
            this.ribbonPageGroup_Executar.Name = "ribbonPageGroup_Executar";
            this.ribbonPageGroup_Executar.Text = "Executar";
            // 
            // splitContainerControl_Estatisticas
            // 
            this.splitContainerControl_Estatisticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Estatisticas.Horizontal = false;
            this.splitContainerControl_Estatisticas.Location = new System.Drawing.Point(0, 57);
            this.splitContainerControl_Estatisticas.Name = "splitContainerControl_Estatisticas";
            this.splitContainerControl_Estatisticas.Panel1.Controls.Add(this.gridControl_Estatisticas);
            this.splitContainerControl_Estatisticas.Panel1.Text = "Panel1";
            this.splitContainerControl_Estatisticas.Panel2.Controls.Add(this.memoEdit_Result);
            this.splitContainerControl_Estatisticas.Panel2.Text = "Panel2";
            this.splitContainerControl_Estatisticas.Size = new System.Drawing.Size(900, 543);
            this.splitContainerControl_Estatisticas.SplitterPosition = 400;
            this.splitContainerControl_Estatisticas.TabIndex = 1;
            // 
            // gridControl_Estatisticas
            // 
            this.gridControl_Estatisticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Estatisticas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Estatisticas.MainView = this.gridView_Estatisticas;
            this.gridControl_Estatisticas.Name = "gridControl_Estatisticas";
            this.gridControl_Estatisticas.Size = new System.Drawing.Size(900, 400);
            this.gridControl_Estatisticas.TabIndex = 0;
            this.gridControl_Estatisticas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Estatisticas});
            // 
            // gridView_Estatisticas
            // 
            this.gridView_Estatisticas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Schema,
            this.gridColumn_Tabela,
            this.gridColumn_Estatistica,
            this.gridColumn_Origem,
            this.gridColumn_Linhas,
            this.gridColumn_Amostra,
            this.gridColumn_Modificacoes,
            this.gridColumn_Modificado,
            this.gridColumn_Ultima_Atualizacao,
            this.gridColumn_Dias,
            this.gridColumn_Sugestao});
            gridFormatRule1.Column = this.gridColumn_Sugestao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Sugestao;
            gridFormatRule1.Name = "Format_Atualizar";
            formatConditionRuleExpression1.Expression = "[Sugestao] = 'Atualizar'";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Estatisticas.FormatRules.Add(gridFormatRule1);
            this.gridView_Estatisticas.GridControl = this.gridControl_Estatisticas;
            this.gridView_Estatisticas.Name = "gridView_Estatisticas";
            this.gridView_Estatisticas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Estatisticas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Schema
            // 
            this.gridColumn_Schema.Caption = "Schema";
            this.gridColumn_Schema.FieldName = "SchemaName";
            this.gridColumn_Schema.Name = "gridColumn_Schema";
            this.gridColumn_Schema.Visible = true;
            this.gridColumn_Schema.VisibleIndex = 0;
            this.gridColumn_Schema.Width = 70;
            // 
            // gridColumn_Tabela
            // 
            this.gridColumn_Tabela.Caption = "Tabela";
            this.gridColumn_Tabela.FieldName = "TableName";
            this.gridColumn_Tabela.Name = "gridColumn_Tabela";
            this.gridColumn_Tabela.Visible = true;
            this.gridColumn_Tabela.VisibleIndex = 1;
            this.gridColumn_Tabela.Width = 180;
            // 
            // gridColumn_Estatistica
            // 
            this.gridColumn_Estatistica.Caption = "Estatística";
            this.gridColumn_Estatistica.FieldName = "Estatistica";
            this.gridColumn_Estatistica.Name = "gridColumn_Estatistica";
            this.gridColumn_Estatistica.Visible = true;
            this.gridColumn_Estatistica.VisibleIndex = 2;
            this.gridColumn_Estatistica.Width = 200;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 3;
            this.gridColumn_Origem.Width = 80;
            // 
            // gridColumn_Linhas
            // 
            this.gridColumn_Linhas.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Linhas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linhas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linhas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linhas.Caption = "Linhas";
            this.gridColumn_Linhas.DisplayFormat.FormatString = "N0";
            this.gridColumn_Linhas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linhas.FieldName = "Linhas";
            this.gridColumn_Linhas.Name = "gridColumn_Linhas";
            this.gridColumn_Linhas.OptionsColumn.FixedWidth = true;
            this.gridColumn_Linhas.Visible = true;
            this.gridColumn_Linhas.VisibleIndex = 4;
            this.gridColumn_Linhas.Width = 90;
            // 
            // gridColumn_Amostra
            // 
            this.gridColumn_Amostra.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Amostra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Amostra.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Amostra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Amostra.Caption = "Amostra (%)";
            this.gridColumn_Amostra.FieldName = "Amostra_Pct";
            this.gridColumn_Amostra.Name = "gridColumn_Amostra";
            this.gridColumn_Amostra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Amostra.Visible = true;
            this.gridColumn_Amostra.VisibleIndex = 5;
            this.gridColumn_Amostra.Width = 70;
            // 
            // gridColumn_Modificacoes
            // 
            this.gridColumn_Modificacoes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Modificacoes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Modificacoes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Modificacoes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Modificacoes.Caption = "Modificações";
            this.gridColumn_Modificacoes.DisplayFormat.FormatString = "N0";
            this.gridColumn_Modificacoes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Modificacoes.FieldName = "Modificacoes";
            this.gridColumn_Modificacoes.Name = "gridColumn_Modificacoes";
            this.gridColumn_Modificacoes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Modificacoes.Visible = true;
            this.gridColumn_Modificacoes.VisibleIndex = 6;
            this.gridColumn_Modificacoes.Width = 90;
            // 
            // gridColumn_Modificado
            // 
            this.gridColumn_Modificado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Modificado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Modificado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Modificado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Modificado.Caption = "Modificado (%)";
            this.gridColumn_Modificado.FieldName = "Modificado_Pct";
            this.gridColumn_Modificado.Name = "gridColumn_Modificado";
            this.gridColumn_Modificado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Modificado.Visible = true;
            this.gridColumn_Modificado.VisibleIndex = 7;
            this.gridColumn_Modificado.Width = 80;
            // 
            // gridColumn_Ultima_Atualizacao
            // 
            this.gridColumn_Ultima_Atualizacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Atualizacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Atualizacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Atualizacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Atualizacao.Caption = "Última Atualização";
            this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Atualizacao.FieldName = "Ultima_Atualizacao";
            this.gridColumn_Ultima_Atualizacao.Name = "gridColumn_Ultima_Atualizacao";
            this.gridColumn_Ultima_Atualizacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultima_Atualizacao.Visible = true;
            this.gridColumn_Ultima_Atualizacao.VisibleIndex = 8;
            this.gridColumn_Ultima_Atualizacao.Width = 110;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dias.Caption = "Dias";
            this.gridColumn_Dias.FieldName = "Dias";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias.Visible = true;
            this.gridColumn_Dias.VisibleIndex = 9;
            this.gridColumn_Dias.Width = 50;
            // 
            // gridColumn_Sugestao
            // 
            this.gridColumn_Sugestao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sugestao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sugestao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sugestao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sugestao.Caption = "Sugestão";
            this.gridColumn_Sugestao.FieldName = "Sugestao";
            this.gridColumn_Sugestao.Name = "gridColumn_Sugestao";
            this.gridColumn_Sugestao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sugestao.Visible = true;
            this.gridColumn_Sugestao.VisibleIndex = 10;
            this.gridColumn_Sugestao.Width = 100;
            // 
            // memoEdit_Result
            // 
            this.memoEdit_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Result.Location = new System.Drawing.Point(0, 0);
            this.memoEdit_Result.Name = "memoEdit_Result";
            this.memoEdit_Result.Properties.ReadOnly = true;
            this.memoEdit_Result.Size = new System.Drawing.Size(900, 133);
            this.memoEdit_Result.TabIndex = 0;
            this.memoEdit_Result.TabStop = false;
            // 
            // uscSQL_Editor_Report_Estatisticas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Estatisticas);
            this.Controls.Add(this.ribbonControl_Estatisticas);
            this.Name = "uscSQL_Editor_Report_Estatisticas";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Estatisticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas.Panel1)).EndInit();
            this.splitContainerControl_Estatisticas.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas.Panel2)).EndInit();
            this.splitContainerControl_Estatisticas.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Estatisticas)).EndInit();
            this.splitContainerControl_Estatisticas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Estatisticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Estatisticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Result.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
