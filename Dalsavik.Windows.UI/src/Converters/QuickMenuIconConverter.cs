/*
 * Builds an icon path by joining BasePath, the bound name and the converter parameter, with no
 * separator before the parameter.
 */
using System;
using System.Windows.Data;

namespace Dalsavik.Windows.UI.Converters
{
    public class QuickMenuIconConverter : IValueConverter
    {
        public string BasePath { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string network = value as string;
            string suffixe = parameter as string;

            // Example: BasePath "/Icons", value "Mail" and parameter "_hover" give
            // "/Icons/Mail_hover.png". A null or non-string value or parameter becomes an empty
            // part.
            return string.Format("{0}/{1}{2}.png", BasePath, network, suffixe);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
