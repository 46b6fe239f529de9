/*
 * A contact-list tab that ties selection to data. Selecting the tab asks a
 * ScheduledConferenceViewModel DataContext to load lazily, and leaving the tab marks scheduled
 * badges as read through the shared ViewModelLocator.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Pages.ContactListPage
{
    /// <summary>
    /// Interaction logic for SheduledPage.xaml
    /// </summary>
    public partial class SheduledPage : TabItemFooter
    {
        public SheduledPage()
        {
            InitializeComponent();
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);            
            
            // handle lazy loading
            ScheduledConferenceViewModel itemSource = this.DataContext as ScheduledConferenceViewModel;
            // Any other DataContext type, or none at all, simply skips loading.
            if (itemSource != null)
                itemSource.LazyLoading();
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);            
            // This runs on leaving the tab rather than on entering it, so the badge stays visible
            // while the tab is open.
            Presentation.ViewModelLocator.Instance.Badges.ReadScheduled();
        }
    }
}
