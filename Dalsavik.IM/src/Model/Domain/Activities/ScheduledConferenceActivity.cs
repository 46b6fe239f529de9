/*
 * Represents a planned conference identified by a string meeting id. Setting the id rebuilds
 * ActivityKey. IsLive is derived from whether a live conference Guid has been assigned.
 * ForceCreate and CancelSchedulation send the meeting id to the request executor asynchronously.
 * Update refreshes this instance from a newer copy and then asks listeners to reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.IM.Model.Domain.Activities
{
    internal class ScheduledConferenceActivity : BaseActivity, IScheduledConferenceActivity, IHasKey<String>
    {
        private String m_id;

        public ScheduledConferenceActivity(IRequestExecutor requestExecutor) : base(requestExecutor)
        {
           
        }

        public String Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
                ActivityKey = this.GetType() + " " + m_id;
            }
        }

        public String Key { get { return Id; } }

        /// <summary>
        /// True whenever LiveConferenceId holds anything other than Guid.Empty. Assigning
        /// Guid.Empty makes it false again.
        /// </summary>
        public Boolean IsLive { get { return LiveConferenceId != Guid.Empty; } }

        public Guid LiveConferenceId { get; set; }

        public String RecurrenceString { get; set; }

        public IEnumerable<IScheduledParticipant> Participants { get; set; }

        public void ForceCreate(Action<ExecutionCallback<ConferenceResult>> callback)
        {
            RequestExecutor.DispatchAsync(new ForceScheduledConferenceRequest() { MeetingID = this.Id }, callback);
        }

        public void CancelSchedulation(Action<ExecutionCallback> callback)
        {
            RequestExecutor.DispatchAsync(new CancelScheduledConferenceRequest() { MeetingID = this.Id }, callback);
        }

        /// <summary>
        /// Copies everything except Id, so this instance keeps its key and stays the same entry for
        /// listeners. Participants is copied into a new list, which means later changes to the
        /// source's sequence do not show through, and a null Participants on the source throws
        /// here.
        /// </summary>
        internal void Update(ScheduledConferenceActivity activity)
        {
            InternalConferenceInfos = activity.InternalConferenceInfos;
            Participants = activity.Participants.ToList();
            Date = activity.Date;
            RecurrenceString = activity.RecurrenceString;
            LiveConferenceId = activity.LiveConferenceId;
            SendReload();
        }
    }
}
