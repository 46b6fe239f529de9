/*
 * Scheduled participant that has an account: besides status and email it holds the internal
 * ShortProfile, which is exposed read-only as UserProfile.
 */
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Activities
{
    class ScheduledDalsavikParticipant : IScheduledDalsavikParticipant
    {
        public ScheduledParticipantStatus Status
        {
            get;
            set;
        }

        public IBaseProfile UserProfile
        {
            get { return InternalUser; }
        }

        public string Email
        {
            get;
            set;
        }

        internal ShortProfile InternalUser
        {
            get;
            set;
        }
    }
}
