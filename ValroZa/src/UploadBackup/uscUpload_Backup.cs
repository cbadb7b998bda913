/*
 * Lets the user back up the local SQL Server's databases and send each backup to the contract's
 * folder on a storage host over FTP, one database at a time, with a grid of databases and a
 * running log. The flow is Conectar (pick a server and accept it only if it runs on this machine),
 * then Atualizar (load the destination host and the database list in the background and bind them
 * to the grid), then Enviar (ask for confirmation and run the queue through
 * clsUpload_Backup.Enviar on a worker thread). The busy, queue and stop flags are shared between
 * these methods and Parar, and Gerenciar_Ribbon turns them into button states after every change.
 * Worker threads never touch controls directly: their callbacks are sent back to the UI thread
 * with BeginInvoke.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.SQL_Editor;
using ValroZa.FTP;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Util;
using static BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp;
using static ValroZa.UploadBackup.clsUpload_Backup;

namespace ValroZa.UploadBackup
{
    public partial class uscUpload_Backup : XtraUserControl
    {
        /// <summary>
        /// Set only by Conectar, and only for a server on this machine; while it is null, Atualizar
        /// does nothing and Enviar refuses to run.
        /// </summary>
        private Servidor myServidor;
        /// <summary>
        /// Destination host row read by Atualizar, or null when none is marked. It is also the
        /// source of the name that Mascarar hides.
        /// </summary>
        private DataRow myHost;
        /// <summary>
        /// Busy flag for both the refresh and the send queue. While it is true, every button except
        /// Parar is disabled.
        /// </summary>
        private bool myEnviando;
        /// <summary>
        /// True only while Enviar's queue is running, so Parar is enabled and works only then.
        /// </summary>
        private bool myFila;
        /// <summary>
        /// Stop request. It is volatile because the worker thread reads it through the () =&gt;
        /// myParar delegate while the UI thread writes it.
        /// </summary>
        private volatile bool myParar;
        /// <summary>
        /// The FTP client of the current queue, kept here so Parar can cancel a transfer that is in
        /// progress. It is cleared in Enviar's finally block.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp myFtp;
        /// <summary>
        /// Parallel to the grid rows. Rows are matched to these objects by Nome, in both
        /// Bases_Marcadas and Definir_Situacao.
        /// </summary>
        private List<Base> myBases = new List<Base>();
        /// <summary>
        /// The whole log, rewritten into the memo on each new line.
        /// </summary>
        private StringBuilder myAndamento = new StringBuilder();

        public uscUpload_Backup()
        {
            // The designer controls must exist before the grid and label styling below is applied
            // to them.
            InitializeComponent();

            // Read-only grid with selection checkboxes, so the user can mark several databases for
            // one queue.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applies the grid and label styling through the shared extension helpers.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Bases, objAtributos);
            ExtLabelControl.CALTARIX_Estilo_Informativo(labelControl_Situacao,
                                                   ExtLabelControl.eTipo_Informativo.Informacao,
                                                   ExtLabelControl.eEstilo_Informativo.Texto_Destacado);

            // Any change in focus or selection may change whether a sendable database is marked,
            // so the ribbon is recalculated.
            gridView_Bases.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Bases.SelectionChanged += (s, e) => Gerenciar_Ribbon();

            barButtonItem_Conectar.ItemClick += (s, e) => Conectar();
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar();
            barButtonItem_Enviar.ItemClick += (s, e) => Enviar();
            barButtonItem_Parar.ItemClick += (s, e) => Parar();
            // Toggling the check box reloads the list. Atualizar returns at once while no server
            // is connected.
            barCheckItem_Exibir_Todas.CheckedChanged += (s, e) => Atualizar();

            // Starts with only Conectar and Exibir Todas enabled, because no server or host is
            // known yet.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Recomputes every button from the shared flags, so any method that changes myEnviando,
        /// myFila, myParar, myServidor or myHost calls it afterwards. Enviar needs at least one
        /// marked database with an empty Motivo, since a non-empty Motivo means the database is
        /// blocked.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            barButtonItem_Conectar.Enabled = (!myEnviando);
            barButtonItem_Atualizar.Enabled = (!myEnviando) && (myServidor != null);
            barCheckItem_Exibir_Todas.Enabled = (!myEnviando);
            barButtonItem_Enviar.Enabled = (!myEnviando) &&
                                           (myHost != null) &&
                                           Bases_Marcadas().Any(b => b.Motivo.Length == 0);
            // Stays disabled once a stop is requested, so repeated clicks do not issue the cancel
            // again.
            barButtonItem_Parar.Enabled = myFila && (!myParar);
        }

        /// <summary>
        /// Returns the Base objects whose names match the keys the helper reads from the grid's
        /// "Base" column. It returns an empty list before the first load or after a refresh that
        /// found no host.
        /// </summary>
        private List<Base> Bases_Marcadas()
        {
            if (gridControl_Bases.DataSource == null)
            {
                return new List<Base>();
            }

            List<string> listNomes = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Bases, "Base", false);

            return myBases.Where(b => listNomes.Contains(b.Nome)).ToList();
        }

        /// <summary>
        /// Rewrites the Situacao cell of every row whose Base equals the database name, masking the
        /// text first. It must run on the UI thread, which is why worker callbacks reach it through
        /// BeginInvoke.
        /// </summary>
        private void Definir_Situacao(Base objBase, string sTexto)
        {
            DataTable dtbBases = gridControl_Bases.DataSource as DataTable;

            if (dtbBases == null)
            {
                return;
            }

            foreach (DataRow row in dtbBases.Rows)
            {
                if (row["Base"].ToString() == objBase.Nome)
                {
                    row["Situacao"] = Mascarar(sTexto);
                }
            }
        }

        /// <summary>
        /// The flag is set before the transfer is cancelled. The queue loop checks it before each
        /// database, and clsUpload_Backup.Enviar receives it as a delegate.
        /// </summary>
        private void Parar()
        {
            if (!myFila)
            {
                return;
            }

            myParar = true;

            if (myFtp != null)
            {
                myFtp.CALTARIX_Cancelar_Transferencia();
            }

            Escrever_Andamento("Parada da fila pedida. Um backup que já está sendo gerado termina, a compactação e o envio param, e as próximas bases não começam.");
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Passes the text and the current host's cahost_host value to
        /// clsHost_Storage.Ocultar_Servidor. When no host is loaded, it passes an empty string
        /// instead.
        /// </summary>
        private string Mascarar(string sTexto)
        {
            return clsHost_Storage.Ocultar_Servidor(sTexto, myHost == null ? string.Empty : myHost["cahost_host"].ToString());
        }

        /// <summary>
        /// Each entry is masked and prefixed with the local time, for example "14:03:27 Base1:
        /// início." Setting SelectionStart to int.MaxValue puts the caret at the end, so
        /// ScrollToCaret shows the newest line.
        /// </summary>
        private void Escrever_Andamento(string sTexto)
        {
            myAndamento.AppendLine(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, Mascarar(sTexto)));
            memoEdit_Andamento.Text = myAndamento.ToString();
            memoEdit_Andamento.SelectionStart = int.MaxValue;
            memoEdit_Andamento.ScrollToCaret();
        }

        /// <summary>
        /// A cancelled login dialog, a failed read or a remote server all leave the previous
        /// myServidor in place.
        /// </summary>
        private void Conectar()
        {
            frmSQL_Editor_Login frmLogin = new frmSQL_Editor_Login();

            if (frmLogin.ShowDialog(FindForm()) != DialogResult.OK)
            {
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();

            Servidor objServidor;

            try
            {
                objServidor = Ler_Servidor(frmLogin.StringConexao);
            }
            catch (Exception ex)
            {
                // The work indicator is released before the modal error, so it does not stay
                // active behind the dialog.
                this.CALTARIX_Trabalho_Descansar();
                Mensagem.Exibir_Erro("Não foi possível ler o servidor " + frmLogin.Servidor + ". " + ex.Message, this);
                return;
            }

            this.CALTARIX_Trabalho_Descansar();

            // Backups are written to the SQL Server machine's own disk, so a server on another
            // machine is rejected here before anything is stored.
            if (!objServidor.Local)
            {
                Mensagem.Exibir_Aviso("O servidor SQL " + objServidor.Nome + " está na máquina " + objServidor.Maquina +
                                      ", e o CALTARIXTools está em " + Environment.MachineName + ".\n\nO Upload de Backup precisa rodar na própria máquina do SQL Server, porque o backup é gravado no disco dela. Abra o CALTARIXTools no servidor e tente de novo.",
                                      this);
                return;
            }

            myServidor = objServidor;
            Atualizar();
        }

        /// <summary>
        /// This is async void, so exceptions are caught inside. myEnviando acts as the busy flag
        /// while the background reads run.
        /// </summary>
        private async void Atualizar()
        {
            if (myServidor == null)
            {
                return;
            }

            myEnviando = true;
            Gerenciar_Ribbon();
            UseWaitCursor = true;
            labelControl_Situacao.Text = "Servidor " + myServidor.Nome + ": lendo as bases e os contratos...";

            try
            {
                // Host_Destino runs off the UI thread. A null result means no host is marked as
                // destination, so the host, the list and the grid are all cleared, which keeps
                // Enviar disabled. The finally block still resets the busy state after that
                // return.
                DataRow rowHost = await Task.Run(() => Host_Destino());

                if (rowHost == null)
                {
                    myHost = null;
                    myBases = new List<Base>();
                    gridControl_Bases.DataSource = null;
                    labelControl_Situacao.Text = "Nenhum host está marcado como destino do Upload de Backup. Avise a administração (Administração do Time, aba Hosts de Storage).";
                    return;
                }

                myHost = rowHost;

                // The server and the check box state are copied into locals before Task.Run, so
                // the worker never reads UI state.
                Servidor objServidor = myServidor;
                bool bExibir_Todas = barCheckItem_Exibir_Todas.Checked;
                int iOcultas = 0;

                // iOcultas receives the number of databases outside the contract's list. Those
                // databases are left out of the list or, with Exibir Todas checked, included as
                // blocked.
                List<Base> listBases = await Task.Run(() => Listar_Bases(objServidor, rowHost, bExibir_Todas, out iOcultas));

                // The control may have been closed during the await. Touching the grid after that
                // would fail.
                if (IsDisposed)
                {
                    return;
                }

                myBases = listBases;

                // The column names must match the grid columns' FieldName values in the designer,
                // or those cells stay empty.
                DataTable dtbBases = new DataTable();
                dtbBases.Columns.Add("Base", typeof(string));
                dtbBases.Columns.Add("Tamanho_Texto", typeof(string));
                dtbBases.Columns.Add("Contrato", typeof(string));
                dtbBases.Columns.Add("Cliente", typeof(string));
                dtbBases.Columns.Add("Pasta_Destino", typeof(string));
                dtbBases.Columns.Add("Situacao", typeof(string));

                foreach (Base objBase in listBases)
                {
                    // Situacao shows the blocking Motivo when there is one. Otherwise it shows a
                    // ready message, which names Base_Principal when that field is not empty.
                    dtbBases.Rows.Add(objBase.Nome,
                                      Formatar_Tamanho(objBase.Tamanho_Arquivos),
                                      objBase.Contrato_Numero,
                                      objBase.Cliente,
                                      objBase.Pasta_Destino,
                                      objBase.Motivo.Length > 0 ? objBase.Motivo : (objBase.Base_Principal.Length > 0 ? "Pronta para enviar (repositório da base " + objBase.Base_Principal + ")" : "Pronta para enviar"));
                }

                gridControl_Bases.DataSource = dtbBases;

                int iProntas = listBases.Count(b => b.Motivo.Length == 0);
                string sOcultas = string.Empty;

                if (iOcultas > 0)
                {
                    sOcultas = bExibir_Todas ? string.Format(" {0} base(s) fora da lista de bases do contrato aparecem impedidas.", iOcultas)
                                             : string.Format(" {0} base(s) fora da lista de bases do contrato estão escondidas (Exibir Todas mostra).", iOcultas);
                }

                // For example, with 5 databases, 3 of them ready and 2 hidden, the label reads
                // "Servidor X: 5 base(s), 3 pronta(s) para enviar..." followed by the sentence
                // about the hidden ones.
                labelControl_Situacao.Text = string.Format("Servidor {0}: {1} base(s), {2} pronta(s) para enviar. Destino: {3}.{4} Base sem contrato não envia: avise a administração para corrigir o cadastro.",
                                                           myServidor.Nome,
                                                           listBases.Count,
                                                           iProntas,
                                                           rowHost["cahost_nome"],
                                                           sOcultas);
            }
            catch (Exception ex)
            {
                if (!IsDisposed)
                {
                    labelControl_Situacao.Text = "Não foi possível ler as bases.";
                    Mensagem.Exibir_Erro(Mascarar("Não foi possível ler as bases e os contratos. " + ex.Message), this);
                }
            }
            finally
            {
                if (!IsDisposed)
                {
                    myEnviando = false;
                    UseWaitCursor = false;
                    Gerenciar_Ribbon();
                }
            }
        }

        /// <summary>
        /// Runs the marked, unblocked databases as a queue, one at a time. Marked databases with a
        /// Motivo are counted as skipped and named only in the confirmation. This is async void, so
        /// failures are reported inside.
        /// </summary>
        private async void Enviar()
        {
            if (myHost == null || myServidor == null)
            {
                return;
            }

            List<Base> listSelecionadas = Bases_Marcadas();
            List<Base> listFila = listSelecionadas.Where(b => b.Motivo.Length == 0).ToList();

            if (listFila.Count == 0)
            {
                return;
            }

            int iPuladas = listSelecionadas.Count - listFila.Count;
            StringBuilder sbLista = new StringBuilder();

            foreach (Base objBase in listFila)
            {
                sbLista.AppendLine(objBase.Nome + " (" + objBase.Contrato_Numero + " " + objBase.Cliente + ") em " + objBase.Pasta_Destino);
            }

            string sPuladas = iPuladas > 0 ? string.Format("\n{0} base(s) marcada(s) estão impedidas e ficam de fora.\n", iPuladas) : string.Empty;
            string sTitulo = listFila.Count == 1 ? "Enviar o backup da base " + listFila[0].Nome + "?" :
                                                   string.Format("Enviar o backup de {0} bases, uma de cada vez?", listFila.Count);

            if (Mensagem.Exibir_Pergunta_Sim_Nao_Longa(Mascarar(string.Format("{0}\n\n{1}{2}\nO backup é uma cópia avulsa (COPY_ONLY), que não interfere na rotina de backup do cliente. O .bak e o .zip desta máquina são apagados ao fim de cada base.",
                                                                              sTitulo,
                                                                              sbLista,
                                                                              sPuladas))) != DialogResult.Yes)
            {
                return;
            }

            // The server and host are copied into locals. Every database in this run then uses
            // them, even if the fields change later.
            Servidor objServidor = myServidor;
            DataRow rowHost = myHost;

            // All three flags are set before Gerenciar_Ribbon, so the other buttons lock and Parar
            // turns on at once. myParar is cleared here so an earlier stop does not carry over
            // into this run.
            myEnviando = true;
            myFila = true;
            myParar = false;
            Gerenciar_Ribbon();
            UseWaitCursor = true;

            int iEnviadas = 0;
            int iErros = 0;
            int iCanceladas = 0;

            try
            {
                string sPasta = await Task.Run(() => Preparar_Pasta_Trabalho(objServidor));

                // listFila is never empty here, so First is safe. Only the largest database's file
                // size is compared with the free space. For example, 20 GB free against 35 GB of
                // files triggers the question, and answering No exits through the finally block
                // without a summary.
                Base objMaior = listFila.OrderByDescending(b => b.Tamanho_Arquivos).First();
                long bytesLivres = Espaco_Livre(sPasta);

                if (bytesLivres < objMaior.Tamanho_Arquivos && Mensagem.Exibir_Pergunta_Sim_Nao("A unidade de " + sPasta + " tem " + Formatar_Tamanho(bytesLivres) +
                                                                                                " livres, e os arquivos da base " + objMaior.Nome + " somam " +
                                                                                                Formatar_Tamanho(objMaior.Tamanho_Arquivos) +
                                                                                                ". O backup costuma ser menor que os arquivos, mas pode faltar espaço.\n\nContinuar mesmo assim?",
                                                                                                this) != DialogResult.Yes)
                {
                    return;
                }

                // Captured by the progress handler, which fires on the FTP thread. It holds the
                // database currently being sent, or null between databases.
                Base objAtual = null;
                BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp caltarixFtp = new BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp();
                clsHost_Storage.Configurar_FTP(caltarixFtp, rowHost);
                caltarixFtp.CALTARIX_InfoTransferencia += (s, e) =>
                {
                    // The base is read before marshalling, and the UI thread compares it again. If
                    // the transfer has already moved on, late progress for a finished database is
                    // dropped instead of overwriting its final status.
                    Base objEvento = objAtual;

                    if (!IsDisposed && IsHandleCreated && objEvento != null)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (objAtual == objEvento)
                            {
                                Definir_Situacao(objEvento, string.Format("Enviando, {0}% de {1}.", e.Percentual, Formatar_Tamanho(e.Bytes_Total)));
                            }
                        }));
                    }
                };
                // Publishing the client lets Parar cancel a transfer that is in progress.
                myFtp = caltarixFtp;

                foreach (Base objBase in listFila)
                {
                    Definir_Situacao(objBase, "Na fila.");
                }

                Escrever_Andamento(string.Format("Fila de {0} base(s). Pasta de trabalho {1}.", listFila.Count, sPasta));

                // The session lock spans the whole loop and is released by using, even on an
                // exception or an early return.
                using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao())
                {
                    int iPosicao = 0;

                    foreach (Base objBase in listFila)
                    {
                        iPosicao++;

                        // Once a stop is requested, every remaining database is marked as not sent
                        // and counted as cancelled, without starting its backup.
                        if (myParar)
                        {
                            iCanceladas++;
                            Definir_Situacao(objBase, "Não enviada: a fila foi parada.");
                            continue;
                        }

                        objAtual = objBase;
                        labelControl_Situacao.Text = string.Format("Base {0} de {1}: {2}.", iPosicao, listFila.Count, objBase.Nome);
                        Definir_Situacao(objBase, "Gerando o backup...");
                        Escrever_Andamento(objBase.Nome + ": início.");

                        // Log lines from the worker are marshalled to the UI thread, and only
                        // while the control still exists.
                        Action<string> oAtualizar = sPasso =>
                        {
                            if (!IsDisposed && IsHandleCreated)
                            {
                                BeginInvoke(new Action(() => Escrever_Andamento(sPasso)));
                            }
                        };

                        // The backup, compression, upload and cleanup of one database run on a
                        // worker thread. The stop delegate and the status callback let it check
                        // for a stop and report progress while it runs.
                        Resultado objResultado = await Task.Run(() => clsUpload_Backup.Enviar(objServidor,
                                                                                              rowHost,
                                                                                              objBase,
                                                                                              sPasta,
                                                                                              oAtualizar,
                                                                                              caltarixFtp,
                                                                                              () => myParar,
                                                                                              sSituacao => { if (!IsDisposed && IsHandleCreated) { BeginInvoke(new Action(() => Definir_Situacao(objBase, sSituacao))); } }));

                        // Cleared before the result is shown, so late FTP progress events are
                        // ignored.
                        objAtual = null;

                        // If the control closed during the await, the loop ends here. The finally
                        // block still clears myFtp.
                        if (IsDisposed)
                        {
                            return;
                        }

                        // Warnings are logged whatever the outcome, before the success, cancel or
                        // error branch.
                        foreach (string sAviso in objResultado.Avisos)
                        {
                            Escrever_Andamento(objBase.Nome + ": aviso. " + sAviso);
                        }

                        if (objResultado.OK)
                        {
                            iEnviadas++;
                            // A missing zip size is shown as zero. The duration is written as
                            // hours, minutes and seconds, for example 01:05:09.
                            Definir_Situacao(objBase, string.Format("Enviada às {0:HH:mm}: {1} ({2}) em {3:hh\\:mm\\:ss}.",
                                                                    DateTime.Now,
                                                                    objResultado.Arquivo,
                                                                    Formatar_Tamanho(objResultado.Tamanho_Zip ?? 0),
                                                                    objResultado.Duracao));
                            Escrever_Andamento(string.Format("{0}: concluído em {1:hh\\:mm\\:ss}. {2} ({3}) em {4}.",
                                                              objBase.Nome,
                                                              objResultado.Duracao,
                                                              objResultado.Arquivo,
                                                              Formatar_Tamanho(objResultado.Tamanho_Zip ?? 0),
                                                              objBase.Pasta_Destino));
                        }
                        else if (objResultado.Cancelado)
                        {
                            iCanceladas++;
                            Definir_Situacao(objBase, "Cancelada.");
                            Escrever_Andamento(objBase.Nome + ": cancelado.");
                        }
                        else
                        {
                            iErros++;
                            Definir_Situacao(objBase, "Erro: " + objResultado.Mensagem);
                            Escrever_Andamento(objBase.Nome + ": " + objResultado.Mensagem);
                        }
                    }
                }

                // For example, 3 sent, 1 failed and 0 cancelled gives "Fila concluída: 3
                // enviada(s), 1 com erro."
                string sResumo = string.Format("Fila concluída: {0} enviada(s)", iEnviadas);

                if (iErros > 0) { sResumo += string.Format(", {0} com erro", iErros); }
                if (iCanceladas > 0) { sResumo += string.Format(", {0} cancelada(s)", iCanceladas); }

                sResumo += ".";
                Escrever_Andamento(sResumo);
                labelControl_Situacao.Text = sResumo;

                StringBuilder sbFinal = new StringBuilder(sResumo + "\n\n");
                DataTable dtbBases = gridControl_Bases.DataSource as DataTable;

                foreach (Base objBase in listFila)
                {
                    // The final report reads each database's last status back from the grid, so it
                    // shows what the user saw in the Situacao column.
                    DataRow rowAtual = dtbBases == null ? null : dtbBases.AsEnumerable().FirstOrDefault(r => r["Base"].ToString() == objBase.Nome);
                    sbFinal.AppendLine(objBase.Nome + ": " + (rowAtual == null ? string.Empty : rowAtual["Situacao"].ToString()));
                }

                // The wait cursor is removed before the modal summary, which opens as a warning if
                // any database failed.
                UseWaitCursor = false;

                if (iErros > 0)
                {
                    Mensagem.Exibir_Aviso_Longo(Mascarar(sbFinal.ToString()));
                }
                else
                {
                    Mensagem.Exibir_Informacao_Longa(Mascarar(sbFinal.ToString()));
                }
            }
            catch (Exception ex)
            {
                if (!IsDisposed)
                {
                    Escrever_Andamento(ex.Message);
                    Mensagem.Exibir_Erro(Mascarar(ex.Message), this);
                }
            }
            finally
            {
                // Cleared even if the control is disposed, so Parar can never reach a finished
                // client. The flags are reset only while the control is alive.
                myFtp = null;

                if (!IsDisposed)
                {
                    myEnviando = false;
                    myFila = false;
                    myParar = false;
                    UseWaitCursor = false;
                    Gerenciar_Ribbon();
                }
            }
        }
    }
}
