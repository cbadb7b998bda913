/*
 * Hosts a dashboard viewer whose Indicadores data source is filled from a business-layer query for
 * a stored date range. Carregar saves the dates and then assigns or reloads the dashboard. The
 * viewer then raises AsyncDataLoading, and the handler reads those saved dates to fetch the rows.
 */
namespace BriveVan.Producao.Manutencao_OS_Interna
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_OS_Interna_Indicadores : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private dashOS_Interna_Indicadores myDashboard;

        /// <summary>
        /// Both stay at MinValue until Carregar sets them, and the loading handler queries with
        /// whatever they hold.
        /// </summary>
        private System.DateTime myData_Inicial = System.DateTime.MinValue;
        private System.DateTime myData_Final = System.DateTime.MinValue;

        public uscManutencao_OS_Interna_Indicadores()
        {
            InitializeComponent();

            this.dashboardViewer.DataSourceOptions.ObjectDataSourceLoadingBehavior =
                DevExpress.DataAccess.DocumentLoadingBehavior.LoadAsIs;

            this.dashboardViewer.AsyncDataLoading += this.DashboardViewer_AsyncDataLoading;
        }

        public void Carregar(System.DateTime dData_Inicial, System.DateTime dData_Final)
        {
            this.myData_Inicial = dData_Inicial;
            this.myData_Final = dData_Final;

            // The first call creates and assigns the dashboard, which starts loading. Later calls
            // reuse it and request a reload so the new dates are applied.
            if (this.myDashboard == null)
            {
                this.myDashboard = new dashOS_Interna_Indicadores();
                this.dashboardViewer.Dashboard = this.myDashboard;
            }
            else
            {
                this.dashboardViewer.ReloadData();
            }
        }
        private void DashboardViewer_AsyncDataLoading(object sender, DevExpress.DashboardCommon.DataLoadingEventArgs e)
        {
            if (e.DataSourceName != "Indicadores")
                return;

            System.Exception objException = null;
            System.Collections.Generic.List<BriveVan.Negocios.Producao.OS_Interna.Indicadores_OS_Interna.Linha> objResultado = null;

            // Errors come back either as the returned exception or as a thrown one, and both end
            // up in objException.
            try { objException = BriveVan.Negocios.Producao.OS_Interna.Indicadores_OS_Interna.Carregar(this.myData_Inicial, this.myData_Final, out objResultado); }
            catch (System.Exception ex) { objException = ex; }

            // An empty list replaces a null result, for example after a failed query, so the
            // dashboard still gets data.
            e.Data = objResultado ?? new System.Collections.Generic.List<BriveVan.Negocios.Producao.OS_Interna.Indicadores_OS_Interna.Linha>();

            // With AsyncMode on, this handler can run off the UI thread, so the error is
            // marshalled back with BeginInvoke. Without a window handle, it is not reported.
            if (objException != null && this.IsHandleCreated)
                this.BeginInvoke((System.Action)(() => Util.Erros.Processar_Erro(objException)));
        }
        /// <summary>
        /// Adds a Fechar group with a close button to the given page. The button closes the form
        /// hosting this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarItem barButtonItem_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(ribbonPageGroup_Fechar, null, true);
            barButtonItem_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }
    }
}
