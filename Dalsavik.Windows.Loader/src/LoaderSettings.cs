/*
 * Exposes the "show main window on startup" flag through the application's Settings.Default store.
 * A change made through the setter lasts beyond the session only after Save is called.
 */
using Dalsavik.Windows.Common;
using Dalsavik.Windows.Loader.Properties;

namespace Dalsavik.Windows.Loader
{
    class LoaderSettings : ILoaderSettings
    {

        #region ILoaderSettings Members

        public bool ShowMainWindowOnStartup
        {
            get
            {
                return Settings.Default.ShowWindowOnStart;
            }
            set
            {
                Settings.Default.ShowWindowOnStart = value;
            }
        }

        public void Save()
        {
            Settings.Default.Save();
        }
        #endregion
    }
}
