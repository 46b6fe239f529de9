namespace Dalsavik.Windows.UI.Adorners
{
    /// <summary>
    /// defines placement for a border region
    /// </summary>
    public enum AdornerPlacement
    {
        /// <summary>
        /// Adorn inside the <seealso cref="FrameworkElement"/>.
        /// </summary>
        Inside,

        /// <summary>
        /// Adorn outside the <seealso cref="FrameworkElement"/>.
        /// </summary>
        Outside,
    }
}
