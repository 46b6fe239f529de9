/*
 * Builds an image path for an external network's icon from an ExternalNetworkItem, an
 * ExternalNetwork value or a plain string, and can add a suffix taken from the binding parameter
 * or from Suffix. The result is a path string, not an image object.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsavik.Presentation.Data.ExternalNetworks;

namespace Dalsavik.Windows.UI.Converters
{
    class ExternalNetworkImageConverter : IValueConverter
    {
        /// <summary>
        /// Folder prefix for both path forms, with no trailing slash because the format strings add
        /// one.
        /// </summary>
        private readonly string path = "/Dalsavik.Windows.Resources;component/Images/Icons/Networks";

        public string Suffix;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A parameter applies to this call only; calls that pass no parameter use Suffix.
            string suffix = parameter != null ? parameter as string : Suffix;

            string network;

            if (value is ExternalNetworkItem)
            {
                ExternalNetworkItem item = value as ExternalNetworkItem;
                network = item.Network.ToString();
            }
            else if (value is ExternalNetwork)
            {
                ExternalNetwork item = (ExternalNetwork)value;
                network = item.ToString();
            }
            else
            {
                // For any other value type the as-cast gives null and the name part comes out
                // empty, giving ".../Networks/.png".
                network = value as string;
            }
            // A parameter that is not a string also gives a null suffix here and falls to the
            // unsuffixed form rather than to Suffix. Example: network "X" with suffix "small"
            // gives ".../Networks/X_small.png", and with no suffix it gives ".../Networks/X.png".
            if (suffix == null)
                return string.Format("{0}/{1}.png", path, network);

            return string.Format("{0}/{1}_{2}.png", path, network, suffix);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
