/*
 * Contact filter user control whose code-behind only builds the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.ViewsControls
{
    /// <summary>
    /// Logique d'interaction pour ContactFilterView.xaml
    /// </summary>
    public partial class ContactFilterView : UserControl
    {
        public ContactFilterView()
        {
            InitializeComponent();
        }
    }
}
