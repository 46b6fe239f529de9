/*
 * Popup content with no behaviour in code: it loads its markup and implements IMessageContent,
 * which adds no members here.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Messages.Contents;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for ConnectionLostPopup.xaml
    /// </summary>
    public partial class ConnectionLostPopup : UserControl, IMessageContent
    {
        public ConnectionLostPopup()
        {
            InitializeComponent();
        }
    }
}
