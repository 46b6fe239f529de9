/*
 * Offers an update in a tray balloon. Clicking the download link starts the update through the
 * status service and then closes the balloon.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using H.NotifyIcon;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Interaction logic for UpdateNotif.xaml
    /// </summary>
    public partial class UpdateNotif : UINotifControl
    {
        public UpdateNotif()
        {
            this.DataContext = this;
            this.InitializeComponent();
            CloseCommand = new RelayCommand(DoClose);
        }

        protected virtual void DoClose()
        {
            TaskbarIcon ti = TaskbarIcon.GetParentTaskbarIcon(this);
            // The null-conditional lets the close do nothing when the control is not hosted in a
            // taskbar icon.
            ti?.CloseBalloon();
        }

        private void DownloadLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The update is started before the balloon closes, so the click always triggers it
            // even though the control is then dismissed.
            ViewModelLocator.Instance.StatusService.Update();
            DoClose();
        }
    }
}
