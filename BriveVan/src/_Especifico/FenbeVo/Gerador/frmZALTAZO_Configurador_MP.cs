/*
 * Empty XtraForm titled Matérias-Primas whose InitializeComponent only sets its 923 by 503 client
 * size, name and title; the shown code adds no controls or logic.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    public partial class frmZALTAZO_Configurador_MP : XtraForm
    {
        private IContainer components = null;

        public frmZALTAZO_Configurador_MP()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmZALTAZO_Configurador_MP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 503);
            this.Name = "frmZALTAZO_Configurador_MP";
            this.Text = "Matérias-Primas";
            this.ResumeLayout(false);
        }
    }
}
