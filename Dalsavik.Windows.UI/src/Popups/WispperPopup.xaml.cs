/*
 * Popup user control whose code-behind only builds the layout declared in its matching XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Logique d'interaction pour WispperPopup.xaml
    /// </summary>
    public partial class WispperPopup : UserControl
    {
        public WispperPopup()
        {
            
            InitializeComponent();
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
           
        }
    }
}
