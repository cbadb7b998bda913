/*
 * Runs an async delegate on the thread pool through Task.Run and blocks the caller until it
 * finishes, returning its result or rethrowing its exception unwrapped.
 */
using DevExpress.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    public static class AsyncToSyncHelper {
        public static T Run<T>(Func<Task<T>> taskFactory, CancellationToken token) {
            return Task.Run(taskFactory, token).GetAwaiter().GetResult();
        }
        public static void Run(Func<Task> taskFactory, CancellationToken token) {
            Task.Run(taskFactory, token).GetAwaiter().GetResult();
        }
    }
}
