/*
 * A window whose only content is the versions control filling it. The data is loaded on Shown, so
 * the window is already visible while the query runs.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValroZa.Updater
{
    public class frmUpdater_Versoes : XtraForm
    {
        private uscUpdater_Versoes uscUpdater_Versoes1;

        private IContainer components = null;

        public frmUpdater_Versoes()
        {
            InitializeComponent();

            Shown += (s, e) => uscUpdater_Versoes1.Carregar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            uscUpdater_Versoes1 = new uscUpdater_Versoes();
            SuspendLayout();
            // 
            // uscUpdater_Versoes1
            // 
            uscUpdater_Versoes1.Dock = DockStyle.Fill;
            uscUpdater_Versoes1.Location = new Point(0, 0);
            uscUpdater_Versoes1.Name = "uscUpdater_Versoes1";
            uscUpdater_Versoes1.Size = new Size(1200, 650);
            uscUpdater_Versoes1.TabIndex = 0;
            // 
            // frmUpdater_Versoes
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 650);
            Controls.Add(uscUpdater_Versoes1);
            MinimizeBox = false;
            Name = "frmUpdater_Versoes";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "RalviVo - Versões dos Clientes";
            ResumeLayout(false);
        }
    }
}
