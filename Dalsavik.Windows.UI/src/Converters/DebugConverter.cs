/*
 * Passes the bound value through unchanged, ignoring the target type, parameter and culture.
 * ConvertBack throws NotImplementedException, so bindings through it must be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dalsavik.Windows.UI.Converters
{
    class DebugConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }

        #endregion
    }
}
