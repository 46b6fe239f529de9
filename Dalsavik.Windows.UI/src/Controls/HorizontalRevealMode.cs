using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// defines the modes in which the content item can be revealed.
    /// </summary>
    public enum HorizontalRevealMode
    {
        /// <summary>
        /// All is displayed but left and right items.
        /// </summary>
        None,

        /// <summary>
        /// The target item is revealed from the left to the right.
        /// </summary>
        FromLeftToRight,

        /// <summary>
        /// The target item is revealed from the right to the left.
        /// </summary>
        FromRightToLeft,

        /// <summary>
        /// The target item is revealed from the center to the left and right borders.
        /// </summary>
        FromCenterToEdge,
    }
}
