/*
 * Page showing one meeting's details. Each navigation marks the meeting read and replaces a
 * disposable details object. That object is disposed on unload or on the next navigation.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Interaction logic for MeetingDetailsView.xaml
    /// </summary>
    public partial class MeetingDetailsView : DalsavikPage
    {
        private UIMeetingDetails _details;
        private UIMeeting olmeeting;

        public MeetingDetailsView()
        {
            this.InitializeComponent();
            this.Unloaded += MeetingDetailsView_Unloaded;
        }

        private void MeetingDetailsView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.clearDetails();
        }

        /// <summary>
        /// The null check makes repeated calls harmless, since Unloaded and NavigateTo both call
        /// this.
        /// </summary>
        private void clearDetails()
        {
            if (this._details != null)
            {
                this._details.Dispose();
                this._details = null;
            }
        }

        public override void NavigateTo(object param)
        {
            // The argument must be a UIMeeting; otherwise meeting is null and the MarkAsRead call
            // below throws.
            var meeting = param as UIMeeting;
            if (olmeeting != null)
            {
                // The previous meeting is marked read again before its details are disposed.
                this.olmeeting.MarkAsRead.Execute(null);
            }
            clearDetails();
            meeting.MarkAsRead.Execute(null);
            olmeeting = meeting;
            _details = new UIMeetingDetails(meeting);
            this.DataContext = this._details;
        }
    }
}
