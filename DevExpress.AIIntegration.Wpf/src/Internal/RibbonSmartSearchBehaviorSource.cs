/*
 * Adds AI-backed smart search to a ThemedWindow's ribbon search box. For each search,
 * ItemsRequested resets the state and records the search string. ItemFiltering then collects every
 * bar item reported, and SmartSearchResultRequested sends those items to the AI while a disabled
 * progress item is shown. Afterwards, the collected items that match a returned value, plus items
 * already listed in the menu header, become the new suggestion list. If nothing matches and the
 * header is empty, a no-result placeholder is shown. The three handlers share visibleItems,
 * searchString and menuControl, so they rely on that event order.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Bars.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;
using DevExpress.Xpf.Editors;
using SmartSearchRequest = DevExpress.AIIntegration.Extensions.SmartSearchRequest;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class RibbonSmartSearchBehaviorSource : SmartSearchBaseBehaviorSource<ThemedWindow> {
        /// <summary>
        /// Built once and reused for every search, with localized text, and disabled so it cannot
        /// be clicked.
        /// </summary>
        readonly BarButtonItem progressItem;
        readonly List<BarItem> visibleItems;
        string searchString;
        MenuBarControl menuControl;
        ISupportAiSmartSearchBarItemSearchControl aiSearchControl;

        public RibbonSmartSearchBehaviorSource(ThemedWindow component)
            : base(component) {
            this.progressItem = new BarButtonItem {
                Content = EditorLocalizer.Active.GetLocalizedString(EditorStringId.AISmartSearch_InvokingAI),
                IsEnabled = false
            };
            this.visibleItems = new List<BarItem>();
        }

        public override void SubscribeToComponent() {
            Component.ItemsRequested += OnItemsRequested;
            Component.ItemFiltering += OnItemsFiltering;
            ((ISupportAiSmartSearch)Component).SmartSearchResultRequested += ComponentOnSearchResultsControlIsReadyAsync;
        }

        public override void UnsubscribeFromComponent() {
            Component.ItemsRequested -= OnItemsRequested;
            Component.ItemFiltering -= OnItemsFiltering;
            ((ISupportAiSmartSearch)Component).SmartSearchResultRequested -= ComponentOnSearchResultsControlIsReadyAsync;
        }

        /// <summary>
        /// Starts a new search. Clearing menuControl makes HasMenuBarControlItems report nothing
        /// until CreateMenuAndShowProgressItem sets the new menu.
        /// </summary>
        void OnItemsRequested(object sender, RoutedItemsArgs e) {
            this.visibleItems.Clear();
            searchString = e.SearchString;
            menuControl = null;
        }

        void OnItemsFiltering(object sender, RoutedFilteringArgs e) {
            this.visibleItems.Add(e.Item);
        }

        /// <summary>
        /// Declared async void as an event handler, so the raising code does not wait for the AI
        /// response. Only a BarItemSearchControlAutoSuggestEdit is handled, and its cancellation
        /// token source is handed to the base class before the request starts.
        /// </summary>
        async void ComponentOnSearchResultsControlIsReadyAsync(object sender, SearchControlReadyEventArgs e) {
            var searchControl = e.SearchControl as BarItemSearchControlAutoSuggestEdit;
            if (searchControl == null) return;
            aiSearchControl = searchControl;
            CancellationSource = aiSearchControl.GetCancellationTokenSource();
            CreateMenuAndShowProgressItem(searchControl);
            await GetAiResponse(e);
            // Filtering runs after the await, so it sees the ItemInfos as they stand once the
            // search is done.
            List<BarItem> list = this.visibleItems
                .Where(SearchMatchedItems)
                .ToList();
            // A non-empty match list replaces the menu. With no matches, the existing menu stays
            // if its header still has items; otherwise the no-result placeholder is shown.
            if (list.Count > 0)
                searchControl.ItemsSource = aiSearchControl.CreateMenuControl(list);
            else if (!HasMenuBarControlItems())
                searchControl.ItemsSource = new BarItemSearchControlNoResult();
        }

        void CreateMenuAndShowProgressItem(BarItemSearchControlAutoSuggestEdit searchControl) {
            // Reuses the menu the control already shows, or creates an empty one, and appends the
            // progress item to it.
            MenuBarControl newMenuControl = searchControl.ItemsSource as MenuBarControl ?? aiSearchControl.CreateMenuControl(new List<BarItem>());
            newMenuControl.Menu.Items.Add(progressItem);
            searchControl.ItemsSource = newMenuControl;
            this.menuControl = newMenuControl;
        }

        async System.Threading.Tasks.Task GetAiResponse(SearchControlReadyEventArgs e) {
            List<SmartSearchRequest.ItemInfo> requestItems = GetRequestItems(this.visibleItems);
            await this.SmartSearchAsync(searchString, requestItems);
        }

        /// <summary>
        /// Items already in the menu header always match. Otherwise an item matches when
        /// BarItemSearchControlHelper.Contains reports a hit between any returned value and the
        /// item's Content text or its BarItemName. An item with empty Content is rejected before
        /// its BarItemName is checked, and with no ItemInfos nothing matches.
        /// </summary>
        bool SearchMatchedItems(BarItem barItem) {
            if (HasMenuBarControlItems(barItem))
                return true;
            string str1 = barItem.Content?.ToString();
            if (this.ItemInfos?.Any() != true || string.IsNullOrEmpty(str1)) return false;
            foreach (var itemInfo in this.ItemInfos) {
                if (BarItemSearchControlHelper.Contains(itemInfo.Value, str1))
                    return true;
                if (!string.IsNullOrEmpty(barItem.BarItemName) && BarItemSearchControlHelper.Contains(itemInfo.Value, barItem.BarItemName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for the single BarItemMenuHeader in the current menu; SingleOrDefault throws if
        /// there are several. Given an item, it tells whether the header holds that item; without
        /// one, whether the header holds anything. With no menu or no header it returns false.
        /// </summary>
        bool HasMenuBarControlItems(BarItem barItem = null) {
            BarItemMenuHeader menuHeader = menuControl?.Menu?.Items.OfType<BarItemMenuHeader>().SingleOrDefault();
            if (menuHeader == null)
                return false;
            if (barItem != null)
                return menuHeader.Items.Any(b => barItem.Equals(b));
            return menuHeader.Items.Any();
        }

        List<SmartSearchRequest.ItemInfo> GetRequestItems(List<BarItem> items) {
            var availableItems = new List<SmartSearchRequest.ItemInfo>();
            foreach (var item in items) {
                // The description attached through SmartSearchBehavior wins. The item's own
                // Description is the fallback, and an empty string is used when both are missing.
                string desc = SmartSearchBehavior.GetItemDescription(item);
                string itemDescriptionValue = string.IsNullOrEmpty(desc)
                    ? item.Description ?? string.Empty
                    : desc;
                string itemId = GetBarItemId(item);
                // Items for which GetBarItemId finds no id are left out of the request.
                if (itemId != null) {
                    // Non-string Content is passed as its text form.
                    var itemInfo = new SmartSearchRequest.ItemInfo(itemId, item.Content?.ToString(), itemDescriptionValue);
                    availableItems.Add(itemInfo);
                }
            }
            return availableItems;
        }
        
        /// <summary>
        /// Picks the first non-empty value of BarItemName, Name and string Content. An item with
        /// empty BarItemName, Name "saveItem" and Content "Save" gets "saveItem". One with no names
        /// and non-string Content gets null.
        /// </summary>
        string GetBarItemId(BarItem item) {
            if (!string.IsNullOrEmpty(item.BarItemName))
                return item.BarItemName;
            if (!string.IsNullOrEmpty(item.Name))
                return item.Name;
            var content = item.Content as string;
            if (content != null && !string.IsNullOrEmpty(content))
                return content;
            return null;
        }
    }
}
