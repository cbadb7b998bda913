using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Runtime.CompilerServices;

using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using CALTARIX;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan.Componentes.SQL_Editor {
    /// <summary>
    /// Janela para executar scripts T-SQL.
    /// </summary>
    [ToolboxItem(false)]
    public class uscSQL_Editor_Query : UserControl {

        #region "Privado"
        /// <summary>
        /// This snapshot is taken on the UI thread, so the worker thread never reads the editor or
        /// the spin boxes.
        /// </summary>
        private class Parametros_Execucao {

            public string TSQL { get; set; } = string.Empty;
            public int Linha_Inicial_Editor { get; set; } = 1;
            public int CommandTimeout { get; set; } = 0;
            public int Limite_Linhas { get; set; } = 0;

        }

        /// <summary>
        /// Holds a "#DB" marker. It is replaced by "master" to list databases and by the chosen
        /// database for the editor connection.
        /// </summary>
        private string myStringConexao = string.Empty;

        // Conexão aberta com o banco do script / editor.
        private ConexaoSqlClient myConexao;

        // Momento de início da execução, usado para exibir o tempo decorrido.
        private DateTime myStart_Exec;

        // Referência ao SQLRun em execução (para o cancelar poder repassar um pedido de cancel ao SQLRun).
        // Atualizado no thread do BackgroundWorker; leitura no thread da UI no evento Cancelar — usa-se
        // 'volatile' para garantir visibilidade entre threads.
        private volatile SQLRun mySQLRun_Atual;

        // Banco de dados padrão: ao carregar os databases da conexão, é selecionado se estiver na lista.
        public string Banco_Dados_Padrao { get; set; } = String.Empty;

        // txtT_SQL
        private uscSQL_Editor_Query_TSQL myQuery = new uscSQL_Editor_Query_TSQL();

        // grdResultado
        private uscSQL_Editor_Query_Result myResultado = new uscSQL_Editor_Query_Result();

        // Flag: indica que a query teve alguma alteração não salva.
        private bool myCALTARIX_IsSavePending = false;

        // Flag: indica que a query teve alguma alteração de estado é verdadeiro somente uma vez, e serve para impedir que
        // o nome do formulário fique com asteristico (*) repetido.
        private bool myIsChangedChecked = false;

        // Nome do arquivo aberto atualmente
        private string myFilename = String.Empty;

        // Nome do arquivo sem o asteristico
        private string myNome_Original = String.Empty;

        // Nome (string) da janela que será utilizado como Caption
        private string myNome_Atual = String.Empty;

        #endregion

        #region "Componentes"

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Executar;
        private DevExpress.XtraBars.BarEditItem barEditItem_Database;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Conexao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Query;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Query;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desfazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ampliar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Reduzir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resultado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Result;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Painel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Database;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Servidor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem_Timeout;
        private DevExpress.XtraBars.BarEditItem barEditItem_Limite_Linhas;
        /// <summary>
        /// The timeout and row-limit boxes share this repository item, so changing its settings
        /// affects both.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Working;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Run;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Exec_Time;
        private System.Windows.Forms.Timer timerExec;

        #endregion


        public uscSQL_Editor_Query() {

            this.InitializeComponent();

            // This must run after InitializeComponent, because it uses the controls created there.
            this.Inicializar_Componentes();

            // Timer para atualização do label com o tempo de execução.
            // A leitura e atualização dos controles é feita no thread da interface; nunca em
            // outro thread, portanto não é necessário executar em threadsafe.
            this.timerExec.Tick += delegate {

                // The custom format needs the escaped colons. "hh" excludes whole days, so 3725
                // seconds shows 01:02:05 and 26 hours shows 02:00:00.
                TimeSpan ts_Exec = DateTime.Now.Subtract(myStart_Exec);

                this.simpleLabelItem_Exec_Time.Text = ts_Exec.ToString("hh\\:mm\\:ss");

            };

            // Acionar flag de estado para aviso de qlteração
            this.myQuery.CALTARIX_TextChanged += new EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(delegate {
                // On the first edit this marks the name and raises the event. Later keystrokes
                // change nothing, because the setter is a no-op and Ajustar_Estado_Alteracao
                // returns early.
                this.CALTARIX_IsSavePending = true;
                this.Ajustar_Estado_Alteracao();
            });

            // Evento para alterar o banco de dados que será usado pelo editor
            this.barEditItem_Database.EditValueChanged += new EventHandler(delegate {

                string DB_Atual = this.barEditItem_Database.EditValue.ToString();

                // Banco não mudou — nada a fazer.
                if (string.Equals(this.myConexao.Conexao.Database, DB_Atual, StringComparison.OrdinalIgnoreCase))
                    return;

                try {

                    // The database name is wrapped in brackets with each "]" doubled, so a name
                    // such as a]b becomes [a]]b] and stays one identifier. The USE runs on the
                    // shared connection, so it also changes the database later scripts run in.
                    this.myConexao.Executar_Sql("USE [" + DB_Atual.Replace("]", "]]") + "]");

                    this.simpleLabelItem_Database.Text = this.myConexao.Conexao.Database;

                }
                catch (Exception ex) {

                    // Falhou ao trocar o database (por exemplo: usuário sem acesso, database em modo
                    // single-user etc). Restaura o combo para o database que continua efetivamente
                    // em uso pela conexão, evitando que o usuário fique pensando que mudou quando não mudou.
                    this.barEditItem_Database.EditValue = this.myConexao.Conexao.Database;

                    // The combo reset above fires this handler again, but the equality check at
                    // the top returns at once because the combo now matches the connection, so no
                    // second USE is sent.
                    GlobalUtil.Erros.Processar_Erro(ex);
                  
                }

            });

            // Evento de click do botão e ação para executar a query
            this.barButtonItem_Executar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Executar_ItemClick);

            // Botão para cancelar o comando em execução
            this.barButtonItem_Cancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Cancelar_ItemClick);

            // Botão para salvar a query
            this.barButtonItem_Salvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object delSender, DevExpress.XtraBars.ItemClickEventArgs delE) {

                var ex_Salvar = this.Salvar();

                if (ex_Salvar != null)
                    GlobalUtil.Erros.Processar_Erro(ex_Salvar);

            });

            // Botão para limpar o comando em edição
            this.barButtonItem_Limpar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object delSender, DevExpress.XtraBars.ItemClickEventArgs delE) {

                if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja apagar todo o conteúdo?" + Environment.NewLine + Environment.NewLine + "Não é possível desfazer essa ação.", this) == GlobalUtil.Mensagem.WindowsDialogResult.Nao)
                    return;

                this.myQuery.Limpar();

            });

            // Chave-toggle do painel inferior: esconde/mostra a área de resultado.
            this.barCheckItem_Painel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object EvdSender, DevExpress.XtraBars.ItemClickEventArgs Evt) {

                // Executar sets Checked to true, and that goes through this handler to open the
                // result panel.
                if (this.barCheckItem_Painel.Checked)
                    this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            });

            // Botão para desfazer alterações do editor de query
            this.barButtonItem_Desfazer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate {


                this.myQuery.Desfazer();

            });

            // Botão para refazer alterações do editor de query
            this.barButtonItem_Refazer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate {

                this.myQuery.Refazer();

            });

            // Botão para ampliar ou reduzir a fonte do editor de query
            this.barButtonItem_Ampliar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate {

                this.myQuery.Ampliar_Fonte();

            });

            this.barButtonItem_Reduzir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate {

                this.myQuery.Reduzir_Fonte();

            });


            // Pré-carregar Background de Execução, será usado enquanto está sendo executado o script
            this.backgroundWorker_Run.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_Run_DoWork);
            this.backgroundWorker_Run.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker_Run_ProgressChanged);
            this.backgroundWorker_Run.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_Run_RunWorkerCompleted);

        }


        // Propriedades
        public ConexaoSqlClient Conexao {
            // Null until StringConexao is set, and the database handlers use it without a check.
            get { return this.myConexao; }
        }

        // Ao definir a string de conexão, são carregados os databases disponíveis.
        //
        // O marcador #DB da string de conexão é substituído pelo database selecionado.
        //
        public String StringConexao {
            get {
                return this.myStringConexao;
            }
            set {

                this.myStringConexao = value;

                // Setting the connection string queries the server on the calling thread and
                // replaces myConexao.
                this.Carregar_Databases();

            }
        }


        /// <summary>
        /// This only sets the label text. The connection comes from StringConexao.
        /// </summary>
        public String Servidor {
            get {
                return this.simpleLabelItem_Servidor.Text;
            }
            set {
                this.simpleLabelItem_Servidor.Text = value;
            }
        }


        /// <summary>
        /// Flag que identifica se tem alguma alteração pendente de salvar.
        /// </summary>
        public bool CALTARIX_IsSavePending {
            get {
                return this.myCALTARIX_IsSavePending;
            }
            // Only a change from false to true has an effect, and assigning false is ignored.
            // Clearing the flag happens only in Salvar through the field. Resetting
            // myIsChangedChecked here lets Ajustar_Estado_Alteracao rename and raise
            // CALTARIX_IsChanged once per pending period.
            set {

                // Se já está pendente então não faz nada
                if (!this.myCALTARIX_IsSavePending) {

                    this.myIsChangedChecked = false;

                    this.myCALTARIX_IsSavePending = true;

                }

            }
        }


        /// <summary>
        /// Flag que indica se está ocupado, se estiver não pode fechar.
        /// </summary>
        public bool CALTARIX_IsBusy {
            get {
                // Hosts can check this before closing, because the worker keeps using myConexao
                // until RunWorkerCompleted.
                return this.backgroundWorker_Run.IsBusy;
            }
        }

        /// <summary>
        /// Evento para avisar que tem alteração de estado, exemplo em casos de necessidade de salvamento, encerramento.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_IsChanged;


        /// <summary>
        /// Obtém o nome do caption
        /// </summary>
        public string Nome {

            get {

                return this.myNome_Atual;

            }
            set {

                // The first non-blank name becomes the original name used for the "** " marker and
                // as the default save file name. Later values change only the current caption.
                this.myNome_Atual = value;

                // No primeiro lançamento do nome automaticamente define que será o nome original
                if (Extensoes.IsNullOrWhiteSpace(this.myNome_Original))
                    this.myNome_Original = this.myNome_Atual;

            }

        }


        /// <summary>
        /// Carrega o databases que estão nessa conexão e seleciona o banco de dados correspondente a da string de conexão
        /// </summary>
        private void Carregar_Databases() {

            string sDB_Atual = string.Empty;

            // Limpar listagem
            this.repositoryItemComboBox_Conexao.Items.Clear();

            // Listar
            DataSet ds_Lista_Conexao;

            ConexaoSqlClient objConexao_Temp = null;

            // The temporary connection to master exists only to list databases. The finally closes
            // it even when listing throws, and that exception then leaves through the
            // StringConexao setter.
            try {

                // Listar databases da conexão atual — só precisa do 'master'.
                objConexao_Temp = new ConexaoSqlClient(this.myStringConexao.Replace("#DB", "master"));

                ds_Lista_Conexao = objConexao_Temp.Pegar_Lista_Banco_Dados(true);

            }
            finally {

                // Só fecha se a conexão estiver aberta.
                if (objConexao_Temp != null && objConexao_Temp.Estado_Conexao == ConnectionState.Open)
                    objConexao_Temp.Fechar();

            }

            // Adicionar listagem no combo box
            foreach (DataRow dr_Resultado in ds_Lista_Conexao.Tables[0].Rows) {

                // Names are stored in upper case, and the default is compared in upper case, so
                // the match ignores case.
                this.repositoryItemComboBox_Conexao.Items.Add(dr_Resultado["name"].ToString().ToUpper());

                if (dr_Resultado["name"].ToString().ToUpper() == this.Banco_Dados_Padrao.ToUpper())
                    sDB_Atual = this.Banco_Dados_Padrao.ToUpper();                

            }

            // Se não encontrar o banco de dados atual, então deve usar o primeiro da lista
            if (Extensoes.IsNullOrWhiteSpace(sDB_Atual))
                sDB_Atual = ds_Lista_Conexao.Tables[0].Rows[0]["name"].ToString();

            // Criar a conexão definitiva com o database selecionado.
            this.myConexao = new ConexaoSqlClient(this.myStringConexao.Replace("#DB", sDB_Atual));

            // Setar selected & Atualizar Label com o database da conexão, este último sempre será a principeal fonte para os outros comandos
            barEditItem_Database.EditValue = sDB_Atual;
            // When no name matched the default, the first row is used, so the list must hold at
            // least one database.
            this.simpleLabelItem_Database.Text = sDB_Atual;
          
        }

        /// <summary>
        /// Carrega o arquivo script e exibe na query. Garante a atribuição de filename.
        /// </summary>
        public Exception Carregar(string sArquivo) {

            // Errors are returned instead of thrown. myFilename is assigned before the load, so it
            // holds sArquivo even when the load fails.
            try {

                // Guarda o nome atual do arquivo
                this.myFilename = sArquivo;

                // Abrir o arquivo no editor
                this.myQuery.Carregar(sArquivo);

                return null;

            }
            catch (Exception ex) {

                return ex;

            }

        }

        /// <summary>
        /// Salvar o arquivo no filename, se não tiver então pergunta o nome aonde deve salvar, uma vez o filename atribuida não poderá ser alterada burt around seria dar um
        /// new na classe e substituir, mas deveria ser guardado o filename em uma variavel temporaria e passar para o componente.
        /// </summary>
        private Exception Salvar() {

            // The dialog appears only until a file name exists. After the first save, later saves
            // write straight to myFilename.
            if (Extensoes.IsNullOrWhiteSpace(this.myFilename)) {

                // Exibir dialog aonde deve salvar o arquivo e obter o nome
                this.xtraSaveFileDialog.Title = "Salvar Arquivo T-SQL";
                this.xtraSaveFileDialog.Filter = "Arquivo T-SQL (*.sql)|*.sql";
                this.xtraSaveFileDialog.FileName = myNome_Original;

                // Cancelou?
                if (this.xtraSaveFileDialog.ShowDialog() == DialogResult.Cancel)
                    return null;

                // Se já existe então avisa do arquivo existente e se o usuário quer sobrescrever
                if (File.Exists(this.xtraSaveFileDialog.FileName)) {

                    if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Já existe um arquivo com mesmo nome, deseja substituir?") == GlobalUtil.Mensagem.WindowsDialogResult.Nao) {
                        return null;
                    }

                }

                this.myFilename = this.xtraSaveFileDialog.FileName;
                // The caption becomes the chosen file name without its path. The "** " marker is
                // dropped here, and the notification that follows the save puts the caption back
                // in line with it.
                this.myNome_Original = Path.GetFileName(this.xtraSaveFileDialog.FileName);
                this.myNome_Atual = myNome_Original;


            }

            // Salvar usando o filename definido
            var ex = this.myQuery.Salvar(this.myFilename);

            // Desfazer flag de salvo
            if (ex == null) {
                // Both flags are cleared so that Ajustar_Estado_Alteracao runs once more, removes
                // the "** " prefix and notifies subscribers.
                this.myCALTARIX_IsSavePending = false;
                this.myIsChangedChecked = false;
                this.Ajustar_Estado_Alteracao();
            }

            // Retornar erro se houve algum problema
            return ex;

        }

        /// <summary>
        /// Ajusta o nome conforme o estado de alteração e avisa a mudança uma única vez.
        /// </summary>
        private void Ajustar_Estado_Alteracao() {

            // Já foi avisado
            if (this.myIsChangedChecked)
                return;

            // Marcar o nome quando há alteração pendente
            if (this.myCALTARIX_IsSavePending)
                this.myNome_Atual = "** " + this.myNome_Original;
            else
                this.myNome_Atual = this.myNome_Original;

            // Subscribers read Nome after this call. For example, an original name of Query1.sql
            // becomes "** Query1.sql" while a save is pending.
            this.CALTARIX_IsChanged?.Invoke(this, new EventArgs());

            this.myIsChangedChecked = true;

        }

        /// <summary>
        /// Inicializa o estado dos componentes visuais e encaixa os editores da área de query/result.
        /// </summary>
        private void Inicializar_Componentes() {

            // Defaults: painel de resultado oculto (visibilidade controlada pelo barCheckItem_Painel).
            this.barCheckItem_Painel.Checked = false;

            this.barButtonItem_Cancelar.Enabled = false;

            // The CheckedChanged handler is attached later in the constructor, so setting Checked
            // above does not hide the panel. The visibility is set here directly.
            this.layoutControlItem_Result.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleLabelItem_Working.Tag = "0";
            this.simpleLabelItem_Working.Text = "N/A";

            // Adicionar o txtTSQL ao UserControl
            this.myQuery.Dock = DockStyle.Fill;
            this.xtraUserControl_Query.Controls.Add(this.myQuery);

            this.myResultado.Dock = DockStyle.Fill;
            this.xtraUserControl_Resultado.Controls.Add(this.myResultado);

            // Navegar no editor para a linha do script indicada pelo resultado.
            this.myResultado.CALTARIX_Ir_Para_Linha += delegate (object s, int iLinha) {
                this.myQuery.Ir_Para_Linha(iLinha);
            };

        }


        // Eventos

        // Iniciar execução do comando em um BackgroundWorker.
        // RunWorkerCompleted e ProgressChanged disparam no thread da interface,
        // portanto não é necessário executar em threadsafe.
        //
        private void BarButtonItem_Executar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            // Desabilitar na interface
            this.barButtonItem_Executar.Enabled = false;

            // Habilitar cancelar
            this.barButtonItem_Cancelar.Enabled = true;


            // Não pode alterar o banco de dados no meio do processo.
            this.barEditItem_Database.Enabled = false;

            // Label de acompanhamento
            this.simpleLabelItem_Working.Text = "Iniciando, aguarde...";
            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Painel de saída aberto durante a execução.
            this.barCheckItem_Painel.Checked = true;

            // Limpar os resultados antes de iniciar execução
            this.myResultado.CALTARIX_Limpar_Todas_Saidas();

            this.myResultado.CALTARIX_Exibir_Tab_Execucao = true;
            this.myResultado.CALTARIX_Exibir_Tab_Erro = false;
            this.myResultado.CALTARIX_Exibir_Tab_Resultado_Tabela = false;
            this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Execucao;

            // Dar um DoEvents para que a execução aconteça imediatemente
            Application.DoEvents();

            // Preparar os parâmetros de execução: TSQL + parâmetros + linha inicial (para
            // que a execução reporte a linha física no editor em relação ao script completo,
            // independentemente de ter rodado só a seleção ou tudo).
            var oParametros = new Parametros_Execucao();

            // TSQL_Selecionado is empty when there is no selection. The line where the selection
            // starts goes with it, so SQLRun can map its messages back to editor lines.
            oParametros.TSQL = this.myQuery.TSQL_Selecionado;
            oParametros.Linha_Inicial_Editor = this.myQuery.Linha_Inicial_Selecao;

            // Nada selecionado então o TSQL_Selecionado retorna string vazia, é vazio?
            if (Extensoes.IsNullOrWhiteSpace(oParametros.TSQL)) {

                // Roda o script inteiro — padrão quando nenhuma seleção está ativa.
                oParametros.TSQL = this.myQuery.TSQL;
                oParametros.Linha_Inicial_Editor = 1;
            }

            // Convert.ToInt32 accepts the short default of the timeout box and the decimal a spin
            // edit may hold after user input.
            oParametros.CommandTimeout = Convert.ToInt32(this.barEditItem_Timeout.EditValue);
            oParametros.Limite_Linhas = Convert.ToInt32(this.barEditItem_Limite_Linhas.EditValue);

            // Configurar o background worker
            this.backgroundWorker_Run.WorkerReportsProgress = true;
            // Both flags are required. ReportProgress and CancelAsync throw
            // InvalidOperationException when the matching flag is off. RunWorkerAsync also throws
            // while the worker is busy, which is why Executar stays disabled until
            // RunWorkerCompleted.
            this.backgroundWorker_Run.WorkerSupportsCancellation = true;

            // Capturar o timecheck inicial para obter o tempo de execução
            myStart_Exec = System.DateTime.Now;

            // The timer starts only after myStart_Exec is set, so the first tick never measures
            // from an old start time.
            this.timerExec.Enabled = true;

            // Iniciar operação
            this.backgroundWorker_Run.RunWorkerAsync(oParametros);
        }

        // Cancelar a execução do script atual.
        private void BarButtonItem_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            // Desabilitar cancel
            this.barButtonItem_Cancelar.Enabled = false;

            // Informar o background worker do pedido de cancelamento
            this.backgroundWorker_Run.CancelAsync();

            // Atualizar label
            this.simpleLabelItem_Working.Text = "Cancelando, aguarde...";

            // Como CancelAsync só sinaliza a flag do BackgroundWorker, repassa o pedido também ao SQLRun em execução.
            var oSQLRun = this.mySQLRun_Atual;

            // The volatile field is read once into a local, so the null check and the call use the
            // same instance even if DoWork's finally clears the field in between. After the run
            // ends this only sets the BackgroundWorker flag.
            oSQLRun?.Cancelar();

        }

        // Envia para o BackgroundWorker a função de execução dos scripts.
        private void BackgroundWorker_Run_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {

            // Obter os parametros de execução (TSQL + limites)
            var oParametros = (Parametros_Execucao)e.Argument;

            // Criar uma componente para rodar o script, passando a mesma conexão ativa.
            var oSQLRun = new SQLRun(this.myConexao);

            // Configurar os parâmetros salvos ao executar
            oSQLRun.CALTARIX_CommandTimeout = oParametros.CommandTimeout;
            oSQLRun.CALTARIX_Limite_Linhas = oParametros.Limite_Linhas;

            // Linha física do script onde o bloco executado começa, para as mensagens refletirem o editor.
            oSQLRun.CALTARIX_Linha_Inicial_Editor = oParametros.Linha_Inicial_Editor;

            // Evento para processamento e fazer comunicação do status com o usuário
            oSQLRun.SQLRun_Working += new EventHandler<SQLRun.SQLRun_StatusEventArgs>(delegate (object delSender, SQLRun.SQLRun_StatusEventArgs delE) {

                // Atualizar a tela com o trabalho em execução (por isso precisa repassar no BackgroundWorker)
                var sMsgProgress = delE.Script_Resumido;

                // The short script text is preferred, and the status message is the fallback when
                // it is blank.
                if (Extensoes.IsNullOrWhiteSpace(sMsgProgress))
                    sMsgProgress = delE.Mensagem;

                // The percentage is not used. Only the text in UserState reaches ProgressChanged,
                // which runs on the UI thread.
                this.backgroundWorker_Run.ReportProgress(0, sMsgProgress);

            });

            // Evento para cancelar a execução
            oSQLRun.SQLRun_Cancelar += new EventHandler<SQLRun.SQLRun_CancelarEventArgs>(delegate (object delSender, SQLRun.SQLRun_CancelarEventArgs delE) {

                // Repassa a flag do BackgroundWorker para o SQLRun.
                delE.Cancelar = this.backgroundWorker_Run.CancellationPending;

            });

            // Publicar a instância antes de executar, para o Cancelar poder chamar o SQLRun.Cancelar().
            this.mySQLRun_Atual = oSQLRun;

            // The instance is published before the try and cleared in the finally, so Cancelar can
            // reach it only while Executar_Script is running.
            try {

                // O executar Script.
                var ex = oSQLRun.Executar_Script(oParametros.TSQL);

                // Se não tem erro passar a classe SQLRun como argumento de retorno
                if (ex == null) {

                    // Result holds either the SQLRun with its outputs or the exception it
                    // returned. RunWorkerCompleted tells them apart by type.
                    e.Result = oSQLRun;

                }
                else { // Abort da execução no caso de algum erro

                    // Pode ser CommandTimeout ou nulidade na consulta, de qualquer maneira estourou a exceção e
                    // devemos retornar a exceção.
                    e.Result = ex;

                }

            }
            finally {

                // Limpar a referência somente depois de terminar (sucesso ou cancelado).
                this.mySQLRun_Atual = null;

            }
        }

        // Depois do background terminar de executar, enviando os resultados para o grid de resultado
        private void BackgroundWorker_Run_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {

            // DoWork never sets e.Cancel, so e.Cancelled stays false and, unless DoWork threw
            // (e.Error), reading e.Result is allowed. A cancelled run is therefore shown through
            // the same path as a finished one, with whatever SQLRun or exception it returned.
            Exception ex_Aborted = null;
            SQLRun SQLRun = null;

            // Pegar resultado
            if (e.Error != null)
                ex_Aborted = e.Error;

            else if (e.Result is Exception)
                ex_Aborted = e.Result as Exception;

            else if (e.Result is SQLRun)
                SQLRun = e.Result as SQLRun;

            // Se não deu erro na execução atualizar a tabela com o resultado do comando, caso contrário mostrar tab = mensagens
            if (ex_Aborted == null) {

                // Carregar os resultados de tabela na grid
                foreach (var dt_Tabela in SQLRun.Resultado_Tabelas)
                    this.myResultado.CALTARIX_Adicionar_Resultado_Tabela(dt_Tabela);

                this.myResultado.CALTARIX_Carregar_Resultado_Tabelas();

                // Carregar os resultados
                this.myResultado.CALTARIX_Adicionar_Resultado_Mensagem(SQLRun.Resultado_Mensagens.ToString());

                this.myResultado.CALTARIX_Carregar_Resultado_Erros(SQLRun.Resultado_Erros);

                foreach (var Log in SQLRun.Resultado_Log_Execucao)
                    this.myResultado.CALTARIX_Adicionar_Resultado_Execucao(Log.Script, Log.Mensagem, Log.Sucesso);

                this.myResultado.CALTARIX_Atualizar_Resultado_Execucao();

                // Exibir sempre a tela de execução quando houver qlquer alteração
                this.myResultado.CALTARIX_Exibir_Tab_Execucao = true;

                // Controlar as tabs visíveis
                this.myResultado.CALTARIX_Exibir_Tab_Erro = (SQLRun.Resultado_Erros.Count > 0);
                this.myResultado.CALTARIX_Exibir_Tab_Resultado_Tabela = (SQLRun.Resultado_Tabelas.Count > 0);
                // The messages tab is shown only when the text is not blank.
                this.myResultado.CALTARIX_Exibir_Tab_Resultado_Mensagens = !Extensoes.IsNullOrWhiteSpace(SQLRun.Resultado_Mensagens.ToString());

                // Priorizar a saída baseada no quanto cada resposta é mais importante; Exemplo:
                // prioridade mais alta = Erros
                // prioridade mais baixa = Execução
                if (SQLRun.Resultado_Erros.Count > 0)
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Erro;
                else if (SQLRun.Resultado_Tabelas.Count > 0)
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Tabela;
                else if (!Extensoes.IsNullOrWhiteSpace(SQLRun.Resultado_Mensagens.ToString()))
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Mensagens;
                else
                    this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Execucao;

            }
            else {

                // Carregar a mensagem de erro na janela
                this.myResultado.CALTARIX_Adicionar_Resultado_Mensagem(ex_Aborted.ToString());

                // Exibir tab de mensagens
                this.myResultado.CALTARIX_Selecionar_Tab = uscSQL_Editor_Query_Result.eTab.Resultado_Mensagens;
            }

            // A script that contains its own USE changes the database on the shared connection, so
            // the combo is brought back in line with it. The handler this fires compares names
            // ignoring case and does not issue another USE.
            if (this.myConexao.Conexao.Database != this.barEditItem_Database.EditValue.ToString())
                this.barEditItem_Database.EditValue = this.myConexao.Conexao.Database;

            this.simpleLabelItem_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Desabilitar o cancel (campo de acompanhamento)
            this.barButtonItem_Cancelar.Enabled = false;

            // Habilitar na interface
            this.barButtonItem_Executar.Enabled = true;
            this.barEditItem_Database.Enabled = true;

            // Parar timer de contagem de execução
            this.timerExec.Enabled = false;
        }

        // Mostrar o que está sendo executado
        private void BackgroundWorker_Run_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {

            // Once a cancel is requested, progress messages are dropped so they do not overwrite
            // the "Cancelando, aguarde..." text.
            if (this.backgroundWorker_Run.CancellationPending == true)
                return;

            // UserState is the string passed to ReportProgress in DoWork. It is blank when both
            // the short script and the message were blank, and the check below skips it.
            var sMsg = e.UserState.ToString();

            // Exibir, pode ter mensagens nulas devido ao progress estar sendo reportado pelo NOCOUNT, desta forma não vai poluir a tela do utilizador.
            if (!Extensoes.IsNullOrWhiteSpace(sMsg))
                this.simpleLabelItem_Working.Text = "Processando: " + sMsg;

        }


        /// <summary>
        /// myQuery and myResultado are child controls, and base.Dispose disposes them with the
        /// control tree.
        /// </summary>
        protected override void Dispose(bool disposing) {

            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Query));
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Executar = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Database = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_Conexao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem_Desfazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ampliar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Reduzir = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Painel = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem_Timeout = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem_Limite_Linhas = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Resultado = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Query = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Query = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Result = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleLabelItem_Database = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Servidor = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Working = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Exec_Time = new DevExpress.XtraLayout.SimpleLabelItem();
            this.xtraSaveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
            this.backgroundWorker_Run = new System.ComponentModel.BackgroundWorker();
            this.timerExec = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Conexao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Query)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Servidor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Working)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Exec_Time)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barButtonItem_Executar,
            this.barEditItem_Database,
            this.barButtonItem_Desfazer,
            this.barButtonItem_Refazer,
            this.barButtonItem_Salvar,
            this.barButtonItem_Limpar,
            this.barButtonItem_Ampliar,
            this.barButtonItem_Reduzir,
            this.barCheckItem_Painel,
            this.barEditItem_Timeout,
            this.barEditItem_Limite_Linhas,
            this.barButtonItem_Cancelar});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 27;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Conexao,
            this.repositoryItemSpinEdit1});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(925, 31);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Executar
            // 
            this.barButtonItem_Executar.Caption = "Executar";
            this.barButtonItem_Executar.Id = 1;
            this.barButtonItem_Executar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Executar.ImageOptions.SvgImage")));
            this.barButtonItem_Executar.Name = "barButtonItem_Executar";
            // 
            // barEditItem_Database
            // 
            this.barEditItem_Database.Caption = "Conexão:";
            this.barEditItem_Database.Edit = this.repositoryItemComboBox_Conexao;
            this.barEditItem_Database.EditWidth = 130;
            this.barEditItem_Database.Id = 16;
            this.barEditItem_Database.Name = "barEditItem_Database";
            // 
            // repositoryItemComboBox_Conexao
            // 
            this.repositoryItemComboBox_Conexao.AutoHeight = false;
            this.repositoryItemComboBox_Conexao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Conexao.Name = "repositoryItemComboBox_Conexao";
            this.repositoryItemComboBox_Conexao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barButtonItem_Desfazer
            // 
            this.barButtonItem_Desfazer.Hint = "Desfazer";
            this.barButtonItem_Desfazer.Id = 17;
            this.barButtonItem_Desfazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desfazer.ImageOptions.SvgImage")));
            this.barButtonItem_Desfazer.Name = "barButtonItem_Desfazer";
            // 
            // barButtonItem_Refazer
            // 
            this.barButtonItem_Refazer.Hint = "Refazer";
            this.barButtonItem_Refazer.Id = 18;
            this.barButtonItem_Refazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Refazer.ImageOptions.SvgImage")));
            this.barButtonItem_Refazer.Name = "barButtonItem_Refazer";
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 19;
            this.barButtonItem_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Limpar
            // 
            this.barButtonItem_Limpar.Caption = "Limpar";
            this.barButtonItem_Limpar.Id = 20;
            this.barButtonItem_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar.ImageOptions.SvgImage")));
            this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
            // 
            // barButtonItem_Ampliar
            // 
            this.barButtonItem_Ampliar.Hint = "Ampliar Fonte";
            this.barButtonItem_Ampliar.Id = 21;
            this.barButtonItem_Ampliar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ampliar.ImageOptions.SvgImage")));
            this.barButtonItem_Ampliar.Name = "barButtonItem_Ampliar";
            // 
            // barButtonItem_Reduzir
            // 
            this.barButtonItem_Reduzir.Hint = "Diminuir Fonte";
            this.barButtonItem_Reduzir.Id = 22;
            this.barButtonItem_Reduzir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Reduzir.ImageOptions.SvgImage")));
            this.barButtonItem_Reduzir.Name = "barButtonItem_Reduzir";
            // 
            // barCheckItem_Painel
            // 
            this.barCheckItem_Painel.Caption = "Exibir Painel";
            this.barCheckItem_Painel.Id = 23;
            this.barCheckItem_Painel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Painel.ImageOptions.SvgImage")));
            this.barCheckItem_Painel.Name = "barCheckItem_Painel";
            // 
            // barEditItem_Timeout
            // 
            this.barEditItem_Timeout.Caption = "Cmd Timeout:";
            this.barEditItem_Timeout.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem_Timeout.EditValue = ((short)(240));
            this.barEditItem_Timeout.Id = 24;
            this.barEditItem_Timeout.Name = "barEditItem_Timeout";
            // 
            // barEditItem_Limite_Linhas
            // 
            this.barEditItem_Limite_Linhas.Caption = "Máx. Linhas:";
            this.barEditItem_Limite_Linhas.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem_Limite_Linhas.EditValue = 50000;
            this.barEditItem_Limite_Linhas.EditWidth = 80;
            this.barEditItem_Limite_Linhas.Id = 26;
            this.barEditItem_Limite_Linhas.Name = "barEditItem_Limite_Linhas";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // barButtonItem_Cancelar
            // 
            this.barButtonItem_Cancelar.Caption = "Cancelar";
            this.barButtonItem_Cancelar.Id = 25;
            this.barButtonItem_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup6,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Executar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cancelar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Database);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Timeout);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Limite_Linhas);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Limpar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barCheckItem_Painel);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "ribbonPageGroup6";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Ampliar);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Reduzir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup4";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Desfazer);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Refazer);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "ribbonPageGroup5";
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.xtraUserControl_Resultado);
            this.layoutControl_Main.Controls.Add(this.xtraUserControl_Query);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 31);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1165, 461, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(925, 443);
            this.layoutControl_Main.TabIndex = 1;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // xtraUserControl_Resultado
            // 
            this.xtraUserControl_Resultado.Location = new System.Drawing.Point(2, 217);
            this.xtraUserControl_Resultado.Name = "xtraUserControl_Resultado";
            this.xtraUserControl_Resultado.Size = new System.Drawing.Size(921, 204);
            this.xtraUserControl_Resultado.TabIndex = 5;
            // 
            // xtraUserControl_Query
            // 
            this.xtraUserControl_Query.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Query.Name = "xtraUserControl_Query";
            this.xtraUserControl_Query.Size = new System.Drawing.Size(921, 201);
            this.xtraUserControl_Query.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Query,
            this.layoutControlItem_Result,
            this.splitterItem1,
            this.simpleLabelItem_Database,
            this.simpleLabelItem_Servidor,
            this.emptySpaceItem2,
            this.simpleLabelItem_Working,
            this.emptySpaceItem1,
            this.simpleLabelItem_Exec_Time});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(925, 443);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Query
            // 
            this.layoutControlItem_Query.Control = this.xtraUserControl_Query;
            this.layoutControlItem_Query.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Query.Name = "layoutControlItem_Query";
            this.layoutControlItem_Query.Size = new System.Drawing.Size(925, 205);
            this.layoutControlItem_Query.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Query.TextVisible = false;
            // 
            // layoutControlItem_Result
            // 
            this.layoutControlItem_Result.Control = this.xtraUserControl_Resultado;
            this.layoutControlItem_Result.Location = new System.Drawing.Point(0, 215);
            this.layoutControlItem_Result.Name = "layoutControlItem_Result";
            this.layoutControlItem_Result.Size = new System.Drawing.Size(925, 208);
            this.layoutControlItem_Result.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Result.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 205);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(925, 10);
            // 
            // simpleLabelItem_Database
            // 
            this.simpleLabelItem_Database.AllowHotTrack = false;
            this.simpleLabelItem_Database.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Database.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Database.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Database.ImageOptions.SvgImage")));
            this.simpleLabelItem_Database.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Database.Location = new System.Drawing.Point(622, 423);
            this.simpleLabelItem_Database.MaxSize = new System.Drawing.Size(140, 17);
            this.simpleLabelItem_Database.MinSize = new System.Drawing.Size(140, 17);
            this.simpleLabelItem_Database.Name = "simpleLabelItem_Database";
            this.simpleLabelItem_Database.Size = new System.Drawing.Size(140, 20);
            this.simpleLabelItem_Database.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Database.Text = "N/A";
            this.simpleLabelItem_Database.TextSize = new System.Drawing.Size(149, 16);
            // 
            // simpleLabelItem_Servidor
            // 
            this.simpleLabelItem_Servidor.AllowHotTrack = false;
            this.simpleLabelItem_Servidor.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Servidor.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Servidor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Servidor.ImageOptions.SvgImage")));
            this.simpleLabelItem_Servidor.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Servidor.Location = new System.Drawing.Point(772, 423);
            this.simpleLabelItem_Servidor.MaxSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.MinSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.Name = "simpleLabelItem_Servidor";
            this.simpleLabelItem_Servidor.Size = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Servidor.Text = "0.0.0.0";
            this.simpleLabelItem_Servidor.TextSize = new System.Drawing.Size(149, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(762, 423);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Working
            // 
            this.simpleLabelItem_Working.AllowHotTrack = false;
            this.simpleLabelItem_Working.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Working.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.simpleLabelItem_Working.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Working.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Working.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Working.ImageOptions.SvgImage")));
            this.simpleLabelItem_Working.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Working.Location = new System.Drawing.Point(0, 423);
            this.simpleLabelItem_Working.MaxSize = new System.Drawing.Size(0, 20);
            this.simpleLabelItem_Working.MinSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Working.Name = "simpleLabelItem_Working";
            this.simpleLabelItem_Working.Size = new System.Drawing.Size(433, 20);
            this.simpleLabelItem_Working.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Working.Text = "Executando, aguarde...";
            this.simpleLabelItem_Working.TextSize = new System.Drawing.Size(149, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(433, 423);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(104, 20);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Exec_Time
            // 
            this.simpleLabelItem_Exec_Time.AllowHotTrack = false;
            this.simpleLabelItem_Exec_Time.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Exec_Time.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Exec_Time.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Exec_Time.ImageOptions.SvgImage")));
            this.simpleLabelItem_Exec_Time.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Exec_Time.Location = new System.Drawing.Point(537, 423);
            this.simpleLabelItem_Exec_Time.MaxSize = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.MinSize = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.Name = "simpleLabelItem_Exec_Time";
            this.simpleLabelItem_Exec_Time.Size = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Exec_Time.Text = "00:00:00";
            this.simpleLabelItem_Exec_Time.TextSize = new System.Drawing.Size(149, 16);
            // 
            // xtraSaveFileDialog
            // 
            this.xtraSaveFileDialog.FileName = "xtraSaveFileDialog1";
            // 
            // timerExec
            // 
            this.timerExec.Interval = 1000;
            // 
            // uscSQL_Editor_Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscSQL_Editor_Query";
            this.Size = new System.Drawing.Size(925, 474);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Conexao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Query)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Servidor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Working)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Exec_Time)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
