namespace Dalsavik.Windows.Loader
{
    /// <summary>
    /// Represents a window that can be reduced
    /// </summary>
    public interface IReduceWindow
    {
        /// <summary>
        /// get/set the value that indicates whether the windows is reduced.
        /// </summary>
        bool Reduced { get; set; }
    }
}
