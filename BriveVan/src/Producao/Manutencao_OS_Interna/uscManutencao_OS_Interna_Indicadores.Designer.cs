namespace BriveVan.Producao.Manutencao_OS_Interna
{
    partial class uscManutencao_OS_Interna_Indicadores
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer;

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
            components = new System.ComponentModel.Container();
            dashboardViewer = new DevExpress.DashboardWin.DashboardViewer(components);
            ((System.ComponentModel.ISupportInitialize)dashboardViewer).BeginInit();
            SuspendLayout();
            // 
            // dashboardViewer
            // 
            dashboardViewer.AsyncMode = true;
            dashboardViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            dashboardViewer.Location = new System.Drawing.Point(0, 0);
            dashboardViewer.Name = "dashboardViewer";
            dashboardViewer.Size = new System.Drawing.Size(860, 450);
            dashboardViewer.TabIndex = 0;
            // 
            // uscManutencao_OS_Interna_Indicadores
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dashboardViewer);
            Name = "uscManutencao_OS_Interna_Indicadores";
            Size = new System.Drawing.Size(860, 450);
            ((System.ComponentModel.ISupportInitialize)dashboardViewer).EndInit();
            ResumeLayout(false);
        }
    }
}
