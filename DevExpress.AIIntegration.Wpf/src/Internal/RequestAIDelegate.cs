/*
 * Signature for a cancellable asynchronous AI request that receives the target editor and the
 * prompt text.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public delegate Task RequestAIDelegate(FrameworkElement editor, string prompt, CancellationToken cancellationToken);
}
