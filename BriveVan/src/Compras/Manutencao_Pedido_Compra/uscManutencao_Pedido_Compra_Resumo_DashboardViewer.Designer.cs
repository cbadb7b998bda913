namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
   partial class uscManutencao_Pedido_Compra_Resumo_DashboardViewer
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
         this.components = new System.ComponentModel.Container();
         this.dashboardViewer = new DevExpress.DashboardWin.DashboardViewer(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).BeginInit();
         this.SuspendLayout();
         // 
         // dashboardViewer
         // 
         this.dashboardViewer.Appearance.BackColor = System.Drawing.Color.FromArgb(160, 160, 160);
         this.dashboardViewer.Appearance.Options.UseBackColor = true;
         this.dashboardViewer.AsyncMode = true;
         this.dashboardViewer.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dashboardViewer.Location = new System.Drawing.Point(0, 0);
         this.dashboardViewer.Name = "dashboardViewer";
         this.dashboardViewer.Size = new System.Drawing.Size(552, 300);
         this.dashboardViewer.TabIndex = 0;
         // 
         // uscManutencao_Pedido_Compra_Resumo_DashboardViewer
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.dashboardViewer);
         this.Name = "uscProjeto_Budget_DashboardViewer";
         this.Size = new System.Drawing.Size(552, 300);
         ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).EndInit();
         this.ResumeLayout(false);
      }

      private DevExpress.DashboardWin.DashboardViewer dashboardViewer;
   }
}
