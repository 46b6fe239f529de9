/*
 * The public methods only send requests through the request executor, and the result reaches the
 * caller through the callback; they change nothing on the contact themselves. The internal Raise
 * methods apply an update and fire the matching event. Presence, group and profile are kept on the
 * contact, while messages are only passed to handlers.
 */
using System;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact, keyed by UserId. Profile stays null until a profile of this user is loaded.
    /// Each Raise method stores the new value before notifying, so handlers read it from the
    /// contact.
    /// </summary>
    internal class Contact : IContact
    {
        /// <summary>
        /// The executor is the contact's only dependency; the container supplies it when it builds
        /// the contact.
        /// </summary>
        public Contact(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        /// <summary>
        /// Key mirrors UserId, so both change together.
        /// </summary>
        public Guid Key
        {
            get { return UserId; }
        }

        #region Events

        public event EventHandler<NotificationEventArgs<PresenceNotification>> OnPresenceChanged;
        public event EventHandler<NotificationEventArgs<ProfileNotification>> OnProfileUpdated;
        public event EventHandler<NotificationEventArgs<GroupIdNotification>> OnGroupChanged;
        public event EventHandler<NotificationEventArgs<MessageNotification>> OnMessageReceived;
        public event EventHandler<NotificationEventArgs<MessageNotification>> OnMessageSent;

        #endregion

        #region Properties

        public Guid UserId { get; set; }
        public string Login { get; set; }
        public string Nickname { get; set; }
        public PresenceType Presence { get; set; }
        public GroupId GroupId { get; set; }

        /// <summary>
        /// Internal; RaiseProfileUpdated replaces it, and the setter can also assign it directly.
        /// </summary>
        internal Profile Profile { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// GroupId changes once the server accepted the move.
        /// </summary>
        public void ChangeGroup(GroupId newGroupId, Action<ExecutionCallback> callback)
        {
            // Passes the contact object itself rather than its id; the outcome reaches the caller
            // only through the callback.
            m_requestExecutor.DispatchAsync(new ChangeContactGroupRequest { Contact = this, NewGroupId = newGroupId }, callback);
        }

        public void Remove(Action<ExecutionCallback> callback)
        {
            // Nothing is removed locally here; the callback reports the outcome of the request.
            m_requestExecutor.DispatchAsync(new RemoveContactRequest { Contact = this }, callback);
        }

        public void UpdateContactProfile(string nickName, string country, string city, string company, string jobTitle, Action<ExecutionCallback> callback)
        {
            // Only the id is sent, unlike ChangeGroup and Remove; none of the passed fields are
            // stored on this contact or its Profile.
            m_requestExecutor.DispatchAsync(new UpdateContactProfileRequest
            {
                ContactId = UserId,
                NickName = nickName,
                Country = country,
                City = city,
                Company = company,
                JobTitle = jobTitle
            }, callback);
        }

        internal void RaisePresenceChanged(PresenceType presence)
        {
            Presence = presence;
            // The null check skips raising an event that has no subscribers; handlers run on the
            // thread that calls this method.
            if (OnPresenceChanged != null)
                OnPresenceChanged(this, new NotificationEventArgs<PresenceNotification>(new PresenceNotification(presence)));
        }

        internal void RaiseProfileUpdated(Profile profile)
        {
            Profile = profile;
            // A null profile is stored and still announced.
            if (OnProfileUpdated != null)
                OnProfileUpdated(this, new NotificationEventArgs<ProfileNotification>(new ProfileNotification(profile)));
        }

        internal void RaiseGroupChanged(GroupId groupId)
        {
            GroupId = groupId;
            if (OnGroupChanged != null)
                OnGroupChanged(this, new NotificationEventArgs<GroupIdNotification>(new GroupIdNotification(groupId)));
        }

        /// <summary>
        /// Messages are not stored, so handlers get them only from the notification, together with
        /// the date.
        /// </summary>
        internal void RaiseMessageReceived(string message, DateTime date)
        {
            if (OnMessageReceived != null)
                OnMessageReceived(this, new NotificationEventArgs<MessageNotification>(new MessageNotification(message, date)));
        }

        internal void RaiseMessageSent(string message, DateTime date)
        {
            if (OnMessageSent != null)
                OnMessageSent(this, new NotificationEventArgs<MessageNotification>(new MessageNotification(message, date)));
        }

        #endregion

        #region Privates

        private readonly IRequestExecutor m_requestExecutor;

        #endregion
    }
}
