// Stands in for WPFLocalizeExtension.Engine.LocalizeDictionary (WPFLocalizeExtension, not served here):
// only the culture that BootStraper sets. The strings themselves are read by LocalizeEngine (009) through
// ResourceManager, which follows the UI culture, so the culture set here becomes every thread's UI culture.
using System.Globalization;

namespace WPFLocalizeExtension.Engine
{
    /// <summary>
    /// Holds the culture the localized strings are read in.
    /// </summary>
    public class LocalizeDictionary
    {
        private static readonly LocalizeDictionary m_instance = new LocalizeDictionary();

        private LocalizeDictionary()
        {
        }

        public static LocalizeDictionary Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Culture of the strings; setting it also sets the default UI culture of every thread.
        /// </summary>
        public CultureInfo Culture
        {
            get { return CultureInfo.DefaultThreadCurrentUICulture ?? CultureInfo.CurrentUICulture; }
            set { CultureInfo.DefaultThreadCurrentUICulture = value; }
        }
    }
}
