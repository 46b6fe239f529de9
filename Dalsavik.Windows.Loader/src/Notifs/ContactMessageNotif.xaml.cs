/*
 * Shows a contact message at low priority, so a high-priority notification can take its place
 * while it is on screen.
 */
using Dalsavik.Presentation.Messages;
using System.Windows.Controls;
using Dalsavik.Windows.Common.Audio;

namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Interaction logic for ContactMessageNotif.xaml
    /// </summary>
    public partial class ContactMessageNotif : MessageNotification
    {
        public ContactMessageNotif(UIMessageAction msg)
            : base(msg)
        {
            Priority = NotifPriority.low;
            this.InitializeComponent();
        }

    }

    
}
