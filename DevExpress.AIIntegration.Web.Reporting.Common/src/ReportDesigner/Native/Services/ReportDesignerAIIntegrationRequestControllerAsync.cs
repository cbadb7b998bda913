/*
 * Async twin of the AI designer controller. It registers the same web action names and reads the
 * same settings, but derives from the async designer controller and uses the async preview,
 * subreport, report management and error services plus IAIProcessingServiceAsync. Localization and
 * expression generation await the processing service instead of blocking. The report-generation
 * actions call the AI wizard service synchronously and wrap the results in completed tasks, so
 * their work is done before the task is returned. Fake-data preview returns the helper's task
 * without awaiting it, leaving the caller to await it.
 */
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

public class ReportDesignerAIIntegrationRequestControllerAsync(
    IDataSourceFieldListService dataSourceFieldListService,
    IXRControlRenderService xrControlRenderService,
    IMarkupTextRenderService markupTextRenderService,
    IPreviewReportLayoutServiceAsync previewReportLayoutService,
    IReportWizardService reportWizardService,
    IDataSourceWizardConnectionsService wizardConnectionsService,
    IReportScriptsService reportScriptsService,
    Func<IReportSqlDataSourceWizardService> sqlDataSourceWizardServiceFactory,
    IDataSourcesJSContentGenerator dataSourcesJSContentGenerator,
    ISubreportServiceAsync subreportServiceAsync,
    IFormatStringStorage formatStringStorage,
    IReportObjectDataSourceWizardService objectDataSourceWizardService,
    IFederationDataSourceWizardService federationDataSourceWizardService,
    WebDocumentViewerOperationLogger viewerOperationLogger,
    Func<IReportManagementServiceAsync> reportManagementServiceFactory,
    IReportJsonDataSourceWizardService jsonDataSourceWizardService,
    IReportMongoDBDataSourceWizardService mongoDBDataSourceWizardService,
    IErrorProviderAsync errorProvider,
    IAIProcessingServiceAsync aiProcessingServiceAsync,
    ILoggerService logger,
    IReportJsonSerializer reportJsonSerializer,
    DxReportingWebAISettings dxReportingWebAI,
    IAIWebReportWizardService aiReportWizardService,
    PreviewReportCustomizationService reportCustomizationService)
	: ReportDesignerRequestControllerAsync(
		dataSourceFieldListService: dataSourceFieldListService,
		xrControlRenderService: xrControlRenderService, 
		markupTextRenderService: markupTextRenderService, 
		previewReportLayoutService: previewReportLayoutService, 
		reportWizardService: reportWizardService, 
		wizardConnectionsService: wizardConnectionsService,
		reportScriptsService: reportScriptsService,
		sqlDataSourceWizardServiceFactory: sqlDataSourceWizardServiceFactory,
		dataSourcesJSContentGenerator: dataSourcesJSContentGenerator,
		subreportServiceAsync: subreportServiceAsync,
		formatStringStorage: formatStringStorage,
		objectDataSourceWizardService: objectDataSourceWizardService,
		federationDataSourceWizardService: federationDataSourceWizardService,
		viewerOperationLogger: viewerOperationLogger,
		reportManagementServiceFactory: reportManagementServiceFactory,
		jsonDataSourceWizardService: jsonDataSourceWizardService,
		mongoDBDataSourceWizardService: mongoDBDataSourceWizardService,
		errorProvider: errorProvider) {

	#region Localize action
	/// <summary>
	/// Localize action
	/// </summary>
	[WebApiHttpAction("localize")]
    public async Task<AITextProcessingResponse> LocalizeAsync(AILocalizationRequest request) {
        logger.LogInfo("Localization operation");
	    // ConfigureAwait(false) lets the continuation run without the captured context. The
	    // request fields and settings read are the same as in the synchronous controller.
	    var response = await aiProcessingServiceAsync.LocalizeAsync(request.Strings, request.Language,
		    dxReportingWebAI.LocalizationSettings.RequestOptions.Temperature,
		    dxReportingWebAI.LocalizationSettings.RequestOptions.PromptAugmentation).ConfigureAwait(false);
        return response;
    }
	#endregion Localize action

	#region InitializePreviewWithFakeData action
	/// <summary>
	/// Initializes preview with fake data
	/// </summary>
	[WebApiHttpAction("initializePreviewWithFakeData")]
	public Task<ReportDocumentToPreview> InitializePreviewWithFakeData(InitializeFakePreviewRequest previewRequest) {
		logger.LogInfo("Creating fake data operation");
		// The helper's task is returned directly rather than awaited here. The callback it
		// receives replaces the given report's data source with AI-generated rows.
		return ReportDesignerPreviewReportLayoutServiceHelper.InitializePreview(previewRequest, ViewerOperationLogger, ReportManagementServiceFactory, PreviewReportLayoutService, async report => {
			// Parsing happens inside the callback, so an invalid or wrongly cased DataBindingMode
			// name raises ArgumentException only when the callback runs, not when the action is
			// entered.
			var dataBindingMode = (XtraReports.UI.DataBindingMode)Enum.Parse(typeof(XtraReports.UI.DataBindingMode), previewRequest.DataBindingMode);
			// The row count, temperature and augmentation come from TestDataSourceSettings, not
			// from the request.
			await aiProcessingServiceAsync.ReplaceDataSourceWithFakeData(report, dataBindingMode, 
				dxReportingWebAI.TestDataSourceSettings.RowCount,
				dxReportingWebAI.TestDataSourceSettings.RequestOptions.Temperature, 
				dxReportingWebAI.TestDataSourceSettings.RequestOptions.PromptAugmentation);
		});
	}
	#endregion InitializePreviewWithFakeData action

	#region GenerateExpression action
	/// <summary>
	/// GenerateExpression action
	/// </summary>
	[WebApiHttpAction("generateExpression")]
    public async Task<AITextProcessingResponse> GenerateExpression(AIPromptToExpressionRequest request) {
        logger.LogInfo("Expression Generator operation");
		var settings = dxReportingWebAI.PromptToExpressionSettings;
		// With a null PromptToExpressionSettings, all three values are passed as null. Unlike
		// LocalizeAsync, this await does not use ConfigureAwait(false).
		var response = await aiProcessingServiceAsync.GenerateExpressionAsync(request, settings?.MaxRetryAttempts,
			settings?.RequestOptions.Temperature,
			settings?.RequestOptions.PromptAugmentation);
        return response;
    }
	#endregion GenerateExpression action

	#region GenerateReport action
	/// <summary>
	/// GenerateReport action
	/// </summary>
	[WebApiHttpAction("startReportGeneration")]
    public Task<string> StartReportGeneration(WizardReportModel wizardModel)
    {
	    var settings = dxReportingWebAI.ReportGenerationSettings;
	    // Forwards the same subset of settings as the synchronous controller: the RequestOptions
	    // temperature and augmentation plus the GeneratorSettings retry count.
	    var session = aiReportWizardService.StartReportGeneration(wizardModel, new() {
		    Temperature = settings.RequestOptions.Temperature,
		    PromptAugmentation = settings.RequestOptions.PromptAugmentation,
		    RetryAttemptCount = settings.GeneratorSettings.RetryErrorCount,
	    });
	    // StartReportGeneration is synchronous, so its result is wrapped in an already completed
	    // task.
	    return Task.FromResult(session);
    }

	/// <summary>
	/// Gets the report generation status.
	/// </summary>
	[WebApiHttpAction("getReportGenerationStatus")]
    public Task<AIReportGenerationStatusResponse> GetReportGenerationStatus(AIReportGenerationRequestBase request)
    {
	    // Runs synchronously; the status is computed before the task is created.
	    var status = aiReportWizardService.GetReportGenerationStatus(request.Id);
	    return Task.FromResult(status);
    }

	/// <summary>
	/// Answers the clarification question.
	/// </summary>
	[WebApiHttpAction("answerClarificationQuestion")]
    public Task AnswerClarificationQuestion(AIAnswerClarificationQuestionRequest request)
    {
	    // The method is not async, so any exception from the wizard service is thrown straight
	    // from this call rather than through a faulted task.
	    aiReportWizardService.AnswerClarificationQuestion(request.Id, request.Answer);
	    return Task.CompletedTask;
    }

	/// <summary>
	/// Cancels the report generation.
	/// </summary>
	[WebApiHttpAction("cancelReportGeneration")]
    public Task CancelReportGeneration(AIReportGenerationRequestBase request)
    {
	    // As with the answer action, cancellation runs synchronously by Id, and the completed task
	    // says nothing about the outcome.
	    aiReportWizardService.CancelReportGeneration(request.Id);
	    return Task.CompletedTask;
    }

	#endregion GenerateReport action
}
