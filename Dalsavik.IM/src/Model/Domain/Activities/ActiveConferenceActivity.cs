/*
 * Represents a conference that is still running. It holds its connection details, the invited
 * users and a status. Setting Id also rebuilds ActivityKey, so the key always follows the id.
 * SwitchInto is guarded by status and hands this object to the request executor asynchronously.
 * RaiseStatusChanged and RaiseUserInvited update the state first and then notify listeners.
 * MergeUser swaps in a newer profile for matching invitees and then asks listeners to reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Activities
{
    internal class ActiveConferenceActivity : BaseConferenceActivity, IActiveConferenceActivity, IHasKey<Guid>
    {
        private Guid m_id;

        public ActiveConferenceActivity(IRequestExecutor requestExecutor) : base(requestExecutor)
        {
            // Starts with an empty list so Contacts and MergeUser can run before any user is
            // invited.
            Users = new List<ContactInvitation>();
        }

        public Guid Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
                // The key is the runtime type name, a space and the id, so activities of different
                // classes never share a key even when their ids are equal.
                ActivityKey = this.GetType() + " " + m_id;
            }
        }

        internal String SecurityToken { get; set; }
        internal String ManagerHost { get; set; }
        internal Int32 ManagerPort { get; set; }
        internal List<ContactInvitation> Users { get; set; }
        public ActiveConferenceActivityStatus Status { get; set; }
        public event EventHandler<NotificationEventArgs<ActivityStatusNotification>> OnStatusUpdated;
        public event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnNewInvitedUser;
        public override IEnumerable<IShortProfile> Contacts { get { return Users.Select(x => x.User); } }
        public Guid Key { get { return Id; } }

        public void SwitchInto(Action<ExecutionCallback<ConferenceResult>> callback)
        {
            // Only REACHABLE and JOINED pass this check. Every other status throws before anything
            // is dispatched.
            if (Status != ActiveConferenceActivityStatus.REACHABLE &&
                Status != ActiveConferenceActivityStatus.JOINED)
            {
                throw new InvalidOperationException("Cannot join an activity which isn't in status REACHABLE");
            }
            RequestExecutor.DispatchAsync(new SwitchToConferenceRequest() { ConferenceActivity = this }, callback);
        }

        internal void RaiseStatusChanged(ActiveConferenceActivityStatus newStatus)
        {
            // The activity's date is reset to the local time of the status change, so listeners
            // reading Date after the notification see the change time.
            Date = DateTime.UtcNow.ToLocalTime();
            Status = newStatus;
            if (this.OnStatusUpdated != null)
            {
                this.OnStatusUpdated(this, new NotificationEventArgs<ActivityStatusNotification>(new ActivityStatusNotification() { NewStatus = newStatus }));
            }
        }

        internal void RaiseUserInvited(ShortProfile profile, long? countDowntimestamp)
        {
            // Appends without checking for an existing invitation for the same user. The countdown
            // timestamp may be null.
            Users.Add(new ContactInvitation() { User = profile, CountDownTimestamp = countDowntimestamp});
            if (this.OnNewInvitedUser != null)
            {
                this.OnNewInvitedUser(this, new NotificationEventArgs<ShortProfileNotification>(new ShortProfileNotification(profile)));
            }
        }

        internal override void MergeUser(ShortProfile src, ShortProfile target)
        {
            // Matches on the target's user id. For example, with invitees A and B and a target
            // whose id is B, only B's entry gets the new profile and one reload is sent. A target
            // with id C changes nothing and sends no reload.
            List<ContactInvitation> contacts = Users.Where(c => c.User.UserId == target.UserId).ToList();
            if (contacts.Any())
            {
                foreach (var contact in contacts)
                {
                    contact.User = target;
                }
                SendReload();
            }
        }
    }
}
