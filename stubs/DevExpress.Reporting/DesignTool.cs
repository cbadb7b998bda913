// Stand-in (outside suite's report designer tool support, data access engines and report model, not to be
// had here): the types the report designer tool's services (part 010) call. Data stores, MongoDB, Entity
// Framework and the designer's remote protocol are engines and hosts that are not rebuilt: the members that
// would need them throw NotSupportedException; a report control keeps what is set and draws nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace DevExpress.Engines {
    static class NotHere {
        internal static NotSupportedException Engine(string what) => new NotSupportedException(what + " is not available in this build.");
    }
}

namespace DevExpress.Utils {
    public static partial class BindToTypePolicy {
        public delegate void WeakEventHandler<T>(object sender, T e);
        public partial class QueryNonTrustedTypeValidationEventArgs : EventArgs {
            public QueryNonTrustedTypeValidationEventArgs(Type type) { Type = type; }
            public Type Type { get; }
            public bool? Trusted { get; private set; }
            public void TrustThisType(bool trust) { Trusted = trust; }
        }
        public static event WeakEventHandler<QueryNonTrustedTypeValidationEventArgs> QueryNonTrustedTypeValidation;
        /// <summary>Asks the handlers whether a type that is not trusted may be bound to; false when none answers.</summary>
        public static bool Validate(Type type) {
            var args = new QueryNonTrustedTypeValidationEventArgs(type);
            QueryNonTrustedTypeValidation?.Invoke(null, args);
            return args.Trusted == true;
        }
    }
    public static partial class SafeXml {
        public static XElement CreateXElement(string xml) => XElement.Parse(xml);
    }
}

namespace DevExpress.Security.Resources {
    public partial class AccessRule { }
    public partial class DirectoryAccessRule : AccessRule { public static DirectoryAccessRule Allow() => new DirectoryAccessRule(); }
    public partial class UrlAccessRule : AccessRule { public static UrlAccessRule Allow() => new UrlAccessRule(); }
    public partial class ResourceAccessSettings {
        public AccessRule[] Rules { get; private set; } = new AccessRule[0];
        public void SetRules(params AccessRule[] rules) { Rules = rules; }
    }
    public static partial class AccessSettings {
        public static ResourceAccessSettings DataResources { get; } = new ResourceAccessSettings();
        public static ResourceAccessSettings StaticResources { get; } = new ResourceAccessSettings();
        public static ResourceAccessSettings ReportingSpecificResources { get; } = new ResourceAccessSettings();
    }
}

namespace DevExpress.XtraReports.Security {
    public enum ExecutionMode { Deny, Unrestricted }
    public partial class ScriptPermissionManager {
        public ScriptPermissionManager(ExecutionMode mode) { Mode = mode; }
        public ExecutionMode Mode { get; }
        public static ScriptPermissionManager GlobalInstance { get; set; }
    }
}

namespace DevExpress.XtraReports.Configuration {
    public partial class Settings {
        public static Settings Default { get; } = new Settings();
        public bool AllowCodeDomLayoutDeserialization { get; set; }
    }
}

namespace DevExpress.XtraReports.Diagnostics {
    public enum ErrorSource { Control, Script, Report }
    public enum ErrorType { Error, Warning, Information }
    public partial interface IScriptData { int Column { get; } int Line { get; } string Error { get; } }
    public partial class ErrorData {
        public object Data { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public ErrorSource ErrorSource { get; set; }
        public ErrorType ErrorType { get; set; }
        public string Message { get; set; }
    }
    public partial class ControlErrorData : ErrorData { }
}

namespace DevExpress.XtraReports.Service.Native.Services {
    public partial interface IOperationContextService { Version ClientVersion { get; } }
}

namespace DevExpress.XtraReports.Service.Native {
    /// <summary>The services of the running designer; none is registered here.</summary>
    public partial class ServiceContainer {
        public static ServiceContainer DefaultContainer { get; } = new ServiceContainer();
        public IServiceProvider Current { get; } = new System.ComponentModel.Design.ServiceContainer();
    }
}

namespace DevExpress.XtraPrinting.Native {
    public static partial class ServiceProviderExtensions {
        public static T GetService<T>(IServiceProvider provider) => (T)provider?.GetService(typeof(T));
    }
}

namespace DevExpress.Data.Entity {
    public partial interface IConnectionStringsProvider { }
}

namespace DevExpress.Data.Filtering {
    public partial interface ICustomFunctionOperator { string Name { get; } }
    public partial interface ICustomAggregate { string Name { get; } }
    public partial class OperandParameter { public string ParameterName { get; set; } public object Value { get; set; } }
}

namespace DevExpress.Entity.ProjectModel {
    public partial interface IDXTypeInfo { string FullName { get; } string NamespaceName { get; } bool IsSolutionType { get; } Type ResolveType(); }
    public partial interface IDXAssemblyInfo {
        string AssemblyFullName { get; } string Name { get; } bool IsProjectAssembly { get; } bool IsSolutionAssembly { get; }
        IEnumerable<IDXTypeInfo> TypesInfo { get; }
    }
    public partial interface ISolutionTypesProvider {
        IEnumerable<IDXTypeInfo> GetTypes();
        IEnumerable<IDXAssemblyInfo> CurrentProjectTypes { get; }
    }
}

namespace DevExpress.Entity.Core { static class NamespaceHolder { } }

namespace DevExpress.Entity.Model {
    public static partial class EntityServiceHelper {
        /// <summary>The loadable types of the assembly that the filter keeps.</summary>
        public static IEnumerable<Type> GetTypes(Assembly assembly, Predicate<Type> filter) {
            Type[] types;
            try { types = assembly.GetTypes(); } catch(ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => filter == null || filter(t));
        }
    }
}

namespace DevExpress.DataAccess.Native {
    using DevExpress.Entity.ProjectModel;
    /// <summary>Type and assembly infos over the types a selector gives; the active project is the first type's assembly.</summary>
    public partial class RuntimeSolutionTypesProvider : ISolutionTypesProvider {
        readonly Func<IEnumerable<Type>> typesSelector;
        public RuntimeSolutionTypesProvider(Func<IEnumerable<Type>> typesSelector) { this.typesSelector = typesSelector; }
        protected virtual string GetActiveProjectAssemblyFullName() => typesSelector().FirstOrDefault()?.Assembly.FullName;
        public IEnumerable<IDXTypeInfo> GetTypes() => typesSelector().Select(t => (IDXTypeInfo)new TypeInfo(t, true));
        public IEnumerable<IDXAssemblyInfo> CurrentProjectTypes {
            get {
                string active = GetActiveProjectAssemblyFullName();
                return typesSelector().GroupBy(t => t.Assembly).Select(g => (IDXAssemblyInfo)new AssemblyInfo(g.Key, g.Key.FullName == active, g.Select(t => (IDXTypeInfo)new TypeInfo(t, true)).ToList()));
            }
        }
        sealed class TypeInfo : IDXTypeInfo {
            readonly Type type;
            public TypeInfo(Type type, bool solution) { this.type = type; IsSolutionType = solution; }
            public string FullName => type.FullName;
            public string NamespaceName => type.Namespace;
            public bool IsSolutionType { get; }
            public Type ResolveType() => type;
        }
        sealed class AssemblyInfo : IDXAssemblyInfo {
            public AssemblyInfo(Assembly assembly, bool project, IEnumerable<IDXTypeInfo> types) { AssemblyFullName = assembly.FullName; Name = assembly.GetName().Name; IsProjectAssembly = project; TypesInfo = types; }
            public string AssemblyFullName { get; }
            public string Name { get; }
            public bool IsProjectAssembly { get; }
            public bool IsSolutionAssembly => true;
            public IEnumerable<IDXTypeInfo> TypesInfo { get; }
        }
    }
    public partial class ProviderFactory {
        /// <summary>
        /// Both methods always throw, whatever the connection string or options. XPO's provider
        /// factories create a data store for the connection here.
        /// </summary>
        public DevExpress.Xpo.DB.IDataStore CreateProviderFromString(string connectionString, DevExpress.Xpo.DB.AutoCreateOption autoCreateOption, out IDisposable[] objectsToDispose) => throw DevExpress.Engines.NotHere.Engine("A data store provider");
        public DevExpress.Xpo.DB.IDataStore CreateProvider(Dictionary<string, string> parameters, DevExpress.Xpo.DB.AutoCreateOption autoCreateOption, out IDisposable[] objectsToDispose) => throw DevExpress.Engines.NotHere.Engine("A data store provider");
    }
    public static partial class DataConnectionHelper {
        public static readonly string[] KeysToObscure = { "password", "pwd", "Password", "PWD" };
        /// <summary>The connection string with the values of its password keys replaced by stars.</summary>
        public static string ObscureConnectionString(string connectionString) => string.Join(";", (connectionString ?? "").Split(';')
            .Select(part => { int i = part.IndexOf('='); return i > 0 && KeysToObscure.Contains(part.Substring(0, i).Trim(), StringComparer.OrdinalIgnoreCase) ? part.Substring(0, i + 1) + "***" : part; }));
        /// <summary>
        /// The provider key is ignored and every call gets the same factory, whose methods only
        /// throw. DevExpress returns the factory registered for that key.
        /// </summary>
        public static ProviderFactory GetProviderFactory(string providerKey) => new ProviderFactory();
    }
    public static partial class SafeTypeResolver {
        public static Type GetKnownUserType(string typeName, bool throwOnError) => string.IsNullOrEmpty(typeName) ? null : Type.GetType(typeName, throwOnError);
    }
}

namespace DevExpress.DataAccess.Native.Sql {
    using DevExpress.Xpo.DB;
    public partial class Query { public string Name { get; set; } public string Sql { get; set; } }
    public partial class ColumnDescription { public string Name { get; set; } public Type Type { get; set; } }
    public partial class ColumnarData { }
    public partial class ColumnarDataLoader {
        /// <summary>
        /// Every loader method throws, where DevExpress runs the query or stored procedure against
        /// the data store and returns its data or schema.
        /// </summary>
        public ColumnarData ExecuteStoredProcedure(CancellationToken cancellationToken, string sprocName, DevExpress.DataAccess.Sql.ConnectionOptions connectionOptions, params DevExpress.Data.Filtering.OperandParameter[] parameters) => throw DevExpress.Engines.NotHere.Engine("A data store");
        public ColumnarData SelectData(CancellationToken cancellationToken, Query query, ColumnDescription[] columns, DevExpress.DataAccess.Sql.ConnectionOptions connectionOptions) => throw DevExpress.Engines.NotHere.Engine("A data store");
        public ColumnDescription[] SelectSchema(Query query, string[] columns, DevExpress.DataAccess.Sql.ConnectionOptions connectionOptions) => throw DevExpress.Engines.NotHere.Engine("A data store");
        public void ProcessQuery(CancellationToken cancellationToken, Query query, Action<IDataReader, CancellationToken> process, DevExpress.DataAccess.Sql.ConnectionOptions connectionOptions) => throw DevExpress.Engines.NotHere.Engine("A data store");
    }
    public static partial class ColumnarDataLoaderFactory { public static ColumnarDataLoader GetColumnarDataLoader(IDataStore dataStore) => new ColumnarDataLoader(); }
}

namespace DevExpress.DataAccess.Native.Sql.ConnectionProviders {
    public partial class BaseOracleConnectionProvider : DevExpress.Xpo.DB.ConnectionProviderSql { public string ObjectsOwner { get; set; } public bool SysUsersAvailable { get; set; } }
    public partial class DataAccessMySqlConnectionProvider : DevExpress.Xpo.DB.ConnectionProviderSql { public bool IsCaseSensitive(DevExpress.DataAccess.Sql.ConnectionOptions options) => false; }
}

namespace DevExpress.DataAccess.Native.Sql.ConnectionStrategies {
    public partial class ConnectionStrategy {
        public IEnumerable<string> GetDatabases(DevExpress.DataAccess.UI.Wizard.IConnectionParametersControl control) => throw DevExpress.Engines.NotHere.Engine("A database server connection");
    }
    public partial class ProviderLookupItem { public string ProviderKey { get; set; } public ConnectionStrategy Strategy { get; set; } }
    /// <summary>No providers are predefined in this build.</summary>
    public static partial class ProviderLookupItemHelper { public static IEnumerable<ProviderLookupItem> GetPredefinedItems(object context) => Enumerable.Empty<ProviderLookupItem>(); }
}

namespace DevExpress.DataAccess.UI.Wizard {
    public partial interface IConnectionParametersControl { }
}

namespace DevExpress.DataAccess.ConnectionParameters {
    public enum BigQueryAuthorizationType { OAuth, PrivateKeyFile }
    public enum AdvantageServerType { Local, Remote, Internet }
    public enum MySqlSslMode { None, Preferred, Required, VerifyCA, VerifyFull }
    public enum OracleProviderType { Default, ODP, ODPManaged }
    public enum MongoDBAuthenticationType { None, Default, ScramSha1, ScramSha256 }
    /// <summary>MongoDB connection settings read from their XML form (attributes Host, Port, IsSRV, UserName, Password, or ConnectionString).</summary>
    public abstract partial class MongoDBConnectionParametersBase {
        protected XElement Xml = new XElement("Parameters");
        public void LoadFromXml(XElement element) { Xml = new XElement(element); }
        public void ClearCredentials(bool clear) { if(clear) { Xml.SetAttributeValue("UserName", null); Xml.SetAttributeValue("Password", null); } }
        public abstract string GetConnectionString();
        public DevExpress.DataAccess.MongoDB.MongoDBUrlBuilder GetUrlBuilder() => new DevExpress.DataAccess.MongoDB.MongoDBUrlBuilder(GetConnectionString());
    }
    public partial class MongoDBCustomConnectionParameters : MongoDBConnectionParametersBase {
        public override string GetConnectionString() => (string)Xml.Attribute("ConnectionString");
    }
    public partial class MongoDBConnectionParameters : MongoDBConnectionParametersBase {
        public override string GetConnectionString() {
            string user = (string)Xml.Attribute("UserName"), password = (string)Xml.Attribute("Password");
            string credentials = string.IsNullOrEmpty(user) ? "" : Uri.EscapeDataString(user) + (string.IsNullOrEmpty(password) ? "" : ":" + Uri.EscapeDataString(password)) + "@";
            return new DevExpress.DataAccess.MongoDB.MongoDBUrlBuilder((string)Xml.Attribute("Host") ?? "localhost", int.TryParse((string)Xml.Attribute("Port"), out int port) ? port : 27017, (string)Xml.Attribute("IsSRV") == "true").Url.Replace("://", "://" + credentials);
        }
    }
}

namespace DevExpress.DataAccess.MongoDB {
    /// <summary>A MongoDB URL: mongodb://host:port or mongodb+srv://host.</summary>
    public partial class MongoDBUrlBuilder {
        public MongoDBUrlBuilder(string url) {
            var uri = new Uri(url);
            if(uri.Scheme != "mongodb" && uri.Scheme != "mongodb+srv") throw new FormatException("Not a MongoDB connection string: " + url);
            IsSvr = uri.Scheme == "mongodb+srv"; Host = uri.Host; Port = uri.Port > 0 ? uri.Port : 27017;
            Url = url;
        }
        public MongoDBUrlBuilder(string host, int port, bool isSvr) { Host = host; Port = port; IsSvr = isSvr; Url = isSvr ? "mongodb+srv://" + host : "mongodb://" + host + ":" + port; }
        public string Host { get; }
        public int Port { get; }
        public bool IsSvr { get; }
        public string Url { get; }
        /// <summary>The MongoDB driver is not part of this build.</summary>
        public static bool TryLoadDependency(bool throwOnError) => false;
    }
    public partial class MongoDBSchemaNode { public string Name { get; set; } public List<MongoDBSchemaNode> Nodes { get; } = new List<MongoDBSchemaNode>(); }
}

namespace DevExpress.DataAccess.Native.MongoDB {
    public partial interface IMongoDBDatabase { List<string> ListCollectionNames(); DevExpress.DataAccess.MongoDB.MongoDBSchemaNode GetCollectionElementType(string name, int maxItems, CancellationToken cancellationToken); }
    public partial interface IMongoDBClient { void CheckConnection(CancellationToken cancellationToken); List<string> ListDatabaseNames(CancellationToken cancellationToken); IMongoDBDatabase GetDatabase(string name); }
    public partial class MongoDBClient : IMongoDBClient {
        /// <summary>
        /// The constructor always throws, so the empty members below, which report no databases and
        /// no database, are never reached. DevExpress opens the client through the MongoDB driver.
        /// </summary>
        public MongoDBClient(string connectionString) { throw DevExpress.Engines.NotHere.Engine("The MongoDB driver"); }
        public void CheckConnection(CancellationToken cancellationToken) { }
        public List<string> ListDatabaseNames(CancellationToken cancellationToken) => new List<string>();
        public IMongoDBDatabase GetDatabase(string name) => null;
    }
}

namespace DevExpress.DataAccess.Sql {
    public partial class ConnectionOptions { public bool CloseConnection { get; set; } = true; }
    // QueryParameter (Name, Type, Value) stands in the DevExpress stand-in this one references (stubs/DevExpress/Vendas_Compras_Consultas.cs): one type for both.
    public enum SchemaLoadingMode { TablesAndViews, StoredProcedures, Full }
    public partial class SqlDataConnection : IDisposable {
        public SqlDataConnection(DevExpress.Xpo.DB.ConnectionProviderSql provider) { DataStore = provider; }
        public ConnectionOptions ConnectionOptions { get; } = new ConnectionOptions();
        public DevExpress.Xpo.DB.IDataStore DataStore { get; }
        /// <summary>Closes and releases the provider's connection.</summary>
        public void Dispose() => (DataStore as DevExpress.Xpo.DB.ConnectionProviderSql)?.Connection?.Dispose();
    }
    public partial interface IDBSchemaProviderEx {
        DevExpress.Xpo.DB.DBTable[] GetTables(SqlDataConnection connection, params string[] tableList);
        DevExpress.Xpo.DB.DBTable[] GetViews(SqlDataConnection connection, params string[] viewList);
        DevExpress.Xpo.DB.DBStoredProcedure[] GetProcedures(SqlDataConnection connection, params string[] procedureList);
        void LoadColumns(SqlDataConnection connection, params DevExpress.Xpo.DB.DBTable[] tables);
    }
    public static partial class DBSchemaProviderExFactory {
        /// <summary>
        /// Both arguments are ignored and the call always throws. DevExpress returns a schema
        /// provider for the connection's database.
        /// </summary>
        public static IDBSchemaProviderEx GetIDBSchemaProviderEx(object a, object b) => throw DevExpress.Engines.NotHere.Engine("A database schema provider");
    }
    public partial class DBSchema {
        public DBSchema(DevExpress.Xpo.DB.DBTable[] tables, DevExpress.Xpo.DB.DBTable[] views, DevExpress.Xpo.DB.DBStoredProcedure[] procedures) { Tables = tables; Views = views; StoredProcedures = procedures; }
        public DevExpress.Xpo.DB.DBTable[] Tables { get; }
        public DevExpress.Xpo.DB.DBTable[] Views { get; }
        public DevExpress.Xpo.DB.DBStoredProcedure[] StoredProcedures { get; }
    }
}
namespace DevExpress.DataAccess.Sql.DataApi { static class NamespaceHolder { } }
namespace DevExpress.DataAccess.Excel { static class NamespaceHolder { } }
namespace DevExpress.Data.Extensions { static class NamespaceHolder { } }
namespace DevExpress.Data.Internal { static class NamespaceHolder { } }
namespace DevExpress.Drawing.Internal { static class NamespaceHolder { } }
namespace DevExpress.XtraReports.Design.Tool.ReportService { static class NamespaceHolder { } }

namespace DevExpress.Xpo { static class NamespaceHolder { } }
namespace DevExpress.Xpo.Helpers {
    public static partial class XPTypeActivator {
        public static Type GetType(string assemblyName, string typeName) { try { return Type.GetType(typeName + ", " + assemblyName, false); } catch { return null; } }
    }
}
namespace DevExpress.Xpo.DB {
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public partial interface IDataStore { AutoCreateOption AutoCreateOption { get; } }
    public partial class DBColumn { public string Name { get; set; } }
    public partial class DBTable { public string Name { get; set; } public List<DBColumn> Columns { get; } = new List<DBColumn>(); }
    public partial class DBStoredProcedure { public string Name { get; set; } }
    public partial class DBStoredProcedureResultSet { }
    public partial interface ISupportStoredProc { DBStoredProcedureResultSet GetStoredProcedureTableSchema(string procedureName, DevExpress.DataAccess.Sql.QueryParameter[] parameters, DevExpress.DataAccess.Sql.ConnectionOptions connectionOptions); }
    public partial class ConnectionProviderSql : IDataStore {
        public IDbConnection Connection { get; set; }
        public AutoCreateOption AutoCreateOption { get; set; }
    }
}
namespace DevExpress.Xpo.DB.Helpers { static class NamespaceHolder { } }

namespace DevExpress.DataAccess.ObjectBinding {
    public partial class ObjectMember { public string Name { get; set; } public MemberTypes MemberType { get; set; } public MemberInfo Member { get; set; } }
    [AttributeUsage(AttributeTargets.Assembly)] public partial class HighlightedAssemblyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Interface)] public partial class HighlightedInterfaceAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public partial class HighlightedClassAttribute : Attribute { }
}

namespace DevExpress.DataAccess.Native.ObjectBinding {
    using DevExpress.DataAccess.ObjectBinding;
    /// <summary>The public properties and methods of an object's type, as the object data source sees them.</summary>
    public static partial class ObjectDataSourceFillHelper {
        public static object CreateInstanceForSchema(Type type) => type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null ? null : Activator.CreateInstance(type);
        public static IEnumerable<ObjectMember> GetItemMembers(object instance) {
            if(instance == null) return Enumerable.Empty<ObjectMember>();
            return instance.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.MemberType == MemberTypes.Property || (m is MethodInfo mi && !mi.IsSpecialName && mi.DeclaringType != typeof(object)))
                .Select(m => new ObjectMember { Name = m.Name, MemberType = m.MemberType, Member = m });
        }
    }
}

namespace DevExpress.DataAccess.Native.EntityFramework {
    using DevExpress.Entity.ProjectModel;
    public partial class ContainerInfo { public string FullName { get; set; } public IDXAssemblyInfo Assembly { get; set; } }
    /// <summary>No Entity Framework model is read in this build: no containers.</summary>
    public partial class DataAccessEntityFrameworkModel {
        public DataAccessEntityFrameworkModel(ISolutionTypesProvider provider) { }
        public IEnumerable<ContainerInfo> GetContainersInfo() => Enumerable.Empty<ContainerInfo>();
    }
}

namespace DevExpress.DataAccess.EntityFramework {
    public partial class EFConnectionParameters {
        public string ConnectionString { get; set; } public string ConnectionStringName { get; set; } public string CustomAssemblyPath { get; set; } public string CustomContextName { get; set; } public Type Source { get; set; }
    }
    public partial class EFDataConnection {
        public EFDataConnection(string name, EFConnectionParameters parameters) { Name = name; Parameters = parameters; }
        public string Name { get; }
        public EFConnectionParameters Parameters { get; }
        public DevExpress.Entity.ProjectModel.ISolutionTypesProvider SolutionTypesProvider { get; set; }
        public DevExpress.Data.Entity.IConnectionStringsProvider ConnectionStringsProvider { get; set; }
        public bool IsConnected { get; private set; }
        /// <summary>
        /// Open always throws, so IsConnected never becomes true and GetDBSchema cannot be used.
        /// DevExpress opens the Entity Framework context at this point.
        /// </summary>
        public void Open() => throw DevExpress.Engines.NotHere.Engine("Entity Framework");
        public void Close() { IsConnected = false; }
        public DevExpress.DataAccess.Sql.DBSchema GetDBSchema() => throw DevExpress.Engines.NotHere.Engine("Entity Framework");
    }
}

namespace DevExpress.DataAccess.Wizard.Native {
    public static partial class XPObjectFilterHelper {
        /// <summary>True for persistent object types (those with a base type named XPObject or XPBaseObject).</summary>
        public static bool TypeFilter(DevExpress.Entity.ProjectModel.IDXTypeInfo info) {
            for(Type t = info.ResolveType()?.BaseType; t != null; t = t.BaseType)
                if(t.Name == "XPObject" || t.Name == "XPBaseObject") return true;
            return false;
        }
    }
}

namespace DevExpress.XtraReports.Design {
    [AttributeUsage(AttributeTargets.Class)] public partial class XRDesignerAttribute : Attribute { public XRDesignerAttribute(string designerTypeName) { DesignerTypeName = designerTypeName; } public string DesignerTypeName { get; } }
    public partial interface IXRControlDesigner { int GetSelectionRules(); }
}

namespace DevExpress.XtraReports.Design.Extensibility {
    public enum VSDesignerCustomFunctionScope { All, ExpressionEditor, FilterEditor }
    [AttributeUsage(AttributeTargets.Class)] public partial class VSDesignerCustomFunctionAttribute : Attribute { public VSDesignerCustomFunctionScope Scope { get; set; } }
}

namespace DevExpress.XtraReports.Design.VSCore {
    public partial interface IDesignerClient { }
    public partial interface IDesignerServer { }
    public partial interface IDesignerServerWrapper { }
    public abstract partial class ExternalDesignerToolLauncherBase<TClient, TServer, TWrapper> { public static int OpenConnectionTimeout { get; set; } = 30000; }
    public static partial class ExternalDesignerToolHelper {
        public static string GetLogRootDirectory() => Path.Combine(Path.GetTempPath(), "ReportDesignExternalTool");
    }
    public static partial class SystemHelper {
        public static string GetDevExpressOfflinePackagesDirectory() => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DevExpress", "Packages");
    }
}

namespace DevExpress.XtraReports.Design.VSCore.TypeInfoDiscovery {
    public partial interface IAssemblyProvider { Assembly RootAssembly { get; } }
    /// <summary>A type by its full name among the loaded assemblies.</summary>
    public partial class TypeInfoProviderBase {
        public virtual Type GetType(string typeName) => Type.GetType(typeName, false) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(t => t != null);
    }
    public partial class TypeInfoProvider : TypeInfoProviderBase { }
    public partial class TypedListProvider {
        readonly TypeInfoProviderBase types = new TypeInfoProviderBase();
        public Type ResolveType(string typeName) => types.GetType(typeName);
    }
}

namespace DevExpress.XtraReports.Design.VSCore.Helpers {
    public static partial class XafReflectionHelper {
        /// <summary>No XAF business objects are read in this build.</summary>
        public static string[] GetTypeNames(Func<string, Type> getType, Assembly rootAssembly, string options) => new string[0];
    }
}

namespace DevExpress.XtraReports.Design.Tool.Communication {
    public partial interface ICollectionDataSourceTypeNamesProvider { string[] GetObjectTypeNames(string options); }
}

namespace DevExpress.XtraReports.Design.VSCore.DataContracts {
    using DevExpress.DataAccess.ObjectBinding;
    public partial class DesignerAssemblyInfo { public string AssemblyFullName { get; set; } public bool IsProjectAssembly { get; set; } public bool IsSolutionAssembly { get; set; } public bool IsHighlighted { get; set; } public string Version { get; set; } public string Name { get; set; } }
    public partial class DesignerTypeInfo {
        public DesignerAssemblyInfo AssemblyInfo { get; set; } public string FullName { get; set; } public string Name { get; set; } public bool IsSolutionType { get; set; } public string Namespace { get; set; }
        public string DeclaringTypeFullName { get; set; } public bool IsAbstract { get; set; } public bool IsEnum { get; set; } public bool IsGenericTypeDefinition { get; set; } public bool IsInterface { get; set; }
        public bool IsNested { get; set; } public bool IsSealed { get; set; } public bool IsHighlighted { get; set; } public bool IsVisible { get; set; } public bool IsXPObject { get; set; } public bool IsXtraReportBaseClass { get; set; } public bool IsEFContext { get; set; }
    }
    public abstract partial class RemoteMemberInfoBase {
        public string Name { get; set; }
        public static RemoteMemberInfoBase ToRemoteMemberInfo(ObjectMember member) => member.MemberType == MemberTypes.Method ? (RemoteMemberInfoBase)RemoteMethodInfo.ToRemoteMethodInfo((MethodInfo)member.Member) : new RemotePropertyInfo { Name = member.Name, TypeName = (member.Member as PropertyInfo)?.PropertyType.FullName };
    }
    public partial class RemotePropertyInfo : RemoteMemberInfoBase { public string TypeName { get; set; } }
    public partial class RemoteMethodInfo : RemoteMemberInfoBase {
        public string ReturnTypeName { get; set; } public string[] ParameterTypeNames { get; set; }
        public static RemoteMethodInfo ToRemoteMethodInfo(MethodInfo method) => new RemoteMethodInfo { Name = method.Name, ReturnTypeName = method.ReturnType.FullName, ParameterTypeNames = method.GetParameters().Select(p => p.ParameterType.FullName).ToArray() };
    }
    public partial class RemoteCtorInfo : RemoteMemberInfoBase {
        public string[] ParameterTypeNames { get; set; } public bool Highlighted { get; set; }
        public static RemoteCtorInfo ToRemoteCtorInfo(ConstructorInfo ctor) => new RemoteCtorInfo { Name = ctor.Name, ParameterTypeNames = ctor.GetParameters().Select(p => p.ParameterType.FullName).ToArray(), Highlighted = ctor.GetCustomAttributes(typeof(HighlightedClassAttribute), false).Length != 0 };
    }
    public partial class EFConnectionParametersInfo { public string SourceTypeName { get; set; } public string ConnectionString { get; set; } public string ConnectionStringName { get; set; } public string CustomAssemblyPath { get; set; } public string CustomContextName { get; set; } }
    public partial class ControlStateInfo { public DevExpress.XtraReports.UI.ReportUnit ReportUnit { get; set; } public byte[] PageSettings { get; set; } public DevExpress.XtraReports.UI.BandKind? Owner { get; set; } public byte[] ControlState { get; set; } }
    public partial class CustomControlToolboxInfo { public string TypeName { get; set; } public string Company { get; set; } public string Description { get; set; } public string DisplayName { get; set; } public byte[] Bitmap { get; set; } }
    public partial class ErrorDataInfo { public string Code { get; set; } public string Description { get; set; } public string ErrorSource { get; set; } public string ErrorType { get; set; } public string Message { get; set; } }
    public partial class ScriptErrorDataInfo : ErrorDataInfo { public int Column { get; set; } public string Error { get; set; } public int Line { get; set; } }
    public partial class ControlErrorDataInfo : ErrorDataInfo { public string ControlName { get; set; } }
}

namespace DevExpress.XtraReports.Design.VSCore.WizardServices {
    public partial interface IDataSourceWizardService { }
    public partial interface IRemoteReportWizardService { }
    public partial interface IRemoteDBSchemaProvider { }
}
namespace DevExpress.XtraReports.Design.VSCore.WizardServices.RemoteConnection {
    public partial interface IRemoteDbConnectionsService { }
    public partial interface IRemoteColumnarDataLoader { }
    public partial interface IRemoteMongoDBService { }
}
namespace DevExpress.XtraReports.Design.VSCore.CustomControl {
    public partial interface ICustomControlService { }
}

namespace DevExpress.Drawing {
    public static partial class DXImageHelper {
        public static byte[] GetImageBytes(Image image) { using(var stream = new MemoryStream()) { image.Save(stream, System.Drawing.Imaging.ImageFormat.Png); return stream.ToArray(); } }
    }
    public static partial class SystemDrawingConverter { public static Image WrapImage(Image image) => image; }
}

namespace DevExpress.XtraPrinting {
    public partial class GraphicsUnitConverter {
        public static RectangleF Convert(RectangleF value, float fromDpi, float toDpi) => new RectangleF(value.X * toDpi / fromDpi, value.Y * toDpi / fromDpi, value.Width * toDpi / fromDpi, value.Height * toDpi / fromDpi);
        public static SizeF Convert(SizeF value, float fromDpi, float toDpi) => new SizeF(value.Width * toDpi / fromDpi, value.Height * toDpi / fromDpi);
    }
    public partial class GdiGraphics { public GdiGraphics(Graphics graphics, PrintingSystemBase printingSystem) { Graphics = graphics; } public Graphics Graphics { get; } }
}

namespace DevExpress.XtraPrinting.BrickExporters {
    [AttributeUsage(AttributeTargets.Class)] public partial class BrickExporterAttribute : Attribute { public BrickExporterAttribute(Type exporterType) { ExporterType = exporterType; } public Type ExporterType { get; } }
}

namespace DevExpress.XtraPrinting.Native {
    /// <summary>Draws a brick: a renderer is not rebuilt, so the text of a text brick is written in the bounds.</summary>
    public static partial class VisualBrickHelper {
        public static void DrawBrick(VisualBrick brick, GdiGraphics graphics, RectangleF bounds) {
            // Only the text is drawn, in a fixed 10-point sans-serif black font. The brick's own
            // font, colors, borders and alignment are ignored, whereas DevExpress's brick
            // rendering applies them.
            if(!string.IsNullOrEmpty(brick?.Text)) using(var font = new Font(FontFamily.GenericSansSerif, 10)) graphics.Graphics.DrawString(brick.Text, font, Brushes.Black, bounds);
        }
    }
}

namespace DevExpress.XtraReports.UI {
    using DevExpress.XtraPrinting;
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
    public enum BandKind { None, TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter, PageFooter, BottomMargin, SubBand }
    [Flags] public enum StyleProperty { None = 0, BackColor = 1, ForeColor = 2, Font = 4, Borders = 8, Padding = 16, TextAlignment = 32, All = 63 }
    public partial class XRControlStyle : Component {
        public Color BackColor { get; set; } public Color ForeColor { get; set; }
        /// <summary>Copies the flagged properties to the style given, and clears the flags it copied.</summary>
        public void ApplyProperties(XRControlStyle style, ref StyleProperty flags) {
            // Only the two colors are copied. The Font, Borders, Padding and TextAlignment flags
            // stay set and nothing is copied for them. DevExpress styles carry and apply those
            // properties as well.
            if((flags & StyleProperty.BackColor) != 0) style.BackColor = BackColor;
            if((flags & StyleProperty.ForeColor) != 0) style.ForeColor = ForeColor;
            flags &= ~(StyleProperty.BackColor | StyleProperty.ForeColor);
        }
    }
    public partial class XRWriteInfo { public XRWriteInfo(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; } public PrintingSystemBase PrintingSystem { get; } }
    public partial class XRControl {
        public XRControlStyle InnerStyle { get; } = new XRControlStyle();
        public SizeF SizeF { get; set; } = new SizeF(100, 25);
        public float Dpi { get; set; } = 100;
        /// <summary>The brick the designer shows: a text brick with the control's text (nothing is laid out).</summary>
        public VisualBrick GetDesignerBrick(PrintingSystemBase printingSystem, XRWriteInfo writeInfo) => new TextBrick(Text);
    }
    public partial class Band : XRControl { public BandKind Kind { get; set; } }
    public partial class XtraReportBase : XRControl {
        public static Band CreateBand(BandKind kind) => new Band { Kind = kind };
    }
    public partial class XtraReport : IReport {
        public ReportUnit ReportUnit { get; set; }
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();
        public List<Band> Bands { get; } = new List<Band>();
        /// <summary>
        /// settingsUsing is ignored and the page data is stored as given, with no printer settings
        /// read. In DevExpress that argument chooses which printer settings to take.
        /// </summary>
        void IReport.UpdatePageSettings(XtraPageSettingsData data, PrinterSettingsUsing settingsUsing) { PrintingSystem.PageSettings.Data = data; }
    }
}

namespace DevExpress.XtraReports {
    public partial interface IReport { void UpdatePageSettings(DevExpress.XtraPrinting.XtraPageSettingsData data, DevExpress.XtraPrinting.PrinterSettingsUsing settingsUsing); }
}

namespace DevExpress.XtraReports.Serialization {
    /// <summary>The serialized form of a control for the designer: the control list, written and read as XML of the controls' type names and names.</summary>
    public partial class RootXmlObject { public List<object> Controls { get; } = new List<object>(); }
    public partial class XRControlStubSerializationContext { public RootXmlObject RootObject { get; set; } }
    public partial class XRControlStubSerializer {
        /// <summary>
        /// The context and the stub flag are ignored in this stub.
        /// </summary>
        public XRControlStubSerializer(XRControlStubSerializationContext context, bool useStubs) { }
        public void SerializeRootObject(RootXmlObject root, Stream stream) {
            // Only each control's type and name are written, so every other property is lost on a
            // round trip. DevExpress serializes the full control state.
            new XElement("Root", root.Controls.Select(c => new XElement("Item", new XAttribute("Type", c.GetType().AssemblyQualifiedName), new XAttribute("Name", (c as DevExpress.XtraReports.UI.XRControl)?.Name ?? "")))).Save(stream);
        }
        public void DeserializeObject(RootXmlObject root, Stream stream, string path) {
            // The path argument is unused. Each item's type is created with its parameterless
            // constructor, and only the name is restored.
            foreach(XElement item in XElement.Load(stream).Elements("Item")) {
                object control = Activator.CreateInstance(Type.GetType((string)item.Attribute("Type"), true));
                if(control is DevExpress.XtraReports.UI.XRControl xr) xr.Name = (string)item.Attribute("Name");
                root.Controls.Add(control);
            }
        }
    }
}

namespace DevExpress.XtraReports.Native {
    public static partial class CustomControlHelper {
        /// <summary>Follows a dotted property path ("Font.Size") to the object that holds its last property.</summary>
        public static bool TryGetPropertyData(object obj, string propertyPath, out object owner, out PropertyDescriptor property) {
            owner = obj; property = null;
            string[] names = (propertyPath ?? "").Split('.');
            for(int i = 0; i < names.Length; i++) {
                property = owner == null ? null : TypeDescriptor.GetProperties(owner)[names[i]];
                if(property == null) return false;
                if(i < names.Length - 1) owner = property.GetValue(owner);
            }
            return property != null;
        }
    }
}
