namespace Dalsavik.Windows.Common
{
    /// <summary>
    /// Settings of the loader that the settings pages change.
    /// </summary>
    public interface ILoaderSettings
    {
        /// <summary>
        /// Whether the main window is shown when the program starts.
        /// </summary>
        bool ShowMainWindowOnStartup { get; set; }

        void Save();
    }
}
