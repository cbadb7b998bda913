/*
 * One-way converter that returns false only when the value is ControlSearchMode.Semantic. Every
 * other mode, a value of any other type, and null all yield true.
 */
#nullable enable
using System;
using System.Globalization;
using System.Windows.Data;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class HighlightConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if(value is ControlSearchMode) {
                ControlSearchMode mode = (ControlSearchMode)value;
                if(mode == ControlSearchMode.Semantic)
                    return false;
            }
            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
