/*
 * Sets up the WPF client before it runs. A static constructor migrates saved user settings once,
 * when the CallUpgrade flag is set. Start reads the "Locale" app setting and falls back to "En" if
 * the setting is missing or GetCultureInfo throws for it. It applies the chosen culture to the
 * localization dictionary, the current thread and the default Language of every FrameworkElement,
 * then registers the localization engine in SimpleIoc and starts CoreMessageProcess.
 */
using System.Configuration;
using System.Globalization;
using System.Threading;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Presentation.Tools;
using Dalsavik.Windows.Common.Localization;
using WPFLocalizeExtension.Engine;
using System.Windows;
using System.Windows.Markup;

namespace Dalsavik.Windows.UI
{
    public class BootStraper
    {
        static BootStraper()
        {
            if (Properties.Settings.Default.CallUpgrade)
            {
                Properties.Settings.Default.Upgrade();
                // Clearing the flag and saving it keeps Upgrade from running again on later
                // launches.
                Properties.Settings.Default.CallUpgrade = false;
                Properties.Settings.Default.Save();
            }
        }

        public static void Start()
        {
            string lCulture = ConfigurationManager.AppSettings["Locale"];
            CultureInfo lCultureValue = CultureInfo.GetCultureInfo("En");
            if (lCulture != null)
            {
                try
                {
                    lCultureValue = CultureInfo.GetCultureInfo(lCulture);
                }
                catch { }
            }


            LocalizeDictionary.Instance.Culture = lCultureValue;
            Thread.CurrentThread.CurrentCulture = lCultureValue;
            Thread.CurrentThread.CurrentUICulture = lCultureValue;

            // OverrideMetadata can only be applied once per type, so Start is meant to run a
            // single time per process.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(
                    XmlLanguage.GetLanguage(lCultureValue.IetfLanguageTag)));

            SimpleIoc.Default.Register<IModelLocalizationEngine, LocalizeEngine>();
            
            CoreMessageProcess.Start();
        }
    }
}
