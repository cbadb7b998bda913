namespace DevExpress.AIIntegration.Web.Reporting {
    /// <summary>
    /// Static entry point that wires AI features into the web document viewer's default service
    /// container.
    /// </summary>
    public static class AIWebDocumentViewerContainer {
        /// <summary>
        /// Wraps the caller's summarization mode in an options object, then registers that object
        /// along with the AI processing services and request controllers.
        /// </summary>
        public static void AddWebReportingAIIntegration(SummarizationMode summarizationMode) {
            var options = new DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.DxReportingWebAIOptions() { SummarizationMode = summarizationMode };
            // Registered as a singleton, so resolving the options type yields this instance and
            // its chosen summarization mode.
            DevExpress.XtraReports.Web.WebDocumentViewer.DefaultWebDocumentViewerContainer.RegisterSingleton<DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.DxReportingWebAIOptions>(options);
            // Maps the synchronous AI processing interface to its implementation; the next
            // registration does the same for the asynchronous path.
            DevExpress.XtraReports.Web.WebDocumentViewer.DefaultWebDocumentViewerContainer.Register<DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.IAIProcessingService, DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.AIProcessingService>();
            DevExpress.XtraReports.Web.WebDocumentViewer.DefaultWebDocumentViewerContainer.Register<DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.IAIProcessingServiceAsync, DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.AIProcessingServiceAsync>();
            // Maps the viewer's request controller interface to the AI-integration controller; the
            // next line does this for the asynchronous controller interface.
            DevExpress.XtraReports.Web.WebDocumentViewer.DefaultWebDocumentViewerContainer.Register<DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services.IWebDocumentViewerRequestController, DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.WebDocumentViewerAIIntegrationRequestController>();
            DevExpress.XtraReports.Web.WebDocumentViewer.DefaultWebDocumentViewerContainer.Register<DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services.IWebDocumentViewerRequestControllerAsync, DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.WebDocumentViewerAIIntegrationRequestControllerAsync>();
        }
    }
}
