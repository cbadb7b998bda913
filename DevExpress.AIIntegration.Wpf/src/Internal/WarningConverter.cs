/*
 * A one-way multi-value converter that builds a message from a chunk count: the second bound value
 * is the format mask, and the first, an int, fills its placeholder.
 */
using System;
using System.Windows.Data;

namespace DevExpress.AIIntegration.Wpf.Internal {
    internal class WarningConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Any other input, such as three values or a count that is not an int, yields null;
            // for example, {3, "Split into {0} parts"} yields "Split into 3 parts".
            if(values.Length == 2 && values[0] is int) {
                int chunksCount = (int)values[0];
                // Formatting through "{0}" turns a null mask into an empty string rather than
                // passing null on as the format.
                string mask = string.Format("{0}", values[1]);
                return string.Format(mask, chunksCount);
            }
            return null;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
