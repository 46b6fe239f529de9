/*
 * Code-behind for a contact-events view that only loads its XAML.
 */
namespace Dalsavik.Windows.UI.ViewsControls {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ContactEventsView.xaml
    /// </summary>
    public partial class ContactEventsView : UserControl {

        public ContactEventsView() {
            InitializeComponent();
        }

    }
}
