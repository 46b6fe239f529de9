/*
 * Gives a conference participant a ping-back command, offered only while their status is missed,
 * declined, later or left; if the ping reports failure, the status saved when the command ran is
 * put back. Each status change goes through updateStatus, which re-checks whether the command can
 * run so bound controls stay in step.
 */
namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    using GalaSoft.MvvmLight.Command;
    using Dalsavik.IM.Model;
    using Dalsavik.IM.Model.Domain.Conferences;
    using Dalsavik.Presentation.Enums;
    using Dalsavik.Presentation.ViewModel;
    using log4net;


    /// <summary>
    /// Represents the behaviour of a user.
    /// </summary>
    public class UIConferenceUser : UIConferenceWhipperUser
    {
        private static ILog _log = LogManager.GetLogger(typeof(UIConferenceUser));
        private RelayCommand m_PingBack;

        /// <summary>
        /// Initializes a new instance of <see cref="UIConferenceUser"/>.
        /// </summary>
        public UIConferenceUser(IConferenceUser confUser, ConferenceViewModel conference)
            : base(confUser, conference)
        {

        }

        public override RelayCommand PingBack
        {
            get
            {
                // Built on first access and cached, so every status change re-queries the same
                // command instance.
                return m_PingBack ?? (m_PingBack = new RelayCommand(() =>
                {
                    var oldStatus = Status;
                    m_conferenceUser.PingBack((e) =>
                    {
                        if (!e.Success)
                        {
                            Status = oldStatus;
                        }
                    });

                },
                () => Status == UserStatus.Missed ||
                    Status == UserStatus.Decline ||
                    Status == UserStatus.Later ||
                    Status == UserStatus.Left));
            }
        }

        protected override void updateStatus(UserStatus status)
        {
            base.updateStatus(status);

            // Without this, a bound control would keep its old enabled state when the status
            // enters or leaves the four pingable values.
            PingBack.RaiseCanExecuteChanged();
        }
    }
}
