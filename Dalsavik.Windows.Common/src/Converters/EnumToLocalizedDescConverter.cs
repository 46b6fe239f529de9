/*
 * One-way WPF converter that shows a value through a localization lookup keyed by its type name,
 * an underscore and its text. For example, Sounds.Mute looks up "Sounds_Mute". When the lookup
 * returns null, the value's own text is shown. ConvertBack always throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Media.Converters;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.Common.Localization;

namespace Dalsavik.Windows.Common.Converters
{
    public class EnumToLocalizedDescConverter : IValueConverter
    {

        #region IValueConverter Members

        /// <summary>
        /// The value must be non-null, because GetType and ToString are called on it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Search for normalized non null result
            String res = 
                LocalizeEngine.ModelsLocals( value.GetType().Name + "_" + value.ToString() );
            if (res == null)
                return value.ToString();
            else
                return res;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }

        #endregion

    }
}
