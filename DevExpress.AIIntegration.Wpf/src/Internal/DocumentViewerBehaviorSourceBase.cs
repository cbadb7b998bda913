/*
 * Ties a behavior to a DocumentViewerControl. Once the viewer is loaded, and after each theme
 * change, it queues InitializePresenter at ContextIdle priority to pick up the template's
 * DocumentPresenter. It keeps that presenter, moves its ContextMenuOpening handler to each new
 * presenter, and on opening raises CustomizeMenu with the first menu it finds: the viewer's
 * ContextMenu, the presenter's PopupMenu, or an open default ContextMenu located by reflection.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Printing.PreviewControl;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
namespace DevExpress.AIIntegration.Wpf.Internal
{
    class DocumentViewerBehaviorSourceBase<TComponent> : BehaviorSource<TComponent> where TComponent : DocumentViewerControl
    {
        DocumentPresenterControl presenterControl;

        public DocumentViewerBehaviorSourceBase(TComponent component) : base(component)
        {
        }

        public virtual TComponent ViewerControl => Component;
        public virtual DocumentPresenterControl PresenterControl => presenterControl;

        public virtual void SubscribeToComponent(AIBehavior c)
        {
            // An already loaded viewer runs the loaded path at once; otherwise it waits for
            // Loaded.
            if (ViewerControl.IsLoaded)
                OnComponentLoaded(ViewerControl.PresenterTemplate, new RoutedEventArgs(FrameworkElement.LoadedEvent));
            else
                ViewerControl.Loaded += OnComponentLoaded;
        }

        protected virtual void OnComponentLoaded(object sender, RoutedEventArgs e)
        {
            // Unhooking here makes the loaded path run only once, even if Loaded fires again.
            ViewerControl.Loaded -= OnComponentLoaded;
            CommonThemeHelper.AddThemeChangedHandler(ViewerControl, OnViewerTemplateUpdated);
            InitializePresenterInternal();
        }

        protected virtual void OnViewerTemplateUpdated(object sender, EventArgs e)
        {
            InitializePresenterInternal();
        }

        void InitializePresenterInternal()
        {
            // ContextIdle priority defers the call until pending layout and template work has run;
            // each load or theme change queues one call.
            Dispatcher.BeginInvoke((Action)InitializePresenter, DispatcherPriority.ContextIdle);
        }

        protected virtual void InitializePresenter()
        {
            // Do skips a null presenter, so the first call only attaches.
            presenterControl.Do(x => x?.RemoveHandler(FrameworkElement.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpening)));
            presenterControl = ViewerControl.DocumentPresenter;
            // Passing true lets the handler run even when another handler already marked the event
            // handled.
            presenterControl?.AddHandler(FrameworkElement.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpening), true);
        }

        public event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;

        void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var presenter = sender as DocumentPresenterControl;
            // Ignores events from any presenter other than the current one.
            if (presenter != PresenterControl) return;

            if (CustomizeMenu == null)
                return;

            // Only the first menu source found is offered to CustomizeMenu; later sources are not
            // checked.
            if (ViewerControl.ContextMenu != null)
            {
                CustomizeMenu(this, new CustomizeMenuEventArgs { ContextMenu = ViewerControl.ContextMenu });
                return;
            }

            var menu = (PopupMenu)ContextMenuManager.GetContextMenu(presenter);
            if (menu != null)
            {
                CustomizeMenu(this, new CustomizeMenuEventArgs { PopupMenu = menu });
                return;
            }

            var defaultContextMenu = GetDefaultContextMenu(presenter);
            if (defaultContextMenu != null)
            {
                CustomizeMenu(this, new CustomizeMenuEventArgs { ContextMenu = defaultContextMenu });
                return;
            }
        }

        /// <summary>
        /// Scans the open presentation sources for popup roots, reads their nonpublic Child, and
        /// keeps an open ContextMenu whose first MenuItem targets this presenter; SingleOrDefault
        /// throws if more than one menu matches.
        /// </summary>
        private static ContextMenu GetDefaultContextMenu(DocumentPresenterControl presenter)
        {
            return PresentationSource.CurrentSources.Cast<HwndSource>()
                .Select(s => s.RootVisual)
                .Where(root => root.GetType().Name == "PopupRoot")
                .Select(root => root.GetType()
                    .GetProperty("Child", BindingFlags.NonPublic | BindingFlags.Instance)?
                    .GetValue(root) as ContextMenu)
                .Where(menu => menu != null && menu.IsOpen)
                .Where(menu => (menu.Items.OfType<MenuItem>().FirstOrDefault()?.CommandTarget as DocumentPresenterControl) == presenter)
                .SingleOrDefault();
        }

        public virtual void UnsubscribeFromComponent(AIBehavior behavior)
        {
            // Removes the context-menu handler from the current presenter and drops a pending
            // Loaded subscription.
            PresenterControl?.RemoveHandler(FrameworkElement.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpening));
            ViewerControl.Loaded -= OnComponentLoaded;
        }
    }
}
