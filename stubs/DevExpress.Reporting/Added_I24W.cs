// Stand-in members (outside suite, not to be had here) that 008_DevExpressAIIntegrationWpfReport and
// 009_DevExpressAIIntegrationWpf call: what an expression may name (columns, parameters, functions), the data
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
    public partial interface IParameter { string Name { get; } Type Type { get; } }
    /// <summary>A column and the columns beside it (what an unbound expression of it may name).</summary>
    public partial interface IDataColumnInfo {
        string Caption { get; }
        string FieldName { get; }
        Type FieldType { get; }
        List<IDataColumnInfo> Columns { get; }
    }
}

namespace DevExpress.DataAccess.UI.Localization {
    public enum DataAccessUIStringId { DlgCaptionError }
    public static partial class DataAccessUILocalizer {
        public static string GetString(DataAccessUIStringId id) => id == DataAccessUIStringId.DlgCaptionError ? "Error" : id.ToString();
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
