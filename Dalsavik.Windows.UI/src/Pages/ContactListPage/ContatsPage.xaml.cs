/*
 * Code-behind for the contacts tab that mostly adjusts input routing: it swallows some mouse
 * events, moves focus off the filter box on Enter and opens the audio settings when one element is
 * clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dalsavik.Windows.UI.Pages.ContactListPage {
    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Command;
    using Dalsavik.Windows.Common;
    using Dalsavik.Windows.Common.ApplicationMessage;
    using Dalsavik.Windows.UI.Controls;
    using Dalsavik.Windows.UI.Commands;
    using Dalsavik.Presentation;
    using Dalsavik.Presentation.ViewModel;
    using System.Web;
    using Dalsavik.Presentation.Data;


    /// <summary>
    /// Logique d'interaction pour ContatsPage.xaml
    /// </summary>
    public partial class ContatsPage : TabItemFooter {
        public ContatsPage(){
            InitializeComponent();
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
        }

        #region Private Interface Member
        private void checkEmptyContactList() {
            // Show the invite contat view if the list is empty
            if(ViewModelLocator.Instance.ContactManager.EmptyContactList)
                DalsavikCommands.SearchContact.Execute(null);
        }
        #endregion

        private void BtnExpend_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            // Marking the preview event handled keeps the double-click from reaching the element
            // and its ancestors.
            e.Handled = true;
        }

        private void FilterTB_PreviewKeyDown(object sender, KeyEventArgs e) {
            if(Key.Return == e.Key) {
                // Moving keyboard focus to grid takes it off the filter box, so Enter ends typing
                // in the filter.
                Keyboard.Focus(grid);
            }
        }

        private void nomic_MouseDown(object sender, MouseButtonEventArgs e) {
            // Sends an application state message asking for a slide to the menu item named
            // AudioSettings.
            ApplicationStateMessage.Send(ApplicationState.slidMenuItem, "AudioSettings");
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e) {
            // Stops the mouse-down from bubbling up to the elements that contain this control.
            e.Handled = true;
        }

        
    }
}
