/*
 * Hosts a dashboard viewer bound to a purchase order summary dashboard and loads its data from SQL
 * Server with the current session's login. Carregar wires up the connection and initialisation
 * handlers, gives the dashboard to the viewer the first time, and reloads the first data source.
 * Criar_Ribbon adds a close button to the host's ribbon page and keeps a reference to its ribbon.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.DashboardCommon;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public class uscManutencao_Pedido_Compra_Resumo_DashboardViewer : System.Windows.Forms.UserControl
    {
        RibbonControl myRibbonControl;
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer;
        /// <summary>
        /// Created along with the control, but it only reaches the viewer when Carregar finds that
        /// the viewer has no dashboard yet.
        /// </summary>
        private dashManutencao_Pedido_Compra_Resumo myDashManutencao_Resumo = new dashManutencao_Pedido_Compra_Resumo();
        private System.ComponentModel.IContainer components = null;

        public uscManutencao_Pedido_Compra_Resumo_DashboardViewer()
        {
            InitializeComponent();
        }

        public void Carregar()
        {
            if (myDashManutencao_Resumo != null)
            {
                // Runs when the dashboard opens its data connection. It reads server, database,
                // user and password from Util.Logon at that moment, using SQL Server
                // authentication with certificate trust turned off.
                myDashManutencao_Resumo.ConfigureDataConnection += (s, e) =>
                {
                    var connectionParameters = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters();
                    connectionParameters.AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer;
                    connectionParameters.ServerName = Util.Logon.SQL_Servidor;
                    connectionParameters.DatabaseName = Util.Logon.SQL_Banco_Dados;
                    connectionParameters.UserName = Util.Logon.SQL_Usuario;
                    connectionParameters.Password = Util.Logon.SQL_Senha;
                    connectionParameters.TrustServerCertificate = DevExpress.Utils.DefaultBoolean.False;

                    e.ConnectionParameters = connectionParameters;
                };

                // Reloads the first data source again once the viewer raises Initialized.
                dashboardViewer.Initialized += (s, e) =>
                {
                    dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
                };
            }

            if (dashboardViewer.Dashboard == null)
            {
                dashboardViewer.Dashboard = myDashManutencao_Resumo;
            }

            try
            {
                // Any exception from this reload is discarded, so Carregar never reports a load
                // failure to its caller.
                dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
            }
            catch { }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            //Grupo Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup.Tag = "##";
            // The close button closes the form that contains this control.
            var barButtonItem_Fechar = ribbonPageGroup.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }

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
    }
}
