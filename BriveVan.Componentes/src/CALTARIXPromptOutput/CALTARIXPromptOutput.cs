/*
 * Runs an external program with no visible window and returns its whole standard output as text,
 * decoded with code page 850. One method passes a command line through cmd.exe /C and the other
 * starts an executable directly. Each reads all output before waiting for exit, and on any
 * exception returns the exception message in place of output. Standard error is not captured.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace BriveVan.Componentes.CALTARIXPromptOutput
{
    public class CALTARIXPromptOutput : Component
    {
        private IContainer components;

        public CALTARIXPromptOutput()
        {
            this.InitializeComponent();
        }

        public CALTARIXPromptOutput(IContainer container)
        {
            // Adding to the container makes the container dispose this component along with
            // itself.
            container.Add(this);
            this.InitializeComponent();
        }

        public string CALTARIX_Pegar_Saida_do_Prompt(string sComando)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.FileName = "cmd.exe";
                // /C makes cmd run the string and then exit, and cmd itself interprets operators
                // such as & and | in it.
                psi.Arguments = "/C " + sComando;
                psi.RedirectStandardOutput = true;
                psi.StandardOutputEncoding = Encoding.GetEncoding(850);
                // Redirecting standard output requires UseShellExecute to be false.
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                Process p = new Process { StartInfo = psi };
                p.Start();
                // Reading before WaitForExit drains the pipe, since waiting first could block
                // forever once the child fills the pipe buffer.
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida;
            }
            catch (Exception ex)
            {
                // A failure comes back as a normal string, so callers cannot tell it apart from
                // output by type.
                return ex.Message;
            }
        }

        /// <summary>
        /// Same as CALTARIX_Pegar_Saida_do_Prompt, but starts sFilename directly with no shell in
        /// between.
        /// </summary>
        public string CALTARIX_Pegar_Saida_do_Console(string sFilename, string sArgumentos)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.FileName = sFilename;
                psi.Arguments = sArgumentos;
                psi.RedirectStandardOutput = true;
                psi.StandardOutputEncoding = Encoding.GetEncoding(850);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                Process p = new Process { StartInfo = psi };
                p.Start();
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The owned container is released only on explicit disposal, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
