/*
 * Keeps MongoDB clients and databases open for a remote caller and hands out integer handles to
 * them. CreateMongoDBClient, or CreateMongoDBClientByParameters (which first builds a connection
 * string from XML), adds a client and returns its list index. CreateMongoDBDatabase opens a
 * database on that client, returns its own index, and records it under the client in
 * databasesForClient. Later calls pass these indexes back to check a connection, list database or
 * collection names, or discover a collection's schema. CloseMongoDBClient nulls the client's slot
 * and the slots of its databases.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using DevExpress.Data.Entity;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.MongoDB;
using DevExpress.DataAccess.Native.MongoDB;
using DevExpress.Utils;
using DevExpress.XtraReports.Design.Tool.Services.LoggerProviders;
using DevExpress.XtraReports.Design.VSCore.WizardServices.RemoteConnection;

namespace DevExpress.XtraReports.Design.Tool.Services {
    public class RemoteMongoDBService : IRemoteMongoDBService, IDisposable {
        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A client's handle is its index here; slots are set to null on close, never removed, so
        /// the indexes of other clients stay valid.
        /// </summary>
        readonly List<IMongoDBClient> clients = new List<IMongoDBClient>();
        readonly List<IMongoDBDatabase> databases = new List<IMongoDBDatabase>();
        /// <summary>
        /// Maps a client index to the indexes in databases that were opened through it, so that
        /// closing the client can clear them too.
        /// </summary>
        readonly Dictionary<int, List<int>> databasesForClient = new Dictionary<int, List<int>>();
        readonly List<IDisposable> DisposableObjects = new List<IDisposable>();

        public RemoteMongoDBService() {
        }
 
        /// <summary>
        /// Each item is disposed in turn; an exception from one is swallowed so the remaining items
        /// are still disposed.
        /// </summary>
        public void Dispose() {
            foreach(IDisposable item in DisposableObjects) {
                try {
                    item.Dispose();
                } catch {
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns null both for an index outside the list and for a slot already cleared by
        /// CloseMongoDBClient. Only the first case logs an error.
        /// </summary>
        IMongoDBClient GetClient(int connectionId) {
            if(connectionId >= clients.Count || connectionId < 0) {
                log.Error($"GetClient: ConnectionId({connectionId}) is out of range (connections.Count = {clients.Count})");
                return null;
            }

            IMongoDBClient connection = clients[connectionId];
            log.Info($"GetClient: connectionId={connectionId}, return '{connection?.GetType().FullName ?? "NULL"}'");
            return connection;
        }

        IMongoDBDatabase GetDatabaseObject(int databaseId) {
            if(databaseId >= databases.Count || databaseId < 0) {
                log.Error($"GetDatabaseObject: ConnectionId({databaseId}) is out of range (connectionProviders.Count = {databases.Count})");
                return null;
            }

            IMongoDBDatabase connection = databases[databaseId];
            log.Info($"GetDatabaseObject: connectionId={databaseId}, return '{connection?.GetType().FullName ?? "NULL"}'");
            return connection;
        }

        public bool CheckMongoDBDependency() {
            return MongoDBUrlBuilder.TryLoadDependency(true);
        }

        /// <summary>
        /// Whitespace-only input is rejected with ArgumentNullException as well as null or empty
        /// input.
        /// </summary>
        public string MongoDBGetConnectionString(string xmlParameters, bool blackoutCredentials) {
            if(string.IsNullOrWhiteSpace(xmlParameters)) {
                throw new ArgumentNullException(nameof(xmlParameters));
            }

            MongoDBConnectionParametersBase connectionParameters;

            XElement xPara = SafeXml.CreateXElement(xmlParameters);
            // The presence of a ConnectionString attribute selects the custom-string parameter
            // type; otherwise the XML is read as separate connection fields.
            if(xPara.Attribute("ConnectionString") != null) {
                connectionParameters = new DevExpress.DataAccess.ConnectionParameters.MongoDBCustomConnectionParameters();
            } else {
                connectionParameters = new DevExpress.DataAccess.ConnectionParameters.MongoDBConnectionParameters();
            }
            connectionParameters.LoadFromXml(xPara);

            // For a custom string, only the credentials are cleared. For field-based parameters,
            // the URL is rebuilt from host, port and the SRV flag alone, which leaves out user
            // name, password and any other option.
            if(blackoutCredentials) {
                if(connectionParameters is DevExpress.DataAccess.ConnectionParameters.MongoDBCustomConnectionParameters) {
                    connectionParameters.ClearCredentials(true);
                    return connectionParameters.GetConnectionString();
                } else {
                    MongoDBUrlBuilder urlBuilder = connectionParameters.GetUrlBuilder();
                    return new MongoDBUrlBuilder(urlBuilder.Host, urlBuilder.Port, urlBuilder.IsSvr).Url;
                }
            } else {
                return connectionParameters.GetConnectionString();
            }
        }

        /// <summary>
        /// Returns the normalized URL produced by MongoDBUrlBuilder, or null when the string cannot
        /// be parsed.
        /// </summary>
        public string ValidateMongoDBConnectionString(string connectionString) {
            string fixedConnectionString = null;
            try {
                fixedConnectionString = new MongoDBUrlBuilder(connectionString).Url;
            } catch {

            }
            return fixedConnectionString;
        }

        public int CreateMongoDBClient(string connectionString) {
            if(string.IsNullOrWhiteSpace(connectionString)) {
                throw new ArgumentNullException(nameof(connectionString));
            }

            int schemeEnd = connectionString.IndexOf("://", StringComparison.Ordinal);
            string log_parameters = (schemeEnd >= 0 ? connectionString.Substring(0, schemeEnd + 3) : string.Empty) + "...";
            log.Info($"CreateClient: connectionString='{log_parameters}'");

            try {
                var result = new MongoDBClient(connectionString);
                clients.Add(result);
                log.Info($"CreateClient: connection type = '{result?.GetType().FullName ?? "NULL"}'");
                // The new client's handle is its position: for example, the third client created
                // gets 2.
                return clients.Count - 1;
            } catch(Exception ex) {
                log.Error($"CreateClient: connectionString='{log_parameters}': ERROR: {ex}");
                throw;
            }
        }

        public int CreateMongoDBClientByParameters(string xmlParameters) {
            string connectionString = MongoDBGetConnectionString(xmlParameters, false);
            return CreateMongoDBClient(connectionString);
        }

        /// <summary>
        /// An invalid or already closed index only logs an error, and no client slot is changed.
        /// The database slots listed under the index are still nulled, so their handles then fail
        /// in GetDatabaseObject.
        /// </summary>
        public void CloseMongoDBClient(int connectionId) {
            IMongoDBClient connection = GetClient(connectionId);
            if(connection != null) {
                clients[connectionId] = null;
            }
            if(databasesForClient.TryGetValue(connectionId, out List<int> databaseIds)) {
                foreach(int databaseId in databaseIds) {
                    IMongoDBDatabase connectionProvider = GetDatabaseObject(databaseId);
                    if(connectionProvider != null) {
                        databases[databaseId] = null;
                    }
                }
            }
        }

        public void CheckMongoDBConnection(int connectionId) {
            IMongoDBClient connection = GetClient(connectionId);
            if(connection == null) {
                throw new InvalidOperationException("Client does not found!");
            }
            connection.CheckConnection(CancellationToken.None);
        }

        public List<string> MongoDBListDatabaseNames(int connectionId) {
            IMongoDBClient connection = GetClient(connectionId);
            if(connection == null) {
                throw new InvalidOperationException("Client does not found!");
            }
            return connection.ListDatabaseNames(CancellationToken.None);
        }

        public int CreateMongoDBDatabase(int connectionId, string databaseName) {
            if(string.IsNullOrWhiteSpace(databaseName)) {
                throw new ArgumentNullException(nameof(databaseName));
            }

            IMongoDBClient connection = GetClient(connectionId);
            if(connection == null) {
                throw new InvalidOperationException("Client does not found!");
            }

            log.Info($"CreateDatabase: connectionId='{connectionId}', databaseName='{databaseName}'");
            try {
                IMongoDBDatabase connectionProvider = connection.GetDatabase(databaseName);
                databases.Add(connectionProvider);
                log.Info($"CreateDatabase: connection type = '{connectionProvider?.GetType().FullName ?? "NULL"}'");
                // The first database opened for a client creates its entry; later ones are
                // appended, so every database handle is traceable to its client.
                if(databasesForClient.TryGetValue(connectionId, out List<int> newDatabases)) {
                    newDatabases.Add(databases.Count - 1);
                }
                else {
                    databasesForClient.Add(connectionId, new List<int>() { databases.Count - 1 } );
                }
                // Database handles are numbered across all clients, not per client.
                return databases.Count - 1;
            } catch(Exception ex) {
                log.Error($"CreateDatabase: connectionId='{connectionId}', databaseName='{databaseName}': ERROR: {ex}");
                throw;
            }
        }

        public List<string> MongoDBListCollectionNames(int databaseId) {
            IMongoDBDatabase connection = GetDatabaseObject(databaseId);
            if(connection == null) {
                throw new InvalidOperationException("Client does not found!");
            }
            return connection.ListCollectionNames();
        }

        /// <summary>
        /// Passes databaseName and the maximum number of documents to sample for schema discovery
        /// to GetCollectionElementType, without a cancellation option.
        /// </summary>
        public MongoDBSchemaNode MongoDBDatabaseGetCollectionElementType(int databaseId, int schemaDiscoveryMaxItemCount, string databaseName) {
            IMongoDBDatabase connection = GetDatabaseObject(databaseId);
            if(connection == null) {
                throw new InvalidOperationException("Client does not found!");
            }
            var result = connection.GetCollectionElementType(databaseName, schemaDiscoveryMaxItemCount, CancellationToken.None);
            return result;
        }
    }
}
