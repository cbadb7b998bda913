/*
 * Offers two routes to a document-processing service: building one directly around an existing
 * container, or registering it for dependency injection.
 */
using DevExpress.Utils;
using Microsoft.Extensions.DependencyInjection;

namespace DevExpress.AIIntegration.Docs {
    public static class AIDocProcessingExtensions {
        [DXBrowsable(true)]
        public static IAIDocProcessingService CreateAIDocProcessingService(this AIExtensionsContainer container) {
            return new AIDocProcessingService(container);
        }

        [DXBrowsable(true)]
        public static void RegisterAIDocProcessingService(this AIExtensionsContainerSettings container) {
            // With a scoped lifetime, the DI container builds one instance per scope and supplies
            // the constructor arguments itself.
            container.Services.AddScoped<IAIDocProcessingService, AIDocProcessingService>();
        }
    }
}
