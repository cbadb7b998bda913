/*
 * Declares a cancellable asynchronous call that sends the input text with a list of item
 * descriptions and returns a smart search response.
 */
using DevExpress.AIIntegration.Extensions;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Wpf.SmartSearch {
    public interface ISmartSearchService {
        Task<SmartSearchResponse> SmartSearchAsync(string inputText, List<SmartSearchRequest.ItemInfo> itemInfoList, CancellationToken ct = default);
    }
}
