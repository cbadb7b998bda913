// Written from its callers: the designer half of frmBI_Studio that no part holds. frmBI_Studio.cs uses the dashboard
// designer (dashboardDesigner: DashboardSaving, ConfigureDataConnection, DashboardLoaded, LoadDashboard, Dashboard),
// the designer ribbon's data-source and view pages (hidden in Inicializar_Componentes) and the SQL data source field
// (mySQL_DataSource) that Carregar_OLD and Carregar_Teste fill.
namespace BriveVan.Consultas.BI_Studio
{
	partial class frmBI_Studio
	{
		private void InitializeComponent()
		{
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.dataSourceRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.viewRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.dashboardDesigner = new DevExpress.DashboardWin.DashboardDesigner();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.dataSourceRibbonPage1,
			this.viewRibbonPage1});
			this.ribbonControl1.Size = new System.Drawing.Size(1100, 150);
			// 
			// dataSourceRibbonPage1
			// 
			this.dataSourceRibbonPage1.Name = "dataSourceRibbonPage1";
			this.dataSourceRibbonPage1.Text = "Fonte de Dados";
			// 
			// viewRibbonPage1
			// 
			this.viewRibbonPage1.Name = "viewRibbonPage1";
			this.viewRibbonPage1.Text = "Exibir";
			// 
			// dashboardDesigner
			// 
			this.dashboardDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dashboardDesigner.Location = new System.Drawing.Point(0, 150);
			this.dashboardDesigner.Name = "dashboardDesigner";
			this.dashboardDesigner.Size = new System.Drawing.Size(1100, 550);
			this.dashboardDesigner.TabIndex = 0;
			// 
			// frmBI_Studio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 700);
			this.Controls.Add(this.dashboardDesigner);
			this.Controls.Add(this.ribbonControl1);
			this.Name = "frmBI_Studio";
			this.Ribbon = this.ribbonControl1;
			this.Text = "BI Studio";
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.Ribbon.RibbonPage dataSourceRibbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPage viewRibbonPage1;
		private DevExpress.DashboardWin.DashboardDesigner dashboardDesigner;
		private DevExpress.DashboardCommon.DashboardSqlDataSource mySQL_DataSource;
	}
}
