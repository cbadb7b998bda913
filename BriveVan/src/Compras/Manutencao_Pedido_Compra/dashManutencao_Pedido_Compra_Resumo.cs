using DevExpress.DashboardCommon;
using DevExpress.DataAccess.Sql;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its caller: the purchase-order summary dashboard that uscManutencao_Pedido_Compra_Resumo_DashboardViewer
    /// creates and hands to its viewer (the viewer sets the connection through ConfigureDataConnection and reloads
    /// DataSources[0]). One SQL data source whose query runs the summary's own procedure, named as the sibling
    /// dashboards name theirs (sp_dash&lt;dashboard&gt;_GetData).
    /// </summary>
    public class dashManutencao_Pedido_Compra_Resumo : Dashboard
    {
        private DashboardSqlDataSource dashboardSqlDataSource1;

        public dashManutencao_Pedido_Compra_Resumo()
        {
            dashboardSqlDataSource1 = new DashboardSqlDataSource("Pedidos de Compra - Resumo");
            dashboardSqlDataSource1.ComponentName = "dashboardSqlDataSource1";
            dashboardSqlDataSource1.Queries.Add(new CustomSqlQuery("Pedido_Compra_Resumo", ""));
            dashboardSqlDataSource1.ValidateCustomSqlQuery += DashboardSqlDataSource1_ValidateCustomSqlQuery;
            DataSources.Add(dashboardSqlDataSource1);
            Title.Text = "Pedidos de Compra - Resumo";
        }

        private void DashboardSqlDataSource1_ValidateCustomSqlQuery(object sender, DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs e)
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_dashManutencao_Pedido_Compra_Resumo_GetData");
            e.CustomSqlQuery.Sql = sp.Pegar_TSQL_EXEC();
            e.Valid = true;
        }
    }
}
