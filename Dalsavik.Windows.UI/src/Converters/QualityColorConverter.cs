/*
 * Turns an integer quality score into a traffic-light brush with 3 as the pivot. It uses the same
 * theme brushes as the presence colors.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.Converters
{
    public class QualityColorConverter : IValueConverter
    {
        private static SolidColorBrush Red = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikRedBrush");
        private static SolidColorBrush Green = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikGreenBrush");
        private static SolidColorBrush Orange = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikOrangeBrush");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed int; a long, a double or null throws at this
            // unboxing cast.
            int val = (int)value;

            // Example: 1 or 2 gives red, exactly 3 gives orange, and 4 or more gives green. Zero
            // and negative scores are red.
            if (val < 3)
                return Red;
            else if (val > 3)
                return Green;
            else
                return Orange;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
