/*
 * Finds public, concrete types with a public parameterless constructor among the types a solution
 * types provider reports, and turns them into designer extensions. Custom functions and aggregates
 * must carry the VS designer custom function attribute. They are created one at a time as the
 * caller enumerates. Control types must derive from XRControl and carry ToolboxItemAttribute on
 * the type itself, and they are returned as types rather than instances. GetScope reads the scope
 * back from an instance's attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Entity.Model;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Extensibility {
    public static class VSCustomItemLoader {
        public static IEnumerable<ICustomFunctionOperator> GetCustomFunctions(ISolutionTypesProvider solutionTypesProvider) {
            // Nothing is created until enumeration, and each new enumeration creates fresh
            // instances.
            var customFunctions = GetTypes<ICustomFunctionOperator>(solutionTypesProvider, typeof(VSDesignerCustomFunctionAttribute));
            foreach(var customFunc in customFunctions)
                yield return Activator.CreateInstance(customFunc) as ICustomFunctionOperator;
        }

        public static IEnumerable<ICustomAggregate> GetCustomAggregates(ISolutionTypesProvider solutionTypesProvider) {
            var customAggregates = GetTypes<ICustomAggregate>(solutionTypesProvider, typeof(VSDesignerCustomFunctionAttribute));
            foreach(var aggregate in customAggregates)
                yield return Activator.CreateInstance(aggregate) as ICustomAggregate;
        }

        public static VSDesignerCustomFunctionScope GetScope(ICustomFunctionOperator function) {
            var attr = ((Type)function.GetType()).GetCustomAttribute<VSDesignerCustomFunctionAttribute>();
            // A type without the attribute gets the scope enum's default value.
            return attr?.Scope ?? default(VSDesignerCustomFunctionScope);
        }

        public static VSDesignerCustomFunctionScope GetScope(ICustomAggregate aggregate) {
            var attr = ((Type)aggregate.GetType()).GetCustomAttribute<VSDesignerCustomFunctionAttribute>();
            return attr?.Scope ?? default(VSDesignerCustomFunctionScope);
        }

        public static IEnumerable<Type> GetCustomControlTypes(ISolutionTypesProvider solutionTypesProvider) {
            // inherit is false, so a ToolboxItemAttribute placed only on a base class does not
            // qualify a control.
            return GetTypes<XRControl>(solutionTypesProvider, typeof(ToolboxItemAttribute), false) ?? Enumerable.Empty<Type>();
        }

        private static IEnumerable<Type> GetTypes<T>(ISolutionTypesProvider solutionTypesProvider, Type filterAttribute,bool inherit=true) {
            // A null provider gives an empty sequence instead of throwing.
            if(solutionTypesProvider == null) return Enumerable.Empty<Type>();
            // Resolving and filtering are deferred, so they run again on every enumeration of the
            // result.
            var types = solutionTypesProvider.GetTypes().Select(x => x.ResolveType());
            return types.Where(x => IsSupportedType<T>(x, filterAttribute, inherit));
        }

        private static bool IsSupportedType<T>(Type type, Type filterAttribute, bool inherit) {
            if(type.IsPublic && !type.IsAbstract && typeof(T).IsAssignableFrom(type)) {
                if(filterAttribute == null || type.GetCustomAttribute(filterAttribute, inherit) != null) {
                    // Only a public instance constructor taking no arguments counts, which is the
                    // one Activator.CreateInstance uses above.
                    return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null) != null;
                }
            }
            return false;
        }
    }
}
