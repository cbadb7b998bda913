/*
 * Builds a wizard report either through the standard base layout or, for models marked as the AI
 * report type, by copying in a report produced from a text prompt by a chat client. For AI
 * reports, a report already stored in the model's AI parameters is reused; otherwise generation
 * runs on a thread-pool task while the calling thread polls it and pumps the dispatcher. The
 * cancellation source field is shared across calls, and each new generation cancels and disposes
 * the previous one before creating its own. Any failure or timeout shows an error box and leaves
 * the target report unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using DevExpress.Xpf.Reports.UserDesigner.ReportWizard;
using DevExpress.Utils;
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.XtraReports.Wizards.Native;
using Microsoft.Extensions.AI;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Xpf.Core;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Native.Extensions;

namespace DevExpress.AIIntegration.Wpf.Reporting.Wizard {
    public class AIReportBuilder : ReportBuilder {
        /// <summary>
        /// Cancellation source of the most recent generation, replaced on every generation so that
        /// an earlier run is cancelled first.
        /// </summary>
        System.Threading.CancellationTokenSource cancellationTokenSource;

        public AIReportBuilder(object dataSource, string dataMember) : base(dataSource, dataMember) { }

        public override void Build(XtraReport report, ReportModel model) {
            // Only AI-typed models take the generation path; all others use the standard wizard
            // layout.
            if(model.GetIsAIReportType())
                BuildAIReport(report, model);
            else
                base.Build(report, model);
        }
        void BuildAIReport(XtraReport report, ReportModel model) {
            var generatedReport = GetGeneratedReport((XtraReportModel)model);
            // Null means generation failed and the error was already shown, so the target report
            // is left as it was.
            if(generatedReport == null)
                return;
            report.CopyFrom(generatedReport, true);
            AssignContainerDataSource(report, true);
        }

        IChatClient GetChatClient() {
            // The as-cast yields null when no IChatClient is registered in the desktop AI
            // container.
            return ((IServiceProvider)AIExtensionsContainerDesktop.Default).GetService(typeof(IChatClient)) as IChatClient;
        }
        async Task<XtraReport> GenerateReportAsync(string prompt, string schema, AIReportGeneratorSettings settings, CancellationToken cancellationToken) {
            ReportGenerationAssistant reportGenerator = new ReportGenerationAssistant(GetChatClient(), settings);
            // The assistant is initialized with the data schema before the prompt is sent; the
            // schema is null when the data source is not a DataComponentBase.
            await reportGenerator.Initialize(schema, settings.Temperature, settings.PromptAugmentation).ConfigureAwait(false);
            var report = await reportGenerator.GenerateReport(prompt, null, cancellationToken).ConfigureAwait(false);
            return report;
        }
        XtraReport GetGeneratedReport(XtraReportModel model) {
            var ai = model.GetAIParameters();
            // A previously generated report is returned without contacting the chat service again.
            if(ai.GeneratedReport != null)
                return ai.GeneratedReport;
            try {
                double timeoutSeconds = 300.0;
                cancellationTokenSource?.Cancel();
                cancellationTokenSource?.Dispose();
                cancellationTokenSource = new CancellationTokenSource(
                    TimeSpan.FromSeconds(timeoutSeconds));
                var dataComponent = model.RealDataSource as DevExpress.DataAccess.DataComponentBase;
                var schema = dataComponent != null ? AISchemeLoader.GenerateResultSchemaJson(dataComponent) : null;
                var generatorSettings = model.GetAIReportGeneratorSettings();

                // The 300-second timeout cancels the generation, and the wait loop below stops
                // waiting then even if the chat service ignores the token.
                var token = cancellationTokenSource.Token;
                Task<XtraReport> task = Task.Run(() => GenerateReportAsync(ai.Prompt, schema, generatorSettings, token), token);
                // Blocks the wizard thread until generation finishes or the timeout elapses, but
                // every 100 ms it yields to the dispatcher at Background priority so queued
                // rendering and input still run and the window stays responsive.
                while(!task.IsCompleted) {
                    // Throws OperationCanceledException once the timeout fires, and the catch
                    // block below reports it as an error.
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    Thread.Sleep(100);
                    Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
                }

                var report = task.Await();
                // Binds the generated report to the model's actual data source and member.
                report.DataSource = model.RealDataSource;
                report.DataMember = model.RealDataMember;
                return report;
            }
            catch(Exception ex) {
                // Every exception, including cancellation, is reported with the localized error
                // title and its message.
                ThemedMessageBox.Show(DataAccessUILocalizer.GetString(DataAccessUIStringId.ErrorAlert), ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
        }
    }
}
