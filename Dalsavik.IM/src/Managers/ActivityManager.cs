/*
 * Keeps the conference activity history in step with server pushes and with local client monitor
 * events. Each Handle overload or [Monitor] method converts its input and then takes one of three
 * paths. It can add a history entry through DoAddConferenceActivity, delete one through
 * DoDeleteConferenceActivity, or look up a stored ActiveConferenceHistory or
 * ScheduledConferenceHistory and raise a change on it. Pushed conference keys arrive as
 * ByteStrings and are mapped to Guid through the mapping engine, while monitor events already
 * carry the Guid. Updates for entries the repository does not hold are dropped, except scheduled
 * updates, which are added. The repository is flushed when the client closes.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Invitation = Dalsavik.Protobuf.Protocol.Invitation;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

namespace Dalsavik.IM.Managers
{
    /// <summary>
    /// Has one Handle overload per listed push type; the [Monitor] methods and the OnClosed
    /// override connect it to the client lifecycle through its base class.
    /// </summary>
    internal class ActivityManager : ClientLifecycleMonitorSupport,
        IPushHandler<OwnConferenceCreatedPushUp>,
        IPushHandler<ConferenceDestroyedPushUp>,
        IPushHandler<InvitationReceivedPushUp>,
        IPushHandler<UserInvitedPushUp>,
        IPushHandler<OwnUserInvitedPushUp>,
        IPushHandler<UserSwitchedPushUp>,
        IPushHandler<OwnConferenceJoinedPushUp>,
        IPushHandler<ScheduledConferenceActivityAddedPushUp>,
        IPushHandler<ScheduledConferenceActivityDeletedPushUp>,
        IPushHandler<ScheduledConferenceActivityUpdatedPushUp>
    {
        /// <summary>
        /// Raised after every non-null history passes through DoAddConferenceActivity, including
        /// scheduled updates whose id was not yet stored.
        /// </summary>
        [Publishes("ActivityAdded")]
        public event EventHandler<ActivityEventArgs> OnActivityAdded;

        /// <summary>
        /// In this class, reached only when a scheduled deletion finds its entry in the repository.
        /// </summary>
        [Publishes("ActivityDeleted")]
        public event EventHandler<ActivityEventArgs> OnActivityDeleted;

        private readonly IConferenceActivityRepository m_conferenceActivityRepository;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IUserSessionHolder m_session;

        /// <summary>
        /// The fields are assigned before Subscribe so that any push delivered once the
        /// subscription exists finds them set.
        /// </summary>
        public ActivityManager(IConferenceActivityRepository conferenceActivityRepository, IMappingEngine mappingEngine, IUserSessionHolder session, IPushAggregator pushAggregator)
        {
            m_conferenceActivityRepository = conferenceActivityRepository;
            m_mappingEngine = mappingEngine;
            m_session = session;

            pushAggregator.Subscribe(this);
        }

        public void Handle(OwnConferenceCreatedPushUp push)
        {
            ActiveConferenceHistory history = m_mappingEngine.Map<ActiveConferenceHistory>(push);
            // Overwrites any mapped date with the local time of receipt; UtcNow.ToLocalTime()
            // yields a DateTime of local kind.
            history.Date = DateTime.UtcNow.ToLocalTime();
            DoAddConferenceActivity(history);
        }

        public void Handle(ConferenceDestroyedPushUp push)
        {
            // A destroyed conference with no stored active entry is ignored.
            ActiveConferenceHistory history = GetFromKey(push.ConferenceId);
            if (history != null)
            {
                // The active entry is marked DEAD but not removed. A separate
                // EndedConferenceHistory is mapped from it, given the push's end status, and
                // added, so OnActivityAdded fires for the ended entry.
                history.RaiseStatusChanged(ActiveConferenceActivityStatus.DEAD);
                EndedConferenceHistory endedHistory = m_mappingEngine.Map<EndedConferenceHistory>(history);
                endedHistory.Status = m_mappingEngine.Map<EndedConferenceHistoryStatus>(push.Status);
                DoAddConferenceActivity(endedHistory);
            }
        }

        public void Handle(InvitationReceivedPushUp push)
        {
            ActiveConferenceHistory history = m_mappingEngine.Map<ActiveConferenceHistory>(push);
            // As with own conferences, the received invitation is dated with the local time of
            // receipt.
            history.Date = DateTime.UtcNow.ToLocalTime();
            DoAddConferenceActivity(history);
        }

        public void Handle(UserInvitedPushUp push)
        {
            // Invitations for a conference without a stored active entry are dropped inside
            // DoAddConferenceActivityInvitedUsers.
            Guid id = MapConferenceKey(push.ConferenceId);
            DoAddConferenceActivityInvitedUsers(id, push.InvitationsList);
        }

        public void Handle(OwnUserInvitedPushUp push)
        {
            Guid id = MapConferenceKey(push.ConferenceId);
            DoAddConferenceActivityInvitedUsers(id, push.InvitationsList);
        }

        public void Handle(UserSwitchedPushUp push)
        {
            // A user switching away leaves the conference REACHABLE rather than JOINED; unknown
            // ids are ignored.
            Guid id = MapConferenceKey(push.ConferenceId);
            DoUpdateConferenceActivityStatus(id, ActiveConferenceActivityStatus.REACHABLE);
        }

        public void Handle(OwnConferenceJoinedPushUp push)
        {
            Guid id = MapConferenceKey(push.ConferenceId);
            DoUpdateConferenceActivityStatus(id, ActiveConferenceActivityStatus.JOINED);
        }

        public void Handle(ScheduledConferenceActivityAddedPushUp push)
        {
            // ToList maps the whole list before any add, so a mapping failure stores nothing from
            // this push; an empty list adds nothing.
            List<ScheduledConferenceHistory> addedActivities = push.ScheduledConferencesAddedList.Select(cA => m_mappingEngine.Map<ScheduledConferenceHistory>(cA)).ToList();
            foreach (ScheduledConferenceHistory confActivity in addedActivities)
            {
                DoAddConferenceActivity(confActivity);
            }
        }

        public void Handle(ScheduledConferenceActivityDeletedPushUp push)
        {
            IList<string> deleteIdsList = push.MeetDeletedIdsList;
            ScheduledConferenceHistory historyToDelete;
            // Ids with no stored scheduled activity are skipped and raise no event.
            foreach (string id in deleteIdsList)
            {
                historyToDelete = m_conferenceActivityRepository.FindScheduledActivityById(id);
                if (historyToDelete != null)
                {
                    DoDeleteConferenceActivity(historyToDelete);
                }
            }
        }

        public void Handle(ScheduledConferenceActivityUpdatedPushUp push)
        {
            // Each mapped entry is merged into the stored one, or added when no entry has its id.
            List<ScheduledConferenceHistory> updatedActivities = push.ScheduledConferencesUpdatedList.Select(cA => m_mappingEngine.Map<ScheduledConferenceHistory>(cA)).ToList();
            foreach (ScheduledConferenceHistory confActivity in updatedActivities)
            {
                DoUpdateScheduledeActivity(confActivity);
            }
        }

        [Monitor]
        public void ConferenceCreated(ConferenceCreatedMonitorEvent @event)
        {
            // Creating and joining both go through DoAddConference, which either adds an ONAIR
            // entry or moves an existing one to ONAIR.
            DoAddConference(@event.Conference);
        }

        [Monitor]
        public void ConferenceJoined(ConferenceJoinedMonitorEvent @event)
        {
            DoAddConference(@event.Conference);
        }

        [Monitor]
        public void ConferenceLeft(ConferenceLeftMonitorEvent @event)
        {
            // Leaving locally sets REACHABLE, the same status that UserSwitchedPushUp gives.
            DoUpdateConferenceActivityStatus(@event.Conference.Id, ActiveConferenceActivityStatus.REACHABLE);
        }

        [Monitor]
        public void InvitationSent(InvitationSentMonitorEvent @event)
        {
            // The monitor event already holds the Guid, so no key mapping is needed here, unlike
            // the push path.
            ActiveConferenceHistory history = m_conferenceActivityRepository.FindById(@event.Conference.Id);
            if (history != null)
            {
                foreach (ContactInvitation contactInvitation in @event.Guests)
                {
                    // Each guest gets one RaiseUserInvited call, with its profile and countdown
                    // passed as given.
                    history.RaiseUserInvited(contactInvitation.User, contactInvitation.CountDownTimestamp);
                }
            }
        }

        protected override void OnClosed()
        {
            // Writes the repository contents out when the client closes.
            m_conferenceActivityRepository.Flush();
        }

        /// <summary>
        /// An absent conference is mapped, set to ONAIR and added, which fires OnActivityAdded. An
        /// existing one only raises a status change, so joining a conference created earlier adds
        /// no second entry.
        /// </summary>
        private void DoAddConference(Dalsavik.IM.Model.Domain.Conferences.Conference conference)
        {
            ActiveConferenceHistory history = m_conferenceActivityRepository.FindById(conference.Id);
            if (history == null)
            {
                history = m_mappingEngine.Map<ActiveConferenceHistory>(conference);
                history.Status = ActiveConferenceActivityStatus.ONAIR;
                DoAddConferenceActivity(history);
            }
            else
            {
                history.RaiseStatusChanged(ActiveConferenceActivityStatus.ONAIR);
            }
        }

        private void DoAddConferenceActivity(IHistory history)
        {
            // A null history stores nothing and raises no event.
            if (history == null)
            {
                return;
            }

            // Dispatches on the concrete type to the matching repository add. Any other IHistory
            // type is not stored but still raises OnActivityAdded below.
            if (history is ActiveConferenceHistory)
            {
                m_conferenceActivityRepository.Add(history as ActiveConferenceHistory);
            }
            else if (history is EndedConferenceHistory)
            {
                m_conferenceActivityRepository.AddEndedActivity(history as EndedConferenceHistory);
            }
            else if (history is ScheduledConferenceHistory)
            {
                m_conferenceActivityRepository.AddScheduledActivity(history as ScheduledConferenceHistory);
            }

            // Listeners are notified only after the repository add has returned.
            if (OnActivityAdded != null)
            {
                OnActivityAdded(this, new ActivityEventArgs { History = history });
            }
        }

        private void DoDeleteConferenceActivity(IHistory history)
        {
            // There is no null check here; its only caller passes a history found in the
            // repository.
            if (history is ActiveConferenceHistory)
            {
                m_conferenceActivityRepository.Delete(history as ActiveConferenceHistory);
            }
            else if (history is EndedConferenceHistory)
            {
                m_conferenceActivityRepository.DeleteEndedActivity(history as EndedConferenceHistory);
            }
            else if (history is ScheduledConferenceHistory)
            {
                m_conferenceActivityRepository.DeleteScheduledActivity(history as ScheduledConferenceHistory);
            }

            // Raised after the repository call, even when none of the type branches matched.
            if (OnActivityDeleted != null)
            {
                OnActivityDeleted(this, new ActivityEventArgs { History = history });
            }
        }

        private void DoAddConferenceActivityInvitedUsers(Guid id, IEnumerable<Invitation> invitations)
        {
            ActiveConferenceHistory history = m_conferenceActivityRepository.FindById(id);
            if (history != null)
            {
                foreach (Invitation invitation in invitations)
                {
                    ShortProfile invitedUser = m_mappingEngine.Map<ShortProfile>(invitation.User);
                    // A missing countdown becomes null rather than 0. With HasCountdownTimestamp
                    // false the user is invited with null; a countdown of 30 is passed on as 30.
                    history.RaiseUserInvited(invitedUser, (invitation.HasCountdownTimestamp ? (long?)invitation.CountdownTimestamp : default(long?)));
                }
            }
        }

        private void DoUpdateConferenceActivityStatus(Guid id, ActiveConferenceActivityStatus status)
        {
            ActiveConferenceHistory history = m_conferenceActivityRepository.FindById(id);
            if (history != null)
            {
                history.RaiseStatusChanged(status);
            }
        }

        private void DoUpdateScheduledeActivity(ScheduledConferenceHistory updatedConferenceHistory)
        {
            // Update or insert by id: a stored entry takes the new values through Update, and this
            // class raises no OnActivityAdded for it. An unknown id is added as a new entry and
            // does raise it.
            ScheduledConferenceHistory history = m_conferenceActivityRepository.FindScheduledActivityById(updatedConferenceHistory.Id);
            if (history != null)
            {
                history.Update(updatedConferenceHistory);
            }
            else
            {
                DoAddConferenceActivity(updatedConferenceHistory);
            }
        }

        /// <summary>
        /// Used by the destroyed-conference handler; returns null when the mapped key has no active
        /// entry.
        /// </summary>
        private ActiveConferenceHistory GetFromKey(Google.ProtocolBuffers.ByteString key)
        {
            Guid id = MapConferenceKey(key);
            return m_conferenceActivityRepository.FindById(id);
        }

        private Guid MapConferenceKey(Google.ProtocolBuffers.ByteString key)
        {
            // The ByteString-to-Guid conversion comes from the mapping engine's configuration,
            // which must produce the same ids that FindById stores under.
            return m_mappingEngine.Map<Guid>(key);
        }
    }
}
