using System;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact request this user sent in the application to InternalProfile, keyed by that
    /// user's id.
    /// </summary>
    internal class RequestedInAppContactEvent : RequestedInvitationBase, IRequestedInAppContactEvent
    {
        public RequestedInAppContactEvent(IRequestExecutor requestExecutor) : base(requestExecutor)
        {
        }

        public override Guid Key
        {
            get { return InternalProfile.UserId; }
        }

        public IShortProfile Profile
        {
            get { return InternalProfile; }
        }

        internal ShortProfile InternalProfile { get; set; }
    }
}
