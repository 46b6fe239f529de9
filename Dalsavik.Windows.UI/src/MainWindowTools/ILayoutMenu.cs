using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    /// <summary>
    /// represents the settings menu interface
    /// </summary>
    internal interface ILayoutMenu
    {
        /// <summary>
        /// get or set the DalsavikPage wich content is displayed in the menu.
        /// </summary>
        DalsavikPage MenuContent { get; set; }
    }
}
