/*
 * Keeps a registry of SQL database connections that callers refer to by integer id, and answers
 * connection, schema and data requests against them. CreateConnectionCore builds a provider from a
 * provider key plus either a connection string or a parameter dictionary. It appends the
 * connection, the provider and the creation details to three parallel lists, and their shared
 * index is the id it returns. Simple connection calls act directly on the stored IDbConnection.
 * Schema and data calls go through GetSqlDataConnection, which rebuilds a fresh provider from the
 * stored details for each call and disposes the wrapper afterwards. An id must come from an
 * earlier CreateConnection or CreateConnectionByParameters call; the lookup helpers turn an
 * out-of-range id into null.
 */
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Native.Sql.ConnectionProviders;
using DevExpress.DataAccess.Native.Sql.ConnectionStrategies;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using log4net;
using ConnectionParameters = DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.XtraReports.Design.Tool.Services {
    /// <summary>
    /// Serves connection, schema and columnar data requests keyed by the ids that the create
    /// methods hand out; no code here removes entries, so an id stays valid for the life of the
    /// instance.
    /// </summary>
    public class RemoteDbConnectionsService : VSCore.WizardServices.RemoteConnection.IRemoteDbConnectionsService, VSCore.WizardServices.IRemoteDBSchemaProvider, VSCore.WizardServices.RemoteConnection.IRemoteColumnarDataLoader, IDisposable {
        /// <summary>
        /// Logger named after this class; connection strings and parameter values are masked and
        /// cut short before they reach it.
        /// </summary>
        readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These three lists run in parallel: each successful creation adds one entry to each, so
        /// index i in all three describes the same connection and is the id returned to callers.
        /// </summary>
        List<IDbConnection> connections = new();
        List<ConnectionProviderSql> connectionProviders = new();
        List<ConnectonDetailsInfo> connectionDetails = new();
        /// <summary>
        /// Extra objects the provider factory asks to have disposed; they are kept here until
        /// Dispose, including those from creations that then fail as unsupported.
        /// </summary>
        List<IDisposable> DisposableObjects = new();

        public RemoteDbConnectionsService() { }

        /// <summary>
        /// Returns the stored connection for an id, or null with an error logged when the id is
        /// negative or past the end; public callers apply ?. to the result, which turns an unknown
        /// id into a no-op or a null result.
        /// </summary>
        private IDbConnection GetDBConnection(int connectionId) {
            if(connectionId >= connections.Count || connectionId < 0) {
                log.Error($"GetDBConnection: ConnectionId({connectionId}) is out of range (connections.Count = {connectionProviders.Count})");
                return null;
            }
            var connection = connections[connectionId];
            log.Info($"GetDBConnection: connectionId={connectionId}, return '{connection?.GetType().FullName ?? "NULL"}'");
            return connection;
        }

        /// <summary>
        /// Same range check as GetDBConnection, over the provider list; returns null for an unknown
        /// id.
        /// </summary>
        private ConnectionProviderSql GetConnectionProviderSql(int connectionId) {
            if(connectionId >= connectionProviders.Count || connectionId < 0) {
                log.Error($"GetConnectionProviderSql: ConnectionId({connectionId}) is out of range (connectionProviders.Count = {connectionProviders.Count})");
                return null;
            }
            var connectionProvider = connectionProviders[connectionId];
            log.Info($"GetConnectionProviderSql: connectionId={connectionId}, return '{connectionProvider?.GetType().FullName ?? "NULL"}'");
            return connectionProvider;
        }

        /// <summary>
        /// Looks up the stored creation details for an id; the range check uses the provider list,
        /// which has the same length because both lists are appended together.
        /// </summary>
        private ConnectonDetailsInfo GetConnectonDetailsInfo(int connectionId) {
            if(connectionId >= connectionProviders.Count || connectionId < 0) {
                log.Error($"GetConnectonDetailsInfo: ConnectionId({connectionId}) is out of range (connectionDetails.Count = {connectionDetails.Count})");
                return null;
            }
            var connectonDetailsInfo = connectionDetails[connectionId];
            log.Info($"GetConnectonDetailsInfo: connectionId={connectionId}, return '{connectonDetailsInfo?.ToString() ?? "NULL!!!"}'");
            return connectonDetailsInfo;
        }

        public int CreateConnection(string providerKey, string connectionString, AutoCreateOption autoCreateOption) {
            return CreateConnectionCore(providerKey, connectionString: connectionString, parameters: null, autoCreateOption: autoCreateOption);
        }

        /// <summary>
        /// Each public entry point passes exactly one source; CreateConnectionCore picks which one
        /// is used.
        /// </summary>
        public int CreateConnectionByParameters(string providerKey, Dictionary<string, string> parameters, AutoCreateOption autoCreateOption) {
            return CreateConnectionCore(providerKey, connectionString: null, parameters, autoCreateOption: autoCreateOption);
        }

        /// <summary>
        /// Validates the input, builds a masked log line, asks the factory for the provider key to
        /// create an IDataStore and registers it. It returns the new id, which is the list length
        /// minus one after the append, so the third connection created gets id 2. Throws
        /// ArgumentNullException for a blank key or when both sources are missing, and
        /// NotSupportedException when the provider is not a ConnectionProviderSql.
        /// </summary>
        int CreateConnectionCore(string providerKey, string connectionString = null, Dictionary<string, string> parameters = null, AutoCreateOption autoCreateOption = AutoCreateOption.DatabaseAndSchema) {
            if(String.IsNullOrWhiteSpace(providerKey)) {
                throw new ArgumentNullException(nameof(providerKey));
            }
            // A blank connection string counts as absent, so the dictionary must then hold at
            // least one entry.
            if(String.IsNullOrWhiteSpace(connectionString)) {
                if(parameters == null || parameters.Count == 0) {
                    throw new ArgumentNullException(null, "connectionString or parameters");
                }
            }

            string loggingDesc = "";
            ConnectonDetailsInfo connectonDetails = new ConnectonDetailsInfo() {
                ProviderKey = providerKey,
                AutoCreateOption = autoCreateOption,
            };
            // A non-blank connection string wins over parameters when both are supplied, and only
            // the chosen source is stored for later re-creation.
            if(!String.IsNullOrWhiteSpace(connectionString)) {
                connectonDetails.ConnectionString = connectionString;
                loggingDesc = "connectionString='" + DataConnectionHelper.ObscureConnectionString(connectionString) + "'";
            } else if(parameters != null) {
                connectonDetails.Parameters = parameters;
                string result = "";
                // Builds comma-terminated key=value pairs and masks the value of any key listed in
                // KeysToObscure.
                foreach(string key in parameters.Keys) {
                    if(DataConnectionHelper.KeysToObscure.Contains(key)) {
                        result += $"{key}=***********,";
                    } else {
                        result += $"{key}={parameters[key]},";
                    }
                }
                loggingDesc = "parameters='" + result;
            }
            // Keeps at most the first 20 characters and adds "...": parameters {Server=db1,
            // Password=x} log as parameters='Server=d..., while a 10-character description stays
            // whole.
            loggingDesc = loggingDesc.Substring(0, loggingDesc.Length < 20 ? loggingDesc.Length : 20) + "...";
            log.Info("CreateConnectionCore: providerKey='" + providerKey + "', " + loggingDesc);
            try {
                IDataStore provider;
                IDisposable[] additionalObjectsToDispose;
                // Same choice as above, so the provider is built from whichever source was stored
                // in the details.
                if(!string.IsNullOrWhiteSpace(connectionString)) {
                    provider = DataConnectionHelper.GetProviderFactory(providerKey).CreateProviderFromString(connectionString, autoCreateOption, out additionalObjectsToDispose);
                } else {
                    provider = DataConnectionHelper.GetProviderFactory(providerKey).CreateProvider(parameters, autoCreateOption, out additionalObjectsToDispose);
                }
                // Extra disposables are recorded before the provider type is checked, so Dispose
                // releases them even if the creation then fails as unsupported.
                if(additionalObjectsToDispose != null && additionalObjectsToDispose.Length != 0) {
                    DisposableObjects.AddRange(additionalObjectsToDispose);
                }

                log.Info("CreateConnectionCore: provider type = '" + (provider?.GetType().FullName ?? "NULL") + "'");
                // Only SQL connection providers are registered; any other store type, including
                // null, falls through to the NotSupportedException below.
                if(provider is ConnectionProviderSql connectionProvider) {
                    var sqlConnectionProvider = provider as ConnectionProviderSql;
                    var connection = sqlConnectionProvider?.Connection;

                    connections.Add(connection);
                    connectionProviders.Add(sqlConnectionProvider);
                    connectionDetails.Add(connectonDetails);
                    log.Info("CreateConnection: connection type = '" + (connection?.GetType().FullName ?? "NULL") + "'");
                    return connections.Count - 1;
                }
            } catch(Exception ex) {
                // Factory failures are logged with the masked description and rethrown unchanged.
                log.Error($"CreateConnectionCore: providerKey='{providerKey}', {loggingDesc}: ERROR: {ex}");
                throw;
            }
            string message = "Unsupported connection provider";
            log.Error(message);
            throw new NotSupportedException(message);
        }

        public string GetConnectionString(int connectionId) {
            return GetDBConnection(connectionId)?.ConnectionString;
        }

        /// <summary>
        /// An unknown id is silently ignored. The new string goes onto the stored connection object
        /// only, and the creation details that GetSqlDataConnection rebuilds from keep the original
        /// source.
        /// </summary>
        public void SetConnectionString(int connectionId, string connectionString) {
            IDbConnection dbConnection = GetDBConnection(connectionId);
            if(dbConnection != null) {
                dbConnection.ConnectionString = connectionString;
            }
        }

        /// <summary>
        /// Opens only when the state is not already Open; for an unknown id both lookups return
        /// null, so nothing happens apart from two error log entries.
        /// </summary>
        public void OpenConnection(int connectionId) {
            if(GetDBConnection(connectionId)?.State != ConnectionState.Open) {
                GetDBConnection(connectionId)?.Open();
            }
        }

        public void CloseConnection(int connectionId) {
            GetDBConnection(connectionId)?.Close();
        }

        /// <summary>
        /// An unknown id reports Closed rather than throwing.
        /// </summary>
        public ConnectionState GetConnectionState(int connectionId) {
            return GetDBConnection(connectionId)?.State ?? ConnectionState.Closed;
        }

        public string DbConnectionGetDatabase(int connectionId) {
            return GetDBConnection(connectionId)?.Database;
        }

        /// <summary>
        /// Reports whether either SQLite client type can be resolved by assembly and type name,
        /// trying the first library before the second.
        /// </summary>
        public bool CheckSqliteDependency() {
            Type type = XPTypeActivator.GetType("System.Data.SQLite", "System.Data.SQLite.SQLiteConnection")
                ?? XPTypeActivator.GetType("Microsoft.Data.Sqlite", "Microsoft.Data.Sqlite.SqliteConnection");
            return type != null;
        }

        /// <summary>
        /// Lists the databases on a server without registering a connection. The server settings go
        /// into a stub parameters control, and the predefined provider item whose key matches
        /// providerKey supplies the strategy that queries the server. Returns null when no item
        /// matches or the strategy yields nothing.
        /// </summary>
        public string[] GetDatabases(string providerKey, string server, int port, string userId, string password, string[] additionalArgs) {
            StubConnectionParametersControl parametersControl = new StubConnectionParametersControl() {
                ServerName = server,
                Port = port.ToString(),
                UserName = userId,
                Password = password
            };

            var strategy = ProviderLookupItemHelper.GetPredefinedItems(null)
                ?.FirstOrDefault(x => x.ProviderKey == providerKey)?.Strategy;

            // For MySql, the first extra argument names an SSL mode when present, and None is the
            // default; Enum.Parse throws ArgumentException on a name it does not recognise.
            if(providerKey == "MySql") {
                ConnectionParameters.MySqlSslMode sslMode = ConnectionParameters.MySqlSslMode.None;
                if(additionalArgs != null && additionalArgs.Length != 0 && additionalArgs[0] != null) {
                    sslMode = (ConnectionParameters.MySqlSslMode)
                        Enum.Parse(typeof(ConnectionParameters.MySqlSslMode), additionalArgs[0]);
                }
                parametersControl.MySqlSslMode = sslMode;
            } 

            var databases = strategy?.GetDatabases(parametersControl);

            return databases?.ToArray();
        }


        #region IRemoteDBSchemaProvider

        /// <summary>
        /// Rebuilds a provider from the stored details instead of reusing the stored connection, so
        /// each call registers a new entry and id. For example, after ids 0 and 1 exist, a schema
        /// request for id 0 adds id 2. Throws InvalidOperationException for an unknown id. The
        /// wrapper's CloseConnection option is turned off, and callers dispose it with using.
        /// </summary>
        SqlDataConnection GetSqlDataConnection(int connectionId) {
            ConnectonDetailsInfo connectonDetailsInfo = GetConnectonDetailsInfo(connectionId) ?? throw new InvalidOperationException("ConnectonDetails does not found!");
            int connectionIdInc = CreateConnectionCore(connectonDetailsInfo.ProviderKey, connectonDetailsInfo.ConnectionString, connectonDetailsInfo.Parameters, connectonDetailsInfo.AutoCreateOption);
            var connectionProviderSql = GetConnectionProviderSql(connectionIdInc);
            SqlDataConnection sqlconnection = new SqlDataConnection(connectionProviderSql);
            sqlconnection.ConnectionOptions.CloseConnection = false;
            return sqlconnection;
        }
        
        /// <summary>
        /// Each schema method gets its own fresh connection and schema provider, and disposes the
        /// connection when it returns; the name list is passed through as given.
        /// </summary>
        public DBTable[] GetTables(int connectionId, string[] tableList) {
            var ex = DBSchemaProviderExFactory.GetIDBSchemaProviderEx(null, null);
            using var sqlconnection = GetSqlDataConnection(connectionId);
            var tables = ex.GetTables(sqlconnection, tableList); 
            return tables;
        }

        public DBTable[] GetViews(int connectionId, string[] viewList) {
            var ex = DBSchemaProviderExFactory.GetIDBSchemaProviderEx(null, null);
            using var sqlconnection = GetSqlDataConnection(connectionId);
            return ex.GetViews(sqlconnection, viewList);
        }
        public DBStoredProcedure[] GetProcedures(int connectionId, string[] procedureList) {
            var ex = DBSchemaProviderExFactory.GetIDBSchemaProviderEx(null, null);
            using var sqlconnection = GetSqlDataConnection(connectionId);
            return ex.GetProcedures(sqlconnection, procedureList);
        }

        /// <summary>
        /// A null table array is replaced by the result of GetTables with an empty name list, which
        /// builds a second connection; columns are loaded into the same array that is returned.
        /// </summary>
        public DBTable[] LoadColumns(int connectionId, DBTable[] tables) {
            var ex = DBSchemaProviderExFactory.GetIDBSchemaProviderEx(null, null);
            using var sqlconnection = GetSqlDataConnection(connectionId);
            var _tables = tables ?? GetTables(connectionId, new string[] { });
            ex.LoadColumns(sqlconnection, _tables);
            return _tables;
        }

        /// <summary>
        /// Makes three separate calls, and each builds its own fresh connection.
        /// </summary>
        public DBSchema GetSchema(int connectionId, SchemaLoadingMode schemaLoadingMode) {
            return new DBSchema(GetTables(connectionId, new string[] { }), GetViews(connectionId, new string[] { }), GetProcedures(connectionId, new string[] { }));
        }

        public DBStoredProcedureResultSet GetStoredProcedureTableSchema(int connectionId, string procedureName, QueryParameter[] parameters, ConnectionOptions connectionOptions) {
            using var sqlConnection = GetSqlDataConnection(connectionId);
            // The direct cast throws InvalidCastException when the data store does not implement
            // ISupportStoredProc.
            ISupportStoredProc provider = (ISupportStoredProc)(sqlConnection.DataStore);
            return provider.GetStoredProcedureTableSchema(procedureName, parameters, connectionOptions);
        }
        #endregion

        #region IRemoteColumnarDataLoader

        /// <summary>
        /// Each data load follows one pattern: a fresh connection, a columnar loader for its data
        /// store, and disposal of the connection after the loader returns.
        /// </summary>
        public ColumnarData ExecuteStoredProcedure(int connectionId, CancellationToken cancellationToken, string sprocName, ConnectionOptions connectionOptions, params DevExpress.Data.Filtering.OperandParameter[] parameters) {
            using var sqlconnection = GetSqlDataConnection(connectionId);
            var loader = ColumnarDataLoaderFactory.GetColumnarDataLoader(sqlconnection.DataStore);
            return loader.ExecuteStoredProcedure(cancellationToken, sprocName, connectionOptions, parameters);
        }

        public ColumnarData SelectData(int connectionId, CancellationToken cancellationToken, Query query, ColumnDescription[] columns, ConnectionOptions connectionOptions) {
            using var sqlconnection = GetSqlDataConnection(connectionId);
            // A null options argument is replaced with defaults in this method only; the other
            // loader calls pass it through unchanged.
            if(connectionOptions == null) {
                connectionOptions = new ConnectionOptions();
            }
            var loader = ColumnarDataLoaderFactory.GetColumnarDataLoader(sqlconnection.DataStore);
            return loader.SelectData(cancellationToken, query, columns, connectionOptions);
        }

        public ColumnDescription[] SelectSchema(int connectionId, Query query, string[] columns, ConnectionOptions connectionOptions) {
            using var sqlconnection = GetSqlDataConnection(connectionId);
            var loader = ColumnarDataLoaderFactory.GetColumnarDataLoader(sqlconnection.DataStore);
            return loader.SelectSchema(query, columns, connectionOptions);
        }

        /// <summary>
        /// Reads every row of the query into lists of strings, taking fields 0 to columnCount-1 of
        /// each row; the read runs with CancellationToken.None, so it cannot be cancelled from
        /// outside.
        /// </summary>
        public List<List<string>> ColumnarDataLoaderReadColumn(int connectionId, Query query, ConnectionOptions connectionOptions, int columnCount) {
            using var sqlconnection = GetSqlDataConnection(connectionId);
            List<List<String>> result = new List<List<string>>();
            var loader = ColumnarDataLoaderFactory.GetColumnarDataLoader(sqlconnection.DataStore);
            loader.ProcessQuery(
                CancellationToken.None,
                query,
                (reader, cancellationToken) => {
                    while(reader.Read()) {
                        List<String> row = new List<string>();
                        for(int i = 0; i < columnCount; i++) {
                            // A field that cannot be read or converted becomes null instead of
                            // aborting the row, so each row holds exactly columnCount entries.
                            try {
                                row.Add(GetString(reader, i));
                            } catch {
                                row.Add(null);
                            }
                        }
                        result.Add(row);
                    }
                },
                connectionOptions);
            return result;
        }

        /// <summary>
        /// Turns one field into text. String arrays and uint arrays are joined with newline
        /// characters, so {"a","b"} gives a, newline, b and {1,2} gives 1, newline, 2. A char array
        /// becomes one string, and anything else goes through Convert.ChangeType. Values that do
        /// not implement IConvertible, such as byte arrays, throw there and end up as null in the
        /// caller.
        /// </summary>
        static string GetString(IDataReader reader, int i) {
            object value = reader.GetValue(i);
            if(value == null) {
                return null;
            }
            if(value is string[] strings) {
                return string.Join("\n", strings);
            }
            if(value is char[] chars) {
                return new string(chars);
            }
            if(value is uint[] uints) {
                return string.Join("\n", uints.Select(x => x.ToString()));
            }
            return Convert.ChangeType(value, TypeCode.String) as string;
        }
        #endregion

        #region ConnectionProvider helpers - runs only on VS

        /// <summary>
        /// Returns ObjectsOwner from an Oracle provider; an unknown id gives a null provider, which
        /// fails the type test and throws as well.
        /// </summary>
        public string OracleConnectionProviderGetCurrentUser(int connectionId) {
            ConnectionProviderSql connectionProvider = GetConnectionProviderSql(connectionId);
            if(!(connectionProvider is BaseOracleConnectionProvider)) {
                throw new InvalidOperationException("Expected Oracle Connection Provider");
            }
            return (connectionProvider as BaseOracleConnectionProvider)?.ObjectsOwner;
        }

        /// <summary>
        /// Same type guard as above; returns the provider's SysUsersAvailable flag, or false if it
        /// is null.
        /// </summary>
        public bool OracleConnectionProviderCheckSysUsers(int connectionId) {
            ConnectionProviderSql connectionProvider = GetConnectionProviderSql(connectionId);
            if(!(connectionProvider is BaseOracleConnectionProvider)) {
                throw new InvalidOperationException("Expected Oracle Connection Provider");
            }
            return (connectionProvider as BaseOracleConnectionProvider)?.SysUsersAvailable ?? false;
        }

        public bool MySqlConnectionIsCaseSensitive(int connectionId, ConnectionOptions connectionOptions) {
            // BaseMySqlConnectionProvider will not set CaseSensitive on the right time (awaits opening connection in FindCaseSensitive()),
            // so provider will return default false value.
            ConnectionProviderSql connectionProvider = GetConnectionProviderSql(connectionId);
            // Requires the DataAccess MySql provider, and an unknown id also throws because a null
            // provider fails the type test. The answer comes from IsCaseSensitive with the given
            // options rather than from a stored flag.
            if(!(connectionProvider is DataAccessMySqlConnectionProvider)) {
                throw new InvalidOperationException("Expected DataAccess MySql Connection Provider");
            }
            return (connectionProvider as DataAccessMySqlConnectionProvider)?.IsCaseSensitive(connectionOptions) ?? false;
        }
        #endregion

        /// <summary>
        /// Disposes each collected extra object and ignores exceptions, so one failure does not
        /// stop the rest; the stored connections and providers are not disposed here.
        /// </summary>
        public void Dispose() {
            foreach(IDisposable item in DisposableObjects) {
                try {
                    item.Dispose();
                } catch {
                    // Do nothing
                }
            }
        }
    }

    /// <summary>
    /// Inputs of one creation call, kept so GetSqlDataConnection can build an equivalent provider;
    /// ToString shows only the provider key, so logging it never prints the connection string or
    /// parameters.
    /// </summary>
    class ConnectonDetailsInfo {
        public String ConnectionString { get; set; }
        public Dictionary<String, String> Parameters { get; set; }
        public String ProviderKey { get; set; }
        public AutoCreateOption AutoCreateOption { get; set; }

        public override string ToString() {
            return $"ProviderKey={ProviderKey ?? "NULL"}, ...";
        }
    }

    /// <summary>
    /// Property bag that satisfies IConnectionParametersControl so a connection strategy can read
    /// server settings. GetDatabases fills only server, port, user name, password and, for MySql,
    /// the SSL mode; every other property keeps its default.
    /// </summary>
    class StubConnectionParametersControl : IConnectionParametersControl {
        public bool ServerBased { get; set; } // Source - IsServerBased
        public string FileName { get; set; }
        public string ServerName { get; set; } // Source - Server
        public string ServerNameLookup { get; set; }
        public string Port { get; set; }
        public ConnectionParameters.MsSqlAuthorizationType AuthTypeMsSql { get; set; } // Source - AuthorizationType
        public DefaultBoolean Encrypt { get; set; }
        public DefaultBoolean TrustServerCertificate { get; set; }
        public string UserName { get; set; } // Source - ConnectionParametersBase implementation
        public string Password { get; set; } // Source - ConnectionParametersBase implementation
        public string Database { get; set; } // Source - ConnectionParametersBase implementation
        public string CustomString { get; set; }
        public string ProjectID { get; set; }
        public string DataSetID { get; set; }
        public ConnectionParameters.BigQueryAuthorizationType AuthTypeBigQuery { get; set; }
        public string KeyFileName { get; set; }
        public string ServiceEmail { get; set; }
        public string OAuthClientID { get; set; }
        public string OAuthClientSecret { get; set; }
        public string OAuthRefreshToken { get; set; }
        public string Hostname { get; set; } //Source. SocketAccessCoreParameters
        public ConnectionParameters.AdvantageServerType ServerTypeAdvantage { get; set; } // SocketParameters/AdvantageParameters
        public ConnectionParameters.MySqlSslMode MySqlSslMode { get; set; }
        public string ClientLibrary { get; set; }
        public ConnectionParameters.OracleProviderType ProviderTypeOracle { get; set; }
        public bool IsMongoSRVRecord { get; set; }
        public ConnectionParameters.MongoDBAuthenticationType AuthTypeMongo { get; set; }
        public string AuthDataBaseNameMongo { get; set; }
        public string Principal { get; set; }
        public string ServiceName { get; set; }
        public string Dsn { get; set; }
        public bool CanonicalizeHostName { get; set; }
    }
}
