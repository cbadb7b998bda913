/*
 * Holds the switch for generating reports through the wizard and the prompts offered there,
 * serialized for the client.
 */
using System.Runtime.Serialization;
using DevExpress.AIIntegration.Reporting;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class AIPromptToReportSettingsDto {
    [DataMember(Name = "enableReportGenerationViaWizard")]
    public bool EnableReportGenerationViaWizard { get; set; }

    /// <summary>
    /// Each new instance copies the text and title of every default prompt into DTOs, so an
    /// untouched setting still carries the defaults.
    /// </summary>
    [DataMember(Name = "predefinedReportPrompts")]
    public AIReportPromptDataDto[] PredefinedReportPrompts { get; set; } =
        AIReportPromptCollection.GetDefaultReportPrompts().Select(prompt => new AIReportPromptDataDto(prompt)).ToArray();
}

[DataContract]
public class AIReportPromptDataDto {
    public AIReportPromptDataDto() { }

    public AIReportPromptDataDto(AIReportPrompt prompt) {
        Text = prompt.Text;
        Title = prompt.Title;
    }

    [DataMember(Name = "text")]
    public string? Text { get; set; }

    [DataMember(Name = "title")]
    public string? Title { get; set; }
}
