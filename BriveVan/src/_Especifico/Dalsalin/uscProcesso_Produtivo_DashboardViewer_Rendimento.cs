/*
 * Shows one dashboard that fills the control, for the identifier passed to Carregar. Carregar
 * stores the identifier on the dashboard and supplies SQL Server connection settings from
 * Util.Logon when the dashboard asks for them. It attaches the dashboard to the viewer on first
 * use, then reloads its first data source.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.DashboardWin;

namespace BriveVan._Especifico.Dalsalin {
    public class uscProcesso_Produtivo_DashboardViewer_Rendimento : UserControl {
        private DashboardViewer dashboardViewer;

        #region ATRIBUTOS
        string myMlfbr_id = String.Empty;
        /// <summary>
        /// One dashboard instance is created with the control and reused by every Carregar call.
        /// </summary>
        dashProcesso_Produtivo_Rendimento myDashboard_Rendimento = new dashProcesso_Produtivo_Rendimento();
        #endregion

        private IContainer components = null;

        public uscProcesso_Produtivo_DashboardViewer_Rendimento() {
            InitializeComponent();
        }

        public void Carregar(string sMlfbr_id) { 

            if (myDashboard_Rendimento != null) {

                myDashboard_Rendimento.Mlfbr_id = sMlfbr_id;

                // Each connection request gets SQL Server authentication with the logon's server,
                // database, user and password.
                myDashboard_Rendimento.ConfigureDataConnection += (s, e) => {
                    DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters oConexaoOrigem = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters();
                    oConexaoOrigem.AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer;
                    oConexaoOrigem.ServerName = Util.Logon.SQL_Servidor;
                    oConexaoOrigem.DatabaseName = Util.Logon.SQL_Banco_Dados;
                    oConexaoOrigem.UserName = Util.Logon.SQL_Usuario;
                    oConexaoOrigem.Password = Util.Logon.SQL_Senha;

                    e.ConnectionParameters = oConexaoOrigem;
                };

                dashboardViewer.Initialized += (s, e) => {
                    // Reload data sources after all required parameters have been initialized.
                    dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
                };
            }

            // Assigning only when the viewer is empty keeps the same dashboard attached on later
            // calls.
            if (dashboardViewer.Dashboard == null) {
                dashboardViewer.Dashboard = myDashboard_Rendimento;
            }

            // Any exception from the reload is discarded, including the index error when the
            // dashboard has no data sources.
            try {
                // This code reloads a specific data source.
                dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
            }
            catch {
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer docks to fill the 552 by 300 control and loads data asynchronously.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            dashboardViewer = new DashboardViewer(components);
            ((ISupportInitialize)(dashboardViewer)).BeginInit();
            SuspendLayout();
            // 
            // dashboardViewer
            // 
            dashboardViewer.Appearance.BackColor = Color.FromArgb(160, 160, 160);
            dashboardViewer.Appearance.Options.UseBackColor = true;
            dashboardViewer.AsyncMode = true;
            dashboardViewer.Dock = DockStyle.Fill;
            dashboardViewer.Location = new Point(0, 0);
            dashboardViewer.Name = "dashboardViewer";
            dashboardViewer.Size = new Size(552, 300);
            dashboardViewer.TabIndex = 0;
            // 
            // uscProjeto_Budget_DashboardViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dashboardViewer);
            Name = "uscProjeto_Budget_DashboardViewer";
            Size = new Size(552, 300);
            ((ISupportInitialize)(dashboardViewer)).EndInit();
            ResumeLayout(false);
        }
    }
}
