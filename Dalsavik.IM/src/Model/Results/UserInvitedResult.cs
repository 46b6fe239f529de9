/*
 * Response holding an IConferenceUser; InternalUser casts it with as, so it is null when User is
 * null or is not a concrete ConferenceUser.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Results
{
    public class UserInvitedResult : Response, IResult
    {
        public IConferenceUser User
        {
            get;
            set;
        }

        internal ConferenceUser InternalUser
        {
            get
            {
                return User as ConferenceUser;
            }
        }
    }
}
