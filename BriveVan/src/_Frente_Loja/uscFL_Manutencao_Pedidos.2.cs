/*
 * Shows one fixed label reading "Manutenção Pedidos" at a set position. The control has no
 * behavior beyond its designer layout and the usual disposal of its components container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{
    public class uscFL_Manutencao_Pedidos : UserControl
    {
        public uscFL_Manutencao_Pedidos()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();

            this.SuspendLayout();

            this.labelControl1.Location = new System.Drawing.Point(292, 118);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Manutenção Pedidos";
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Name = "uscFL_Manutencao_Pedidos";
            this.Size = new System.Drawing.Size(749, 413);
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
