/*
 * Runs a release in three public steps that share their state through fields. Executar loads the
 * projects and, when building, compiles them wave by wave with MSBuild and copies each wave's
 * fresh outputs into the other solution's _Libs. It then checks the result and keeps the report
 * and warnings. Gerar_Pacotes uses those projects, that report and those warnings to assemble
 * packages in a temporary folder, and it records the run with the accumulated log. Enviar_Pacotes
 * uploads the package files kept by the last successful generation. Cancelar only sets a flag,
 * kills MSBuild and forwards to the upload; each step honours the flag at its own checkpoints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ValroZa.Updater;

namespace ValroZa.Release
{
    /// <summary>
    /// Missing from the first commit (written from uscRelease and clsRelease_Pacote, on the classes
    /// beside it): the release run. Compilar_e_Conferir builds the two solutions wave by wave
    /// (clsRelease_Projetos.Ondas) with MSBuild, brings each wave's output into the other
    /// solution's _Libs and checks the result (clsRelease_Conferencia); Conferir_Ambiente only
    /// checks what is on disk. Gerar_Pacotes makes the packages (clsRelease_Pacote) and records
    /// the run (clsRelease_Registro); Enviar_Pacotes sends them (clsRelease_Envio). The steps run
    /// off the UI thread and report through CALTARIX_Log.
    /// </summary>
    internal class clsRelease_Motor
    {
        public event EventHandler<clsUpdater_Log_EventArgs> CALTARIX_Log;

        /// <summary>Folder of this run's MSBuild logs; empty before the first run.</summary>
        public string Pasta_Log { get; private set; } = string.Empty;

        /// <summary>
        /// Filled by each check and cleared at the start of every Executar. Gerar_Pacotes counts
        /// these into the run record and appends them to the report text.
        /// </summary>
        public List<string> Avisos_Conferencia { get; } = new List<string>();

        /// <summary>Base name of the packages of the last generation.</summary>
        public string Pacotes_Gerados { get; private set; } = string.Empty;

        private readonly clsRelease_Projetos myProjetos = new clsRelease_Projetos();
        /// <summary>
        /// Lines of the check report kept from Executar; Gerar_Pacotes joins them with the package
        /// report.
        /// </summary>
        private readonly List<string> myRelato = new List<string>();
        /// <summary>
        /// Every log line with an HH:mm:ss prefix. Only Executar clears it, so the text
        /// Gerar_Pacotes stores with the run also holds the build and check log that came before.
        /// </summary>
        private readonly StringBuilder myLog_Texto = new StringBuilder();
        private List<string> myPacotes = new List<string>();
        /// <summary>
        /// Declared volatile because Cancelar sets it while a step is running, and the loops read
        /// it without a lock.
        /// </summary>
        private volatile bool myParar;
        /// <summary>
        /// Holds the running build only so Cancelar can kill it.
        /// </summary>
        private Process myMSBuild;
        private clsRelease_Envio myEnvio;

        /// <summary>SHA-256 of a file, lowercase hex.</summary>
        public static string Hash(string sArquivo)
        {
            using (SHA256 objSha = SHA256.Create())
            using (FileStream objArquivo = File.OpenRead(sArquivo))
            {
                // Each byte becomes two lowercase hex digits, so the result is 64 characters; for
                // example, the bytes 0x0A, 0xFF give "0aff".
                return string.Concat(objSha.ComputeHash(objArquivo).Select(x => x.ToString("x2")));
            }
        }

        private void Log(string sMensagem, eUpdater_Log_Tipo eTipo, bool bSubstituir_Ultimo = false)
        {
            // The text log keeps every line, including those the event marks to replace the
            // previous one on screen.
            myLog_Texto.AppendLine(DateTime.Now.ToString("HH:mm:ss") + " " + sMensagem);
            CALTARIX_Log?.Invoke(this, new clsUpdater_Log_EventArgs(sMensagem, eTipo, bSubstituir_Ultimo));
        }

        public bool Compilar_e_Conferir()
        {
            return Executar(true);
        }

        public bool Conferir_Ambiente()
        {
            return Executar(false);
        }

        private bool Executar(bool bCompilar)
        {
            // Every run resets the stop flag, the log, the report and the warnings, so results
            // never mix two runs.
            myParar = false;
            myLog_Texto.Clear();
            myRelato.Clear();
            Avisos_Conferencia.Clear();
            DateTime dInicio = DateTime.Now;

            Log("Lendo as solutions...", eUpdater_Log_Tipo.Andamento);
            myProjetos.Carregar();
            Log(string.Format("{0} projetos em {1} ondas.", myProjetos.Projetos.Count, myProjetos.Ondas.Count), eUpdater_Log_Tipo.OK, true);

            if (bCompilar)
            {
                // Each build gets its own folder under the temp path, named from dInicio as
                // yyyyMMdd_HHmmss; Pasta_Log keeps it so the UI can point to the logs.
                Pasta_Log = Path.Combine(Path.GetTempPath(), "BrinoBex_Release", dInicio.ToString("yyyyMMdd_HHmmss"));
                Directory.CreateDirectory(Pasta_Log);
                foreach (clsRelease_Onda objOnda in myProjetos.Ondas)
                {
                    foreach (clsRelease_Projeto objProjeto in objOnda.Projetos)
                    {
                        // Cancellation is checked before each project; a stop that comes while
                        // MSBuild runs is handled inside Compilar.
                        if (myParar) return Parado();
                        if (!Compilar(objOnda, objProjeto)) return false;
                    }
                    // The libs are copied only after the whole wave has built, so the next wave
                    // compiles against the assemblies of this run.
                    Atualizar_Libs(objOnda, dInicio);
                }
            }
            else
            {
                // Only what is on disk: any output counts, whatever its date.
                dInicio = DateTime.MinValue;
            }

            Log("Conferindo...", eUpdater_Log_Tipo.Andamento);
            clsRelease_Conferencia objConferencia = new clsRelease_Conferencia();
            // dInicio tells the check which outputs count: those of this build when compiling, and
            // any date when it is MinValue.
            objConferencia.Conferir(myProjetos, dInicio);
            myRelato.AddRange(objConferencia.Relato);
            Avisos_Conferencia.AddRange(objConferencia.Avisos);
            foreach (string sAviso in objConferencia.Avisos) Log(sAviso, eUpdater_Log_Tipo.Aviso);
            foreach (string sErro in objConferencia.Erros) Log(sErro, eUpdater_Log_Tipo.Erro);

            // Warnings never fail the step; false is returned only for errors, after all of them
            // have been logged.
            if (objConferencia.Erros.Count > 0) return false;
            Log("Conferência sem erro" + (Avisos_Conferencia.Count > 0 ? $", com {Avisos_Conferencia.Count} aviso(s)." : "."), eUpdater_Log_Tipo.OK);
            return true;
        }

        private bool Compilar(clsRelease_Onda objOnda, clsRelease_Projeto objProjeto)
        {
            string sLog = Path.Combine(Pasta_Log, objProjeto.Nome + ".log");
            Log($"Onda {objOnda.Numero} ({clsRelease_Projetos.Nome_Solution(objOnda.Solution)}): compilando {objProjeto.Nome}...", eUpdater_Log_Tipo.Andamento);

            // Each project is built on its own with its configuration and platform. The console
            // shows minimal output, and a normal-verbosity log goes to sLog.
            ProcessStartInfo objInicio = new ProcessStartInfo(Localizar_MSBuild(),
                $"\"{objProjeto.Caminho}\" /t:Build /p:Configuration={objProjeto.Configuracao} /p:Platform={objProjeto.Plataforma} /nologo /v:minimal /fl \"/flp:logfile={sLog};verbosity=normal\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // The process is kept in myMSBuild so Cancelar can kill it. After the exit, myParar is
            // tested before ExitCode, so a killed build is reported as cancelled rather than as a
            // compile error.
            using (myMSBuild = Process.Start(objInicio))
            {
                myMSBuild.WaitForExit();
                if (myParar) return Parado();
                if (myMSBuild.ExitCode != 0)
                {
                    Log($"{objProjeto.Nome} não compilou. Veja {sLog}.", eUpdater_Log_Tipo.Erro);
                    return false;
                }
            }
            myMSBuild = null;
            Log($"{objProjeto.Nome} compilado.", eUpdater_Log_Tipo.OK, true);
            return true;
        }

        /// <summary>
        /// The other solution references the wave's assemblies through its _Libs: each one that is
        /// already there is replaced by the output of this run.
        /// </summary>
        private void Atualizar_Libs(clsRelease_Onda objOnda, DateTime dInicio)
        {
            foreach (clsRelease_Projeto objProjeto in objOnda.Projetos)
            {
                string sDestino = Path.Combine(clsRelease_Projetos.Pasta_Libs_Destino(objProjeto.Solution), objProjeto.Arquivo);
                // Only assemblies already present in _Libs are replaced. A project whose file is
                // not there is skipped, and so is one for which Localizar_Saida returns an empty
                // path.
                if (!File.Exists(sDestino)) continue;
                string sSaida = clsRelease_Projetos.Localizar_Saida(objProjeto, dInicio);
                if (sSaida == string.Empty) continue;
                File.Copy(sSaida, sDestino, true);
                Log($"{objProjeto.Arquivo} atualizado em {Path.GetDirectoryName(sDestino)}.", eUpdater_Log_Tipo.OK);
            }
        }

        private static string Localizar_MSBuild()
        {
            // vswhere sits in the installer folder under Program Files (x86). When it is missing
            // or finds nothing, the bare name MSBuild.exe is used and Process.Start resolves it
            // from PATH.
            string sVswhere = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Microsoft Visual Studio\Installer\vswhere.exe");
            if (File.Exists(sVswhere))
            {
                ProcessStartInfo objInicio = new ProcessStartInfo(sVswhere, @"-latest -requires Microsoft.Component.MSBuild -find MSBuild\**\Bin\MSBuild.exe")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (Process objProcesso = Process.Start(objInicio))
                {
                    // Only the first line of output is read; with -latest and -requires it names
                    // the MSBuild.exe of the newest installation that has the MSBuild component.
                    string sCaminho = objProcesso.StandardOutput.ReadLine();
                    objProcesso.WaitForExit();
                    if (!string.IsNullOrWhiteSpace(sCaminho)) return sCaminho.Trim();
                }
            }
            return "MSBuild.exe";
        }

        public bool Gerar_Pacotes()
        {
            myParar = false;
            myPacotes = new List<string>();
            // The package step gets this class's Log and a stop check, so it writes into the same
            // log and stops once Cancelar sets myParar.
            clsRelease_Pacote objPacote = new clsRelease_Pacote(Log, () => myParar);
            DateTime dInicio = DateTime.Now;
            // A name refused by Definir_Nome ends the step before any record is opened or folder
            // is made.
            if (!objPacote.Definir_Nome(dInicio)) return false;

            // The record is opened before assembling and always closed in finally. cSituacao
            // starts as an error, so an exception or a false result is recorded as an error unless
            // it was a cancellation or the run concluded.
            int iRelease_ID = clsRelease_Registro.Abrir(dInicio, objPacote.Nome_Base, Avisos_Conferencia.Count);
            string sMontagem = Path.Combine(Path.GetTempPath(), "BrinoBex_Release", objPacote.Nome_Base);
            char cSituacao = clsRelease_Registro.cntErro;
            try
            {
                if (objPacote.Gerar(sMontagem, myProjetos.Projetos.Select(x => x.Arquivo)))
                {
                    StringBuilder sbConferencia = new StringBuilder();
                    foreach (string sLinha in myRelato.Concat(objPacote.Relato)) sbConferencia.AppendLine(sLinha);
                    foreach (string sAviso in Avisos_Conferencia) sbConferencia.AppendLine("Aviso: " + sAviso);
                    objPacote.Concluir(sbConferencia.ToString());
                    // Only files of type 'P' are kept for Enviar_Pacotes; the other entries of
                    // objPacote.Arquivos go only to the record.
                    myPacotes = objPacote.Arquivos.Where(x => x.Tipo == 'P').Select(x => x.Origem).ToList();
                    Pacotes_Gerados = objPacote.Nome_Base;
                    cSituacao = clsRelease_Registro.cntConcluido;
                    return true;
                }
                // A false result is recorded as cancelled only when myParar is set; otherwise it
                // stays an error.
                if (myParar) cSituacao = clsRelease_Registro.cntCancelado;
                return false;
            }
            finally
            {
                // The packages are discarded unless the run concluded, and the assembly folder is
                // removed in every case. The file list goes into the record only for a concluded
                // run.
                if (cSituacao != clsRelease_Registro.cntConcluido) objPacote.Descartar();
                if (Directory.Exists(sMontagem)) Directory.Delete(sMontagem, true);
                clsRelease_Registro.Fechar(iRelease_ID, cSituacao, myLog_Texto.ToString(), cSituacao == clsRelease_Registro.cntConcluido ? objPacote.Arquivos : new List<clsRelease_Arquivo>());
            }
        }

        public bool Enviar_Pacotes()
        {
            myParar = false;
            myEnvio = new clsRelease_Envio(Log);
            try
            {
                // Sends the list from the last successful Gerar_Pacotes. Each generation starts by
                // emptying the list, so after one that failed there is nothing to send.
                return myEnvio.Enviar(myPacotes);
            }
            finally
            {
                // Cleared so that a later Cancelar does not reach an upload that has already
                // ended.
                myEnvio = null;
            }
        }

        /// <summary>Stops the run: MSBuild is ended, the packages stop between steps, the upload cancels its file.</summary>
        public void Cancelar()
        {
            myParar = true;
            try
            {
                // Kill can throw InvalidOperationException if the process exits or is disposed
                // between the check and the call; that is ignored, since the build is stopping
                // anyway.
                if (myMSBuild != null && !myMSBuild.HasExited) myMSBuild.Kill();
            }
            catch (InvalidOperationException) { }
            myEnvio?.Cancelar();
        }

        private bool Parado()
        {
            // Callers get false, just as for a failure; only this warning in the log shows that
            // the run was cancelled.
            Log("Release cancelado.", eUpdater_Log_Tipo.Aviso);
            return false;
        }
    }
}
