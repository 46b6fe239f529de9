/*
 * Scheduled participant without a user profile, described only by email address and reply status.
 */
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Activities
{
    class ScheduledExternalParticipant : IScheduledExternalParticipant
    {
        public ScheduledParticipantStatus Status
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }
    }
}
