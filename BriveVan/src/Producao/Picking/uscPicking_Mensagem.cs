// Written from its caller (frmOP_Picking): no part holds the panel that shows the picking screen's messages (a
// finished or invalid schedule read at the counter). It shows the text large in the details panel; the number the
// caller passes is read as the seconds the text stays, after which the panel is left blank for the next reading.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Picking
{
    public class uscPicking_Mensagem : XtraUserControl
    {
        private readonly LabelControl labelControl_Mensagem = new LabelControl();
        private readonly Timer timer_Limpar = new Timer();

        public uscPicking_Mensagem()
        {
            labelControl_Mensagem.Dock = DockStyle.Fill;
            labelControl_Mensagem.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Mensagem.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            labelControl_Mensagem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl_Mensagem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            Controls.Add(labelControl_Mensagem);
            timer_Limpar.Tick += (s, e) =>
            {
                timer_Limpar.Stop();
                labelControl_Mensagem.Text = string.Empty;
            };
        }

        public void Exibir_Mensagem(string sMensagem, int iSegundos)
        {
            timer_Limpar.Stop();
            labelControl_Mensagem.Text = sMensagem;
            if (iSegundos > 0)
            {
                timer_Limpar.Interval = iSegundos * 1000;
                timer_Limpar.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer_Limpar.Dispose();
            base.Dispose(disposing);
        }
    }
}
