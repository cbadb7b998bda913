// Written from its callers (the part's own missing class): RibbonSmartSearchBehaviorSource derives from it and calls
// Component, CancellationSource, SmartSearchAsync(text, items) and ItemInfos; SmartSearchBehavior keeps it as an
// ISmartSearchBehaviorSource. The request goes through ISmartSearchService to the AI core's smart search.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.SmartSearch;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// Sends the search text with the items' descriptions and keeps the matching items of the answer.
    /// </summary>
    public abstract class SmartSearchBaseBehaviorSource<TComponent> : BehaviorSource<TComponent>, ISmartSearchBehaviorSource where TComponent : DependencyObject {
        protected SmartSearchBaseBehaviorSource(TComponent component) : base(component) { }

        protected ISmartSearchService SmartSearchService { get; set; } = new DefaultSmartSearchService();
        protected CancellationTokenSource CancellationSource { get; set; }
        /// <summary>The items the last answer matched; null before any answer.</summary>
        protected IList<SmartSearchResponse.ItemInfo> ItemInfos { get; private set; }

        public abstract void SubscribeToComponent();
        public abstract void UnsubscribeFromComponent();

        /// <summary>A failed or cancelled request leaves no matches.</summary>
        protected async Task SmartSearchAsync(string inputText, List<SmartSearchRequest.ItemInfo> itemInfoList) {
            ItemInfos = null;
            CancellationToken token = CancellationSource?.Token ?? CancellationToken.None;
            try {
                SmartSearchResponse response = await SmartSearchService.SmartSearchAsync(inputText, itemInfoList, token);
                ItemInfos = response?.IsCompleted == true ? response.Items : new List<SmartSearchResponse.ItemInfo>();
            }
            catch(OperationCanceledException) {
                ItemInfos = new List<SmartSearchResponse.ItemInfo>();
            }
        }
    }

    /// <summary>
    /// Sends the request to the default AI container; every failure other than cancellation becomes a Failed response.
    /// </summary>
    class DefaultSmartSearchService : ISmartSearchService {
        public async Task<SmartSearchResponse> SmartSearchAsync(string inputText, List<SmartSearchRequest.ItemInfo> itemInfoList, CancellationToken ct = default) {
            try {
                return await DevExpress.AIIntegration.AIIntegration.SmartSearchAsync(AIExtensionsContainerDesktop.Default, new SmartSearchRequest(inputText, itemInfoList), ct);
            }
            catch(Exception e) when(!(e is OperationCanceledException)) {
                return new SmartSearchResponse(null, e.Message, ResponseStatus.Failed);
            }
        }
    }
}
