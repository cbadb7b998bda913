/*
 * Routes desktop AI requests to a service container and fills that container with services. A
 * shared Default container is the last fallback. RaiseQueryIAIExtensionsContainer takes an
 * object's own container when it offers one, lets QueryIAIExtensionsContainer subscribers replace
 * it, and returns the first non-null of the handler's choice, that local container and Default.
 * The Settings class and the Register/Unregister extension methods write into a container, and
 * Settings also copies each change into an IServiceCollection. AddDevExpressAIDesktop wires
 * Default into dependency injection, runs the caller's configuration, then passes the finished
 * collection to Default.Inject.
 */
using System;
using System.ComponentModel;
using DevExpress.AIIntegration.Chat;
using DevExpress.AIIntegration.Internal;
using DevExpress.Utils;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace DevExpress.AIIntegration {
    #region AIExtensionsContainerDesktop
    [DXBrowsable(true)]
    public static partial class AIExtensionsContainerDesktop {
        /// <summary>
        /// Process-wide container used as the last fallback by RaiseQueryIAIExtensionsContainer and
        /// written into by every Settings registration and by AddDevExpressAIDesktop.
        /// </summary>
        public static readonly AIExtensionsContainerDefault Default = new();

        [Description("Fires before a request is sent to the AI service and allows you to specify the AI service container to process the request."),
         Category("Events")]
        public static event EventHandler<AIExtensionsContainerQueryEventArgs> QueryIAIExtensionsContainer {
            // Subscriptions are kept by the single AIExtensionsContainerQueryWeakEventHandler
            // instance rather than a delegate field, so this static event has no backing field of
            // its own.
            add => AIExtensionsContainerQueryWeakEventHandler.AddHandler(value);
            remove => AIExtensionsContainerQueryWeakEventHandler.RemoveHandler(value);
        }

        /// <summary>
        /// Example: for a provider whose GetAIExtensionsContainer returns C, with no handler
        /// changing the args, the result is C. For a source that is not a provider, the args start
        /// with Default, so Default comes back.
        /// </summary>
        internal static IAIExtensionsContainer RaiseQueryIAIExtensionsContainer<T>(T containerProvider, object source) {
            IAIExtensionsContainer localContainer = GetLocalContainer(containerProvider);
            return AIExtensionsContainerQueryWeakEventHandler.Raise(localContainer, source);
        }

        private static IAIExtensionsContainer GetLocalContainer<T>(T containerProvider) {
            IAIExtensionsContainer localContainer = null;
            // An object that does not implement IAIExtensionsContainerProvider, including null,
            // yields null here, and that null later resolves to Default.
            if (containerProvider is IAIExtensionsContainerProvider provider) localContainer = provider.GetAIExtensionsContainer();
            return localContainer;
        }

        sealed class AIExtensionsContainerQueryWeakEventHandler : WeakEventHandler<AIExtensionsContainerQueryEventArgs, EventHandler<AIExtensionsContainerQueryEventArgs>> {
            static readonly AIExtensionsContainerQueryWeakEventHandler Instance = new();
            AIExtensionsContainerQueryWeakEventHandler() { }
            internal static void AddHandler(EventHandler<AIExtensionsContainerQueryEventArgs> value) {
                // Purge runs on the shared instance before every Add; Remove and Raise do not call
                // it here.
                Instance.Purge();
                Instance.Add(value);
            }
            internal static void RemoveHandler(EventHandler<AIExtensionsContainerQueryEventArgs> value) {
                Instance.Remove(value);
            }
            internal static IAIExtensionsContainer Raise(IAIExtensionsContainer localContainer, object source) {
                AIExtensionsContainerQueryEventArgs args = new(localContainer, source);
                Instance.Raise(source, args);
                // The args constructor already puts Default in place of a null local container, so
                // this chain matters only when a handler sets Container to null. The result then
                // falls back to the local container and finally to Default.
                return args.Container ?? localContainer ?? Default;
            }
        }

        public class Settings : AIExtensionsContainerSettings {
            internal Settings(IServiceCollection services) : base(services) { }

            /// <summary>
            /// Left empty, so a Settings object adds nothing beyond what the caller registers.
            /// </summary>
            protected override void RegisterDefaultServices() {
            }

            /// <summary>
            /// Each registration goes into Default first and then, when a collection was supplied,
            /// into that collection as a singleton, so both stay in step. The cast throws
            /// InvalidCastException if the instance is not a TService.
            /// </summary>
            protected sealed override void RegisterService<TService>(object serviceInstance) {
                IAIServiceContainer container = Default;
                container.RegisterService<TService>(serviceInstance);
                Services?.AddSingleton((TService)serviceInstance);
            }

            /// <summary>
            /// The callback is handed unchanged to both Default and the collection; neither
            /// registration invokes it here.
            /// </summary>
            protected override void RegisterService<TService>(Func<IServiceProvider, TService> serviceCreatorCallback) {
                IAIServiceContainer container = Default;
                container.RegisterService(serviceCreatorCallback);
                Services?.AddSingleton(serviceCreatorCallback);
            }

            /// <summary>
            /// RemoveAll drops every descriptor for TService from the collection, including ones
            /// added before this Settings existed. For example, removing IChatResponseProvider also
            /// removes the TryAddSingleton default.
            /// </summary>
            protected override void UnregisterService<TService>() {
                IAIServiceContainer container = Default;
                container.UnregisterService<TService>();
                Services?.RemoveAll<TService>();
            }
        }
    }
    #endregion

    #region AIExtensionsContainerExtensions
    public static partial class AIExtensionsContainerDesktop {
        /// <summary>
        /// Registers the client together with an IChatResponseProvider that wraps it, so the two
        /// lookups stay paired. A null container makes the call a no-op, and the ?. also skips
        /// building the wrapper.
        /// </summary>
        public static void RegisterChatClient(this AIExtensionsContainer container, IChatClient chatClient) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.RegisterService<IChatClient>(chatClient);
            serviceContainer?.RegisterService<IChatResponseProvider>(chatClient.AsIChatResponseProvider());
        }
        public static void RegisterChatClient(this AIExtensionsContainer container, Func<IServiceProvider, IChatClient> chatClientFactory) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.RegisterService(chatClientFactory);
            // The response provider is built inside the lambda from whatever IChatClient the
            // provider returns at that point, so it wraps the factory-made client rather than a
            // captured one.
            serviceContainer?.RegisterService<IChatResponseProvider>(provider => provider.GetRequiredService<IChatClient>().AsIChatResponseProvider());
        }
        /// <summary>
        /// Removes both services that RegisterChatClient adds, keeping them paired.
        /// </summary>
        public static void UnregisterChatClient(this AIExtensionsContainer container) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.UnregisterService<IChatClient>();
            serviceContainer?.UnregisterService<IChatResponseProvider>();
        }
        public static void RegisterAIExceptionHandler(this AIExtensionsContainer container, IAIExceptionHandler handler) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.RegisterService<IAIExceptionHandler>(handler);
        }
        public static void UnregisterAIExceptionHandler(this AIExtensionsContainer container) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.UnregisterService<IAIExceptionHandler>();
        }
        public static void RegisterAIChatClientCustomizeMessageRequest(this AIExtensionsContainer container, IAIChatClientCustomizeMessageRequest handler) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.RegisterService<IAIChatClientCustomizeMessageRequest>(handler);
        }
        public static void UnregisterAIChatClientCustomizeMessageRequest(this AIExtensionsContainer container) {
            IAIServiceContainer serviceContainer = container;
            serviceContainer?.UnregisterService<IAIChatClientCustomizeMessageRequest>();
        }
    }
    #endregion

    #region AddDevExpressAI
    public static partial class AIExtensionsContainerDesktop {
        public static IServiceCollection AddDevExpressAIDesktop(this IServiceCollection services, Action<Settings> configure = null) {
            // Default is registered as its concrete type and, through a factory returning the same
            // object, as IAIExtensionsContainer, so both resolve to one shared instance.
            services.AddSingleton(Default);
            services.AddSingleton<IAIExtensionsContainer>(provider => Default);

            // TryAdd leaves an existing IChatResponseProvider registration untouched. A provider
            // registered later in configure is appended after this one, and Microsoft's container
            // resolves the last registration of a single service.
            services.TryAddSingleton<IChatResponseProvider, ChatClientResponseProvider>();

            // configure runs before Inject, so the collection that Default receives already holds
            // the services the callback added.
            configure?.Invoke(new Settings(services));
            Default.Inject(services);

            return services;
        }
    }
    #endregion
}
