/*
 * Code-behind for the account detail page. Its one handler sends the hosting NavigationService to
 * a new AccountUserAvatarPage, which navigates back to a fresh detail page when it finishes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Pages.AccountPages
{
    /// <summary>
    /// Logique d'interaction pour AccountUserDetailPage.xaml
    /// </summary>
    public partial class AccountUserDetailPage : Page
    {
        public AccountUserDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Navigates to a new instance each time, so the avatar page starts with its preview
        /// hidden.
        /// </summary>
        private void EditProfileBtn_OnClick(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new AccountUserAvatarPage());
        }
    }
}
