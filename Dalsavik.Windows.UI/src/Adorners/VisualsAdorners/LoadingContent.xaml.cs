/*
 * Code-behind for the loading visual; its constructor only loads the markup defined in XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Adorners.VisualsAdorners
{
    /// <summary>
    /// Logique d'interaction pour LoadingContent.xaml
    /// </summary>
    public partial class LoadingContent : UserControl
    {
        public LoadingContent()
        {
            InitializeComponent();
        }
    }



}
