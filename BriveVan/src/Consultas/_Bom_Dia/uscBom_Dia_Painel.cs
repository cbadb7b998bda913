/*
 * Shows one stored dashboard in a DevExpress DashboardViewer and supplies its date period and
 * database connection at run time. Carregar loads the layout once from the byte array held by the
 * Dashboard object, storing the period first so the CustomParameters handler can inject it when
 * data is requested. Atualizar_Parametros_Periodo changes the period and reloads the first data
 * source. ConfigureDataConnection replaces the connection stored in the dashboard with SQL Server
 * settings taken from Util.Logon. Criar_Ribbon adds a close button that closes the hosting form.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon;

using static CALTARIX.Winforms.Util;
using BriveVan.Objetos;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas._Bom_Dia
{
	public class uscBom_Dia_Painel : UserControl
	{

		private RibbonControl myRibbonControl;

		private DevExpress.DashboardWin.DashboardViewer dashboardViewer;

		public clsDashboard Dashboard { get; set; }

		/// <summary>
		/// Carregar sets this after its first attempt even when loading throws, so later calls
		/// return without retrying.
		/// </summary>
		public bool Carregado { get; set; } = false;

		/// <summary>
		/// DateTime.MinValue stands for "no date given"; in that case the matching dashboard
		/// parameter keeps its own value.
		/// </summary>
		private DateTime myData_Inicial = DateTime.MinValue;
		private DateTime myData_Final = DateTime.MinValue;

		/* * * * * * * * * * *	
		 * Construtores
		 * * * * * * * * * * */
		public uscBom_Dia_Painel()
		{
			InitializeComponent();

			/* Eventos padrão*/
			dashboardViewer.ConfigureDataConnection += DashboardViewer_ConfigureDataConnection;
			dashboardViewer.CustomParameters += DashboardViewer_CustomParameters;
		}

		/// <summary>
		/// Only parameters named id_Data_Inicial and id_Data_Final are overwritten, and each one
		/// only when its date was set. For example, with myData_Inicial still MinValue and
		/// myData_Final set, id_Data_Inicial keeps its stored value while id_Data_Final receives
		/// myData_Final.
		/// </summary>
		private void DashboardViewer_CustomParameters(object sender, DevExpress.DashboardCommon.CustomParametersEventArgs e)
		{
			foreach (DevExpress.Data.IParameter objParametro in e.Parameters)
			{
				if (objParametro.Name == "id_Data_Inicial" && myData_Inicial != DateTime.MinValue)
				{
					objParametro.Value = myData_Inicial;
				}
				else if (objParametro.Name == "id_Data_Final" && myData_Final != DateTime.MinValue)
				{
					objParametro.Value = myData_Final;
				}

			}//fim do foreach
		}

		private void DashboardViewer_ConfigureDataConnection(object sender, DashboardConfigureDataConnectionEventArgs e)
		{
			/* Sobrepoe as informações de conexão do Dashboard */
			MsSqlConnectionParameters objParametros = new MsSqlConnectionParameters
			{
				AuthorizationType = MsSqlAuthorizationType.SqlServer,
				ServerName = Util.Logon.SQL_Servidor,
				DatabaseName = Util.Logon.SQL_Banco_Dados,
				UserName = Util.Logon.SQL_Usuario,
				Password = Util.Logon.SQL_Senha,
				TrustServerCertificate = DevExpress.Utils.DefaultBoolean.True
			};
			// Every connection the viewer asks about receives these same parameters, whatever
			// connection name the event carries.
			e.ConnectionParameters = objParametros;
		}

		/// <summary>
		/// Dashboard must be assigned before this is called. Once Carregado is true, a call with
		/// new dates is ignored, so period changes must go through Atualizar_Parametros_Periodo.
		/// </summary>
		public void Carregar(DateTime dData_Inicial, DateTime dData_Final)
        {
			/* Já está carregado */
			if (Carregado) return;

            /* Carrega se não estiver carregado */
            if (!Dashboard.Carregado) Dashboard.Carregar();

			/* Armazena os parâmetros */
			myData_Inicial = dData_Inicial;
			// The dates are stored before LoadDashboard so that the CustomParameters handler
			// already sees them when the dashboard first requests data.
			myData_Final = dData_Final;

            /* Carrega o Dashboard */
            try
            {
                // The layout is read from the byte array on the Dashboard object through an
                // in-memory stream.
                var objDashboard = new MemoryStream(Dashboard.Dashboard);

                dashboardViewer.Dashboard = null;
                dashboardViewer.LoadDashboard(objDashboard);
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            // This assignment sits outside the try block, so a failed load is still marked as
            // loaded.
            Carregado = true;
        }

        public void Atualizar_Parametros_Periodo(DateTime dData_Inicial, DateTime dData_Final)
        {
            /* Armazena os parâmetros */
            myData_Inicial = dData_Inicial;
            myData_Final = dData_Final;
			// Only DataSources[0] is reloaded; any other data sources keep their previous data. A
			// dashboard with at least one data source must already have been loaded by Carregar.
			dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			/* * * * * * * * * 
			 * Solução Ribbon
			 * * * * * * * * * */
			myRibbonControl = objRibbonPage.Ribbon;

			/* Ribbon Page Group */
			RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";

			/* Ribbon Page Group Item */
			BarButtonItem objRibbonPageGroupItem_Fechar =
				objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
			// The button closes the form that contains this control, not just the ribbon page.
			objRibbonPageGroupItem_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }

        /* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dashboardViewer = new DevExpress.DashboardWin.DashboardViewer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardViewer
            // 
            this.dashboardViewer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.dashboardViewer.Appearance.Options.UseBackColor = true;
            this.dashboardViewer.AsyncMode = true;
            this.dashboardViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer.Name = "dashboardViewer";
            this.dashboardViewer.Size = new System.Drawing.Size(811, 483);
            this.dashboardViewer.TabIndex = 0;
            // 
            // uscBom_Dia_Painel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dashboardViewer);
            this.Name = "uscBom_Dia_Painel";
            this.Size = new System.Drawing.Size(811, 483);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components = null;
        #endregion

    }
}
