/*
 * Represents a finished conference, recording its outcome, its participants and how long it
 * lasted. Its key gets a fresh Guid, so every instance is distinct. ReCreate starts a new
 * conference with the same participants, and MergeUser replaces a participant's profile and then
 * requests a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public enum EndedConferenceActivityStatus
    {
        ATTENDED, MISSED , CANCELLED
    }
    internal class EndedConferenceActivity : BaseConferenceActivity, IEndedConferenceActivity
    {
        public EndedConferenceActivity(IRequestExecutor requestExecutor) : base(requestExecutor)
        {
            ActivityKey = this.GetType().ToString() + " " + Guid.NewGuid().ToString();
        }

        internal IEnumerable<ShortProfile> InternalContacts { get; set; }
        internal long Duration { get; set; }
        public EndedConferenceActivityStatus Status { get; set; }
        /// <summary>
        /// Adds Duration as milliseconds. For example, a Date of 10:00:00 with a Duration of 90000
        /// gives 10:01:30.
        /// </summary>
        internal DateTime DateWithDuration { get { return Date.AddMilliseconds(Duration); } }
        public override IEnumerable<IShortProfile> Contacts { get { return InternalContacts; } }

        public void ReCreate(Action<ExecutionCallback<ConferenceResult>> callback)
        {
            // Only user ids are sent as guests. InternalContacts must be set first, because Select
            // on a null sequence throws ArgumentNullException.
            RequestExecutor.DispatchAsync(new CreateConferenceRequest() { Guests = InternalContacts.Select(x => x.UserId).ToList() }, callback);
        }

        internal override void MergeUser(ShortProfile src, ShortProfile target)
        {
            List<ShortProfile> contacts = InternalContacts.Where(c => c.UserId == target.UserId).ToList();
            if (contacts.Any())
            {
                // Builds a new list instead of editing in place. The non-matching profiles keep
                // their order and the target goes last, so [A, B, C] with target B becomes [A, C,
                // B'], and several matches collapse into a single entry.
                var tempList = new List<ShortProfile>();
                tempList.AddRange(InternalContacts.Where(c => c.UserId != target.UserId));
                tempList.Add(target);
                InternalContacts = tempList;
                SendReload();
            }
        }
    }
}
