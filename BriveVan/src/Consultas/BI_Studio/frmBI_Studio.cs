/*
 * Hosts a ribbon dashboard designer that loads a stored dashboard by ID, connects its SQL data
 * sources with the current session's credentials and saves edits back through the dashboard
 * business object. Carregar reads the stored bytes into the designer. When the dashboard finishes
 * loading, it compares each stored procedure query of the first data source against the linked
 * query definitions and asks the user to rename any that don't match. Saving bypasses the
 * designer's own save: the layout is written as XML to a memory stream and handed to the business
 * object. ID has to be assigned before Carregar runs or a save happens.
 */
using System;
using System.IO;
using static BriveVan.Util;

namespace BriveVan.Consultas.BI_Studio
{
	public partial class frmBI_Studio : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Stays int.MinValue until a caller assigns it; Carregar and the save handler both copy it
		/// into a new business object to pick the dashboard record.
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		#region " Construtores "
		public frmBI_Studio()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it changes the icon and ribbon pages that the
			// generated code creates.
			Inicializar_Componentes();

			// Attached in the constructor so both handlers are in place before any dashboard is
			// loaded or saved.
			dashboardDesigner.DashboardSaving += DashboardDesigner_DashboardSaving;
			dashboardDesigner.ConfigureDataConnection += DashboardDesigner_ConfigureDataConnection;
		}

		/// <summary>
		/// Replaces whatever connection the dashboard carries with SQL Server authentication to the
		/// logged-on server and database, so the dashboard connects to the current session's
		/// database whatever it was saved with.
		/// </summary>
		private void DashboardDesigner_ConfigureDataConnection(object sender, DevExpress.DashboardCommon.DashboardConfigureDataConnectionEventArgs e)
		{
			DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters dataConnectionParameters = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters
			{
				AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer,
				ServerName = Logon.SQL_Servidor,
				DatabaseName = Logon.SQL_Banco_Dados,
				UserName = Logon.SQL_Usuario,
				Password = Logon.SQL_Senha,
				TrustServerCertificate = DevExpress.Utils.DefaultBoolean.Default
			};
			
			e.ConnectionParameters = dataConnectionParameters;	
		}

		private void DashboardDesigner_DashboardSaving(object sender, DevExpress.DashboardWin.DashboardSavingEventArgs e)
		{
			// Marking the event handled stops the designer's default save, so the business object
			// becomes the only place the dashboard is stored.
			e.Handled = true;

			CALTARIX.ConexaoSqlClient cnn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

			BriveVan.Objetos.clsDashboard objDasboard = new BriveVan.Objetos.clsDashboard(Sessao.Sessao_Atual, cnn);
			objDasboard.ID = ID;

			MemoryStream T = new MemoryStream();
			dashboardDesigner.Dashboard.SaveToXDocument().Save(T);
			// Save leaves the stream positioned at its end; rewinding lets Atualizar_Dashboard
			// read the XML from the start rather than an empty remainder.
			T.Position = 0;
			objDasboard.Atualizar_Dashboard(T);
		}
		#endregion

		#region " Métodos Privados "

		private void Inicializar_Componentes()
		{
			IconOptions.SvgImage = CALTARIX.Resources.Icones_Chart_SVG._5980347_analysis_bar_chart_data_graph_icon;

			// Hides the data source and view ribbon pages so the user works only with the
			// remaining designer pages.
			dataSourceRibbonPage1.Visible = false;
			viewRibbonPage1.Visible = false;
		}
		#endregion

		#region " Métodos Públicos"

		/// <summary>
		/// Opens its own connection, loads the record for ID and, if the load succeeds, fills the
		/// designer; clsDashboard_Util.Atualizar_Fonte_de_Dados is called whether or not stored
		/// bytes exist.
		/// </summary>
		public void Carregar()
		{
			CALTARIX.ConexaoSqlClient cnn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

			BriveVan.Objetos.clsDashboard objDasboard = new BriveVan.Objetos.clsDashboard(Sessao.Sessao_Atual, cnn);
			objDasboard.ID = Convert.ToInt32(ID);

			if (objDasboard.Carregar())
			{
				if (objDasboard.Dashboard != null)
				{
					// Subscribed before LoadDashboard so it runs for this load; it reads
					// e.Dashboard, not the designer property, and assumes the first data source is
					// a SQL data source holding only stored procedure queries.
					dashboardDesigner.DashboardLoaded += (s, e) =>
					{
						Trabalho.Descansar();

						// Set when at least one procedure is renamed, which later triggers the
						// data source name prompt.
						bool X = false;

						// Verifica o nome das Stored Procedures presentes no Dashboard
						foreach (DevExpress.DataAccess.Sql.StoredProcQuery Q in ((DevExpress.DataAccess.Sql.SqlDataSource)e.Dashboard.DataSources[0]).Queries)
						{
							bool Local = false;

							foreach (BriveVan.Objetos.clsConsulta_SQL F in objDasboard.Consultas)
							{
								// Only the first space-separated token is compared, and both sides
								// are upper-cased: "sp_Vendas @Ano" becomes "SP_VENDAS", which
								// matches a query procedure named "sp_vendas".
								string V = F.Stored_Procedure.Split(' ')[0].ToUpper();

								if (V == Q.StoredProcName.ToUpper())
								{
									Local = true;
									break;
								}
							}

							// Caso uma SP do Dashboard não seja encontrado na Consulta do BI, o código a seguir obriga o usuário a redefinir os nomes das SPs dentro da Consulta. Ocorre toda vez que uma SP é renomeada no BI e não é renomeada dentro da Consulta
							if (!Local)
							{
								string Nova_SP = Q.StoredProcName;
								BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios frm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

								// The procedure is renamed only when the dialog is confirmed;
								// cancelling leaves the query's procedure name unchanged.
								if (frm.CALTARIX_Exibir_Janela_TextEdit("Stored Procedure não Encontrada", "A Stored Procedure abaixo consta no Dashboard mas não foi localizada dentro da Consulta do BI vinculada a este Dashboard. Especifique o nome da SP que deverá substituí-la:", true, ref Nova_SP, false))
								{
									Q.StoredProcName = Nova_SP;
									X = true;
								}
							}
						}

						// The data source name is offered for confirmation only after a rename,
						// and is changed only when the dialog is confirmed.
						if (X)
						{
							string Nome_FD = e.Dashboard.DataSources[0].Name;

							BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios frm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
							if (frm.CALTARIX_Exibir_Janela_TextEdit("Nome da Fonte de Dados", "Confirme o Nome da Fonte de Dados", true, ref Nome_FD, false))
								e.Dashboard.DataSources[0].Name = Nome_FD;
						}
					};
					// The stream wraps the bytes read from the record, so LoadDashboard reads the
					// layout as it was saved.
					MemoryStream T = new MemoryStream(objDasboard.Dashboard);
					dashboardDesigner.LoadDashboard(T);

					// Chama o método para atualizar caso exista diferenças
					clsDashboard_Util.Atualizar_Fonte_de_Dados(objDasboard, dashboardDesigner.Dashboard);
				}
				else
				{
					// Chama o método para atualizar caso exista diferenças
					clsDashboard_Util.Atualizar_Fonte_de_Dados(objDasboard, dashboardDesigner.Dashboard);
				}
			}

			// Closed after loading; the business object in the save handler opens a connection of
			// its own.
			cnn.Fechar();
		}

		/// <summary>
		/// Builds the SQL data source in code: it reuses the first data source of a stored
		/// dashboard or creates a new one, then adds a stored procedure query for each linked query
		/// definition with matching dashboard parameters.
		/// </summary>
		public void Carregar_OLD()
		{
			CALTARIX.ConexaoSqlClient cnn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

			BriveVan.Objetos.clsDashboard objDasboard = new BriveVan.Objetos.clsDashboard(Sessao.Sessao_Atual, cnn);
			objDasboard.ID = Convert.ToInt32(ID);

			if (objDasboard.Carregar())
			{
				if (objDasboard.Dashboard != null)
				{
					MemoryStream T = new MemoryStream(objDasboard.Dashboard);
					dashboardDesigner.LoadDashboard(T);

					// The cast assumes the stored dashboard's first data source is a SQL data
					// source with SQL Server connection parameters.
					mySQL_DataSource = (DevExpress.DashboardCommon.DashboardSqlDataSource)dashboardDesigner.Dashboard.DataSources[0];

					var dataConnectionParameters = (DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters)mySQL_DataSource.ConnectionParameters;
					dataConnectionParameters.AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer;
					dataConnectionParameters.ServerName = Logon.SQL_Servidor;
					dataConnectionParameters.DatabaseName = Logon.SQL_Banco_Dados;
					dataConnectionParameters.UserName = Logon.SQL_Usuario;
					dataConnectionParameters.Password = Logon.SQL_Senha;
					dataConnectionParameters.TrustServerCertificate = DevExpress.Utils.DefaultBoolean.Default;
				}
				else
				{
					var dataConnectionParameters = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters
					{
						AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer,
						ServerName = Logon.SQL_Servidor,
						DatabaseName = Logon.SQL_Banco_Dados,
						UserName = Logon.SQL_Usuario,
						Password = Logon.SQL_Senha,
						TrustServerCertificate = DevExpress.Utils.DefaultBoolean.Default
					};

					mySQL_DataSource = new DevExpress.DashboardCommon.DashboardSqlDataSource("ValnoTra 6.0 #Atmos - SQL Server (" + Logon.SQL_Banco_Dados + ")", dataConnectionParameters);
				}

				foreach (BriveVan.Objetos.clsConsulta_SQL F in objDasboard.Consultas)
				{
					DevExpress.DataAccess.Sql.StoredProcQuery StoredProc;

					// Queries are matched by F.Nome, so an existing query with that name is reused
					// and gets only the parameters it lacks.
					if (!mySQL_DataSource.Queries.ContainsName(F.Nome))
						StoredProc = new DevExpress.DataAccess.Sql.StoredProcQuery(F.Nome, F.Stored_Procedure);
					else
						StoredProc = (DevExpress.DataAccess.Sql.StoredProcQuery)mySQL_DataSource.Queries[F.Nome];

					foreach (BriveVan.Objetos.clsConsulta_SQL_Parametro parametro in F.Parametros)
					{
						// The dashboard parameter name is the formula without "@" and prefixed:
						// "@Ano" becomes "id_Ano".
						string Nome = "id_" + parametro.Formula.Replace("@", "");

						// Alterações nas Propriedades dos Parâmetros já existentes
						DevExpress.DashboardCommon.DashboardParameter newParam;
						// An existing dashboard parameter is updated in place; the second
						// ContainsName check adds it only when it was newly created, which
						// prevents duplicate names.
						if (!dashboardDesigner.Dashboard.Parameters.ContainsName(Nome))
							newParam = new DevExpress.DashboardCommon.DashboardParameter();
						else
							newParam = dashboardDesigner.Dashboard.Parameters[Nome];

						newParam.Name = Nome;
						newParam.Description = parametro.Descricao;
						newParam.Type = parametro.Pegar_Type();
						newParam.Value = parametro.Valor_Padrao_Tipado;
						newParam.Visible = true;

						if (!dashboardDesigner.Dashboard.Parameters.ContainsName(Nome))
							dashboardDesigner.Dashboard.Parameters.Add(newParam);

						// Binds the procedure argument to the expression "[Parameters.id_Ano]" in
						// the example above, so the value chosen for the dashboard parameter is
						// passed to the stored procedure.
						if (!StoredProc.Parameters.Exists(x => x.Name == parametro.Formula))
							StoredProc.Parameters.Add(new DevExpress.DataAccess.Sql.QueryParameter(parametro.Formula, typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression("[Parameters." + Nome + "]")));
					}

					if (!mySQL_DataSource.Queries.ContainsName(F.Nome))
						mySQL_DataSource.Queries.Add(StoredProc);
				}

				// Adds the data source only when it was newly created; a reused one is already in
				// the dashboard's collection.
				if (!dashboardDesigner.Dashboard.DataSources.Contains(mySQL_DataSource))
					dashboardDesigner.Dashboard.DataSources.Add(mySQL_DataSource);
			}

			cnn.Fechar();
		}

		/// <summary>
		/// Builds two fixed string parameters with static value lists and two stored procedure
		/// queries bound to them, using the mySQL_DataSource field assigned elsewhere in the class.
		/// </summary>
		private void Carregar_Teste()
		{
			// Crie um novo parâmetro 
			DevExpress.DashboardCommon.DashboardParameter paUF = new DevExpress.DashboardCommon.DashboardParameter();
			paUF.Name = "idUF";
			paUF.Description = "Estado Filtrado:";
			paUF.Type = typeof(string);
			paUF.Value = "BA";
			paUF.Visible = true;

			var StaticListLookUpSettings = new DevExpress.DashboardCommon.StaticListLookUpSettings();
			// These values become the parameter's selectable list; the default "BA" set above is
			// among them.
			StaticListLookUpSettings.Values = new string[] { "MG", "SP", "BA", "" };
			paUF.LookUpSettings = StaticListLookUpSettings;
			dashboardDesigner.Dashboard.Parameters.Add(paUF);

			DevExpress.DataAccess.Sql.StoredProcQuery gu = new DevExpress.DataAccess.Sql.StoredProcQuery("Consulta Cidades", "sp_EVRANO_clsCidade_Carregar_Todos");
			// The expression ties the "@UF" procedure argument to the idUF parameter by name, so
			// both names must stay in step.
			gu.Parameters.Add(new DevExpress.DataAccess.Sql.QueryParameter("@UF", typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression("[Parameters.idUF]")));
			mySQL_DataSource.Queries.Add(gu);

			// Crie um novo parâmetro 
			DevExpress.DashboardCommon.DashboardParameter paTipo = new DevExpress.DashboardCommon.DashboardParameter();
			paTipo.Name = "idTipo";
			paTipo.Description = "Tipo Filtrado:";
			paTipo.Type = typeof(string);
			paTipo.Value = "E";
			paTipo.Visible = true;

			var StaticListLookUpSettings_OLD = new DevExpress.DashboardCommon.StaticListLookUpSettings();
			StaticListLookUpSettings_OLD.Values = new string[] { "E", "S" };
			paTipo.LookUpSettings = StaticListLookUpSettings_OLD;
			dashboardDesigner.Dashboard.Parameters.Add(paTipo);

			DevExpress.DataAccess.Sql.StoredProcQuery gu_2 = new DevExpress.DataAccess.Sql.StoredProcQuery("Consulta Movimentos", "sp_uscResumo_Movimento_Filtro_Carregar_Movimentos");
			gu_2.Parameters.Add(new DevExpress.DataAccess.Sql.QueryParameter("@moty_tipo", typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression("[Parameters.idTipo]")));
			mySQL_DataSource.Queries.Add(gu_2);

			dashboardDesigner.Dashboard.DataSources.Add(mySQL_DataSource);
		}

		#endregion

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only on an explicit dispose, not during finalization,
			// and then lets the base form release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
