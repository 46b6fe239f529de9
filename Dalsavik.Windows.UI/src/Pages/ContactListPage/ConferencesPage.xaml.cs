/*
 * Conferences tab of the contact list: it asks its ActivitiesViewModel to load when the tab is
 * selected and to commit its view when it is deselected. Navigation commands are forwarded to the
 * inner list.
 */
namespace Dalsavik.Windows.UI.Pages.ContactListPage {
    using Dalsavik.Windows.UI.Controls;
    using Dalsavik.Windows.UI.Commands.ContactView;
    using Dalsavik.Presentation.ViewModel;
    using System.Windows;

    /// <summary>
    /// Logique d'interaction pour ConferencesPage.xaml
    /// </summary>
    public partial class ConferencesPage : TabItemFooter {
        public ConferencesPage(){
            InitializeComponent();
        }

        protected override void OnSelected(RoutedEventArgs e) {
            base.OnSelected(e);
            // The as-cast skips the call when the DataContext is missing or of another type.
            ActivitiesViewModel vm = this.DataContext as ActivitiesViewModel;
            if(vm != null)
                vm.LazyLoading();
        }

        protected override void OnUnselected(RoutedEventArgs e) {
            base.OnUnselected(e);
            ActivitiesViewModel vm = this.DataContext as ActivitiesViewModel;
            if(vm != null) {
                vm.CommitView();
            }
        }

        internal void NavigateTo(BaseContactViewCommand cmd){
            ActivitiesViewLst.NavigateTo(cmd);
        }
    }
}
