/*
 * Exposes the report designer's AI features as synchronous web actions on top of the standard
 * designer request controller, which receives all the ordinary designer services. Each action
 * reads its tuning values, such as temperature, prompt augmentation, retry counts and row count,
 * from the DxReportingWebAISettings instance. It then hands the work to the AI processing service
 * or the AI wizard service and blocks on their tasks with Await. Report generation is spread over
 * four actions. startReportGeneration returns a string from the wizard service, and the status,
 * clarification and cancel actions each address their work by request.Id.
 */
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services;
using DevExpress.XtraPrinting.Native.Extensions;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

public class ReportDesignerAIIntegrationRequestController(
    IDataSourceFieldListService dataSourceFieldListService,
    IXRControlRenderService xrControlRenderService,
    IMarkupTextRenderService markupTextRenderService,
    IPreviewReportLayoutService previewReportLayoutService,
    IReportWizardService reportWizardService,
    IDataSourceWizardConnectionsService wizardConnectionsService,
    IReportScriptsService reportScriptsService,
    Func<IReportSqlDataSourceWizardService> sqlDataSourceWizardServiceFactory,
    IDataSourcesJSContentGenerator dataSourcesJSContentGenerator,
    ISubreportService subreportService,
    IFormatStringStorage formatStringStorage,
    IReportObjectDataSourceWizardService objectDataSourceWizardService,
    IFederationDataSourceWizardService federationDataSourceWizardService,
    WebDocumentViewerOperationLogger viewerOperationLogger,
    Func<IReportManagementService> reportManagementServiceFactory,
    IReportJsonDataSourceWizardService jsonDataSourceWizardService,
    IReportMongoDBDataSourceWizardService mongoDBDataSourceWizardService,
    IErrorProvider errorProvider,
    IAIProcessingService aiProcessingService,
    ILoggerService logger,
    IReportJsonSerializer reportJsonSerializer,
    DxReportingWebAISettings dxReportingWebAI,
    IAIWebReportWizardService aiReportWizardService,
    PreviewReportCustomizationService reportCustomizationService)
	: ReportDesignerRequestController(
		dataSourceFieldListService: dataSourceFieldListService,
		xrControlRenderService: xrControlRenderService,
		markupTextRenderService: markupTextRenderService,
		previewReportLayoutService: previewReportLayoutService,
		reportWizardService: reportWizardService,
		wizardConnectionsService: wizardConnectionsService,
		reportScriptsService: reportScriptsService,
		sqlDataSourceWizardServiceFactory: sqlDataSourceWizardServiceFactory,
		dataSourcesJSContentGenerator: dataSourcesJSContentGenerator,
		subreportService: subreportService,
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
    public AITextProcessingResponse Localize(AILocalizationRequest request) {
        logger.LogInfo("Localization operation");
	    // Await blocks the request thread until the AI service returns. Only the strings and the
	    // target language come from the client; the temperature and augmentation always come from
	    // the server settings.
	    var response = aiProcessingService.LocalizeAsync(request.Strings, request.Language,
		    dxReportingWebAI.LocalizationSettings.RequestOptions.Temperature,
		    dxReportingWebAI.LocalizationSettings.RequestOptions.PromptAugmentation).Await();
        return response;
    }
	#endregion Localize action

	#region InitializePreviewWithFakeData action
	/// <summary>
	/// Initializes preview with fake data
	/// </summary>
	[WebApiHttpAction("initializePreviewWithFakeData")]
	public ReportDocumentToPreview InitializePreviewWithFakeData(InitializeFakePreviewRequest previewRequest) {
		logger.LogInfo("Creating fake data operation");
		// Reuses the designer's normal preview initialization with the base controller's operation
		// logger, report management factory and layout service. It passes a callback that, given a
		// report, replaces that report's data source with AI-generated rows.
		return ReportDesignerPreviewReportLayoutServiceHelper.InitializePreview(previewRequest,
			ViewerOperationLogger, ReportManagementServiceFactory, PreviewReportLayoutService, async report => {
				// Enum.Parse is case-sensitive here and throws ArgumentException for a name that
				// is not a DataBindingMode member, so the client must send an exact member name.
				var dataBindingMode = (XtraReports.UI.DataBindingMode)Enum.Parse(typeof(XtraReports.UI.DataBindingMode), previewRequest.DataBindingMode);
				// The row count, temperature and augmentation all come from
				// TestDataSourceSettings, not from the request.
				await aiProcessingService.ReplaceDataSourceWithFakeData(report, dataBindingMode,
					dxReportingWebAI.TestDataSourceSettings.RowCount,
					dxReportingWebAI.TestDataSourceSettings.RequestOptions.Temperature,
					dxReportingWebAI.TestDataSourceSettings.RequestOptions.PromptAugmentation);
			}).Await();
	}
	#endregion InitializePreviewWithFakeData action

	#region GenerateExpression action
	/// <summary>
	/// GenerateExpression action
	/// </summary>
	[WebApiHttpAction("generateExpression")]
    public AITextProcessingResponse GenerateExpression(AIPromptToExpressionRequest request) {
        logger.LogInfo("Expression Generator operation");
		var settings = dxReportingWebAI.PromptToExpressionSettings;
		// PromptToExpressionSettings may be null; the null-conditional reads then pass null for
		// the retry limit, the temperature and the augmentation alike.
		var response = aiProcessingService.GenerateExpressionAsync(request, settings?.MaxRetryAttempts,
			settings?.RequestOptions.Temperature,
			settings?.RequestOptions.PromptAugmentation).Await();
        return response;
    }
	#endregion GenerateExpression action

	#region GenerateReport action
	/// <summary>
	/// GenerateReport action
	/// </summary>
	[WebApiHttpAction("startReportGeneration")]
    public string StartReportGeneration(WizardReportModel wizardModel)
    {
	    var settings = dxReportingWebAI.ReportGenerationSettings;
	    // Only the RequestOptions temperature and augmentation and the GeneratorSettings retry
	    // count are forwarded. GeneratorSettings temperature, augmentation and FixLayoutErrors are
	    // not used on this path, unlike in the wizard customization service.
	    var session = aiReportWizardService.StartReportGeneration(wizardModel, new() {
		    Temperature = settings.RequestOptions.Temperature,
		    PromptAugmentation = settings.RequestOptions.PromptAugmentation,
		    RetryAttemptCount = settings.GeneratorSettings.RetryErrorCount,
	    });
	    // The string from the wizard service is returned to the client unchanged.
	    return session;
    }

	/// <summary>
	/// Gets the report generation status.
	/// </summary>
	[WebApiHttpAction("getReportGenerationStatus")]
    public AIReportGenerationStatusResponse GetReportGenerationStatus(AIReportGenerationRequestBase request)
    {
	    // Only the Id is passed on, and the service's status response is returned unchanged.
	    return aiReportWizardService.GetReportGenerationStatus(request.Id);
    }

	/// <summary>
	/// Answers the clarification question.
	/// </summary>
	[WebApiHttpAction("answerClarificationQuestion")]
    public void AnswerClarificationQuestion(AIAnswerClarificationQuestionRequest request)
    {
	    // Void action: the answer is routed by Id, and nothing about its effect is returned here.
	    aiReportWizardService.AnswerClarificationQuestion(request.Id, request.Answer);
    }

	/// <summary>
	/// Cancels the report generation.
	/// </summary>
	[WebApiHttpAction("cancelReportGeneration")]
    public void CancelReportGeneration(AIReportGenerationRequestBase request)
    {
	    // Cancellation is requested by Id alone, and nothing is returned to confirm it.
	    aiReportWizardService.CancelReportGeneration(request.Id);
    }

	#endregion GenerateReport action
}
