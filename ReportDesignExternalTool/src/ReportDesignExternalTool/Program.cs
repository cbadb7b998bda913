/*
 * Sets up and runs the external report designer process. The constructor registers an
 * unhandled-exception handler, optionally opens a console, reads the log path (-l) and pipe name
 * (-p) from the arguments and initializes logging. RunAsync then sets global scripting,
 * serialization and resource access settings and subscribes a type validation handler. It serves
 * requests over the named pipe until the server returns. Unhandled exceptions are also appended to
 * a file under the log root.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using DevExpress.XtraReports.Security;
using DevExpress.Security.Resources;
using DevExpress.XtraReports.Configuration;
using System.Reflection.Emit;
using static DevExpress.Utils.BindToTypePolicy;
using BindToTypePolicy = DevExpress.Utils.BindToTypePolicy;
using DevExpress.XtraReports.Design.Tool.ReportService;
using DevExpress.DataAccess;
using DevExpress.XtraReports.Design;
using DevExpress.Entity.Core;
using DevExpress.XtraReports.Design.VSCore;
using DevExpress.XtraReports.Design.Extensibility;
using DevExpress.XtraReports.Design.Tool.Services;
using ReportDesignExternalTool.Services;

namespace ReportDesignExternalTool  
  {
    [SupportedOSPlatform("windows")]
    public class Program {
        /// <summary>
        /// Static, so the log root is computed once per process.
        /// </summary>
        public static string LogFolderPath = ExternalDesignerToolHelper.GetLogRootDirectory();

        string CurrentLogPath;
        string PipeName;

        ILog log;
        BindToTypePolicy.WeakEventHandler<QueryNonTrustedTypeValidationEventArgs> validateTypeHandler;
        [DllImport("Kernel32")]
        static extern bool AllocConsole();

        public Program(bool withoutProjectDXAssemblies, string[] args) {
            // Subscribed first, so failures during argument parsing and logging setup are still
            // recorded.
            AppDomain.CurrentDomain.UnhandledException += AppExcetionHandler;

            DebugConsole();

            CurrentLogPath = GetStartupArgValue("-l", args);
            PipeName = GetStartupArgValue("-p", args);

            if(log == null) {
                LogManager.InitializeLogger(CurrentLogPath);
                log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            }
            if(withoutProjectDXAssemblies) {
                // The missing-assemblies case is only logged; construction continues.
                log.Error("DevExpress assemblies of version '26.1.3.0' were not found in the project's output. Please rebuild the project.");
            }
        }

        public async Task RunAsync() {
            try {
                log.Info("DX Version: 26.1.3.0");
                log.Info($"Arg: -l = '{CurrentLogPath}'");
                log.Info($"Arg: -p = '{PipeName}'");

                // These are process-wide settings and are applied before the server starts
                // handling reports.
                ScriptPermissionManager.GlobalInstance = new ScriptPermissionManager(ExecutionMode.Unrestricted);
                Settings.Default.AllowCodeDomLayoutDeserialization = true;

                AccessSettings.DataResources.SetRules(DirectoryAccessRule.Allow(), UrlAccessRule.Allow());
                AccessSettings.StaticResources.SetRules(DirectoryAccessRule.Allow(), UrlAccessRule.Allow());
                AccessSettings.ReportingSpecificResources.SetRules(DirectoryAccessRule.Allow(), UrlAccessRule.Allow());
                // The property returns one cached delegate, so the same instance is subscribed.
                BindToTypePolicy.QueryNonTrustedTypeValidation += ValidateTypeHandler;

                // Without a pipe name no server is started; the method logs an error and returns.
                if(!string.IsNullOrWhiteSpace(PipeName)) {
                    var server = new ServerToolService();
                    await server.RunServerAsync(new ServerOptions() { PipeName = PipeName });
                
                    log.Info($"Done!");

                    return;
                }
                log.Error($"NO ARG '-p'!!!");
            }
            catch(Exception ex) {
                log.Error($"Exception: {ex}");
                Console.WriteLine($"Exception: {ex}");
            }
        }

        private void DebugConsole() {
            // A file named DEBUG_CONSOLE in the current directory opens a console window for this
            // process.
            if(File.Exists("DEBUG_CONSOLE")) {
                AllocConsole();
            }
        }

        public void AppExcetionHandler(object sender, UnhandledExceptionEventArgs e) {
            if(e == null) return;
            if(File.Exists("DEBUG_CONSOLE")) {
                Console.WriteLine($"FATAL ERROR: '{e?.ExceptionObject}'");
            }
            log?.Error($"FATAL ERROR: '{e?.ExceptionObject}'");

            try {
                string logPath = "";
                // Without a pipe name the file sits directly in the log root; otherwise it goes in
                // a subfolder named after the pipe, e.g. pipeA\UnhandledErrors.log.
                if(string.IsNullOrWhiteSpace(PipeName)) {
                    logPath = Path.Combine(LogFolderPath, @"UnhandledErrors.log");
                } else {
                    logPath = Path.Combine(LogFolderPath, PipeName, @"UnhandledErrors.log");
                }
                var logFolderPath = Path.GetDirectoryName(logPath);
                if(!Directory.Exists(logFolderPath)) {
                    Directory.CreateDirectory(logFolderPath);
                }

                // The same local timestamp, with milliseconds, prefixes every line of this entry.
                string dateFormat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff");

                File.AppendAllText(logPath, $"{dateFormat}: ------------------- '{PipeName}' ----------------------\n");
                File.AppendAllText(logPath, $"{dateFormat}: e.IsTerminating = '{e?.IsTerminating}'\n");
                File.AppendAllText(logPath, $"{dateFormat}: e.ExceptionObject = '{e?.ExceptionObject}'\n");
                File.AppendAllText(logPath, $"{dateFormat}: -----------------------------------------\n");
            }
            catch(Exception ex) {
                // If writing the file fails, the failure and the original error go only to the
                // regular log.
                log?.Error($"FATAL ERROR_{nameof(AppExcetionHandler)}: {ex}");
                log?.Error($"FATAL ERROR: {e?.ExceptionObject}");
            }
        }

        private static string GetStartupArgValue(string argName, string[] args) {
            // Null or empty arguments give null.
            if(args == null || args.Length < 1) return null;
            var result = false;
            // Returns the element right after the first case-insensitive match. For example, with
            // {"-L","logs","-p","x"} and "-l" it gives "logs". A name in the last position gives
            // null.
            for(int index = 0; index < args.Length; index++) {
                if(result) return args[index];
                result = string.Equals(args[index], argName, StringComparison.InvariantCultureIgnoreCase);
            }
            return null;
        }

        WeakEventHandler<QueryNonTrustedTypeValidationEventArgs> ValidateTypeHandler {
            get {
                if(validateTypeHandler == null) {
                    // Created on first read and kept in the field, so later reads return the same
                    // delegate.
                    validateTypeHandler = new WeakEventHandler<QueryNonTrustedTypeValidationEventArgs>((s, e) => e.TrustThisType(false));
                }
                return validateTypeHandler;
            }
        }
    }

    /// <summary>
    /// Options handed to the pipe server; only the pipe name is carried.
    /// </summary>
    class ServerOptions {
        public string PipeName { get; set; }        
    }
}
