/*
 * Lets the runtime load assemblies it cannot find on its own by looking for them in a project
 * output folder. The constructor adds a handler to the current AppDomain's AssemblyResolve event,
 * and Dispose removes it. When binding fails, the handler passes the requested name to
 * ResolveAssembly. ResolveAssembly searches the folder tree for a DLL with the same simple name,
 * optionally only under paths containing a platform folder, and loads the first match with
 * LoadFrom.
 */
namespace ReportDesignExternalTool.Services {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using DevExpress.XtraReports.Design.Tool.Services;

    public class AssemblyResolveService : IDisposable {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the lazy file query rather than its results, so each lookup walks the folder tree
        /// again and sees DLLs added after the first resolve.
        /// </summary>
        private IEnumerable<string> assembliesPaths;
        private readonly string watchedDirectory;
        private readonly string platformDirectory;

        public AssemblyResolveService(string projectOutputDirectory) : this(projectOutputDirectory, null) { }

        public AssemblyResolveService(string projectOutputDirectory, string platformDirectory) {
            log.Info($"AssemblyResolveService({projectOutputDirectory})");
            this.watchedDirectory = projectOutputDirectory;
            this.platformDirectory = platformDirectory;
            this.SubscribeAssemblyResolve();
        }

        public void Dispose() {
            this.UnsubscribeAssemblyResolve();
        }

        void SubscribeAssemblyResolve() {
            AppDomain.CurrentDomain.AssemblyResolve += this.OnAssemblyResolve;
        }

        void UnsubscribeAssemblyResolve() {
            AppDomain.CurrentDomain.AssemblyResolve -= this.OnAssemblyResolve;
        }

        Assembly OnAssemblyResolve(object sender, ResolveEventArgs args) {
            // Removing the handler while resolving means any assembly load triggered inside
            // ResolveAssembly does not call back into this handler.
            this.UnsubscribeAssemblyResolve();
            log.Info($"OnAssemblyResolve: args.Name={args.Name}");
            try {
                return this.ResolveAssembly(args.Name);
            } finally {
                // The finally block re-adds the handler even if resolving fails, so later binding
                // failures still reach this service.
                this.SubscribeAssemblyResolve();
            }
        }

        public Assembly ResolveAssembly(string name) {
            try {
                if(!Directory.Exists(this.watchedDirectory)) {
                    return null;
                }

                var assemblyName = new AssemblyName(name).Name + ".dll";
                if(this.assembliesPaths == null) {
                    this.assembliesPaths = Directory.EnumerateFiles(this.watchedDirectory, "*.dll", SearchOption.AllDirectories);
                }

                // The platform filter is a case-sensitive substring match on the whole path, while
                // the file name match ignores case. The first match in enumeration order wins.
                var fullName = string.IsNullOrWhiteSpace(this.platformDirectory)
                    ? this.assembliesPaths.FirstOrDefault(x => string.Equals(Path.GetFileName(x), assemblyName, StringComparison.InvariantCultureIgnoreCase))
                    : this.assembliesPaths.FirstOrDefault(x => x.Contains(this.platformDirectory) && string.Equals(Path.GetFileName(x), assemblyName, StringComparison.InvariantCultureIgnoreCase));

                if(string.IsNullOrWhiteSpace(fullName)) {
                    log.Warn($"ResolveAssembly: Assembly '{name}' not found{(string.IsNullOrWhiteSpace(this.platformDirectory) ? string.Empty : " in " + this.platformDirectory)}.");
                    return null;
                }

                log.Info($"ResolveAssembly: found DLL: '{fullName}'");
                var loadedAssembly = Assembly.LoadFrom(Path.GetFullPath(fullName));
                log.Info($"ResolveAssembly: Loaded assembly: '{loadedAssembly.FullName}'");
                return loadedAssembly;
            } catch(Exception e) {
                log.Warn($"ResolveAssembly exception: '{e}'");
            }

            return null;
        }
    }
}
