namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services {
    /// <summary>
    /// The service the synchronous controllers ask for: the same calls as the async interface, which
    /// those controllers wait on.
    /// </summary>
    public interface IAIProcessingService : IAIProcessingServiceAsync {
    }
}
