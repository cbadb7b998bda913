// Stand-in members (outside suite, not to be had here) that DevExpress.AIIntegration.Wpf.Reporting and
// DevExpress.AIIntegration.Wpf call: what an expression may name (columns, parameters, functions), the data
// access localizer's captions, and the prompt-to-expression request with retries, which goes for real to the
// registered IChatClient through the reporting requests' PromptToExpressionRequest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Reporting.Common.Native.Services;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.Data.Controls.ExpressionEditor {
    public partial class ColumnInfo { public string Name { get; set; } public Type Type { get; set; } }
    public partial class ParameterInfo { public string Name { get; set; } public Type Type { get; set; } }
    public partial class FunctionInfo { public string Name { get; set; } public string Description { get; set; } }
    public partial class ExpressionEditorContext {
        public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();
        public List<ParameterInfo> Parameters { get; } = new List<ParameterInfo>();
        public List<FunctionInfo> Functions { get; } = new List<FunctionInfo>();
    }
    /// <summary>A context with the criteria language's common functions (when asked for).</summary>
    public static partial class ExpressionEditorContextHelper {
        static readonly string[] functions = { "Iif(condition, value1, value2)", "IsNull(value)", "Concat(string1, ...)", "Len(string)", "Upper(string)", "Lower(string)",
            "Substring(string, start, length)", "Trim(string)", "Contains(string, substring)", "StartsWith(string, prefix)", "Abs(value)", "Round(value, digits)",
            "Now()", "Today()", "GetYear(date)", "GetMonth(date)", "GetDay(date)", "AddDays(date, days)", "DateDiffDay(start, end)", "ToStr(value)", "ToInt(value)", "ToDecimal(value)" };
        public static ExpressionEditorContext GetContext() => GetContext(true, true, true, null);
        public static ExpressionEditorContext GetContext(bool addFunctions, bool addOperators, bool addConstants, DevExpress.Data.ExpressionEditor.IExpressionEditor editor) {
            var context = new ExpressionEditorContext { Component = editor };
            if(addFunctions)
                context.Functions.AddRange(functions.Select(f => new FunctionInfo { Name = f.Substring(0, f.IndexOf('(')), Description = f }));
            return context;
        }
    }
}

namespace DevExpress.Data.ExpressionEditor {
    public partial interface IExpressionEditor { string Expression { get; set; } }
}

namespace DevExpress.Data {
    // IParameter (Name, Type, Value) stands in the DevExpress stand-in this one references (stubs/DevExpress/Vendas_Compras_Consultas.cs): one type for both.
    /// <summary>A column and the columns beside it (what an unbound expression of it may name).</summary>
    public partial interface IDataColumnInfo {
        string Caption { get; }
        string FieldName { get; }
        Type FieldType { get; }
        List<IDataColumnInfo> Columns { get; }
    }
}

namespace DevExpress.DataAccess.UI.Localization {
    public enum DataAccessUIStringId { DlgCaptionError, ErrorAlert }
    public static partial class DataAccessUILocalizer {
        public static string GetString(DataAccessUIStringId id) => id == DataAccessUIStringId.DlgCaptionError || id == DataAccessUIStringId.ErrorAlert ? "Error" : id.ToString();
    }
}

namespace DevExpress.AIIntegration {
    public partial class AIExpressionGenerationSettings {
        public int RetryErrorCount { get; set; }
        public float? Temperature { get; set; }
        public string PromptAugmentation { get; set; }
    }
}

namespace DevExpress.AIIntegration.Extensions {
    public enum AIExpressionGenerationMode { Expression, Filter }
    /// <summary>Asks for an expression (or filter) for the prompt, naming the context's columns, parameters and
    /// functions; asks again, up to the retry count, while the answer is empty. A failed answer throws its message.</summary>
    public static partial class ExpressionRetryOrchestrator {
        public static async Task<string> GenerateExpression(IAIExtensionsContainer container, string currentExpression, string prompt, ExpressionEditorContext context,
            AIExpressionGenerationMode generationMode, float? temperature, int retryCount, string promptAugmentation, CancellationToken cancellationToken) {
            var lines = new List<string>();
            if(!string.IsNullOrEmpty(promptAugmentation)) lines.Add(promptAugmentation);
            if(context != null) {
                if(context.Columns.Count > 0) lines.Add("Columns: " + string.Join(", ", context.Columns.Select(c => "[" + c.Name + "]" + (c.Type == null ? "" : " (" + c.Type.Name + ")"))));
                if(context.Parameters.Count > 0) lines.Add("Parameters: " + string.Join(", ", context.Parameters.Select(p => "?" + p.Name)));
                if(context.Functions.Count > 0) lines.Add("Functions: " + string.Join(", ", context.Functions.Select(f => f.Description ?? f.Name)));
            }
            var processing = new AITextProcessing(container);
            var response = await processing.GenerateExpressionAsync(currentExpression ?? string.Empty, prompt, context, generationMode == AIExpressionGenerationMode.Filter,
                temperature, retryCount, string.Join("\n", lines), cancellationToken).ConfigureAwait(false);
            if(!response.Success) throw new InvalidOperationException(response.ErrorMessage);
            return response.Text?.Trim();
        }
    }
}

namespace DevExpress.AIIntegration.Printing.Internal {
    using DevExpress.XtraPrinting;
    /// <summary>Translates the texts of a document's text bricks in place.</summary>
    public partial interface IDocumentTranslationService {
        Task<List<string>> Localize(List<string> strings, string toLanguage, CancellationToken cancellationToken);
        Document Document { get; }
    }
    /// <summary>The AI translations of a document: the text bricks of the document, a page or a selection are sent
    /// together and their answers written back; the original texts are kept for the revert, and the translated pages
    /// are known.</summary>
    public partial class AITranslationContainer {
        readonly IDocumentTranslationService service;
        readonly Dictionary<VisualBrick, string> originals = new Dictionary<VisualBrick, string>();
        readonly HashSet<int> translatedPages = new HashSet<int>();
        public AITranslationContainer(IDocumentTranslationService service) { this.service = service; }
        public bool HasAITranslation => originals.Count > 0;
        public bool PageAITranslated(int pageIndex) => translatedPages.Contains(pageIndex);
        static IEnumerable<VisualBrick> TextBricks(IEnumerable<Brick> bricks) {
            foreach(Brick brick in bricks) {
                if(brick is VisualBrick v && !string.IsNullOrWhiteSpace(v.Text)) yield return v;
                foreach(VisualBrick inner in TextBricks(brick.InnerBricks)) yield return inner;
            }
        }
        public Task LocalizeDocument(string language) {
            var pages = service.Document?.Pages;
            if(pages == null) return Task.CompletedTask;
            return Localize(language, pages.SelectMany(p => TextBricks(p.Bricks).Select(b => (b, p.Index))).ToList());
        }
        public Task LocalizePage(string language, int pageIndex) {
            var pages = service.Document?.Pages;
            if(pages == null || pageIndex < 0 || pageIndex >= pages.Count) return Task.CompletedTask;
            return Localize(language, TextBricks(pages[pageIndex].Bricks).Select(b => (b, pageIndex)).ToList());
        }
        public Task LocalizeSelection(string language, IEnumerable<VisualBrick> bricks, int pageIndex)
            => Localize(language, TextBricks(bricks).Select(b => (b, pageIndex)).ToList());
        async Task Localize(string language, List<(VisualBrick brick, int page)> bricks) {
            if(bricks.Count == 0) return;
            List<string> texts = bricks.Select(x => originals.TryGetValue(x.brick, out string o) ? o : x.brick.Text).ToList();
            List<string> translated = await service.Localize(texts, language, CancellationToken.None);
            if(translated == null || translated.Count != texts.Count)
                throw new InvalidOperationException("The AI service answered " + (translated?.Count ?? 0) + " texts for " + texts.Count + ".");
            for(int i = 0; i < bricks.Count; i++) {
                if(!originals.ContainsKey(bricks[i].brick)) originals[bricks[i].brick] = bricks[i].brick.Text;
                bricks[i].brick.Text = translated[i];
                translatedPages.Add(bricks[i].page);
            }
        }
        public Task RevertDocument() {
            foreach(var pair in originals) pair.Key.Text = pair.Value;
            Clear();
            return Task.CompletedTask;
        }
        public void Clear() { originals.Clear(); translatedPages.Clear(); }
    }
}

namespace DevExpress.XtraReports.Wizards {
    public enum ReportType { Standard, Vertical, Label, Blank, Template, Cross }
}

namespace DevExpress.AIIntegration.Reporting.Wizard {
    /// <summary>A report type the wizard offers: a standard one or the AI one.</summary>
    public partial interface IReportType { }
    public partial class StandardReportType : IReportType {
        public StandardReportType(DevExpress.XtraReports.Wizards.ReportType type) { Type = type; }
        public DevExpress.XtraReports.Wizards.ReportType Type { get; }
    }
    public partial class AIReportType : IReportType { }
    public enum AIDataSourceOption { NoDataSource, DataSource }
    /// <summary>Moves the wizard between its pages.</summary>
    public partial interface IAIWizardNavigationService { void Finish(); void Previous(); void Next(); }
}

namespace DevExpress.Data.WizardFramework {
    public partial interface IWizardView { }
}

namespace DevExpress.Xpf.Reports.UserDesigner.Native {
    /// <summary>Services the report designer asks when it opens an expression or a filter editor.</summary>
    public partial interface IExpressionEditorCustomizationProvider { }
    public partial interface IFilterEditorCustomizationProvider { }
}

namespace DevExpress.AIIntegration.Reporting.Common.Native {
    public partial class AIReportExpressionGenerationSettings {
        public int RetryAttemptCount { get; set; }
        public float? Temperature { get; set; }
        public string PromptAugmentation { get; set; }
    }
    /// <summary>The designer's expression and filter editor customizations that offer the AI prompt with these settings
    /// (the designer itself is not rebuilt: they hold their settings).</summary>
    public partial class AIReportExpressionEditorCustomizationService : DevExpress.Xpf.Reports.UserDesigner.Native.IExpressionEditorCustomizationProvider {
        public AIReportExpressionEditorCustomizationService(AIReportExpressionGenerationSettings settings) { Settings = settings; }
        public AIReportExpressionGenerationSettings Settings { get; }
    }
    public partial class AIReportFilterEditorCustomizationService : DevExpress.Xpf.Reports.UserDesigner.Native.IFilterEditorCustomizationProvider {
        public AIReportFilterEditorCustomizationService(AIReportExpressionGenerationSettings settings) { Settings = settings; }
        public AIReportExpressionGenerationSettings Settings { get; }
    }
}

namespace DevExpress.AIIntegration.Reporting.Common.Native.Services {
    using DevExpress.AIIntegration.Localization;
    /// <summary>Localizing needs no reporting service first (009's inline translation sends it on the desktop
    /// container): every container knows its extension.</summary>
    public partial class LocalizeRequest {
        static LocalizeRequest() {
            AIExtensionsContainer.MapDefault<LocalizeRequest>(p => new ReportingPromptExtension<LocalizeRequest>(p,
                r => string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.LocalizeRequestSystemPrompt), r.Language)));
        }
    }
}

namespace DevExpress.XtraReports.Wizards {
    using DevExpress.XtraReports.UI;
    /// <summary>What the report wizard collected: the data source and member, and values other parts attach.</summary>
    public partial class ReportModel {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public object RealDataSource { get; set; }
        public string RealDataMember { get; set; }
        public DataBindingMode DataBindingMode { get; set; } = DataBindingMode.Expressions;
    }
    /// <summary>Builds the wizard's report; the wizard's layout engine is not rebuilt: the report gets the data source.</summary>
    public partial class ReportBuilder {
        readonly object dataSource; readonly string dataMember;
        public ReportBuilder(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember; }
        public virtual void Build(XtraReport report, ReportModel model) => AssignContainerDataSource(report, true);
        protected void AssignContainerDataSource(XtraReport report, bool assignDataMember) {
            if(dataSource != null) report.DataSource = dataSource;
            if(assignDataMember && dataMember != null) report.DataMember = dataMember;
        }
    }
}

namespace DevExpress.XtraReports.Wizards.Native {
    /// <summary>The report wizard's model of a report.</summary>
    public partial class XtraReportModel : DevExpress.XtraReports.Wizards.ReportModel { }
}

namespace DevExpress.XtraReports.UI {
    public partial class XtraReport {
        /// <summary>Takes the other report's layout, name and data.</summary>
        public void CopyFrom(XtraReport source, bool copyDataSource) {
            LayoutJson = source.LayoutJson;
            DisplayName = source.DisplayName;
            if(copyDataSource) { DataSource = source.DataSource; DataMember = source.DataMember; }
        }
    }
}

namespace DevExpress.DataAccess.Wizard.Model {
    public partial interface IDataSourceModel { }
}

namespace DevExpress.AIIntegration.Reporting.Common.Native {
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Wizards;
    using Microsoft.Extensions.AI;
    /// <summary>The AI wizard's values: the prompt and the report generated for it.</summary>
    public partial class AIParameters {
        public string Prompt { get; set; }
        public XtraReport GeneratedReport { get; set; }
    }
    /// <summary>The AI wizard's values kept on the report model.</summary>
    public static partial class ReportModelAIExtensions {
        static T Get<T>(ReportModel model, string key) => model.Values.TryGetValue(key, out object v) ? (T)v : default(T);
        public static bool GetIsAIReportType(this ReportModel model) => Get<bool>(model, "IsAIReportType");
        public static void SetIsAIReportType(this ReportModel model, bool value) => model.Values["IsAIReportType"] = value;
        public static IEnumerable<AIReportPrompt> GetPredefinedAIReportPrompts(this ReportModel model) => Get<IEnumerable<AIReportPrompt>>(model, "Prompts");
        public static void SetPredefinedAIReportPrompts(this ReportModel model, IEnumerable<AIReportPrompt> value) => model.Values["Prompts"] = value;
        public static AIParameters GetAIParameters(this ReportModel model) => Get<AIParameters>(model, "AIParameters") ?? new AIParameters();
        public static void SetAIParameters(this ReportModel model, AIParameters value) => model.Values["AIParameters"] = value;
        public static AIReportGeneratorSettings GetAIReportGeneratorSettings(this ReportModel model) => Get<AIReportGeneratorSettings>(model, "Settings") ?? new AIReportGeneratorSettings();
        public static void SetAIReportGeneratorSettings(this ReportModel model, AIReportGeneratorSettings value) => model.Values["Settings"] = value;
    }
    /// <summary>Generates a report from a prompt and the data schema through the AI report generator.</summary>
    public partial class ReportGenerationAssistant {
        readonly IChatClient chatClient; readonly AIReportGeneratorSettings settings;
        string schema; AIReportGeneratorOptions options;
        public ReportGenerationAssistant(IChatClient chatClient, AIReportGeneratorSettings settings) { this.chatClient = chatClient; this.settings = settings; }
        public Task Initialize(string schema, float? temperature, string promptAugmentation) {
            this.schema = schema;
            options = new AIReportGeneratorOptions { Temperature = temperature, PromptAugmentation = promptAugmentation, RetryAttemptCount = settings?.RetryErrorCount ?? 0 };
            return Task.CompletedTask;
        }
        public Task<XtraReport> GenerateReport(string prompt, IAIReportGenerationHost host, CancellationToken cancellationToken = default) {
            if(chatClient == null) throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            return new AIReportGenerator(chatClient, host).GenerateReportAsync(prompt, schema, options, cancellationToken);
        }
    }
}

namespace DevExpress.AIIntegration.Reporting.Common.Native.ReportGeneration {
    /// <summary>Generates reports for the wizard's generation page on a container's AI service.</summary>
    public partial interface IAIReportGenerationService { IAIExtensionsContainer Container { get; } }
    public partial class DefaultAIReportGenerationService : IAIReportGenerationService {
        public DefaultAIReportGenerationService(IAIExtensionsContainer container) { Container = container; }
        public IAIExtensionsContainer Container { get; }
    }
}

namespace DevExpress.AIIntegration.Reporting.Wizard.Views {
    public partial interface IAIChooseReportTypePageView {
        void Initialize(IEnumerable<IReportType> reportTypes);
        IReportType ReportType { get; }
        event EventHandler ReportTypeChanged;
    }
    public partial interface IAIChooseDataSourceOptionPageView { }
    public partial interface IAINoDataEnterReportPromptPageView { }
    public partial interface IAIDataBoundEnterReportPromptPageView { }
    public partial interface IAIReportGenerationPageView { }
}

namespace DevExpress.AIIntegration.Reporting.Wizard.Presenters {
    using DevExpress.XtraReports.Wizards;
    public enum Platform { WinForms, Wpf, Web }
    /// <summary>The AI wizard's pages over the report model; the wizard that runs them is not rebuilt.</summary>
    public abstract partial class AIWizardPageBase<TModel> where TModel : ReportModel { public TModel Model { get; set; } }
    public partial class AIChooseReportTypePage<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial class AIChooseDataSourceOptionPage<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial class AINoDataEnterReportPromptPage<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial class AIDataBoundEnterReportPromptPage<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial class AIReportGenerationPage<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial class AIChooseExistingConnectionPageEx<TModel> : AIWizardPageBase<TModel> where TModel : ReportModel { }
    public partial interface IDataSourceToReportWizardNavigation { }
    public partial class AIDataSourceToReportWizardNavigation : IDataSourceToReportWizardNavigation { }
}
