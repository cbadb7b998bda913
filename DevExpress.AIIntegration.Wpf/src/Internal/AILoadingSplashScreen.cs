/*
 * Runs a piece of work while a splash overlay covers a host element, and closes the overlay when
 * the work ends. The overlay is a splash window whose Border is at least as large as the host and
 * holds a capped AI progress image over a shared frozen brush. The async overloads send both
 * showing and closing through the host's Dispatcher, so they can be awaited from any thread. The
 * synchronous overloads call the splash-screen manager directly on the calling thread. Every
 * overload closes the overlay in a finally block, so failure or cancellation still removes it.
 */
#nullable enable

using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Core;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public static class AILoadingSplashScreen {
        static readonly Brush backgroundBrush;
        static AILoadingSplashScreen() {
            // The brush is static and shared by every overlay window; freezing it makes it
            // read-only and usable from threads other than the one that created it.
            backgroundBrush = (Brush)new BrushConverter().ConvertFromString("#77ffffff")!;
            backgroundBrush?.Freeze();
        }

        public static async Task RunAsync(
            FrameworkElement host,
            Func<CancellationToken, Task> methodToRun,
            CancellationToken cancellationToken = default
        ) {
            try {
                // If the token is already cancelled before the dispatcher runs the show callback,
                // awaiting the dispatcher task throws OperationCanceledException, and the filter
                // below swallows it.
                await ShowOverlayAsync(host, cancellationToken);
                // ConfigureAwait(false) lets the rest of the method resume off the UI thread; this
                // is fine because CloseOverlayAsync goes back through the host's Dispatcher.
                await methodToRun(cancellationToken).ConfigureAwait(false);
            }
            catch(OperationCanceledException) when(cancellationToken.IsCancellationRequested) { }
            finally {
                // Runs on success, failure and cancellation, including when the show step itself
                // was cancelled, so the overlay is never left open.
                await CloseOverlayAsync(host);
            }
        }

        public static async Task<TResult> RunAsync<TResult>(
            FrameworkElement host,
            Func<CancellationToken, Task<TResult>> methodToRun,
            CancellationToken cancellationToken = default
        ) {
            try {
                await ShowOverlayAsync(host, cancellationToken);
                return await methodToRun(cancellationToken).ConfigureAwait(false);
            }
            catch(OperationCanceledException) when(cancellationToken.IsCancellationRequested) {
                // A cancelled run returns default(TResult) instead of throwing, so callers cannot
                // tell cancellation apart from a genuine default result.
                return default!;
            }
            finally {
                await CloseOverlayAsync(host);
            }
        }

        private static Task ShowOverlayAsync(FrameworkElement host, CancellationToken cancellationToken) {
            return host.Dispatcher
                .InvokeAsync(() => {
                    SplashScreenManager
                        .Create(() => CreateSplashScreenWindow(host))
                        .Show(host, WindowStartupLocation.CenterOwner, true, delay: 700);
                }, System.Windows.Threading.DispatcherPriority.Normal, cancellationToken)
                .Task;
        }

        private static Task CloseOverlayAsync(FrameworkElement host) {
            return host.Dispatcher
                .InvokeAsync(() => SplashScreenManager.CloseAll())
                .Task;
        }

        /// <summary>Synchronous wrapper. Blocks the calling thread until <paramref name="methodToRun"/> completes.</summary>
        public static void Run(FrameworkElement host, Action methodToRun) {
            try {
                ShowOverlay(host);
                methodToRun();
            }
            finally {
                // Closes every splash screen the manager holds, not only the one opened above.
                CloseOverlay();
            }
        }

        /// <summary>Synchronous wrapper. Blocks the calling thread until <paramref name="methodToRun"/> completes and returns its result.</summary>
        public static TResult Run<TResult>(FrameworkElement host, Func<TResult> methodToRun) {
            try {
                ShowOverlay(host);
                return methodToRun();
            }
            finally {
                CloseOverlay();
            }
        }

        private static SplashScreenWindow CreateSplashScreenWindow(FrameworkElement host) {
            var splashScreenWindow = new SplashScreenWindow();
            // The Border's minimum size copies the host's ActualHeight and ActualWidth at creation
            // time, so the tinted background covers the host as laid out then; a later resize is
            // not tracked.
            splashScreenWindow.Content = new Border {
                Child = new ProgressImageAI {
                    MaxHeight = 96,
                    MaxWidth = 96,
                },
                MinHeight = host.ActualHeight,
                MinWidth = host.ActualWidth,
                Background = backgroundBrush,
            };
            return splashScreenWindow;
        }

        private static void ShowOverlay(FrameworkElement host) {
            SplashScreenManager.Create(() => CreateSplashScreenWindow(host)).Show(host, WindowStartupLocation.CenterOwner, true, delay: 700);
        }

        private static void CloseOverlay() => SplashScreenManager.CloseAll();
    }
}
