// Written from its callers (the behaviours of this part: ShortenBehavior, ExplainBehavior, SummarizeBehavior,
// CustomRequestBehavior, DocumentTranslateBehavior, SmartPasteBehavior, ...): the base of every AI behaviour.
// A behaviour attached to a control finds the behaviour source registered for the control's type (or its
// nearest base), subscribes to it and puts its menu item into the control's context menu.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>Names a control type a behaviour works on.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TargetTypeAttribute : Attribute {
        public TargetTypeAttribute(Type targetType) { TargetType = targetType; }
        public Type TargetType { get; }
    }

    public abstract class AIBehavior : Behavior<FrameworkElement> {
        static readonly Dictionary<Type, List<KeyValuePair<Type, Func<FrameworkElement, object>>>> sources = new Dictionary<Type, List<KeyValuePair<Type, Func<FrameworkElement, object>>>>();
        public static readonly DependencyProperty TemperatureProperty;
        public static readonly DependencyProperty PromptAugmentationProperty;
        static AIBehavior() {
            DependencyPropertyRegistrator<AIBehavior>.New()
                .Register(nameof(Temperature), out TemperatureProperty, (float?)null)
                .Register(nameof(PromptAugmentation), out PromptAugmentationProperty, (string)null);
        }
        /// <summary>Registers how a behaviour of type TBehavior reaches a control of type TControl.</summary>
        public static void RegisterBehaviorSource<TControl, TBehavior>(Func<TControl, object> create) where TControl : FrameworkElement where TBehavior : AIBehavior {
            lock(sources) {
                if(!sources.TryGetValue(typeof(TBehavior), out var list))
                    sources[typeof(TBehavior)] = list = new List<KeyValuePair<Type, Func<FrameworkElement, object>>>();
                list.RemoveAll(x => x.Key == typeof(TControl));
                list.Add(new KeyValuePair<Type, Func<FrameworkElement, object>>(typeof(TControl), c => create((TControl)c)));
            }
        }
        /// <summary>The source registered for the element's type or its nearest base, for this behaviour's type or its nearest base.</summary>
        protected internal static object CreateBehaviorSource(FrameworkElement element, AIBehavior behavior) {
            if(element == null) return null;
            for(Type b = behavior.GetType(); b != null && typeof(AIBehavior).IsAssignableFrom(b); b = b.BaseType) {
                List<KeyValuePair<Type, Func<FrameworkElement, object>>> list;
                lock(sources) sources.TryGetValue(b, out list);
                if(list == null) continue;
                for(Type t = element.GetType(); t != null; t = t.BaseType)
                    foreach(var pair in list)
                        if(pair.Key == t) return pair.Value(element);
            }
            return null;
        }
        /// <summary>The source of the element itself, else of its first logical descendant that has one.</summary>
        protected internal static object CreateBehaviorSourceForDescendant(FrameworkElement element, AIBehavior behavior) {
            object source = CreateBehaviorSource(element, behavior);
            if(source != null || element == null) return source;
            foreach(object child in LogicalTreeHelper.GetChildren(element)) {
                source = CreateBehaviorSourceForDescendant(child as FrameworkElement, behavior);
                if(source != null) return source;
            }
            return null;
        }

        public float? Temperature {
            get { return (float?)GetValue(TemperatureProperty); }
            set { SetValue(TemperatureProperty, value); }
        }
        public string PromptAugmentation {
            get { return (string)GetValue(PromptAugmentationProperty); }
            set { SetValue(PromptAugmentationProperty, value); }
        }
        protected virtual ItemInfo BuildItem() => null;

        /// <summary>Puts this behaviour's item under the AI root item of the menu that opens.</summary>
        protected virtual void OnCustomizeMenu(object sender, CustomizeMenuEventArgs e) {
            ItemInfo item = BuildItem();
            if(item == null) return;
            bool enabled = item.GetIsEnabled?.Invoke() ?? true;
            if(e.ContextMenu != null)
                MenuCustomizationHelper.EnsureItem(e.ContextMenu, item, true).IsEnabled = enabled;
            if(e.PopupMenu != null)
                MenuCustomizationHelper.EnsureItem(e.PopupMenu.Items, item, true).IsEnabled = enabled;
        }
    }

    /// <summary>A behaviour whose source is a text behaviour source; it subscribes on attach and adds its menu item.</summary>
    public abstract class AIBehavior<TSource> : AIBehavior where TSource : class, ITextBehaviorSource {
        protected TSource BehaviorSource { get; private set; }
        protected override void OnAttached() {
            base.OnAttached();
            BehaviorSource = CreateBehaviorSource(AssociatedObject, this) as TSource;
            if(BehaviorSource == null) return;
            BehaviorSource.SubscribeToComponent(this);
            BehaviorSource.CustomizeMenu += OnCustomizeMenu;
        }
        protected override void OnDetaching() {
            if(BehaviorSource != null) {
                BehaviorSource.CustomizeMenu -= OnCustomizeMenu;
                BehaviorSource.UnsubscribeFromComponent(this);
            }
            BehaviorSource = null;
            base.OnDetaching();
        }
        protected bool CanExecute() => BehaviorSource != null && BehaviorSource.IsEnabled(this);
    }

    /// <summary>A behaviour that sends the control's text in a request and writes the answer back
    /// (replace, insert above or below, copy), directly or through the result window.</summary>
    public abstract class TextModificationBehavior : AIBehavior<ITextModificationBehaviorSource> {
        protected ICommand CreateCommand(Func<Task> execute, Func<bool> canExecute = null)
            => new DelegateCommand(async () => await execute(), canExecute ?? (() => true));
        protected ICommand CreateCommand<T>(Func<T, Task> execute, Func<T, bool> canExecute = null)
            => new DelegateCommand<T>(async x => await execute(x), canExecute ?? (_ => true));

        /// <summary>Builds the request from the control's text, runs it on the desktop container and applies the answer.</summary>
        protected async Task ExecuteAsync<TRequest>(Func<string, TRequest> createRequest, Func<AIExtensionsContainer, TRequest, CancellationToken, Task<TextResponse>> run) where TRequest : TextRequest {
            if(!CanExecute())
                throw new InvalidOperationException();
            string input = BehaviorSource.GetText();
            BehaviorSource.SaveComponentState();
            TRequest request = createRequest(input);
            request.Options.Temperature = Temperature;
            request.Options.PromptAugmentation = PromptAugmentation;
            AIExtensionsContainer container = AIExtensionsContainerDesktop.Default;
            ControlResult result = await ProcessRequest(token => run(container, request, token));
            Apply(result);
        }
        /// <summary>With the result dialog the answer is shown there and the user's choice is returned when it
        /// closes; else the answer replaces the text.</summary>
        protected async Task<ControlResult> ProcessRequest(Func<CancellationToken, Task<TextResponse>> request) {
            var service = new DelegateRequestService(request);
            if(BehaviorSource.ShowResultDialog) {
                var closed = new TaskCompletionSource<bool>();
                CustomRequestViewModel viewModel = ShowResultWindow(service, () => closed.TrySetResult(true));
                viewModel.Generate();
                await closed.Task;
                return viewModel.Result;
            }
            await service.GenerateAsync(null, CancellationToken.None);
            string output = service.Output;
            while(service.IsContinuationRequired) {
                await service.ContinueAsync();
                output += service.Output;
            }
            if(service.IsRestrictedOrFailed)
                throw new InvalidOperationException(service.Error);
            return new ControlResult(service.IsCancelled ? ControlResultKind.Cancel : ControlResultKind.Replace, output);
        }
        /// <summary>Opens the request window on the service; the result comes later through the view model's
        /// ResultReady, so the result at hand (Cancel) is returned.</summary>
        protected ControlResult GetControlResult(IRequestService service) => ShowResultWindow(service, null).Result;
        CustomRequestViewModel ShowResultWindow(IRequestService service, Action closed) {
            var viewModel = new CustomRequestViewModel(service, Apply, BehaviorSource.IsComponentReadOnly);
            viewModel.ControlButtons = BehaviorSource.GetControlButtons(this);
            InitializeViewModel(viewModel);
            var window = new CustomRequestWindow { DataContext = viewModel, Owner = Window.GetWindow(AssociatedObject) };
            viewModel.ResultReady += (s, e) => window.Close();
            window.Closed += (s, e) => closed?.Invoke();
            window.Show();
            return viewModel;
        }
        protected virtual void InitializeViewModel(CustomRequestViewModel viewModel) { }
        protected void OnResultReady(object sender, EventArgs e) {
            Apply(((CustomRequestViewModel)sender).Result);
        }
        protected void Apply(ControlResult result) {
            if(result == null || BehaviorSource == null) return;
            switch(result.Kind) {
                case ControlResultKind.Replace: BehaviorSource.Replace(result.Output); break;
                case ControlResultKind.InsertAbove: BehaviorSource.InsertAbove(result.Output); break;
                case ControlResultKind.InsertBelow: BehaviorSource.InsertBelow(result.Output); break;
                case ControlResultKind.CopyToClipboard: BehaviorSource.CopyToClipboard(result.Output); break;
                default: BehaviorSource.Cancel(); break;
            }
        }

        /// <summary>Runs the behaviour's request; the input is the text the request was built from.</summary>
        sealed class DelegateRequestService : BaseRequestService {
            readonly Func<CancellationToken, Task<TextResponse>> request;
            public DelegateRequestService(Func<CancellationToken, Task<TextResponse>> request) { this.request = request; }
            protected override async Task<BaseResponse> GenerateInternalAsync(string input, CancellationToken token) => await request(token);
        }
    }
}
