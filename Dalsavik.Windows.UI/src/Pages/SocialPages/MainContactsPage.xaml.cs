/*
 * Contacts page that, when its invitation control raises an import for an external network,
 * navigates to an ExternalImportView for that network.
 */
using System.Windows;
using System.Windows.Controls;

using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.Pages.SocialPages
{
    /// <summary>
    /// Interaction logic for MainContactsPage.xaml
    /// </summary>
    public partial class MainContactsPage : Page
    {
        public MainContactsPage()
        {
            InitializeComponent();
        }

        private void ContactsInvitationControl_OnOnImport(object sender, ExternalNetworkEventArgs e)
        {
            Dalsavik.Windows.UI.ViewsPages.ExternalImportView view = new Dalsavik.Windows.UI.ViewsPages.ExternalImportView(e.Network);
            this.NavigationService.Navigate(view);
            // The import starts only after Navigate has been called, on the view created for
            // e.Network.
            view.StartImport();
        }
    }
}
