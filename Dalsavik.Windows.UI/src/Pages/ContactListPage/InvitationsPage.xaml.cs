/*
 * Connects an invitations tab to a ContactsEventsViewModel: selecting the tab makes the view model
 * load lazily, and leaving the tab makes it commit its view, each after the base tab handling has
 * run.
 */
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;
using System.Windows;
namespace Dalsavik.Windows.UI.Pages.ContactListPage
{
    /// <summary>
    /// Interaction logic for InvitationsPage.xaml
    /// </summary>
    public partial class InvitationsPage : TabItemFooter
    {
        #region Init
        public InvitationsPage()
        {
            InitializeComponent();
        }
        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            // Only a ContactsEventsViewModel is loaded here; any other DataContext, or none, is skipped
            // silently.
            ContactsEventsViewModel viewModel = this.DataContext as ContactsEventsViewModel;
            if (viewModel != null)
            {
                viewModel.LazyLoading();
            }
        }
        /// <summary>
        /// The base unselect handling runs before the commit; a DataContext that is not a
        /// ContactsEventsViewModel commits nothing.
        /// </summary>
        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            ContactsEventsViewModel viewModel = this.DataContext as ContactsEventsViewModel;
            if (viewModel != null)
            {
                viewModel.CommitView();
            }
        }
        #endregion
    }
}
