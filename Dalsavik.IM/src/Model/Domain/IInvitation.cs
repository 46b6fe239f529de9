/*
 * Offers three answers to a conference invitation: only Accept returns a ConferenceResult, while
 * Later and Decline report bare success or failure.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// An invitation to a conference, keyed by ConferenceId.
    /// </summary>
    public interface IInvitation : IHasKey<Guid>
    {
        event EventHandler<NotificationEventArgs<CanceledInvitationNotification>> OnInvitationCanceled;

        Guid ConferenceId { get; }
        Guid Inviter { get; }
        IConferenceInfos Infos { get; }
        /// <summary>
        /// Inviter and Guests hold user ids, not profiles, unlike Infos.Owner.
        /// </summary>
        IEnumerable<Guid> Guests { get; }

        void Accept(Action<ExecutionCallback<ConferenceResult>> callback);
        void Later(Action<ExecutionCallback> callback);
        void Decline(Action<ExecutionCallback> callback);
    }
}
