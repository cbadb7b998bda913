/*
 * Uploads generated package files over FTP to the host chosen in the machine parameters. Progress
 * goes through a log callback, and each attempt is recorded in the team upload log. Enviar
 * resolves the host from the FTP-only host list, configures the client, makes sure the target
 * folder exists, then uploads the files one by one. Cancelar may be called from another thread
 * while this runs: it stops the current transfer, and the files not yet sent are listed as
 * remaining. Enviar returns true only when every file arrived.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BriveVan.Componentes.CALTARIXFtp;
using BriveVan.Objetos.Backup;
using ValroZa.FTP;
using ValroZa.Updater;

namespace ValroZa.Release
{
    /// <summary>
    /// Envia os pacotes gerados para uma pasta de um host FTP do cadastro,
    /// registrando cada pacote no log de uploads da equipe.
    /// </summary>
    internal class clsRelease_Envio
    {
        /// <summary>
        /// The bool argument marks progress lines, as opposed to standalone messages.
        /// </summary>
        private readonly Action<string, eUpdater_Log_Tipo, bool> myLog;
        /// <summary>
        /// Kept so Cancelar can reach the client in use; it is null before the first Enviar.
        /// </summary>
        private CALTARIXFtp myFtp;
        /// <summary>
        /// Volatile because Cancelar sets it from a thread other than the one running Enviar.
        /// </summary>
        private volatile bool myCancelado;

        /// <summary>
        /// fnLog: recebe a mensagem, o tipo e se é linha de andamento.
        /// </summary>
        public clsRelease_Envio(Action<string, eUpdater_Log_Tipo, bool> fnLog)
        {
            myLog = fnLog;
        }

        /// <summary>
        /// Os hosts do cadastro que dá para subir por FTP.
        /// </summary>
        public static DataTable Listar_Hosts()
        {
            // Non-FTP rows are deleted, then AcceptChanges removes them from the table for good.
            DataTable dtbHosts = clsHost_Storage.Listar();

            // The rows are copied to a list first, so deleting does not disturb the loop.
            foreach (DataRow row in dtbHosts.Rows.Cast<DataRow>().ToList())
            {
                if (clsHost_Storage.Tipo(row["cahost_tipo"].ToString()) != clsBackup_Destino.eTipo.FTP)
                {
                    row.Delete();
                }
            }

            dtbHosts.AcceptChanges();

            return dtbHosts;
        }

        /// <summary>
        /// Pede a parada do envio: o arquivo que está subindo é cancelado e
        /// os restantes não são enviados.
        /// </summary>
        public void Cancelar()
        {
            // The flag is set before cancelling the transfer, so the upload loop sees it however
            // the transfer ends.
            myCancelado = true;
            myFtp?.CALTARIX_Cancelar_Transferencia();
        }

        /// <summary>
        /// The host is resolved and the folder ensured before any upload; any failure up to that
        /// point returns false with nothing sent.
        /// </summary>
        public bool Enviar(List<string> listArquivos)
        {
            DataRow dr;
            string  sNome, sHost, sPasta;

            // Resetting here keeps a Cancelar from an earlier run from skipping every file in this
            // one.
            myCancelado = false;

            try
            {
                // Picks the FTP host whose id equals Host_ID; any exception while reading the list
                // stops the send.
                dr = Listar_Hosts().AsEnumerable().FirstOrDefault(r => Convert.ToInt32(r["cahost_id"]) == clsRelease_Parametros.Host_ID);
            }
            catch (Exception er)
            {
                myLog("Não foi possível ler o cadastro de hosts no servidor da Lumen Informática, e os pacotes não foram enviados. Envie pelo Storage. " + er.Message, eUpdater_Log_Tipo.Erro, false);

                return false;
            }

            if (dr == null)
            {
                myLog("O host escolhido nos Parâmetros da Máquina não existe mais no cadastro ou deixou de ser FTP, e os pacotes não foram enviados. Escolha outro host nos parâmetros e envie estes pelo Storage.", eUpdater_Log_Tipo.Erro, false);

                return false;
            }

            sNome = dr["cahost_nome"].ToString();
            sHost = dr["cahost_host"].ToString();
            // For example, a blank folder parameter sends to "/".
            sPasta = Normalizar_Pasta(clsRelease_Parametros.Pasta_Host);

            CALTARIXFtp objFtp = new CALTARIXFtp();

            clsHost_Storage.Configurar_FTP(objFtp, dr);
            // Stored only after configuration, so Cancelar never acts on a half-configured client.
            myFtp = objFtp;

            // Shared by the progress handler and the loop, and reset to -1 before each file so
            // that file's first percentage is always logged.
            int iUltimo = -1;

            objFtp.CALTARIX_InfoTransferencia += (s, e) =>
            {
                // Repeated percentages are dropped, so the log gets one line per change.
                if (e.Percentual == iUltimo)
                {
                    return;
                }

                iUltimo = e.Percentual;

                // Bytes are shown as MB with one decimal; for example, 5242880 bytes shows as
                // "5.0" in the current culture's format.
                myLog("Enviando " + e.Arquivo + ": " + e.Percentual + "% de " + (e.Bytes_Total / 1024d / 1024d).ToString("N1") + " MB.", eUpdater_Log_Tipo.Andamento, true);
            };

            myLog("Envio de " + listArquivos.Count + " pacote(s) para " + sNome + ", pasta " + sPasta + ".", eUpdater_Log_Tipo.Andamento, false);

            // Returns the failure instead of throwing; null means the folder is ready.
            Exception   erPasta = objFtp.CALTARIX_Garantir_Pasta(sPasta);

            if (erPasta != null)
            {
                myLog("Não foi possível criar ou abrir a pasta " + sPasta + " em " + sNome + ", e os pacotes não foram enviados. Confira a pasta nos Parâmetros da Máquina. " + clsHost_Storage.Ocultar_Servidor(erPasta.Message, sHost), eUpdater_Log_Tipo.Erro, false);

                return false;
            }

            List<string> listRestantes = new List<string>();

            foreach (string sArquivo in listArquivos)
            {
                string sNomeArq = Path.GetFileName(sArquivo);

                // After a cancel, the remaining files are only listed and are not written to the
                // upload log.
                if (myCancelado)
                {
                    listRestantes.Add(sNomeArq);

                    continue;
                }

                long               iBytes = new FileInfo(sArquivo).Length;
                clsUpload_Log.eSituacao eSituacao;
                string              sErro;
                Exception           erUp;
                System.Diagnostics.Stopwatch objTempo;

                iUltimo = -1;

                myLog("Enviando " + sNomeArq + "...", eUpdater_Log_Tipo.Andamento, false);
                objTempo = System.Diagnostics.Stopwatch.StartNew();
                // Returns null on success, otherwise the exception that ended the upload.
                erUp = objFtp.CALTARIX_Upload_Arquivo_Completo(sPasta, sArquivo);
                objTempo.Stop();

                if (erUp == null)
                {
                    eSituacao = clsUpload_Log.eSituacao.Concluido;
                    sErro = string.Empty;
                    myLog(sNomeArq + " enviado: " + (iBytes / 1024d / 1024d).ToString("N1") + " MB em " + objTempo.Elapsed.ToString(@"hh\:mm\:ss") + ".", eUpdater_Log_Tipo.OK, true);
                }
                else if (erUp is OperationCanceledException || myCancelado)
                {
                    eSituacao = clsUpload_Log.eSituacao.Cancelado;
                    sErro = "Envio cancelado.";
                    listRestantes.Add(sNomeArq);
                    myLog(sNomeArq + ": envio cancelado. O que tinha subido foi apagado do host.", eUpdater_Log_Tipo.Aviso, true);
                }
                else
                {
                    eSituacao = clsUpload_Log.eSituacao.Erro;
                    sErro = clsHost_Storage.Ocultar_Servidor(erUp.Message, sHost);
                    listRestantes.Add(sNomeArq);
                    myLog(sNomeArq + " não foi enviado. " + sErro, eUpdater_Log_Tipo.Erro, true);
                }

                // A failure to write the upload log only warns and does not change the result.
                try
                {
                    clsUpload_Log.Gravar(clsUpload_Log.eTipo.Upload, eSituacao, Convert.ToInt32(dr["cahost_id"]), sNome, sPasta, sNomeArq, iBytes, objTempo.Elapsed, sErro, null);
                }
                catch (Exception erLog)
                {
                    myLog("O envio de " + sNomeArq + " não foi registrado no log de uploads da equipe. " + erLog.Message, eUpdater_Log_Tipo.Aviso, false);
                }
            }

            // Any cancelled, failed or skipped file makes the result false.
            if (listRestantes.Count == 0)
            {
                myLog("Pacotes enviados para " + sNome + ", pasta " + sPasta + ".", eUpdater_Log_Tipo.OK, false);

                return true;
            }

            myLog(listRestantes.Count + " pacote(s) não chegaram a " + sNome + ": " + string.Join(", ", listRestantes) + ". Os pacotes continuam gerados na pasta dos pacotes. Envie esses pelo Storage, na pasta " + sPasta + ".", eUpdater_Log_Tipo.Erro, false);

            return false;
        }

        /// <summary>
        /// A pasta ganha uma barra na frente e uma atrás, relativa à raiz do
        /// usuário do host. Pasta em branco vai para a raiz.
        /// </summary>
        public static string Normalizar_Pasta(string sPasta)
        {
            // For example, " releases\novos\ " becomes "/releases/novos/", and null or whitespace
            // becomes "/".
            string sNormal = (sPasta ?? string.Empty).Trim().Replace('\\', '/').Trim('/');

            return (sNormal.Length == 0) ? "/" : "/" + sNormal + "/";
        }
    }
}
