/*
 * Events user control whose code-behind only builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.ViewsControls
{
    /// <summary>
    /// Logique d'interaction pour EventsView.xaml
    /// </summary>
    public partial class EventsView : UserControl
    {
        public EventsView()
        {
            
            InitializeComponent();
        }
    }
}
