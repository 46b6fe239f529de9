/*
 * One-way converter that looks up the binding parameter as a key in a string dictionary passed as
 * the bound value. ConvertBack always throws.
 */
using System;
using System.Collections.Generic;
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
    public class ParamConverter : IValueConverter
    {

        #region IValueConverter Members

        /// <summary>
        /// For example, the value {"Title": "Hello"} with the parameter "Title" gives "Hello". A
        /// missing key, a null or whitespace entry, or a value that is not a Dictionary&lt;String,
        /// String&gt; returns the parameter itself. A parameter that is not a string returns null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            String param = null;
            Dictionary<String, String> dictionary = value as Dictionary<String, String>;
            String p = parameter as String;
            if (dictionary != null && p != null)
            {
                dictionary.TryGetValue(p, out param);
            }
            if (String.IsNullOrWhiteSpace(param))
                return p; // no paramaters given.
            else
                return param;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
