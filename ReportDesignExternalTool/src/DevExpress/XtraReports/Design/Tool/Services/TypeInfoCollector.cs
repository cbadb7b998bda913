/*
 * Builds the designer's list of type descriptions from the assemblies that TypesCollector gathers
 * for a set of solution type names. Each assembly is summarized once into a DesignerAssemblyInfo
 * shared by all its types. Each type is then resolved through reflection to fill flags for kind,
 * visibility, highlighting attributes, XPO filtering and suitability as a report base class.
 * Finally, Entity Framework container types found by the data-access model are marked on the
 * matching entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Native.EntityFramework;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.Entity.Model;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Design.VSCore;
using DevExpress.XtraReports.Design.VSCore.DataContracts;
using DevExpress.XtraReports.UI;
using System.Runtime.Versioning;

namespace DevExpress.XtraReports.Design.Tool.Services {
    [SupportedOSPlatform("windows")]

    public class TypeInfoCollector {
        readonly TypesCollector typesCollector;
        readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public TypeInfoCollector(TypesCollector typesCollector) {
            this.typesCollector = typesCollector;
        }

        public List<DesignerTypeInfo> Collect(string[] solutionTypeNames) {
            log.Info("On Collect");
            // This call sits outside the try, so failures here are logged only by TypesCollector
            // itself.
            var assemblyInfos = typesCollector.CollectDXAssemblyInfos(solutionTypeNames);
            try {
                var infos = CollectTypeInfos(assemblyInfos);
                var solutionTypesProvider = typesCollector.GetSolutionTypesProvider(solutionTypeNames);
                var containers = new DevExpress.DataAccess.Native.EntityFramework.DataAccessEntityFrameworkModel(solutionTypesProvider).GetContainersInfo();
                foreach(var item in containers) {
                    // Single throws if a container has no matching entry or has several with the
                    // same name and assembly, which ends Collect through the catch below.
                    var typeInfo = infos.Single(x => x.FullName == item.FullName && x.AssemblyInfo.AssemblyFullName == item.Assembly.AssemblyFullName);
                    typeInfo.IsEFContext = true;
                }
                return infos;
            }
            catch(Exception ex) {
                log.Error($"{nameof(TypeInfoCollector)}.{nameof(Collect)}: {ex}");
                // The error is logged, then rethrown with its original stack.
                throw;
            }
        }

        List<DesignerTypeInfo> CollectTypeInfos(IEnumerable<IDXAssemblyInfo> assemblyInfos) {
            // ToList fixes the objects once, so the EF marking in Collect changes the same
            // instances that are returned rather than a re-run query's new ones.
            return assemblyInfos.SelectMany(CollectTypeInfos).ToList();
        }

        IEnumerable<DesignerTypeInfo> CollectTypeInfos(IDXAssemblyInfo info) {
            // Version is read from an already loaded assembly with the same full name; if none is
            // loaded, it stays null.
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.FullName == info.AssemblyFullName);
            var assemblyInfo = new DesignerAssemblyInfo {
                AssemblyFullName = info.AssemblyFullName,
                IsProjectAssembly = info.IsProjectAssembly,
                IsSolutionAssembly = info.IsSolutionAssembly,
                IsHighlighted = IsHighlightedAssembly(info),
                Version = assembly?.GetName().Version.ToString(),
                Name = info.Name
            };
            return info.TypesInfo.Select(x => CreateTypeInfo(x, assemblyInfo));
        }

        static DesignerTypeInfo CreateTypeInfo(IDXTypeInfo info, DesignerAssemblyInfo assemblyInfo) {
            var type = info.ResolveType();
            return new DesignerTypeInfo {
                AssemblyInfo = assemblyInfo,
                FullName = info.FullName,
                Name = type.Name,
                IsSolutionType = info.IsSolutionType,
                Namespace = info.NamespaceName,
                DeclaringTypeFullName = type.DeclaringType?.FullName,
                IsAbstract = type.IsAbstract,
                IsEnum = type.IsEnum,
                IsGenericTypeDefinition = type.IsGenericTypeDefinition,
                IsInterface = type.IsInterface,
                IsNested = type.IsNested,
                IsSealed = type.IsSealed,
                IsHighlighted = IsHighlightedType(type),
                IsVisible = IsVisibleType(type, assemblyInfo.IsProjectAssembly),
                IsXPObject = XPObjectFilterHelper.TypeFilter(info),
                IsXtraReportBaseClass = IsXtraReportBaseClass(type)
            };
        }

        static bool IsHighlightedAssembly(IDXAssemblyInfo info) {
            // The assembly is taken from the first type, so an assembly info with no types throws
            // here, before the try.
            var assembly = info.TypesInfo.First().ResolveType().Assembly;
            try {
                // Comparing the attribute constructor's declaring type avoids instantiating
                // attributes; any reflection failure counts as not highlighted.
                return assembly.GetCustomAttributesData().Any(data => data.Constructor.DeclaringType == typeof(HighlightedAssemblyAttribute));
            }
            catch {
                return false;
            }
        }

        static bool IsHighlightedType(Type type) {
            // Interfaces are checked for the interface attribute and all other types for the class
            // attribute, ignoring inherited ones.
            if(type.IsInterface) return IsHighlightedType<HighlightedInterfaceAttribute>(type);
            return IsHighlightedType<HighlightedClassAttribute>(type);
        }

        static bool IsHighlightedType<TAttibuteType>(Type type) {
            try {
                return type.GetCustomAttributes(typeof(TAttibuteType), false).Length != 0;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Public types are always visible, and nested public types are as visible as their
        /// declaring type. Non-public types count only in the project assembly and never when
        /// compiler-generated. There, a top-level internal type is visible, and a nested one only
        /// if it is internal or protected internal inside a visible type. Example: in the project
        /// assembly, a private class nested in a public class gives false, while an internal nested
        /// class gives true.
        /// </summary>
        static bool IsVisibleType(Type type, bool projectAssembly) {
            if(type.IsPublic) return true;
            if(type.IsNestedPublic) return IsVisibleType(type.DeclaringType, projectAssembly);
            if(!projectAssembly) return false;
            if(IsCompilerGenerated(type)) return false;
            if(!type.IsNested) return true;
            // true is passed on because the declaring type lives in the same project assembly.
            return (type.IsNestedAssembly || type.IsNestedFamORAssem)
                && IsVisibleType(type.DeclaringType, true);
        }

        static bool IsCompilerGenerated(Type type) {
            try {
                return type.GetCustomAttributes(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false).Length != 0;
            }
            catch { }
            return false;
        }

        static bool IsXtraReportBaseClass(Type type) {
            // Only concrete, unsealed, closed types assignable to XtraReport qualify, so a report
            // can inherit from them as written.
            return typeof(XtraReport).IsAssignableFrom(type) &&
                !type.IsAbstract && !type.IsSealed && !type.ContainsGenericParameters;
        }
    }
}
