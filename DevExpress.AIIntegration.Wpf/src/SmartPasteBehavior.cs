/*
 * Adds an AI-driven paste command to a GridControl, TreeListControl or LayoutControl. The static
 * constructor registers the properties and a per-control factory for the source object that wraps
 * the control. OnAttached creates that source and subscribes to its menu events and to the
 * control's unload and visibility changes. When a menu opens, the behavior inserts or reuses a
 * Smart Paste item and records the menu so the item can be removed later. Running the command
 * reads clipboard text, plus a PNG-encoded image when allowed, builds a SmartPasteRequest from the
 * source's item info, sends it through the request service under a wait indicator, and passes the
 * response to the source or reports an error. The processingRequest flag and the token source are
 * shared by the command, the cancel paths and CanExecute.
 */
using DevExpress.AIIntegration.Internal;
using DevExpress.AIIntegration.Wpf.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Documents;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.AIIntegration.Desktop;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.DragDrop;
using DevExpress.Xpf.LayoutControl;
using IBarItem = DevExpress.Xpf.Bars.IBarItem;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>
    /// Allows you to use Smart Paste to provide AI-powered content population features to 
    /// Grids (the <see cref="DevExpress.Xpf.Grid.GridControl"/> and 
    /// <see cref="DevExpress.Xpf.Grid.TreeListControl"/>) and the <see cref="DevExpress.Xpf.LayoutControl.LayoutControl"/>.
    /// </summary>
    [TargetTypeAttribute(typeof(DataControlBase))]
    [TargetTypeAttribute(typeof(LayoutControl))]
    public class SmartPasteBehavior : AIBehavior {
        /// <summary>
        /// ExcludeItem and ItemDescription are attached properties registered with the Inherits
        /// option, so a value set on a container reaches descendant elements unless a descendant
        /// sets its own.
        /// </summary>
        public static readonly DependencyProperty ExcludeItemProperty;
        public static readonly DependencyProperty ItemDescriptionProperty;
        public static readonly DependencyProperty SmartPasteCommandProperty;
        public static readonly DependencyProperty PromptAugmentationProperty;
        public static readonly DependencyProperty TemperatureProperty;
        public static readonly DependencyProperty ProcessClipboardImageProperty;
        /// <summary>
        /// SmartPasteCommand is read-only, so this key, used only by the private setter, is the
        /// sole way to assign it.
        /// </summary>
        static readonly DependencyPropertyKey SmartPasteCommandPropertyKey;
        /// <summary>
        /// Performs the actual AI call; assigned once in the constructor and never replaced.
        /// </summary>
        ISmartPasteRequestService requestService;
        /// <summary>
        /// Created only when a paste runs without a caller token; each such run replaces it. The
        /// unload, hide and exception paths cancel it, and before the first such run it is null.
        /// </summary>
        CancellationTokenSource source;
        /// <summary>
        /// True from just before the request is sent until the finally block; while set, CanExecute
        /// returns false, so the command and menu item are disabled and new calls return early.
        /// </summary>
        bool processingRequest;
        /// <summary>
        /// Milliseconds passed to CancelAfter: 30000 ms is a 30-second limit for requests started
        /// without a caller token.
        /// </summary>
        const int requestTimeout = 30000;

        /// <summary>
        /// Sets the <see cref="DevExpress.AIIntegration.Wpf.SmartPasteBehavior.ItemDescriptionProperty"/>
        /// to the specified <paramref name="value" />.
        /// </summary>
        /// <param name="dependencyObject">A data control's column or an element within a Layout Control.</param>
        /// <param name="value">
        /// A description of the cell or layout item's semantic purpose/role. 
        /// For instance: the email address of a person, or a book's genre.
        /// </param>
        public static void SetItemDescription(DependencyObject dependencyObject, string value) {
            dependencyObject.SetValue(ItemDescriptionProperty, value);
        }
        
        /// <summary>Returns an item description that is set for a dependency object.</summary>
        /// <param name="dependencyObject">A data control's column or an element within a Layout Control.</param>
        /// <returns>
        /// A description of the cell or layout item's semantic purpose/role. 
        /// For instance: the email address of a person, or a book's genre.
        /// </returns>
        public static string GetItemDescription(DependencyObject dependencyObject) {
            return (string)dependencyObject.GetValue(ItemDescriptionProperty);
        }

        /// <summary>
        /// Specifies whether Smart Paste should exclude a data control's column <paramref name="dependencyObject" />.
        /// </summary>
        /// <param name="dependencyObject">A data control's column or an element within a Layout Control.</param>
        /// <param name="value"><see langword="true"/> to exclude the column; otherwise, <see langword="false"/>.</param>
        public static void SetExcludeItem(DependencyObject dependencyObject, bool value) {
            dependencyObject.SetValue(ExcludeItemProperty, value);
        }

        /// <summary>
        /// Returns a value that indicates whether Smart Paste excludes a data control's column.
        /// </summary>
        /// <param name="dependencyObject">A data control's column or an element within a Layout Control.</param>
        /// <returns><see langword="true"/> if Smart Paste excludes the column; otherwise, <see langword="false"/>.</returns>
        public static bool GetExcludeItem(DependencyObject dependencyObject) {
            // The unboxing cast cannot meet null, because the property is registered with a
            // default of false.
            return (bool)dependencyObject.GetValue(ExcludeItemProperty);
        }

        /// <summary>
        /// Gets or sets sets prompt instructions. These instructions are appended to the
        /// predefined instructions sent to the AI model.
        /// </summary>
        /// <value>
        /// A string that specifies additional instructions.
        /// The default is an empty string.
        /// </value>
        public string PromptAugmentation {
            // Defaults to an empty string and is copied into the request options on every paste,
            // so a change takes effect on the next call.
            get { return (string)GetValue(PromptAugmentationProperty); }
            set { SetValue(PromptAugmentationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the temperature value used by the language model. Lower values produce more deterministic outputs.
        /// Best-suited for this behavior's fact extraction task.
        /// </summary>
        public float? Temperature {
            // Null by default; copied as-is into the request options on every paste.
            get { return (float?)GetValue(TemperatureProperty); }
            set { SetValue(TemperatureProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether Smart Paste can perform AI-powered processing of images copied to the clipboard.
        /// </summary>
        public DefaultBoolean ProcessClipboardImage {
            // Only DefaultBoolean.True lets the parameterless SmartPasteAsync read a clipboard
            // image; Default and False both skip it.
            get { return (DefaultBoolean)GetValue(ProcessClipboardImageProperty); }
            set { SetValue(ProcessClipboardImageProperty, value); }
        }        

        /// <summary>
        /// Set once in the constructor; its enabled state comes from CanExecute and is refreshed
        /// through RaiseSmartPasteCanExecuteChanged.
        /// </summary>
        public ICommand SmartPasteCommand {
            get { return (ICommand)GetValue(SmartPasteCommandProperty); }
            private set { SetValue(SmartPasteCommandPropertyKey, value); }
        }

        /// <summary>
        /// Assigned in OnAttached and reset to null in OnDetaching; CanExecute treats null as not
        /// executable.
        /// </summary>
        protected ISmartPasteBehaviorSource BehaviorSource { get; set; }

        /// <summary>
        /// The 'as' cast yields null when the attached object is not a FrameworkElement.
        /// </summary>
        FrameworkElement AssociatedObject => (base.AssociatedObject as FrameworkElement);

        static SmartPasteBehavior() {
            DependencyPropertyRegistrator<SmartPasteBehavior>.New()
                .RegisterReadOnly(x => x.SmartPasteCommand, out SmartPasteCommandPropertyKey, out SmartPasteCommandProperty, default(ICommand))
                .Register(x => x.PromptAugmentation, out PromptAugmentationProperty, string.Empty)
                .Register(x => x.Temperature, out TemperatureProperty, default(float?))
                .Register(x => x.ProcessClipboardImage, out ProcessClipboardImageProperty, DefaultBoolean.Default)
                .RegisterAttached<SmartPasteBehavior, string>("GetItemDescription", out ItemDescriptionProperty, default(string), FrameworkPropertyMetadataOptions.Inherits)
                .RegisterAttached<SmartPasteBehavior, bool>("GetExcludeItem", out ExcludeItemProperty, false, FrameworkPropertyMetadataOptions.Inherits);
            // GridControl and TreeListControl are each wrapped in a
            // DataControlBaseSmartPasteBehaviorSource; any other DataControlBase gets an empty
            // Action object rather than a source.
            RegisterBehaviorSource<DataControlBase, SmartPasteBehavior>(dataControlBase =>
                (dataControlBase is GridControl gc) ? (object)new DataControlBaseSmartPasteBehaviorSource(gc) :
                (dataControlBase is TreeListControl tlc) ? (object)new DataControlBaseSmartPasteBehaviorSource(tlc) :
                (object)(Action)(() => { }));
            RegisterBehaviorSource<LayoutControl, SmartPasteBehavior>(lc => new LayoutControlSmartPasteBehaviorSource(lc));
        }

        /// <summary>
        /// Every menu that received the Smart Paste item is recorded here so RemoveMenuItems can
        /// find it later; the sets ignore a menu that is opened again.
        /// </summary>
        HashSet<PopupMenu> popupMenus = new HashSet<PopupMenu>();
        HashSet<ContextMenu> contextMenus = new HashSet<ContextMenu>();

        public SmartPasteBehavior() {
            requestService = new DefaultSmartPasteRequestService();
            // The command always calls the parameterless overload with the default token, so each
            // command run gets the internal 30-second timeout.
            SmartPasteCommand = new DelegateCommand(async () => await SmartPasteAsync(), CanExecute);
        }

        /// <summary>
        /// The source must exist before its events are wired. Raising CanExecuteChanged last lets
        /// bound UI see the new non-null source.
        /// </summary>
        protected override void OnAttached() {
            base.OnAttached();
            BehaviorSource = (ISmartPasteBehaviorSource)CreateBehaviorSourceForDescendant(AssociatedObject, this);
            BehaviorSource.SubscribeToComponent(this);
            BehaviorSource.CustomizeMenu += OnCustomizeMenu;
            BehaviorSource.RemoveMenuItems += OnRemoveMenuItems;
            AssociatedObject.Unloaded += OnUnloaded;
            AssociatedObject.IsVisibleChanged += OnIsVisibleChanged;
            RaiseSmartPasteCanExecuteChanged();
        }
        void OnUnloaded(object sender, RoutedEventArgs args) {
            CancelAndCloseIndicator();
        }
        /// <summary>
        /// Only the transition to hidden (NewValue false) cancels; becoming visible again does
        /// nothing.
        /// </summary>
        void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args) {
            if (!(bool)args.NewValue) {
                CancelAndCloseIndicator();
            }
        }
        /// <summary>
        /// Cancels only the internally created token source, not a token supplied by a caller, and
        /// closes the wait indicator whether or not one is shown.
        /// </summary>
        void CancelAndCloseIndicator() {
            source?.Cancel();
            BehaviorSource.CloseWaitIndicator();
        }

        /// <summary>
        /// Handlers are detached before BehaviorSource is cleared. The menu items are removed
        /// afterwards from the recorded menus. CanExecuteChanged is raised after the source is
        /// null, so the command reports disabled.
        /// </summary>
        protected override void OnDetaching() {
            if (BehaviorSource != null) {
                BehaviorSource.CustomizeMenu -= OnCustomizeMenu;
                BehaviorSource.RemoveMenuItems -= OnRemoveMenuItems;
                BehaviorSource.UnsubscribeFromComponent(this);
            }
            AssociatedObject.Unloaded -= OnUnloaded;
            AssociatedObject.IsVisibleChanged -= OnIsVisibleChanged;
            BehaviorSource = null;
            RemoveMenuItems();
            base.OnDetaching();
            RaiseSmartPasteCanExecuteChanged();
        }
        void OnRemoveMenuItems(object sender, EventArgs e) {
            RemoveMenuItems();
        }
        /// <summary>
        /// Items are matched by the localized Smart Paste caption, so any item with that caption is
        /// removed from a recorded menu. Matches are copied with ToList before removal because a
        /// collection cannot change while it is enumerated. Both sets are then replaced with empty
        /// ones.
        /// </summary>
        void RemoveMenuItems() {
            string caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DescriptionSmartPaste);
            foreach (var menu in popupMenus) {
                if (menu is not null) {
                    var listOfMenus = menu.Items.OfType<BarButtonItem>().Where(x => x.Content.Equals(caption)).ToList();
                    listOfMenus.ForEach(x => menu.Items.Remove(x));
                }
            }
            popupMenus = new HashSet<PopupMenu>();
            foreach (var menu in contextMenus) {
                if (menu is not null) {
                    var listOfMenus = menu.Items.OfType<MenuItem>().Where(mi => mi.Header.Equals(caption)).ToList();
                    listOfMenus.ForEach(menu.Items.Remove);
                }
            }
            contextMenus = new HashSet<ContextMenu>();
        }
        /// <summary>
        /// A fresh ItemInfo is built on each opening, and the enabled state is evaluated at that
        /// moment. EnsureItem may return an item already in the menu instead of the new one, and
        /// the enabled state is applied to whichever item comes back.
        /// </summary>
        void OnCustomizeMenu(object sender, CustomizeMenuEventArgs e) {
            ItemInfo itemInfo = BuildItem();
            bool isEnabled = itemInfo.GetIsEnabled?.Invoke() ?? true;
            if (e.ContextMenu != null) {
                contextMenus.Add(e.ContextMenu);
                MenuItem mi = EnsureItem(e.ContextMenu, itemInfo.ConvertToMenuItem());
                mi.IsEnabled = isEnabled;
            }
            if (e.PopupMenu != null) {
                popupMenus.Add(e.PopupMenu);
                BarItem bi = EnsureItem(e.PopupMenu.Items, itemInfo.ConvertToBarButtonItem());
                bi.IsEnabled = isEnabled;
            }
        }
        /// <summary>
        /// Returns the existing item whose Header equals the new item's header, so repeated
        /// openings of one menu do not add duplicates; only when none matches is the new item
        /// added.
        /// </summary>
        static MenuItem EnsureItem(ItemsControl menu, MenuItem item) {
            var menuItem = menu.Items.OfType<MenuItem>().FirstOrDefault(mi => mi.Header.Equals(item.Header));
            if (menuItem is not null) return menuItem;
            menu.Items.Add(item);
            return item;
        }
        /// <summary>
        /// Same reuse rule for bar menus, comparing Content instead of Header.
        /// </summary>
        static BarItem EnsureItem(CommonBarItemCollection collection, BarItem item) {
            var menuItem = collection.OfType<BarItem>().FirstOrDefault(i => i.Content.Equals(item.Content));
            if (menuItem is not null) return menuItem;
            collection.Add(item);
            return item;
        }
        /// <summary>
        /// The icon is resolved through DXImageExtension each time the item is built. GetIsEnabled
        /// points at CanExecute, the same check the command uses.
        /// </summary>
        ItemInfo BuildItem() {
            return new ItemInfo {
                Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DescriptionSmartPaste),
                Command = SmartPasteCommand,
                Icon = new DXImageExtension("SvgImages/Miscellaneous/AI.svg").ProvideValue(null) as ImageSource,
                GetIsEnabled = CanExecute,
            };
        }
        /// <summary>
        /// All three conditions must hold: no request in progress, a source attached, and the
        /// source itself reporting that it can execute.
        /// </summary>
        internal bool CanExecute() {
            return !processingRequest && BehaviorSource != null && BehaviorSource.CanExecute();
        }

        /// <summary>
        /// Asynchronously uses the <see cref="DevExpress.AIIntegration.Extensions.SmartPasteRequest"/> to populate
        /// cells and layout items based on the contextual information from the clipboard (text or image).
        /// </summary>
        /// <param name="token">A token that allows processing to be cancelled.</param>
        /// <returns>A task that represents the operation.</returns>
        public async Task SmartPasteAsync(CancellationToken token = default(CancellationToken)) {
            // A true result from the source ends the call before the clipboard is read.
            if (BehaviorSource.RaisePastingFromClipboard()) {
                return;
            }
            // Text is always read; the image is read only when ProcessClipboardImage is True and
            // the clipboard reports an image.
            string inputText = SafeClipboardWpf.Instance.GetText();
            byte[] dataContent = null;
            string mediaType = null;
            if (ProcessClipboardImage == DefaultBoolean.True && SafeClipboardWpf.Instance.ContainsImage()) {
                // Only an InteropBitmap is converted. Any other image type leaves dataContent
                // null, so the call continues with text alone.
                if (SafeClipboardWpf.Instance.GetImage() is InteropBitmap bitmap) {
                    dataContent = InteropBitmapToByteArray(bitmap);
                    mediaType = "image/png";
                }
            }
            await SmartPasteAsync(inputText, dataContent, mediaType, token);
        }

        /// <summary>
        /// Encodes the single frame as PNG into memory, matching the "image/png" media type set by
        /// the caller.
        /// </summary>
        static byte[] InteropBitmapToByteArray(InteropBitmap interopBitmap) {
            var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(interopBitmap));
            using (var stream = new System.IO.MemoryStream()) {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Text-only entry point; no image data is sent.
        /// </summary>
        public async Task SmartPasteAsync(string inputText, CancellationToken token = default(CancellationToken)) {
            await SmartPasteAsync(inputText, null, null, token);
        }
        /// <summary>
        /// Data-only entry point; no text is sent, so dataContent must be non-null or the call
        /// returns without doing anything.
        /// </summary>
        public async Task SmartPasteAsync(byte[] dataContent, string mediaType, CancellationToken token = default(CancellationToken)) {
            await SmartPasteAsync(null, dataContent, mediaType, token);
        }
        /// <summary>
        /// Returns early when the command cannot run or there is nothing to send. For example, an
        /// image on the clipboard with ProcessClipboardImage left at Default gives null data, and
        /// with empty text the call stops here.
        /// </summary>
        async Task SmartPasteAsync(string inputText, byte[] dataContent, string mediaType, CancellationToken token = default(CancellationToken)) {
            if (!CanExecute()) {
                return;
            }
            if (string.IsNullOrEmpty(inputText) && dataContent == null) {
                return;
            }
            // default(CancellationToken) equals CancellationToken.None, so only a call without a
            // token gets a new source with the 30-second limit. A caller's token is used
            // unchanged, with no added timeout.
            if (token == CancellationToken.None) {
                source = new CancellationTokenSource();
                source.CancelAfter(requestTimeout);
                token = source.Token;
            }
            // The request is built before the busy flag is set. When it has no items, the call
            // returns without showing the wait indicator or changing the command state.
            var itemsInfo = BehaviorSource.GetItemsInfo();
            var smartPasteRequest = new SmartPasteRequest(inputText, itemsInfo, dataContent, mediaType);
            smartPasteRequest.Options.Temperature = this.Temperature;
            smartPasteRequest.Options.PromptAugmentation = this.PromptAugmentation;
            if (smartPasteRequest.Items.Count == 0) {
                return;
            }
            try {
                // The flag is set and CanExecuteChanged raised before the indicator appears and
                // before the await, so the command and menu item are disabled while the request is
                // pending.
                processingRequest = true;
                RaiseSmartPasteCanExecuteChanged();
                BehaviorSource.ShowWaitIndicator();
                SmartPasteResponse response = await requestService.SmartPasteAsync(smartPasteRequest, token);
                // Only on Completed is the wait indicator closed here, through Dispatcher.Invoke
                // on the control's thread, before the result is applied.
                if (response.Status == ResponseStatus.Completed) {
                    Dispatcher.Invoke(() =>
                    {
                        BehaviorSource.CloseWaitIndicator();
                    });
                }
                Apply(response);
            }
            catch(Exception ex) {
                source?.Cancel();
                ShowMessage(ex.Message);
            }
            finally {
                processingRequest = false;
                RaiseSmartPasteCanExecuteChanged();
            }
        }
        void ShowMessage(string message) {
            BehaviorSource.ShowErrorMessage(message);
        }
        /// <summary>
        /// Completed hands the response to the source on the dispatcher thread. MissingApiKey,
        /// Failed and NotCompleted share one generic error text. Fatal shows the response's own
        /// text. InvalidRequest and unlisted statuses are ignored without a message.
        /// </summary>
        void Apply(SmartPasteResponse response) {
            switch(response.Status) {
                case ResponseStatus.Completed:
                    Dispatcher.Invoke(() => {
                        BehaviorSource.SmartPaste(response);
                    });
                    break;
                case ResponseStatus.MissingApiKey:
                case ResponseStatus.Failed:
                case ResponseStatus.NotCompleted:
                    ShowMessage(AIIntegrationLocalizer.GetString(AIIntegrationStringId.SmartPasteRequestError));
                    break;
                case ResponseStatus.PayloadTooLarge:
                    ShowMessage(AIIntegrationLocalizer.GetString(AIIntegrationStringId.SmartPasteRequestTooLarge));
                    break;
                case ResponseStatus.OperationCanceled:
                    ShowMessage(AIIntegrationLocalizer.GetString(AIIntegrationStringId.RequestOperationCanceled));
                    break;
                case ResponseStatus.Fatal:
                    ShowMessage(response.Response);
                    break;
                case ResponseStatus.InvalidRequest:
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false only for a LookUpEditBase in token mode; every other editor, including
        /// other lookups, passes.
        /// </summary>
        internal static bool CheckBaseEdit(IBaseEdit baseEdit) {
            if (baseEdit is LookUpEditBase { IsTokenMode: true }) return false;
            return true;
        }

        /// <summary>
        /// Only a DelegateCommand can raise the event, so another ICommand type stored in the
        /// property would not be refreshed.
        /// </summary>
        void RaiseSmartPasteCanExecuteChanged() {
            if (SmartPasteCommand is DelegateCommand delCmd) {
                delCmd.RaiseCanExecuteChanged();
            }
        }
    }
}
