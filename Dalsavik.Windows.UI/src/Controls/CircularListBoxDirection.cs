using System;
using System.Windows.Controls;
using System.Windows;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// represents directions that authorize the scroll through the CircularListBox.
    /// </summary>
    [Flags]
    public enum CircularListBoxDirection
    {
        /// <summary>
        /// Scroll through the list is not limited to a direction.
        /// </summary>
        Both = 3,

        /// <summary>
        /// Scroll through the list is allowed only in vertical.
        /// </summary>
        Vertical = 1,

        /// <summary>
        /// Scroll through the list is allowed only in horizontal.
        /// </summary>
        Horizontal = 2,
    }
}
