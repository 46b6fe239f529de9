/*
 * Ties a tab page's selection to an ActivitiesViewModel, so that selecting the tab starts the view
 * model's lazy loading and leaving it commits the view; a button also shows a popup about
 * scheduling.
 */
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Popups;
using Dalsavik.Presentation.ViewModel;
using System.Windows;
using System.Windows.Controls;
namespace Dalsavik.Windows.UI.Pages.ContactListPage
{
    /// <summary>
    /// Interaction logic for ActivitiesPage.xaml
    /// </summary>
    public partial class ActivitiesPage : TabItemFooter
    {
        public ActivitiesPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the base selection handling first, then starts loading only when the DataContext is
        /// an ActivitiesViewModel; with any other DataContext, or none, nothing loads.
        /// </summary>
        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            ActivitiesViewModel viewModel = this.DataContext as ActivitiesViewModel;
            if (viewModel != null)
            {
                viewModel.LazyLoading();
            }
        }
        /// <summary>
        /// Counterpart of OnSelected: leaving the tab makes the view model commit its view, again
        /// only for an ActivitiesViewModel DataContext.
        /// </summary>
        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            ActivitiesViewModel viewModel = this.DataContext as ActivitiesViewModel;
            if (viewModel != null)
            {
                viewModel.CommitView();
            }
        }
        /// To build schedule message
        private void ScheduleBtn_Click(object sender, RoutedEventArgs e)
        {
            Dalsavik.Windows.UI.Popups.HowToSchedulePopup popup = new Dalsavik.Windows.UI.Popups.HowToSchedulePopup();
            // The popup is wrapped in a UIMessageContent tagged with the contactlist location, and
            // that wrapper is what gets shown.
            UIMessageContent msg = new Dalsavik.Windows.UI.Popups.UIMessageContent(popup, Popups.location.contactlist);
            msg.ShowMessage();
        }
    }
}
