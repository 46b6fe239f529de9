/*
 * Notifies the user of a scheduled conference call, set up exactly like the incoming-call
 * notification. It is queued at high priority, loops a ring on the phone device, and times out
 * after 30 seconds. It also closes as soon as its message reports it is out of date, so an expired
 * invitation does not keep ringing.
 */
using System;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.UI;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.ApplicationMessage;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Windows.Common.Audio;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Interaction logic for ScheduledConferenceCallNotif.xaml
    /// </summary>
    public partial class ScheduledConferenceCallNotif : MessageNotification
    {
       
        public ScheduledConferenceCallNotif(UIMessageAction msg)
            : base(msg)
        {
            // Subscribed before the component loads, so expiry removes this notification whether
            // it is pending or showing.
            msg.OutDated += msg_OutDated;

            this.InitializeComponent();
            Priority = NotifPriority.high;

            Sound = Sounds.NotifRing;
            RepeatSound = true;

            DevicePlay = PlayOn.Phone;

            Duration = System.TimeSpan.FromSeconds(30);
        }

        private void msg_OutDated(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
