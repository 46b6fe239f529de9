using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// defines the modes in which the content item can be revealed.
    /// </summary>
    public enum VerticalRevealMode
    {
        /// <summary>
        /// All is displayed but top and bottom items.
        /// </summary>
        None,

        /// <summary>
        /// The target item is revealed from the top to the bottom.
        /// </summary>
        FromTopToBottom,

        /// <summary>
        /// The target item is revealed from the bottom to the top.
        /// </summary>
        FromBottomToTop,

        /// <summary>
        /// The target item is revealed from the center to the top and bottom borders.
        /// </summary>
        FromCenterToEdge,
    }
}
