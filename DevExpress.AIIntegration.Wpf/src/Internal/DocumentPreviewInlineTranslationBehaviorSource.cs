/*
 * Adds AI inline translation to a WPF document preview. It translates the whole document, the last
 * right-clicked page or the selected bricks through an AITranslationContainer service taken from
 * the document's printing system, then redraws the presenter and refreshes the per-page
 * translation markers. Subscribing forwards printing-system changes and export queries as this
 * class's own DocumentChanged and QueryPublish events, and also raises DocumentChanged directly at
 * subscribe and at unsubscribe. Each time the base class re-creates the presenter, this class
 * reattaches a right-click handler, sets a left margin, widens horizontal page spacing and
 * rebuilds the adorner orchestrator. Translation and revert run under a loading adorner, which
 * also shows any error message.
 */
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Printing.Internal;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.PreviewControl;
using DevExpress.Xpf.Printing.PreviewControl.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DevExpress.AIIntegration.Wpf.Internal
{
    internal class DocumentPreviewInlineTranslationBehaviorSource : DocumentPreviewBehaviorSource
    {
        /// <summary>
        /// Raised with (null, current) on subscribe and (current, null) on unsubscribe; in between
        /// it forwards the viewer's PrintingSystemChangedInternal arguments unchanged.
        /// </summary>
        public event EventHandler<PrintingSystemChangedEventArgs> DocumentChanged;
        /// <summary>
        /// Forwards the viewer's QueryExport, so handlers can cancel an export through the shared
        /// CancelEventArgs.
        /// </summary>
        public event CancelEventHandler QueryPublish;

        DocumentPageAdornerOrchestrator adornerOrchestrator;
        LoadingAdorner loadingAdorner;
        /// <summary>
        /// Set when a template or theme change discards the orchestrator, so the next
        /// InitializeAdornerSystem re-evaluates markers for pages that are already shown.
        /// </summary>
        bool refreshAdorners;

        /// <summary>
        /// Resolved on every access so it follows the viewer's current document; null when there is
        /// no document or printing system.
        /// </summary>
        private AITranslationContainer TranslationStorage =>
            ViewerControl?.Document?.PrintingSystem?.GetService<AITranslationContainer>();

        private static readonly DependencyPropertyDescriptor spacingDpd = DependencyPropertyDescriptor.FromProperty(DocumentViewerControl.HorizontalPageSpacingProperty, typeof(DocumentPreviewControl));

        /// <summary>
        /// Set by OnPreviewRightMouseDown; -1 means the last right-click hit no page, and a Page
        /// translation then does nothing.
        /// </summary>
        private int currentPageIndex = -1;

        public DocumentPreviewInlineTranslationBehaviorSource(DocumentPreviewControl component) : base(component)
        {
        }

        /// <summary>
        /// Does nothing while no orchestrator exists, that is, before InitializePresenter or after
        /// CleanupAdornerSystem.
        /// </summary>
        public void RefreshTranslationAdorners() => adornerOrchestrator?.RefreshAdornerForItem(null);

        void CleanupAdornerSystem()
        {
            adornerOrchestrator?.Dispose();
            adornerOrchestrator = null;
        }

        /// <summary>
        /// The service is captured before the wait indicator appears. For Selection, each page's
        /// selected VisualBrick items are translated with that page's own index. Exceptions are
        /// shown in the loading adorner instead of being rethrown.
        /// </summary>
        public async Task TranslateAsync(LanguageInfo languageInfo, DocumentTextSource documentTextSource)
        {
            var service = TranslationStorage;
            await DoWithLoadingIndicator(async () =>
            {
                if (documentTextSource == DocumentTextSource.Document)
                    await service.LocalizeDocument(languageInfo.LanguageName);
                else if (documentTextSource == DocumentTextSource.Page)
                {
                    if (currentPageIndex != -1)
                        await service.LocalizePage(languageInfo.LanguageName, currentPageIndex);
                }
                else
                {
                    var selectedBricksByPage = PresenterControl.SelectionService.GetSelectedBricksByPage();
                    foreach (var page in selectedBricksByPage.Keys)
                        await service.LocalizeSelection(languageInfo.LanguageName, selectedBricksByPage[page].OfType<VisualBrick>(), page.Index);
                }
                // Redraw first, then refresh markers, so newly translated pages gain their marker.
                PresenterControl.Update();
                RefreshTranslationAdorners();
            });
        }

        /// <summary>
        /// Selection is offered, and listed first, only when the viewer has a selection; with one,
        /// the result is Selection, Page, Document.
        /// </summary>
        public override IEnumerable<DocumentTextSource> GetAvailableTextSources()
        {
            var r = new List<DocumentTextSource> { DocumentTextSource.Page, DocumentTextSource.Document };
            if (Component.HasSelection)
                r.Insert(0, DocumentTextSource.Selection);
            return r;
        }

        public Task RevertTranslation()
        {
            var service = TranslationStorage;
            return DoWithLoadingIndicator(async () =>
            {
                await service.RevertDocument();
                PresenterControl.Update();
                RefreshTranslationAdorners();
            });
        }

        /// <summary>
        /// The indicator is shown before the action. Any exception's message is passed to the
        /// loading adorner before the finally block disposes it.
        /// </summary>
        async Task DoWithLoadingIndicator(Func<Task> action)
        {
            ShowWaitIndicator();
            try
            {
                await action();
            }
            catch (Exception e)
            {
                ShowErrorMessage(e.Message);
            }
            finally
            {
                CloseWaitIndicator();
            }
        }

        public void ShowWaitIndicator() => loadingAdorner = new LoadingAdorner(Component, true);

        public void CloseWaitIndicator()
        {
            loadingAdorner?.Dispose();
            loadingAdorner = null;
        }

        public void ShowErrorMessage(string message) => loadingAdorner?.ShowMessage(message);

        public override void SubscribeToComponent(AIBehavior behavior)
        {
            base.SubscribeToComponent(behavior);
            // Announces the already loaded printing system before listening for changes, so
            // listeners also learn about the current document.
            DocumentChanged?.Invoke(this, new PrintingSystemChangedEventArgs(null, ViewerControl?.Document?.PrintingSystem));
            ViewerControl.PrintingSystemChangedInternal += OnPrintingSystemChanged;
            ViewerControl.QueryExport += OnQueryPublish;
        }

        public override void UnsubscribeFromComponent(AIBehavior behavior)
        {
            // Drops the orchestrator and handlers, announces removal of the document, clears
            // stored translations, and undoes the margin and spacing changes made in
            // InitializePresenter.
            CleanupAdornerSystem();
            CommonThemeHelper.RemoveThemeChangedHandler(ViewerControl, OnViewerTemplateUpdated);
            spacingDpd.RemoveValueChanged(ViewerControl, CorrectHorizontalPageSpacing);
            ViewerControl.PrintingSystemChangedInternal -= OnPrintingSystemChanged;
            ViewerControl.QueryExport -= OnQueryPublish;
            DocumentChanged?.Invoke(this, new PrintingSystemChangedEventArgs(ViewerControl?.Document?.PrintingSystem, null));
            TranslationStorage?.Clear();
            if (PresenterControl != null)
            {
                PresenterControl.Margin = new Thickness(0);
                // Subtracts the same 28 that CorrectHorizontalPageSpacing adds on top of the
                // default spacing.
                PresenterControl.HorizontalPageSpacing -= 28;
                PresenterControl.PresenterDecorator.MouseRightButtonDown -= OnPreviewRightMouseDown;
            }
            base.UnsubscribeFromComponent(behavior);
        }

        /// <summary>
        /// Keeps the spacing at least 28 above the property default; with a default of 10, a value
        /// of 20 becomes 38, while a value of 50 stays 50.
        /// </summary>
        void CorrectHorizontalPageSpacing(object sender, EventArgs e)
        {
            double defaultValueOfPageSpacingProperty = (double)spacingDpd.Metadata.DefaultValue;
            double correctPageSpacing = defaultValueOfPageSpacingProperty + 28;
            double newPageSpacing = Math.Max(ViewerControl.HorizontalPageSpacing, correctPageSpacing);
            // SetCurrentValue changes the effective value without replacing a binding or local
            // value on the property.
            ViewerControl.SetCurrentValue(spacingDpd.DependencyProperty, newPageSpacing);
        }

        protected override void OnViewerTemplateUpdated(object sender, EventArgs e)
        {
            // The old orchestrator belongs to the previous items control, so it is discarded and a
            // refresh is flagged; the base class then queues InitializePresenter again.
            CleanupAdornerSystem();
            refreshAdorners = true;
            base.OnViewerTemplateUpdated(sender, e);
        }

        protected override void InitializePresenter()
        {
            // Detaches from the current presenter before the base class replaces it, then attaches
            // to the new one, so a handler is never attached twice.
            PresenterControl.Do(x => x.PresenterDecorator.MouseRightButtonDown -= OnPreviewRightMouseDown);
            base.InitializePresenter();
            PresenterControl.Do(x =>
            {
                x.PresenterDecorator.MouseRightButtonDown += OnPreviewRightMouseDown;
                x.Margin = new Thickness(28, 0, 0, 0);
            });

            // Detaches any spacing listener and applies the correction once directly.
            spacingDpd.RemoveValueChanged(ViewerControl, CorrectHorizontalPageSpacing);
            CorrectHorizontalPageSpacing(null, EventArgs.Empty);

            InitializeAdornerSystem();
        }

        /// <summary>
        /// Hit-tests the click against the page layout to remember which page a later Page
        /// translation applies to.
        /// </summary>
        void OnPreviewRightMouseDown(object sender, MouseButtonEventArgs e)
        {
            var point = e.GetPosition(PresenterControl);

            var pagePair = PresenterControl.NavigationStrategy.GetPageModelBrickPair(point);
            if (pagePair != null)
                currentPageIndex = pagePair.First.PageIndex;
            else
                currentPageIndex = -1;
        }

        void OnPrintingSystemChanged(object sender, PrintingSystemChangedEventArgs e) => DocumentChanged?.Invoke(this, e);

        void OnQueryPublish(object sender, CancelEventArgs e) => QueryPublish?.Invoke(this, e);

        void InitializeAdornerSystem()
        {
            // Without an items control no orchestrator is built, and markers stay absent until the
            // next initialization.
            if (PresenterControl?.ItemsControl == null) return;

            adornerOrchestrator = new DocumentPageAdornerOrchestrator(
                PresenterControl.ItemsControl,
                ShouldShowTranslationAdorner,
                () => new AITranslatedPageMarker());

            if (refreshAdorners)
            {
                RefreshTranslationAdorners();
                refreshAdorners = false;
            }
        }

        /// <summary>
        /// Only page view models whose index the service reports as translated get an
        /// AITranslatedPageMarker.
        /// </summary>
        bool ShouldShowTranslationAdorner(object item)

            => item is PageViewModel page && TranslationStorage.PageAITranslated(page.PageIndex)
            ;
    }
}
