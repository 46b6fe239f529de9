/*
 * Turns a received contact request into accept or decline requests sent through the executor kept
 * by InvitationEventBase; both requests carry the sender's id, which comes from InternalProfile,
 * and only Accept answers with a ContactResult.
 */
using System;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact request received from InternalProfile, keyed by that user's id.
    /// </summary>
    internal class ReceivedContactEvent : InvitationEventBase, IReceivedInAppContactEvent
    {
        public ReceivedContactEvent(IRequestExecutor requestExecutor) : base(requestExecutor)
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

        /// <summary>
        /// Must be set before Key, Profile, Accept or Decline is used, since Key reads its UserId.
        /// </summary>
        internal ShortProfile InternalProfile { get; set; }

        public void Accept(Action<ExecutionCallback<ContactResult>> callback)
        {
            RequestExecutor.DispatchAsync<ContactResult>(new AcceptContactRequest { ContactId = Key }, callback);
        }

        public void Decline(Action<ExecutionCallback> callback)
        {
            // Fills UserId where Accept fills ContactId; both take the value of Key.
            RequestExecutor.DispatchAsync(new DeclineContactRequest { UserId = Key }, callback);
        }
    }
}
