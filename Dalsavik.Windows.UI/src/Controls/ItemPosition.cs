using System.Windows.Controls;
using System.Windows;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// defines the position on the left or right of the ILinterolableContent.
    /// </summary>
    public enum ItemPosition
    {
        /// <summary>
        /// The item is on the left.
        /// </summary>
        Left,

        /// <summary>
        /// The item is on the right.
        /// </summary>
        Right
    }
}
