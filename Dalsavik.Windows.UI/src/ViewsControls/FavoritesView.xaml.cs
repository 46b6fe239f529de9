/*
 * Favorites view that, each time it loads, publishes two action favorites to the shared contacts
 * view model for display. Each favorite carries a name, a tag, a pack URI icon from the resources
 * assembly and an Action. That Action sends an application-state message with a null payload when
 * invoked.
 */
namespace Dalsavik.Windows.UI.ViewsControls {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using GalaSoft.MvvmLight.Command;
    using Dalsavik.Presentation;
    using Dalsavik.Presentation.Data;
    using Dalsavik.Presentation.Data.Favorites;
    using Dalsavik.Windows.Common.ApplicationMessage;
    using Dalsavik.Windows.UI;
    using Dalsavik.Windows.UI.Commands.ContactView;

    /// <summary>
    /// Interaction logic for FavoritesView.xaml
    /// </summary>
    public partial class FavoritesView : UserControl {
        public FavoritesView() {
            InitializeComponent();

            this.Loaded += FavoritesView_Loaded;
        }

        /// <summary>
        /// Loaded can fire more than once for the same control, and each time a new two-item array
        /// replaces the previous list.
        /// </summary>
        void FavoritesView_Loaded(object sender, RoutedEventArgs e) {

            var f1 = new UIActionFavorite() { Action = () => { ApplicationStateMessage.Send(ApplicationState.DisplayNotification, null); }, Name = "Experience Dalsavik", Tag = "Call", Icon = new Uri("pack://application:,,,/Dalsavik.Windows.Resources;component/Images/Icons/Favorites/Experience.png", UriKind.RelativeOrAbsolute) };
            var f2 = new UIActionFavorite() { Action = () => { ApplicationStateMessage.Send(ApplicationState.CallContactDirectoryCreateFromAddContactNow, null); }, Name = "Invite contacts", Icon = new Uri("pack://application:,,,/Dalsavik.Windows.Resources;component/Images/Icons/Favorites/AddContact.png", UriKind.RelativeOrAbsolute), Tag = "Join" };

            ViewModelLocator.Instance.Contacts.UIFavrovite = new[]{
                f1,
                f2,
            };
        }


    }
}
