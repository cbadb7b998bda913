/*
 * Gives the folder paths used to locate DevExpress libraries and checks whether those libraries
 * can be loaded at all. PlatformDirectory is derived from the running assembly's target framework
 * and cached. DxLibNotFound touches a DevExpress type inside a separate method, so a failure to
 * load it surfaces as a catchable exception.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.VSCore;

namespace ReportDesignExternalTool {
    public static class AssemblyResolveSetupHelper {
        static string platformDirectory;

        public static string DXLibsPath => SystemHelper.GetDevExpressOfflinePackagesDirectory();
        /// <summary>
        /// Cached in the static field after the first read; an empty value is recomputed.
        /// </summary>
        public static string PlatformDirectory => string.IsNullOrEmpty(platformDirectory) ? (platformDirectory = GetTargetFrameworkMoniker()) : platformDirectory;

        static string GetTargetFrameworkMoniker() {
            var attribute = Assembly.GetExecutingAssembly().GetCustomAttribute<TargetFrameworkAttribute>();
            if(attribute != null) {
                FrameworkName frameworkName = new FrameworkName(attribute.FrameworkName);
                if(frameworkName.Identifier == ".NETCoreApp")
                    return "net" + frameworkName.Version?.ToString();
            }
            // Any other framework, or a missing attribute, throws.
            throw new NotImplementedException("Unable to get a target framework moniker.");
        }

        public static bool DxLibNotFound() {
            try {
                return ExecuteDXCode();
            } catch {
                return true;
            }
        }
        
        /// <summary>
        /// NoInlining keeps the DevExpress type reference in its own method, so a load failure is
        /// raised when this method is called, inside the caller's try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ExecuteDXCode() {
            return ExternalDesignerToolLauncherBase<IDesignerClient, IDesignerServer, IDesignerServerWrapper>.OpenConnectionTimeout < 0;
        }
    }
}
