/*
 * Shows a quality-register maintenance summary dashboard in a DevExpress dashboard viewer, with a
 * start date, an end date and a document value handed to it. Carregar creates the dashboard on its
 * first call and wires two handlers: one supplies SQL Server connection parameters from the
 * logged-in session, and one reloads the first data source when the viewer initializes. Each call
 * then copies the current property values onto the dashboard and reloads that data source.
 * Criar_Ribbon adds a close group to a given ribbon page. Set the properties before calling
 * Carregar.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Windows.Forms;

using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

using BriveVan.Componentes.Extensoes;

namespace BriveVan.Qualidade.Registro_Qualidade {
    /// <summary>
    /// Manutenção de Registro de Qualidade
    /// </summary>
    public partial class uscManutencao_RQ_DashboardViewer : UserControl {
        #region Declarações

        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        dashManutencao_RQ_Resumo myDashManutencao_RQ_Resumo;

        /// <summary>
        /// Left unset, these pass DateTime.MinValue and an empty string to the dashboard on the
        /// next Carregar.
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public String Documento { get; set; } = string.Empty;

        #endregion
        #region Métodos Públicos

        /// <summary>
        /// Class constructor.
        /// </summary>
        public uscManutencao_RQ_DashboardViewer() {
            InitializeComponent();
        }
        #endregion
        #region SetupScreen

        public void Carregar() {
            // The null check keeps the handlers from being attached again on later calls, which
            // would otherwise build connections and reload more than once.
            if (this.myDashManutencao_RQ_Resumo == null) {
                this.myDashManutencao_RQ_Resumo = new dashManutencao_RQ_Resumo();
                this.myDashManutencao_RQ_Resumo.ConfigureDataConnection += new DashboardConfigureDataConnectionEventHandler((object s, DashboardConfigureDataConnectionEventArgs e) => {
                    // Connection parameters taken from the logged-in session
                    MsSqlConnectionParameters sqlParams = new MsSqlConnectionParameters();

                    // Uses SQL Server login with the session's user name and password rather than
                    // Windows authentication.
                    sqlParams.AuthorizationType = MsSqlAuthorizationType.SqlServer;
                    sqlParams.ServerName = Util.Logon.SQL_Servidor;
                    sqlParams.DatabaseName = Util.Logon.SQL_Banco_Dados;
                    sqlParams.UserName = Util.Logon.SQL_Usuario;
                    sqlParams.Password = Util.Logon.SQL_Senha;
                    sqlParams.TrustServerCertificate = DefaultBoolean.False;

                    e.ConnectionParameters = sqlParams;
                });

                this.dashboardViewer.Initialized += new EventHandler((object s, EventArgs e) => {
                    // Reload after initialization to again apply string 
                    // replacement values in queries
                    dashboardViewer.ReloadDataSource(dashboardViewer?.Dashboard.DataSources[0]);
                });
            }
            // Copied on every call, so values changed between calls reach the existing dashboard
            // before the reload below.
            this.myDashManutencao_RQ_Resumo.Data_Inicial = Data_Inicial;
            this.myDashManutencao_RQ_Resumo.Data_Final = Data_Final;
            this.myDashManutencao_RQ_Resumo.Documento = Documento;

            // Assigned only once, so later calls reuse the same dashboard instance.
            if (this.dashboardViewer.Dashboard == null) {
                this.dashboardViewer.Dashboard = this.myDashManutencao_RQ_Resumo;
            } 

            try {    
                // Any exception thrown by the reload is discarded here and never reaches the
                // caller.
                this.dashboardViewer.ReloadDataSource(dashboardViewer?.Dashboard.DataSources[0]);
            } catch {} 
            
        }
        #endregion
        #region Ribbon

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage) {
            this.myRibbonControl = objRibbonPage.Ribbon;

            // Botão Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objbtnFechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objbtnFechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => {
                // Closes the whole form that hosts this control, not only the ribbon page.
                this.ParentForm.Close();
            };

        }
        #endregion
    }
}
