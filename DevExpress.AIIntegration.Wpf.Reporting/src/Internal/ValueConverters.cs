/*
 * WPF value converters that map report-type and data-source-option values to localized display
 * text or SVG image sources for the AI report wizard. Each converter is also a MarkupExtension
 * whose ProvideValue returns itself, so XAML can use it inline without a resource entry. All of
 * them are one-way: ConvertBack throws.
 */
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Reporting.Wizard;
using DevExpress.Xpf.Core;
using System;
using System.Text;
using System.Windows.Data;
using System.Windows;
namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    /// <summary>
    /// Returns a localized name for a StandardReportType (by its wizard ReportType) or for an
    /// AIReportType.
    /// </summary>
    public class IReportTypeToDisplayNameConverter : System.Windows.Markup.MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // This is an exact type match, so subclasses of StandardReportType fall through to the
            // empty-string result.
            if(value?.GetType() == typeof(StandardReportType)) {
                switch(((StandardReportType)value).Type) {
                    case XtraReports.Wizards.ReportType.Standard:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeTabularDisplayText);
                    case XtraReports.Wizards.ReportType.Vertical:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeVerticalDisplayText);
                    case XtraReports.Wizards.ReportType.Label:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeLabelsDisplayText);
                    case XtraReports.Wizards.ReportType.Blank:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeBlankDisplayText);
                    case XtraReports.Wizards.ReportType.Template:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeTemplateDisplayText);
                    case XtraReports.Wizards.ReportType.Cross:
                        return Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.GetString(Xpf.Reports.UserDesigner.Localization.ReportDesignerStringId.ReportTypeCrossTabDisplayText);
                    default:
                        // A ReportType value outside these six throws, instead of returning an
                        // empty string.
                        throw new InvalidOperationException();
                }
            }
            if(value?.GetType() == typeof(AIReportType))
                return AIIntegrationLocalizer.GetString(AIIntegrationStringId.AI_ReportTypeCategory_DisplayText);
            // Covers null and any other type, so the binding shows blank text.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
    /// <summary>
    /// Returns an SVG image for a StandardReportType or AIReportType. The standard images come from
    /// the report designer's assembly, and the AI image comes from this assembly.
    /// </summary>
    public class IReportTypeToImageSourceConverter : System.Windows.Markup.MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var uri = (Uri?)null;
            // For example, Standard resolves to "Images/Svg/" combined with
            // "Wizard/StandardReport.svg", giving "Images/Svg/Wizard/StandardReport.svg".
            if(value?.GetType() == typeof(StandardReportType))
                uri = Utils.AssemblyHelper.GetResourceUri(typeof(Xpf.Reports.UserDesigner.Native.ReportDesignerImageLoader).Assembly, System.IO.Path.Combine("Images/Svg/", GetImageUri(((StandardReportType)value).Type)));
            if(value?.GetType() == typeof(AIReportType))
                uri = Utils.AssemblyHelper.GetResourceUri(typeof(ReportDesignerBehaviorBase).Assembly, "Images/AiReport.svg");
            // When value matches neither type, uri stays null and is still passed to the SVG
            // extension.
            return new SvgImageSourceExtension() { Uri = uri }.ProvideValue(null);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        /// <summary>
        /// Maps each wizard ReportType to its SVG path under the Wizard folder. Any other value
        /// throws.
        /// </summary>
        string GetImageUri(XtraReports.Wizards.ReportType type) {
            switch(type) {
                case XtraReports.Wizards.ReportType.Standard:
                    return "Wizard/StandardReport.svg";
                case XtraReports.Wizards.ReportType.Vertical:
                    return "Wizard/VerticalReport.svg";
                case XtraReports.Wizards.ReportType.Label:
                    return "Wizard/LabelReport.svg";
                case XtraReports.Wizards.ReportType.Blank:
                    return "Wizard/BlankReport.svg";
                case XtraReports.Wizards.ReportType.Template:
                    return "Wizard/TemplateReport.svg";
                case XtraReports.Wizards.ReportType.Cross:
                    return "Wizard/CrossTabReport.svg";
                default:
                    throw new InvalidOperationException();
            }
        }
    }
    /// <summary>
    /// Returns localized text for the "no data" and "data-bound" choices of AIDataSourceOption.
    /// </summary>
    public class AIReportDataBoundOptionToDisplayNameConverter : System.Windows.Markup.MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The unboxing cast requires value to be a boxed AIDataSourceOption. An unlisted enum
            // value throws.
            switch((AIDataSourceOption)value) {
                case AIDataSourceOption.NoDataSource:
                     return AIIntegrationLocalizer.GetString(AIIntegrationStringId.AI_ReportTypeCategory_NoData_DisplayText);
                case AIDataSourceOption.DataSource:
                    return AIIntegrationLocalizer.GetString(AIIntegrationStringId.AI_ReportTypeCategory_DataBound_DisplayText);
                default:
                    throw new InvalidOperationException();
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
    public class AIReportDataBoundOptionToImageSourceConverter : System.Windows.Markup.MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var option = (AIDataSourceOption)value;
            var uri = (Uri?)null;
            // Unlike the display-name converter, an unlisted option does not throw here. It leaves
            // uri null.
            switch(option) {
                case AIDataSourceOption.NoDataSource:
                    uri = Utils.AssemblyHelper.GetResourceUri(typeof(ReportDesignerBehaviorBase).Assembly, "Images/AiReport.svg");
                    break;
                case AIDataSourceOption.DataSource:
                    uri = Utils.AssemblyHelper.GetResourceUri(typeof(ReportDesignerBehaviorBase).Assembly, "Images/DataBoundAiReport.svg");
                    break;
            }
            return new SvgImageSourceExtension() { Uri = uri}.ProvideValue(null);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
