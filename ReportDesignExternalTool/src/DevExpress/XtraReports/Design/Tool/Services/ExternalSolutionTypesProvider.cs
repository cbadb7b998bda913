/*
 * Supplies solution types to the base runtime provider through a caller-given selector. When an
 * entry assembly is given, it is reported as the active project's assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.DataAccess.Native;
using DevExpress.Entity.ProjectModel;

namespace DevExpress.XtraReports.Design.Tool.Services {
    class ExternalSolutionTypesProvider : RuntimeSolutionTypesProvider {
        readonly Assembly entryAssembly;

        public ExternalSolutionTypesProvider(Assembly entryAssembly, Func<IEnumerable<Type>> typesSelector)
            : base(typesSelector) {
            this.entryAssembly = entryAssembly;
        }

        /// <summary>
        /// When entryAssembly is null, the base class's own answer is used instead.
        /// </summary>
        protected override string GetActiveProjectAssemblyFullName() {
            return entryAssembly != null ? entryAssembly.FullName : base.GetActiveProjectAssemblyFullName();
        }
    }
}
