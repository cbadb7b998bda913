/*
 * Holds the state of one report generation run between client polls. The generator reports
 * progress through NotifyAsync, asks questions through ClarifyPromptAsync, and ends the run with
 * Resolve or Reject. The client reads the properties and replies through AnswerCurrentQuestion.
 */
using DevExpress.AIIntegration.Reporting;
using DevExpress.XtraReports.UI;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;
public class AIWebReportGenerationHost : IAIReportGenerationHost
{
    TaskCompletionSource<PromptClarificationAnswer>? currentQuestionTcs;

    public string Id { get; }
    public string? Status { get; private set; }
    public string? Reasoning { get; private set; }
    public PromptClarificationQuestion? Question { get; private set; }
    public Exception? Exception { get; private set; }
    public XtraReport? Report { get; private set; }

    public bool Completed => Report != null;
    /// <summary>
    /// Polling should continue while there is neither a report nor an exception; after Dispose
    /// clears both, this is true again.
    /// </summary>
    public bool RequestAgain => !Completed && Exception == null;

    public CancellationTokenSource CancellationTokenSource { get; } = new();

    public AIWebReportGenerationHost(string id) {
        Id = id;
    }

    public Task<PromptClarificationAnswer> ClarifyPromptAsync(PromptClarificationQuestion request) {
        // The returned task stays pending until AnswerCurrentQuestion or Dispose completes it. A
        // new question replaces any stored source.
        currentQuestionTcs = new TaskCompletionSource<PromptClarificationAnswer>();
        Question = request;
        return currentQuestionTcs.Task;
    }

    public void NotifyAsync(string status, string reasoning) {
        Status = status;
        Reasoning = reasoning;
    }

    public void AnswerCurrentQuestion(PromptClarificationAnswer answer) {
        // Does nothing when no question is pending. Clearing the source and Question afterwards
        // makes a second answer to the same question a no-op.
        if (currentQuestionTcs != null) {
            currentQuestionTcs.SetResult(answer);
            currentQuestionTcs = null;
            Question = null;
        }
    }

    public void Resolve(XtraReport report)    => Report = report;
    public void Reject(Exception exception)   => Exception = exception;
    
    public void Dispose() {
        // Cancels the token given to the generator, then cancels any pending question task so a
        // generator awaiting an answer does not wait forever.
        CancellationTokenSource.Cancel();
        currentQuestionTcs?.SetCanceled();
        currentQuestionTcs = null;
        Report = null;
        Exception = null;
    }
}
