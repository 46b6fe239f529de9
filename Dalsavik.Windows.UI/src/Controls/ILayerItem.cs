using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// represents an item that is displayed over the superimposedpanel
    /// </summary>
    internal interface ILayerItem
    {
        /// <summary>
        /// indicates that this item is closed.
        /// </summary>
        void OnClose();
    }
}
