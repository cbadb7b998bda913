namespace BriveVan.Qualidade.Registro_Qualidade
{
    partial class frmRegistro_Qualidade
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
            xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            xtraUserControl_Main.Name = "xtraUserControl_Main";
            xtraUserControl_Main.Size = new System.Drawing.Size(911, 574);
            xtraUserControl_Main.TabIndex = 0;
            // 
            // frmRegistro_Qualidade
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(911, 574);
            Controls.Add(xtraUserControl_Main);
            Name = "frmRegistro_Qualidade";
            Text = "Registro da Qualidade - Ocorrência";
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
    }
}
