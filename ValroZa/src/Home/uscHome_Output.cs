/*
 * Shows a command's text output in a read-only memo, fetched through CALTARIXPromptOutput either
 * on a BackgroundWorker or on the calling thread.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ValroZa.Home
{
    public partial class uscHome_Output : UserControl
    {
        public uscHome_Output()
        {
            InitializeComponent();
            
            {
                backgroundWorker.DoWork += BackgroundWorker_DoWork;
                backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;                
            }
        }
        
        /// <summary>
        /// When the worker was started from the UI thread, this runs back on it, so the memo can be
        /// set here; a DoWork exception shows only its message.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => memoEdit_Info.Text = e.Error != null ? e.Error.Message : e.Result?.ToString();

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e) 
        {
           var oCALTARIXPromptOutput = new BriveVan.Componentes.CALTARIXPromptOutput.CALTARIXPromptOutput();
           // A null argument makes ToString throw here, and that message reaches the memo through
           // e.Error.
           var sSaida = oCALTARIXPromptOutput.CALTARIX_Pegar_Saida_do_Prompt(e.Argument.ToString());
           e.Result = sSaida;
        }

        public void Carregar_Via_CMD(string sComando, bool bRunAsync = true)
        {
            if (bRunAsync)
            {
               // A second call while the worker is still busy makes RunWorkerAsync throw
               // InvalidOperationException.
               backgroundWorker.RunWorkerAsync(sComando);
            }
            else 
            {
              // Blocks the caller until the output returns.
              var oCALTARIXPromptOutput = new BriveVan.Componentes.CALTARIXPromptOutput.CALTARIXPromptOutput();
              memoEdit_Info.Text = oCALTARIXPromptOutput.CALTARIX_Pegar_Saida_do_Prompt(sComando);
            }
        }

        public void Carregar_Via_Console_Output(string sFilename, string sArgumentos)
        {
            var oCALTARIXPromptOutput = new BriveVan.Componentes.CALTARIXPromptOutput.CALTARIXPromptOutput();
            memoEdit_Info.Text = oCALTARIXPromptOutput.CALTARIX_Pegar_Saida_do_Console(sFilename, sArgumentos);            
        }
    }
}
