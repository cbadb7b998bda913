/*
 * Lets an object supply its own container, which container queries then use as the local
 * container.
 */
using DevExpress.Utils;
using DevExpress.AIIntegration;
using DevExpress.XtraPrinting;

namespace DevExpress.AIIntegration.Internal
{
    [DXBrowsable(false)]
    public interface IAIExtensionsContainerProvider {
        IAIExtensionsContainer GetAIExtensionsContainer();
    }
}
