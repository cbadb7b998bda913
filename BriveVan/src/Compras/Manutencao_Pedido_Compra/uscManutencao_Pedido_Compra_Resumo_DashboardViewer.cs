/*
 * Shows a prebuilt dashboard in a DevExpress DashboardViewer and loads its data from SQL Server
 * with the connection settings of the current logon. Carregar wires the connection and reload
 * handlers, gives the viewer the dashboard if it has none yet, then reloads the first data source.
 * Criar_Ribbon adds a button that closes the hosting form.
 */
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;

using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;



namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
   public partial class uscManutencao_Pedido_Compra_Resumo_DashboardViewer : System.Windows.Forms.UserControl
   {
      private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
      private dashManutencao_Pedido_Compra_Resumo myDashManutencao_Resumo = new dashManutencao_Pedido_Compra_Resumo();

      public uscManutencao_Pedido_Compra_Resumo_DashboardViewer()
      {
         InitializeComponent();
      }

      public void Carregar()
      {
         // The handler added here answers the dashboard's ConfigureDataConnection event with SQL
         // Server authentication built from Util.Logon, so the data source connects with the
         // current logon's server, database and user.
         if(myDashManutencao_Resumo != null)
         {
            // Configure data connection

            myDashManutencao_Resumo.ConfigureDataConnection += (s, e) =>
            {
               // Cria os parâmetros da conexão com o MSSQL usando autenticação nativa do SQL Server

               var connectionParameters = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters()
               {
                  AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer,
                  ServerName = Util.Logon.SQL_Servidor,
                  DatabaseName = Util.Logon.SQL_Banco_Dados,
                  UserName = Util.Logon.SQL_Usuario,
                  Password = Util.Logon.SQL_Senha,
                  TrustServerCertificate = DevExpress.Utils.DefaultBoolean.False
               };

               e.ConnectionParameters = connectionParameters;
            };

            // Reloads once the viewer reports it is initialized; DataSources[0] requires the
            // dashboard to define at least one data source.
            dashboardViewer.Initialized += (s, e) =>
            {
               dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
            };
         }

         // The dashboard is assigned only on the first call; later calls keep it and just reload
         // its data.
         if(dashboardViewer.Dashboard == null)
         {
            dashboardViewer.Dashboard = myDashManutencao_Resumo;
         }

         // Any exception from the reload is caught and discarded, so Carregar returns without
         // reporting a failed load.
         try
         {
            dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
         }
         catch
         {

         }
      }

      public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
      {
         myRibbonControl = objRibbonPage.Ribbon;

         var grupo_Botoes = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

         grupo_Botoes.Tag = "##";

         var botao_Fechar = grupo_Botoes.CALTARIX_Criar_Botao_Fechar();

         botao_Fechar.ItemClick += (e, s) =>
         { ParentForm.Close(); };
      }
   }
}
