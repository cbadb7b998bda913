/*
 * Adds an AI prompt-to-report option to the web report wizard. CustomizeReportTypeList adds the
 * option, tagged with the ID "IsAIReportType", when generation via the wizard is enabled in the
 * settings. The two TryCreateCustomReportAsync overloads act only for that ID and return null for
 * any other template. One overload generates a report at once from the model's prompt, and the
 * other takes a report that was produced earlier and kept in the shared storage under the wizard's
 * Id. Both attach the wizard's data source to the result, and its data member when one is given.
 */
using DevExpress.AIIntegration.Reporting.Common.Extensions;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Wizards;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

public class AIReportWizardCustomizationService(IAIExtensionsContainer aiExtensionsContainer, DxReportingWebAISettings aiSettings, IAIWebReportGenerationStorage storage) : ReportWizardCustomizationServiceInternal {
	readonly AIPromptToReportSettings settings = aiSettings.ReportGenerationSettings;
	readonly IAIWebReportGenerationStorage storage = storage;

	public override void CustomizeReportTypeList(ReportWizardTemplateCollection predefinedTypes)
	{
		// The ID string added here must match the checks in both TryCreateCustomReportAsync
		// overloads. When generation via the wizard is off, the option is not added at all.
		if (settings.EnableReportGenerationViaWizard) {
			predefinedTypes.Add(new() {
				ID = "IsAIReportType", Text = "AI Prompt-To-Report",
				LocalizationID = "ASPxReportsStringId.ReportDesigner_Wizard_SelectReportType_AIPromptToReport",
				ImageClassName = "AIGeneratedReport", ImageTemplateName = "dxrd-svg-wizard-AIEmptyReport",
				CanInstantlyFinish = false
			});
		}
	}

	public override async Task<XtraReport> TryCreateCustomReportAsync(XtraReportModel model, object dataSource, string dataMember,
		CustomWizardData customWizardData, XtraReport report) {
		if (customWizardData.ReportTemplateID == "IsAIReportType") {
			// A null wizard data source falls back to the report's current one, and that same
			// value is later assigned to the generated report.
			dataSource ??= report.DataSource;
			// A schema is sent only for DataComponentBase sources; any other type, or null, gives
			// a null schema.
			var schema = (dataSource as DevExpress.DataAccess.DataComponentBase) is { } componentBase
				? AISchemeLoader.GenerateResultSchemaJson(componentBase) : null;
			var promptToReportRequest = new PromptToReportRequest(model.ReportPrompt, schema, report) {
				FixLayoutErrors = settings.GeneratorSettings.FixLayoutErrors,
				RetryAttemptCount = settings.GeneratorSettings.RetryErrorCount,
				Options = {
					Temperature = settings.GeneratorSettings.Temperature,
					PromptAugmentation = settings.GeneratorSettings.PromptAugmentation,
				}
			};
			// Request-level options override the generator defaults only when they are set. A null
			// temperature or an empty augmentation string keeps the GeneratorSettings value: with
			// GeneratorSettings.Temperature 0.7 and RequestOptions.Temperature null, 0.7 is sent.
			if (settings.RequestOptions.Temperature.HasValue) {
				promptToReportRequest.Options.Temperature = settings.RequestOptions.Temperature;
			}
			if (!string.IsNullOrEmpty(settings.RequestOptions.PromptAugmentation)) {
				promptToReportRequest.Options.PromptAugmentation = settings.RequestOptions.PromptAugmentation;
			}
			var createdReport = await AIReportingIntegration.GeneratePromptToReportAsync(aiExtensionsContainer, promptToReportRequest);
			createdReport.DataSource = dataSource;
			// An empty or null data member leaves the generated report's DataMember as produced by
			// the generator.
			if (!string.IsNullOrEmpty(dataMember)) {
				createdReport.DataMember = dataMember;
			}
			return createdReport;
		}
		return null;
	}

	public override Task<XtraReport> TryCreateCustomReportAsync(object dataSource, string dataMember,
		CustomWizardData customWizardData, XtraReport report)
	{
		XtraReport createdReport = null;
		if (customWizardData.ReportTemplateID == "IsAIReportType") {
			// This report is not generated here; it is fetched from storage through RemoveHost,
			// using the wizard Id from customWizardData.
			var host = storage.RemoveHost(customWizardData.Id);
			createdReport = host.Report;
			createdReport.DataSource = dataSource;
			if (!string.IsNullOrEmpty(dataMember)) {
				createdReport.DataMember = dataMember;
			}
		}
		return Task.FromResult(createdReport);
	}
}
