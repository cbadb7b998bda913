/*
 * Keeps report generation hosts in a concurrent dictionary keyed by a new GUID string and evicts
 * idle ones on a timer. Every read through an item refreshes its last access time, so a host the
 * client keeps polling stays alive. The timer callback drops entries idle longer than the
 * configured time to live.
 */
using System.Collections.Concurrent;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

public class AIWebReportGenerationStorage : IAIWebReportGenerationStorage, IDisposable {
    readonly AIReportGeneratorCacheCleanerSettings settings;
    readonly Timer cleanupTimer;    

    ConcurrentDictionary<string, AIWebReportGenerationStorageItem> Hosts { get; } = new();

    public AIWebReportGenerationStorage(DxReportingWebAISettings options) {
        settings = options.ReportGenerationSettings.GeneratorSettings.CacheCleanerSettings;

        // The timer first fires after DueTime and then every Period, both taken from the cache
        // cleaner settings.
        cleanupTimer = new(
            CleanupCallback,
            null,
            settings.DueTime,
            settings.Period
        );
    }

    public AIWebReportGenerationHost GetHost(string id) {
        // Throws for an unknown id, including one already removed by cancellation or by cleanup.
        if (!Hosts.TryGetValue(id, out var hostItem))
            throw new InvalidOperationException("Key is not found");

        return hostItem.GetHost();
    }

    public AIWebReportGenerationHost RemoveHost(string id) {
        if(!Hosts.TryRemove(id, out var host))
            throw new InvalidOperationException("Failed to remove");

        return host.GetHost();
    }

    public AIWebReportGenerationHost CreateHost() {
        var id      = Guid.NewGuid().ToString();
        var host    = new AIWebReportGenerationHost(id);
        var hostItem = new AIWebReportGenerationStorageItem(host);

        if (!Hosts.TryAdd(id, hostItem))
            throw new InvalidOperationException("Key already exists");

        return host;
    }

    void CleanupCallback(object? state) {
        var now = DateTime.UtcNow;

        // A ConcurrentDictionary can be enumerated while entries are removed from it without
        // throwing.
        foreach(var kv in Hosts) {
            // Example: with a 10-minute time to live, a host last read 11 minutes ago is dropped,
            // and one read 9 minutes ago stays.
            if(now - kv.Value.LastAccessTimeUtc > settings.ReportTimeToLive)
                Hosts.TryRemove(kv.Key, out _);
        }
    }

    public void Dispose() => cleanupTimer?.Dispose();
}

public class AIWebReportGenerationStorageItem {
    readonly AIWebReportGenerationHost host;
    
    /// <summary>
    /// Each read updates LastAccessTimeUtc, which keeps the entry from being cleaned up.
    /// </summary>
    public AIWebReportGenerationHost GetHost() {
        LastAccessTimeUtc = DateTime.UtcNow;
        return host;
    }

    public DateTime LastAccessTimeUtc { get; private set; }

    public AIWebReportGenerationStorageItem(AIWebReportGenerationHost host) {
        this.host = host;
        LastAccessTimeUtc = DateTime.UtcNow;
    }
}
