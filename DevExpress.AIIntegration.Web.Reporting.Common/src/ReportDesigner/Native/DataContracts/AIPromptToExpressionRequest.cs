/*
 * Carries a request to turn a prompt into an expression: the serialized report layout, the prompt
 * text, and an editor context naming the edited control, property or event, whether a filter is
 * edited, and the current value.
 */
using System.Runtime.Serialization;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class AIPromptToExpressionRequest {
    [DataMember(Name = "reportLayoutJson")]
    public string? ReportLayoutJson { get; set; }

    [DataMember(Name = "prompt")]
    public string? Prompt { get; set; }

    [DataMember(Name = "context")]
    public ExpressionEditorContextDto? Context { get; set; }
}

[DataContract]
public class ExpressionEditorContextDto {
    [DataMember(Name = "controlName")]
    public string? ControlName { get; set; }
    
    [DataMember(Name = "propertyName")]
    public string? PropertyName { get; set; }
    
    [DataMember(Name = "eventName")]
    public string? EventName { get; set; }
    
    /// <summary>
    /// When true, the server builds a filter context from the report and ignores the control,
    /// property and event names.
    /// </summary>
    [DataMember(Name = "isFilter")]
    public bool IsFilter { get; set; }

    [DataMember(Name = "value")]
    public string? Value { get; set; }
}
