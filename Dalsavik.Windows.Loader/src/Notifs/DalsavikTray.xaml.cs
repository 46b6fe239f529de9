using System.Windows;
using H.NotifyIcon;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// The tray icon: shows the notification balloons, and its menu does what the jump list does
    /// (Show, Log out, Quit).
    /// </summary>
    public partial class DalsavikTray : TaskbarIcon
    {
        public DalsavikTray()
        {
            InitializeComponent();
            // The icon is in no window, so it is created here.
            ForceCreate(false);
        }

        private void Show_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).ShowMainWindows();
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            CoreCommandMessage.Send(CoreCommand.Logout);
        }

        private void Quit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }
    }
}
