using System;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace BriveVan._Util
{
    /// <summary>
    /// The wait form the main window's SplashScreenManager shows while Util.Trabalho is busy: a progress panel whose
    /// caption and description the manager sets.
    /// </summary>
    public class WaitForm_Aguarde : WaitForm
    {
        private readonly ProgressPanel progressPanel_Aguarde;

        public WaitForm_Aguarde()
        {
            progressPanel_Aguarde = new ProgressPanel
            {
                Dock = DockStyle.Fill,
                Caption = "Aguarde",
                Description = "Carregando ..."
            };

            Controls.Add(progressPanel_Aguarde);
            ClientSize = new System.Drawing.Size(246, 73);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            progressPanel_Aguarde.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            progressPanel_Aguarde.Description = description;
        }
    }
}
