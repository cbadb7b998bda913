/*
 * Runs an external program hidden, with no window, waits for it to exit and returns its standard
 * output as text. One method passes a command line through cmd.exe /C, and the other starts a
 * given executable directly. Both return the exception message instead when starting or reading
 * fails, so callers cannot tell output from error.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace BriveVan.Componentes.CALTARIXPromptOutput {
    public partial class CALTARIXPromptOutput : Component {
        public CALTARIXPromptOutput() {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container lets the container's disposal reach it.
        /// </summary>
        public CALTARIXPromptOutput(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Passing the command after /C lets shell syntax such as pipes work, and the shell exits
        /// when the command ends.
        /// </summary>
        public string CALTARIX_Pegar_Saida_do_Prompt(string sComando) {
            try {
                ProcessStartInfo ProcessInfo;
                Process Process;

                ProcessInfo = new ProcessStartInfo();
                ProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ProcessInfo.FileName = "cmd.exe";
                ProcessInfo.Arguments = "/C " + sComando;
                ProcessInfo.RedirectStandardOutput = true;
                ProcessInfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                ProcessInfo.UseShellExecute = false;
                ProcessInfo.CreateNoWindow = true;

                Process = new Process();
                Process.StartInfo = ProcessInfo;
                Process.Start();
                // Reading to the end before WaitForExit keeps a full output pipe from stalling the
                // child. Standard error is not captured.
                string sRetorno = Process.StandardOutput.ReadToEnd();
                Process.WaitForExit();
                return sRetorno;
            }
            catch (Exception objException) {
                return objException.Message;
            }
        }
        /// <summary>
        /// Same steps as the prompt variant, but the file is started directly with the arguments as
        /// given.
        /// </summary>
        public string CALTARIX_Pegar_Saida_do_Console(string sFilename, string sArgumentos) {
            try {
                ProcessStartInfo ProcessInfo;
                Process Process;

                ProcessInfo = new ProcessStartInfo();
                ProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ProcessInfo.FileName = sFilename;
                ProcessInfo.Arguments = sArgumentos;
                ProcessInfo.RedirectStandardOutput = true;
                ProcessInfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                ProcessInfo.UseShellExecute = false;
                ProcessInfo.CreateNoWindow = true;

                Process = new Process();
                Process.StartInfo = ProcessInfo;
                Process.Start();
                string sRetorno = Process.StandardOutput.ReadToEnd();
                Process.WaitForExit();
                return sRetorno;
            }
            catch (Exception objException) {
                return objException.Message;
            }
        }
    }
}
