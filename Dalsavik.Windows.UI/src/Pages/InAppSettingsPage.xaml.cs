/*
 * Code-behind for the in-app settings page. It exposes the UI version and, from a string
 * navigation parameter, selects a tab and sometimes a sub-page. On Apply or Cancel it forwards the
 * action to every tab item and then sends an Idle application-state message. NavigateTo reloads
 * the profile editor before choosing a tab, so the tabs show current profile data. Both buttons
 * run the tab loop in a task started with Task.Factory.StartNew and send the state message at
 * once, without waiting for that task.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.ViewsPages;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.Data;
using Dalsavik.Windows.Common;
using Dalsavik.Windows.Common.ApplicationMessage;

namespace Dalsavik.Windows.UI.Pages
{
    public partial class InAppSettingsPage : DalsavikPage
    {
        /// <summary>
        /// Read-only pass-through to the static StatusServiceViewModel.UiVersion, with no change
        /// notification of its own.
        /// </summary>
        public string UIVersion
        {
            get
            {
                return StatusServiceViewModel.UiVersion;
            }
        }

        public InAppSettingsPage()
        {
            InitializeComponent();
        }

        public override void NavigateTo(object param)
        {
            // Reload the ProfileEditor to get the last data
            ViewModelLocator.Instance.ProfileEditor.ReLoad();

            // Check the navigation parameters
            if (param is string)
            {
                // A string that matches no case, or a parameter that is not a string, leaves the
                // tab selection as it was; only the profile reload happens.
                switch ((string)param)
                {
                    case "AccountSettings":
                        // The account tab is first pointed at a pack URI for the user-detail page
                        // and then selected; "EditAvatar" reuses the same tab with the avatar
                        // page.
                        AccountSettingsTab.goTo("/Dalsavik.Windows.UI;component/Pages/AccountPages/AccountUserDetailPage.xaml");
                        AccountSettingsTab.IsSelected = true;
                        break;
                    case "EditAvatar":
                        AccountSettingsTab.goTo("/Dalsavik.Windows.UI;component/Pages/AccountPages/AccountUserAvatarPage.xaml");
                        AccountSettingsTab.IsSelected = true;
                        break;
                    case "AuthenticationSettings":
                        AuthenticationSettingsTab.IsSelected = true;
                        break;
                    case "AudioSettings":
                        AudioSettingsTab.IsSelected = true;
                        break;
                    case "NetworkSettings":
                        NetworkSettingsTab.IsSelected = true;
                        break;
                    case "VersionSettings":
                        VersionSettingsTab.IsSelected = true;
                        break;
                }
            }
        }

        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                // Cast is lazy, so an item in Tabs that is not an InteractiveTabItem throws
                // InvalidCastException inside the task, during the loop.
                var tabs = Tabs.Items.Cast<InteractiveTabItem>();
                foreach (var tabItem in tabs)
                {
                    tabItem.OnApply();
                }
            });

            // Close Settings Page   
            ApplicationStateMessage.Send(ApplicationState.Idle, null);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                var tabs = Tabs.Items.Cast<InteractiveTabItem>();
                foreach (var tabItem in tabs)
                {
                    tabItem.OnCancel();
                }
            });

            // Close Settings Page   
            ApplicationStateMessage.Send(ApplicationState.Idle, null);
        }
    }
}
