/*
 * Sets up the web document viewer for AI features: builds one settings object holding the caller's
 * summarization mode, then registers it with the AI processing services and request controllers in
 * the viewer's default container.
 */
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

namespace DevExpress.AIIntegration.Web.Reporting {
	public static class AIWebDocumentViewerContainer {
		public static void AddWebReportingAIIntegration(SummarizationMode summarizationMode) {
			var aiSettings = new DxReportingWebAISettings();
			// A new summarization settings object is created first so the next line can set the
			// mode, which is the only value taken from the caller.
			aiSettings.PreviewAISettings.SummarizationSettings = new SummarizationSettings();
			aiSettings.PreviewAISettings.SummarizationSettings.SummarizationMode = summarizationMode;
			// Registered as a singleton, so the container returns this one settings instance.
			DefaultWebDocumentViewerContainer.RegisterSingleton(aiSettings);
			// Each service and controller is registered in both a synchronous and an asynchronous
			// form.
			DefaultWebDocumentViewerContainer.Register<IAIProcessingService, AIProcessingService>();
			DefaultWebDocumentViewerContainer.Register<IAIProcessingServiceAsync, AIProcessingServiceAsync>();
			DefaultWebDocumentViewerContainer.Register<IWebDocumentViewerRequestController, WebDocumentViewerAIIntegrationRequestController>();
			DefaultWebDocumentViewerContainer.Register<IWebDocumentViewerRequestControllerAsync, WebDocumentViewerAIIntegrationRequestControllerAsync>();
		}

	}
}
