using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)] //Não mostrar na caixa de ferramentas
    public partial class uscSQL_Editor_Restore : UserControl
    {
        private SQLRestore myRestore; //conexão com o servidor

        private readonly List<SQLRestore_Item> myItens = new List<SQLRestore_Item>(); //a fila que aparece na grid

        /// <summary>
        /// Replaced by a new list on each run and never edited in place, so rows removed from the
        /// grid afterwards still count in the results of the last run.
        /// </summary>
        private List<SQLRestore_Item> myExecucao = new List<SQLRestore_Item>(); //a fila que a execução está rodando, em ordem

        private readonly BackgroundWorker myWorker = new BackgroundWorker { WorkerReportsProgress = true };

        /// <summary>
        /// volatile because the UI thread writes it and the worker thread reads it through the
        /// lambda passed to Executar_Fila.
        /// </summary>
        private volatile bool myCancelar = false; //vira verdadeiro quando vai cancelar

        /// <summary>
        /// Lets the host check whether a run is still going before closing the tab.
        /// </summary>
        public bool CALTARIX_IsBusy => myWorker.IsBusy;

        public event EventHandler<SQLRestore_Atualizar_EventArgs> CALTARIX_Atualizar_Bases; //evento disparado com os backups restaurados para atualizar pela RalviVo

        public bool CALTARIX_Exibir_Atualizar_Bases //mostra ou esconde o botão de atualizar a aba, para não aparecer onde não faz sentido
        {
            get { return barButtonItem_Atualizar_Bases.Visibility == DevExpress.XtraBars.BarItemVisibility.Always; }
            set { barButtonItem_Atualizar_Bases.Visibility = value ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never; }
        }

        public uscSQL_Editor_Restore()
        {
            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Adicionar.ItemClick += (s, e) => Adicionar();
            barButtonItem_Remover.ItemClick += (s, e) => Remover();
            barButtonItem_Limpar.ItemClick += (s, e) => Limpar();
            barButtonItem_Restaurar.ItemClick += (s, e) => Restaurar();
            barButtonItem_Cancelar.ItemClick += (s, e) => Cancelar();
            barButtonItem_Atualizar_Conexoes.ItemClick += (s, e) => Atualizar_Conexoes();
            barButtonItem_Atualizar_Bases.ItemClick += (s, e) => Pedir_Atualizacao();

            // Only a change of the target base can alter the status of the row, so only that
            // column triggers a new validation against the server lists.
            gridView_Fila.CellValueChanged += (s, e) => { if (e.Column.FieldName == "Base_Destino") Validar(); };
            // Rows already restored cannot be edited, so their target and compatibility stay as
            // they were when restored.
            gridView_Fila.ShowingEditor += (s, e) =>
            {
                SQLRestore_Item iItem = gridView_Fila.GetRow(gridView_Fila.FocusedRowHandle) as SQLRestore_Item;
                if (iItem != null && iItem.Executado_Com_Sucesso) e.Cancel = true;
            };
            gridView_Fila.MasterRowExpanded += (s, e) =>
            {
                // The detail view only exists once the row is expanded, hence the fit is done here
                // and not on load.
                if (gridView_Fila.GetVisibleDetailView(e.RowHandle) is GridView iDetalhe) iDetalhe.BestFitColumns();
            };
            gridView_Fila.RowCellStyle += (s, e) =>
            {
                SQLRestore_Item iItem = gridView_Fila.GetRow(e.RowHandle) as SQLRestore_Item;
                if (iItem == null) return;
                // Nova is the only state with no warning color here. Rows already restored lose
                // the warning even if the server now reports them as existing.
                if (e.Column.FieldName == "Situacao" && iItem.Situacao != "Nova" && !iItem.Executado_Com_Sucesso) e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning; //base que já existe, em uso ou inválida
                else if (e.Column.FieldName == "Compat_Descricao" && iItem.Leitura_Ok && iItem.Compat_Backup < 140) e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning; //compatibilidade antiga
                else if (e.Column.FieldName == "Ultima_Gravacao_Descricao" && iItem.Gravacao_Recente && !iItem.Executado_Com_Sucesso) e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning; //base com gravação recente, pode estar em uso de verdade
                else if (e.Column.FieldName == "Resultado" && iItem.Resultado == "Concluída") e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
                else if (e.Column.FieldName == "Resultado" && (iItem.Resultado == "Erro" || iItem.Resultado == "Concluída com aviso" || iItem.Resultado == "Não executada")) e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning; //deixar destacado para ser visto antes de olhar a fila inteira
            };

            myWorker.DoWork += MyWorker_DoWork;
            myWorker.ProgressChanged += (s, e) => Atualizar_Execucao();
            myWorker.RunWorkerCompleted += MyWorker_RunWorkerCompleted;
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos iAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Fila.CALTARIX_Ajustar_UI(iAtributos);
            gridView_Fila.CALTARIX_Definir_Campos_Editaveis("Base_Destino", "Elevar_Compat"); //só Base de Destino e Elevar Compat são editáveis
            gridControl_Fila.DataSource = myItens;
        }

        /// <summary>
        /// Conecta no servidor e preenche o que precisa ser lido de lá.
        /// </summary>
        public Exception Carregar(string sString_Conexao)
        {
            // A new SQLRestore replaces the previous one, so calling Carregar again points the
            // panel to another server. An error is returned, not shown, and the labels stay
            // unchanged in that case.
            myRestore = new SQLRestore(sString_Conexao);
            Exception iErro = myRestore.Carregar_Servidor();
            if (iErro != null) return iErro;

            labelControl_Servidor.Text = $"Servidor: {myRestore.Servidor}  |  {myRestore.Versao_Servidor}  |  Compatibilidade máxima {myRestore.Compat_Maximo}";
            // The column caption shows the target level, for example "Elevar para 160" when the
            // server maximum is 160.
            gridColumn_Elevar_Compat.Caption = $"Elevar para {myRestore.Compat_Maximo}";
            textEdit_Pasta_Dados.Text = myRestore.Pasta_Dados_Padrao;
            textEdit_Pasta_Log.Text = myRestore.Pasta_Log_Padrao;
            return null;
        }

        /// <summary>
        /// Relê o servidor e confere a fila de novo.
        /// </summary>
        private void Atualizar_Conexoes()
        {
            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                Exception iErro = myRestore.Carregar_Servidor();
                if (iErro != null)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    GlobalUtil.Erros.Processar_Erro(iErro);
                    return;
                }

                Validar();
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        
        /// <summary>
        /// Abre o explorador de arquivos para a pessoa indicar os backups que quer restaurar. Os que já estão na fila são ignorados.
        /// </summary>
        private void Adicionar()
        {
            xtraOpenFileDialog_Bak.Title = "Selecionar backups para restaurar";
            xtraOpenFileDialog_Bak.Filter = "Backup do SQL Server (*.bak)|*.bak|Todos os arquivos (*.*)|*.*";
            xtraOpenFileDialog_Bak.Multiselect = true;
            xtraOpenFileDialog_Bak.FileName = string.Empty;

            if (xtraOpenFileDialog_Bak.ShowDialog() != DialogResult.OK) return;

            //Deixar de fora os backups que já estão na fila

            List<string> iArquivos = xtraOpenFileDialog_Bak.FileNames.Where(f => !myItens.Any(i => string.Equals(i.Arquivo, f, StringComparison.OrdinalIgnoreCase))).ToList();
            if (iArquivos.Count == 0) return;

            try
            {
                //Ler cada backup

                this.CALTARIX_Trabalho_Iniciar();

                // Reading, suggesting compatibility and adding happen in this order, so Validar
                // then sees the new rows with their suggestion already set.
                List<SQLRestore_Item> iNovos = myRestore.Ler_Arquivos(iArquivos);
                myRestore.Sugerir_Elevar_Compat(iNovos);
                myItens.AddRange(iNovos);

                //Atualizar a tela

                Validar();
                gridView_Fila.BestFitColumns();
            }
            catch (Exception e)
            {
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(e);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Tira da fila os backups marcados. Isso só tira da tela, nada é apagado no disco.
        /// </summary>
        private void Remover()
        {
            List<SQLRestore_Item> iRemover = gridView_Fila.CALTARIX_Pegar_RowHandles(false).Select(h => gridView_Fila.GetRow(h) as SQLRestore_Item).Where(i => i != null).ToList();
            if (iRemover.Count == 0) return;

            // Compares by reference, so only the exact marked row objects leave the queue.
            myItens.RemoveAll(i => iRemover.Contains(i));
            gridView_Fila.ClearSelection();
            Validar();
        }

        /// <summary>
        /// Tira todas as bases da fila. Não apaga nada do servidor nem do disco.
        /// </summary>
        private void Limpar()
        {
            if (myItens.Count == 0) return;
            // The question names the current count, for example "Tirar os 3 arquivos da fila?".
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao($"Tirar os {myItens.Count} arquivos da fila?") == GlobalUtil.Mensagem.WindowsDialogResult.No) return;

            myItens.Clear();
            Validar();
        }

        private void Validar()
        {
            myRestore.Validar(myItens);
            gridControl_Fila.RefreshDataSource();
            Atualizar_Resumo();
        }

        private void Atualizar_Resumo()
        {
            if (myWorker.IsBusy)
            {
                // A row counts as finished once it has left Aguardando and is no longer in a
                // Restaurando state. For example, with 5 rows where 2 finished, 1 is restoring and
                // 2 wait, it shows 2 of 5.
                int iExecutadas = myExecucao.Count(i => i.Resultado != "Aguardando" && !i.Resultado.StartsWith("Restaurando"));
                labelControl_Resumo.Text = myCancelar ? $"Cancelando. A base em andamento termina antes de parar.  |  Terminadas: {iExecutadas} de {myExecucao.Count}" : $"Restaurando  |  Terminadas: {iExecutadas} de {myExecucao.Count}";
            }
            else
            {
                // Rows already restored are left out of Substituir and Em uso, because after a run
                // the server re-read shows them as existing bases.
                int iSubstituir = myItens.Count(i => i.Situacao == "Substituir" && !i.Executado_Com_Sucesso);
                int iOcupadas = myItens.Count(i => (i.Situacao == "Em uso" || i.Situacao == "Bloqueada") && !i.Executado_Com_Sucesso);
                int iInvalidas = myItens.Count(i => i.Situacao == "Inválida");
                int iExecutadas = myItens.Count(i => i.Executado_Com_Sucesso);
                labelControl_Resumo.Text = $"Na fila: {myItens.Count}  |  Substituir: {iSubstituir}  |  Em uso: {iOcupadas}  |  Inválidas: {iInvalidas}  |  Restauradas: {iExecutadas}";
            }
        }

        /// <summary>
        /// Mostra o aviso do que vai acontecer e, se a pessoa confirmar, deixa o worker restaurar uma base por uma.
        /// </summary>
        private void Restaurar()
        {
            if (myWorker.IsBusy) return;

            // The open cell editor is committed before the server is read again, so a target name
            // typed but not confirmed still gets validated and restored.
            gridView_Fila.PostEditor();
            gridView_Fila.UpdateCurrentRow(); //a célula que ficou aberta para edição sobe para a fila

            //Antes da confirmação o servidor é relido, assim os avisos de Em uso e de Gravação recente são de agora e não de quando a fila foi montada
            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                // The server is read again right before confirming, so Em uso, Bloqueada and the
                // recent-write warning reflect the server now and not the moment the row was
                // added.
                Exception iErro = myRestore.Carregar_Servidor();
                if (iErro != null)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    GlobalUtil.Erros.Processar_Erro(iErro);
                    return;
                }

                Validar();
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            //Deixar de fora as que já não podem mais ser restauradas

            List<SQLRestore_Item> iProntas = myItens.Where(i => i.Pronto_Para_Restaurar).ToList();
            if (iProntas.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma linha pronta para restaurar. Adicione backups ou resolva as linhas Inválida, Em uso e Bloqueada.", this);
                return;
            }

            List<SQLRestore_Item> iNovas = iProntas.Where(i => i.Situacao == "Nova").ToList();
            string iDados = textEdit_Pasta_Dados.Text.Trim();
            string iLog = textEdit_Pasta_Log.Text.Trim();
            // The folders are checked only when at least one new base is in the run. Replaced
            // bases keep their existing files, so a queue made only of Substituir rows runs even
            // with empty or missing folders.
            if (iNovas.Count > 0 && (iDados.Length == 0 || !Directory.Exists(iDados) || iLog.Length == 0 || !Directory.Exists(iLog)))
            {
                GlobalUtil.Mensagem.Exibir_Aviso($"Há {iNovas.Count} bases novas na fila e a pasta de dados ou de log não existe neste servidor. Confira as pastas das bases novas logo abaixo dos botões. O padrão da instância é Dados {myRestore.Pasta_Dados_Padrao} e Log {myRestore.Pasta_Log_Padrao}.", this);
                return;
            }

            // The trimmed folders go to myRestore only after they pass the check, so the worker
            // never receives a folder that failed it.
            myRestore.Pasta_Dados = iDados;
            myRestore.Pasta_Log = iLog;

            //Montar o aviso do que vai acontecer

            List<SQLRestore_Item> iSubstituir = iProntas.Where(i => i.Situacao == "Substituir").ToList();
            int iInvalidas = myItens.Count(i => i.Situacao == "Inválida");
            int iMirado = myItens.Count(i => (i.Situacao == "Em uso" || i.Situacao == "Bloqueada") && !i.Executado_Com_Sucesso);
            // Only rows whose backup is below the server maximum count, since raising an equal
            // level changes nothing.
            int iElevar = iProntas.Count(i => i.Elevar_Compat && i.Compat_Backup < myRestore.Compat_Maximo);

            StringBuilder iMensagem = new StringBuilder();
            iMensagem.AppendLine($"Restaurar {iProntas.Count} bases em {myRestore.Servidor}.");

            if (iSubstituir.Count > 0)
            {
                iMensagem.AppendLine();
                iMensagem.AppendLine($"{iSubstituir.Count} bases já existem, estão sem conexões abertas e serão substituídas nos mesmos arquivos:");
                foreach (SQLRestore_Item iItem in iSubstituir) iMensagem.AppendLine("  - " + iItem.Base_Destino);

                List<SQLRestore_Item> iRecentes = iSubstituir.Where(i => i.Gravacao_Recente).ToList();
                if (iRecentes.Count > 0)
                {
                    iMensagem.AppendLine();
                    iMensagem.AppendLine($"Atenção: {iRecentes.Count} delas receberam gravação nas últimas 24 horas e podem estar em uso real:");
                    // Value is safe to read here because Gravacao_Recente is only expected on rows
                    // that have a last write date. The elapsed time is measured against local
                    // DateTime.Now.
                    foreach (SQLRestore_Item iItem in iRecentes) iMensagem.AppendLine("  - " + iItem.Base_Destino + ", última gravação há " + SQLRestore.Formatar_Tempo(DateTime.Now - iItem.Ultima_Gravacao.Value));
                }
            }

            if (iNovas.Count > 0)
            {
                iMensagem.AppendLine();
                iMensagem.AppendLine($"{iNovas.Count} bases novas vão para Dados {iDados} e Log {iLog}.");
            }

            iMensagem.AppendLine();
            // The checkbox value is passed as the worker argument, so a change after starting
            // could not affect the run; it is also disabled while running.
            iMensagem.AppendLine(barCheckItem_Recovery_Simple.Checked ? "Todas passam para Recovery SIMPLE." : "O Recovery fica como veio no backup.");
            if (iElevar > 0) iMensagem.AppendLine($"{iElevar} bases terão a compatibilidade elevada para {myRestore.Compat_Maximo}.");
            if (iMirado > 0) iMensagem.AppendLine($"{iMirado} bases em uso ou bloqueadas ficam de fora.");
            if (iInvalidas > 0) iMensagem.AppendLine($"{iInvalidas} linhas inválidas ficam de fora.");
            iMensagem.AppendLine();
            iMensagem.Append("Continuar?");

            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(iMensagem.ToString(), this) == GlobalUtil.Mensagem.WindowsDialogResult.No) return;

            //Congelar a fila que vai rodar e deixar o worker restaurar uma por uma

            myExecucao = iProntas;
            // The flag must be reset before every run, or a cancel from the previous run would
            // stop this one at its first boundary.
            myCancelar = false;
            // The screen is locked before RunWorkerAsync so the queue and the folders cannot
            // change between the confirmation and the start of the first restore.
            Bloquear_Tela(true);
            myWorker.RunWorkerAsync(barCheckItem_Recovery_Simple.Checked);
        }

        /// <summary>
        /// Só marca o cancelamento. O worker para sozinho na fronteira entre um restore e o próximo, sem cortar uma recuperação no meio.
        /// </summary>
        private void Cancelar()
        {
            if (!myWorker.IsBusy) return;

            // The button is disabled at once so a second click does nothing. The base being
            // restored always finishes before the worker stops.
            myCancelar = true;
            barButtonItem_Cancelar.Enabled = false;
            Atualizar_Resumo();
        }

        /// <summary>
        /// Em segundo plano. Quem termina uma base avisa o worker pelo ReportProgress, dai a Atualizar_Execucao desenha na grid.
        /// </summary>
        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool iRecoverySimple = (bool)e.Argument;
            // Runs off the UI thread, so the grid must not be touched here; each finished item
            // goes back through ReportProgress and is drawn on the UI thread by
            // Atualizar_Execucao. The cancel check is a lambda that reads the volatile flag, so a
            // click made after the run starts is still seen.
            myRestore.Executar_Fila(myExecucao, iRecoverySimple, () => myCancelar, item => myWorker.ReportProgress(0, item));
        }

        private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unlocking comes first so the screen is usable again even if the worker failed.
            Bloquear_Tela(false);

            // When the worker threw, the grid is redrawn so the rows finished before the failure
            // show their result, and the counts and the offer to update are skipped.
            if (e.Error != null)
            {
                Atualizar_Execucao();
                GlobalUtil.Erros.Processar_Erro(e.Error);
                return;
            }

            //Reler o servidor para a fila passar a mostrar data e versão das bases que acabaram de entrar

            Exception iErro = myRestore.Carregar_Servidor();
            Validar();
            gridView_Fila.BestFitColumns();

            //Contar os resultados e contar o que fica disponível para atualizar

            int iConcluidas = myExecucao.Count(i => i.Resultado == "Concluída");
            int iConcluidasAviso = myExecucao.Count(i => i.Resultado == "Concluída com aviso");
            int iComErro = myExecucao.Count(i => i.Resultado == "Erro");
            int iNaoExecutadas = myExecucao.Count(i => i.Resultado == "Não executada");

            StringBuilder iMensagem = new StringBuilder();
            iMensagem.AppendLine("Restore terminado em " + myRestore.Servidor + ".");
            iMensagem.AppendLine();
            iMensagem.AppendLine($"Concluídas: {iConcluidas}");
            if (iConcluidasAviso > 0) iMensagem.AppendLine($"Concluídas com aviso: {iConcluidasAviso}");
            if (iComErro > 0) iMensagem.AppendLine($"Com erro: {iComErro}");
            if (iNaoExecutadas > 0) iMensagem.AppendLine($"Não executadas (cancelamento): {iNaoExecutadas}");
            if (iConcluidasAviso + iComErro > 0)
            {
                iMensagem.AppendLine();
                iMensagem.Append("O motivo de cada aviso ou erro está na coluna Detalhe da Execução.");
            }
            if (iErro != null)
            {
                iMensagem.AppendLine();
                iMensagem.Append("Não foi possível reler as bases do servidor depois do restore. " + iErro.Message);
            }

            // Offered only where the host turned the update button on and at least one base
            // finished, with or without a warning. Answering No only closes the message; the
            // button stays available.
            if (CALTARIX_Exibir_Atualizar_Bases && Pegar_Bases_Restauradas().Count > 0)
            {
                iMensagem.AppendLine();
                iMensagem.AppendLine();
                iMensagem.Append($"Abrir agora a fila do RalviVo com as {Pegar_Bases_Restauradas().Count} bases restauradas? Ela confere as bases antes, e nada é atualizado sem a sua confirmação.");
                if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(iMensagem.ToString(), this) == GlobalUtil.Mensagem.WindowsDialogResult.Yes) Pedir_Atualizacao();
            }
            else GlobalUtil.Mensagem.Exibir_Aviso(iMensagem.ToString(), this);
        }

        /// <summary>
        /// Bases que terminaram restauradas nesta aba, na ordem da fila e sem repetir.
        /// </summary>
        private List<string> Pegar_Bases_Restauradas()
        {
            // Only Concluída and Concluída com aviso count. Two rows restored to the same target
            // name yield one entry, compared without case, so "Vendas" and "VENDAS" give one base.
            return myExecucao.Where(i => i.Resultado == "Concluída" || i.Resultado == "Concluída com aviso")
                             .Select(i => i.Base_Destino)
                             .Distinct(StringComparer.OrdinalIgnoreCase)
                             .ToList();
        }

        /// <summary>
        /// Junta, com a conexão que já está aberta aqui, as bases restauradas na forma de clsDatabase para o RalviVo abrir a fila da atualização.
        /// </summary>
        private void Pedir_Atualizacao()
        {
            List<string> iBases = Pegar_Bases_Restauradas();
            if (iBases.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma base foi restaurada nesta aba ainda.", this);
                return;
            }

            SqlConnectionStringBuilder iConnectionStringBuilder = new SqlConnectionStringBuilder(myRestore.String_Conexao);
            // An empty UserID means the connection does not carry a SQL Server login, and the
            // update is refused because clsDatabase is filled with user and password.
            if (string.IsNullOrEmpty(iConnectionStringBuilder.UserID))
            {
                GlobalUtil.Mensagem.Exibir_Aviso("A atualização precisa de usuário e senha do SQL Server, e esta conexão não usa.\n\nConecte o editor com usuário e senha e tente de novo.", this);
                return;
            }

            SQLRestore_Atualizar_EventArgs iArgs = new SQLRestore_Atualizar_EventArgs();
            foreach (string iBase in iBases)
            {
                iArgs.Bases.Add(new clsDatabase
                {
                    Nome = iBase + " (restaurada)",
                    Servidor = iConnectionStringBuilder.DataSource,
                    BancoDados = iBase,
                    Usuario = iConnectionStringBuilder.UserID,
                    Senha = iConnectionStringBuilder.Password
                });
            }

            // With no subscriber nothing happens and no message is shown.
            CALTARIX_Atualizar_Bases?.Invoke(this, iArgs);
        }

        /// <summary>
        /// Manda desenhar a grid e o resumo de novo.
        /// O estado de cada linha já foi salvo em SQLRestore_Item pelo trabalho antes deste evento.
        /// </summary>
        private void Atualizar_Execucao()
        {
            gridControl_Fila.RefreshDataSource();
            Atualizar_Resumo();
        }

        /// <summary>
        /// Durante a execução só cancelar, e no fim tudo de novo. Fila mexida no meio de um restore não teria pé nem cabeça.
        /// </summary>
        private void Bloquear_Tela(bool bExecutando)
        {
            barButtonItem_Adicionar.Enabled = !bExecutando;
            barButtonItem_Remover.Enabled = !bExecutando;
            barButtonItem_Limpar.Enabled = !bExecutando;
            barButtonItem_Restaurar.Enabled = !bExecutando;
            barCheckItem_Recovery_Simple.Enabled = !bExecutando;
            barButtonItem_Atualizar_Conexoes.Enabled = !bExecutando;
            textEdit_Pasta_Dados.Enabled = !bExecutando;
            textEdit_Pasta_Log.Enabled = !bExecutando;
            barButtonItem_Cancelar.Enabled = bExecutando;
            // The update button depends on the last run having a restored base, so it remains off
            // after a run in which nothing finished.
            barButtonItem_Atualizar_Bases.Enabled = !bExecutando && Pegar_Bases_Restauradas().Count > 0;
            // Editing is turned off in the grid too, because the worker reads the rows while they
            // would be edited.
            gridView_Fila.OptionsBehavior.Editable = !bExecutando;
            Atualizar_Resumo();
        }
    }
}
