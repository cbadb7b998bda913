// Stand-in (outside suite's AI-integration core, not to be had here): the extensions container that maps
// request types to extensions and holds the services (the IChatClient of the AI service) they resolve.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace DevExpress.AIIntegration {
    public interface IAIServiceContainer {
        void RegisterService<TService>(object serviceInstance);
        void RegisterService<TService>(Func<IServiceProvider, TService> serviceCreatorCallback);
        void UnregisterService<TService>();
    }

    public partial interface IAIExtensionsContainer : IServiceProvider {
        /// <summary>The extension mapped to the request type (or its nearest base), or null.</summary>
        object CreateExtension(Type requestType, string name);
    }

    public partial interface IAIExceptionHandler { }
    public partial interface IAIChatClientCustomizeMessageRequest { }

    public partial class AIExtensionsContainer : IAIExtensionsContainer, IAIServiceContainer {
        readonly Dictionary<Type, Func<IServiceProvider, object>> services = new Dictionary<Type, Func<IServiceProvider, object>>();
        readonly Dictionary<Type, Func<IServiceProvider, object>> factories = new Dictionary<Type, Func<IServiceProvider, object>>();
        IServiceCollection injected;
        IServiceProvider injectedProvider;

        public RequestMapping<TRequest, TResponse> MapRequest<TRequest, TResponse>() => new RequestMapping<TRequest, TResponse>(this);
        public RequestMapping<TRequest, TextResponse> MapRequest<TRequest>() => new RequestMapping<TRequest, TextResponse>(this);
        internal void SetFactory(Type requestType, Func<IServiceProvider, object> factory) { lock(factories) factories[requestType] = factory; }

        public object CreateExtension(Type requestType, string name) {
            for(Type t = requestType; t != null; t = t.BaseType) {
                Func<IServiceProvider, object> factory;
                lock(factories) factories.TryGetValue(t, out factory);
                if(factory != null) return factory(this);
            }
            return DefaultFactory(requestType)?.Invoke(this);
        }

        public T GetService<T>() => (T)GetService(typeof(T));
        public object GetService(Type serviceType) {
            if(serviceType.IsInstanceOfType(this)) return this;
            Func<IServiceProvider, object> creator;
            lock(services) services.TryGetValue(serviceType, out creator);
            if(creator != null) return creator(this);
            if(injected == null) return null;
            injectedProvider ??= injected.BuildServiceProvider();
            return injectedProvider.GetService(serviceType);
        }
        void IAIServiceContainer.RegisterService<TService>(object serviceInstance) { lock(services) services[typeof(TService)] = _ => serviceInstance; }
        void IAIServiceContainer.RegisterService<TService>(Func<IServiceProvider, TService> serviceCreatorCallback) { lock(services) services[typeof(TService)] = p => serviceCreatorCallback(p); }
        void IAIServiceContainer.UnregisterService<TService>() { lock(services) services.Remove(typeof(TService)); }

        /// <summary>Services of the application's collection are resolved when the container holds none of that type.</summary>
        public void Inject(IServiceCollection serviceCollection) { injected = serviceCollection; injectedProvider = null; }
    }

    public partial class RequestMapping<TRequest, TResponse> {
        readonly AIExtensionsContainer container;
        internal RequestMapping(AIExtensionsContainer container) { this.container = container; }
        public AIExtensionsContainer ToFactory<TExtension>(Func<IServiceProvider, TExtension> factory) where TExtension : IAIExtension<TRequest, TResponse> {
            container.SetFactory(typeof(TRequest), p => factory(p));
            return container;
        }
    }

    /// <summary>A container with the built-in text extensions (translate, summarize, proofread, ...) mapped.</summary>
    public partial class AIExtensionsContainerDefault : AIExtensionsContainer {
        public AIExtensionsContainerDefault() { BuiltInExtensions.Register(this); }
    }

    public abstract partial class AIExtensionsContainerSettings {
        protected AIExtensionsContainerSettings(IServiceCollection services) { Services = services; RegisterDefaultServices(); }
        public IServiceCollection Services { get; }
        protected virtual void RegisterDefaultServices() { }
        protected virtual void RegisterService<TService>(object serviceInstance) where TService : class { Services?.AddSingleton((TService)serviceInstance); }
        protected virtual void RegisterService<TService>(Func<IServiceProvider, TService> serviceCreatorCallback) where TService : class { Services?.AddSingleton(serviceCreatorCallback); }
        protected virtual void UnregisterService<TService>() where TService : class { }
    }

    /// <summary>The built-in requests, each run by its extension from the container that is handed in.</summary>
    public static partial class AIIntegration {
        /// <summary>Longest text, in characters, sent in one request; longer text is split into chunks.</summary>
        public static int ChunkMaxLength { get; set; } = 6000;

        public static IAIExtension<TRequest, TResponse> ExtensionByRequestOrAIExtensionType<TRequest, TResponse>(IAIExtensionsContainer container, string name = null)
            => container?.CreateExtension(typeof(TRequest), name) as IAIExtension<TRequest, TResponse>;
        public static IAIExtension<TRequest, TextResponse> ExtensionByRequestOrAIExtensionType<TRequest>(IAIExtensionsContainer container, string name = null)
            => ExtensionByRequestOrAIExtensionType<TRequest, TextResponse>(container, name);

        static Task<TextResponse> Run<TRequest>(IAIExtensionsContainer container, TRequest request, CancellationToken cancellationToken) {
            var extension = ExtensionByRequestOrAIExtensionType<TRequest>(container);
            if(extension == null)
                throw new InvalidOperationException(typeof(TRequest).Name + " has no extension in the AIExtensionsContainer");
            return extension.ExecuteAsync(request, cancellationToken);
        }
        public static IAIExtension<TranslateRequest, TextResponse> CreateTranslateExtension(IAIExtensionsContainer container, string name = null)
            => ExtensionByRequestOrAIExtensionType<TranslateRequest>(container, name);
        public static Task<TextResponse> TranslateAsync(IAIExtensionsContainer container, TranslateRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> AbstractiveSummaryAsync(IAIExtensionsContainer container, AbstractiveSummaryRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ExtractiveSummaryAsync(IAIExtensionsContainer container, ExtractiveSummaryRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
    }
}
