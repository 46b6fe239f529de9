namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Gives some informations about a page.
    /// </summary>
    public interface IPageInfos
    {
        /// <summary>
        /// Applys the contained setting that could change after a page event.
        /// </summary>
        void Apply();

        /// <summary>
        /// get a value indicating whether the Back action on the wizzard has to be enabled.
        /// </summary>
        bool CanGoBack { get; }

        /// <summary>
        /// get a value indicating whether the next action on the wizzard has to be enabled.
        /// </summary>
        bool CanGoNext { get; }

        /// <summary>
        /// get a value indicating whether the quit action on the wizzard has to be enabled.
        /// </summary>
        bool CanQuit { get; }

        /// <summary>
        /// get a value indicating whether the skip action on the wizzard has to be enabled.
        /// </summary>
        bool CanSkip { get; }

        /// <summary>
        /// get the title associated with the page.
        /// </summary>
        string Title { get; }
    }
}
