/*
 * Turns a set of request-control button flags into a Visibility, for one-way bindings, that is
 * Visible only when exactly one flag other than Copy remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using DevExpress.AIIntegration.Desktop;

namespace DevExpress.AIIntegration.Wpf.Internal {
    [ValueConversion(typeof(CustomAIRequestControlButtons), typeof(Visibility))]
    public class OnlyOneFlagIgnoringCopy : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            CustomAIRequestControlButtons controlButtons;
            if(value is CustomAIRequestControlButtons) {
                controlButtons = (CustomAIRequestControlButtons)value;
            } else {
                return null;
            }
            // Copy is masked out first; then every declared enum member whose bits are all
            // contained in what remains is counted, and the result is Visible only for a count of
            // exactly one. Input that is not this enum yields null, and ConvertBack always throws.
            controlButtons = controlButtons & ~CustomAIRequestControlButtons.Copy;
            var flagCount = ((IEnumerable<CustomAIRequestControlButtons>)Enum.GetValues(typeof(CustomAIRequestControlButtons))).Cast<CustomAIRequestControlButtons>().Count(v => controlButtons.HasFlag(v));
            return flagCount == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
