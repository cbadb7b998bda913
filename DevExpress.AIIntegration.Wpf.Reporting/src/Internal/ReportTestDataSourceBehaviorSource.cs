/*
 * Adds an AI preview check button to the report designer's ribbon page header selector. While that
 * Preview view kind is selected, each report the active document clones gets its data source
 * replaced with AI-generated fake data under a loading splash screen. SubscribeEvents must be
 * called so the button is added on Loaded and the clone handler follows the active document. One
 * cancellation token source is shared by all runs: a new replacement, closing the document, or
 * leaving Preview cancels the previous run. The button is inserted only after the standard print
 * preview button exists, and ItemsCollectionChanged is used to wait for it.
 */
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Reporting.Common.Native.Services;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm;
using DevExpress.Utils.Extensions;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Bars.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Reports.UserDesigner;
using DevExpress.Xpf.Reports.UserDesigner.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    public class ReportTestDataSourceBehaviorSource : ReportDesignerBehaviorSource {
        /// <summary>
        /// Belongs to the latest data replacement. It is cancelled and disposed when a new
        /// replacement starts, when the document closes, or when the view leaves Preview;
        /// DisposeCancellationToken also sets it to null.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        RibbonControl Ribbon { get; set; }
        DockLayoutManager DockLayoutManager { get; set; }
        ReportDesigner ReportDesigner => Component;
        ReportDesignerRibbonPageItemSelector PageItemSelector { get; set; }
        BarCheckItem RibbonCheckItem { get; set; }
        /// <summary>
        /// RowCount, Temperature and PromptAugmentation are read each time a clone is made in AI
        /// preview and passed unchanged to ReplaceDataSourceWithFakeData.
        /// </summary>
        public int RowCount { get; set; }
        public float? Temperature { get; set; }
        public string PromptAugmentation { get; set; }
        internal ICommand TestDataSourceCommand { get; set; }
        /// <summary>
        /// True only when the selector's selected item is the Preview view kind; a null selector or
        /// a selection of another type gives false.
        /// </summary>
        bool IsAIPreview => PageItemSelector?.SelectedItem is ReportDesignerViewKindSelector viewKind ? viewKind == ReportDesignerViewKindSelector.Preview : false;
        /// <summary>
        /// Looks for the Preview entry that AddButtonToRibbonHeader inserts into the links source.
        /// If the links source is not an ArrayList, the result is false.
        /// </summary>
        bool IsPreviewButtonAdded => (PageItemSelector?.ItemLinksSource as ArrayList)?.Contains(ReportDesignerViewKindSelector.Preview) ?? false;
        public ReportTestDataSourceBehaviorSource(ReportDesigner component) : base(component) {
            // CanShowAIPreview enables the button only while the designer has an active document.
            TestDataSourceCommand = new DelegateCommand(ShowAIPreview, CanShowAIPreview);
        }

        async Task ReplaceDataSourceAsync(XtraReport report, DataBindingMode dataBindingMode, int rowCount, float? temperature, string promptAugmentation = null) {
            // Cancelling first stops an earlier replacement that is still running, so only the
            // most recent clone keeps generating data.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource?.Dispose();
            cancellationTokenSource = new CancellationTokenSource();
            // The lambda's token is supplied by the splash screen runner, which is given this
            // source's token. ConfigureAwait(false) lets the code after generation continue off
            // the captured context.
            await AILoadingSplashScreen.RunAsync(DockLayoutManager, async token => {
                await new AITextProcessing(AIExtensionsContainerDesktop.Default).ReplaceDataSourceWithFakeData(report, dataBindingMode, rowCount, temperature, promptAugmentation, token).ConfigureAwait(false);
            }, cancellationTokenSource.Token);
        }

        internal void SubscribeEvents() {
            ReportDesigner.Loaded += OnReportDesignerLoaded;
            ReportDesigner.ActiveDocumentChanged += OnActiveDocumentChanged;
            // A document that is already active at subscription time is hooked here, because
            // ActiveDocumentChanged reports only later changes.
            if(ReportDesigner.ActiveDocument != null) {
                ReportDesigner.ActiveDocument.ReportClonedInternalAsync += OnReportClonedInternalAsync;
                ReportDesigner.ActiveDocument.Closed += OnActiveDocumentClosed;
            }
        }
        /// <summary>
        /// Closing the document cancels any fake data generation still running for it.
        /// </summary>
        void OnActiveDocumentClosed(object sender, ReportDesignerDocumentEventArgs e) {
            DisposeCancellationToken();
        }
        internal void UnsubscribeEvents() {
            ReportDesigner.Loaded -= OnReportDesignerLoaded;
            ReportDesigner.ActiveDocumentChanged -= OnActiveDocumentChanged;
            if(ReportDesigner.ActiveDocument != null) {
                ReportDesigner.ActiveDocument.ReportClonedInternalAsync -= OnReportClonedInternalAsync;
                ReportDesigner.ActiveDocument.Closed -= OnActiveDocumentClosed;
            }
        }
        /// <summary>
        /// Moves the clone and close handlers from the old document to the new one, so only the
        /// active document can trigger generation; either side may be null when no document is
        /// active.
        /// </summary>
        void OnActiveDocumentChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if(e.OldValue is ReportDesignerDocument oldDocument) {
                oldDocument.ReportClonedInternalAsync -= OnReportClonedInternalAsync;
                oldDocument.Closed -= OnActiveDocumentClosed;
            }
            if(e.NewValue is ReportDesignerDocument newDocument) {
                newDocument.ReportClonedInternalAsync += OnReportClonedInternalAsync;
                newDocument.Closed += OnActiveDocumentClosed;
            }
        }
        async Task OnReportClonedInternalAsync(object sender, ReportClonedEventArgs args) {
            if(IsAIPreview) {
                // Falls back to expression bindings when the sender is not a designer document.
                var dataBindingMode = (sender as ReportDesignerDocument)?.ReportModel.DataBindingMode ?? DataBindingMode.Expressions;
                // Only the cloned report carried by the event is passed for replacement.
                await ReplaceDataSourceAsync(args.Cloned, dataBindingMode, RowCount, Temperature, PromptAugmentation);
            }
        }

        void OnReportDesignerLoaded(object sender, RoutedEventArgs e) {
            AddButtonToRibbonHeader();
        }

        /// <summary>
        /// Caches the ribbon, the dock layout manager and the first page header item from the
        /// designer's child elements. It returns false while the designer is not loaded or either
        /// control is missing. If the first header item is not a view kind selector,
        /// PageItemSelector becomes null but the method still returns true, which
        /// AddButtonToRibbonHeader checks next.
        /// </summary>
        bool TryGetElements() {
            if(ReportDesigner == null || !ReportDesigner.IsLoaded)
                return false;
            Ribbon = ReportDesigner.GetChild<RibbonControl>();
            if(Ribbon == null)
                return false;
            DockLayoutManager = ReportDesigner.GetChild<DockLayoutManager>();
            if(DockLayoutManager == null)
                return false;
            PageItemSelector = Ribbon.PageHeaderItems[0] as ReportDesignerRibbonPageItemSelector;
            return true;
        }
        bool HasRibbonViewKindButton(ReportDesignerViewKindSelector buttonKind) {
            // Buttons are identified by the view kind stored in their DataContext, the same way
            // CreateAiButton tags the AI button.
            return PageItemSelector.Items.Any(x => (ReportDesignerViewKindSelector)(x as BarItem).DataContext == buttonKind);
        }
        SuperTip CreateSuperTip() {
            var superTip = new SuperTip();
            superTip.Items.Add(new SuperTipHeaderItem() { Content = AIIntegrationStringId.AIPreviewHeader.GetString() });
            superTip.Items.Add(new SuperTipItem() { Content = AIIntegrationStringId.AIPreviewMessage.GetString() });
            return superTip;
        }
        ImageSource GetAiButtonImage() {
            // The glyph comes from the assembly that defines ReportTestDataSourceBehavior.
            // ProvideValue is called with a null service provider to get the image outside XAML.
            var imageUri = new Uri("pack://application:,,,/" + typeof(ReportTestDataSourceBehavior).Assembly.GetName().Name + ";component/Images/AIDocumentSearchPalette.svg", UriKind.Absolute);
            return new SvgImageSourceExtension() { Uri = imageUri }.ProvideValue(null) as ImageSource;
        }
        BarCheckItem CreateAiButton() {
            var ribbonCheckItem = new BarCheckItem();
            ribbonCheckItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            ribbonCheckItem.Content = AIIntegrationStringId.AIPreviewHeader.GetString();
            ribbonCheckItem.SuperTip = CreateSuperTip();
            ribbonCheckItem.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            ribbonCheckItem.GlyphAlignment = System.Windows.Controls.Dock.Left;
            ribbonCheckItem.Glyph = GetAiButtonImage();
            // This Preview value identifies the AI button. It is the same value inserted into the
            // links source and compared in IsAIPreview.
            ribbonCheckItem.DataContext = ReportDesignerViewKindSelector.Preview;
            return ribbonCheckItem;
        }
        internal void AddButtonToRibbonHeader() {
            // Returns at once once the Preview entry exists, so repeated calls from Loaded and
            // from collection changes add one button.
            if(IsPreviewButtonAdded)
                return;
            if(!TryGetElements())
                return;
            if(PageItemSelector == null)
                return;
            // The standard print preview button may not exist yet when this runs. The method then
            // subscribes to ItemsCollectionChanged and retries from that handler.
            if(!HasRibbonViewKindButton(ReportDesignerViewKindSelector.PrintPreview)) {
                PageItemSelector.ItemsCollectionChanged += OnPageItemSelectorItemsCollectionChanged;
                return;
            }
            // The button goes in at index 2, after the first two items, so with fewer than three
            // items the call ends without adding it.
            if(PageItemSelector.Items.Count < 3)
                return;
            RibbonCheckItem = CreateAiButton();
            RibbonCheckItem.Command = TestDataSourceCommand;
            // Once the button is added the handler is no longer needed. It is removed before the
            // inserts so the resulting collection change does not call back into this method.
            PageItemSelector.ItemsCollectionChanged -= OnPageItemSelectorItemsCollectionChanged;
            (PageItemSelector?.ItemLinksSource as ArrayList)?.Insert(2, ReportDesignerViewKindSelector.Preview);
            PageItemSelector.Items.Insert(2, RibbonCheckItem);
            PageItemSelector.ViewKindChanged += OnViewKindChanged;
            Ribbon.RequestReMerge();
        }
        void OnPageItemSelectorItemsCollectionChanged(object sender, ItemsCollectionChangedEventArgs e) {
            if(HasRibbonViewKindButton(ReportDesignerViewKindSelector.PrintPreview)) {
                AddButtonToRibbonHeader();
            }
        }
        /// <summary>
        /// Reverses AddButtonToRibbonHeader and depends on the Ribbon and PageItemSelector that an
        /// earlier TryGetElements cached.
        /// </summary>
        internal void RemoveButtonFromRibbonHeader() {
            if(Ribbon == null)
                return;
            if(PageItemSelector == null)
                return;
            PageItemSelector.Items.Remove(RibbonCheckItem);
            (PageItemSelector?.ItemLinksSource as ArrayList)?.Remove(ReportDesignerViewKindSelector.Preview);
            // Selecting Design keeps the selector from staying on the Preview entry that was just
            // removed.
            PageItemSelector.SelectedItem = ReportDesignerViewKindSelector.Design;
            PageItemSelector.ViewKindChanged -= OnViewKindChanged;
            PageItemSelector.ItemsCollectionChanged -= OnPageItemSelectorItemsCollectionChanged;
            RibbonCheckItem = null;
            Ribbon.RequestReMerge();
        }

        /// <summary>
        /// Acts only on transitions to or from Preview. From Preview to PrintPreview, it reloads
        /// the Preview report and cancels generation. From Preview to Design, it only cancels. From
        /// PrintPreview to Preview, it reloads the Preview report.
        /// </summary>
        void OnViewKindChanged(object sender, ReportDesignerViewKindSelectorChangedEventArgs e) {
            if(e.OldValue is ReportDesignerViewKindSelector oldViewKind && e.NewValue is ReportDesignerViewKindSelector newViewKind) {
                if(oldViewKind == ReportDesignerViewKindSelector.Preview && newViewKind == ReportDesignerViewKindSelector.PrintPreview) {
                    ReportDesigner.ActiveDocument.ReloadPreviewReport(ReportDesignerDocumentViewKind.Preview);
                    DisposeCancellationToken();
                }
                if(oldViewKind == ReportDesignerViewKindSelector.Preview && newViewKind == ReportDesignerViewKindSelector.Design) {
                    DisposeCancellationToken();
                }
                if(oldViewKind == ReportDesignerViewKindSelector.PrintPreview && newViewKind == ReportDesignerViewKindSelector.Preview) {
                    ReportDesigner.ActiveDocument.ReloadPreviewReport(ReportDesignerDocumentViewKind.Preview);
                }
            }
        }
        /// <summary>
        /// Unlike the start of ReplaceDataSourceAsync, this leaves the field null, so later
        /// null-conditional Cancel and Dispose calls do nothing until the next replacement.
        /// </summary>
        void DisposeCancellationToken() {
            cancellationTokenSource?.Cancel();
            cancellationTokenSource?.Dispose();
            cancellationTokenSource = null;
        }
        void ShowAIPreview() {
        }
        bool CanShowAIPreview() {
            return ReportDesigner.ActiveDocument != null;
        }
    }
}
