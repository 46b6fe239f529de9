/*
 * Represents a planned conference, possibly recurring, identified by a string meeting id.
 * ForceCreate and CancelSchedulation send requests keyed by that id through the request executor.
 * Update copies fresh data from another instance and then tells listeners to reload.
 */
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;

namespace Dalsavik.IM.Model.Domain.Activities
{
    class ScheduledConferenceHistory : BaseHistory, IScheduledConferenceHistory, IHasKey<String>
    {
        private string m_id;

        public ScheduledConferenceHistory(IRequestExecutor requestExecutor) : base(requestExecutor) { }

        public string Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
                // ActivityKey follows Id: the type name, a space, then the id.
                ActivityKey = GetType().ToString() + ' ' + m_id;
            }
        }
        public string Key { get { return Id; } }

        public Boolean IsLive
        {
            get
            {
                // The conference counts as live once LiveConferenceId holds any non-empty Guid.
                return LiveConferenceId != Guid.Empty;
            }
        }

        public Guid LiveConferenceId
        {
            get;
            set;
        }

        public String RecurrenceString
        {
            get;
            set;
        }

        public String RecurrenceRule
        {
            get;
            set;
        }

        public IEnumerable<IScheduledParticipant> Participants
        {
            get;
            set;
        }

        public void ForceCreate(Action<ExecutionCallback<Results.ConferenceResult>> callback)
        {
            RequestExecutor.DispatchAsync<Results.ConferenceResult>(new ForceScheduledConferenceRequest()
            {
                MeetingID = Id
            }, callback);
        }

        public void CancelSchedulation(Action<ExecutionCallback> callback)
        {
            RequestExecutor.DispatchAsync(new CancelScheduledConferenceRequest()
            {
                MeetingID = Id
            }, callback);
        }

        internal void Update(ScheduledConferenceHistory conferenceHistory)
        {
            InternalConferenceInfos = conferenceHistory.InternalConferenceInfos;
            // Participants is copied into a new list, so later changes to the source sequence do
            // not show up here; Id and RecurrenceRule keep their current values.
            Participants = conferenceHistory.Participants.ToList();
            Date = conferenceHistory.Date;
            RecurrenceString = conferenceHistory.RecurrenceString;
            LiveConferenceId = conferenceHistory.LiveConferenceId;
            SendReload();
        }
    }
}
