/*
 * Runs AI report generation for the web report wizard as a background task and exposes it to a
 * polling client. StartReportGeneration creates a host in storage, builds the data source schema,
 * starts the generator without awaiting it and returns the host id. The client then polls
 * GetReportGenerationStatus, replies through AnswerClarificationQuestion, or stops the run with
 * CancelReportGeneration. All state between these calls lives in the hosts held by the storage.
 */
using System.Collections.Concurrent;
using System.ComponentModel.Design;
using Microsoft.Extensions.AI;
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Reporting.Common.Native.ReportGeneration;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Web.Native.ClientControls;
using AIReportGenerationStatusResponse = DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts.AIReportGenerationStatusResponse;
using AIPromptClarificationQuestion = DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts.AIPromptClarificationQuestion;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

public class AIWebReportWizardService : IAIWebReportWizardService {
    readonly IAIWebReportGenerationStorage    storage;
    readonly IChatClient                      chatClient;
    readonly IDesignTimeReportProcessor       designTimeReportProcessor;
    readonly IInternalReportJsonSerializer    internalReportJsonSerializer;
    readonly IDataSourceWizardDBSchemaProviderExFactory dataSourceWizardDBSchemaProviderExFactory;
    readonly ILoggerService                   loggerService;
    readonly IReportDesignerExceptionHandler  exceptionHandler;

    public AIWebReportWizardService(IChatClient chatClient, ILoggerService loggerService, IAIWebReportGenerationStorage storage,
        IReportDesignerExceptionHandler exceptionHandler, IInternalReportJsonSerializer internalReportJsonSerializer,
        IDataSourceWizardDBSchemaProviderExFactory dataSourceWizardDBSchemaProviderExFactory, IDesignTimeReportProcessor designTimeReportProcessor) {
        this.storage                = storage;
        this.chatClient             = chatClient;
        this.internalReportJsonSerializer = internalReportJsonSerializer;
        this.designTimeReportProcessor    = designTimeReportProcessor;
        this.dataSourceWizardDBSchemaProviderExFactory = dataSourceWizardDBSchemaProviderExFactory;
        this.loggerService                = loggerService;
        this.exceptionHandler             = exceptionHandler;
    }

    /// <summary>
    /// Restores a report with the wizard's data sources and runs design-time processing. It swaps
    /// in the schema provider from the factory when the data source is a service container. It
    /// returns the result schema as JSON, or null if the data source is not a DataComponentBase.
    /// The report is disposed when the method exits.
    /// </summary>
    string? GetDataSourceSchema(WizardReportModel wizardModel) {
        using var report = internalReportJsonSerializer.RestoreWithDataSource(wizardModel.DataSourceJson, wizardModel.DataSources, wizardModel.State.SafeGetReportExtensions());
        designTimeReportProcessor.AfterDeserialization(report);

        if (report.DataSource is IServiceContainer serviceContainer)
            serviceContainer.ReplaceService<IDBSchemaProviderEx>(dataSourceWizardDBSchemaProviderExFactory.Create(), true);

        return (report.DataSource as DevExpress.DataAccess.DataComponentBase)?.GenerateResultSchemaJson();
    }

    public string StartReportGeneration(WizardReportModel wizardModel, AIReportGeneratorOptions options) {
        var host       = storage.CreateHost();
        var schemaJson = GetDataSourceSchema(wizardModel);

        // The task is discarded rather than awaited, so the id returns at once; RunGenerationAsync
        // records any exception from generation in the host.
        var _ = RunGenerationAsync(
            host,
            wizardModel.ReportModel.ReportPrompt,
            schemaJson,
            options
        );

        return host.Id;
    }
    async Task RunGenerationAsync(AIWebReportGenerationHost host, string prompt, string? dataSchemaJson, AIReportGeneratorOptions options) {
        try {
            // The host is passed to the generator, so its status notes and questions land where
            // the polling calls read them.
            var client = new AIReportGenerator(chatClient, host);
            var report = await client.GenerateReportAsync(prompt, dataSchemaJson, options, host.CancellationTokenSource.Token);

            host.Resolve(report);
        }catch(Exception ex) {
            // Validation failures and cancellations are not logged, but every exception is stored
            // so the next status poll reports it.
            if(ex is not ReportGenerationValidationException && ex is not OperationCanceledException) 
                loggerService.LogError(ex, "Report generation failed.");

            host.Reject(ex);
        }
    }

    /// <summary>
    /// Validation messages go to the client unchanged, other exceptions get a message from the
    /// designer exception handler, and no exception gives null.
    /// </summary>
    string? GetFaultMessage(Exception? exception) => exception switch {
        null => null,
        ReportGenerationValidationException => exception.Message,
        _    => exceptionHandler.GetExceptionMessage(exception)
    };

    public AIReportGenerationStatusResponse GetReportGenerationStatus(string hostId) {
        var host = storage.GetHost(hostId);
        // Question is read once, so the null check and the copy use the same object even if an
        // answer clears it meanwhile.
        var question = host.Question;

        // Example: while the generator waits on a question, Report and Exception are null, so
        // RequestAgain is true, Completed is false and Question carries the text and choices.
        var res = new AIReportGenerationStatusResponse {
            Status = host.Status,
            Reasoning = host.Reasoning,
            RequestAgain = host.RequestAgain,
            Completed = host.Completed,
            FaultMessage = GetFaultMessage(host.Exception),
            Question = question==null? null : new AIPromptClarificationQuestion{
                Text = question.Text,
                Options = question.Choices?.ToArray(),
            },
        };

        return res;
    }

    public void AnswerClarificationQuestion(string hostId, string answer) {
        var host = storage.GetHost(hostId);
        // Rejects answers when nothing is pending; AnswerCurrentQuestion alone would ignore them
        // without an error.
        if(host.Question==null)
            throw new InvalidOperationException("There is no question to answer.");

        host.AnswerCurrentQuestion(PromptClarificationAnswer.FromValue(answer));
    }

    public void CancelReportGeneration(string hostId) {
        // Removing first makes later status calls with this id throw. Dispose then cancels the
        // token and any pending question.
        var host = storage.RemoveHost(hostId);
        host.Dispose();
    }
}
