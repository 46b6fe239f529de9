/*
 * Pairs read-only contact state with three requests and five change events; because the requests
 * answer through callbacks, the getters keep their old values until the matching event reports the
 * change.
 */
using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact of the signed-in user, keyed by UserId. The requests only dispatch; the events
    /// tell when the contact changed.
    /// </summary>
    public interface IContact : IHasKey<Guid>
    {
        event EventHandler<NotificationEventArgs<PresenceNotification>> OnPresenceChanged;
        event EventHandler<NotificationEventArgs<ProfileNotification>> OnProfileUpdated;
        event EventHandler<NotificationEventArgs<GroupIdNotification>> OnGroupChanged;
        /// <summary>
        /// OnMessageReceived and OnMessageSent share MessageNotification, so the direction is known
        /// only from which event fired.
        /// </summary>
        event EventHandler<NotificationEventArgs<MessageNotification>> OnMessageReceived;
        event EventHandler<NotificationEventArgs<MessageNotification>> OnMessageSent;

        Guid UserId { get; }
        string Login { get; }
        string Nickname { get; }
        PresenceType Presence { get; }
        /// <summary>
        /// A GroupId, not a bare Guid, so contacts in well-known groups, which all share
        /// Guid.Empty, are told apart by GroupType.
        /// </summary>
        GroupId GroupId { get; }

        void ChangeGroup(GroupId newGroupId, Action<ExecutionCallback> callback);
        void Remove(Action<ExecutionCallback> callback);
        void UpdateContactProfile(string nickName, string country, string city, string company, string jobTitle, Action<ExecutionCallback> callback);
    }
}
