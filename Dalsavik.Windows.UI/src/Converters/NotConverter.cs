/*
 * Negates a bool. The value must be a boxed bool: unboxing null throws NullReferenceException and
 * any other type throws InvalidCastException. ConvertBack throws NotImplementedException, so it
 * serves one-way bindings only.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;

#endregion
namespace Dalsavik.Windows.UI.Converters
{
    internal class NotConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !((bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
