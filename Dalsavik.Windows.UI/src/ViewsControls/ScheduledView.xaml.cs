/*
 * Code-behind for a scheduled-conferences view that loads its XAML and exposes a NavigateTo taking
 * a contact-view command.
 */
namespace Dalsavik.Windows.UI.ViewsControls {
    using System.Windows;
    using System.Windows.Controls;
    using Dalsavik.Windows.UI.Commands.ContactView;

    /// <summary>
    /// Logique d'interaction pour ScheduledView.xaml
    /// </summary>
    public partial class ScheduledView : UserControl {

        public ScheduledView() {
            InitializeComponent();
        }

        internal void NavigateTo(BaseContactViewCommand cmd) {            
        }

       
    }
}
