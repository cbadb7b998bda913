/*
 * Answers data-source wizard queries about user types and Entity Framework connections. Type names
 * are resolved through typedListProvider, and an unresolved name makes the public queries throw.
 * Object members come from a schema instance built by ObjectDataSourceFillHelper, while
 * constructors come straight from reflection. For each EF query, a fresh EFDataConnection is built
 * from the given parameters, opened and closed again. Type-info listings are delegated to
 * typeInfoCollector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraReports.Design.VSCore.WizardServices;
using DevExpress.XtraReports.Design.VSCore.DataContracts;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Sql.DataApi;
using DevExpress.Data.Extensions;
using DevExpress.Data.Internal;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Design.VSCore.TypeInfoDiscovery;
using System.IO.MemoryMappedFiles;
using System.Runtime.Versioning;

namespace DevExpress.XtraReports.Design.Tool.Services {
    [SupportedOSPlatform("windows")]
    public class ReportWizardService : IDataSourceWizardService, IRemoteReportWizardService {
        readonly TypedListProvider typedListProvider;
        readonly TypeInfoCollector typeInfoCollector;
        static readonly ILog log = LogManager.GetLogger(typeof(ReportWizardService));

        #region Methods

        #region ObjectDataSource
        public ReportWizardService(TypedListProvider typedListProvider, TypeInfoCollector typeInfoCollector) {
            this.typedListProvider = typedListProvider;
            this.typeInfoCollector = typeInfoCollector;
        }

        /// <summary>
        /// Builds a schema instance of the resolved type and reports whether the fill helper finds
        /// at least one item member on it.
        /// </summary>
        public bool TypeHasBindableMembers(string typeName) {
            var itemType = GetType(typeName, true);
            var instance = ObjectDataSourceFillHelper.CreateInstanceForSchema(itemType);
            return ObjectDataSourceFillHelper.GetItemMembers(instance).Any();
        }

        public RemotePropertyInfo[] GetTypeProperties(string typeName) {
            var members = GetTypeMembers(typeName);
            // Keeps property members only; each converted member is cast to RemotePropertyInfo, so
            // the conversion must yield that type for properties.
            return members.Where(x => x.MemberType == MemberTypes.Property).Select(RemoteMemberInfoBase.ToRemoteMemberInfo).Cast<RemotePropertyInfo>().ToArray();
        }

        public RemoteMethodInfo[] GetTypeMethods(string typeName) {
            var members = GetTypeMembers(typeName);
            return members.Where(x => x.MemberType == MemberTypes.Method).Select(RemoteMemberInfoBase.ToRemoteMemberInfo).Cast<RemoteMethodInfo>().ToArray();
        }

        /// <summary>
        /// Prefers a highlighted constructor; otherwise it takes the first one in parameter-count
        /// order. For example, constructors (int), () and (string, int) with none highlighted give
        /// (). Returns null when there are no public constructors.
        /// </summary>
        public RemoteCtorInfo GetTypeDefaultCtor(string typeName) {
            var ctors = GetTypeCtors(typeName);
            return ctors.FirstOrDefault(x => x.Highlighted) ?? ctors.FirstOrDefault();
        }

        public RemoteCtorInfo[] GetTypeCtors(string typeName) {
            var type = GetType(typeName, true);
            // GetConstructors returns public instance constructors; OrderBy is stable, so
            // constructors with equal parameter counts keep reflection order.
            var ctors = type.GetConstructors().OrderBy(i => i.GetParameters().Length);
            return ctors.Select(RemoteCtorInfo.ToRemoteCtorInfo).ToArray();
        }

        ObjectMember[] GetTypeMembers(string typeName) {
            var type = GetType(typeName, true);
            var instance = ObjectDataSourceFillHelper.CreateInstanceForSchema(type);
            return ObjectDataSourceFillHelper.GetItemMembers(instance).ToArray();
        }
        #endregion

        #region EntityFramework
        /// <summary>
        /// The finally block closes the connection whether Open succeeds or throws. The returned
        /// value is IsConnected as read before closing.
        /// </summary>
        public bool OpenEFConnection(EFConnectionParametersInfo parametersInfo) {
            var connection = CreateEFConnection(parametersInfo);
            try {
                connection.Open();
                return connection.IsConnected;
            } finally {
                connection.Close();
            }
        }

        /// <summary>
        /// Reads the schema while the connection is open; the connection is closed even if opening
        /// or reading throws.
        /// </summary>
        public DBSchema GetEFDBSchema(EFConnectionParametersInfo parametersInfo) {
            var connection = CreateEFConnection(parametersInfo);
            try {
                connection.Open();
                var dBSchema = connection.GetDBSchema();
                return dBSchema;
            } finally {
                connection.Close();
            }
        }

        public RemoteMethodInfo[] GetEFStoredProcedures(string typeName) {
            var dbContextType = GetType(typeName, true);
            var methods = dbContextType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
            // Keeps public instance methods declared on the context type itself, skipping
            // special-name methods such as property accessors, whose return type implements
            // IEnumerable.
            return methods.Where(m => !m.IsSpecialName && m.ReturnType.GetInterfaces().Any(i => i == typeof(System.Collections.IEnumerable))).Select(RemoteMethodInfo.ToRemoteMethodInfo).ToArray();
        }
        #endregion

        public DesignerTypeInfo[] GetTypeInfos(string[] solutionTypes) {
            return typeInfoCollector.Collect(solutionTypes).ToArray();
        }

        public DesignerTypeInfo[] GetReportTypeInfos(string[] solutionTypes) {
            return typeInfoCollector.Collect(solutionTypes).Where(x => x.IsXtraReportBaseClass).ToArray();
        }

        /// <summary>
        /// With throwOnError false, an unresolved name is logged as a warning and null is returned.
        /// </summary>
        Type GetType(string typeName, bool throwOnError) {
            var type = typedListProvider.ResolveType(typeName);
            if(type == null) {
                log.Warn("DataSourceWizardService: GetType('" + typeName + "') return NULL");
                if(throwOnError) {
                    throw new Exception("Could not resolve type '" + typeName + "'.");
                }
            }
            return type;
        }

        static EFDataConnection CreateEFConnection(EFConnectionParametersInfo parametersInfo) {
            // The source type is resolved with false as the second argument; when it resolves to
            // null, Source is null and the types list below is empty.
            var sourceType = SafeTypeResolver.GetKnownUserType(parametersInfo.SourceTypeName, false);
            var parameters = new EFConnectionParameters {
                ConnectionString = parametersInfo.ConnectionString,
                ConnectionStringName = parametersInfo.ConnectionStringName,
                CustomAssemblyPath = parametersInfo.CustomAssemblyPath,
                CustomContextName = parametersInfo.CustomContextName,
                Source = sourceType
            };

            // All types of the source's assembly are read once, here, so the provider's selector
            // returns the same sequence each time it is called.
            IEnumerable<Type> assemblyTypes = parameters.Source?.Assembly?.GetTypes() ?? Enumerable.Empty<Type>();
            var typesProvider = new RuntimeSolutionTypesProvider(() => assemblyTypes);
            // The connection-strings provider comes from the current default service container.
            var connectionStringsProvider = XtraPrinting.Native.ServiceProviderExtensions.GetService<DevExpress.Data.Entity.IConnectionStringsProvider>(XtraReports.Service.Native.ServiceContainer.DefaultContainer.Current);

            return new EFDataConnection("connection", parameters) { SolutionTypesProvider = typesProvider, ConnectionStringsProvider = connectionStringsProvider };
        }

        #endregion

    }
}
