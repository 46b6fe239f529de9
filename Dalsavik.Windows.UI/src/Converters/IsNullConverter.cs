/*
 * Returns true for a null value and false for anything else, whatever the target type. ConvertBack
 * throws InvalidOperationException, so bindings through it must be one-way.
 */
#region

using System;
using System.Windows.Data;

#endregion

namespace Dalsavik.Windows.UI.Converters
{
    public class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object paramater, System.Globalization.CultureInfo culture)
        {
            return (value == null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }
}
