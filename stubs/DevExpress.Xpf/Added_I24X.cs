// Stand-in members (outside suite, not to be had here) that part 009's smart search calls: the themed window's
// ribbon item search (items-requested and item-filtering events, the AI search request), its search box and menu,
// the accordion control and the editors' localizer. They keep what is set and draw nothing; nothing here raises the
// window's search events, which the suite's ribbon search box would raise as the user types.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;

namespace DevExpress.Xpf.Core {
    /// <summary>A search of the window's items has begun: the text typed.</summary>
    public partial class RoutedItemsArgs : RoutedEventArgs {
        public RoutedItemsArgs(string searchString) { SearchString = searchString; }
        public string SearchString { get; }
    }
    /// <summary>One item passed the window's own filter.</summary>
    public partial class RoutedFilteringArgs : RoutedEventArgs {
        public RoutedFilteringArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    /// <summary>The search box whose results the AI search may fill.</summary>
    public partial class SearchControlReadyEventArgs : EventArgs {
        public SearchControlReadyEventArgs(object searchControl) { SearchControl = searchControl; }
        public object SearchControl { get; }
    }
    public partial class ThemedWindow : ISupportAiSmartSearch {
        public event EventHandler<RoutedItemsArgs> ItemsRequested;
        public event EventHandler<RoutedFilteringArgs> ItemFiltering;
        public event EventHandler<SearchControlReadyEventArgs> SmartSearchResultRequested;
    }
}

namespace DevExpress.Xpf.Core.Internal {
    /// <summary>A window whose item search can ask for AI results.</summary>
    public partial interface ISupportAiSmartSearch {
        event EventHandler<SearchControlReadyEventArgs> SmartSearchResultRequested;
    }
}

namespace DevExpress.Xpf.Bars {
    public partial class BarItem {
        public string BarItemName { get; set; }
        public string Description { get; set; }
    }
    /// <summary>The menu a search box shows its results in.</summary>
    public partial class MenuBarControl : Control {
        public PopupMenu Menu { get; } = new PopupMenu();
    }
}

namespace DevExpress.Xpf.Bars.Native {
    /// <summary>A search box that can show AI results: the token source of its running request and its results menu.</summary>
    public partial interface ISupportAiSmartSearchBarItemSearchControl {
        CancellationTokenSource GetCancellationTokenSource();
        MenuBarControl CreateMenuControl(List<BarItem> items);
    }
    /// <summary>The window's item search box: it holds what it shows (a results menu or the no-result placeholder).</summary>
    public partial class BarItemSearchControlAutoSuggestEdit : Control, ISupportAiSmartSearchBarItemSearchControl {
        CancellationTokenSource cancellationSource;
        public object ItemsSource { get; set; }
        /// <summary>A new source for each request; the one before it is cancelled.</summary>
        public CancellationTokenSource GetCancellationTokenSource() {
            cancellationSource?.Cancel();
            return cancellationSource = new CancellationTokenSource();
        }
        public MenuBarControl CreateMenuControl(List<BarItem> items) {
            var menu = new MenuBarControl();
            foreach(BarItem item in items) menu.Menu.Items.Add(item);
            return menu;
        }
    }
    /// <summary>The search box's "nothing found" placeholder.</summary>
    public partial class BarItemSearchControlNoResult { }
    /// <summary>A group of found items under a header in the results menu.</summary>
    public partial class BarItemMenuHeader : BarItem {
        public CommonBarItemCollection Items { get; } = new CommonBarItemCollection();
    }
    public static partial class BarItemSearchControlHelper {
        /// <summary>Whether the text holds the value, ignoring case; false for a null or empty one.</summary>
        public static bool Contains(string text, string value) =>
            !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(value) && text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
    }
}

namespace DevExpress.Xpf.Accordion {
    /// <summary>An accordion of items; it holds nothing the callers read and draws nothing.</summary>
    public partial class AccordionControl : Control { }
}

namespace DevExpress.Xpf.Editors {
    public enum EditorStringId { AISmartSearch_InvokingAI }
    /// <summary>The editors' captions.</summary>
    public partial class EditorLocalizer : DevExpress.Utils.Localization.XtraLocalizer<EditorStringId> {
        static readonly Dictionary<EditorStringId, string> strings = new Dictionary<EditorStringId, string> {
            { EditorStringId.AISmartSearch_InvokingAI, "Invoking AI..." },
        };
        public static EditorLocalizer Active { get; } = new EditorLocalizer();
        public override string GetLocalizedString(EditorStringId id) => strings.TryGetValue(id, out string value) ? value : id.ToString();
    }
}
