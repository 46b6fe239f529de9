/*
 * Notifies the user of an incoming conference call. It is queued ahead of low-priority
 * notifications, loops a ring on the phone device for up to 30 seconds, and closes as soon as the
 * underlying message reports it is out of date.
 */
using Dalsavik.Presentation.Messages;
using Dalsavik.Windows.Common.Audio;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Interaction logic for ConferenceCallNotif.xaml
    /// </summary>
    public partial class ConferenceCallNotif : MessageNotification
    {
        public ConferenceCallNotif(UIMessageAction msg)
            : base(msg)
        {
            // Subscribed before anything else, so an expiry raised by the message at any later
            // point removes this notification from the queue.
            msg.OutDated += msg_OutDated;

            this.InitializeComponent();
            Priority = NotifPriority.high;

            Sound = Sounds.NotifRing;
            RepeatSound = true;

            DevicePlay = PlayOn.Phone;

            Duration = System.TimeSpan.FromSeconds(30);
        }

        private void msg_OutDated(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
