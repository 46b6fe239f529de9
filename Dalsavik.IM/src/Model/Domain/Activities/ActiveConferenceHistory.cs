/*
 * Models a conference that is still running as a history entry: it keeps the invited users, a
 * security token, the host and port of the conference manager, and the current status. Status
 * changes and new invitations arrive through the internal Raise methods, which update state first
 * and then fire the matching events. SwitchInto sends a switch request through the shared request
 * executor. MergeUser puts updated profiles into the matching invitations and asks listeners to
 * reload.
 */
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Domain.Activities
{
    class ActiveConferenceHistory : BaseConferenceHistory, IActiveConferenceHistory, IHasKey<Guid>
    {
        public ActiveConferenceHistory(IRequestExecutor requestExecutor) : base(requestExecutor) {
            Users = new List<ContactInvitation>();
        }

        private Guid m_id;
        public event EventHandler<NotificationEventArgs<ActivityStatusNotification>> OnStatusUpdated;
        public event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnNewInvitedUser;

        internal string SecurityToken
        {
            get;
            set;
        }

        internal string ManagerHost
        {
            get;
            set;
        }

        internal int ManagerPort
        {
            get;
            set;
        }

        internal List<ContactInvitation> Users
        {
            get;
            set;
        }

        /// <summary>
        /// Key exposes Id for IHasKey, so keyed stores look this entry up by its conference Guid.
        /// </summary>
        public Guid Key { get { return Id; } }

        public Guid Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
                // Setting Id also rebuilds ActivityKey as the runtime type name, a space and the
                // id, so two entries with the same Id share one key.
                ActivityKey = GetType().ToString() + " " + m_id;
            }
        }

        public ActiveConferenceActivityStatus Status
        {
            get;
            set;
        }

        public override IEnumerable<IBaseProfile> Contacts
        {
            get
            {
                // Computed on each read from Users, so it reflects invitations added later without
                // keeping a copy.
                return Users.Select(x => x.User);
            }
        }

        public void SwitchInto(Action<ExecutionCallback<Results.ConferenceResult>> callback)
        {
            // Only REACHABLE or JOINED entries can be switched into; any other status throws
            // before a request is dispatched.
            if (Status != ActiveConferenceActivityStatus.REACHABLE && Status != ActiveConferenceActivityStatus.JOINED) throw new InvalidOperationException("Cannot join an activity which isn't in status REACHABLE");
            RequestExecutor.DispatchAsync<Results.ConferenceResult>(new SwitchToConferenceRequest()
            {
                ConferenceHistory = this
            }, callback);
        }

        internal void RaiseStatusChanged(ActiveConferenceActivityStatus newStatus)
        {
            // Date is stamped with the current local time before Status changes, so
            // OnStatusUpdated handlers see both values already updated.
            Date = DateTime.UtcNow.ToLocalTime();
            Status = newStatus;
            if (OnStatusUpdated != null)
            {
                OnStatusUpdated(this, new NotificationEventArgs<ActivityStatusNotification>(new ActivityStatusNotification()
                {
                    NewStatus = newStatus
                }));
            }
        }

        internal void RaiseUserInvited(ShortProfile profile, Int64? countDowntimestamp = null)
        {
            // The invitation is appended before the event fires, and duplicates are not checked,
            // so inviting the same profile twice adds two entries.
            Users.Add(new ContactInvitation()
            {
                User = profile,
                CountDownTimestamp = countDowntimestamp
            });
            if (OnNewInvitedUser != null)
            {
                OnNewInvitedUser(this, new NotificationEventArgs<ShortProfileNotification>(new ShortProfileNotification(profile)));
            }
        }

        internal override void MergeUser(ShortProfile src, ShortProfile target)
        {
            // Matches on the target's UserId. Every matching invitation gets the target profile,
            // and a reload is requested only when at least one invitation matched.
            List<ContactInvitation> tmp = Users.Where(c => c.User.UserId == target.UserId).ToList();
            if (tmp.Any())
            {
                foreach (ContactInvitation c in tmp)
                {
                    c.User = target;
                }
                SendReload();
            }
        }
    }
}
