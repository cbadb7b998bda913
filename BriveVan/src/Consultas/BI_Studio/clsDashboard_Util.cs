/*
 * Brings a DevExpress dashboard's SQL data source, stored-procedure queries and dashboard
 * parameters into line with the queries and parameters of an application dashboard object. Both
 * public overloads call one private routine. It reuses the dashboard's first data source after
 * resetting its SQL Server credentials from the logon settings, or builds a new one. For each
 * consultation it then matches or creates a query, and creates or updates a dashboard parameter
 * that each query argument reads through an expression. The last method only changes the period
 * date values, so it expects the routine above to have created those parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.DashboardCommon;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.Utils;
using BriveVan;

namespace BriveVan.Consultas.BI_Studio {
    public static class clsDashboard_Util {
        public static void Atualizar_Fonte_de_Dados(Objetos.clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final) {
            _Atualizar_Fonte_de_Dados(atmosDashBoard, devDashboard, dData_Inicial, dData_Final);
        }
        public static void Atualizar_Fonte_de_Dados(Objetos.clsDashboard atmosDashBoard, Dashboard devDashboard) {
            // DateTime.MinValue means no date was supplied, so both date parameters fall back to
            // their loaded default values.
            _Atualizar_Fonte_de_Dados(atmosDashBoard, devDashboard, DateTime.MinValue, DateTime.MinValue);
        }
        private static void _Atualizar_Fonte_de_Dados(Objetos.clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final) {
            // This connection is only used to load parameter details below and is closed at the
            // end of the routine.
            CALTARIX.ConexaoSqlClient connBD = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            DashboardSqlDataSource devDataSource;
            // The existing source is reused only when the application object holds dashboard
            // content and the DevExpress dashboard already has a data source. The casts require
            // that source to be an MS SQL DashboardSqlDataSource.
            if (atmosDashBoard.Dashboard != null && devDashboard.DataSources.Count > 0) {
                devDataSource = (DashboardSqlDataSource)devDashboard.DataSources[0];
                MsSqlConnectionParameters sqlConnectionParameters = (MsSqlConnectionParameters)((SqlDataSource)devDataSource).ConnectionParameters;
                sqlConnectionParameters.AuthorizationType = MsSqlAuthorizationType.SqlServer;
                sqlConnectionParameters.ServerName = Util.Logon.SQL_Servidor;
                sqlConnectionParameters.DatabaseName = Util.Logon.SQL_Banco_Dados;
                sqlConnectionParameters.UserName = Util.Logon.SQL_Usuario;
                sqlConnectionParameters.Password = Util.Logon.SQL_Senha;
                sqlConnectionParameters.TrustServerCertificate = DefaultBoolean.False;
            } else {
                MsSqlConnectionParameters sqlConnectionParameters = new MsSqlConnectionParameters();
                sqlConnectionParameters.AuthorizationType = MsSqlAuthorizationType.SqlServer;
                sqlConnectionParameters.ServerName = Util.Logon.SQL_Servidor;
                sqlConnectionParameters.DatabaseName = Util.Logon.SQL_Banco_Dados;
                sqlConnectionParameters.UserName = Util.Logon.SQL_Usuario;
                sqlConnectionParameters.Password = Util.Logon.SQL_Senha;
                sqlConnectionParameters.TrustServerCertificate = DefaultBoolean.False;
                devDataSource = new DashboardSqlDataSource("ValnoTra 6.0 #Atmos - SQL Server (" + Util.Logon.SQL_Banco_Dados +")", sqlConnectionParameters);
            }
            foreach (Objetos.clsConsulta_SQL atmosConsulta in atmosDashBoard.Consultas) {
                StoredProcQuery devConsulta = null;
                foreach (StoredProcQuery devQuery in devDataSource.Queries) {
                    // Queries are matched by stored procedure name, ignoring case, and the first
                    // match wins.
                    if (devQuery.StoredProcName.ToUpper() == atmosConsulta.Stored_Procedure.ToUpper()) {
                        devConsulta = devQuery;
                        // When the consultation was renamed, items bound to the old query name are
                        // repointed to the new name so they keep their data.
                        if (devConsulta.Name != atmosConsulta.Nome) {
                            string sOldName = devConsulta.Name;
                            devConsulta.Name = atmosConsulta.Nome;

                            IEnumerable<DataDashboardItem> devDashItens = devDashboard.Items.OfType<DataDashboardItem>().Where(itm => itm.DataMember == sOldName);
                            foreach (DataDashboardItem devDashItem in devDashItens) 
                                devDashItem.DataMember = atmosConsulta.Nome;
                        }
                        break;
                    }
                }
                // With no match a new query is built; it is added to the data source only after
                // its parameters are set.
                if (devConsulta == null) {
                    devConsulta = new StoredProcQuery(atmosConsulta.Nome, atmosConsulta.Stored_Procedure);
                }
                foreach (Objetos.clsConsulta_SQL_Parametro atmosParametro in atmosConsulta.Parametros) {
                    // For example, a formula "@Data_Inicial" gives "id_Data_Inicial", the name the
                    // date checks below look for.
                    string sParametro = "id_" + atmosParametro.Formula.Replace("@", "");
                    DashboardParameter devDashboardParameter;
                    // Reusing an existing parameter means repeated runs, or several queries
                    // sharing one formula, update a single dashboard parameter instead of adding
                    // duplicates.
                    if (!devDashboard.Parameters.ContainsName(sParametro)) {
                        devDashboardParameter = new DashboardParameter();
                    } else {
                        devDashboardParameter = devDashboard.Parameters[sParametro];
                    }

                    // A fresh parameter object is loaded from the database by consultation and
                    // formula to get its description, type and typed default value.
                    Objetos.clsConsulta_SQL_Parametro objParam = new Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, connBD);
                    objParam.Consulta_SQL = atmosParametro.Consulta_SQL;
                    objParam.Formula = atmosParametro.Formula;
                    objParam.Carregar();

                    devDashboardParameter.Name = sParametro;
                    devDashboardParameter.Description = objParam.Descricao;
                    devDashboardParameter.Type = objParam.Pegar_Type();
                    // An explicit period date overrides the default only for the two date
                    // parameters and only when supplied.
                    if (devDashboardParameter.Name == "id_Data_Inicial" && dData_Inicial != DateTime.MinValue) {
                        devDashboardParameter.Value = dData_Inicial;
                    } else if (devDashboardParameter.Name == "id_Data_Final" && dData_Final != DateTime.MinValue) {
                        devDashboardParameter.Value = dData_Final;
                    } else {
                        devDashboardParameter.Value = objParam.Valor_Padrao_Tipado;
                    }
                    devDashboardParameter.Visible = true;
                    if (!devDashboard.Parameters.ContainsName(sParametro)) devDashboard.Parameters.Add(devDashboardParameter);

                    // The stored procedure argument named by the formula is bound to the dashboard
                    // parameter through the expression "[Parameters.id_...]", so changing the
                    // parameter changes the query input. Existing arguments are left alone to
                    // avoid duplicates.
                    if (!devConsulta.Parameters.Exists(x => x.Name == objParam.Formula)) {
                        devConsulta.Parameters.Add(new QueryParameter(objParam.Formula, typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression("[Parameters." + sParametro + "]")));
                    }

                }
                // A reused query already carries the consultation name after the rename above, so
                // only new queries are added here.
                if (!devDataSource.Queries.ContainsName(atmosConsulta.Nome)) {
                    devDataSource.Queries.Add(devConsulta);
                }
            }
            // Only a newly built data source is missing from the dashboard.
            if (!devDashboard.DataSources.Contains(devDataSource)) {
                devDashboard.DataSources.Add(devDataSource);
            }
            connBD.Fechar();
        }

        /// <summary>
        /// Only the values of id_Data_Inicial and id_Data_Final change. Every parameter name is
        /// looked up by indexer, so each must already exist on the dashboard.
        /// </summary>
        public static void Atualizar_Parametros_Periodo(Objetos.clsDashboard atmosDashBoard, Dashboard devDashboard, DateTime dData_Inicial, DateTime dData_Final) {
            foreach (Objetos.clsConsulta_SQL atmosConsulta in atmosDashBoard.Consultas) {
                foreach (Objetos.clsConsulta_SQL_Parametro atmosParametro in atmosConsulta.Parametros) {
                    string sParametro = "id_" + atmosParametro.Formula.Replace("@", "");
                    var devDashboardParameter = devDashboard.Parameters[sParametro];
                    // A MinValue date leaves the parameter's current value unchanged; unlike the
                    // routine above, nothing falls back to a default here.
                    if (devDashboardParameter.Name == "id_Data_Inicial" && dData_Inicial != DateTime.MinValue) {
                        devDashboardParameter.Value = dData_Inicial;
                    } else if (devDashboardParameter.Name == "id_Data_Final" && dData_Final != DateTime.MinValue) {
                        devDashboardParameter.Value = dData_Final;
                    }
                }
            }
        }
    }
}
