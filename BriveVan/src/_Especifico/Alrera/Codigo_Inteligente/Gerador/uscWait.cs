/*
 * Shows a progress panel, captioned "Aguarde", that fills the control. uscStep_Generico docks it
 * over its grid while the value list loads.
 */
using DevExpress.XtraSplashScreen;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class uscWait : UserControl
    {
        private IContainer components;

        #region [COMPONENTS]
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
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Aguarde";
            this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel1.Description = "Carregando Lista de Valores...";
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressPanel1.Location = new System.Drawing.Point(0, 0);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(786, 469);
            this.progressPanel1.TabIndex = 0;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // uscWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel1);
            this.Name = "uscWait";
            this.Size = new System.Drawing.Size(786, 469);
            this.ResumeLayout(false);

        }
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        #endregion

        #region [CONSTRUTORES]
        public uscWait()
        {
            InitializeComponent();
        }
        #endregion
    }
}
