/*
 * Keeps a DevExpress dashboard's SQL data source, stored-procedure queries and dashboard
 * parameters in step with the queries and parameters described by a clsDashboard, using the
 * current logon settings for the SQL Server connection. Both public Atualizar_Fonte_de_Dados
 * overloads call one private routine, and the date-less one passes DateTime.MinValue so the period
 * parameters fall back to their defaults. That routine reuses or builds the data source, matches
 * or creates a query per consultation, and creates or updates one dashboard parameter per SQL
 * parameter, bound to the query by an expression. Atualizar_Parametros_Periodo later rewrites only
 * the period values on parameters that routine created.
 */
using BriveVan.Objetos;
using BriveVan.Util;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using System;
using System.Linq;

namespace BriveVan.Consultas.BI_Studio
{
    public static class clsDashboard_Util
    {
        public static void Atualizar_Fonte_de_Dados(clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final)
        {
            _Atualizar_Fonte_de_Dados(atmosDashBoard, devDashboard, dData_Inicial, dData_Final);
        }

        public static void Atualizar_Fonte_de_Dados(clsDashboard atmosDashBoard, Dashboard devDashboard)
        {
            // DateTime.MinValue means no date was given, so id_Data_Inicial and id_Data_Final take
            // the stored default value like any other parameter.
            _Atualizar_Fonte_de_Dados(atmosDashBoard, devDashboard, DateTime.MinValue, DateTime.MinValue);
        }

        private static void _Atualizar_Fonte_de_Dados(clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final)
        {
            // This connection is used only to load each parameter's definition through Carregar,
            // and it is closed once all queries are processed.
            CALTARIX.ConexaoSqlClient cnnSistema = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            DevExpress.DashboardCommon.DashboardSqlDataSource dataSource;
            // Reuse needs both a non-null Dashboard on the clsDashboard and at least one data
            // source. Only the first data source is touched, and the casts throw
            // InvalidCastException if it is not a SQL data source with MsSql connection
            // parameters.
            if (atmosDashBoard.Dashboard != null && devDashboard.DataSources.Count > 0)
            {
                dataSource = (DevExpress.DashboardCommon.DashboardSqlDataSource)devDashboard.DataSources[0];
                var connectionParameters = (MsSqlConnectionParameters)dataSource.ConnectionParameters;
                // The stored connection settings are overwritten with the current logon, so a
                // saved dashboard queries the server and database the user is logged into.
                connectionParameters.AuthorizationType = MsSqlAuthorizationType.SqlServer;
                connectionParameters.ServerName = BriveVan.Util.Logon.SQL_Servidor;
                connectionParameters.DatabaseName = BriveVan.Util.Logon.SQL_Banco_Dados;
                connectionParameters.UserName = BriveVan.Util.Logon.SQL_Usuario;
                connectionParameters.Password = BriveVan.Util.Logon.SQL_Senha;
                connectionParameters.TrustServerCertificate = DevExpress.Utils.DefaultBoolean.False;
            }
            else
            {
                // Configure the SQL Server database/connection options.
                var connectionParameters = new MsSqlConnectionParameters
                {
                    AuthorizationType = MsSqlAuthorizationType.SqlServer,
                    ServerName = BriveVan.Util.Logon.SQL_Servidor,
                    DatabaseName = BriveVan.Util.Logon.SQL_Banco_Dados,
                    UserName = BriveVan.Util.Logon.SQL_Usuario,
                    Password = BriveVan.Util.Logon.SQL_Senha,
                    TrustServerCertificate = DevExpress.Utils.DefaultBoolean.False
                };

                // Declare a new data source.
                dataSource = new DevExpress.DashboardCommon.DashboardSqlDataSource($"ValnoTra 6.0 #Atmos - SQL Server ({BriveVan.Util.Logon.SQL_Banco_Dados})", connectionParameters);
            }

            foreach (clsConsulta_SQL consulta in atmosDashBoard.Consultas)
            {
                DevExpress.DataAccess.Sql.StoredProcQuery objStoredProcQuery = null;
                foreach (StoredProcQuery objStoredProcQueryFor in dataSource.Queries)
                {
                    // Stored procedure names are compared case-insensitively through ToUpper, and
                    // the break makes the first matching query win.
                    if (objStoredProcQueryFor.StoredProcName.ToUpper() == consulta.Stored_Procedure.ToUpper())
                    {
                        objStoredProcQuery = objStoredProcQueryFor;
                        // When the query is renamed, every data item whose DataMember held the old
                        // name is moved to the new one so it stays bound to the same query.
                        if (objStoredProcQuery.Name != consulta.Nome)
                        {
                            var sOldName = objStoredProcQuery.Name;
                            objStoredProcQuery.Name = consulta.Nome;

                            foreach (DataDashboardItem itm in devDashboard.Items.OfType<DataDashboardItem>().Where(itm => itm.DataMember == sOldName))
                                itm.DataMember = consulta.Nome;
                        }
                        break;
                    }
                }
                if (objStoredProcQuery == null)
                    objStoredProcQuery = new DevExpress.DataAccess.Sql.StoredProcQuery(consulta.Nome, consulta.Stored_Procedure);

                foreach (clsConsulta_SQL_Parametro consultaParam in consulta.Parametros)
                {
                    // For example, Formula "@Data_Inicial" becomes "id_Data_Inicial", the name the
                    // period checks below compare against.
                    var sParamName = "id_" + consultaParam.Formula.Replace("@", "");
                    DashboardParameter objDashParam;
                    if (!devDashboard.Parameters.ContainsName(sParamName))
                        objDashParam = new DevExpress.DashboardCommon.DashboardParameter();
                    else
                        objDashParam = devDashboard.Parameters[sParamName];

                    // A fresh parameter object is loaded from the database by Consulta_SQL and
                    // Formula to supply the description, type and typed default.
                    var objParam = new clsConsulta_SQL_Parametro(BriveVan.Util.Sessao.Sessao_Atual, cnnSistema);
                    objParam.Consulta_SQL = consultaParam.Consulta_SQL;
                    objParam.Formula = consultaParam.Formula;
                    objParam.Carregar();

                    objDashParam.Name = sParamName;
                    objDashParam.Description = objParam.Descricao;
                    objDashParam.Type = objParam.Pegar_Type();

                    // Apart from the supplied period dates, every parameter is reset to its
                    // default on each refresh, replacing any value set earlier.
                    if (objDashParam.Name == "id_Data_Inicial" && dData_Inicial != DateTime.MinValue)
                    {
                        objDashParam.Value = dData_Inicial;
                    }
                    else if (objDashParam.Name == "id_Data_Final" && dData_Final != DateTime.MinValue)
                    {
                        objDashParam.Value = dData_Final;
                    }
                    else
                    {
                        objDashParam.Value = objParam.Valor_Padrao_Tipado;
                    }

                    objDashParam.Visible = true;
                    // Existing parameters were already updated in place above, so only new ones
                    // are added.
                    if (!devDashboard.Parameters.ContainsName(sParamName))
                        devDashboard.Parameters.Add(objDashParam);

                    // The query parameter is named by the Formula, e.g. "@Data_Inicial", and its
                    // value is the expression "[Parameters.id_Data_Inicial]", so the procedure
                    // gets the dashboard parameter's current value. The existence check stops
                    // repeated refreshes from adding duplicates.
                    if (!objStoredProcQuery.Parameters.Exists(x => x.Name == objParam.Formula))
                        objStoredProcQuery.Parameters.Add(new QueryParameter(objParam.Formula, typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression("[Parameters." + sParamName + "]")));
                }

                // A reused query already carries the consultation's name after any rename, so it
                // is not added a second time.
                if (!dataSource.Queries.ContainsName(consulta.Nome))
                    dataSource.Queries.Add(objStoredProcQuery);
            }

            // Only a newly built data source needs adding; a reused one is already in the
            // collection.
            if (!devDashboard.DataSources.Contains(dataSource))
                devDashboard.DataSources.Add(dataSource);

            cnnSistema.Fechar();
        }

        /// <summary>
        /// Changes just the two period parameters, without reloading definitions or touching
        /// queries; a date equal to DateTime.MinValue leaves its parameter's value unchanged.
        /// </summary>
        public static void Atualizar_Parametros_Periodo(clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final)
        {
            foreach (clsConsulta_SQL consulta in atmosDashBoard.Consultas)
            {
                foreach (clsConsulta_SQL_Parametro consultaParam in consulta.Parametros)
                {
                    var sParamName = "id_" + consultaParam.Formula.Replace("@", "");
                    // The lookup by name relies on the parameter having been created by the data
                    // source routine under the same "id_" name.
                    DevExpress.DashboardCommon.DashboardParameter objDashParam = devDashboard.Parameters[sParamName];

                    if (objDashParam.Name == "id_Data_Inicial" && dData_Inicial != DateTime.MinValue)
                    {
                        objDashParam.Value = dData_Inicial;
                    }
                    else if (objDashParam.Name == "id_Data_Final" && dData_Final != DateTime.MinValue)
                    {
                        objDashParam.Value = dData_Final;
                    }
                }
            }
        }
    }
}
