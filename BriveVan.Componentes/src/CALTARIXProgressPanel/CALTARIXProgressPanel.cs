/*
 * Shows a DevExpress ProgressPanel as a wait indicator that fills whatever hosts it: the
 * constructor docks the control to fill after InitializeComponent, replacing the designer's 532 by
 * 270 size, and the panel inside is also docked, centered and transparent.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXProgressPanel
{
    public class CALTARIXProgressPanel : XtraUserControl
    {
        #region Construtores, destrutores e métodos internos

        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Componentes, Métodos e rotinas internas do usuário

        private ProgressPanel progressPanel1;
        public CALTARIXProgressPanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressPanel1.Location = new System.Drawing.Point(0, 0);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(532, 270);
            this.progressPanel1.TabIndex = 0;
            this.progressPanel1.Text = "progressPanel1";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel1);
            this.Name = "CALTARIXProgressPanel";
            this.Size = new System.Drawing.Size(532, 270);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
