/*
 * Holds one meeting's participants, conference infos, last event and last-read time, and turns
 * user actions into asynchronous requests sent through the request executor. Merging works through
 * update(IMeeting), which copies another meeting's participants and infos and then passes its read
 * time and last event to updateRead and update(IMeetingEvent). Those two raise OnReadUpdated and
 * OnMeetingEventsAdded. Call first tries to rejoin an active conference history with the same
 * conference id from the activities repository, and only dispatches a create request when none
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Domain.Meetings
{
    internal class Meeting : IMeeting, IHasKey<Guid>
    {
        public event EventHandler<NotificationEventArgs<MeetingEventsNotification>> OnMeetingEventsAdded;
        public event EventHandler OnReadUpdated;
        
        IRequestExecutor m_requestExecutor;
        readonly IConferenceRepository m_repository;
        private IConferenceActivityRepository m_ActivitiesRepository;
        public MeetingEvent m_InternalLastEvent;
        ConferenceInfos m_InternalInfos;
        DateTime m_LastRead;


        /// <summary>
        /// Raises the event with null arguments, so handlers get only the sender and must read
        /// LastRead from it.
        /// </summary>
        void SendReadUpdated()
        {
            if (this.OnReadUpdated != null)
            {
                this.OnReadUpdated(this, null);
            }
        }

        /// <summary>
        /// Wraps the given events in one notification, so every handler receives the same batch.
        /// </summary>
        void SendNewMeetingEvents(IEnumerable<IMeetingEvent> events)
        {
            if (this.OnMeetingEventsAdded != null)
            {
                this.OnMeetingEventsAdded(this, new NotificationEventArgs<MeetingEventsNotification>(new MeetingEventsNotification(events)));
            }
        }

		public Guid Id { get; set; }

        /// <summary>
        /// Generic covariance makes this cast succeed whenever InternalParticipants is set; an
        /// unset list gives null, not an empty sequence.
        /// </summary>
        public IEnumerable<IShortProfile> Participants { get { return InternalParticipants as IEnumerable<IShortProfile>; } }
        public IMeetingEvent LastEvent { get { return InternalLastEvent; } }

        public IEnumerable<ShortProfile> InternalParticipants { get; set; }
        public MeetingEvent InternalLastEvent { get; set; }

        public IConferenceInfos Infos { get { return InternalInfos; } }

        public ConferenceInfos InternalInfos
        {
            get { return this.m_InternalInfos; }
            set { this.m_InternalInfos = value; }
        }

        public MeetingConferenceState State { get; set; }

        /// <summary>
        /// The setter only moves the time forward and, unlike updateRead, raises no event. For
        /// example, with 10:00 stored, assigning 09:00 leaves 10:00 and assigning 11:00 stores
        /// 11:00.
        /// </summary>
        public DateTime LastRead
        {
            get
            {
                return this.m_LastRead;
            }
            set
            {
                if (value > this.m_LastRead)
                {
                    this.m_LastRead = value;
                }
            }
        }

        public Meeting(IRequestExecutor executor, IConferenceActivityRepository ActivitiesRepo)
        {
            this.m_ActivitiesRepository = ActivitiesRepo;
            this.m_requestExecutor = executor;
        }

        public Guid Key
        {
            get { return Id; }
        }

        /// <summary>
        /// The argument must be a Meeting, because the cast yields null otherwise and the next line
        /// dereferences it. Participants and infos are replaced outright, while read time and last
        /// event are merged through the forward-only rules below.
        /// </summary>
        public void update(IMeeting meeting)
        {
            var m = meeting as Meeting;
            this.InternalParticipants = m.InternalParticipants;
            this.InternalInfos = m.InternalInfos;
            this.updateRead(m.LastRead);
            // The cast selects the event overload, which returns early when the other meeting has
            // no last event.
            this.update(m.InternalLastEvent as IMeetingEvent);
        }

        public void Call(Action<ExecutionCallback<Model.Results.ConferenceResult>> callback)
        {
            // Without infos there is no conference id to match, so the code goes straight to
            // creating a conference.
            if (this.Infos != null)
            {
                // SingleOrDefault throws if two histories share this conference id, so at most one
                // active history per conference is expected.
                ActiveConferenceHistory history = this.m_ActivitiesRepository.FindAll().Where(h => h.ConferenceInfos.Id == this.Infos.Id).SingleOrDefault();
                if (history != null)
                {
                    // Returning here means no create request is sent when the conference is
                    // already active.
                    history.SwitchInto(callback);
                    return;
                }
            }
            
            // Builds the guest list from participant user ids, so InternalParticipants must be set
            // before calling.
            this.m_requestExecutor.DispatchAsync<ConferenceResult>(new CreateConferenceRequest()
            {
                MeetingId = this.Id,
                Guests = this.InternalParticipants.Select(x => x.UserId).ToList()
            }, callback);
        }

        /// <summary>
        /// Sent as the TimeStamp of the details request; a reset in LoadDetails sets it back to
        /// null.
        /// </summary>
        internal DateTime? LastLoadedTimeStamp = null;

        /// <summary>
        /// Stores the time and notifies only when it is strictly newer. For example, 10:00 stored
        /// and 10:00 given changes nothing and raises no event.
        /// </summary>
        public void updateRead(DateTime read)
        {
            if (read > this.m_LastRead)
            {
                this.m_LastRead = read;
                this.SendReadUpdated();
            }
        }

        /// <summary>
        /// Keeps the newer of the current and given event as the last event, but always notifies
        /// listeners of the given one, even when it is older. A meeting without events gives no
        /// event, and nothing changes.
        /// </summary>
        public void update(IMeetingEvent lastEvent)
        {
            var e = lastEvent as MeetingEvent;
            if (e == null)
                return;
            // An equal timestamp keeps the current event, so only strictly newer events replace
            // it.
            if (this.InternalLastEvent == null || e.TimeStamp > this.InternalLastEvent.TimeStamp)
            {
                this.InternalLastEvent = e;
            }
            this.SendNewMeetingEvents(new List<IMeetingEvent>() {lastEvent});
        }

        /// <summary>
        /// Passing reset clears the stored timestamp before dispatch, so this request carries a
        /// null TimeStamp.
        /// </summary>
        public void LoadDetails(Boolean reset, Action<ExecutionCallback<MeetingDetailsLoadedResult>> callback)
        {
            if (reset)
            {
                this.LastLoadedTimeStamp = null;
            }
            this.m_requestExecutor.DispatchAsync<MeetingDetailsLoadedResult>(new LoadMeetingDetailsRequest()
            {
                Id = this.Id,
                TimeStamp = this.LastLoadedTimeStamp
            }, callback);
        }

		/// <summary>
		/// The meeting id identifies the target conversation, and the outcome reaches the caller
		/// only through the callback.
		/// </summary>
		public void SendMessage(string message,  Action<ExecutionCallback> callback)
        {
            this.m_requestExecutor.DispatchAsync(new SendChatMessageRequest()
            {
                MeetingId = this.Id,
                Message = message
            }, callback);
        }

        /// <summary>
        /// The local LastRead is not changed here; it moves only when a later update supplies a
        /// newer time.
        /// </summary>
        public void MarkAsRead(Action<ExecutionCallback> callback)
        {
            this.m_requestExecutor.DispatchAsync(new ReadMeetingRequest()
            {
                MeetingId = this.Id
            }, callback);
        }
    }
}
