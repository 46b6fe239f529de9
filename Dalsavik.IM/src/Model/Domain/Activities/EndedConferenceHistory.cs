/*
 * Represents a finished conference with its contacts, its duration and its outcome status.
 * ReCreate asks the request executor to start a new conference with the same guests. MergeUser
 * replaces a contact's profile and fires a reload.
 */
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.Model.Domain.Activities
{
    class EndedConferenceHistory : BaseConferenceHistory, IEndedConferenceHistory
    {
        public EndedConferenceHistory(IRequestExecutor requestExecutor) : base(requestExecutor) {
            // The key uses a fresh random Guid, so each instance gets its own ActivityKey, even
            // for the same conference.
            ActivityKey = GetType().ToString() + ' ' + Guid.NewGuid().ToString();
        }

        internal IEnumerable<ShortProfile> InternalContacts
        {
            get;
            set;
        }

        internal Int64 Duration
        {
            get;
            set;
        }

        internal DateTime DateWithDuration
        {
            get
            {
                // Duration is in milliseconds: a Date of 10:00 with a Duration of 90000 gives
                // 10:01:30.
                return Date.AddMilliseconds(Duration);
            }
        }

        public override IEnumerable<IBaseProfile> Contacts
        {
            get { return InternalContacts; }
        }

        public EndedConferenceHistoryStatus Status
        {
            get;
            set;
        }

        public void ReCreate(Action<ExecutionCallback<Results.ConferenceResult>> callback)
        {
            // The guest list is built from the user ids of InternalContacts, which must be set
            // before the call.
            RequestExecutor.DispatchAsync<Results.ConferenceResult>(new CreateConferenceRequest()
            {
                Guests = InternalContacts.Select(x => x.UserId).ToList()
            }, callback);
        }

        internal override void MergeUser(ShortProfile src, ShortProfile target)
        {
            List<ShortProfile> tmp = InternalContacts.Where(c => c.UserId == target.UserId).ToList();
            if (tmp.Any())
            {
                // A new list is built instead of editing in place: contacts with the target's
                // UserId are dropped and the target is appended once, so several matches collapse
                // into one entry at the end.
                var newList = new List<ShortProfile>();
                newList.AddRange(InternalContacts.Where(c => c.UserId != target.UserId));
                newList.Add(target);
                InternalContacts = newList;
                SendReload();
            }
        }

    }
}
