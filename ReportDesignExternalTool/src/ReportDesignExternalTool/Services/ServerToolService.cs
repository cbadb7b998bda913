using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using DevExpress.XtraReports.Design.Tool.Services;

namespace ReportDesignExternalTool {
    /// <summary>
    /// The tool's server: it waits on the named pipe that Program was given for the designer that
    /// started it, and runs until that designer closes the pipe. The designer's request protocol
    /// belongs to the designer host, which is not part of these sources.
    /// </summary>
    class ServerToolService {
        readonly ILog log = LogManager.GetLogger(typeof(ServerToolService));

        public async Task RunServerAsync(ServerOptions options) {
            using(var pipe = new NamedPipeServerStream(options.PipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous)) {
                log.Info($"Waiting for the designer on pipe '{options.PipeName}'");
                await pipe.WaitForConnectionAsync().ConfigureAwait(false);
                log.Info("Designer connected");
                var buffer = new byte[4096];
                while(await pipe.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false) > 0) { }
                log.Info("Designer disconnected");
            }
        }
    }
}
