/*
 * Lists the type names a collection data source can use. XafReflectionHelper scans the root
 * assembly from assemblyProvider, applying the options string. Any type names it looks up are
 * resolved through typedListProvider.
 */
using System;
using System.Runtime.Versioning;
using DevExpress.XtraReports.Design.VSCore.Helpers;
using DevExpress.XtraReports.Design.VSCore.TypeInfoDiscovery;

namespace DevExpress.XtraReports.Design.Tool.Services {
    [SupportedOSPlatform("windows")]
    class CollectionDataSourceTypeNamesProvider : Communication.ICollectionDataSourceTypeNamesProvider {
        private readonly IAssemblyProvider assemblyProvider;
        private readonly TypedListProvider typedListProvider;

        public CollectionDataSourceTypeNamesProvider(IAssemblyProvider assemblyProvider, TypedListProvider typedListProvider) {
            this.assemblyProvider = assemblyProvider;
            this.typedListProvider = typedListProvider;
        }
        public string[] GetObjectTypeNames(string options) {
            return XafReflectionHelper.GetTypeNames(GetType, this.assemblyProvider.RootAssembly, options);
        }
        /// <summary>
        /// Passed as a delegate in GetObjectTypeNames, so the helper's name-to-type lookups go
        /// through typedListProvider.ResolveType.
        /// </summary>
        Type GetType(string typeName) {
            return typedListProvider.ResolveType(typeName);
        }
    }
}
