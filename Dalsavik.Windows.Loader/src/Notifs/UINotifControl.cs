using System.Windows;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Tray pop-up with a close command for its close button; by default it closes through the
    /// queue.
    /// </summary>
    public class UINotifControl : Notification
    {
        public static readonly DependencyProperty CloseCommandProperty =
            DependencyProperty.Register("CloseCommand", typeof(RelayCommand), typeof(UINotifControl));

        public UINotifControl()
        {
            CloseCommand = new RelayCommand(Close);
        }

        public RelayCommand CloseCommand
        {
            get { return (RelayCommand)GetValue(CloseCommandProperty); }
            set { SetValue(CloseCommandProperty, value); }
        }
    }
}
