/*
 * Activity filter user control; its code-behind only builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.ViewsControls
{
    /// <summary>
    /// Logique d'interaction pour ActivitiesFilterView.xaml
    /// </summary>
    public partial class ActivitiesFilterView : UserControl
    {
        public ActivitiesFilterView()
        {
            
            InitializeComponent();
        }


    }
}
