/*
 * Keeps at most one LoadingAdorner. Showing disposes any current adorner before covering the new
 * element, and closing disposes and forgets it. Error messages appear only while an adorner is
 * shown.
 */
using System.Windows;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.AIIntegration.Wpf.Internal {
    sealed class WaitIndicatorController {
        LoadingAdorner loadingAdorner;
        public void ShowWaitIndicator(FrameworkElement component) {
            loadingAdorner?.Dispose();
            loadingAdorner = new LoadingAdorner(component, true);
        }
        public void CloseWaitIndicator() {
            loadingAdorner?.Dispose();
            loadingAdorner = null;
        }
        public void ShowErrorMessage(string message) {
            loadingAdorner?.ShowMessage(message);
        }
    }
}
