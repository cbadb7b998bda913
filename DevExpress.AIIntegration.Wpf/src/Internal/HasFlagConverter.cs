/*
 * One-way converter that checks whether a CustomAIRequestControlButtons value contains the flag
 * named by the converter parameter. It returns that answer as a bool, or as Visible or Collapsed
 * when the binding target is Visibility.
 */
#nullable enable
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DevExpress.AIIntegration.Desktop;

namespace DevExpress.AIIntegration.Wpf.Internal {
    [ValueConversion(typeof(CustomAIRequestControlButtons), typeof(bool))]
    [ValueConversion(typeof(CustomAIRequestControlButtons), typeof(Visibility))]
    public class HasFlagConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var hasFlag = HasFlag(value, parameter);
            if(targetType == typeof(Visibility)) {
                return hasFlag ? Visibility.Visible : Visibility.Collapsed;
            }
            return hasFlag;
        }

        static bool HasFlag(object value, object parameter) {
            if(value is not CustomAIRequestControlButtons flags) {
                return false;
            }
            // The parameter is formatted to a string and parsed by Enum.TryParse. A non-enum value
            // or an unparseable parameter yields false, which becomes Collapsed. Because
            // Enum.HasFlag returns true for a zero-valued flag, a parameter that parses to zero
            // always yields true.
            return Enum.TryParse(string.Format("{0}", parameter), out CustomAIRequestControlButtons result) && flags.HasFlag(result);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only one-way bindings are supported; a binding that writes back would throw here.
            throw new NotImplementedException();
        }
    }
}
