namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class frmInfo_Vendedor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1127, 526);
            this.xtraUserControl_Main.TabIndex = 10;
            // 
            // frmInfo_Vendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 526);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmInfo_Vendedor";
            this.Text = "Centro de Informações - Vendedor";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
    }
}
