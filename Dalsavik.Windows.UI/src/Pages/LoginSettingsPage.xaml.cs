/*
 * Code-behind for the settings page reached from the login screen. Apply or Cancel is forwarded to
 * each InteractiveTabItem in Tabs, and then an ApplicationState.Login message is sent. Here the
 * tab loop runs synchronously on the calling thread, so every OnApply or OnCancel finishes before
 * the state message goes out.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Dalsavik.Presentation;
using Dalsavik.Windows.UI.Controls;
using GalaSoft.MvvmLight.Threading;

using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.ApplicationMessage;

namespace Dalsavik.Windows.UI.Pages
{
    /// <summary>
    /// Logique d'interaction pour LoginSettingsPage.xaml
    /// </summary>
    public partial class LoginSettingsPage : DalsavikPage
    {

        public string UIVersion
        {
            get
            {
                return StatusServiceViewModel.UiVersion;
            }
        }

        public LoginSettingsPage()
        {
            InitializeComponent();
        }

        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {
            // Every item in Tabs must be an InteractiveTabItem; Cast throws InvalidCastException
            // on the first item that is not.
            var tabs = Tabs.Items.Cast<InteractiveTabItem>();
            foreach (var tabItem in tabs)
            {
                tabItem.OnApply();
            }

            // Close Settings Page   
            ApplicationStateMessage.Send(ApplicationState.Login, null);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            var tabs = Tabs.Items.Cast<InteractiveTabItem>();
            foreach (var tabItem in tabs)
            {
                tabItem.OnCancel();
            }

            // Close Settings Page   
            ApplicationStateMessage.Send(ApplicationState.Login, null);
        }
    }
}
