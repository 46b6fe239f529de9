/*
 * Shows a balloon for a meeting chat event that rings the bell sound on the phone device. Its OK
 * command makes sure a main window exists, asks the application to open that meeting's chat, and
 * then closes the balloon.
 */
using GalaSoft.MvvmLight.Command;
using H.NotifyIcon;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI;
using Dalsavik.Windows.Common.Audio;
using System.Windows;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Interaction logic for ChatNotif.xaml
    /// </summary>
    public partial class ChatNotif : UINotifControl
    {
        private UIMeetingEvent m_MeetingEvent;
        public ChatNotif(UIMeetingEvent meeting)
        {
            m_MeetingEvent = meeting;
            this.InitializeComponent();
            // The XAML binds directly to the meeting event, not to this control.
            this.DataContext = meeting;
            Sound = Sounds.NotifBell;
            DevicePlay = PlayOn.Phone;
            CloseCommand = new RelayCommand(DoClose);
        }

        public LoginViewModel Login { get; private set; }

        /// <summary>
        /// Closes the balloon of whichever taskbar icon hosts this control, and does nothing when
        /// the control is not inside one.
        /// </summary>
        protected virtual void DoClose()
        {
            TaskbarIcon ti = TaskbarIcon.GetParentTaskbarIcon(this);
            if(ti != null)
                ti.CloseBalloon();
        }
        private RelayCommand m_OkCommand;
        public RelayCommand OkCommand
        {
            get
            {
                // Created on first access and cached, so bindings always get the same command
                // instance.
                return m_OkCommand ?? (m_OkCommand = new RelayCommand(() =>
                {
                    // if main wnd is closed, we must show it
                    if (Application.Current.MainWindow == null)
                    {
                        // if shows as modal, it might throw an exception
                        // because the application is shoutting down
                        Application.Current.MainWindow = new MainWindow();
                        // Show, not ShowDialog, keeps the handler from blocking here while the
                        // message below still needs to be sent.
                        Application.Current.MainWindow.Show();
                    }

                    // Sent only after the window check, so a window exists to react to the
                    // ShowChat state.
                    ApplicationStateMessage.Send(
                        ApplicationState.ShowChat, m_MeetingEvent.Meeting);

                    DoClose();

                }));
            }
        }


    }
}
