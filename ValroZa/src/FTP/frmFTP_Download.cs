/*
 * Transfers a batch of files over FTP one at a time: it downloads the names in Arquivos_Remotos
 * into Destino_Local, or, if that list is empty, uploads the paths in Arquivos_Locais into
 * Local_Remoto. Callers fill the connection and list properties before showing the form, because
 * work starts on Shown. Processar runs each transfer on a worker thread and marks a step item per
 * file. For uploads it also writes a log entry through Registrar_Upload. Component events reach
 * the controls through Na_Tela. The cancel button sets the shared myCancelar flag, and the loop
 * stops once the current file returns.
 */
using BriveVan.Componentes.CALTARIXFtp;
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValroZa.FTP
{
    public partial class frmFTP_Download : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Matched against the upper-cased event name, so the incoming name's casing does not
        /// matter; matching events never reach the memo.
        /// </summary>
        private static readonly string[] cntInformacoes_Ignoradas = { "RCVBYTECOUNT", "RCVBYTESPERSEC", "SENDBYTECOUNT", "SENDBYTESPERSEC", "SENDONSOCKETFROMSOURCE" };

        /// <summary>
        /// Set only by the cancel button and never cleared, so every later check in Processar and
        /// Registrar_Upload treats the run as cancelled.
        /// </summary>
        private bool myCancelar;

        // Conexão

        public string Host { get => caltarixFtp.Host; set => caltarixFtp.Host = value; }
        public string User { get => caltarixFtp.User; set => caltarixFtp.User = value; }
        public string Pass { get => caltarixFtp.Pass; set => caltarixFtp.Pass = value; }
        /// <summary>
        /// Alternative to setting Host, User and Pass one by one; it must run before the form is
        /// shown.
        /// </summary>
        public void Copiar_Conexao(CALTARIXFtp objOrigem) => caltarixFtp.CALTARIX_Copiar_Conexao(objOrigem);

        // Identificação do host, usada ao gravar o log do upload
        public int? Host_ID { get; set; }
        /// <summary>
        /// When empty, Registrar_Upload logs Host instead.
        /// </summary>
        public string Host_Nome { get; set; } = string.Empty;

        // Diretórios
        public string Local_Remoto { get; set; } = string.Empty;

        /// <summary>
        /// A non-empty Arquivos_Remotos selects download mode even if Arquivos_Locais also has
        /// entries.
        /// </summary>
        public List<string> Arquivos_Remotos { get; set; } = new List<string>();
        public List<string> Arquivos_Locais { get; set; } = new List<string>();

        /// <summary>
        /// Read only by downloads.
        /// </summary>
        public string Destino_Local { get; set; } = string.Empty;

        /// <summary>
        /// Holds every line written so far; the memo is rebuilt from it on each write, so its text
        /// grows for the whole session.
        /// </summary>
        private StringBuilder myOutput = new StringBuilder();

        public frmFTP_Download()
        {
            // Must run first, because Inicializar_Componentes and the handlers below touch
            // designer controls.
            InitializeComponent();
            Inicializar_Componentes();

            this.Shown += (s, e) =>
            {
                if (Arquivos_Remotos.Count > 0)
                {
                    // Processar is async void, so this handler returns at its first await and the
                    // window stays responsive.
                    Processar(false);
                }
                else
                {
                    // With both lists empty, an upload of zero files runs and ends straight away
                    // as "Finalizado".
                    Processar(true);
                }
            };

            // Informações do progresso da transferência (bytes, velocidade, tempo restante, etc)
            caltarixFtp.CALTARIX_InfoTransferencia += (s, e) =>
            {
                Na_Tela(() =>
                {
                    // Percentual lands in the 0 to 100 range set in Inicializar_Componentes.
                    progressBarControl.EditValue = e.Percentual;
                    simpleLabelItem_Status.Text = Pegar_Texto_Status(e);
                });
            };

            // Mensagens técnicas da conexão FTP vão para o quadro (menos as que repetem a cada instante)
            caltarixFtp.CALTARIX_InfoProgresso += (s, e) =>
            {
                if (cntInformacoes_Ignoradas.Contains(e.Name.ToUpper()))
                {
                    return;
                }

                Na_Tela(() =>
                {
                    Escrever_Quadro(e.Name + ": " + e.Value);
                });
            };

            // Disabling the button makes repeat clicks do nothing; the loop notices the flag only
            // after the current transfer returns.
            simpleButton_Cancelar.Click += (s, e) =>
            {
                myCancelar = true;
                caltarixFtp.CALTARIX_Cancelar_Transferencia();
                simpleButton_Cancelar.Text = "Cancelando...";
                simpleButton_Cancelar.Enabled = false;
            };

            // Fechar is enabled only when Processar finishes, and CloseBox is off, so the normal
            // UI cannot close the window mid-batch.
            simpleButton_Fechar.Click += (s, e) => this.Close();
        }

        /// <summary>
        /// O progresso do FTP roda em outra Thread. Só toca nos componentes da tela se ela ainda estiver aberta.
        /// </summary>
        private void Na_Tela(Action acao)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            // BeginInvoke queues the action on the UI thread without waiting, so the FTP thread is
            // not held up by screen updates.
            this.BeginInvoke(acao);
        }

        private void Escrever_Quadro(string sTexto)
        {
            // Each line passes through clsHost_Storage.Ocultar_Servidor with the current Host
            // before it is stored.
            myOutput.AppendLine(clsHost_Storage.Ocultar_Servidor(sTexto, this.Host));
            memoEdit_Status.Text = myOutput.ToString();
            // Setting SelectionStart past the end puts the caret at the last character, so
            // ScrollToCaret shows the newest line.
            memoEdit_Status.SelectionStart = int.MaxValue;
            memoEdit_Status.ScrollToCaret();
        }

        private static string Pegar_Texto_Status(CALTARIXFtp.CALTARIX_InfoTransferenciaEventArgs e)
        {
            StringBuilder ioTexto = new StringBuilder();

            // When Bytes_Total is known: 3 MB of 10 MB at 512 KB/s gives "3.00 MB de 10.00 MB |
            // faltam 7.00 MB | 512.00 KB/s | cerca de 14 s" (separators follow the current
            // culture).
            if (e.Bytes_Total > 0)
            {
                // Clamped so that a transferred count above the total never shows a negative
                // remainder.
                long lFalta = Math.Max(e.Bytes_Total - e.Bytes_Transferidos, 0);
                ioTexto.Append(Formatar_Tamanho(e.Bytes_Transferidos) + " de " + Formatar_Tamanho(e.Bytes_Total) + " | faltam " + Formatar_Tamanho(lFalta));

                if (e.Bytes_Por_Segundo > 0)
                {
                    ioTexto.Append(" | " + Formatar_Tamanho(e.Bytes_Por_Segundo) + "/s");
                    // Integer division truncates: 7,340,032 / 524,288 = 14 seconds.
                    ioTexto.Append(" | cerca de " + Formatar_Tempo(lFalta / e.Bytes_Por_Segundo));
                }
            }
            else
            {
                ioTexto.Append(Formatar_Tamanho(e.Bytes_Transferidos) + " transferidos");

                if (e.Bytes_Por_Segundo > 0)
                {
                    ioTexto.Append(" | " + Formatar_Tamanho(e.Bytes_Por_Segundo) + "/s");
                }
            }

            return ioTexto.ToString();
        }

        /// <summary>
        /// Uses 1024-based steps: 1536 bytes gives "1.50 KB", and anything from 1,073,741,824 bytes
        /// up is shown in GB.
        /// </summary>
        private static string Formatar_Tamanho(long lBytes)
        {
            if (lBytes < 1024)
            {
                return string.Format("{0:N0} bytes", lBytes);
            }
            if (lBytes < 1024 * 1024)
            {
                return string.Format("{0:N2} KB", lBytes / 1024.0);
            }
            if (lBytes < 1024 * 1024 * 1024)
            {
                return string.Format("{0:N2} MB", lBytes / (1024.0 * 1024.0));
            }

            return string.Format("{0:N2} GB", lBytes / (1024.0 * 1024.0 * 1024.0));
        }

        /// <summary>
        /// 125 gives "2 min 05 s"; 3725 gives "1 h 02 min", dropping the seconds.
        /// </summary>
        private static string Formatar_Tempo(long lSegundos)
        {
            if (lSegundos < 60)
            {
                return string.Format("{0} s", lSegundos);
            }
            if (lSegundos < 3600)
            {
                return string.Format("{0} min {1:00} s", lSegundos / 60, lSegundos % 60);
            }

            return string.Format("{0} h {1:00} min", lSegundos / 3600, lSegundos % 3600 / 60);
        }

        /// <summary>
        /// Registra no log o resultado de uma tentativa de envio. Nunca interrompe o upload:
        /// se o registro falhar, só avisa no quadro de informações.
        /// </summary>
        private async Task Registrar_Upload(string sArquivo_Local, Exception exUpload, TimeSpan tsDuracao)
        {
            // A null exception means Concluido, even if cancel was pressed; otherwise cancellation
            // wins over Erro.
            clsUpload_Log.eSituacao enSituacao = exUpload == null
                ? clsUpload_Log.eSituacao.Concluido
                : (myCancelar || exUpload is OperationCanceledException)
                    ? clsUpload_Log.eSituacao.Cancelado
                    : clsUpload_Log.eSituacao.Erro;

            // Null when the local file no longer exists.
            long? lTamanho = File.Exists(sArquivo_Local) ? (long?)new FileInfo(sArquivo_Local).Length : null;
            string sHost_Nome = string.IsNullOrEmpty(this.Host_Nome) ? this.Host : this.Host_Nome;

            try
            {
                // The write runs off the UI thread, and the await resumes on it, so the catch
                // below can update the memo.
                await Task.Run(() =>
                    clsUpload_Log.Gravar(
                        clsUpload_Log.eTipo.Upload,
                        enSituacao,
                        this.Host_ID,
                        sHost_Nome,
                        this.Local_Remoto,
                        Path.GetFileName(sArquivo_Local),
                        lTamanho,
                        tsDuracao,
                        exUpload == null ? string.Empty : exUpload.Message));
            }
            catch (Exception exLog) // Registro de log falho não interrompe o fluxo principal (upload).
            {
                // The form may have been closed while the log write was pending.
                if (!this.IsDisposed)
                {
                    Escrever_Quadro("Aviso: o upload de " + Path.GetFileName(sArquivo_Local) + " não foi registrado no log da equipe. " + exLog.Message);
                }
            }
        }

        private async void Processar(bool bUpload)
        {
            // Step items, list entries and loop index share the same positions.
            List<string> listArquivos = bUpload ? Arquivos_Locais : Arquivos_Remotos;
            string sOperacao = bUpload ? "Upload" : "Download";

            simpleButton_Cancelar.Text = "Cancelar " + sOperacao;
            simpleButton_Cancelar.Enabled = true;

            // Monta os itens do Progresso (um por arquivo)

            stepProgressBar.Items.Clear();

            foreach (string sArquivo in listArquivos)
            {
                DevExpress.XtraEditors.StepProgressBarItem itemProgress = new DevExpress.XtraEditors.StepProgressBarItem();
                // Uploads show only the file name; downloads show the remote entry as given.
                itemProgress.ContentBlock2.Caption = bUpload ? Path.GetFileName(sArquivo) : sArquivo;
                itemProgress.ContentBlock2.Description = sOperacao + " Pendente";
                itemProgress.ContentBlock2.Appearance.DescriptionActive.Font = new Font(itemProgress.ContentBlock2.Appearance.DescriptionActive.Font, FontStyle.Bold);
                itemProgress.State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;
                stepProgressBar.Items.Add(itemProgress);
            }

            int iErros = 0;

            // The scope spans the whole batch and is disposed on every exit from the loop,
            // including break and the early return.
            using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao())
            {
                for (int i = 0; i < listArquivos.Count; i++)
                {
                    string sArquivo = listArquivos[i];

                    stepProgressBar.Items[i].State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
                    stepProgressBar.Items[i].ContentBlock2.Description = bUpload ? "Efetuando upload..." : "Efetuando download...";
                    // Reset per file, since Percentual restarts with each transfer.
                    progressBarControl.EditValue = 0;

                    System.Diagnostics.Stopwatch swArquivo = System.Diagnostics.Stopwatch.StartNew();

                    // The component returns the failure as an Exception (null on success) instead
                    // of throwing; the await resumes on the UI thread.
                    Exception ex = await Task.Run(() =>
                    {
                        return bUpload
                            ? caltarixFtp.CALTARIX_Upload_Arquivo(this.Local_Remoto, sArquivo)
                            : caltarixFtp.CALTARIX_Download_Arquivo(this.Local_Remoto, this.Destino_Local, sArquivo);
                    });

                    swArquivo.Stop();

                    // The form may have been disposed during the transfer; returning skips all
                    // remaining control updates.
                    if (this.IsDisposed)
                    {
                        return;
                    }

                    if (bUpload)
                    {
                        // Logged before the outcome is judged, so failed and cancelled uploads are
                        // recorded too; downloads are not logged.
                        await Registrar_Upload(sArquivo, ex, swArquivo.Elapsed);
                    }

                    // Checked before the error branch, so a cancelled transfer is not counted as
                    // an error; files after this one stay "Pendente".
                    if (myCancelar || ex is OperationCanceledException)
                    {
                        stepProgressBar.Items[i].ContentBlock2.Description = "CANCELADO!";
                        Escrever_Quadro(sArquivo + ": cancelado.");
                        break;
                    }

                    if (ex != null)
                    {
                        // A failure is counted and the batch continues with the next file.
                        iErros++;
                        stepProgressBar.Items[i].ContentBlock2.Description = "ERRO! Veja o detalhe abaixo.";
                        Escrever_Quadro("ERRO em " + sArquivo + ":");
                        Escrever_Quadro(ex.Message);
                        continue;
                    }

                    stepProgressBar.Items[i].ContentBlock2.Description = "Concluído!";
                }
            }

            simpleButton_Cancelar.Enabled = false;
            simpleButton_Fechar.Enabled = true;

            progressBarControl.EditValue = 0;

            // Cancellation takes precedence over the error count in the final status.
            if (myCancelar)
            {
                simpleLabelItem_Status.Text = "Cancelado";
            }
            else if (iErros > 0)
            {
                simpleLabelItem_Status.Text = string.Format("Finalizado com {0} erro(s). Veja o detalhe no quadro.", iErros);
            }
            else
            {
                simpleLabelItem_Status.Text = "Finalizado";
            }
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);

            // Both buttons stay off until Processar enables Cancelar at its start and Fechar at
            // its end.
            simpleButton_Cancelar.Enabled = false;
            simpleButton_Fechar.Enabled = false;
            this.CloseBox = false;
            memoEdit_Status.ReadOnly = true;

            // Matches the 0 to 100 percentage sent by the transfer event.
            progressBarControl.Properties.Minimum = 0;
            progressBarControl.Properties.Maximum = 100;
        }
    }
}
