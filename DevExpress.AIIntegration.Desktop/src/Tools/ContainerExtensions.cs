/*
 * Attaches AI tools contexts to a container through one shared AIToolsContextContainer service,
 * which is created and registered the first time a context is added.
 */
using System.Runtime.CompilerServices;
using DevExpress.AIIntegration.Internal;
using DevExpress.AIIntegration.Tools;
using Microsoft.Extensions.DependencyInjection;

namespace DevExpress.AIIntegration.Tools {
    #region ContainerExtensions
    public static class ContainerExtensions {

        /// <summary>
        /// Adds a context that allows you to register instructions and tools.
        /// </summary>
        /// <param name="container">The <see cref="AIExtensionsContainer"/> object.</param>
        /// <param name="context">An <see cref="AIToolsContext"/> object.</param>
        public static AIToolsContext AddAIToolsContext(this AIExtensionsContainer container, AIToolsContext context) {
            // Later calls find the registered container and reuse it, so every context added to
            // the same AIExtensionsContainer ends up in one collection.
            AIToolsContextContainer serviceProvider = container.GetService<AIToolsContextContainer>();
            serviceProvider ??= container.RegisterToolsContextContainer();
            serviceProvider.Add(context);
            // Returns the context it was given so the caller can go on configuring it.
            return context;
        }

        static AIToolsContextContainer RegisterToolsContextContainer(this AIExtensionsContainer container) {
            IAIServiceContainer serviceContainer = container;
            AIToolsContextContainer serviceProvider = new AIToolsContextContainer();
            serviceContainer.RegisterService<AIToolsContextContainer>(serviceProvider);
            return serviceProvider;
        }
    }
    #endregion
}
