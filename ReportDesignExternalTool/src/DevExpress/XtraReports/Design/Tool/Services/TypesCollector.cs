/*
 * Turns a list of solution type names into the assemblies and types the designer should see. The
 * names are resolved through TypeInfoProvider, and their assemblies are merged with the root
 * assembly. An ExternalSolutionTypesProvider is then built whose type list is computed on demand,
 * with a filter that drops types from assemblies sharing XtraReport's public key token.
 * CollectTypes and CollectDXAssemblyInfos read the provider's current project types and return
 * nothing while there is no root assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Native.EntityFramework;
using DevExpress.Entity.Core;
using DevExpress.Entity.Model;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Design.VSCore.TypeInfoDiscovery;
using DevExpress.XtraReports.UI;
using System.Reflection;
using System.Runtime.Versioning;

namespace DevExpress.XtraReports.Design.Tool.Services
  {
    [SupportedOSPlatform("windows")]
    public class TypesCollector {
        readonly IAssemblyProvider assemblyProvider;
        readonly TypeInfoProvider typeInfoProvider;
        readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public TypesCollector(IAssemblyProvider assemblyProvider, TypeInfoProvider typeInfoProvider) {
            this.assemblyProvider = assemblyProvider;
            this.typeInfoProvider = typeInfoProvider;
        }

        public IEnumerable<Type> CollectTypes(string[] solutionTypeNames) {
            log.Info("On CollectTypes");
            var infos = CollectDXAssemblyInfos(solutionTypeNames);
            // Types are resolved lazily, only as the result is enumerated.
            return infos.SelectMany(x => x.TypesInfo).Select(x => x.ResolveType());
        }

        public IEnumerable<IDXAssemblyInfo> CollectDXAssemblyInfos(string[] solutionTypeNames) {
            log.Info("On CollectDXAssemblyInfos");
            try {
                if(assemblyProvider.RootAssembly == null) {
                    // With no root assembly, no provider is built and the result is simply empty.
                    return Enumerable.Empty<IDXAssemblyInfo>();
                }
                var provider = GetSolutionTypesProvider(solutionTypeNames);
                return provider.CurrentProjectTypes;
            }
            catch(Exception ex) {
                log.Error($"{nameof(CollectDXAssemblyInfos)}: {ex}");
                throw;
            }
        }

        /// <summary>
        /// With no extra names, only the root assembly is scanned.
        /// </summary>
        public ISolutionTypesProvider GetSolutionTypesProvider() => GetSolutionTypesProvider(new string[0]);
        public ISolutionTypesProvider GetSolutionTypesProvider(string[] solutionTypeNames) {
            log.Info("On GetSolutionTypesProvider");
            var solutionTypeNameTypes = ResolveTypes(solutionTypeNames);
            var mainAssembly = assemblyProvider.RootAssembly;
            // Distinct keeps each assembly once, e.g. when several names live in one assembly or
            // in the root assembly itself.
            var assemblies = solutionTypeNameTypes
                .Select(x => x.Assembly)
                .Concat(new[] { mainAssembly })
                .Distinct();
            var filter = GetFilterPredicate();
            // The scan runs only when the provider asks for its types, and again on each such
            // request.
            return new ExternalSolutionTypesProvider(mainAssembly, () =>
                assemblies.SelectMany(a => EntityServiceHelper.GetTypes(a, filter)));
        }

        IEnumerable<Type> ResolveTypes(string[] typeNames) {
            List<Type> result = new();
            // A name that resolves to null or throws is skipped silently, so one bad name does not
            // stop the rest.
            foreach(var typeName in typeNames) {
                try {
                    var type = typeInfoProvider.GetType(typeName);
                    if(type != null) {
                        result.Add(type);
                    }
                }
                catch {
                    continue;
                }
            }
            return result;
        }

        public static Predicate<Type> GetFilterPredicate() {
            // The reference token is read once and captured by the returned predicate.
            var key = typeof(XtraReport).Assembly.GetName().GetPublicKeyToken();
            return type => {
                var qualifiedAssemblyName = type.Assembly.GetName().FullName;
                var cmpKey = type.Assembly.GetName().GetPublicKeyToken();
                // A type is kept only when its assembly's token differs from XtraReport's.
                return !key.SequenceEqual(cmpKey);
            };
        }
    }
}
