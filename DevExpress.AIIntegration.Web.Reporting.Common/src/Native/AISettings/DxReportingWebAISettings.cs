/*
 * Holds the server-side AI options for the web reporting controls and flattens them into data
 * contracts for the client. DxReportingWebAISettings is the root: GetAIOptionsDto asks each nested
 * settings object for its contract and turns missing preview or expression settings into null or
 * false. Each feature settings class inherits a RequestOptions instance. The contracts carry only
 * flags, row counts, languages and prompts, while temperatures, modes and other request options
 * stay on the server.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Reporting.Common;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.DataContracts;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings {
    public class AILocalizationSettings : AISettingsBase {
        public bool EnableLocalization { get; set; }
    }
    public class AITestDataSourceSettings : AISettingsBase {
        const int defaultRowCount = 10;
        /// <summary>
        /// Starts at 10 rows and goes into the contract as is.
        /// </summary>
        public int RowCount { get; set; } = defaultRowCount;
        public bool EnableTestDataSourceGeneration { get; set; }
        public AITestDataSourceSettingsDto GetDataContract() {
            var dto = new AITestDataSourceSettingsDto() {
                RowCount = RowCount,
                EnableTestDataSourceGeneration = EnableTestDataSourceGeneration
            };
            return dto;
        }
    }
    public class DxReportingWebAISettings {
        /// <summary>
        /// LocalizationSettings and ReportGenerationSettings can be replaced but start as empty
        /// instances; TestDataSourceSettings and PreviewAISettings are get-only, so callers change
        /// their properties instead.
        /// </summary>
        public AILocalizationSettings LocalizationSettings { get; set; } = new AILocalizationSettings();
        public AIPromptToReportSettings ReportGenerationSettings { get; set; } = new AIPromptToReportSettings();
        public AITestDataSourceSettings TestDataSourceSettings { get; } = new AITestDataSourceSettings();
        public AIPreviewSettings PreviewAISettings { get; } = new AIPreviewSettings();
        /// <summary>
        /// Has no default instance; when left null, expression generation is reported to the client
        /// as disabled.
        /// </summary>
        public AIPromptToExpressionSettings PromptToExpressionSettings { get; set; }
        public DxReportingWebAIOptions GetAIOptionsDto() {
            return new DxReportingWebAIOptions {
                EnableLocalization = LocalizationSettings.EnableLocalization,
                TestDataSourceSettings = TestDataSourceSettings.GetDataContract(),
                PreviewAISettings = new AIPreviewSettingsDto {
                    SummarizationSettings = PreviewAISettings.SummarizationSettings?.GetDataContract(),
                    TranslationSettings = PreviewAISettings.TranslationSettings?.GetDataContract()
                },
                ReportGenerationSettings = ReportGenerationSettings.GetDataContract(),
                EnableExpressionGeneration = PromptToExpressionSettings?.EnableExpressionGeneration ?? false
            };
        }
    }
    public class AIPreviewSettings {
        public TranslationSettings TranslationSettings { get; set; }
        public SummarizationSettings SummarizationSettings { get; set; }
    }
    public class AIPromptToExpressionSettings : AISettingsBase {
        public AIPromptToExpressionSettings(bool expressionsEnabled) {
            EnableExpressionGeneration = expressionsEnabled;
        }
        public bool EnableExpressionGeneration { get; set; }
        /// <summary>
        /// Read on the server only; the contract carries just EnableExpressionGeneration.
        /// </summary>
        public int MaxRetryAttempts { get; set; }
    }
    public class AIPromptToReportSettings : AISettingsBase {
        public bool EnableReportGenerationViaWizard { get; set; }
        public AIReportGeneratorSettings GeneratorSettings { get; set; } = new AIReportGeneratorSettings();

        /// <summary>
        /// Starts with one entry per built-in prompt from AIReportPromptCollection, copying text
        /// and title; GeneratorSettings does not go into the contract.
        /// </summary>
        public AIReportPromptData[] PredefinedReportPrompts { get; set; } = [.. AIReportPromptCollection.GetDefaultReportPrompts().Select(prompt => new AIReportPromptData(prompt))];

        public AIPromptToReportSettingsDto GetDataContract() {
            var dto = new AIPromptToReportSettingsDto();
            dto.EnableReportGenerationViaWizard = EnableReportGenerationViaWizard;
            dto.PredefinedReportPrompts = PredefinedReportPrompts.Select(prompt => prompt.GetDataContract()).ToArray();
            return dto;
        }
    }
    public class AIReportPromptData {
        /// <summary>
        /// Leaves Text and Title null until they are set.
        /// </summary>
        public AIReportPromptData() {

        }
        public AIReportPromptData(AIReportPrompt prompt) {
            Text = prompt.Text;
            Title = prompt.Title;
        }
        public string Text { get; set; }
        public string Title { get; set; }

        public AIReportPromptDataDto GetDataContract() {
            var dto = new AIReportPromptDataDto();
            dto.Text = Text;
            dto.Title = Title;
            return dto;
        }
    }
    public class SummarizationSettings : AISettingsBase {
        public bool SummarizationEnabled { get; set; } = true;
        /// <summary>
        /// Extractive is the default here, while SummarizeTextAsync uses Abstractive only when no
        /// settings object is passed; only SummarizationEnabled reaches the contract.
        /// </summary>
        public SummarizationMode SummarizationMode { get; set; } = SummarizationMode.Extractive;

        public SummarizationSettingsDto GetDataContract() {
            return new SummarizationSettingsDto {
                SummarizationEnabled = SummarizationEnabled
            };
        }
    }

    public class TranslationSettings : AISettingsBase {
        public bool InlineTranslationEnabled { get; set; }
        public bool TranslationEnabled { get; set; }
        public List<LanguageData> Languages { get; set; }
        public TranslationSettingsDto GetDataContract() => new TranslationSettingsDto {
            InlineTranslationEnabled = InlineTranslationEnabled,
            TranslationEnabled = TranslationEnabled,
            Languages = Languages
        };
    }
    public abstract class AISettingsBase {
        /// <summary>
        /// Each settings instance gets its own RequestOptions; SummarizeTextAsync reads Temperature
        /// and PromptAugmentation from it.
        /// </summary>
        public RequestOptions RequestOptions { get; set; } = new RequestOptions();
    }
}
