/*
 * Keeps the meetings repository in step with meeting pushes, meeting-event pushes and conference
 * monitor events, and raises .NET events for meetings added or updated. All changes run under the
 * repository's own lock, so they serialize with other code using it. Conference monitor events
 * record a state per conference id in m_ActiveState and stamp it on matching meetings, and the
 * same map is reapplied whenever a meeting is added or updated later. Meeting events for meetings
 * not yet stored start asynchronous loads through the request executor, and the update pass waits
 * on them before adding the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AutoMapper;
using Google.ProtocolBuffers;
using log4net;
using log4net.Repository.Hierarchy;
using Dalsavik.IM.Engine;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Events;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Monitor;

using submodel = Dalsavik.IM.Model;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Engine.Execution;
using Exception = System.Exception;

namespace Dalsavik.IM.Managers
{
    internal class MeetingsManager : IPushHandler<MeetingAddedOrUpdatedPushUp>,
                                     IPushHandler<MeetingEventAddedOrUpdatedPushUp>,
        IPushHandler<MeetingReadTimestampUpdatedPushUp>
    {
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMeetingsRepository m_MeetingsRepository;
        private readonly IRequestExecutor m_RequestExecutor;
        /// <summary>
        /// Taken from the repository's Lock in the constructor; Monitor locks are re-entrant, which
        /// lets the update passes call DoAddMeetings while already holding it.
        /// </summary>
        private object m_lock;
        /// <summary>
        /// Maps a conference id, compared with meeting.Infos.Id, to its current state; Off is not
        /// stored but removes the entry, so a missing key means no state to apply.
        /// </summary>
        private Dictionary<Guid, MeetingConferenceState> m_ActiveState = new Dictionary<Guid, submodel.Domain.Meetings.MeetingConferenceState>();

        public MeetingsManager(IMappingEngine mappingEngine,
                               IMeetingsRepository meetingsRepository,
                               IRequestExecutor dispatcherFactory,
                               IPushAggregator aggregator)
        {
            m_mappingEngine = mappingEngine;

            m_MeetingsRepository = meetingsRepository;
            m_lock = m_MeetingsRepository.Lock;

            m_RequestExecutor = dispatcherFactory;

            aggregator.Subscribe(this);
        }

        [Publishes("MeetingAdded")]
        public event EventHandler<MeetingsArgs> OnMeetingEventsAdded;

        [Publishes("MeetingUpdated")]
        public event EventHandler<MeetingsArgs> OnMeetingEventsUpdated;

        [Publishes("MeetingDeleted")]
        public event EventHandler<IdsEventArgs> OnMeetingsDeleted;

        #region IPushHandler implementation

        public void Handle(MeetingAddedOrUpdatedPushUp push)
        {
            var metsEvts = m_mappingEngine.Map<List<submodel.Domain.Meetings.Meeting>>(push.MeetingsList);

            DoUpdateMeetings(metsEvts.ToList());
        }

        public void Handle(MeetingEventAddedOrUpdatedPushUp push)
        {
            var metsEvts = m_mappingEngine.Map<List<submodel.Domain.Meetings.MeetingEvent>>(push.MeetingEventsList);

            DoUpdateMeetings(metsEvts.ToList());
        }

        public void Handle(MeetingReadTimestampUpdatedPushUp push)
        {
            DateTime time = push.ReadTimestamp.ToLocalDateTime();
            var mGuid = push.MeetingId.ToGuid();

            // Only a stored Meeting gets the new read time; an unknown id or another IMeeting type
            // is ignored, and no event is raised for this change.
            var meeting = m_MeetingsRepository.FindById(mGuid) as submodel.Domain.Meetings.Meeting;
            if (meeting != null)
                meeting.updateRead(time);
        }

        #endregion

        private void DoAddMeetings(IEnumerable<submodel.Domain.Meetings.IMeeting> evts)
        {
            lock (m_lock)
            {
                // OfType skips IMeeting items that are not Meeting; those are stored and announced
                // without a conference state. Stamping before Add lets a meeting whose conference
                // started before it arrived carry that state.
                foreach (var meeting in evts.OfType<submodel.Domain.Meetings.Meeting>())
                    if ((meeting.Infos != null) && (m_ActiveState.ContainsKey(meeting.Infos.Id)))
                        meeting.State = m_ActiveState[meeting.Infos.Id];

                m_MeetingsRepository.Add(evts);

                if (OnMeetingEventsAdded != null)
                {
                    OnMeetingEventsAdded(this, new MeetingsArgs() { Meetings = evts });
                }
            }
        }

        private void DoRemoveEvents(List<Guid> evts)
        {
            lock (m_lock)
            {
                m_MeetingsRepository.Delete(evts);

                if (OnMeetingsDeleted != null)
                {
                    OnMeetingsDeleted(this, new IdsEventArgs() { Ids = evts });
                }
            }
        }

        /// <summary>
        /// Splits incoming meetings by whether the repository already holds their id: stored
        /// Meeting instances are updated in place and re-stamped with any active conference state,
        /// other stored IMeeting kinds are reported unchanged, and unknown ones go to
        /// DoAddMeetings. Example: incoming A (stored) and B (new) raise OnMeetingEventsUpdated
        /// with the stored A, then B is added.
        /// </summary>
        private void DoUpdateMeetings(IEnumerable<submodel.Domain.Meetings.IMeeting> evts)
        {
            lock (m_lock)
            {
                List<submodel.Domain.Meetings.IMeeting> updated = new List<submodel.Domain.Meetings.IMeeting>();
                List<submodel.Domain.Meetings.IMeeting> add = new List<submodel.Domain.Meetings.IMeeting>();

                try
                {
                    foreach (var evt in evts)
                    {
                        var exists = m_MeetingsRepository.FindById(evt.Id);

                        if (exists != null)
                        {
                            if (exists is submodel.Domain.Meetings.Meeting)
                            {
                                var meeting = exists as submodel.Domain.Meetings.Meeting;
                                meeting.update(evt);
                                if ((meeting.Infos != null) && (m_ActiveState.ContainsKey(meeting.Infos.Id)))
                                    meeting.State = m_ActiveState[meeting.Infos.Id];
                            }

                            updated.Add(exists);
                        }
                        else
                        {
                            add.Add(evt);
                        }
                    }
                }
                catch (Exception) { }

                // An exception in the loop ends it early and is swallowed: meetings sorted before
                // it are still announced or added, the rest are dropped.
                if (updated.Any() && OnMeetingEventsUpdated != null)
                {
                    OnMeetingEventsUpdated(this, new MeetingsArgs() { Meetings = updated });
                }

                if (add.Any())
                {
                    DoAddMeetings(add);
                }
            }
        }

        /// <summary>
        /// A stored Meeting takes each event through update; for an unknown MeetingID the whole
        /// meeting is requested through LoadMeeting, and once the loads finish or a minute passes
        /// the loaded meetings go to DoAddMeetings.
        /// </summary>
        private void DoUpdateMeetings(IEnumerable<submodel.Domain.Meetings.IMeetingEvent> evts)
        {
            lock (m_lock)
            {
                List<submodel.Domain.Meetings.IMeeting> updated = new List<submodel.Domain.Meetings.IMeeting>();

                Action<submodel.ExecutionCallback<submodel.Results.MeetingLoadedResult>> LoadMeetingCallback =
                    null;

                {
                    var newEvts = new List<submodel.Domain.Meetings.IMeeting>();
                    // Counts loads still pending; starting at zero means Wait returns at once when
                    // every event hit a stored meeting.
                    var count = new CountdownEvent(0);

                    try
                    {
                        foreach (var evt in evts)
                        {
                            var exists = m_MeetingsRepository.FindById(evt.MeetingID);

                            if (exists != null)
                            {
                                if (exists is submodel.Domain.Meetings.Meeting)
                                {
                                    var meeting = exists as submodel.Domain.Meetings.Meeting;
                                    meeting.update(evt);
                                }

                                updated.Add(exists);

                            }
                            else
                            {
                                // CountdownEvent.AddCount throws when the count is zero, so a load
                                // started at zero uses Reset(1) and later ones add to it; for
                                // three unknown meetings the count goes 1, 2, 3 and falls back to
                                // 0 as each callback signals. Testing CurrentCount rather than a
                                // first-time flag also covers earlier loads that already brought
                                // it back to zero.
                                if (count.CurrentCount == 0)
                                {
                                    count.Reset(1);
                                }
                                else
                                {
                                    count.AddCount();
                                }

                                var cid = evt.MeetingID;
                                if (LoadMeetingCallback == null)
                                {
                                    // One callback is built lazily and shared by every load in
                                    // this call; it closes over newEvts and count, which belong to
                                    // this call only.
                                    LoadMeetingCallback = (a) =>
                                        {
                                            try
                                            {
                                                // newEvts has its own lock, and the callback takes
                                                // only that one, not m_lock, which the thread
                                                // waiting below keeps held.
                                                lock (newEvts)
                                                {
                                                    newEvts.Add(a.Result.Meeting);
                                                }
                                            }
                                            finally
                                            {
                                                // Signal sits in finally so an exception while
                                                // reading the result still counts the load as
                                                // finished instead of holding the wait to its
                                                // timeout.
                                                count.Signal();
                                            }
                                        };
                                }
                                LoadMeeting(cid, LoadMeetingCallback);
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (updated.Any() && OnMeetingEventsUpdated != null)
                    {
                        OnMeetingEventsUpdated(this, new MeetingsArgs() { Meetings = updated });
                    }

                    // Waits while m_lock is held; meetings whose load has not finished within one
                    // minute are not added in this pass.
                    count.Wait(TimeSpan.FromMinutes(1));
                   
                    List<submodel.Domain.Meetings.IMeeting> loaded;
                    lock (newEvts)
                    {
                        loaded = newEvts.ToList();
                    }

                    if (loaded.Any())
                    {
                        DoAddMeetings(loaded);
                    }
	            }
            }
        }

        /// <summary>
        /// Stamps the state on every stored meeting whose Infos.Id is this conference id and raises
        /// OnMeetingEventsUpdated with them; nothing is raised when none match. Off clears the map
        /// entry, so meetings added later get no state from it, while meetings already stored are
        /// set to Off here.
        /// </summary>
        private void UpdateFromConf(Guid id, MeetingConferenceState state)
        {
            lock (m_lock)
            {
                if (state == MeetingConferenceState.Off)
                    m_ActiveState.Remove(id);
                else
                    m_ActiveState[id] = state;

                // metsEvts is a deferred LINQ query: Any, the loop and any handler enumerating
                // MeetingsArgs.Meetings each run FindAll and the filter again.
                var metsEvts = m_MeetingsRepository.FindAll().Where(m => (m.Infos != null) && (m.Infos.Id == id));

                if (metsEvts.Any())
                {
                    foreach (var evt in metsEvts)
                    {
                        var meeting = evt as submodel.Domain.Meetings.Meeting;
                        meeting.State = state;
                    }

                    if (OnMeetingEventsUpdated != null)
                    {
                        OnMeetingEventsUpdated(this, new MeetingsArgs() { Meetings = metsEvts });
                    }
                }
            }
        }

        /// <summary>
        /// Creation and joining set OnAir; the three ConferenceLeft overloads, told apart only by
        /// their event type, set Live; destruction sets Off.
        /// </summary>
        [Monitor]
        public void ConferenceCreated(ConferenceCreatedMonitorEvent @event)
        {
            UpdateFromConf(@event.Conference.Id, MeetingConferenceState.OnAir);
        }

        [Monitor]
        public void ConferenceJoined(ConferenceJoinedMonitorEvent @event)
        {
            UpdateFromConf(@event.Conference.Id, MeetingConferenceState.OnAir);
        }

        [Monitor]
        public void ConferenceLeft(ConferenceLeftMonitorEvent @event)
        {
            UpdateFromConf(@event.Conference.Id, MeetingConferenceState.Live);
        }

        [Monitor]
        public void ConferenceDestroy(ConferenceDestroyedMonitorEvent @event)
        {
            UpdateFromConf(@event.ConferenceId, MeetingConferenceState.Off);
        }


        [Monitor]
        public void ConferenceLeft(OwnConferenceJoinedMonitorEvent @event)
        {
            UpdateFromConf(@event.ConferenceId, MeetingConferenceState.Live);
        }

        [Monitor]
        public void ConferenceLeft(ConferenceReciveCallMonitorEvent @event)
        {
            UpdateFromConf(@event.ConferenceId, MeetingConferenceState.Live);
        }

        [Monitor]
        public void MeetingsAdded(MeetingsAddedMonitorEvent @event)
        {
            // These meetings go through the update pass, so ones the repository already holds are
            // updated instead of added again.
            DoUpdateMeetings(@event.Meetings);
        }

        /// <summary>
        /// Sends a LoadMeetingRequest through the request executor without waiting; the callback
        /// receives the result, whose Meeting is what the update pass adds.
        /// </summary>
        private void LoadMeeting(Guid id, Action<submodel.ExecutionCallback<submodel.Results.MeetingLoadedResult>> callback)
        {
            m_RequestExecutor.DispatchAsync<submodel.Results.MeetingLoadedResult>(
                new LoadMeetingRequest
                {
                    Id = id
                },
                callback
            );
        }
    }
}
