/*
 * Converts DevExpress report diagnostic records into flat info objects, with script errors
 * carrying a line and column, control errors carrying a control name, and plain errors carrying
 * only the shared fields.
 */
using DevExpress.XtraReports.Design.VSCore.DataContracts;
using DevExpress.XtraReports.Diagnostics;
using DevExpress.XtraReports.UI;

namespace ReportDesignExternalTool.Extensions;

public static class ErrorDataExtensions
{
    public static ScriptErrorDataInfo ToScriptErrorInfo(this ErrorData errorData)
    {
        // Only the script payload holds Line, Column and Error, so any other Data type, null
        // included, is rejected with an ArgumentException naming errorData.
        IScriptData? data = errorData.Data as IScriptData;
        if(data == null)
            throw new ArgumentException("The 'IScriptData' type is expected for the 'ErrorData.Data' property", nameof(errorData));

        return new ScriptErrorDataInfo()
        {
            Code = errorData.Code,
            Column = data.Column,
            Description = errorData.Description,
            Error = data.Error,
            ErrorSource = errorData.ErrorSource.ToString(),
            ErrorType = errorData.ErrorType.ToString(),
            Line = data.Line,
            Message = errorData.Message
        };
    }

    public static ControlErrorDataInfo ToControlErrorInfo(this ControlErrorData errorData)
    {
        ControlErrorDataInfo info = new ControlErrorDataInfo();
        info.Code = errorData.Code;
        // Data is read through ErrorData, and ControlName stays null whenever Data is null or not
        // an XRControl.
        info.ControlName = (errorData as ErrorData).Data is XRControl control ? control.Name : null;
        info.Description = errorData.Description;
        // Source and type enums are sent as their member names in text.
        info.ErrorSource = errorData.ErrorSource.ToString();
        info.ErrorType = errorData.ErrorType.ToString();
        info.Message = errorData.Message;
        return info;
    }

    /// <summary>
    /// Fallback mapping that copies only the fields shared by every error, with no location or
    /// control.
    /// </summary>
    public static ErrorDataInfo ToErrorInfo(this ErrorData errorData)
    {
        return new ErrorDataInfo()
        {
            Code = errorData.Code,
            Description = errorData.Description,
            ErrorSource = errorData.ErrorSource.ToString(),
            ErrorType = errorData.ErrorType.ToString(),
            Message = errorData.Message
        };
    }
}
