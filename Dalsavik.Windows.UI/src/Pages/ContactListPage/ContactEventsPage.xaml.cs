/*
 * Contact events tab that asks its ContactsEventsViewModel to load when the tab is selected and to
 * commit its view when it is deselected.
 */
using System.Windows;

namespace Dalsavik.Windows.UI.Pages.ContactListPage {
    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Command;
    using Dalsavik.Presentation.ViewModel;
    using Dalsavik.Windows.Common;
    using Dalsavik.Windows.UI.Controls;
    using Dalsavik.Presentation;

    /// <summary>
    /// Logique d'interaction pour ContactEventsPage.xaml
    /// </summary>
    public partial class ContactEventsPage : TabItemFooter {
        public ContactEventsPage(){
            InitializeComponent();
        }

        protected override void OnSelected(RoutedEventArgs e) {
            base.OnSelected(e);
            // Base handling runs first. A DataContext that is not a ContactsEventsViewModel leaves
            // both hooks doing nothing.
            ContactsEventsViewModel vm = this.DataContext as ContactsEventsViewModel;
            if(vm != null)
                vm.LazyLoading();
        }

        protected override void OnUnselected(RoutedEventArgs e) {
            base.OnUnselected(e);
            ContactsEventsViewModel vm = this.DataContext as ContactsEventsViewModel;
            if(vm != null) {
                vm.CommitView();
            }
        }
    }
}
