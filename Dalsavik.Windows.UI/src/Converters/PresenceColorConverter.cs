/*
 * Picks a theme brush for a PresenceState: red for do-not-disturb, orange for away, green for
 * online, and gray for offline, hidden or any other state. The four brushes are looked up once, in
 * static initializers, from the High theme's color dictionary. The same instances are returned on
 * every call.
 */
using System;
using System.Windows.Media;
using Dalsavik.Presentation.Enums;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.Converters
{
    public class PresenceColorConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// These static brushes are shared by every instance of this converter and use the same
        /// dictionary and keys as QualityColorConverter's brushes.
        /// </summary>
        private static SolidColorBrush Red = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikRedBrush");
        private static SolidColorBrush Green = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikGreenBrush");
        private static SolidColorBrush Orange = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikOrangeBrush");
        private static SolidColorBrush Gray = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikDarkGreyBrush");

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a value of another type throws at this cast.
            switch ((PresenceState)value)
            {
                case PresenceState.DnD:
                    return Red;
                case PresenceState.Away:
                    return Orange;
                case PresenceState.OffLine:
                // Hidden users show the same gray as offline ones.
                case PresenceState.Hidden:
                    return Gray;
                case PresenceState.OnLine:
                    return Green;
                // Undefined enum values get gray instead of throwing.
                default:
                    return Gray;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
